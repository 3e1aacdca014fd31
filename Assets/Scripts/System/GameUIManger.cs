/*
 * Drives the menu, story intro, pause, game-over and shop screens, and holds the BeganGame and
 * PauseGame flags that GameController reads before spawning or jumping. Awake claims the static
 * instance and picks the language. Start resets the scene to the menu and may show an interstitial
 * or the update panel. StartGameStory plays the intro and 3.8 s later opens either the tutorial or
 * StartGame, which sets BeganGame. OpenPause and ClosePause freeze and restore Time.timeScale,
 * OpenGameOver scores the run from the background's depth, and RetryGame reloads the scene so the
 * cycle starts again.
 */
using Umeng;
using UnityEngine;

public class GameUIManger : MonoBehaviour {

	public static GameUIManger instance;

	/// <summary>
	/// BeganGame stays false through the menu, story and tutorial, and turns true only in
	/// StartGame. PauseGame is set by pause and game over, and cleared by ClosePause and
	/// ReviveYeti.
	/// </summary>
	internal bool BeganGame = false;
	internal bool PauseGame = false;

	public GameObject StoryObject;

	public GameObject InGameUI;
	public GameObject PauseButton;
	public GameObject ShieldButton;

	public GameObject MenuButton;
	public GameObject PlayButton;
	public GameObject SettingButton;
	public GameObject ShopButton;
	
	public GameObject MbButton;
	public GameObject MoregameButton;

	public GameObject LeaderBoardButton;
	public GameObject RateButton;

	public GameObject SettingPanel;
	public GameObject ShopPanel;
	public GameObject PausePanel;
	public GameObject HelpPanel;

	public GameObject AboutPanel;
	public GameObject GameOverPanel;
	public GameObject RatePanel;
	public GameObject MBPanel;
	public GameObject UpdatePanel;

	public GameObject TutorialPanel;

	public GameObject LoadingPanel;

	public GameObject NoUpdateButton;	

	public GameObject TitleObject;
	public GameObject EnglishTitle;
	public GameObject ChineseTitle;

	public GameObject EnglishHelp;
	public GameObject ChineseHelp;

	public GameObject EnglishHelp2;
	public GameObject ChineseHelp2;
	
	public GameObject WarnningLeft;
	public GameObject WarnningRight;
	
	public GameObject MBcnObject;
	public GameObject MBenObject;
	
	public GameObject FingerObject;
	/// <summary>
	/// Start clears this flag on each scene load.
	/// </summary>
	public static bool hasShowBeatBest;
	public GameObject BeatBestObject;
	
	public UILabel ScoreLabel;
	public UILabel BestScoreLabel;
	
	
	public UILabel ShieldLabel;
	
	
	void Awake()
	{

        // Only the first instance is kept. After RetryGame reloads the scene the old object is
        // destroyed, and Unity's overloaded == then reports it as null, so the new manager takes
        // over.
        if (instance == null)
        {
           
            instance = this;
        }
		
		// Only SystemLanguage.Chinese switches the title and help objects to their Chinese
		// versions. Any other language leaves them unchanged and sets English.
		if(Application.systemLanguage == SystemLanguage.Chinese) {
			EnglishTitle.SetActive(false);
			ChineseTitle.SetActive(true);
			
			EnglishHelp.SetActive(false);
			ChineseHelp.SetActive(true);
			EnglishHelp2.SetActive(false);
			ChineseHelp2.SetActive(true);			
			
			Localization.language = "Chinese";
		}
		else{
			Localization.language = "English";
		}
		
		
	}

