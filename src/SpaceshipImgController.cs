/*
 * Keeps the ship picture in step with GameManager.CurrentShipGrade by setting the sprite name
 * every frame.
 */
using UnityEngine;

public class SpaceshipImgController : MonoBehaviour {

	public UISprite spaceshipSp;

	// Use this for initialization
	void Start () {
	
		// The inspector value is replaced with the UISprite on this same object, which must exist.
		spaceshipSp = GetComponent<UISprite> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	

		switch (GameManager.CurrentShipGrade) {
			
		// Grade 0 and grades outside 1 to 7 only log, on every frame, and leave the last sprite in
		// place.
		case 0 : 
			
			Debug.Log ("NO SHIP");
			
			break;
			
		case 1: //spaceship 1
			
			spaceshipSp.spriteName = "spaceship1";
			break;
			
		case 2: //spaceship 2
			
			spaceshipSp.spriteName = "spaceship2";
			break;
			
		case 3:	//spaceship 3
			
			spaceshipSp.spriteName = "spaceship3";
			break;
			
		case 4: //spaceship 4
			
			spaceshipSp.spriteName = "spaceship4";
			
			break;
			
		case 5: //spaceship 5
			
			spaceshipSp.spriteName = "spaceship5";
			break;
			
		case 6: //spaceship 6
			
			spaceshipSp.spriteName = "spaceship6";
			break;
			
		case 7: //spaceship 7
			
			spaceshipSp.spriteName = "spaceship7";
			break;
		default :
			
			Debug.Log ("Default ship");
			
			break;
			
			
			
		}
	
	}
}
