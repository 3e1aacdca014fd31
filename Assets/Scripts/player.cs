/*
 * Drives the player between a left and a right side: jump requests flip it across with animations,
 * and trigger contacts decide between pickup, kill and death. Fruit fills a meter that starts a
 * timed crazy mode. Three bird or three shuriken kills in a row during jumps raise powerCount to
 * 2, which plays a power animation at double time scale; Update watches for that animation to end
 * and resets the power. State is shared through static fields (health, isShield, isJump) and the
 * UI manager, shield, background and scrolling-speed singletons.
 */
using UnityEngine;

public class player : MonoBehaviour {
		/// <summary>
		/// Set by the first instance to wake; later instances leave it unchanged.
		/// </summary>
		public static player instance;
		public float animSpeed;
		/// <summary>
		/// 1 while alive and 0 once killed; Start and Revive reset it.
		/// </summary>
		public static int health = 1;
		public bool isLeft = true;
		public float entranceSpeed = 0.1f;
		/// <summary>
		/// Sign for the next horizontal flip during the bird power; it alternates between -1 and 1.
		/// </summary>
		float inverse = -1;
		/// <summary>
		/// Fruit meter from 0 to 100: fruit adds 1 and a name containing wm adds 10. Reaching 100
		/// clamps the meter and starts crazy mode.
		/// </summary>
		internal int crazyPoint = 0;
		public UI2DSprite FillCrazySprite;
		public UISprite FillBananaObject;
		internal bool OnCrazy;
		/// <summary>
		/// Seconds left in crazy mode; it counts down every running frame, even when crazy mode is
		/// off.
		/// </summary>
		internal float CreayTime;
		Transform thisTransform;

		public Sprite[] runSprite;
		public Sprite[] bigRunSprite;
		public Sprite[] jumpSprite;
		public Sprite[] fallSprite;
		public Sprite[] flySprite;
		public Sprite rollSprite;
		public Texture[] powerAnimationTextures1;
		public Texture[] powerAnimationTextures2;
		public Texture[] powerAnimationTextures3;

		SpriteRenderer playerSprite;
		Animation myAnimation;
		Animation playerAnimations;
		
		public AudioSource jumpAudio;
		public AudioSource runAudio;
		public AudioSource deathAudio;
		public AudioSource slashAudio;
		public AudioSource beeKillAudio;
		public AudioSource powerAudio;
		public AudioSource shieldAudio;
		public AudioSource fruitAudio;
	
		/// <summary>
		/// Real-time lengths of the power animations, used by CanCreatNewObj.
		/// </summary>
		float Power1AnimationLength;
		float Power2AnimationLength;
		float PowerAnimationTime;
		/// <summary>
		/// Fractional frame index into runSprite, rounded when a frame is picked.
		/// </summary>
		float runAnimationTextureCount;
		float flyAnimationTextureCount;
		public float runAnimationTextureSpeed;
		Vector3 target;
	
		public Transform shieldTransform;
		public bool dieOnce;
	
		/// <summary>
		/// timeSinceLevelLoad at the last bird-power flip.
		/// </summary>
		float powerScaleTime;
		/// <summary>
		/// Set by PlayerJump and consumed by the next Update that gets past its early returns.
		/// </summary>
		static bool isJump;
		public static bool isShield;
		[HideInInspector]
		public SpriteRenderer shiledRender;
		public GameObject[] particleEfects;
		public GameObject[] fruitEfects;
		public GameObject[] shurikenEfects;

		float lastCollidedTime;
		Vector3 beforePowerPosition;
		bool isDied;
		public SpriteRenderer[] powerRenderers;
		public Sprite[] powerSprite;
		/// <summary>
		/// Which kind of kill the current streak counts; a kill of the other kind restarts the
		/// streak at 0.
		/// </summary>
		bool isBird;
		bool isShuriken;
		bool isSquirrel;
		/// <summary>
		/// -1 after switchOffPowerRenderes, 0 and 1 while a kill streak builds, and 2 while the
		/// power is active.
		/// </summary>
		public int powerCount;

		void Awake ()
		{
				if (instance == null) {
						instance = this;
				}
		}

