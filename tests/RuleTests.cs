/*
 * Tests that drive the game through the Play helper and check its rules. Each test first calls
 * Play.Fresh and returns at once when it yields true, passing along any theory arguments. It then
 * launches, reaches the menu or a run, and adjusts shared singletons such as GameController,
 * backGroundTranslate.instance, player.instance, GameUIManger.instance and the GameUtility
 * settings. Finally it asserts on their state or on the text log returned by Play.Menu and
 * Play.Do.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the game's play rests on, related cases grouped.
public class RuleTests {
	static GameController controller { get { return Example.controller; } }

	[Fact]
	public void GetFloorBandsTheBackgroundAtTheSameBordersAsTheOtherScripts() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		var background = backGroundTranslate.instance;
		// Each pair is a y position and the floor expected there. -20 gives 0 but -20.5 gives 1,
		// so the first border lies between them; the later borders lie just above -75.5, -130.5
		// and -190.5.
		foreach (var (y, floor) in new[] { (-20f, 0), (-20.5f, 1), (-75.5f, 2), (-130.5f, 3), (-190.5f, 4) }) {
			background.transform.position = new Vector3(0, y, 0);
			Assert.Equal(floor, background.getFloor());
		}
	}

	[Theory]
	[InlineData(-10f, 1.4f, 0, 0, "ninjaShuriken1", false)]
	[InlineData(-50f, 1.3f, 2, 6, "ninjaShuriken2", true)]
	[InlineData(-100f, 1.25f, 4, 8, "ninjaShuriken3", true)]
	[InlineData(-150f, 1.2f, 6, 10, "ninjaShuriken4", true)]
	[InlineData(-200f, 1.1f, 6, 10, "ninjaShuriken5", true)]
	public void EachBandSpawnsItsOwnPrefabsAtItsOwnPace(float y, float createTime, int lowestBarrier, int highestBarrier, string shuriken, bool falls) {
		if (Play.Fresh(this, new object[] { y, createTime, lowestBarrier, highestBarrier, shuriken, falls })) return;
		Play.Launch();
		Play.Run();
		backGroundTranslate.instance.transform.position = new Vector3(0, y, 0);
		// Calling createNew 300 times spawns enough children that every prefab this band can
		// choose is likely to appear.
		for (int i = 0; i < 300; i++) controller.gameObject.SendMessage("createNew");
		var names = controller.transform.Cast<Transform>().Select(t => t.gameObject.name.Replace("(Clone)", "")).Distinct().ToList();
		// Substring(7) strips the seven letters of "Barrier", so "Barrier6" must lie within the
		// band's barrier range.
		Assert.All(names.Where(n => n.StartsWith("Barrier")), n => Assert.InRange(int.Parse(n.Substring(7)), lowestBarrier, highestBarrier));
		Assert.Equal(new[] { shuriken }, names.Where(n => n.StartsWith("ninjaShuriken")));
		Assert.Equal(falls, names.Contains("fall"));
		Assert.Contains("Climbing", names);
		// createTime is non-public, so the test reads it by reflection from the controller
		// instance.
		Assert.Equal(createTime, typeof(GameController).GetField("createTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(controller));
	}

	/// <summary>
	/// The first two cases give a 100 percent share: admob wins when enabled, otherwise chartboost
	/// is used. The last two give 0 percent: chartboost wins when enabled, otherwise admob.
	/// </summary>
	[Theory]
	[InlineData(100, true, true, "admob")]
	[InlineData(100, false, true, "chartboost")]
	[InlineData(0, true, true, "chartboost")]
	[InlineData(0, true, false, "admob")]
	public void LaunchAdIsSplitByAdmobPercentWithTheOtherAsFallBack(int admobPercent, bool admob, bool chartboost, string shown) {
		if (Play.Fresh(this, new object[] { admobPercent, admob, chartboost, shown })) return;
		Play.Launch();
		SaveData.SetTutorial(1);
		GameUtility.AdmobPercent = admobPercent;
		GameUtility.ShowLaunchAdmob = admob;
		GameUtility.ShowLaunchCB = chartboost;
		var menu = Play.Menu();
		Assert.Contains("ad: " + shown + " interstitial shown", menu);
		// Exactly one log line may report an interstitial, so a fallback never shows a second ad.
		Assert.Single(menu.Split('\n'), line => line.EndsWith("interstitial shown"));
	}

	[Theory]
	[InlineData("Barrier", true, false, false)]
	[InlineData("bird", true, false, true)]
	[InlineData("ninjaShuriken", false, false, false)]
	[InlineData("Climbing", false, true, true)]
	public void WhoSurvivesAContact(string enemy, bool jumping, bool crazy, bool survives) {
		if (Play.Fresh(this, new object[] { enemy, jumping, crazy, survives })) return;
		Play.Launch();
		Play.Run();
		// Tapping and waiting 0.05 seconds makes the player be jumping at the moment of contact.
		if (jumping) Play.Do("tap", "wait 0.05");
		if (crazy) {
			player.instance.OnCrazy = true;
			player.instance.CreayTime = 3;
		}
		var prefabs = controller.BarrierObjects.Concat(controller.BirdObjects).Concat(controller.ClimbObjects).Concat(controller.FallObjects);
		Play.Spawn(prefabs.First(p => p.name.StartsWith(enemy)));
		Play.Do("hit " + enemy);
		// A health of 1 means the player lived through the hit and 0 means it died.
		Assert.Equal(survives ? 1 : 0, player.health);
	}

	[Fact]
	public void TapIsIgnoredBeforeTheGameBeginsWhilePausedAndWhenDead() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		Assert.DoesNotContain("jumpAudio", Play.Do("tap", "wait 0.1"));
		Play.Run();
		// The tap falls between opening and closing the pause panel.
		Assert.DoesNotContain("jumpAudio", Play.Do("press OpenPause", "tap", "press ClosePause", "wait 0.1"));
		Play.Spawn(controller.BarrierObjects[0]);
		// The tap comes after a fatal barrier hit.
		Assert.DoesNotContain("jumpAudio", Play.Do("hit Barrier", "tap", "wait 0.1"));
	}

	[Fact]
	public void UpdatePanelShowsOnceARunWhenTheStoreHasANewerVersion() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		// Setting the store version one above the game's own version triggers the update panel.
		// MustUpdate keeps NoUpdateButton hidden.
		GameUtility.AppStoreVersion = SaveData.GAME_VERSION + 1;
		GameUtility.MustUpdate = true;
		Play.Menu();
		var ui = GameUIManger.instance;
		Assert.True(ui.UpdatePanel.activeSelf);
		Assert.False(ui.NoUpdateButton.activeSelf);
		Assert.Contains("sound buttonAudio", Play.Do("press CloseUpdatePanel"));
		Assert.False(ui.UpdatePanel.activeSelf);
		// After a retry the panel stays closed, because it shows only once per run.
		Play.Do("press RetryGame", "wait 0.1");
		Assert.False(GameUIManger.instance.UpdatePanel.activeSelf);
	}

	[Fact]
	public void ASecondLaunchKeepsTheBestScoreTheTutorialAndTheShields() {
		if (Play.Fresh(this)) return;
		// A unique prefs path lets the second launch read what the first one saved.
		var prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		Play.Launch(prefs);
		Assert.DoesNotContain("interstitial shown", Play.Menu());
		Play.Run();
		Play.Do("press UseShield", "wait 3");
		Play.Spawn(controller.BarrierObjects[0]);
		Play.Spawn(controller.BarrierObjects[0]);
		Play.Do("hit Barrier", "hit Barrier", "wait 2.1");
		// Hands the prefs path and the best score from the first launch to SecondLaunch.
		Play.InNewLaunch(this, nameof(SecondLaunch), prefs, SaveData.BestScore);
	}

	void SecondLaunch(string prefs, int best) {
		Play.Launch(prefs);
		// Unlike the first launch, the second one shows an interstitial at the menu.
		Assert.Contains("interstitial shown", Play.Menu());
		Assert.Equal("2", GameUIManger.instance.ShieldLabel.text);
		Play.Do("press StartGameStory", "wait 3.9");
		Assert.True(GameUIManger.instance.BeganGame);
		Play.Spawn(controller.BarrierObjects[0]);
		Play.Do("hit Barrier", "wait 2.1");
		Assert.Equal("" + best, GameUIManger.instance.BestScoreLabel.text);
		// The new run ends at a lower score, so the best score from the first launch is still
		// shown.
		Assert.True(best > int.Parse(GameUIManger.instance.ScoreLabel.text));
	}
}
