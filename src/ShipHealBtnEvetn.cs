using UnityEngine;

/// <summary>
/// Repairs the ship to full HP for its grade at a cost of 5 crystals.
/// </summary>
public class ShipHealBtnEvetn : MonoBehaviour {



	public void ClickSpipHealBtn(){
		
		//mycristal num >= 5 이면 수리

		if (GameManager.myCristalNum >= 5) {

			// Grade 0 means no ship, and unknown grades log only; in both cases no crystals are
			// spent.
			switch (GameManager.CurrentShipGrade) {
			
			case 0 : 
				
				Debug.Log ("no ship");
				
				break;
			
			case 1: //spaceship 1
				// Full HP per grade: 2500, 5000, 8000, 20000, 50000, 70000 and 100000 for grades 1
				// to 7.
				GameManager.spaceshipHp = 2500;
				PlayerPrefs.SetInt ("spaceshipHp", 2500);
				// Crystals are deducted only inside a valid grade case, after HP is restored.
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 2: //spaceship 2
				GameManager.spaceshipHp = 5000;
				PlayerPrefs.SetInt ("spaceshipHp", 5000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 3:	//spaceship 3
				GameManager.spaceshipHp = 8000;
				PlayerPrefs.SetInt ("spaceshipHp", 8000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 4: //spaceship 4
				GameManager.spaceshipHp = 20000;
				PlayerPrefs.SetInt ("spaceshipHp", 20000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 5: //spaceship 5
				GameManager.spaceshipHp = 50000;
				PlayerPrefs.SetInt ("spaceshipHp", 50000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 6: //spaceship 6
				GameManager.spaceshipHp = 70000;
				PlayerPrefs.SetInt ("spaceshipHp", 70000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 7: //spaceship 7
				GameManager.spaceshipHp = 100000;
				PlayerPrefs.SetInt ("spaceshipHp", 100000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			default :
				
				Debug.Log ("default");				
				break;
			
			
			
			}
		
		}


	}

}
