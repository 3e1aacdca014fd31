/*
 * Drives a flying enemy that waits at its spawn point while cycling sprite frames. After 1.2 s,
 * attackPlayer aims it at a point far across the x = 9 line and schedules its destruction 4 s
 * later. At 1.5 s, canBeKilled lets it be destroyed on reaching that target's x. Both timers are
 * started by method name through Invoke, so renaming either method silently stops it. createNewFly
 * replaces this object with a copy named beeEnemy at the spawn position.
 */
using System;
using UnityEngine;

[Serializable]
public class flyEnemy : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;
    public Vector3 target;
    private Transform myTransform;
    public bool startedFlying;
    public Sprite[] flySprite;
    private SpriteRenderer birdSprite;
    private float animationTextureCount;
    public float animationTextureSpeed;
    private Vector3 previousPosition;
    public Vector3 speedVector;

    public flyEnemy()
    {
        uvAnimationTileX = 24;
        uvAnimationTileY = 1;
        framesPerSecond = 10f;
    }

    public virtual void Start()
    {
        birdSprite = transform.GetComponent<SpriteRenderer>();
        animationTextureCount = 0;
        Invoke("attackPlayer", 1.2f);
        Invoke("canBeKilled", 1.5f);
        myTransform = transform;
        target = myTransform.position;
        // Spawn position, used by createNewFly to place the copy.
        previousPosition = transform.position;
    }

    public virtual void createNewFly()
    {
        var newFly = (GameObject)Instantiate(gameObject, previousPosition, Quaternion.identity);
        newFly.name = "beeEnemy";
        Destroy(gameObject);
    }

    public virtual void canBeKilled()
    {
        startedFlying = true;
    }

    public virtual void attackPlayer()
    {
        if (myTransform.position.x <= 9)
            target = new Vector3(20, -16, -5);
        else
            target = new Vector3(-20, -16, -5);
        // Removes the enemy after 4 s even if it has not reached the target.
        Destroy(gameObject, 4);
    }

    public virtual void Update()
    {
        myTransform.position = Vector3.MoveTowards(myTransform.position, target, 50f*Time.deltaTime);
        // Until startedFlying is set, the target is the spawn point, so the flag keeps the enemy
        // from being destroyed the moment it spawns.
        if (myTransform.position.x == target.x && startedFlying)
            Destroy(gameObject);
        birdSprite.sprite = flySprite[Mathf.RoundToInt(animationTextureCount)];
        animationTextureCount += animationTextureSpeed*Time.deltaTime;
        // The frame is read before the counter advances, and any counter above Length - 1 resets
        // to 0, so the rounded index never exceeds the last sprite.
        if (animationTextureCount > flySprite.Length - 1)
        {
            animationTextureCount = 0;
        }
    }

    public virtual void Main()
    {
    }
}
