/*
 * Moving hazard: on spawn it plays the warning sound and shows the left or right warning, by which
 * side of x = 0 it starts on. It then moves at 1.5 times the scrolling speed unless paused, and
 * destroys itself once no camera sees it.
 */
using UnityEngine;

public class penguinTranslate : MonoBehaviour {
		Transform thisTransform;
	// Use this for initialization
		void Start ()
		{
				thisTransform = transform;
				SoundManger.instance.warnningAudio.Play ();
				if (thisTransform.position.x < 0) {
						GameUIManger.instance.ShowWarnningLeft ();

				} else {
						GameUIManger.instance.ShowWarnningRight ();
				}
		}
	
		void OnBecameInvisible ()
		{
				Destroy (gameObject);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (GameUIManger.instance.PauseGame)
						return;
				thisTransform.Translate (staticSpeed.scrollingSpeed * Time.deltaTime * 1.5f);
			
		}
}
