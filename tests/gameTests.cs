/*
 * Plays the example through text commands in the form commands.run reads, such as "frames 1" or
 * "click Scripts loadGame". After each command it checks the scene objects, the static
 * globalScript values, the saved PlayerPrefs and the printed lines that follow. Since the stub
 * clock gives 0.02 s a frame, frame counts here are times: 50 frames are one second. Some tests
 * set globalScript values or PlayerPrefs before the game starts, and several move a linebacker
 * onto the runner directly to force a contact on the next frame.
 */
using UnityEngine;
using Xunit;

/// <summary>The play jobs: the menu, the game scene and a drive.</summary>
public class gameTests : play
{
	[Fact]
	public void menu_opens_with_panels_hidden_and_saved_progress_loaded()
	{
		PlayerPrefs.SetInt("Most Yards", 40);
		PlayerPrefs.SetInt("Player Stars", 300);
		PlayerPrefs.SetInt("Player Level", 2);
		PlayerPrefs.SetFloat("Player counterBeastModeMax", 6);
		PlayerPrefs.SetFloat("Player Strength", 200);
		PlayerPrefs.SetFloat("Player counterPickupTimeMax", 9);
		// One frame is enough for the menu's scripts to read the values saved just above.
		type("frames 1");
		Assert.Null(find("menuOptions"));
		Assert.Null(find("menuUpgrades"));
		Assert.Null(find("buttonLeaderboard"));
		// The sign-in stub prints its line and answers false, and the next printed line is the
		// game's reply to that failure.
		Assert.Equal(new[] { "sign-in: no platform account", "unsuccessful" }, lines[..2]);
		Assert.Equal("300", text("textStars"));
		Assert.Equal((40, 2, 150), (globalScript.yardsBest, globalScript.level, globalScript.yardsToGo));
		Assert.Equal((6f, 200f, 9f), (globalScript.counterBeastModeMax, globalScript.strength, globalScript.counterPickupTimeMax));
	}

	[Fact]
	public void loadGame_replaces_the_menu_with_the_game_scene()
	{
		// loadGame asks for the game scene through LoadSceneAsync, so the scene is built at the
		// end of that frame rather than at the click; one more frame then runs the new scripts'
		// Start.
		type("frames 1", "click Scripts loadGame", "frames 1");
		Assert.DoesNotContain(Frame.objects, o => o.GetComponent<menuMain>() != null);
		type("frames 1");
		Assert.Equal(("1st", "0", "20"), (text("textDown"), text("textYards"), text("textYardsToGo")));
		// Instantiate names a clone after its prefab plus "(Clone)".
		Assert.NotNull(find("music(Clone)"));
	}

	[Fact]
	public void the_field_scrolls_and_counts_yards_until_the_end_zone_slides_in()
	{
		startGame();
		clearField();
		type("frames 10");
		float lineY = at("line").y;
		type("frames 10");
		// The line moves 0.1 down each frame, 1.0 over these 10, and the field stays 0.1 below it.
		Assert.Equal(lineY - 10 * 0.1f, at("line").y, 3);
		Assert.Equal(at("line").y - 0.1f, at("field").y, 3);
		type("frames 100");
		// The counter shows 5 yards after 120 frames from the cleared start and 15 after 320,
		// which is ten yards over 200 frames.
		Assert.Equal(5, globalScript.yards);
		Assert.Equal("5", text("textYards"));
		// The end zone keeps its built y of 5 at 5 yards and has come down to between −5 and 4 by
		// 15 yards.
		Assert.Equal(5f, at("endzone").y);
		type("frames 200");
		Assert.Equal(15, globalScript.yards);
		Assert.InRange(at("endzone").y, -5f, 4f);
		Assert.NotEqual(270f, at("fingerIcon").x);
	}

	[Fact]
	public void only_a_finger_in_the_bottom_third_steers_the_runner()
	{
		startGame();
		// Screen x 500 lies (500 − 270) / 96 ≈ 2.4 world units right of the camera, since 96 = 960
		// / (2 × 5); with the finger at screen y 900 the runner stays at x 0, at y 100 it is near
		// x 1 after 5 frames, and its y stays −3.
		type("touch 500 900", "frames 5");
		Assert.Equal(0f, at("player").x);
		type("touch 500 100", "frames 5");
		Assert.InRange(at("player").x, 0.9f, 1.1f);
		Assert.Equal(-3f, at("player").y);
	}