	void Start () {
		PauseGame = false;
		BeganGame = false;
		InGameUI.SetActive(false);
		PauseButton.SetActive(false);
		ShieldButton.SetActive(false);
		MenuButton.SetActive(true);
		PlayButton.SetActive(true);
		SettingButton.SetActive(true);
		
		if(GameUtility.ShowMoreApps) {
			MbButton.SetActive(true);
			MoregameButton.SetActive(true);
		}
		if(GameUtility.ShowRateApp) {
			RateButton.SetActive(true);
		}
		ShieldLabel.text = "" + SaveData.ShieldNum;
		
		hasShowBeatBest = false;
		SoundManger.instance.PlayMenu();
	
		// This is the exit ad. It runs only when no launch ad is pending and RequestAdTime, which
		// RetryGame raises by one, has reached ShowAdInterval. A roll under AdmobPercent tries the
		// interstitial first and the ChartBoostManager ad second; otherwise the order is reversed.
		// RequestAdTime returns to 0 only when an ad is shown. For example, starting from 0 with
		// an interval of 3, the check first passes after three retries and keeps passing until an
		// ad is shown.
		if(!GameUtility.ShowLaunchCB
			&& !GameUtility.ShowLaunchAdmob
			&& GameUtility.RequestAdTime >= GameUtility.ShowAdInterval) {
			
			int randomnum = Random.Range(0, 100);
			if(randomnum < GameUtility.AdmobPercent) {
				if(GameUtility.ShowExitAdmob && GameUtility.interstitial.IsLoaded()) {
					GameUtility.interstitial.Show();
					GameUtility.RequestAdTime = 0;
				}
				else if(ChartBoostManager.instance != null && GameUtility.ShowExitCB && ChartBoostManager.instance.hasCacheInterstitial) {
					ChartBoostManager.instance.ShowInterstitial();
					GameUtility.RequestAdTime = 0;
				}
			}
			else {
				if(ChartBoostManager.instance != null && GameUtility.ShowExitCB && ChartBoostManager.instance.hasCacheInterstitial) {
					ChartBoostManager.instance.ShowInterstitial();
					GameUtility.RequestAdTime = 0;
				}
				else if(GameUtility.ShowExitAdmob && GameUtility.interstitial.IsLoaded()) {
					GameUtility.interstitial.Show();
					GameUtility.RequestAdTime = 0;
				}
			}
		}
	
		// The launch ad uses the same ordering with the launch flags, and is tried only when
		// SaveData.ShowTutorial is nonzero.
		if(SaveData.ShowTutorial != 0) {
			int randomnum = Random.Range(0, 100);
			if(randomnum < GameUtility.AdmobPercent) {
				if(GameUtility.ShowLaunchAdmob && GameUtility.interstitial.IsLoaded()) {
					GameUtility.interstitial.Show();
				}
				else if(ChartBoostManager.instance != null && GameUtility.ShowLaunchCB && ChartBoostManager.instance.hasCacheInterstitial) {
					ChartBoostManager.instance.ShowInterstitial();
				}
			}
			else {
				if(ChartBoostManager.instance != null && GameUtility.ShowLaunchCB && ChartBoostManager.instance.hasCacheInterstitial) {
					ChartBoostManager.instance.ShowInterstitial();
				}
				else if(GameUtility.ShowLaunchAdmob && GameUtility.interstitial.IsLoaded()) {
					GameUtility.interstitial.Show();	
				}
			}
		}
		
		
		// The launch flags are cleared after the exit check above has read them. This ends the
		// launch path for later Starts and lets the exit check pass from then on.
		GameUtility.ShowLaunchCB = false;
		GameUtility.ShowLaunchAdmob = false;
		
		// hasShowUpdatePanel limits the update panel to one showing. When MustUpdate is set,
		// NoUpdateButton is hidden so the panel offers no decline button.
		if(SaveData.GAME_VERSION < GameUtility.AppStoreVersion && !GameUtility.hasShowUpdatePanel) {
			UpdatePanel.SetActive(true);
			if(GameUtility.MustUpdate) {
				NoUpdateButton.SetActive(false);
			}
			GameUtility.hasShowUpdatePanel = true;
		}
	}
	
	float pressTime;
	
	void OnBackButtonPressed()
	{
		// Presses within 0.5 s of the last accepted one are ignored.
		if(Time.time- pressTime < 0.5f) return;
		pressTime = Time.time;
		
		
	}
	
	void OnApplicationPause()
	{
		// Only a run that has begun is paused. In the menu or story nothing happens.
		if(BeganGame) {
			OpenPause();
		}
	}
	
