// Stand-in for the Umeng analytics SDK (an analytics service): each event is printed as `analytics: ...`.
using UnityEngine;

namespace Umeng {
	public static class GA {
		public static void StartLevel(string level) { Debug.Log("analytics: start level " + level); }
		public static void FinishLevel(string level) { Debug.Log("analytics: finish level " + level); }
		public static void Use(string item, int amount, double price) { Debug.Log("analytics: use " + item + " " + amount); }
	}

	public static class Analytics {
		public static void Event(string eventId) { Debug.Log("analytics: event " + eventId); }
	}
}