	[Fact]
	public void a_touchdown_pays_saves_and_opens_the_next_level()
	{
		startGame();
		clearField();
		// 405 frames from the cleared start reach the touchdown; its 100 stars are saved at once,
		// and no ad has been shown yet.
		type("frames 405");
		Assert.True(globalScript.touchdown);
		Assert.Equal(100, globalScript.stars);
		Assert.Equal(100, PlayerPrefs.GetInt("Player Stars"));
		Assert.NotNull(find("stars(Clone)"));
		Assert.Contains("sound soundCrowdCheer 1", lines);
		Assert.Contains("sound soundYeah 1", lines);
		Assert.DoesNotContain("ad", lines);
		type("frames 200");
		Assert.Equal("125yards", text("menuTD_yardsToTD"));
		Assert.Equal((1, 125), (globalScript.level, globalScript.yardsToGo));
		// Exactly one ad line appears once the touchdown menu has come up, 200 frames later.
		Assert.Single(lines, "ad");
		type("click Scripts playNextLevel", "frames 1");
		Assert.Null(find("menuTD"));
		Assert.Equal((false, 0.1f), (globalScript.touchdown, globalScript.speed));
		// The number of linebackers follows the level: lb3 is missing at level 1, appears with
		// speed 0.14 at level 3, and lb4 and lb5 join at level 4, each after one frame.
		Assert.Null(find("lb3"));
		globalScript.level = 3;
		type("frames 1");
		Assert.Equal((true, false, 0.14f), (find("lb3") != null, find("lb4") != null, globalScript.speed));
		globalScript.level = 4;
		type("frames 1");
		Assert.NotNull(find("lb4"));
		Assert.NotNull(find("lb5"));
	}

	[Fact]
	public void a_tackle_ends_the_down_and_the_fourth_turns_the_ball_over()
	{
		startGame();
		// Without clearField, the first linebacker, starting 11 units above the runner, reaches it
		// within 105 frames.
		type("frames 105");
		Assert.True(globalScript.tackled);
		Assert.Equal(2, globalScript.down);
		Assert.Equal(100f, PlayerPrefs.GetFloat("Player Strength"));
		Assert.Contains("vibrate", lines);
		Assert.Contains("sound soundTackle 1", lines);
		Assert.Null(find("menuTackled"));
		type("frames 100");
		Assert.Equal("2nd Down", text("menuTackled_down"));
		Assert.Equal(globalScript.yards + "/20 yards", text("menuTackled_yards"));
		Assert.Equal((20 - globalScript.yards).ToString(), text("menuTackled_yardsToGo"));
		type("click Scripts playNextDown", "frames 1");
		Assert.Null(find("menuTackled"));
		Assert.Equal((false, 100f, "2nd"), (globalScript.tackled, globalScript.health, text("textDown")));
		// A new down puts lb back just below its startYposition of 8.
		Assert.InRange(at("lb").y, 7.8f, 8f);
		// Forcing down to 4 makes the next tackle the fourth: the ball turns over, the menu shows
		// 1st Down with 0 yards, and one ad is shown.
		globalScript.down = 4;
		type("frames 300");
		Assert.Equal(("1st Down", 0), (text("menuTackled_down"), globalScript.yards));
		Assert.Single(lines, "ad");
		type("click Scripts playNextDown", "frames 1");
		Assert.Equal((1, "1st"), (globalScript.down, text("textDown")));
	}

	[Fact]
	public void linebackers_chase_recycle_and_are_pancaked_by_beast_mode_and_the_blocker()
	{
		startGame();
		type("frames 60");
		Assert.True(at("lb").x > -2f);
		// At y −11.95, one frame carries lb off the bottom; it returns at y 10 and pays one star.
		find("lb").transform.position = new Vector3(0, -11.95f, 0);
		type("frames 1");
		Assert.Equal((10f, 1), (at("lb").y, globalScript.stars));

		place("pickupBeastMode", 0, -3);
		type("frames 1");
		Assert.True(globalScript.beastMode);
		// A linebacker on the runner during beast mode is pancaked for 10 stars, taking the count
		// from 1 to 11.
		find("lb2").transform.position = at("player");
		type("frames 1");
		Assert.True(find("lb2").GetComponent<Animator>().GetBool("pancaked"));
		Assert.Equal(11, globalScript.stars);
		Assert.NotNull(find("stars(Clone)"));
		Assert.Contains("sound soundHit 1", lines);
		Assert.True(at("lb2").y < -12f || at("lb2").y == 10f);

		// 5000 stars pay for the blocker, which is bought through the upgrades panel opened just
		// before.
		type("click Scripts emitStars 5000", "click Scripts showUpgradeMenu", "click menuUpgrades activateBlocker", "frames 2");
		Assert.NotNull(find("blocker"));
		float blockerX = at("blocker").x;
		type("frames 10");
		// The blocker moves 0.02 right each frame, 0.2 over these 10.
		Assert.Equal(blockerX + 0.2f, at("blocker").x, 3);
		int stars = globalScript.stars;
		find("lb").transform.position = at("blocker");
		type("frames 1");
		Assert.True(find("lb").GetComponent<Animator>().GetBool("pancaked"));
		Assert.Equal(stars + 10, globalScript.stars);
	}