	/// <summary>
	/// Last focus state Unity reported, kept so the next call can tell a change from unfocused to
	/// focused.
	/// </summary>
	bool lastFocus = true; 
	void OnApplicationFocus(bool focus) {
		if (focus && !lastFocus) {
		}
		lastFocus = focus;
	}
	/// <summary>
	/// Tracks whether the menu's sub-buttons are tweened out. OpenMenu flips it on every call.
	/// </summary>
	bool openSubMenu = false;
	
	/// <summary>
	/// Hides every menu button, slides the title over 2 s and plays the story animation. The names
	/// passed to Invoke must match the methods, and the 3.8 s delay is the only link between the
	/// animation and the start of play. The tutorial is chosen when SaveData.version is nonzero and
	/// ShowTutorial is 0. Interstitials are requested here, while the story plays, when the exit
	/// flags allow it.
	/// </summary>
	public void StartGameStory() {
		
		MenuButton.SetActive(false);
		PlayButton.SetActive(false);
		SettingButton.SetActive(false);
		MbButton.SetActive(false);
		MoregameButton.SetActive(false);
		LeaderBoardButton.SetActive(false);
		RateButton.SetActive(false);
		
		FingerObject.SetActive(false);
		
		iTween.MoveTo(TitleObject, new Vector3(0f, 1f, 0), 2);
		StoryObject.GetComponent<Animator>().Play("Story2");
		
		if(SaveData.version != 0 && SaveData.ShowTutorial == 0) {
			Invoke("TutorialGame", 3.8f);
		}
		else {
			Invoke("StartGame", 3.8f);
		}
		
		Umeng.GA.StartLevel ("level1");
		
		if(ChartBoostManager.instance != null && GameUtility.ShowExitCB) {
			ChartBoostManager.instance.CacheCB_Game();
		}
		if(GameUtility.ShowExitAdmob) {
			GameUtility.RequestInterstitial();
		}
		
		
	}
	
	/// <summary>
	/// This does not set BeganGame, so GameController keeps spawning and jumping off until
	/// StartGame runs.
	/// </summary>
	public void TutorialGame() {
		TutorialPanel.SetActive(true);
		SaveData.SetTutorial(1);
	}
	public void StartGame()
	{
		
		// Hiding the tutorial here covers the path where TutorialGame showed it. The player's
		// sprite is enabled only at this point.
		TutorialPanel.SetActive(false);
		BeganGame = true;
		InGameUI.SetActive(true);
		PauseButton.SetActive(true);
		StoryObject.SetActive(false);
		
		player.instance.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		
		SoundManger.instance.PlayBg();
	}
	
	/// <summary>
	/// Plays the sound, shows the banner for 1.5 s, and marks it as shown until the next Start.
	/// </summary>
	public void ShowBeatBest() {
		SoundManger.instance.bestAudio.Play();
		BeatBestObject.SetActive(true);
		hasShowBeatBest = true;
		Invoke("HideBeatBest", 1.5f);
	}
	
	public void HideBeatBest() {
		BeatBestObject.SetActive(false);
	}
	
	public void UseShield() {
		// Needs a stored shield and no active one, so a tap while shielded keeps the stock. The
		// label is refreshed from SaveData after the change.
		if(SaveData.ShieldNum > 0 && !player.isShield) {
			player.instance.ShieldOn();
			SaveData.AddShield(-1);
			ShieldLabel.text = "" + SaveData.ShieldNum;
		}
	}
	
