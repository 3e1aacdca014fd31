/*
 * Holds a shared scrolling velocity that treeTranslate reads. The velocity speeds up gradually as
 * the background descends, and each deeper band has a higher speed cap.
 */
using UnityEngine;

public class staticSpeed : MonoBehaviour {

	

	public static Vector3 scrollingSpeed = new Vector3(0f,-30f,0f);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance == null ||  !GameUIManger.instance.BeganGame ||  GameUIManger.instance.PauseGame )
			return;

		if( player.health > 0 )
		{
			// Bands are checked deepest first. Each one adds 0.4 units/s of downward speed per
			// second until its cap, so going from -30 to -33 takes 7.5 seconds.
			if( backGroundTranslate.instance.transform.position.y < -190	)
			{
				if( scrollingSpeed.y > -42 ){
				scrollingSpeed -=  new Vector3(0f, Time.deltaTime * 0.4f, 0f);
				}
			}
			else if( backGroundTranslate.instance.transform.position.y < -130	)
			{
				if( scrollingSpeed.y > -39 ){
				scrollingSpeed -=  new Vector3(0f, Time.deltaTime * 0.4f, 0f);
				}
			}
			else if( backGroundTranslate.instance.transform.position.y < -75	)
			{
				if( scrollingSpeed.y > -36 ){
				scrollingSpeed -=  new Vector3(0f, Time.deltaTime * 0.4f, 0f);
				}
			}
			else if( backGroundTranslate.instance.transform.position.y < -20	)
			{
				if( scrollingSpeed.y > -33 ){
				scrollingSpeed -=  new Vector3(0f, Time.deltaTime * 0.4f, 0f);
				}
			}
		}
	}
}
