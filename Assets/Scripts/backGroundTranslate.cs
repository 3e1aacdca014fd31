/*
 * Scrolls the background by the shared scrolling speed each frame while a game has begun and is
 * not paused, and maps its height to a floor band from 0 to 4.
 */
using UnityEngine;

public class backGroundTranslate : MonoBehaviour {

	public static backGroundTranslate instance;
	public float speedFactor;
	Transform thisTransform;

	void Awake () {
		if( instance == null )
			instance = this;
	}

	void Start () {
		thisTransform = transform;
	}

	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance == null || !GameUIManger.instance.BeganGame || GameUIManger.instance.PauseGame )
			return;
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime * speedFactor);
	}

	/// <summary>
	/// Bands are checked from the deepest up: y = -100 fails the -190 and -130 tests and passes
	/// -75, giving 2.
	/// </summary>
	public int getFloor () {
		float y = transform.position.y;
		if( y < -190 )
			return 4;
		if( y < -130 )
			return 3;
		if( y < -75 )
			return 2;
		if( y < -20 )
			return 1;
		return 0;
	}
}