	[Fact]
	public void pickups_fall_in_turn_and_each_gives_its_power()
	{
		// Level 1 with 125 yards to go keeps the drive going long enough for pickups to fall; the
		// touch at screen x 530, near the right edge of 540, holds the runner to the right.
		globalScript.level = 1;
		globalScript.yardsToGo = 125;
		startGame();
		clearField();
		type("touch 530 100", "frames 1005");
		Assert.NotNull(find("pickupStar(Clone)"));
		// 1005 frames, about 20 s, bring the star pickup, and 500 more, 10 s, bring the spin
		// pickup.
		type("frames 500");
		Assert.NotNull(find("pickupSpin(Clone)"));

		place("pickupStar", at("player").x, -3);
		type("frames 1");
		// One star pickup pays 25 stars.
		Assert.Equal(25, globalScript.stars);
		Assert.NotNull(find("stars(Clone)"));
		place("pickupSpin", at("player").x, -3);
		type("frames 2");
		Assert.Equal(1, globalScript.spins);
		Assert.NotNull(find("buttonSpins"));
		place("pickupStiffArm", at("player").x, -3);
		type("frames 2");
		// A stiff-arm pickup gives a charge of 4 and a full bar, at scale x 1.
		Assert.Equal(4f, globalScript.stiffArmCount);
		Assert.NotNull(find("buttonStiffArm"));
		Assert.Equal(1f, find("barStiffArm").transform.localScale.x);
		place("pickupBeastMode", at("player").x, -3);
		type("frames 2");
		// Beast mode raises speed from 0.1 to 0.39; within 200 frames, 4 s, it ends, speed returns
		// to 0.1, and its particles and star clone are gone.
		Assert.Equal(0.39f, globalScript.speed);
		Assert.NotNull(find("barBeastModeContainer"));
		Assert.NotNull(find("beastModeParticles"));
		type("frames 200");
		Assert.Equal((false, 0.1f), (globalScript.beastMode, globalScript.speed));
		Assert.Null(find("beastModeParticles"));
		Assert.Null(find("stars(Clone)"));

		place("pickupStar", -2, -7.95f);
		type("frames 2");
		// A pickup at y −7.95 is gone within 2 frames.
		Assert.Null(find("pickupStar(Clone)"));
	}

	[Fact]
	public void a_stiff_arm_holds_while_its_charge_lasts()
	{
		startGame();
		clearField();
		type("click Scripts stiffArm", "frames 1");
		// With no charge, stiffArm does nothing.
		Assert.False(globalScript.stiffArming);
		place("pickupStiffArm", 0, -3);
		type("frames 1", "click Scripts stiffArm", "frames 50");
		Assert.Equal((true, 0.25f), (globalScript.stiffArming, globalScript.speed));
		float charge = globalScript.stiffArmCount;
		// 50 frames, one second, of stiff-arming take about 1 off the charge of 4, and the bar
		// shows roughly 3/4.
		Assert.InRange(charge, 2.9f, 3.1f);
		Assert.InRange(find("barStiffArm").transform.localScale.x, 0.74f, 0.77f);
		type("click Scripts stiffArmStop", "frames 1");
		// Stopping restores speed 0.1 and keeps the charge that is left.
		Assert.Equal((false, 0.1f, charge), (globalScript.stiffArming, globalScript.speed, globalScript.stiffArmCount));
	}

	[Fact]
	public void a_spin_shields_the_runner_and_ends_with_its_animation()
	{
		startGame();
		place("pickupSpin", 0, -3);
		// The click reaches spinMove on the runner's components through SendMessage and uses up
		// the one spin picked up.
		type("frames 1", "click player spinMove", "frames 1");
		Assert.Equal((true, 0), (globalScript.spinning, globalScript.spins));
		find("lb").transform.position = at("player");
		type("frames 40");
		// With a linebacker on the runner, 41 frames of spinning bring no tackle; within 6 more
		// frames the spin is over, timed by the stub animator's spinMove state, which advances
		// 0.02 s a frame.
		Assert.Equal((true, false), (globalScript.spinning, globalScript.tackled));
		type("frames 6");
		Assert.False(globalScript.spinning);
		type("click player spinMove");
		Assert.True(globalScript.spinning);
	}
}
