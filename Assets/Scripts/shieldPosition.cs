/*
 * Animates a shield by cycling through a sprite array. When a target is set, it pins the shield to
 * the target's position at a fixed 6×6 scale. Everything stops while the game is paused.
 */
using UnityEngine;

public class shieldPosition : MonoBehaviour {
	public Transform target;
	public float smoothTime= 0.3f ;
	public Vector3 targetPosition;
	Transform thisTransform;
	Vector2 velocity;
	public float speed;
	
	public static int transisitionState = 0;
	public float rotateSpeed = -60;
	public float count;
	
	public Sprite[] shieldSprite;
	float shieldAnimationTextureCount ;
	public float shieldAnimationTextureSpeed;
	SpriteRenderer shieldSpriteRender ;
	
	
	void Start () {
		shieldSpriteRender = transform.GetComponent<SpriteRenderer>();
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if( GameUIManger.instance.PauseGame )
			return;
		shieldAnimationTextureCount += shieldAnimationTextureSpeed*Time.deltaTime;
		// The counter is rounded to an index, so with 4 sprites a value of 2.6 shows sprite 3, and
		// anything past 3 wraps back to 0.
		if( shieldAnimationTextureCount > (shieldSprite.Length  -1) ){
			shieldAnimationTextureCount = 0;	
		}
			
		shieldSpriteRender.sprite = shieldSprite[Mathf.RoundToInt( shieldAnimationTextureCount )];
		
		if( target != null){
			thisTransform.localScale = new Vector3(6,6,1);
			targetPosition = target.position;
			thisTransform.position = targetPosition;
		}
	}
	
	
}
