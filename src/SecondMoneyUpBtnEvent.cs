/*
 * For 5 cristals, this shows secondUpObj and multiplies GameManager.SecondWater by 10 for ten
 * seconds, saving the reduced cristal count. The static clickbtn blocks repeat purchases until the
 * coroutine divides the value back.
 */
using UnityEngine;
using System.Collections;

public class SecondMoneyUpBtnEvent : MonoBehaviour {

	public GameObject secondUpObj;
	
	public static bool clickbtn;
	
	public void ClickSecondMoneyUpBtn()
	{
		if( GameManager.myCristalNum >= 5 && clickbtn == false ) {
			
			secondUpObj.SetActive( true );

			GameManager.SecondWater *= 10;
			
			GameManager.myCristalNum -= 5;
			
			PlayerPrefs.SetInt("mycristalnum", GameManager.myCristalNum );
			
			clickbtn = true;

			// The reset runs ten seconds later and undoes exactly one multiplication by 10, then
			// re-enables the button.
			StartCoroutine( SetFalseInSecond( 10.0f ) );
			
		}
	}

	IEnumerator SetFalseInSecond( float second )
	{
		yield return new WaitForSeconds( second );
		
		secondUpObj.SetActive( false );

		GameManager.SecondWater /= 10;
		
		clickbtn = false;
		
	}
}
