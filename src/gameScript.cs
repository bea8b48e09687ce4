/*
 * Runs the main play loop. Each fixed step scrolls the yard line, field and end zone down by
 * globalScript.speed; each pass of the line below markerBottom counts as 5 yards, and reaching
 * yardsToGo is a touchdown. Each frame, Update uses the shared static state in globalScript to set
 * the run speed, time beast mode and stiff arm, spawn pickups in turn, steer the player by touch
 * and open the tackled or touchdown menu after a delay. Public methods serve as button hooks;
 * playNextDown and playNextLevel reset all characters and save progress to PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;

public class gameScript : MonoBehaviour
{
    /// <summary>
    /// Fetched in Start; every playSound method plays one-shot clips through it, so this object
    /// needs an AudioSource.
    /// </summary>
    private AudioSource audioSource;
    public AudioClip soundHit;
    public AudioClip soundMusic;
    public AudioClip soundTackle;
    public AudioClip soundPing;
    public AudioClip soundPowerUp;
    public AudioClip soundFireFlame;
    public AudioClip soundCrowdCheer;
    public AudioClip soundYeah;
    public GameObject barBeastMode;
    public GameObject barBeastModeContainer;
    public GameObject barStiffArm;
    public GameObject blocker;
    public GameObject buttonLeaderboard;
    public GameObject buttonSpins;
    public GameObject buttonStiffArm;
    public Camera cam;
    /// <summary>
    /// Seconds since tackled or touchdown became true; Update checks it for the 2 s and 4 s menu
    /// delays, and playNextDown and playNextLevel set it back to 0.
    /// </summary>
    float counter = 0f;
    public GameObject endzone;
    public GameObject field;
    public GameObject fingerIcon;
    /// <summary>
    /// Horizontal step of the finger icon per fixed step; its sign flips to send the icon back the
    /// other way.
    /// </summary>
    float fingerIconSpeed = 6f;
    Vector3 fingerPosition;
    public GameObject lb;
    public GameObject lb2;
    public GameObject lb3;
    public GameObject lb4;
    public GameObject lb5;
    public GameObject line;
    public GameObject pickupFlamingFootball;
    public GameObject markerBottom;
    public GameObject markerTop;
    public GameObject menuOptions;
    public GameObject menuTD;
    public Text menuTD_yardsToTD;
    public GameObject menuTackled;
    public Text menuTackled_down;
    public Text menuTackled_yards;
    public Text menuTackled_yardsToGo;
    public GameObject menuUpgrades;
    public float moveSpeed = 0.1f;
    Vector3 mousePosition;
    public GameObject player;
    /// <summary>
    /// Captured from the player in Start; touch steering keeps the player at this y and changes
    /// only x.
    /// </summary>
    public Vector3 startPosition;
    public Text textDown;
    public Text textSpins;
    public Text textStars;
    public Text textYards;
    public Text textYardsToGo;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        barBeastModeContainer.SetActive(false);
        fingerIcon.SetActive(false);
        startPosition = this.player.transform.position;
        textDown.text = "1st";
        textSpins.text = globalScript.spins.ToString();
        textYards.text = globalScript.yards.ToString();
        textYardsToGo.text = globalScript.yardsToGo.ToString();
        this.menuOptions.SetActive(false);
        this.menuTackled.SetActive(false);
        this.menuTD.SetActive(false);
        this.menuUpgrades.SetActive(false);
        // playMusic creates a music object only when music is enabled and none can be found.
        playMusic();
    }

    /// <summary>
    /// Runs at the fixed physics rate, so scrolling per second follows the fixed timestep rather
    /// than the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        // Level 0 shows a moving finger icon until a touchdown; no other level turns it on here.
        if (globalScript.level == 0)
        {
            if(globalScript.touchdown == false)
            {
                fingerIcon.SetActive(true);
            }

            if (globalScript.touchdown == true)
            {
                fingerIcon.SetActive(false);
            }

            Vector3 fingerMov = new Vector3(fingerIcon.transform.position.x + fingerIconSpeed, fingerIcon.transform.position.y, fingerIcon.transform.position.z);
            fingerIcon.transform.position = fingerMov;
            Vector2 fingerIconScreenPosition = cam.WorldToScreenPoint(fingerIcon.transform.position);

            // A check at each edge reverses the direction, so the icon sweeps back and forth.
            if(fingerIcon.transform.position.x > Screen.width)
            {
                fingerIconSpeed = fingerIconSpeed * -1f;
            }

            if (fingerIconScreenPosition.x < 0)
            {
                fingerIconSpeed = fingerIconSpeed * -1f;
            }
        }



        if (!globalScript.gamePaused)
        {
            if (!globalScript.touchdown)
            {
                // The line and the field both move down by speed units each fixed step, but only
                // while no touchdown is in progress.
                Vector3 lineMovement = new Vector3(line.transform.position.x, line.transform.position.y - globalScript.speed, line.transform.position.z);
                line.transform.position = lineMovement;

                Vector3 fieldMovement = new Vector3(line.transform.position.x, line.transform.position.y - globalScript.speed, field.transform.position.z);
                field.transform.position = fieldMovement;


                // Each time the line drops below markerBottom it counts as 5 yards, and the line
                // jumps back to markerTop to run again. The yardsToGo values used (20, then 100
                // plus 25 per level) are multiples of 5, so the equality check below can be met
                // exactly.
                if (line.transform.position.y < markerBottom.transform.position.y)
                {
                    globalScript.yards = globalScript.yards + 5;

                    // The down label is refreshed at each crossing, so it picks up any change to
                    // down made since the last one.
                    if (globalScript.down == 1)
                    {
                        textDown.text = "1st";
                    }

                    if (globalScript.down == 2)
                    {
                        textDown.text = "2nd";
                    }

                    if (globalScript.down == 3)
                    {
                        textDown.text = "3rd";
                    }

                    if (globalScript.down == 4)
                    {
                        textDown.text = "4th";
                    }

                    textYards.text = globalScript.yards.ToString();

                    line.transform.position = new Vector3(line.transform.position.x, markerTop.transform.position.y, line.transform.position.z);

                    // Touchdown: 100 stars, a stars effect at the player, a save and cheering;
                    // setting touchdown stops this scrolling block on later steps.
                    if (globalScript.yards == globalScript.yardsToGo)
                    {
                        globalScript.stars = globalScript.stars + 100; //increase number of points scored by 100 for touchdown
                        GameObject stars = Instantiate(Resources.Load("stars", typeof(GameObject))) as GameObject;
                        Vector3 starsMov = new Vector3(this.player.transform.position.x, this.player.transform.position.y, this.player.transform.position.z);
                        stars.transform.position = starsMov;

                        globalScript.touchdown = true;
                        saveData();
                        playSoundCrowdCheer();
                        playSoundYeah();
                    }
                }
            }


            // The end zone slides in only during the final 5 yards (for example at 120 yards when
            // yardsToGo is 125) and stops once its y reaches -5.
            if (endzone.transform.position.y > -5f && globalScript.yards == globalScript.yardsToGo - 5)
            {
                Vector3 endzoneMovement = new Vector3(endzone.transform.position.x, endzone.transform.position.y - globalScript.speed, endzone.transform.position.z);
                endzone.transform.position = endzoneMovement;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Copies blockerActivated onto the blocker object each frame, so other code only has to
        // change the flag.
        if (globalScript.blockerActivated) 
        {
            this.blocker.SetActive(true);
        }

        if (!globalScript.blockerActivated)
        {
            this.blocker.SetActive(false);
        }

        //maompìm level 2 nalang iun laslugod ang 3rd linebacker
        if (globalScript.level > 2)
        {
            // The third linebacker is active only from level 3 on.
            lb3.SetActive(true);
        } else
        {
            lb3.SetActive(false);
        }

        //maompim level 3 iun mudawat ang 4th and 5th linebackers
        if(globalScript.level > 3)
        {
            // The fourth and fifth linebackers are active only from level 4 on.
            lb4.SetActive(true);
            lb5.SetActive(true);
        }
        else
        {
            lb4.SetActive(false);
            lb5.SetActive(false);
        }

        // The spin button is shown only while at least one spin is held, and its count text
        // updates only while it is shown.
        if (globalScript.spins < 1)
        {
            buttonSpins.SetActive(false);
        } else
        {
            buttonSpins.SetActive(true);
            textSpins.text = globalScript.spins.ToString();
        }


        // The stiff-arm button shows while charge remains and play is live. The bar's x scale is
        // charge over max, so 3 of 4 seconds gives 0.75.
        if (globalScript.stiffArmCount > 0 && !globalScript.touchdown && !globalScript.tackled)
        {
            this.buttonStiffArm.SetActive(true);
            barStiffArm.transform.localScale = new Vector3(globalScript.stiffArmCount / globalScript.stiffArmMax, 1f, 1f);
        }
        else
        {
            this.buttonStiffArm.SetActive(false);
        }

        // starsTemp moves one step per frame toward stars, so the on-screen count ticks up or down
        // instead of jumping; a 100-star touchdown takes 100 frames to count in.
        if (globalScript.stars > globalScript.starsTemp)
        {
            globalScript.starsTemp++;
        }
        if (globalScript.stars < globalScript.starsTemp)
        {
            globalScript.starsTemp--;
        }
        textStars.text = globalScript.starsTemp.ToString();

        // The pickup timer runs only during live play, so it pauses during the tackle and
        // touchdown screens.
        if (!globalScript.tackled && !globalScript.touchdown)
        {
            globalScript.counterPickupTime = globalScript.counterPickupTime + Time.deltaTime;

            // Each time the timer passes counterPickupTimeMax (10 s unless a saved value was
            // loaded), counterPickup picks what spawns: 1 a star, 2 a spin, 3 beast mode, 4 stiff
            // arm; 0 spawns nothing.
            if (globalScript.counterPickupTime > globalScript.counterPickupTimeMax)
            {
                if (globalScript.counterPickup == 1)
                {
                    GameObject pickupStar = Instantiate(Resources.Load("pickupStar", typeof(GameObject))) as GameObject;
                    // The int overload of Random.Range excludes the upper bound, so x is one of
                    // -2, -1, 0 or 1.
                    float spawnPosX = UnityEngine.Random.Range(-2, 2);
                    Vector3 pickupStarMov = new Vector3(spawnPosX, pickupStar.transform.position.y, pickupStar.transform.position.z);
                    pickupStar.transform.position = pickupStarMov;
                }
                if (globalScript.counterPickup == 2)
                {
                    GameObject pickupSpin = Instantiate(Resources.Load("pickupSpin", typeof(GameObject))) as GameObject;
                    float spawnPosX = UnityEngine.Random.Range(-2, 2);
                    Vector3 pickupSpinMov = new Vector3(spawnPosX, pickupSpin.transform.position.y, pickupSpin.transform.position.z);
                    pickupSpin.transform.position = pickupSpinMov;
                }
                if (globalScript.counterPickup == 3)
                {
                    GameObject pickupBeastMode = Instantiate(Resources.Load("pickupBeastMode", typeof(GameObject))) as GameObject;
                    float spawnPosX = UnityEngine.Random.Range(-2, 2);
                    Vector3 pickupBeastModeMov = new Vector3(spawnPosX, pickupBeastMode.transform.position.y, pickupBeastMode.transform.position.z);
                    pickupBeastMode.transform.position = pickupBeastModeMov;
                }
                if (globalScript.counterPickup == 4)
                {
                    GameObject pickupStiffArm = Instantiate(Resources.Load("pickupStiffArm", typeof(GameObject))) as GameObject;
                    float spawnPosX = UnityEngine.Random.Range(-2, 2);
                    Vector3 pickupStiffArmMov = new Vector3(spawnPosX, pickupStiffArm.transform.position.y, pickupStiffArm.transform.position.z);
                    pickupStiffArm.transform.position = pickupStiffArmMov;
                }

                globalScript.counterPickupTime = 0;
                globalScript.counterPickup++;

                // With counterPickupMax at 4 the cycle runs 0, 1, 2, 3, 4 and then back to 0, so
                // one interval in five is empty.
                if(globalScript.counterPickup > globalScript.counterPickupMax)
                {
                    globalScript.counterPickup = 0;
                }
            }
        }


        // Beast mode forces speed to 0.39 for counterBeastModeMax seconds and then drops back to
        // the level's base speed.
        if (globalScript.beastMode)
        {
            globalScript.speed = 0.39f;
            globalScript.counterBeastMode = globalScript.counterBeastMode + Time.deltaTime;

            if (globalScript.counterBeastMode > globalScript.counterBeastModeMax)
            {
                globalScript.counterBeastMode = 0;
                globalScript.beastMode = false;
                
                // When beast mode ends, speed returns to the level's base speed. Level 0 matches
                // no branch here; the base speed table below sets it.
                if (globalScript.level == 1)
                {
                    globalScript.speed = 0.1f;
                }
                if (globalScript.level == 2)
                {
                    globalScript.speed = 0.12f;
                }
                if (globalScript.level == 3)
                {
                    globalScript.speed = 0.14f;
                }
                if (globalScript.level == 4)
                {
                    globalScript.speed = 0.16f;
                }
                if (globalScript.level == 5)
                {
                    globalScript.speed = 0.18f;
                }
                if (globalScript.level > 5)
                {
                    globalScript.speed = 0.19f;
                }
            }

            // The bar shrinks with the time left: 1 second into a 4-second beast mode gives a y
            // scale of 0.75. Once the timer is reset to 0 the container is hidden.
            if (globalScript.counterBeastMode > 0)
            {
                barBeastModeContainer.SetActive(true);
                barBeastMode.transform.localScale = new Vector3(1, 1 - globalScript.counterBeastMode / globalScript.counterBeastModeMax, 1);
            } else
            {
                barBeastModeContainer.SetActive(false);
            }
        }


        // Stiff arming raises speed to 0.25, but not while beast mode's 0.39 is in force.
        if (globalScript.stiffArming && !globalScript.beastMode)
        {
            globalScript.speed = 0.25f;
        }

        // This is the base speed for each level; level 0 runs at level 1's. Any level above 5 is
        // capped at 0.19.
        if (!globalScript.stiffArming && !globalScript.beastMode)
        {
            if (globalScript.level <= 1)
            {
                globalScript.speed = 0.1f;
            }
            if (globalScript.level == 2)
            {
                globalScript.speed = 0.12f;
            }
            if (globalScript.level == 3)
            {
                globalScript.speed = 0.14f;
            }
            if (globalScript.level == 4)
            {
                globalScript.speed = 0.16f;
            }
            if (globalScript.level == 5)
            {
                globalScript.speed = 0.18f;
            }
            if (globalScript.level > 5)
            {
                globalScript.speed = 0.19f;
            }
        }

        // The flag clears once the charge is spent. Because the drain comes at the end of Update,
        // a charge that reaches 0 or less is caught here on the next frame.
        if(globalScript.stiffArmCount <= 0)
        {
            globalScript.stiffArming = false;
        }



        //after player gets tackled
        if (globalScript.tackled)
        {
            // counter measures seconds since the tackle; after 2 the menu opens, and its texts are
            // rewritten every frame from then on.
            counter = counter + Time.deltaTime;

            if (counter >= 2) //2 second delay
            {
                this.menuTackled.SetActive(true);

                if (globalScript.down == 2)
                {
                    menuTackled_down.text = "2nd Down";
                }

                if (globalScript.down == 3)
                {
                    menuTackled_down.text = "3rd Down";
                }

                if (globalScript.down == 4)
                {
                    menuTackled_down.text = "4th Down";
                }

                // A tackle that leaves down at 5 ends the series: the blocker is switched off, the
                // label shows 1st Down, an ad plays if any yards were gained, and yards are
                // cleared before the texts below use them.
                if (globalScript.down == 5)
                {
                    globalScript.blockerActivated = false;
                    menuTackled_down.text = "1st Down";
                    if(globalScript.yards > 0)
                    {
                        Advertisement.Show();
                    }
                    globalScript.yards = 0;
                }

                // For example, 35 of 125 yards shows "35/125 yards" and 90 to go.
                menuTackled_yards.text = globalScript.yards.ToString()+"/"+globalScript.yardsToGo.ToString()+" yards";
                menuTackled_yardsToGo.text = (globalScript.yardsToGo - globalScript.yards).ToString();
            }
        }

        if (globalScript.touchdown)
        {
            globalScript.stiffArming = false;
            counter = counter + Time.deltaTime;

            // Setting yards to 0 below makes the yards > 0 test fail on later frames, so the level
            // advance, save and ad happen once per touchdown.
            if (counter >= 4 && globalScript.yards > 0)
            {
                globalScript.blockerActivated = false;
                this.menuTD.SetActive(true); // show menuTD
                Vector3 lineMovement2 = new Vector3(line.transform.position.x, 5f, line.transform.position.z);
                line.transform.position = lineMovement2;
                globalScript.level++;
                
                // Each level adds 25 yards to the goal: level 1 needs 125 and level 2 needs 150.
                globalScript.yardsToGo = 100 + globalScript.level * 25;
                globalScript.yards = 0;
                globalScript.down = 1;
                menuTD_yardsToTD.text = globalScript.yardsToGo + "yards";
                saveData();
                Advertisement.Show();
                buttonLeaderboard.SetActive(false);
            }

            
        }



        // With no touch, default(Touch) has position (0, 0), which the x > 0 test below rejects.
        Touch touch = Input.touchCount > 0 ? Input.GetTouch(0) : default(Touch);
        if (!globalScript.gamePaused && !globalScript.tackled && !globalScript.touchdown)
        {
            if (touch.position.x > 0)
            {
                if (touch.position.x < Screen.width)
                {
                    // Only touches in the bottom third of the screen steer the player.
                    if (touch.position.y < Screen.height / 3)
                    {
                        fingerPosition = Camera.main.ScreenToWorldPoint(touch.position);
                        Vector3 playerMovement = new Vector3(fingerPosition.x, startPosition.y, this.player.transform.position.z);

                        // Lerp with moveSpeed 0.1 moves the player 10% of the remaining distance
                        // toward the finger's x each frame, so it eases in instead of snapping.
                        this.player.transform.position = Vector2.Lerp(this.player.transform.position, playerMovement, moveSpeed);
                    }
                }
            }



        }

        // The stiff-arm charge drains in real seconds while active.
        if (globalScript.stiffArming)
        {
            globalScript.stiffArmCount = globalScript.stiffArmCount - Time.deltaTime;
        }
    }

    /// <summary>
    /// Button hook: stiff arming starts only if charge remains, and stiffArmStop ends it.
    /// </summary>
    public void stiffArm()
    {
        if(globalScript.stiffArmCount > 0)
        {
            globalScript.stiffArming = true;
        }
    }

    public void stiffArmStop()
    {
        globalScript.stiffArming = false;
    }

    /// <summary>
    /// Adds to stars; the displayed count catches up over the following frames through starsTemp.
    /// </summary>
    public void emitStars(int points)
    {
        globalScript.stars = globalScript.stars + points;
    }

    /// <summary>
    /// Resumes play after the tackled menu. It clears the play flags and the counter, starts a
    /// fresh series when down is above 4, refreshes the HUD, resets all five linebackers, the
    /// player and the blocker, and saves.
    /// </summary>
    public void playNextDown()
    {
        this.menuTackled.SetActive(false);

        globalScript.stiffArming = false;
        globalScript.tackled = false;
        globalScript.touchdown = false;
        globalScript.gamePaused = false;

        counter = 0;



        // A down above 4 moves the line to y 5 and restarts at 1st down with 0 yards.
        if (globalScript.down > 4)
        {
            Vector3 lineMovement2 = new Vector3(line.transform.position.x, 5f, line.transform.position.z);
            line.transform.position = lineMovement2;
            globalScript.yards = 0;
            globalScript.down = 1;
        }

        if (globalScript.down == 1)
        {
            textDown.text = "1st";
        }

        if (globalScript.down == 2)
        {
            textDown.text = "2nd";
        }

        if (globalScript.down == 3)
        {
            textDown.text = "3rd";
        }

        if (globalScript.down == 4)
        {
            textDown.text = "4th";
        }


        textYards.text = globalScript.yards.ToString();
        textYardsToGo.text = globalScript.yardsToGo.ToString();

        //hatag reset ang mgakatawo
        lb.GetComponent<linebacker>().resetDown();
        lb2.GetComponent<linebacker>().resetDown();
        lb3.GetComponent<linebacker>().resetDown();
        lb4.GetComponent<linebacker>().resetDown();
        lb5.GetComponent<linebacker>().resetDown();
        this.player.GetComponent<player>().resetDown();
        this.blocker.GetComponent<blocker>().resetDown();

        // saveData stores yards as the new best only if they beat the stored best.
        saveData();
    }


    /// <summary>
    /// Runs from the touchdown menu. Level, yardsToGo and down were already advanced when that menu
    /// opened. This puts the end zone back at y 5, resets the characters and flags, reapplies the
    /// level's speed through resetLevelVariables and saves.
    /// </summary>
    public void playNextLevel() //add new level
    {
        globalScript.yards = 0;

        Vector3 endzoneMovement = new Vector3(endzone.transform.position.x, 5f, endzone.transform.position.z);
        endzone.transform.position = endzoneMovement;

        this.menuTD.SetActive(false);

        //hatag reset ang mgakatawo
        lb.GetComponent<linebacker>().resetDown();
        lb2.GetComponent<linebacker>().resetDown();
        lb3.GetComponent<linebacker>().resetDown();
        lb4.GetComponent<linebacker>().resetDown();
        lb5.GetComponent<linebacker>().resetDown();
        this.player.GetComponent<player>().resetDown();
        this.blocker.GetComponent<blocker>().resetDown();


        globalScript.stiffArming = false;
        globalScript.tackled = false;
        globalScript.touchdown = false;
        globalScript.gamePaused = false;

        counter = 0;
        // down is forced to 1, so the label chain below always writes 1st.
        globalScript.down = 1;

        if (globalScript.down == 1)
        {
            textDown.text = "1st";
        }

        if (globalScript.down == 2)
        {
            textDown.text = "2nd";
        }

        if (globalScript.down == 3)
        {
            textDown.text = "3rd";
        }

        if (globalScript.down == 4)
        {
            textDown.text = "4th";
        }


        textYards.text = globalScript.yards.ToString();
        textYardsToGo.text = globalScript.yardsToGo.ToString();

        resetLevelVariables();
        saveData();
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


    /// <summary>
    /// The music object is loaded from Resources only when music is on and Find returns none.
    /// </summary>
    public void playMusic()
    {
        if (globalScript.soundMusic)
        {
            GameObject music = GameObject.Find("music");
            if(music == null)
            {
                Instantiate(Resources.Load("music", typeof(GameObject)));
            }
        }
    }
    /// <summary>
    /// Every sound method checks soundSoundFX first, so turning effects off silences them all.
    /// </summary>
    public void playSoundTackled()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundTackle, 1f);
        }
    }

    public void playSoundPancaked()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundHit, 1f);
        }
    }

    public void playSoundPowerUp()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundPowerUp, 1f);
        }
    }

    public void playSoundFire()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundFireFlame, 1f);
        }
    }

    public void playSoundCrowdCheer()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundCrowdCheer, 1f);
        }
    }

    public void playSoundYeah()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundYeah, 1f);
        }
    }


    public void playSoundPing()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundPing, 1f);
        }
    }

    /// <summary>
    /// Same clip as playSoundPancaked, but at 0.3 volume.
    /// </summary>
    public void playSoundHit()
    {
        if (globalScript.soundSoundFX)
        {
            audioSource.PlayOneShot(soundHit, 0.3f);
        }
    }


    public void showLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// Sends the score through the Social API; the callback only logs whether the report succeeded.
    /// </summary>
    public void ReportScore(long score, string leaderboardID)
    {
        Debug.Log("Reporting score " + score + " on leaderboard " + leaderboardID);
        Social.ReportScore(score, leaderboardID, (bool success) =>
        {
            Debug.Log(success ? "Reported score successfully" : "Failed to report score");
        });

    }


    /// <summary>
    /// Puts per-level state back to its start: normal mode, 1st down, health refilled from
    /// strength, base speed for the level, cleared flags and 0 yards. Level 0 matches no speed
    /// branch, so speed keeps its current value.
    /// </summary>
    public void resetLevelVariables()
    {
        globalScript.beastMode = false;
        globalScript.down = 1;
        globalScript.gamePaused = false;
        globalScript.health = globalScript.strength;

        if (globalScript.level == 1)
        {
            globalScript.speed = 0.1f;
        }
        if (globalScript.level == 2)
        {
            globalScript.speed = 0.12f;
        }
        if (globalScript.level == 3)
        {
            globalScript.speed = 0.14f;
        }
        if (globalScript.level == 4)
        {
            globalScript.speed = 0.16f;
        }
        if (globalScript.level == 5)
        {
            globalScript.speed = 0.18f;
        }
        if (globalScript.level > 5)
        {
            globalScript.speed = 0.19f;
        }

        globalScript.stiffArming = false;
        globalScript.tackled = false;
        globalScript.touchdown = false;
        globalScript.yards = 0;

        if(globalScript.level > 0)
        {
            fingerIcon.SetActive(false);
        }
    }

    /// <summary>
    /// Saves progress to PlayerPrefs, which menuMain.setVariables reads back.
    /// </summary>
    public void saveData()
    {
        // GetInt returns 0 for a missing key, so on a first save or with a stored 0 the current
        // yards are always written; otherwise only a larger value replaces the best.
        int mostYards = PlayerPrefs.GetInt("Most Yards");

        if(mostYards > 0)
        {
            if(globalScript.yards > mostYards)
            {
                PlayerPrefs.SetInt("Most Yards", globalScript.yards);
            }
        } else
        {
            PlayerPrefs.SetInt("Most Yards", globalScript.yards);
        }
        

        // Stars, level and the three tuning values are written on every save, whatever happened to
        // the best yards.
        PlayerPrefs.SetInt("Player Stars", globalScript.stars);
        PlayerPrefs.SetInt("Player Level", globalScript.level);
        PlayerPrefs.SetFloat("Player counterBeastModeMax", globalScript.counterBeastModeMax);
        PlayerPrefs.SetFloat("Player Strength", globalScript.strength);
        PlayerPrefs.SetFloat("Player counterPickupTimeMax", globalScript.counterPickupTimeMax);
    }


}