	public void OpenMenu() {
		
		
		// Closing plays each tween backward. The leaderboard and rate tweens reverse only if the
		// leaderboard button is active, which matches how opening showed them.
		if(openSubMenu) {
			
			SettingButton.GetComponent<TweenPosition>().PlayReverse();
			
			if(GameUtility.ShowMoreApps) {
				MbButton.GetComponent<TweenPosition>().PlayReverse();
				MoregameButton.GetComponent<TweenPosition>().PlayReverse();
			}
			
			if(LeaderBoardButton.activeSelf) {
				LeaderBoardButton.GetComponent<TweenPosition>().PlayReverse();
				if(GameUtility.ShowRateApp) {
					RateButton.GetComponent<TweenPosition>().PlayReverse();
				}
			}
			
			openSubMenu = false;
		}
		else {
			
			SettingButton.GetComponent<TweenPosition>().PlayForward();
			
			if(GameUtility.ShowMoreApps) {
				MbButton.GetComponent<TweenPosition>().PlayForward();
				MoregameButton.GetComponent<TweenPosition>().PlayForward();
			}
			
			// checkLeaderBoard returns false, so this branch does not run and the leaderboard and
			// rate buttons are not tweened in.
			if(!GameUtility.CloseLeaderBoard && checkLeaderBoard()) {
				LeaderBoardButton.SetActive(true);
				LeaderBoardButton.GetComponent<TweenPosition>().PlayForward();
				if(GameUtility.ShowRateApp) {
					RateButton.GetComponent<TweenPosition>().PlayForward();
				}
			}
			
			openSubMenu = true;
		}
	}
	
	public void OpenAbout() {
		SoundManger.instance.panelAudio.Play();
		AboutPanel.SetActive(true);
	}
	
	public void CloseAbout() {
		SoundManger.instance.buttonAudio.Play();
		AboutPanel.SetActive(false);
	}
	
	public void OpenSetting()
	{
		SoundManger.instance.panelAudio.Play();
		SettingPanel.SetActive(true);
	}
	
	public void CloseSetting()
	{
		SettingPanel.SetActive(false);
	}
	
	public void OpenGameOver()
	{
		
		if(GameUtility.ShowLoseAdmobAD) {
			GameUtility.RequestAdmobBanner();
		}
		
		GameOverPanel.SetActive(true);
		// PauseGame stops spawning and taps. Time.timeScale is left unchanged, so ReviveYeti only
		// needs to clear the flag.
		PauseGame = true;
			
		// The score is 10 points per unit of depth plus 20. At y = -130.37 it is round(1303.7 +
		// 20) = 1324, and at y = 0 it is 20.
		int score= (int)Mathf.Round(-backGroundTranslate.instance.transform.position.y*10 + 20);
		ScoreLabel.text = "" + score;
		
		SaveData.SaveScore(score);
		// The best score is read after SaveScore, so the label shows whatever SaveScore stored.
		BestScoreLabel.text = "" + SaveData.BestScore;
		
		SubmitToLeaderBoard(score);
	}
	
	public void CloseGameOver()
	{		
		GameOverPanel.SetActive(false);
	}
	
	public void OpenShop()
	{
		SoundManger.instance.panelAudio.Play();
		ShopPanel.SetActive(true);
	}
	
	
	public void CloseShop()
	{
		ShopPanel.SetActive(false);
	}
	
	
	public void ShowWarnningLeft() {
		WarnningLeft.SetActive(true);
		// Invoke hides the warning by method name after 0.6 s. Each side has its own hide method,
		// so the left and right warnings can overlap.
		Invoke("HideWarnningLeft", 0.6f);
	}
	
	public void HideWarnningLeft() {
		WarnningLeft.SetActive(false);
	}
	
public void ShowWarnningRight() {
		WarnningRight.SetActive(true);
		Invoke("HideWarnningRight", 0.6f);
	}
	
	public void HideWarnningRight() {
		WarnningRight.SetActive(false);
	}
	
	
	
	// Button event
	public void OpenPause()
	{
		SoundManger.instance.panelAudio.Play();
		// Music is dimmed to 0.2 while paused. ClosePause sets it to 0.7, not back to any earlier
		// value.
		SoundManger.instance.BgSound.volume = 0.2f;
		// A timeScale of 0 stops Time.deltaTime, so GameController's spawn timer does not advance.
		Time.timeScale = 0;
		PauseGame = true;
		PausePanel.SetActive(true);
		
		
	}
	
	public void ClosePause()
	{
		SoundManger.instance.buttonAudio.Play();
		SoundManger.instance.BgSound.volume = 0.7f;
		Time.timeScale = 1;
		PauseGame = false;
		PausePanel.SetActive(false);
		
	}
	
