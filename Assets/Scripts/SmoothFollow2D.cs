/*
 * Puts this object on the target's position every frame. It spins the object about Z by
 * rotateSpeed degrees per frame, in the opposite direction once the target's x passes 5, and
 * pulses its uniform scale with a sine of a running counter.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    private Transform thisTransform;
    private Vector2 velocity;
    public float speed;
    public float count;
    public float rotateSpeed;
    public Vector3 targetPosition;

    public SmoothFollow2D()
    {
        smoothTime = 0.3f;
        rotateSpeed = -60;
    }

    public virtual void Start()
    {
        thisTransform = transform;
    }

    public virtual void Update()
    {
        targetPosition = target.position;
        if (targetPosition.x <= 5)
            thisTransform.Rotate(0, 0, rotateSpeed);
        else
            thisTransform.Rotate(0, 0, -rotateSpeed);
        thisTransform.position = targetPosition;
        count += speed*Time.deltaTime;
        var sinVar = Mathf.Sin(count);
        // Sine stays within -1 to 1, so each axis scales between 7.1 and 9.1.
        thisTransform.localScale = new Vector3(8.1f,8.1f,8.1f) + new Vector3(sinVar,sinVar,sinVar);
    }

    public virtual void Main()
    {
    }
}
