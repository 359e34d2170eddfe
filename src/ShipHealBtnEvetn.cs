/*
 * Repairs the ship to full energy for five crystals, choosing the full value by
 * GameManager.CurrentShipGrade. Both the new energy and the crystal count are written to
 * PlayerPrefs.
 */
using UnityEngine;

public class ShipHealBtnEvetn : MonoBehaviour {



	public void ClickSpipHealBtn(){
		
		//mycristal num >= 5 이면 수리

		if (GameManager.myCristalNum >= 5) {

			switch (GameManager.CurrentShipGrade) {
			
			case 0 : 
				
				// Grade 0 means no ship: it only logs, and no crystals are spent.
				Debug.Log ("no ship");
				
				break;
			
			case 1: //spaceship 1
				// Full HP per grade: 2500, 5000, 10000, 23000, 55000, 85000 and 150000 for grades 1
				// to 7.
				GameManager.spaceshipHp = 2500;
				PlayerPrefs.SetInt ("spaceshipHp", 2500);
				// Example: with 12 crystals, a grade 1 ship returns to 2500 energy and 7 crystals
				// remain.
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
				GameManager.spaceshipHp = 10000;
				PlayerPrefs.SetInt ("spaceshipHp", 10000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 4: //spaceship 4
				GameManager.spaceshipHp = 23000;
				PlayerPrefs.SetInt ("spaceshipHp", 23000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 5: //spaceship 5
				GameManager.spaceshipHp = 55000;
				PlayerPrefs.SetInt ("spaceshipHp", 55000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 6: //spaceship 6
				GameManager.spaceshipHp = 85000;
				PlayerPrefs.SetInt ("spaceshipHp", 85000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			case 7: //spaceship 7
				GameManager.spaceshipHp = 150000;
				PlayerPrefs.SetInt ("spaceshipHp", 150000);
				GameManager.myCristalNum -= 5;
				PlayerPrefs.SetInt ("mycristalnum", GameManager.myCristalNum);
				break;
			
			default :
				
				// Grades above 7 or below 0 only log, and energy and crystals stay unchanged.
				Debug.Log ("default");				
				break;
			
			
			
			}
		
		}


	}

}
