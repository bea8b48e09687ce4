/*
 * Moves the blocker sideways each frame while play is live and shows its particles only during
 * beast mode, reading all game state from globalScript. When a touchdown is reported it switches
 * the animator to the touchdown pose. resetDown restores health and clears the animation flags
 * between downs.
 */
using UnityEngine;

public class blocker : MonoBehaviour
{
    private Animator anim;
    public GameObject beastModeParticles;
    public GameObject scripts;
    public float moveSpeed = 0.02f;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        beastModeParticles.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (globalScript.touchdown)
        {
            anim.SetBool("touchdown", true);
            anim.SetBool("stiffArming", false);
        }

        if (!globalScript.touchdown && !globalScript.tackled)
        {
            Vector3 moveAmount = new Vector3(this.transform.position.x + moveSpeed, this.transform.position.y, this.transform.position.z);
            this.transform.position = moveAmount;

            // Past x 5 it reappears at -5, so it keeps crossing the field from left to right in a
            // loop.
            if (this.transform.position.x > 5)
            {
                Vector3 moveAmount2 = new Vector3(-5f, this.transform.position.y, this.transform.position.z);
                this.transform.position = moveAmount2;
            }

            if (globalScript.beastMode == true)
            {
                beastModeParticles.SetActive(true);
            }
            else
            {
                beastModeParticles.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Health is refilled from strength, so any change to strength takes effect from the next down.
    /// </summary>
    public void resetDown()
    {
        globalScript.health = globalScript.strength;
        anim.SetBool("tackled", false);
        anim.SetBool("touchdown", false);
        anim.SetBool("spinning", false);
        anim.SetBool("stiffArming", false);
    }


}
