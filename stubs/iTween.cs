// Stand-in for iTween (the tweening plug-in): no frames are drawn here, so a tween lands at its end at once.
using UnityEngine;

public class iTween {
	public static void MoveTo(GameObject target, Vector3 position, float time) { target.transform.position = position; }

	// Scales from the given size back to the present one: at its end, the present one.
	public static void ScaleFrom(GameObject target, Vector3 scale, float time) { }
}