		void Start ()
		{
				// Time scale is global, so a value of 1.5 or 2 left from crazy or power mode would
				// otherwise carry into this scene.
				Time.timeScale = 1;
				playerAnimations = animation;
				health = 1;
				crazyPoint = 0;
				OnCrazy = false;
			
				// Empties the meter bar and puts the banana marker at its start; crazy mode's end
				// uses the same values.
				FillCrazySprite.SetRect (-150, -454, 0, 16);
				FillBananaObject.transform.localPosition = new Vector3 (0, 0, 0);
			
				playerSprite = transform.GetComponent<SpriteRenderer> ();
				myAnimation = gameObject.animation;


				myAnimation ["leftToRightJump"].speed = animSpeed;
				myAnimation ["rightToLeftJump"].speed = animSpeed;
				myAnimation ["powerAnimation1"].speed = 0.2f;
				myAnimation ["powerAnimation2"].speed = 0.3f;
				myAnimation ["powerAnimation3"].speed = 0.3f;
				// Dividing by the playback speed gives the real duration: a 1 s clip at speed 0.2
				// lasts 5 s.
				Power1AnimationLength = myAnimation ["powerAnimation1"].clip.length / 0.2f;
				Power2AnimationLength = myAnimation ["powerAnimation2"].clip.length / 0.3f;
				PowerAnimationTime = 0;
				thisTransform = transform;
			
				// Also sets powerCount to -1 unless a power is active.
				switchOffPowerRenderes ();
				shiledRender.enabled = false;
				
		}

		/// <summary>
		/// Brings a dead player back on the left side (x = -11) at normal scroll speed. It uses
		/// thisTransform, so Start must have run first.
		/// </summary>
		internal void Revive ()
		{
				health = 1;
				switchOffPowerRenderes ();
				staticSpeed.scrollingSpeed = new Vector3 (0, -36, 0);
				isLeft = true;
				thisTransform.localScale = new Vector3 (5, 5, 0.3f);
				thisTransform.position = new Vector3 (-11, -10, -5);
				isDied = false;
				renderer.enabled = true;
				dieOnce = false;
				// A 3 s grace period: OnCrazy makes enemy contacts kill the enemy, and the larger
				// collider stays until Update's timeout shrinks it. Unless the meter is full, that
				// timeout leaves crazyPoint alone.
				OnCrazy = true;
				CreayTime = 3;
				gameObject.GetComponent<BoxCollider>().size = new Vector3 (1, 2, 100);
		}
		
