/*
 * Moves the object along x by speed on a 0.3 s repeating timer. Once it passes left of x = -15, it
 * wraps back to x = 25.
 */
using System;
using UnityEngine;

[Serializable]
public class moveClouds : MonoBehaviour
{
    public float speed;
    public Transform trans;

    public moveClouds()
    {
    }

    public virtual void Start()
    {
        trans = transform;
        // Updates is called by name, first at once and then every 0.3 s.
        InvokeRepeating("Updates", 0, 0.3f);
    }

    public virtual void Updates()
    {
        if (trans.position.x < -15)
        {
            var position = trans.position;
            position.x = 25;
            trans.position = position;
        }
        trans.Translate(speed*Time.deltaTime, 0, 0);
    }

    public virtual void Main()
    {
    }
}
