using System;
using UnityEngine;

[Serializable]
public partial class NewstartSpriteAnimation : MonoBehaviour 
{
    public int uvAnimationTileX1;
    public int uvAnimationTileY;
    public int framesPerSecond;
    public bool onlyOnce;
    public int index;
    public NewstartSpriteAnimation()
    {
    	uvAnimationTileX1 = 10;
    	onlyOnce = true;
    	uvAnimationTileY = 5;
    	framesPerSecond = 5;
    }

    public virtual void Start()
    {
    	uvAnimationTileX1 = 4;
    	uvAnimationTileY = 4;
    	framesPerSecond = 30;
    	index = 0;
    	return;
    }
    
    public virtual void Update()
    {
        index = (int)(Time.time * framesPerSecond);
        index %= uvAnimationTileX1 * uvAnimationTileY;
        // Size of every tile
        Vector2 size = new Vector2(1.0f / uvAnimationTileX1, 1.0f / uvAnimationTileY);
        // split into horizontal and vertical index
        var uIndex = index % uvAnimationTileX1;
        var vIndex = index / uvAnimationTileX1;
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
        this.renderer.material.SetTextureOffset("_MainTex", offset);
        this.renderer.material.SetTextureScale("_MainTex", size);
    	return;
    }
    
    public virtual void Main()
    {
    	return;
    }
    
}