		void Update ()
		{

				// Before the game starts or while it is paused, nothing advances, including the
				// crazy countdown and pending jumps.
				if (GameUIManger.instance == null || (!GameUIManger.instance.BeganGame) || GameUIManger.instance.PauseGame)
						return;
		
				CreayTime -= Time.deltaTime;
				// True only on the frame the countdown crosses 1. With CreayTime at 1.01 and a
				// 0.02 s frame it becomes 0.99, and 0.99 + 0.02 > 1. For meter-triggered crazy
				// mode, the sound, the tween and the 1.5 time scale end one second early.
				if ((OnCrazy) && (CreayTime + Time.deltaTime > 1) && CreayTime <= 1 &&  crazyPoint >= 100) {
						runAudio.Stop ();
						FillBananaObject.GetComponent<TweenScale> ().enabled = false;
						FillBananaObject.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
						Time.timeScale = 1;
						
				}
				
				// Crazy mode ends here both after a full meter and after the revive grace. Only a
				// full meter is emptied, but the collider shrinks back either way.
				if (OnCrazy && CreayTime <= 0) {
						OnCrazy = false;
						if (crazyPoint >= 100) {
								crazyPoint = 0;
								Time.timeScale = 1;
								FillCrazySprite.SetRect (-150, -454, 0, 16);
								FillBananaObject.transform.localPosition = new Vector3 (0, 0, 0);
								FillBananaObject.GetComponent<TweenScale> ().enabled = false;
								FillBananaObject.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
						}
						gameObject.GetComponent<BoxCollider>().size = new Vector3 (0.5f, 1, 100);
				}
			
				// Advances runAnimationTextureSpeed frames per second and wraps to 0 once past the
				// last index, so the rounded index stays within 0 to Length-1. bigRunSprite shares
				// this index, so it needs at least as many frames as runSprite.
				runAnimationTextureCount += runAnimationTextureSpeed * Time.deltaTime;
				if (runAnimationTextureCount > runSprite.Length - 1) {
						runAnimationTextureCount = 0;
				}
			
		
				// Once dead, only the fall sprite and a one-time death animation toward the
				// current side run. The return skips power, sprite and jump handling, leaving any
				// jump request pending.
				if (health <= 0) {
						playerSprite.sprite = fallSprite [0];
						myAnimation ["leftToDie"].speed = 0.8f;
						myAnimation ["rightToDie"].speed = 0.8f;
						if (!dieOnce) {
								if (thisTransform.position.x < 0) {
										myAnimation.Play ("leftToDie");
								} else {
										myAnimation.Play ("rightToDie");
								}
								dieOnce = true;
						}
					
						return;
				}
			
				// Active power: PowerAnimationTime counts scaled time, as the animation does, so
				// the two stay in step at time scale 2.
				if (powerCount == 2) {
						PowerAnimationTime += Time.deltaTime;
						// The bird power mirrors the sprite every two seconds of level time; a
						// shuriken power shows the roll sprite and keeps its scale.
						if (!isShuriken && Time.timeSinceLevelLoad - powerScaleTime > 2) {
								thisTransform.localScale = new Vector3 (5 * inverse, 5, 0.3f);
								inverse *= -1;
								powerScaleTime = Time.timeSinceLevelLoad;
						}
						flyAnimationTextureCount += runAnimationTextureSpeed * Time.deltaTime;
						if (flyAnimationTextureCount > flySprite.Length - 1) {
								flyAnimationTextureCount = 0;
						}
						if (isShuriken) {
								playerSprite.sprite = rollSprite;
						} else {
								playerSprite.sprite = flySprite [Mathf.RoundToInt (flyAnimationTextureCount)];
						}

						// The power ends when its animation stops: time scale, streak and
						// indicators reset. A shuriken power keeps the side it had, while a bird
						// power always finishes with scale -5 and isLeft false.
						if (!playerAnimations.isPlaying) {
								Time.timeScale = 1;
								powerCount = 0;
								PowerAnimationTime = 0;
								showPowerRenders (3);
								if (isShuriken) {
										if (isLeft) {
												thisTransform.localScale = new Vector3 (5, 5, 0.3f);
												
										} else {
												thisTransform.localScale = new Vector3 (-5, 5, 0.3f);
										}
								} else {
										thisTransform.localScale = new Vector3 (-5, 5, 0.3f);
										isLeft = false;
								}
								if (isShield) {
										shieldPosition.transisitionState = 1;	
								}
								
								isBird = false;
								isSquirrel = false;
								isShuriken = false;
						}
				} else if (Mathf.Pow (thisTransform.position.x, 2) < 90) {
						if (!OnCrazy) {
								playerSprite.sprite = jumpSprite [0];
						} else {
								playerSprite.sprite = jumpSprite [1];
						}
				} else if (!OnCrazy) {
						playerSprite.sprite = runSprite [Mathf.RoundToInt (runAnimationTextureCount)];
				} else {
						playerSprite.sprite = bigRunSprite [Mathf.RoundToInt (runAnimationTextureCount)];
				}
			
				// The request is cleared even when it is ignored, so a jump pressed during a jump
				// or power animation is dropped, not queued.
				if (isJump) {
						isJump = false;
				
						if (myAnimation.isPlaying || health == 0)
								return;
						jumpAudio.Play ();
					
						if (isLeft) {
								thisTransform.localScale = new Vector3 (-5, 5, 0.3f);
								playerAnimations.Play ("leftToRightJump");
								isLeft = false;
						} else {
								playerAnimations.Play ("rightToLeftJump");
								thisTransform.localScale = new Vector3 (5, 5, 0.3f);
								isLeft = true;
						}
				}
		}
		
		/// <summary>
		/// Returns false only while a power is active and between 2.5 s and 0.5 s of its animation
		/// remain. With a 5 s bird power, at 3 s in 2 s remain and it returns false; at 4.6 s, 0.4
		/// s remain and it returns true.
		/// </summary>
		public bool CanCreatNewObj ()
		{
				if (powerCount == 2) {
						if (isShuriken) {
								if (Power2AnimationLength - PowerAnimationTime <= 2.5f && Power2AnimationLength - PowerAnimationTime > 0.5f) {
										return false;
								}
						} else if (Power1AnimationLength - PowerAnimationTime <= 2.5f) {
								if (Power1AnimationLength - PowerAnimationTime > 0.5f) {
										return false;
								}
						}
				}
				return true;
		}
		
		/// <summary>
		/// Only sets a flag; Update decides whether the jump happens.
		/// </summary>
		public static void PlayerJump ()
		{
				isJump = true;
		
		}
		
