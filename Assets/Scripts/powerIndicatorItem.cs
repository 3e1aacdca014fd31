/*
 * Caches its transform and renderer at start. While the renderer is enabled, Updates advances a
 * phase by speed per second and offsets twice the target by the phase's sine on every axis.
 */
using UnityEngine;

public class powerIndicatorItem : MonoBehaviour {


		public float smoothTime = .3f;
		public Vector3 target;
		Transform thisTransform;
		public float speed;
		public float count;
		public Transform backGround;
		public int colCount = 4;
		public int rowCount = 2;
 
		public Renderer thisRender;
		
		public int totalCells = 4;
		public int fps = 1;
		private Vector2 offset;
		public Vector3 targetPosition;
		public int rowNumber;
		public int colNumber;
	// Use this for initialization
		void Start ()
		{
				thisTransform = transform;
				thisRender = renderer;
		}
		void SetSpriteAnimation (int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
		{
		}

		/// <summary>
		/// With target (1, 0, 0) and count at π/2, the sine is 1 and the result is (3, 1, 1); the
		/// offset stays within -1 to 1 per axis.
		/// </summary>
		void Updates ()
		{
				if (thisRender.enabled) {
						count += speed * Time.deltaTime;
						float i = Mathf.Sin (count);
						Vector3 tempTarget = target * 2 + new Vector3 (i, i, i);
				}
		}


}
