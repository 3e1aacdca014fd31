/*
 * Persists progress in PlayerPrefs: getters fall back to defaults when a key is missing (best
 * score 0, three shields, tutorial flag 0, not rated), and setters write straight through.
 */
using UnityEngine;

public static class SaveData {

	public const int GAME_VERSION = 1;
	public static int version = GAME_VERSION;

	public static int BestScore {
		get { return PlayerPrefs.GetInt("BestScore", 0); }
	}

	public static int ShieldNum {
		get { return PlayerPrefs.GetInt("ShieldNum", 3); }
	}

	public static int ShowTutorial {
		get { return PlayerPrefs.GetInt("ShowTutorial", 0); }
	}

	public static bool HasRated {
		get { return PlayerPrefs.GetInt("RateApp", 0) != 0; }
	}

	/// <summary>
	/// Ties and lower scores leave the saved best unchanged.
	/// </summary>
	public static void SaveScore(int score) {
		if(score > BestScore) {
			PlayerPrefs.SetInt("BestScore", score);
		}
	}

	/// <summary>
	/// A negative num spends shields; the new sum is stored without any bound.
	/// </summary>
	public static void AddShield(int num) {
		PlayerPrefs.SetInt("ShieldNum", ShieldNum + num);
	}

	public static void SetTutorial(int show) {
		PlayerPrefs.SetInt("ShowTutorial", show);
	}

	public static void RateThisApp() {
		PlayerPrefs.SetInt("RateApp", 1);
	}
}