		/// <summary>
		/// Does nothing when a shield is already up, so the sound and the analytics call happen
		/// once per shield.
		/// </summary>
		public void ShieldOn ()
		{
				if (!isShield) {
						isShield = true;
						shiledRender.enabled = true;
						shieldPosition.transisitionState = 1;
						shieldAudio.Play ();
						Umeng.GA.Use ("shield", 1, 0);
				}
		
		}
		
		/// <summary>
		/// Dispatches on the other object's name and tag: a name containing shield is a pickup, tag
		/// enemy is a fight and tag fruit feeds the meter. The shield check comes first, so a
		/// shield object tagged enemy is still taken as a pickup.
		/// </summary>
		void OnTriggerEnter (Collider c)
		{
		
				string enemyName = c.gameObject.name;
				string enemyTag = c.gameObject.tag;
			
				if (enemyName.Contains ("shield")) {
						Destroy (c.gameObject);
						createEffectBasedOnEnemyName (enemyName, new Vector3 (c.transform.position.x, transform.position.y, 0));
						isShield = true;
						shiledRender.enabled = true;
						shieldPosition.transisitionState = 1;
						shieldAudio.Play ();
						// Pops the shield up from scale 1 over 0.3 s.
						iTween.ScaleFrom (shiledRender.gameObject, new Vector3 (1, 1, 1), 0.3f);
				} else if (enemyTag.Contains ("enemy")) {
						// An active power or crazy mode kills any enemy on contact.
						if (powerCount >= 2 || OnCrazy) {
								Destroy (c.gameObject);
								createEffectBasedOnEnemyName (enemyName, c.transform.position);
						} else if (!myAnimation.isPlaying || enemyName.Contains ("Climbing") || enemyName.Contains ("Barrier") || enemyName.Contains ("fall")) {
								// A shield absorbs one hit and is used up.
								if (isShield) {
										Destroy (c.gameObject);
										createEffectBasedOnEnemyName (enemyName, c.transform.position);
										shiledRender.enabled = false;
										isShield = false;
										shieldPosition.transisitionState = 0;
								} else {
										// The health check makes a second contact during the death
										// delay do nothing. Death reverses the scroll to (0, 5,
										// 0), opens the game over after 2 s and clears any power
										// streak.
										if (health > 0) {
												if (enemyName.Contains ("ninjaShuriken")) {
														Destroy (c.gameObject);
														createEffectBasedOnEnemyName (enemyName, c.ClosestPointOnBounds (transform.position));
												} else {
														createEffectBasedOnEnemyName ("fight", c.ClosestPointOnBounds (transform.position));
												}
												health = 0;
												staticSpeed.scrollingSpeed = new Vector3 (0, 5, 0);
												Invoke ("stopGame", 2f);
												Invoke ("stopGameHide", 2f);
												powerCount = 0;
												showPowerRenders (3);
												shieldPosition.transisitionState = 0;
												deathAudio.Play ();
										}
								}
						
						} else {
								// Mid-jump kill; createEffectBasedOnEnemyName also counts bird and
								// shuriken kills toward a power.
								Destroy (c.gameObject);
								createEffectBasedOnEnemyName (enemyName, c.transform.position);            
						}
				} else if (enemyTag.Contains ("fruit")) {
						Destroy (c.gameObject);
						fruitAudio.Play ();
						if (enemyName.Contains ("wm")) {
								crazyPoint = crazyPoint + 10;
								createEffectBasedOnEnemyName ("wm", c.transform.position);
						} else {
								crazyPoint++;
								if (enemyName.Contains ("Banana")) {
										createEffectBasedOnEnemyName ("banana", c.transform.position);
								} else {
										createEffectBasedOnEnemyName ("fruit", c.transform.position);
								}
						}

						
						// Crazy mode starts only from a full meter while not already crazy: it
						// lasts 12 s at 1.5 time scale with the larger collider.
						if (crazyPoint >= 100) {
								crazyPoint = 100;
								if (!OnCrazy) {
										runAudio.Play ();
										OnCrazy = true;
										CreayTime = 12;
										Time.timeScale = 1.5f;
										gameObject.GetComponent<BoxCollider> ().size = new Vector3 (1, 2, 100);
										FillBananaObject.GetComponent<TweenScale> ().enabled = true;
								}
						}
						// The bar grows 3.2 units per point, to 320 at a full meter; the banana
						// marker moves 3 units per point, to x = 300.
						FillCrazySprite.SetRect (-150, -454, crazyPoint * 3.2f, 16);
						FillBananaObject.transform.localPosition = new Vector3 (crazyPoint * 3f, 0, 0);
				}
		
		}
		
