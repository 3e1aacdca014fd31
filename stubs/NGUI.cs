// Stand-in for NGUI (the UI plug-in): only the widgets and tweens that the game's scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISprite : MonoBehaviour { }

public class UI2DSprite : MonoBehaviour {
	public float width;

	public void SetRect(float x, float y, float width, float height) { this.width = width; }
}

// Pulses the scale while enabled; nothing is drawn here, so it only holds its state.
public class TweenScale : MonoBehaviour { }

// No frames are drawn here, so a tween lands at its end at once.
public class TweenPosition : MonoBehaviour {
	public Vector3 from, to;

	public void PlayForward() { transform.localPosition = to; }
	public void PlayReverse() { transform.localPosition = from; }
}

public static class Localization {
	public static string language;
}
