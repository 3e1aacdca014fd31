/*
 * A spinning shuriken that flies toward a fixed point chosen by notAttackPlayer or attackPlayer.
 * One of them must run first to set myTransform and target. It destroys itself after 4 seconds or
 * once offscreen.
 */
using UnityEngine;

public class shurikenEnemy : MonoBehaviour {

	public Vector3 target;
	public Transform myTransform;
	int speed = 30;
	int inverse =1;
	
	
	void Start () {
		// Speed grows with the score: 30 by default, 40 above 1000, and 50 above 2000.
		if( scoreDisplayer.score > 2000 )
		{
			speed = 50;
		}
		else if( scoreDisplayer.score > 1000 )
		{
			speed = 40;
		}
		Destroy(gameObject,4);
	}
	
	void OnBecameInvisible(){
		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance.PauseGame )
			return;
			myTransform.position = Vector3.MoveTowards(myTransform.position, target, speed * Time.deltaTime);
		 	myTransform.Rotate(0,0,10*inverse);
	}
	
	internal void notAttackPlayer()
	{
		myTransform = transform;
		if( transform.position.x  > 9 ){
			inverse = 1;
			target = new Vector3(-20,-5,-5);
		}
		else{
			inverse = -1;
			target = new Vector3(20,-5,-5);
		}
	}
	
	internal void attackPlayer()
	{
		myTransform = transform;
		if( transform.position.x  > 9 ){
			target = new Vector3(-20,-16,-5);
		}
		else{
			target = new Vector3(20,-16,-5);
		}
	}
}