	public void OpenHelp() {
		SoundManger.instance.panelAudio.Play();
		HelpPanel.SetActive(true);
	}
	
	public void CloseHelp() {
		SoundManger.instance.buttonAudio.Play();
		HelpPanel.SetActive(false);
	}
	
	public void OpenLeaderBoard()
	{
	}
	
	// Reward Video AD
	public void ShowVideoAD ()
	{
		
	}
	
	
	/// <summary>
	/// The banner is hidden only when the ShowLoseAdmobAD flag that made OpenGameOver request it is
	/// set. Clearing PauseGame resumes spawning, and no timeScale change is needed because game
	/// over did not set it.
	/// </summary>
	public void ReviveYeti() {
		
		if(GameUtility.ShowLoseAdmobAD) {
			GameUtility.HideBanner();
		}
		
		CloseGameOver();
		player.instance.Revive();
		PauseGame = false;
	}
	
	public void RetryGame()
	{
		SoundManger.instance.buttonAudio.Play();
		if(GameUtility.ShowLoseAdmobAD) {
			GameUtility.HideBanner();
		}
		LoadingPanel.SetActive(true);
		// Counts toward the ad interval that Start checks after the reload.
		GameUtility.RequestAdTime++;
		// Reloading the current scene reruns Awake and Start on fresh objects, which resets
		// BeganGame, PauseGame and the menu.
		Application.LoadLevel(Application.loadedLevelName);
		
	}
	
	public void GotoMB() {
		Umeng.Analytics.Event("Touch_MB");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lanvavik.monsterbanggp");
		// ClosePanel runs 0.3 s after the store page is requested and closes the rate and MB
		// panels.
		Invoke("ClosePanel", 0.3f);
	}
	
	public void MoreGames() {
		if (ChartBoostManager.instance != null) {
			Umeng.Analytics.Event("MoreApps");
			ChartBoostManager.instance.ShowMoreApps();
		}
	}
	
	public void RateApp() {
		Umeng.Analytics.Event("RateApp");
		Application.OpenURL("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=971547628");
		SaveData.RateThisApp();
		Invoke("ClosePanel", 0.3f);
	}
	
	public void UpdateApp() {
		Umeng.Analytics.Event("UpdateApp");
		// MustUpdate sends players to the configured UpdateLink; otherwise a fixed store page is
		// opened.
		if(GameUtility.MustUpdate) {
			Application.OpenURL(GameUtility.UpdateLink);
		}
		else {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lanvavik.yetigp");
		}
	}
	public void CloseUpdatePanel() {
		SoundManger.instance.buttonAudio.Play();
		UpdatePanel.SetActive(false);
	}
	public void OpenRatePanel() {
		SoundManger.instance.panelAudio.Play();
		RatePanel.SetActive(true);
	}
	public void OpenMBPanel() {
		SoundManger.instance.panelAudio.Play();
		MBPanel.SetActive(true);
		
		// Uses the same exact SystemLanguage.Chinese test as Awake.
		if(Application.systemLanguage == SystemLanguage.Chinese) {
			MBenObject.SetActive(false);
			MBcnObject.SetActive(true);
		}
	}
	public void ClosePanel() {
		SoundManger.instance.buttonAudio.Play();
		RatePanel.SetActive(false);
		MBPanel.SetActive(false);
	}
	
	// Leaderboard	
	public void SubmitToLeaderBoard(int score) 
	{
	}
	
	
	/// <summary>
	/// Always returns false, which keeps the leaderboard button out of OpenMenu.
	/// </summary>
	bool checkLeaderBoard() 
	{
		return false;
	}
	
	/// <summary>
	/// Callback for a score post. It logs the local user's name whether the post succeeded or
	/// failed.
	/// </summary>
	static void HandleSubmit(bool success) 
	{
		if (success) 
		{
			Debug.Log("Posted: " + Social.localUser.userName);
		} 
		else 
		{
			Debug.Log("Failed to post: " + Social.localUser.userName);
		}
	}
}
