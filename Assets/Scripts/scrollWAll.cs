/*
 * Scrolls the texture offset on this object's material while the game is unpaused.
 */
using UnityEngine;

public class scrollWAll: MonoBehaviour {
	public int materialIndex = 0;
	 public Vector2 uvAnimationRate = new Vector2( 1.0f, 0.0f );
	 public string textureName = "_MainTex";
	
	 Vector2 uvOffset = Vector2.zero;

	void LateUpdate() 
	{
		if( GameUIManger.instance.PauseGame )
			return;
	  // The offset keeps growing; at rate (1, 0) it moves one full texture width per second.
	  uvOffset += ( uvAnimationRate * Time.deltaTime );
	  renderer.material.SetTextureOffset( textureName, uvOffset );
	 
	}
}