		/// <summary>
		/// Spawns a short-lived effect chosen by the first name substring that matches, in the
		/// order tested. Each is offset by -10 on z, except bird and shuriken effects. Bird and
		/// shuriken kills made mid-jump also build the power streak, and a completed streak starts
		/// the power animation.
		/// </summary>
		void createEffectBasedOnEnemyName (string objName, Vector3 effectPosition)
		{
				GameObject tem;
				if ((objName.Contains ("Barrier"))) {
						SoundManger.instance.NPCdeadAudio.Play ();
						tem = Instantiate (particleEfects [0], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("Climbing"))) {
						SoundManger.instance.NPCdeadAudio.Play ();       
						tem = Instantiate (particleEfects [0], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("fall"))) {
						SoundManger.instance.NPCdeadAudio.Play ();
						tem = Instantiate (particleEfects [0], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("shield"))) {
						tem = Instantiate (particleEfects [2], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("fruit"))) {
						// Fruit effect by background depth: below -190 uses index 6, -130 index 5,
						// -75 index 4, -50 index 3 and -20 index 2; otherwise index 1.
						if (backGroundTranslate.instance.transform.position.y < -190) {
								tem = Instantiate (fruitEfects [6], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						} else if (backGroundTranslate.instance.transform.position.y < -130) {
								tem = Instantiate (fruitEfects [5], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						} else if (backGroundTranslate.instance.transform.position.y < -75) {
								tem = Instantiate (fruitEfects [4], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						} else if (backGroundTranslate.instance.transform.position.y < -50) {
								tem = Instantiate (fruitEfects [3], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						} else if (backGroundTranslate.instance.transform.position.y < -20) {
								tem = Instantiate (fruitEfects [2], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						} else {
								tem = Instantiate (fruitEfects [1], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						}
						Destroy (tem, 1);
				} else if ((objName.Contains ("wm"))) {
						tem = Instantiate (fruitEfects [7], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("banana"))) {
						tem = Instantiate (fruitEfects [0], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("fight"))) {
						tem = Instantiate (particleEfects [3], effectPosition + new Vector3 (0, 0, -10), Quaternion.identity) as GameObject;
						Destroy (tem, 1);
				} else if ((objName.Contains ("bird"))) {
						beeKillAudio.Play ();
						// From a fresh start, the first bird sets powerCount to 0 (one indicator),
						// the second to 1 (two) and the third to 2 (three), which starts the
						// power. A shuriken kill in between resets the streak to 0.
						if (myAnimation.isPlaying && powerCount != 2) {
								if (isBird == true) {
										powerCount++;
								} else {
										powerCount = 0;
								}
								setTextureBasedOnID (1);
								showPowerRenders (powerCount);
								isShuriken = false;
								isSquirrel = false;
								isBird = true;
								if (powerCount >= 2) {
										powerAudio.Play ();
								}
						}
						tem = Instantiate (particleEfects [1], effectPosition, Quaternion.identity) as GameObject;
						Destroy (tem, 0.8f);
				} else if ((objName.Contains ("ninjaShuriken"))) {
						// Shuriken5 down to Shuriken2 pick indices 4 to 1; any other shuriken name
						// uses index 0.
						if (objName.Contains ("Shuriken5")) {
								tem = Instantiate (shurikenEfects [4], effectPosition, Quaternion.identity) as GameObject;
						} else if (objName.Contains ("Shuriken4")) {
								tem = Instantiate (shurikenEfects [3], effectPosition, Quaternion.identity) as GameObject;
						} else if (objName.Contains ("Shuriken3")) {
								tem = Instantiate (shurikenEfects [2], effectPosition, Quaternion.identity) as GameObject;
						} else if (objName.Contains ("Shuriken2")) {
								tem = Instantiate (shurikenEfects [1], effectPosition, Quaternion.identity) as GameObject;
						} else {
								tem = Instantiate (shurikenEfects [0], effectPosition, Quaternion.identity) as GameObject;
						}
						Destroy (tem, 1);
						slashAudio.Play ();
						if (myAnimation.isPlaying && powerCount != 2) {
								if (isShuriken == true) {
										powerCount++;
								} else {
										powerCount = 0;
								}
								setTextureBasedOnID (0);
								showPowerRenders (powerCount);
								isSquirrel = false;
								isShuriken = true;
								isBird = false;
								if (powerCount >= 2) {
										powerAudio.Play ();
								}
						}
				}
				// Runs on every call while powerCount is at least 2, not only the call that
				// reached it. Shurikens pick their power animation by side, and time scale doubles
				// until Update sees the animation end.
				if (powerCount >= 2) {
						if (isBird) {
								playerAnimations.Play ("powerAnimation1");
						}
						if (isShuriken) {
								if (isLeft) {
										playerAnimations.Play ("powerAnimation3");
								} else {
										playerAnimations.Play ("powerAnimation2");
								}
						}
						
						Time.timeScale = 2f;
						
						if (!isLeft) {
								beforePowerPosition = new Vector3 (-11f, 10f, -5);
						} else {
								beforePowerPosition = new Vector3 (11f, 10f, -5);
						}
						// Shield state 2 lasts during a power; Update sets it back to 1 when the
						// power ends.
						if (isShield) {
								shieldPosition.transisitionState = 2;	
						}
				}
			
		}
		
		/// <summary>
		/// Runs 2 s after death: stops scrolling, marks the player dead, opens the game-over screen
		/// and reports the level finish to analytics.
		/// </summary>
		void stopGame ()
		{
				staticSpeed.scrollingSpeed = new Vector3 (0, 0, 0);
				health = 0;
				isDied = true;
				GameUIManger.instance.OpenGameOver ();
				Umeng.GA.FinishLevel ("level1");
		}
		/// <summary>
		/// Also runs 2 s after death, hiding the sprite and all power indicators.
		/// </summary>
		void stopGameHide ()
		{
				renderer.enabled = false;
				showPowerRenders (3);
		}
	
		/// <summary>
		/// Releases all constraints and pushes toward the other side: x above 9 pushes by -1800,
		/// otherwise by +1800. The upward push is 50, 60 or 70, since the int Random.Range(5, 8)
		/// excludes 8, and the whole impulse is scaled by the frame time.
		/// </summary>
		void deadRigidBody ()
		{
				rigidbody.constraints = RigidbodyConstraints.None;
				if (transform.position.x > 9) {
						rigidbody.AddForce (new Vector3 (-1800f, (Random.Range (5, 8) * 10), 0) * Time.deltaTime, ForceMode.Impulse);
				} else {
						rigidbody.AddForce (new Vector3 (1800f, (Random.Range (5, 8) * 10), 0) * Time.deltaTime, ForceMode.Impulse);
				}
		}

		/// <summary>
		/// powerSprite holds the shuriken set first and the bird set from index 5, one sprite per
		/// floor. On floor 2, id 0 uses index 2 and id 1 uses index 7; getFloor must return an
		/// index the array covers.
		/// </summary>
		public void setTextureBasedOnID (int id)
		{
				int level = backGroundTranslate.instance.getFloor ();
				switch (id) {
				case 0:
						powerRenderers [0].sprite = powerSprite [level];
						powerRenderers [1].sprite = powerSprite [level];
						powerRenderers [2].sprite = powerSprite [level];
						break;
				case 1:
						powerRenderers [0].sprite = powerSprite [5 + level];
						powerRenderers [1].sprite = powerSprite [5 + level];
						powerRenderers [2].sprite = powerSprite [5 + level];
						break;
					
				}
		}
		/// <summary>
		/// For 0 to 2 it shows id + 1 indicators, and for 3 it hides all of them. Larger values
		/// return early and negatives match no case, so the renderers stay as they are.
		/// </summary>
		public void showPowerRenders (int id)
		{
				if (id > 3)
						return;
				
				switch (id) {
				case 0:
						powerRenderers [0].enabled = true;
						powerRenderers [1].enabled = false;
						powerRenderers [2].enabled = false;
						break;
				case 1:
						powerRenderers [0].enabled = true;
						powerRenderers [1].enabled = true;
						powerRenderers [2].enabled = false;
						break;
				case 2:
						powerRenderers [0].enabled = true;
						powerRenderers [1].enabled = true;
						powerRenderers [2].enabled = true;
						break;
				case 3:
						powerRenderers [0].enabled = false;
						powerRenderers [1].enabled = false;
						powerRenderers [2].enabled = false;
						break;
					
				}
		}
	
		/// <summary>
		/// Leaves an active power untouched. Otherwise it hides the indicators and sets powerCount
		/// to -1, so the next counted kill yields 0 on either streak branch.
		/// </summary>
		public void switchOffPowerRenderes ()
		{
				if (powerCount == 2)
						return;
				powerRenderers [0].enabled = false;
				powerRenderers [1].enabled = false;
				powerRenderers [2].enabled = false;
				powerCount = -1;
		}
}
