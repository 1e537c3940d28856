/*
 * Picks a background texture for this object once, at start, and puts it on the renderer's
 * material. The choice depends on the loaded scene, on this GameObject's name and on screen width:
 * narrow screens get the "-small" resource variant. When no branch matches, the mainTexture value
 * set in the inspector is applied unchanged.
 */
using UnityEngine;

public class SetTexture : MonoBehaviour {
	public Texture mainTexture;
	public bool textureSizeBig;


	// Use this for initialization
	void Start () {
		Debug.Log("Yep!");
		// Releases assets that nothing references any more before this component loads its own
		// texture.
		Resources.UnloadUnusedAssets();

		// The width alone picks the variant: 480 pixels gives the "-small" texture, while 500 or
		// more gives the full-size one.
		if (Screen.width < 500) {
						textureSizeBig = false;
				} else {
						textureSizeBig = true;
				}

		// StartTheRocket and the settings-menu clone are left out here so that they reach their
		// own main-menu branches below. Any other name in this scene that is not one of the four
		// bgPlane names keeps the inspector texture.
		if(Application.loadedLevelName == "__MainMenu" && gameObject.name != "StartTheRocket" && gameObject.name != "bgSettingsMenu(Clone)") {

			if(gameObject.name == "bgPlane") {
				
				if(textureSizeBig) {		
					mainTexture = Resources.Load("Title_bg") as Texture;
				} else {
					mainTexture = Resources.Load("Title_bg-small") as Texture;
				}
				
			} else if(gameObject.name == "bgPlane2") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("Title_boxes") as Texture;
				} else {
					mainTexture = Resources.Load("Title_boxes-small") as Texture;
				}
				
			} else if(gameObject.name == "bgPlane3") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("Title_columnF") as Texture;
				} else {
					mainTexture = Resources.Load("Title_columnF-small") as Texture;
				}
				
				
			} else if(gameObject.name == "bgPlane4") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("Title_rockets") as Texture;
				} else {
					mainTexture = Resources.Load("Title_rockets-small") as Texture;
				}
			
			}

		} else if(Application.loadedLevelName == "__MainMenu" && gameObject.name == "StartTheRocket") {

			if(textureSizeBig) {
				mainTexture = Resources.Load("Logo_game") as Texture;
			} else {
				mainTexture = Resources.Load("Logo_game") as Texture;
			}

		} else if(Application.loadedLevelName == "__MainMenu" && gameObject.name == "bgSettingsMenu(Clone)") {
			
			if(textureSizeBig) {		
				mainTexture = Resources.Load("bgSettingsMenu") as Texture;
			} else {
				mainTexture = Resources.Load("bgSettingsMenu-small") as Texture;
			}
			
		} else if(Application.loadedLevelName == "__ChooseWorld") {
			
			if(gameObject.name == "bgPlane") {
					
				if(textureSizeBig) {		
					mainTexture = Resources.Load("World_choose2") as Texture;
				} else {
					mainTexture = Resources.Load("World_choose2-small") as Texture;
				}
					
			} else if(gameObject.name == "bgPlane3") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("World_choose") as Texture;
				} else {
					mainTexture = Resources.Load("World_choose-small") as Texture;
				}	
				
			} 
		} else if(Application.loadedLevelName == "__ChooseLevel1" || Application.loadedLevelName == "__ChooseLevel2" || Application.loadedLevelName == "__ChooseLevel3" || Application.loadedLevelName == "__ChooseLevel4") {

			if(gameObject.name == "bgPlane") {
				
				if(textureSizeBig) {		
					mainTexture = Resources.Load("World_choose2") as Texture;
				} else {
					mainTexture = Resources.Load("World_choose2-small") as Texture;
				}
				
			} else if(gameObject.name == "bgPlane4") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("World_choose") as Texture;
				} else {
					mainTexture = Resources.Load("World_choose-small") as Texture;
				}	
				
			} else if(gameObject.name == "ChooseLevelGradient(Clone)") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("Gradient") as Texture;
				} else {
					mainTexture = Resources.Load("Gradient-small") as Texture;
				}
				
			} 

			// This check runs after the name chain above, so bgPlane3 gets a texture only in
			// __ChooseLevel1 and __ChooseLevel2. In levels 3 and 4 it keeps its inspector value.
			if(gameObject.name == "bgPlane3" && Application.loadedLevelName == "__ChooseLevel1") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("World_box 1") as Texture;
				} else {
					mainTexture = Resources.Load("World_box 1-small") as Texture;
				}	
				
			} else if(gameObject.name == "bgPlane3" && Application.loadedLevelName == "__ChooseLevel2") {
				
				if(textureSizeBig) {
					mainTexture = Resources.Load("World_clock") as Texture;
				} else {
					mainTexture = Resources.Load("World_clock-small") as Texture;
				}	
				
			}
		}

		// "as Texture" yields null when a resource is missing or is not a texture, so the material
		// can end up with no main texture.
		renderer.material.mainTexture = mainTexture;
	}
}
