/*
 * Holds the game's shared state as static fields, so every script reads and writes the same values
 * without needing an instance; these defaults apply until menuMain loads saved values.
 */
using UnityEngine;

public class globalScript : MonoBehaviour
{

    public static bool beastMode = false;
    public static bool blockerActivated = false;
    public static float counterBeastMode = 0;
    public static float counterBeastModeMax = 4f;
    /// <summary>
    /// Selects the next pickup type; gameScript steps it from 0 up to counterPickupMax and then
    /// wraps it.
    /// </summary>
    public static int counterPickup = 0;
    public static int counterPickupMax = 4;
    public static float counterPickupTime = 0;
    public static float counterPickupTimeMax = 10f;
    public static int down = 1;
    public static bool gamePaused = false;
    public static float health = 0f;
    public static int level = 0;
    public static int multiplier = 1;
    public static bool spinning = false;
    public static int spins = 0;
    public static bool soundMusic = true;
    public static bool soundSoundFX = true;
    public static float speed = 0.1f;
    public static int stars = 0;
    public static int starsTemp = 0;
    public static bool stiffArming = false;
    public static float stiffArmCount = 0f;
    public static float stiffArmMax = 4f;
    public static float strength = 100f;
    public static bool tackled = false;
    public static bool touchdown = false;
    public static int yardsBest = 0;
    public static int yards = 0;
    /// <summary>
    /// Goal for the current level; it starts at 20 and is later set to 100 plus 25 per level.
    /// </summary>
    public static int yardsToGo = 20;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
