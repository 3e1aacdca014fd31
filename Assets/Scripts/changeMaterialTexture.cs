/*
 * Gives the renderer's material a random texture from the array once at start, then removes this
 * component.
 */
using System;
using UnityEngine;

[Serializable]
public class changeMaterialTexture : MonoBehaviour
{
    public Texture[] textures;

    public changeMaterialTexture()
    {
    }

    public virtual void Start()
    {
        // Integer Random.Range excludes its maximum, so the index is always in range; an empty
        // array throws here.
        renderer.material.mainTexture = textures[UnityEngine.Random.Range(0, textures.Length)];
        Destroy(this);
    }

    public virtual void Main()
    {
    }
}
