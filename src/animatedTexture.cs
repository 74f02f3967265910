using System;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityScript.Lang;
using Boo.Lang.Runtime;


[Serializable]

public class animatedTexture : MonoBehaviour { 
	public  int uvAnimationTileX  = 8;
	public  int uvAnimationTileY  = 1;
	public  float framesPerSecond  = 22.0f;
	
	public virtual void  Start (){
		AnimateTexture();
	}
	
	public virtual void  FixedUpdate (){
		AnimateTexture();
	}
	
	/// <summary>
	/// Example with 8x1 tiles at 22 fps and Time.time 1.0: index 22 % 8 = 6, size (0.125, 1),
	/// offset (0.75, 0).
	/// </summary>
	public virtual void  AnimateTexture (){	
		// Calculate index
		int index = (int)(Time.time * framesPerSecond);
		// repeat when exhausting all frames
		index = index % (uvAnimationTileX * uvAnimationTileY);							
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		Vector2 offset = new Vector2(uIndex * size.x, (1.0f - size.y) - vIndex * size.y);			
		// Reading material gives this renderer its own material copy, so objects sharing the
		// original are not animated.
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
	}

	public   void Main(){}
}
