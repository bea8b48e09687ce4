/*
 * Drives the main menu. On start it loads any saved progress from PlayerPrefs into globalScript,
 * hides the options and upgrade panels and the leaderboard button, and starts sign-in through the
 * Social API. Button hooks open and close the panels, show the leaderboard, or load the game scene
 * asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class menuMain : MonoBehaviour
{
    public bool loginSuccessful;
    public GameObject buttonLeaderboard;

    public GameObject menuOptions;
    public GameObject menuUpgrades;
    public Text textStars;

    // Start is called before the first frame update
    void Start()
    {
        setVariables();
        this.menuOptions.SetActive(false);
        this.menuUpgrades.SetActive(false);
        AuthenticateUser();
        buttonLeaderboard.SetActive(false);
    }

    void AuthenticateUser()
    {
        // Sign-in finishes in a callback; loginSuccessful is set only on success and otherwise
        // keeps its current value.
        Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                loginSuccessful = true;
                Debug.Log("success");
            }
            else
            {
                Debug.Log("unsuccessful");
            }
        });
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Prints the saved values to the console and changes nothing.
    /// </summary>
    public void getVariables()
    {
        print(PlayerPrefs.GetInt("Most Yards"));
        print(PlayerPrefs.GetInt("Player Stars"));
        print(PlayerPrefs.GetInt("Player Level"));
        print(PlayerPrefs.GetFloat("Player counterBeastModeMax"));
        print(PlayerPrefs.GetFloat("Player Strength"));
        print(PlayerPrefs.GetFloat("Player counterPickupTimeMax"));
    }

    public void setVariables()
    {
        // Saved data is used only when a best yard count above 0 is stored; otherwise globalScript
        // keeps its defaults. yardsToGo is rebuilt from level, so level 2 gives 150.
        if (PlayerPrefs.GetInt("Most Yards") > 0)
        {
            globalScript.yardsBest = PlayerPrefs.GetInt("Most Yards");
            globalScript.stars = PlayerPrefs.GetInt("Player Stars");
            // starsTemp is set equal to stars, so the game's counter doesn't count up from 0.
            globalScript.starsTemp = globalScript.stars;
            globalScript.level = PlayerPrefs.GetInt("Player Level");
            globalScript.counterBeastModeMax = PlayerPrefs.GetFloat("Player counterBeastModeMax");
            globalScript.strength = PlayerPrefs.GetFloat("Player Strength");
            globalScript.counterPickupTimeMax = PlayerPrefs.GetFloat("Player counterPickupTimeMax");
            globalScript.down = 1;
            globalScript.yardsToGo = 100 + globalScript.level * 25;

            textStars.text = globalScript.starsTemp.ToString();
        }
        
    }

    public void showLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void showUpgradeMenu()
    {
        this.menuUpgrades.SetActive(true);
    }

    public void hideUpgradeMenu()
    {
        this.menuUpgrades.SetActive(false);
    }

    public void showOptionsMenu()
    {
        this.menuOptions.SetActive(true);
    }

    public void hideOptionsMenu()
    {
        this.menuOptions.SetActive(false);
    }

    public void loadGame()
    {
        StartCoroutine(LoadYourAsyncScene());
    }

    /// <summary>
    /// Yields once per frame until the load of the game scene reports done.
    /// </summary>
    IEnumerator LoadYourAsyncScene()
    {
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("game");

        // Wait until the asynchronous scene fully loads
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }
}
