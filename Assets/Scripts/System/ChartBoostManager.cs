/*
 * Wraps Chartboost ad calls at the default location in one component that survives scene loads,
 * caches an interstitial on Start, and shows it or the more-apps view on request.
 */
using ChartboostSDK;
using UnityEngine;

public class ChartBoostManager : MonoBehaviour {

	public static ChartBoostManager instance;

	internal bool hasCacheInterstitial {
		get { return Chartboost.hasInterstitial(CBLocation.Default); }
	}

	/// <summary>
	/// Only the first instance registers and persists; later copies leave instance unchanged.
	/// </summary>
	void Awake() {
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
	}

	// The launch interstitial.
	void Start() {
		CacheCB_Game();
	}

	public void CacheCB_Game() {
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	public void ShowInterstitial() {
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public void ShowMoreApps() {
		Chartboost.showMoreApps(CBLocation.Default);
	}
}
