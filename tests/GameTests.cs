/*
 * Drives the game end to end through Play and Example: each test reruns itself in a fresh load so
 * statics and prefs start clean, then steps 60 frames per waited second with "wait", sends button
 * messages with "press" and contacts with "hit", and asserts on object state and on the printed
 * sound, ad and analytics lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each thing the game does, run through the example's scenes and frames.
public class GameTests {
	/// <summary>
	/// A property, so each read returns Example.controller as it is at that moment, also after
	/// gameplay is reloaded.
	/// </summary>
	static GameController controller { get { return Example.controller; } }

	/// <summary>
	/// Counts only direct children of the controller, which is where both the game's spawner and
	/// Play.Spawn parent new objects.
	/// </summary>
	static int Spawned() { return controller.transform.Cast<Transform>().Count(); }

	[Fact]
	public void SplashSetsUpThenPlaysTheLogoSoundAndLoadsGameplay() {
		// In the default load Fresh reruns this test in a new launch and returns true, so every
		// test's body below runs only inside that launch.
		if (Play.Fresh(this)) return;
		Play.Launch(chinese: true);
		// "wait 0.05" is 3 frames, too early for the logo sound; Play.Menu then waits 3.1 seconds.
		Assert.DoesNotContain("sound", Play.Do("wait 0.05"));
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal("Chinese", Localization.language);
		// (?s) lets the dot span lines, so the logo sound must be printed before the gameplay
		// load.
		Assert.Matches("(?s)sound LogoSound.*load gameplay", Play.Menu());
		Assert.Equal("gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void MenuShowsItsButtonsInTheSystemLanguageWithTheSavedShields() {
		if (Play.Fresh(this)) return;
		Play.Launch(chinese: true);
		Play.Menu();
		var ui = GameUIManger.instance;
		// A Chinese system language shows the Chinese title and help and hides the English ones.
		Assert.All(new[] { ui.MenuButton, ui.PlayButton, ui.SettingButton, ui.MbButton, ui.MoregameButton, ui.RateButton, ui.ChineseTitle, ui.ChineseHelp2 },
			shown => Assert.True(shown.activeSelf));
		Assert.All(new[] { ui.InGameUI, ui.PauseButton, ui.ShieldButton, ui.EnglishTitle, ui.EnglishHelp2, ui.UpdatePanel },
			hidden => Assert.False(hidden.activeSelf));
		// Fresh prefs give the default of three saved shields.
		Assert.Equal("3", ui.ShieldLabel.text);
		Assert.True(SoundManger.instance.MenuSound.isPlaying);
	}

	[Fact]
	public void MenuShowsTheLaunchAdOnceTheTutorialWasSeenAndTheExitAdAfterRetries() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		// The tutorial is marked as seen before the menu appears, which is what lets the launch
		// interstitial show.
		SaveData.SetTutorial(1);
		Assert.Contains("interstitial shown", Play.Menu());
		Play.Do("press StartGameStory");
		// One below the interval (2 with the default 3), so this retry is the one that shows the
		// ad and resets the counter to 0.
		GameUtility.RequestAdTime = GameUtility.ShowAdInterval - 1;
		Assert.Contains("interstitial shown", Play.Do("press RetryGame", "wait 0.1"));
		Assert.Equal(0, GameUtility.RequestAdTime);
	}

	[Fact]
	public void OpenMenuSlidesTheSubMenuOutAndBack() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		var ui = GameUIManger.instance;
		var slid = new[] { ui.SettingButton, ui.MbButton, ui.MoregameButton };
		Play.Do("press OpenMenu");
		// Tweens land on their end at once, so positions can be compared right after each press:
		// the first press sends the buttons to their to points, the second back to from.
		Assert.All(slid, button => Assert.Equal(button.GetComponent<TweenPosition>().to, button.transform.localPosition));
		Assert.False(ui.LeaderBoardButton.activeSelf);
		Play.Do("press OpenMenu");
		Assert.All(slid, button => Assert.Equal(button.GetComponent<TweenPosition>().from, button.transform.localPosition));
	}

	[Fact]
	public void StartGameStoryPlaysTheStoryThenTheTutorialOnTheFirstPlayOnly() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		var ui = GameUIManger.instance;
		// Fresh prefs make this the first play, so the story is followed by the tutorial.
		var shown = Play.Do("press StartGameStory");
		Assert.False(ui.PlayButton.activeSelf || ui.MenuButton.activeSelf || ui.SettingButton.activeSelf);
		Assert.Equal(new Vector3(0, 1, 0), ui.TitleObject.transform.position);
		Assert.Equal("Story2", ui.StoryObject.GetComponent<Animator>().state);
		Assert.Contains("analytics: start level level1", shown);
		Assert.Contains("ad: chartboost interstitial cached", shown);
		Assert.Contains("ad: admob interstitial loaded", shown);
		// 3.9 seconds is 234 frames, the same wait Play.Run uses for the story.
		Play.Do("wait 3.9");
		Assert.True(ui.TutorialPanel.activeSelf);
		Assert.False(ui.BeganGame);
		Assert.Equal(1, SaveData.ShowTutorial);
		Play.Do("press StartGame");
		Assert.False(ui.TutorialPanel.activeSelf);
		Assert.True(ui.BeganGame && ui.InGameUI.activeSelf && ui.PauseButton.activeSelf);
		Assert.True(player.instance.GetComponent<SpriteRenderer>().enabled);
		Assert.True(SoundManger.instance.BgSound.isPlaying && !SoundManger.instance.MenuSound.isPlaying);

		// Retry reloads gameplay, and with the tutorial flag now 1 the story leads straight into
		// the run.
		Play.Do("press RetryGame", "wait 0.1", "press StartGameStory", "wait 3.9");
		Assert.True(GameUIManger.instance.BeganGame);
		Assert.False(GameUIManger.instance.TutorialPanel.activeSelf);
	}

	[Fact]
	public void WorldScrollsFasterBandByBandAndStopsWhilePaused() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		// The run starts at a scrolling speed of -25 on y.
		Assert.Equal(-25, staticSpeed.scrollingSpeed.y);
		Play.Do("wait 12");
		var background = backGroundTranslate.instance.transform;
		var tree = Play.Find("tree").transform;
		var wall = Play.Find("scrollWAll").GetComponent<Renderer>().material;
		// After 12 seconds the background is between -75 and -20 on y, floor 1, and the speed has
		// grown to between -25.5 and -33.
		Assert.Equal(1, backGroundTranslate.instance.getFloor());
		Assert.InRange(staticSpeed.scrollingSpeed.y, -33, -25.5f);
		Assert.Equal("shade0", Play.Find("road1").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(tree.position.y < 10 && wall.mainTextureOffset.x > 0 && Play.Find("moveClouds").transform.position.x < 0);

		Play.Do("press OpenPause");
		// Snapshots three moving objects while paused; after 60 more frames none of them may have
		// moved.
		var still = new[] { background.position, tree.position, Play.Find("newBoundGenerator").transform.position };
		Play.Do("wait 1");
		Assert.Equal(still, new[] { background.position, tree.position, Play.Find("newBoundGenerator").transform.position });
	}

	[Fact]
	public void GameControllerSpawnsUnderItselfAndEnemiesGoForThePlayer() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		Play.Do("wait 1.9");
		// Nothing spawns within 114 frames and one object has spawned by 126.
		Assert.Equal(0, Spawned());
		Play.Do("wait 0.2");
		Assert.Equal(1, Spawned());

		Play.Spawn(controller.FallObjects[0]);
		// A fall object shows its left warning and plays the warning sound within 3 frames, and
		// the warning is gone 36 frames later.
		Assert.Contains("sound warnningAudio", Play.Do("wait 0.05"));
		Assert.True(GameUIManger.instance.WarnningLeft.activeSelf);
		Play.Do("wait 0.6");
		Assert.False(GameUIManger.instance.WarnningLeft.activeSelf);

		var bird = Play.Spawn(controller.BirdObjects[0]).GetComponent<flyEnemy>();
		Play.Do("wait 1.3");
		Assert.Equal(new Vector3(20, -16, -5), bird.target);
		// A score of 2500 sets the shuriken's speed checked below.
		scoreDisplayer.score = 2500;
		var shuriken = Play.Spawn(controller.BirdObjects[1]).transform;
		var from = shuriken.position;
		Play.Do("wait 0.02");
		var moved = from - shuriken.position;
		// "wait 0.02" rounds to one frame, so the expected move is 50 units per second over 1/60
		// s, checked to 3 decimals.
		Assert.Equal(50 / 60f, System.Math.Sqrt(moved.x * moved.x + moved.y * moved.y), 3);

		// With health 0, spawning stops: the later children must all be among the earlier ones.
		player.health = 0;
		var before = controller.transform.Cast<Transform>().ToList();
		Play.Do("wait 2");
		Assert.All(controller.transform.Cast<Transform>(), spawned => Assert.Contains(spawned, before));
	}

	[Fact]
	public void TapMakesThePlayerJumpToTheOtherWallOnceAJump() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		var yeti = player.instance;
		// The first tap jumps to the right wall, flipping scale x to -5; a tap 3 frames later,
		// still mid-air, plays no jump sound.
		Assert.Contains("sound jumpAudio", Play.Do("tap", "wait 0.05"));
		Assert.False(yeti.isLeft);
		Assert.Equal(-5, yeti.transform.localScale.x);
		Assert.DoesNotContain("jumpAudio", Play.Do("tap", "wait 0.05"));
		Play.Do("wait 0.5");
		// Half a second later the jump has landed, so a tap jumps back to the left wall.
		Assert.Contains("sound jumpAudio", Play.Do("tap", "wait 0.05"));
		Assert.True(yeti.isLeft);
		Assert.Equal(5, yeti.transform.localScale.x);
	}

	[Fact]
	public void FruitFillsTheCrazyBarAndAtHundredCrazyModeRunsTwelveGameSeconds() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		var yeti = player.instance;
		Play.Spawn(controller.FruitObjects[0]);
		// One fruit adds one crazy point and sets the bar width to 3.2.
		Assert.Contains("sound fruitAudio", Play.Do("hit fruit"));
		Assert.Equal(1, yeti.crazyPoint);
		Assert.Equal(3.2f, yeti.FillCrazySprite.width);
		string shown = "";
		for (int i = 0; i < 10; i++) {
			Play.Spawn(controller.FruitObjects[2]);
			// Ten "wm" fruits bring the bar from 1 to 100, which starts crazy mode.
			shown = Play.Do("hit wm");
		}
		Assert.Contains("sound runAudio", shown);
		Assert.Equal(100, yeti.crazyPoint);
		Assert.True(yeti.OnCrazy && yeti.FillBananaObject.GetComponent<TweenScale>().enabled);
		Assert.Equal(1.5f, Time.timeScale);
		// Crazy mode runs at time scale 1.5 and widens the player's collider.
		Assert.Equal(new Vector3(1, 2, 100), yeti.GetComponent<BoxCollider>().size);

		// At time scale 1.5, crazy mode must still be on after 8 waited seconds and over by 8.5,
		// with points, time scale and collider reset.
		Play.Do("wait 8");
		Assert.True(yeti.OnCrazy);
		Play.Do("wait 0.5");
		Assert.False(yeti.OnCrazy || yeti.FillBananaObject.GetComponent<TweenScale>().enabled);
		Assert.Equal(0, yeti.crazyPoint);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new Vector3(0.5f, 1, 100), yeti.GetComponent<BoxCollider>().size);
	}

	[Fact]
	public void ARunningPlayerHitByABirdDiesAndTheGameIsOverTwoSecondsLater() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		Play.Spawn(controller.BirdObjects[0]);
		// A running player hit by a bird plays the death sound and drops to health 0.
		Assert.Contains("sound deathAudio", Play.Do("hit bird"));
		Assert.Equal(0, player.health);
		var y = backGroundTranslate.instance.transform.position.y;
		Play.Do("wait 0.1");
		Assert.True(player.instance.animation.isPlaying);
		Play.Do("wait 1.8");
		// While dying, the background moves up, and the game-over panel appears between 1.9 and
		// 2.1 seconds after the hit.
		Assert.True(backGroundTranslate.instance.transform.position.y > y);
		Assert.False(GameUIManger.instance.GameOverPanel.activeSelf);
		Play.Do("wait 0.2");
		Assert.True(GameUIManger.instance.GameOverPanel.activeSelf);
	}

	[Fact]
	public void ThreeBirdsKilledInARowWhileJumpingStartThePowerRun() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		var yeti = player.instance;
		// The tap puts the player mid-jump, so each bird hit below is a kill that lights one power
		// renderer.
		string shown = Play.Do("tap", "wait 0.05");
		for (int i = 0; i < 3; i++) {
			Play.Spawn(controller.BirdObjects[0]);
			shown = Play.Do("hit bird");
			Assert.True(yeti.powerRenderers[i].enabled);
		}
		Assert.Contains("sound powerAudio", shown);
		// The third kill starts the power run at time scale 2 with every renderer on the power5
		// sprite.
		Assert.Equal(2, Time.timeScale);
		Assert.All(yeti.powerRenderers, power => Assert.Equal("power5", power.sprite.name));

		Play.Do("wait 1.5");
		int spawned = Spawned();
		controller.gameObject.SendMessage("createNew");
		// During the power run createNew adds nothing.
		Assert.Equal(spawned, Spawned());

		// 2.6 seconds after the third kill the run is over: time scale 1, count 0 and all
		// renderers off.
		Play.Do("wait 1.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, yeti.powerCount);
		Assert.All(yeti.powerRenderers, power => Assert.False(power.enabled));
	}

	[Fact]
	public void AShieldTakesOneHitAndASavedShieldCanBeSpent() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		var yeti = player.instance;
		Play.Spawn(controller.ShieldObjects[0]);
		Assert.Contains("sound shieldAudio", Play.Do("hit shield"));
		// Picking up a shield turns on both the flag and its renderer.
		Assert.True(player.isShield && yeti.shiledRender.enabled);
		Play.Spawn(controller.BarrierObjects[0]);
		Play.Do("hit Barrier");
		// The barrier only breaks the shield; health stays at 1.
		Assert.Equal(1, player.health);
		Assert.False(player.isShield || yeti.shiledRender.enabled);

		// Spending a saved shield logs its use and drops the count from 3 to 2.
		Assert.Contains("analytics: use shield 1", Play.Do("press UseShield"));
		Assert.True(player.isShield);
		Assert.Equal("2", GameUIManger.instance.ShieldLabel.text);
		Play.Do("press UseShield");
		// Pressing again while shielded spends nothing.
		Assert.Equal(2, SaveData.ShieldNum);

		Play.Spawn(controller.BarrierObjects[0]);
		// With no saved shields left, the shield broken by this barrier cannot be replaced.
		SaveData.AddShield(-2);
		Play.Do("hit Barrier", "press UseShield");
		Assert.False(player.isShield);
	}

	[Fact]
	public void ScoreLabelFollowsTheBackgroundAndBeatBestShowsOnceARun() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		// A saved best of 150 is beaten within about 6 seconds of running.
		SaveData.SaveScore(150);
		Play.Run();
		Play.Do("wait 2");
		var score = -backGroundTranslate.instance.transform.position.y * 10 + 20;
		// The label follows -y × 10 + 20 of the background, allowed 2 below and 0.5 above.
		Assert.InRange(int.Parse(Play.Find("scoreDisplayer").GetComponent<UILabel>().text), score - 2, score + 0.5f);
		var beatBest = GameUIManger.instance.BeatBestObject;
		Assert.False(beatBest.activeSelf);
		Assert.Contains("sound bestAudio", Play.Do("wait 4"));
		Assert.True(beatBest.activeSelf);
		Play.Do("wait 1.6");
		// The beat-best notice hides after 1.6 seconds and is not played again in the same run.
		Assert.False(beatBest.activeSelf);
		Assert.DoesNotContain("bestAudio", Play.Do("wait 2"));
	}

	/// <summary>
	/// An unshielded barrier hit, then 2.1 seconds, just past the 2 seconds before game over.
	/// </summary>
	static string Die() {
		Play.Spawn(controller.BarrierObjects[0]);
		return Play.Do("hit Barrier", "wait 2.1");
	}

	[Fact]
	public void GameOverShowsTheScoreAndSavesTheBest() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		Play.Do("wait 2");
		var shown = Die();
		var ui = GameUIManger.instance;
		Assert.True(ui.GameOverPanel.activeSelf && ui.PauseGame);
		// Rounds the same score formula the label uses; both labels and the saved best must match
		// it.
		var score = (int)Mathf.Round(-backGroundTranslate.instance.transform.position.y * 10 + 20);
		Assert.Equal("" + score, ui.ScoreLabel.text);
		Assert.Equal(score, SaveData.BestScore);
		Assert.Equal("" + score, ui.BestScoreLabel.text);
		Assert.Contains("ad: admob banner shown", shown);
		Assert.Contains("analytics: finish level level1", shown);
	}

	[Fact]
	public void ReviveStandsThePlayerOnTheLeftWallWithThreeSecondsOfCover() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		// The tap and 36 frames put the player on the right wall before dying, so the revive is
		// seen to move it to the left.
		Play.Do("tap", "wait 0.6");
		Die();
		Assert.Contains("ad: admob banner hidden", Play.Do("press ReviveYeti"));
		var ui = GameUIManger.instance;
		var yeti = player.instance;
		Assert.False(ui.GameOverPanel.activeSelf || ui.PauseGame);
		Assert.Equal(1, player.health);
		Assert.True(yeti.isLeft && yeti.OnCrazy && yeti.renderer.enabled);
		Assert.Equal(new Vector3(-11, -10, -5), yeti.transform.position);
		// The revive sets the scrolling speed to -36 and gives crazy mode as cover, which ends
		// within 3.1 seconds with health still 1.
		Assert.Equal(-36, staticSpeed.scrollingSpeed.y);
		Play.Do("wait 3.1");
		Assert.False(yeti.OnCrazy);
		Assert.Equal(1, player.health);
	}

	[Fact]
	public void RetryLoadsTheGameplaySceneAgainOnItsMenu() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		Die();
		var before = GameUIManger.instance;
		// The loading panel is shown before gameplay reloads, and this retry raises the ad counter
		// from 0 to 1.
		Assert.Matches("(?s)show LoadingPanel.*load gameplay", Play.Do("press RetryGame"));
		Assert.Equal(1, GameUtility.RequestAdTime);
		Play.Do("wait 0.1");
		// Six frames later a new UI manager stands on the menu with no game begun.
		Assert.NotSame(before, GameUIManger.instance);
		Assert.True(GameUIManger.instance.PlayButton.activeSelf);
		Assert.False(GameUIManger.instance.BeganGame);
	}

	[Fact]
	public void PauseStopsTimeAndTheMusicMidRunAndClosePauseResumes() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		var ui = GameUIManger.instance;
		// An application pause on the menu opens no pause panel.
		Play.Do("press OnApplicationPause");
		Assert.False(ui.PausePanel.activeSelf);
		Play.Run();
		var music = SoundManger.instance.BgSound;
		Play.Do("press OpenPause");
		Assert.True(ui.PausePanel.activeSelf && ui.PauseGame);
		Assert.Equal(0, Time.timeScale);
		// Pausing mid-run freezes time and drops the music to 0.2; closing restores time scale 1
		// and volume 0.7.
		Assert.Equal(0.2f, music.volume);
		Play.Do("press ClosePause");
		Assert.False(ui.PausePanel.activeSelf || ui.PauseGame);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.7f, music.volume);
		Play.Do("press OnApplicationPause");
		// Mid-run, an application pause opens the pause panel.
		Assert.True(ui.PausePanel.activeSelf && ui.PauseGame);
	}

	[Fact]
	public void PanelsOpenAndCloseWithTheirSounds() {
		if (Play.Fresh(this)) return;
		Play.Launch(chinese: true);
		Play.Menu();
		var ui = GameUIManger.instance;
		// Each tuple gives the name pressed after "Open", the close method and the panel expected.
		var panels = new[] { ("Setting", "CloseSetting", ui.SettingPanel), ("Shop", "CloseShop", ui.ShopPanel), ("Help", "CloseHelp", ui.HelpPanel),
			("About", "CloseAbout", ui.AboutPanel), ("RatePanel", "ClosePanel", ui.RatePanel), ("MBPanel", "ClosePanel", ui.MBPanel) };
		foreach (var (open, close, panel) in panels) {
			Assert.Contains("sound panelAudio", Play.Do("press Open" + open));
			Assert.True(panel.activeSelf);
			// The Chinese launch makes the mobile-banner panel show its Chinese part.
			if (panel == ui.MBPanel) Assert.True(ui.MBcnObject.activeSelf && !ui.MBenObject.activeSelf);
			Play.Do("press " + close);
			Assert.False(panel.activeSelf);
		}
	}

	[Fact]
	public void LinksOpenTheirAddressesWithAnalytics() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Menu();
		// Each link prints an "open" line with its address, and the banner link also logs an
		// analytics event.
		var shown = Play.Do("press GotoMB");
		Assert.Contains("analytics: event Touch_MB", shown);
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.lanvavik.monsterbanggp", shown);
		Assert.Contains("open itms-apps://", Play.Do("press RateApp"));
		// Rating the app is saved, so ShowRateApp becomes false.
		Assert.True(SaveData.HasRated);
		GameUtility.MustUpdate = true;
		GameUtility.UpdateLink = "https://example.com/yeti";
		// With MustUpdate set, the update button opens whatever UpdateLink holds.
		Assert.Contains("open https://example.com/yeti", Play.Do("press UpdateApp"));
		Assert.Contains("ad: chartboost more apps", Play.Do("press MoreGames"));
	}

	[Fact]
	public void ShieldAndGlowFollowThePlayerBarriersTakeATextureAndFpsIsShown() {
		if (Play.Fresh(this)) return;
		Play.Launch();
		Play.Run();
		var yeti = player.instance.transform;
		// Places the player on the right wall; after 30 frames the shield and glow must sit on it.
		yeti.position = new Vector3(11, -10, -5);
		Play.Do("wait 0.5");
		Assert.Equal(yeti.position, Play.Find("shield").transform.position);
		Assert.NotNull(Play.Find("shield").GetComponent<SpriteRenderer>().sprite);
		var glow = Play.Find("SmoothFollow2D").transform;
		Assert.Equal(yeti.position, glow.position);
		Assert.NotEqual(8.1f, glow.localScale.x);

		var barrier = Play.Spawn(controller.BarrierObjects[0]);
		Play.Do("wait 0.05");
		// A spawned barrier takes one of its prefab's textures, and the texture-picking component
		// is gone from the copy.
		Assert.Contains(barrier.GetComponent<Renderer>().material.mainTexture, controller.BarrierObjects[0].GetComponent<changeMaterialTexture>().textures);
		Assert.Null(barrier.GetComponent<changeMaterialTexture>());

		// At a steady 60 frames per second the counter reads 60.00.
		Assert.Equal("60.00", Play.Find("displayFps").GetComponent<GUIText>().text);
		var bare = new GameObject("fps").AddComponent<displayFps>();
		// A counter without a GUIText logs the message and disables itself.
		Assert.Contains("FramesPerSecond needs a GUIText component!", Play.Do("wait 0.05"));
		Assert.False(bare.enabled);
	}
}
