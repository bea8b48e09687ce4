/*
 * Each test drives the menu and game scenes through typed commands, then checks the shared
 * globalScript statics, UI texts and the console lines. A fresh menu run with default statics is
 * set up before each test. Purchases are traced by the star arithmetic: each buy lowers
 * globalScript.stars by the price shown, and a repeated or unaffordable tap changes nothing. The
 * saved-progress test reopens the same temporary file so a second run loads what the first one
 * wrote.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu jobs: upgrades, rewarded video, options, saved progress, leaderboard.</summary>
public class menuTests : play
{
	[Fact]
	public void each_upgrade_buys_one_tier_at_its_shown_price()
	{
		// Five buys come to 500 + 500 + 500 + 5000 + 5000 = 11500, leaving 13000 − 11500 = 1500.
		globalScript.stars = globalScript.starsTemp = 13000;
		type("frames 1", "click Scripts showUpgradeMenu", "frames 1");
		Assert.Equal(new[] { "500", "500", "500", "5000", "5000" },
			new[] { text("textEndurance"), text("textStrength"), text("textSpins"), text("textBlocker"), text("textMultiplier") });
		type("click menuUpgrades upgradeBeastMode", "click menuUpgrades upgradeStrength", "click menuUpgrades upgradePickups",
			"click menuUpgrades activateBlocker", "click menuUpgrades upgradeMultiplier", "frames 1");
		Assert.Equal(1500, globalScript.stars);
		Assert.Equal(new[] { "1500", "1500", "1500", "Bought", "10000" },
			new[] { text("textEndurance"), text("textStrength"), text("textSpins"), text("textBlocker"), text("textMultiplier") });
		Assert.Equal((0.3f, 0.2f), (find("barEndurance").transform.localScale.x, find("barStrength").transform.localScale.x));
		// starsTemp is still between the old and new totals after one frame, and the menu's star
		// text shows starsTemp rather than stars.
		Assert.InRange(globalScript.starsTemp, 1501, 12999);
		Assert.Equal(globalScript.starsTemp.ToString(), find("menuUpgrades").GetComponent<menuUpgrades>().textStars.text);

		// With 1500 stars the next multiplier tier (10000) can't be afforded and the blocker is
		// already bought, so neither tap charges.
		type("click menuUpgrades upgradeMultiplier", "click menuUpgrades activateBlocker", "click Scripts hideUpgradeMenu");
		Assert.Equal((2, 1500), (globalScript.multiplier, globalScript.stars));
		Assert.Null(find("menuUpgrades"));

		type("click Scripts loadGame", "frames 2");
		Assert.NotNull(find("blocker"));
		type("click Scripts showUpgradeMenu", "frames 1");
		Assert.Equal("Bought", text("textBlocker"));
		// At counterBeastModeMax 14 the endurance tap takes nothing, even with stars to spare.
		globalScript.stars = 15000;
		globalScript.counterBeastModeMax = 14;
		type("click menuUpgrades upgradeBeastMode", "click menuUpgrades activateBlocker");
		Assert.Equal((14f, 15000), (globalScript.counterBeastModeMax, globalScript.stars));
	}

	[Fact]
	public void the_multiplier_rises_a_tier_a_tap_and_scales_star_rewards()
	{
		globalScript.stars = 15000;
		// 15000 − 5000 = 10000 and the next tier price becomes 10000.
		type("frames 1", "click Scripts showUpgradeMenu", "click menuUpgrades upgradeMultiplier", "frames 1");
		Assert.Equal((2, 10000, "10000"), (globalScript.multiplier, globalScript.stars, text("textMultiplier")));
		// The first tap spends the last 10000 and reaches multiplier 3; the second finds the tier
		// FULL and does nothing.
		type("click menuUpgrades upgradeMultiplier", "click menuUpgrades upgradeMultiplier", "frames 1");
		Assert.Equal((3, 0, "FULL"), (globalScript.multiplier, globalScript.stars, text("textMultiplier")));
		startGame();
		place("pickupStar", 0, -3);
		type("frames 1");
		// With multiplier 3, one star pickup pays 75.
		Assert.Equal(75, globalScript.stars);
	}

	[Fact]
	public void a_rewarded_video_pays_only_when_finished()
	{
		// start queues "ad finished", so this first video completes and pays 250.
		type("frames 1", "click Scripts showUpgradeMenu", "click menuUpgrades ShowRewardedVideo");
		Assert.Equal(250, globalScript.stars);
		Assert.Contains("ad rewardedVideo", lines);
		// Each ad command sets how the following video ends, so the skipped and failed videos pay
		// nothing.
		type("ad skipped", "click menuUpgrades ShowRewardedVideo", "ad failed", "click menuUpgrades ShowRewardedVideo");
		Assert.Equal(250, globalScript.stars);
		Assert.Contains("warning: Video was skipped - Do NOT reward the player", lines);
		Assert.Contains("error: Video failed to show", lines);
	}

	[Fact]
	public void options_toggle_music_and_sound_in_both_scenes()
	{
		type("frames 1", "click Scripts showOptionsMenu", "click menuOptions toggleMusic", "click menuOptions toggleSoundFX", "frames 1");
		Assert.Equal(("musicOff", "soundOff"), (find("soundMusicIcon").GetComponent<Image>().sprite.name, find("soundFxIcon").GetComponent<Image>().sprite.name));
		type("click Scripts hideOptionsMenu");
		Assert.Null(find("menuOptions"));

		// Music turned off in the menu stays off in the game scene, so no music clone is spawned.
		startGame();
		Assert.Null(find("music(Clone)"));
		type("click Scripts showOptionsMenu", "click menuOptions toggleMusic", "frames 1");
		Assert.NotNull(find("music(Clone)"));
		Assert.Equal("musicOn", find("soundMusicIcon").GetComponent<Image>().sprite.name);
		type("click menuOptions toggleMusic", "frames 1");
		Assert.Null(find("music(Clone)"));
		place("pickupSpin", 0, -3);
		// 110 frames are enough for the down to end in a tackle; with sound FX off, no "sound"
		// line is logged.
		type("frames 110");
		Assert.True(globalScript.tackled);
		Assert.DoesNotContain(lines, line => line.StartsWith("sound "));
	}

	[Fact]
	public void what_the_game_saves_is_what_the_menu_loads_on_the_next_run()
	{
		string file = Path.GetTempFileName();
		start(file);
		startGame();
		clearField();
		// The linebackers are cleared so the 605 frames end in a touchdown, not a tackle.
		type("click Scripts emitStars 600", "click Scripts showUpgradeMenu", "click menuUpgrades upgradeStrength", "frames 605");
		Assert.True(globalScript.touchdown);

		// Reopening the same file starts a new run that must load the saved values.
		start(file);
		type("frames 1", "click Scripts getVariables");
		Assert.Equal((20, 200, 1, 125, 200f), (globalScript.yardsBest, globalScript.stars, globalScript.level, globalScript.yardsToGo, globalScript.strength));
		// The output ends with a newline, so the last split element is empty; ^7..^1 skips it and
		// takes the six printed values.
		Assert.Equal(new[] { "20", "200", "1", "4", "200", "10" }, lines[^7..^1]);
		File.Delete(file);
	}

	[Fact]
	public void the_leaderboard_is_asked_for_in_both_scenes_and_scores_are_reported()
	{
		type("frames 1", "click Scripts showLeaderboard");
		startGame();
		type("click Scripts showLeaderboard", "click Scripts ReportScore 120 yards");
		Assert.Equal(2, lines.Count(line => line == "leaderboard asked for"));
		Assert.Equal(new[] { "Reporting score 120 on leaderboard yards", "report score 120 on yards: no platform account", "Failed to report score" }, lines[^4..^1]);
	}

	[Fact]
	public void the_stiff_arm_button_logs_a_tap_and_emitStars_adds_stars()
	{
		startGame();
		Assert.Null(find("buttonStiffArm"));
		place("pickupStiffArm", 0, -3);
		type("frames 2", "click buttonStiffArm OnMouseDown", "click Scripts emitStars 30");
		Assert.Contains("gklsdfklgjl", lines);
		Assert.Equal(30, globalScript.stars);
	}
}
