/*
 * Shows a score taken from how far the background has scrolled. The label refreshes on a
 * 0.05-second timer, and the beat-best notice is triggered while the game runs.
 */
using UnityEngine;

public class scoreDisplayer : MonoBehaviour {
	
	UILabel myText;
	public static float score ;
	public float incrementSpeed;
	
	
	// Use this for initialization
	void Start () {
	
		score = 0;
		myText = GetComponent<UILabel>();
		InvokeRepeating("Updates", 0.0f, 0.05f);	
	}
	
	private void Updates()
	{
		if( player.health < 0 )
			return; 
		score += incrementSpeed * Time.deltaTime * player.health;
		// The final score comes from the background's height: y = -50 gives 50 * 10 + 20 = 520.
		score = -backGroundTranslate.instance.transform.position.y * 10 + 20;
		if( !GameUIManger.hasShowBeatBest && SaveData.BestScore > 100 && score > SaveData.BestScore && !GameUIManger.instance.PauseGame ){
			GameUIManger.instance.ShowBeatBest();
		}
		myText.text = string.Empty + Mathf.Round(score);
	}
	
	
	void OnBecameInvisible () {
		Destroy(gameObject);
	}
}
