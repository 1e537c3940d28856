/*
 * Plays a sprite-sheet animation by shrinking the material's main texture to one cell and moving
 * its offset one cell per fixed step: a 6×6 grid for an object named MenuStarAnim or its clone, a
 * 5×2 grid otherwise, looping back to the first cell.
 */
using UnityEngine;

public class WaitAnimation : MonoBehaviour {
	private	bool	update;
	private	float	frame;

	void	Start () {
		if	(name == "MenuStarAnim" || name == "MenuStarAnim(Clone)") {
			frame	=	0;
			update	=	true;
			
			float	xcount	=	6.0f;
			float	ycount	=	6.0f;
			
			frame					=	0.0f;
			update					=	true;
			Vector2	scaleVector		=	new Vector2(1.0f / xcount, 1.0f / ycount );
			renderer.material.SetTextureScale ("_MainTex",scaleVector);
			// An offset y of 1 - 1/ycount selects the top row, since texture v grows upward.
			renderer.material.SetTextureOffset ("_MainTex",new Vector2 (0.0f, (1.0f - (1.0f / ycount)) ));
		} else {
			float	xcount	=	5.0f;
			float	ycount	=	2.0f;
			
			frame					=	0.0f;
			update					=	true;
			Vector2	scaleVector		=	new Vector2(1.0f / xcount, 1.0f / ycount );
			renderer.material.SetTextureScale ("_MainTex",scaleVector);
			renderer.material.SetTextureOffset ("_MainTex",new Vector2 (0.0f, (1.0f - (1.0f / ycount)) ));
		}
	}

	void	FixedUpdate () {
		if	(name == "MenuStarAnim" || name == "MenuStarAnim(Clone)") {
			if	(update) {
				float	xcount	=	6.0f;
				float	ycount	=	6.0f;
				
				if	(frame + 1 < (xcount * ycount)) {
					frame++;
				} else {
					frame	=	0.0f;
				}
	
				// Frame 14 in the 6×6 grid gives column 14 % 6 = 2 and row 2, so the offset is
				// (0.333, 0.833 - 0.333 = 0.5).
				float	newFrame		=	(int)frame % (int)xcount;
				int		newFrameLine	=	(int)(frame / xcount);
				renderer.material.SetTextureOffset ("_MainTex",new Vector2 (newFrame / xcount, (1.0f - (1.0f / ycount)) - newFrameLine / ycount));
			}
		} else {
			if	(update) {
				if	(frame + 1 < 10) {
					frame	+=	1f;
				} else {
					frame	=	0;
				}
				
				// Frames 0–4 use the top row (v 0.5) and frames 5–9 the bottom row (v 0).
				if	(frame < 5) {
					renderer.material.SetTextureOffset ("_MainTex", new Vector2(frame / 5.0f, 0.5f));
				} else {
					renderer.material.SetTextureOffset ("_MainTex", new Vector2((frame - 5.0f) / 5.0f, 0.0f));
				}
			}
		}
	}
}
