/*
 * An enemy that starts at a random whole-number x from -6 to 5. It runs back and forth while
 * cycling its run textures, and turns around beyond x = ±8.
 */
using UnityEngine;

public class verticalMovementEnemy : MonoBehaviour {
	Vector3 originalPosition;
	Transform myTransform;
	public Texture[] runTextures;
	public float moveMentSpeed;
	float changedTime;
	
	float runAnimationTextureCount ;
	public float runAnimationTextureSpeed;
	
	public Material mat ;
	// Use this for initialization
	void Start () {
		myTransform = transform;
		originalPosition = myTransform.position;
		myTransform.position = new Vector3( Random.Range(-6,6),originalPosition.y,originalPosition.z);
		mat = renderer.material;
		myTransform.localScale = new Vector3(0.37627542f, 0.7762754f, 7.2f);
	}
	
	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance.PauseGame )
			return;
		runAnimationTextureCount += runAnimationTextureSpeed*Time.deltaTime;
		if( runAnimationTextureCount > ( runTextures.Length  -1 ) ){
			runAnimationTextureCount = 0;	
		}
		mat.mainTexture = runTextures[Mathf.RoundToInt( runAnimationTextureCount )];
		
		// Movement is scaled by player health, so the enemy stands still when health is 0.
		myTransform.Translate  (moveMentSpeed * Time.deltaTime * player.health,0,0);
		// The edges are tested only every 0.3 seconds, so the enemy can pass ±8 before turning.
		// Flipping the x scale mirrors it to face the new direction.
		if( Time.timeSinceLevelLoad - changedTime> 0.3f ){
			changedTime = Time.timeSinceLevelLoad;
			if( myTransform.position.x > 8){
				moveMentSpeed *= -1;
				myTransform.localScale = new Vector3(0.37627542f, 0.7762754f, 7.2f);
				
			}
			else if( myTransform.position.x < -8){
				moveMentSpeed *= -1;
				myTransform.localScale = new Vector3(-0.37627542f, 0.7762754f, 7.2f);
			}
		}
	}
}
