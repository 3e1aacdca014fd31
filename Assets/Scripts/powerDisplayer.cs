/*
 * Holds three power textures and sets the main texture of thisMat by id: 0 is bird, 1 shuriken and
 * 2 squirrel; 3 or any other id leaves it unchanged. Changing the material affects every renderer
 * that shares it.
 */
using UnityEngine;

public class powerDisplayer : MonoBehaviour {
		
	
		public Texture bird;
		public Texture shuriken;
		public Texture squirrel;
		public static int powerCount;
		public Material powerDisplayerMaterial;
		public Material thisMat;
		public Renderer firstRenderer;
		public Renderer secondRenderer;
		public Renderer thirdRenderer;
	
		public void setTextureBasedOnID (int id)
		{
				switch (id) {
				case 0:
						thisMat.mainTexture = bird;
						break;
				case 1:
						thisMat.mainTexture = shuriken;
						break;
				case 2:
						thisMat.mainTexture = squirrel;
						break;
				case 3:
						break;
					
				}
		
		}
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		void UpdateKill ()
		{
		
		}
	
}
