/*
 * Plays a flipbook from a texture sheet by moving the material's UV offset based on elapsed time.
 * It first plays the 5x3 start sheet once, then switches to animFullTexture as a 5x2 loop.
 * OnAnimInvers restores the start sheet and plays it with mirrored offsets, which runs it
 * backward, and destroys the object on its last frame.
 */
using UnityEngine;

public class KrutilkoFireAnimation : MonoBehaviour {
	
	public int uvAnimationTileX;	// Here you can set how many frames there are on the horizontal axis
	public int uvAnimationTileY;// same just for vertical axis
	
	public int index;
	private float uIndex;
	private float vIndex;	// Here's stored the current uv animation index
	
	public float framesPerSecond;	// How fast the texture will change (animation speed)
	
	public float curFrame;
	private Vector2 size;
	private Vector2 offset;
	
	private bool startTimeDeltaSet;
	
	private float startTimeDelta;
	
	public bool animStartOff;
	public bool animEndFire;
	
	public Texture animFullTexture;
	public Texture animStartTexture;
	
	
	
	// Use this for initialization
	void Start () {
		index = 0;
		curFrame = 0;
		
		startTimeDelta = 0;
		startTimeDeltaSet = false;
		
		animStartOff = false;
		animEndFire = false;
		
		uvAnimationTileX = 5;
		uvAnimationTileY = 3;
		framesPerSecond = 30;
		startTimeDelta = Time.time;
		
		size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		
		renderer.material.SetTextureScale ("_MainTex", size);
		// The starting texture is saved so OnAnimInvers can switch back to it.
		animStartTexture = renderer.material.mainTexture;
	}
	
	void FixedUpdate () {
		
		AnimationStep();
		
		if(animEndFire == false){
			renderer.material.SetTextureOffset ("_MainTex", offset);
		}else{
			// The mirrored offset maps frame i to the last frame minus i. For example, frame 0 at
			// (0, 0.667) shows frame 14 at (0.8, 0).
			renderer.material.SetTextureOffset ("_MainTex", new Vector2(1-size.x-offset.x, 1-size.y-offset.y));
			if(index == uvAnimationTileX*uvAnimationTileY-1)
			{
				Destroy(gameObject);
			}
		}
		
		
		if(animStartOff == false){
			// When the start sheet reaches its last frame, index 14 of 15, the material switches
			// to the full texture and the clock restarts.
			if(index == uvAnimationTileX*uvAnimationTileY-1)
			{
				renderer.material.SetTexture("_MainTex", animFullTexture);
				uvAnimationTileX = 5;
				uvAnimationTileY = 2;
				startTimeDelta = Time.time;
				AnimationStep();
				renderer.material.SetTextureScale ("_MainTex", size);
				renderer.material.SetTextureOffset("_MainTex", offset);
				animStartOff = true;
			}
		}
	}
	
	void AnimationStep(){
		// The frame comes from time since startTimeDelta at 30 fps and wraps at the frame count.
		// For example, 0.3 s gives frame 9, so on 5x3 u = 4, v = 1 and the offset is (0.8, 0.333).
		// Rows are counted down from the top of the texture.
		index = (int)((Time.time - startTimeDelta) * framesPerSecond);
		
		index = index % (uvAnimationTileX * uvAnimationTileY);
		size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		uIndex = index % uvAnimationTileX;
		vIndex = index / uvAnimationTileX;
		offset = new Vector2 (uIndex * size.x ,  1.0f - size.y - vIndex * size.y);
	}
	
	void OnAnimInvers()
	{
		animEndFire = true;
		renderer.material.SetTexture("_MainTex", animStartTexture);
		uvAnimationTileX = 5;
		uvAnimationTileY = 3;
		startTimeDelta = Time.time;
		AnimationStep();
		renderer.material.SetTextureScale ("_MainTex", size);
		renderer.material.SetTextureOffset("_MainTex", new Vector2(1-size.x-offset.x, 1-size.y-offset.y));
		
		
	}
}
