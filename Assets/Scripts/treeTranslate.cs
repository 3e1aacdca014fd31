using UnityEngine;

public class treeTranslate : MonoBehaviour {

	Transform thisTransform;
	// Use this for initialization
	void Start () {
		thisTransform = transform;
	}
	
	void OnBecameInvisible () {
		Destroy(gameObject);
	}
	
	
	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance.PauseGame || !GameUIManger.instance.BeganGame)
			return ;
		// Uses the shared staticSpeed.scrollingSpeed, so it speeds up along with that ramp.
		thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime);
	}
}
