/*
 * Scrolls a road segment down at the shared scrolling speed while a game is running and not
 * paused, and wraps it back up once it leaves the screen. On each wrap it picks the road sprite
 * from how far the background has scrolled, so the road art changes by depth band. The first wrap
 * inside each new band shows that band's shade sprite instead.
 */
using UnityEngine;

public class newBoundGenerator : MonoBehaviour {

		Transform thisTransform;
		public Transform BGTransform;
		public SpriteRenderer roadSpriteRenderer1;
		public SpriteRenderer roadSpriteRenderer2;

		public Sprite[] roadSprite;
		public Sprite[] shadeSprite;
		static int level = 0;


		// Use this for initialization
		void Start ()
		{
				thisTransform = transform;
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (GameUIManger.instance == null || (!GameUIManger.instance.BeganGame) || GameUIManger.instance.PauseGame)
						return;

				thisTransform.Translate (staticSpeed.scrollingSpeed * Time.deltaTime);
			
				// Moving up by 102.4, twice the 51.2 threshold, turns a wrap at y = -51.3 into y =
				// 51.1; z is forced to 1.
				if (thisTransform.position.y < -51.2f) {
						thisTransform.position = new Vector3 (thisTransform.position.x, thisTransform.position.y + 102.4f, 1);


						// Bands are tested deepest first: below -190 uses index 4, -130 index 3,
						// -75 index 2 and -20 index 1; above -20 the sprites stay as they are. The
						// static level is shared by every instance and must step from 0 to 4 in
						// order, so a band skipped between two wraps never shows its shade.
						if (BGTransform.position.y < -190f) {
								roadSpriteRenderer1.sprite = roadSprite [4];
								roadSpriteRenderer2.sprite = roadSprite [4];
								if (level == 3 && shadeSprite.Length > 0) {
										roadSpriteRenderer1.sprite = shadeSprite [3];
										roadSpriteRenderer2.sprite = shadeSprite [3];
										level = 4;
								}
						} else if (BGTransform.position.y < -130f) {
								roadSpriteRenderer1.sprite = roadSprite [3];
								roadSpriteRenderer2.sprite = roadSprite [3];
								if (level == 2 && shadeSprite.Length > 0) {
										roadSpriteRenderer1.sprite = shadeSprite [2];
										roadSpriteRenderer2.sprite = shadeSprite [2];
										level = 3;
								}
						} else if (BGTransform.position.y < -75f) {
								roadSpriteRenderer1.sprite = roadSprite [2];
								roadSpriteRenderer2.sprite = roadSprite [2];
								if (level == 1 && shadeSprite.Length > 0) {
										roadSpriteRenderer1.sprite = shadeSprite [1];
										roadSpriteRenderer2.sprite = shadeSprite [1];
										level = 2;
								}
						} else if (BGTransform.position.y < -20f) {
								roadSpriteRenderer1.sprite = roadSprite [1];
								roadSpriteRenderer2.sprite = roadSprite [1];
								if (level == 0 && shadeSprite.Length > 0) {
										roadSpriteRenderer1.sprite = shadeSprite [0];
										roadSpriteRenderer2.sprite = shadeSprite [0];
										level = 1;
								}
						}

				}
		}
}
