/*
 * Upgrade shop screen that spends the shared star balance in globalScript on tiered upgrades and
 * shows each upgrade's next price. Button handlers check the current tier and the balance, deduct
 * the cost and advance the tier. Update then reads the same globals every frame to redraw prices
 * and bars. starsTemp is a display copy of stars that moves one step per frame toward the real
 * balance, so the counter animates. A finished rewarded video adds stars through the ads callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class menuUpgrades : MonoBehaviour 
{
	public GameObject barEndurance, barStrength, barSpins;
	public GameObject barBlocker, barMultiplier;
	public GameObject buttonEndurance, buttonStrength, buttonSpins;
	public GameObject buttonBlocker, buttonMultiplier;
	public Text textEndurance, textStrength, textSpins, textStars;
	public Text textBlocker, textMultiplier;

	void Start ()
	{
		
	}
	
	void Update () 
	{
		// starsTemp moves one unit per frame toward stars, so a change of N stars takes N frames
		// to show in full.
		textStars.text = globalScript.starsTemp.ToString();

		if(globalScript.stars > globalScript.starsTemp)
		{
			globalScript.starsTemp++;
		}

		if(globalScript.stars < globalScript.starsTemp)
		{
			globalScript.starsTemp--;
		}

		textStars.text = globalScript.starsTemp.ToString();

		//endurance
		barEndurance.transform.localScale = new Vector3(globalScript.counterBeastModeMax/20, 1, 1);
		// Bars scale along x with the upgrade level, and a strength of 1000 (the top tier) gives a
		// scale of 1.
		barStrength.transform.localScale = new Vector3(globalScript.strength/1000, 1, 1);

		// Each label shows the price of the next tier, matching the costs in upgradeBeastMode. A
		// value outside the listed tiers leaves the label unchanged. For example,
		// counterBeastModeMax 4 shows 500.
		if(globalScript.counterBeastModeMax == 14)
		{
			textEndurance.text = "FULL";
		}
		if(globalScript.counterBeastModeMax == 12)
		{
			textEndurance.text = "10000";
		}
		if(globalScript.counterBeastModeMax == 10)
		{
			textEndurance.text = "5000";
		}
		if(globalScript.counterBeastModeMax == 8)
		{
			textEndurance.text = "2500";
		}
		if(globalScript.counterBeastModeMax == 6)
		{
			textEndurance.text = "1500";
		}
		if(globalScript.counterBeastModeMax == 4)
		{
			textEndurance.text = "500";
		}

		if(globalScript.strength == 1000)
		{
			textStrength.text = "FULL";
		}
		if(globalScript.strength == 900)
		{
			textStrength.text = "100000";
		}
		if(globalScript.strength == 800)
		{
			textStrength.text = "50000";
		}
		if(globalScript.strength == 700)
		{
			textStrength.text = "25000";
		}
		if(globalScript.strength == 600)
		{
			textStrength.text = "15000";
		}
		if(globalScript.strength == 500)
		{
			textStrength.text = "10000";
		}
		if(globalScript.strength == 400)
		{
			textStrength.text = "5000";
		}
		if(globalScript.strength == 300)
		{
			textStrength.text = "2500";
		}
		if(globalScript.strength == 200)
		{
			textStrength.text = "1500";
		}
		if(globalScript.strength == 100)
		{
			textStrength.text = "500";
		}

		// Pickup time falls as it is upgraded, so 10 is the first tier and 5 is the top.
		if(globalScript.counterPickupTimeMax == 5)
		{
			textSpins.text = "FULL";
		}
		if(globalScript.counterPickupTimeMax == 6)
		{
			textSpins.text = "10000";
		}
		if(globalScript.counterPickupTimeMax == 7)
		{
			textSpins.text = "5000";
		}
		if(globalScript.counterPickupTimeMax == 8)
		{
			textSpins.text = "2500";
		}
		if(globalScript.counterPickupTimeMax == 9)
		{
			textSpins.text = "1500";
		}
		if(globalScript.counterPickupTimeMax == 10)
		{
			textSpins.text = "500";
		}

		if(globalScript.multiplier == 3)
		{
			textMultiplier.text = "FULL";
		}
		if(globalScript.multiplier == 2)
		{
			textMultiplier.text = "10000";
		}
		if(globalScript.multiplier == 1)
		{
			textMultiplier.text = "5000";
		}

		// The blocker is a single purchase and shows its price until it is bought.
		if(globalScript.blockerActivated == false)
		{
			textBlocker.text = "5000";
		}
		if(globalScript.blockerActivated == true)
		{
			textBlocker.text = "Bought";
		}
	}

	/// <summary>
	/// Tiers are tested highest first and each raises counterBeastModeMax by 2, so a raised value
	/// never matches a later test and one call buys at most one tier. starsTemp drops by the cost
	/// less 10, so the display ticks down the last 10 stars. For example, 600 stars at tier 4 leave
	/// 100 stars, and the counter counts down from 110.
	/// </summary>
	public void upgradeBeastMode()
	{
		if(globalScript.counterBeastModeMax == 12 && globalScript.stars >= 10000)
		{
			globalScript.stars -= 10000;
			globalScript.starsTemp -= 9990;
			globalScript.counterBeastModeMax += 2;
		}
		if(globalScript.counterBeastModeMax == 10 && globalScript.stars >= 5000)
		{
			globalScript.stars -= 5000;
			globalScript.starsTemp -= 4990;
			globalScript.counterBeastModeMax += 2;
		}
		if(globalScript.counterBeastModeMax == 8 && globalScript.stars >= 2500)
		{
			globalScript.stars -= 2500;
			globalScript.starsTemp -= 2490;
			globalScript.counterBeastModeMax += 2;
		}
		if(globalScript.counterBeastModeMax == 6 && globalScript.stars >= 1500)
		{
			globalScript.stars -= 1500;
			globalScript.starsTemp -= 1490;
			globalScript.counterBeastModeMax += 2;
		}
		if(globalScript.counterBeastModeMax == 4 && globalScript.stars >= 500)
		{
			globalScript.stars -= 500;
			globalScript.starsTemp -= 490;
			globalScript.counterBeastModeMax += 2;
		}
	}

	/// <summary>
	/// Tiers are tested highest first so that each call raises strength by at most one step of 100,
	/// at the price shown in Update.
	/// </summary>
	public void upgradeStrength()
	{
		if(globalScript.strength == 900 && globalScript.stars >= 100000)
		{
			globalScript.stars -= 100000;
			globalScript.starsTemp -= 99990;
			globalScript.strength += 100;
		}

		if(globalScript.strength == 800 && globalScript.stars >= 50000)
		{
			globalScript.stars -= 50000;
			globalScript.starsTemp -= 49900;
			globalScript.strength += 100;
		}

		if(globalScript.strength == 700 && globalScript.stars >= 25000)
		{
			globalScript.stars -= 25000;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 600 && globalScript.stars >= 15000)
		{
			globalScript.stars -= 15000;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 500 && globalScript.stars >= 10000)
		{
			globalScript.stars -= 10000;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 400 && globalScript.stars >= 5000)
		{
			globalScript.stars -= 5000;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 300 && globalScript.stars >= 2500)
		{
			globalScript.stars -= 2500;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 200 && globalScript.stars >= 1500)
		{
			globalScript.stars -= 1500;

			globalScript.strength += 100;
		}

		if(globalScript.strength == 100 && globalScript.stars >= 500)
		{
			globalScript.stars -= 500;

			globalScript.strength += 100;
		}
	}

	/// <summary>
	/// Same highest-first order; each tier raises the star multiplier by one, up to 3.
	/// </summary>
	public void upgradeMultiplier()
	{
		if(globalScript.multiplier == 2 && globalScript.stars >= 10000)
		{
			globalScript.stars -= 10000;
			globalScript.multiplier++;
		}

		if(globalScript.multiplier == 1 && globalScript.stars >= 5000)
		{
			globalScript.stars -= 5000;
			globalScript.multiplier++;
		}
	}

	/// <summary>
	/// Pickup time goes down by one per purchase, so the tests run from the lowest value upward.
	/// The lowered value has already been tested, so one call buys at most one tier.
	/// </summary>
	public void upgradePickups()
	{
		if(globalScript.counterPickupTimeMax == 6 && globalScript.stars >= 10000)
		{
			globalScript.stars -= 10000;
			globalScript.counterPickupTimeMax--;
		}

		if(globalScript.counterPickupTimeMax == 7 && globalScript.stars >= 5000)
		{
			globalScript.stars -= 5000;
			globalScript.counterPickupTimeMax--;
		}


		if(globalScript.counterPickupTimeMax == 8 && globalScript.stars >= 2500)
		{
			globalScript.stars -= 2500;
			globalScript.counterPickupTimeMax--;
		}


		if(globalScript.counterPickupTimeMax == 9 && globalScript.stars >= 1500)
		{
			globalScript.stars -= 1500;
			globalScript.counterPickupTimeMax--;
		}


		if(globalScript.counterPickupTimeMax == 10 && globalScript.stars >= 500)
		{
			globalScript.stars -= 500;
			globalScript.counterPickupTimeMax--;
		}


	}

	public void activateBlocker()
	{
		// Needs at least 5000 stars, and no blocker already bought.
		if(globalScript.stars > 4999 && globalScript.blockerActivated == false)
		{	
			globalScript.blockerActivated = true;
			globalScript.stars -= 5000;
			globalScript.starsTemp -= 4990;
		}
	}

	public void ShowRewardedVideo ()
	{
		// Tells the Unity Ads engine to choose an ad and display it.
		var options = new ShowOptions { resultCallback = HandleShowResult };
		// HandleShowResult runs with the outcome once the ad closes, and the string names the ad
		// placement to show.
		Advertisement.Show ("rewardedVideo", options);

	
	}

	public void HandleShowResult (ShowResult result)
	{
		// Only a video watched to the end pays, adding a flat 250 stars that the multiplier does
		// not scale. Skips and failures are only logged.
		if (result == ShowResult.Finished) {
			Debug.Log ("Video completed - Offer a reward to the player");
			globalScript.stars += 250;



		} else if (result == ShowResult.Skipped) {
			Debug.LogWarning ("Video was skipped - Do NOT reward the player");

		} else if (result == ShowResult.Failed) {
			Debug.LogError ("Video failed to show");
		}
	}

}
