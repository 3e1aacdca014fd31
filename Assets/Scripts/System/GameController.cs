/*
 * Spawns the obstacles and pickups for a run and turns taps on this object into player jumps.
 * Start warms up the listed prefabs and then sets the shared scrolling speed. Update counts time
 * only while GameUIManger reports a started, unpaused game, and calls createNew each time the gap
 * in createTime is reached. createNew picks a depth band from the background's y position and
 * rolls a percentage to choose the kind of object. It then parents the object under this one and
 * sets the gap to the next spawn for that band.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Seconds since the last spawn. It is reset to 0 rather than reduced on each spawn, so any
	/// overshoot from the last frame is dropped.
	/// </summary>
	private float intervalTime;
	public float repeatTime = 3.0f;
	/// <summary>
	/// Gap between spawns. It starts at 2 s for the first spawn, then each band in createNew
	/// overwrites it, from 1.4 s near the top down to 1.1 s in the deepest band. The y &gt;= 0 case
	/// leaves it as it is.
	/// </summary>
	private float createTime = 2.0f;
	/// <summary>
	/// Set when the shield slot in createNew gives a shield and cleared when that slot gives fruit
	/// instead. While the player has no shield, two slot rolls in a row cannot both give shields.
	/// </summary>
	private bool createShield = false;

	public GameObject[] BarrierObjects;
	public GameObject[] ShieldObjects;
	public GameObject[] FruitObjects;

	/// <summary>
	/// These arrays are indexed in pairs by band (0-1, 2-3, 4-5, 6-7, 8-9), so each needs at least
	/// ten entries for the deepest band.
	/// </summary>
	public GameObject[] BirdObjects;
	public GameObject[] ClimbObjects;
	public GameObject[] FallObjects;

	public GameObject[] objects;
	public GameObject[] preloadParticles;

	// Use this for initialization
	void Start () {
		// Scrolling is held at zero while each prefab in objects and preloadParticles is created
		// and destroyed straight away. It is then set to 25 units downward for play.
		staticSpeed.scrollingSpeed = new Vector3(0,0,0);
		foreach (GameObject startOb in objects) {
			GameObject ob = Instantiate(startOb) as GameObject;
			Destroy(ob);	
		}
		foreach (GameObject parts in preloadParticles) {
			GameObject ob = Instantiate(parts) as GameObject;
			Destroy(ob);	
		}
		staticSpeed.scrollingSpeed = new Vector3(0,-25,0);

		Application.targetFrameRate = 60;
		
	}
	
	/// <summary>
	/// Destroying this object also destroys every spawned object, because createNew parents them
	/// under it.
	/// </summary>
	void hideUiCam()
	{
		Destroy(gameObject);
	}
	
	void Update ()
	{
		if(GameUIManger.instance == null) return;
		if(!GameUIManger.instance.BeganGame) return;
		
		if(GameUIManger.instance.PauseGame) return;
		
		// A paused game is skipped by the check above, and Time.deltaTime is also 0 because
		// OpenPause sets Time.timeScale to 0.
		intervalTime += Time.deltaTime;
		if(intervalTime >= createTime) {
			createNew();
			intervalTime = 0;
		}
	}
	
	/// <summary>
	/// Nothing spawns once player.health is 0 or below, or when the player refuses new objects.
	/// type runs from 0 to 99, so each threshold is a percentage. In the deepest band, 0 is the
	/// shield slot (1%), 1-5 fruit (5%), 6-64 barriers (59%), 65-74 birds and 75-84 climbers (10%
	/// each), and 85-99 fallers (15%).
	/// </summary>
	void createNew()
	{
		if(player.health <= 0) return;
		
		if(!player.instance.CanCreatNewObj()) return;
		
		GameObject ob;
		int type = Random.Range(0, 100);
		
		// Bands are tested deepest first, so a y of -150 fails the -190 test and lands in the -130
		// band.
		if(backGroundTranslate.instance.transform.position.y < -190) {
			// In the shield slot, OnCrazy gives a barrier. Otherwise it gives fruit when the
			// player is shielded or the last slot roll gave a shield, and a shield in all other
			// cases.
			if(type < 1) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else if(player.isShield || createShield) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;		
					createShield = false;
				}
				else {
					ob = Instantiate(ShieldObjects[Random.Range(0, ShieldObjects.Length)]) as GameObject;		
					createShield = true;
				}
			}
			else if(type < 6) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
			}
			else if(type < 65) {
				// Deeper bands draw barriers from a higher window of indices. With 16 barriers,
				// this band uses 6-15, the -75 band 4-13, the -20 band 2-11 and the top band 0-5.
				ob = Instantiate(BarrierObjects[Random.Range(6, BarrierObjects.Length)]) as GameObject;
			}
			else if(type < 75) {
				// Random.Range(0,2) yields 0 or 1, so this band picks entry 8 or 9.
				ob = Instantiate(BirdObjects[8 + Random.Range(0,2)]) as GameObject;
			}
			else if(type < 85) {
				ob = Instantiate(ClimbObjects[8 + Random.Range(0,2)]) as GameObject;
			}
			else {
				ob = Instantiate(FallObjects[8 + Random.Range(0,2)]) as GameObject;
			}		
			createTime = 1.1f;
		}
		else if(backGroundTranslate.instance.transform.position.y < -130) {
			if(type < 1) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else if(player.isShield || createShield) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
					createShield = false;
				}
				else {
					ob = Instantiate(ShieldObjects[Random.Range(0, ShieldObjects.Length)]) as GameObject;
					createShield = true;
				}
			}	
			else if(type < 7) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
			}
			else if(type < 60) {
				ob = Instantiate(BarrierObjects[Random.Range(6, BarrierObjects.Length)]) as GameObject;
			}
			else if(type < 75) {
				ob = Instantiate(BirdObjects[6 + Random.Range(0,2)]) as GameObject;
			}
			else if(type < 85) {
				ob = Instantiate(ClimbObjects[6 + Random.Range(0,2)]) as GameObject;
			}
			else {
				ob = Instantiate(FallObjects[6 + Random.Range(0,2)]) as GameObject;
			}		
			createTime = 1.2f;
		}
		
		else if(backGroundTranslate.instance.transform.position.y < -75) {
			if(type < 1) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else if(player.isShield || createShield) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
					createShield = false;
				}
				else {
					ob = Instantiate(ShieldObjects[Random.Range(0, ShieldObjects.Length)]) as GameObject;
					createShield = true;
				}
			}
			else if(type < 8) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
			}
			else if(type < 65) {
				ob = Instantiate(BarrierObjects[Random.Range(4, BarrierObjects.Length -2)]) as GameObject;
			}
			else if(type < 80) {
				ob = Instantiate(BirdObjects[4 + Random.Range(0,2)]) as GameObject;
			}
			else if(type < 90) {
				ob = Instantiate(ClimbObjects[4 + Random.Range(0,2)]) as GameObject;
			}
			else {
				ob = Instantiate(FallObjects[4 + Random.Range(0,2)]) as GameObject;
			}		
			createTime = 1.25f;
		}
		else if(backGroundTranslate.instance.transform.position.y < -20) {
			if(type < 3) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else if(player.isShield || createShield) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
					createShield = false;
				}
				else {
					ob = Instantiate(ShieldObjects[Random.Range(0, ShieldObjects.Length)]) as GameObject;
					createShield = true;
				}
			}
			else if(type < 12) {
				if(player.instance.OnCrazy) {
					ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length)]) as GameObject;
				}
				else
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
			}
			else if(type < 65) {
				ob = Instantiate(BarrierObjects[Random.Range(2, BarrierObjects.Length -4)]) as GameObject;
			}
			else if(type < 78) {
				ob = Instantiate(BirdObjects[2 + Random.Range(0,2)]) as GameObject;
			}
			else if(type < 90) {
				ob = Instantiate(ClimbObjects[2 + Random.Range(0,2)]) as GameObject;
			}
			else {
				ob = Instantiate(FallObjects[2 + Random.Range(0,2)]) as GameObject;
			}		
			createTime = 1.3f;
		}
				
		else if(backGroundTranslate.instance.transform.position.y < -0) {
			if(type < 5) {
				if(player.isShield || createShield) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
					createShield = false;
				}
				else {
					ob = Instantiate(ShieldObjects[Random.Range(0, ShieldObjects.Length)]) as GameObject;
					createShield = true;
				}
			}
			else if(type < 20) {
					ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
			}
			else if(type < 75) {
				ob = Instantiate(BarrierObjects[Random.Range(0, BarrierObjects.Length -10)]) as GameObject;
			}
			else if(type < 90) {
				ob = Instantiate(BirdObjects[Random.Range(0,2)]) as GameObject;
			}
			else {
				ob = Instantiate(ClimbObjects[Random.Range(0,2)]) as GameObject;
			}		
			createTime = 1.4f;
		}
		else {
			// At y of 0 or above only fruit is spawned, and createTime keeps its previous value.
			ob = Instantiate(FruitObjects[Random.Range(0, FruitObjects.Length)]) as GameObject;
		}
		// Parenting ties the spawned object's transform and lifetime to this controller.
		ob.transform.parent = transform;
		
		
	} 

	/// <summary>
	/// Unity calls this when this object's collider is clicked or tapped. It uses the same guards
	/// as Update, so taps before the run starts or while paused do not jump.
	/// </summary>
	void OnMouseDown() {
		
		if(GameUIManger.instance == null) return;
		if(!GameUIManger.instance.BeganGame) return;
		if(GameUIManger.instance.PauseGame) return;
		
		player.PlayerJump();
	}


}
