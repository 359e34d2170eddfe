/*
 * For 5 cristals, this shows ScvUpObj and multiplies GameManager.ScvalWater by 10 for ten seconds,
 * saving the reduced cristal count. The static clickbtn blocks another purchase until the
 * coroutine undoes the boost.
 */
using UnityEngine;
using System.Collections;

public class ScvMoneyUpBtnEvent : MonoBehaviour {
	
	public GameObject ScvUpObj;
	
	public static bool clickbtn;
	
	public void ClickScvMoneyUpBtn()
	{
		if( GameManager.myCristalNum >= 5 && clickbtn == false ) {

			ScvUpObj.SetActive( true );
			
			GameManager.ScvalWater *= 10;
			
			GameManager.myCristalNum -= 5;
			
			PlayerPrefs.SetInt("mycristalnum", GameManager.myCristalNum );
			
			clickbtn = true;

			// The coroutine divides by the same factor of 10 and clears clickbtn, so the boosts
			// can't stack.
			StartCoroutine( SetFalseInSecond( 10.0f ) );
			
		}
	}
	
	IEnumerator SetFalseInSecond( float second )
	{
		yield return new WaitForSeconds( second );
		
		ScvUpObj.SetActive( false );
		
		GameManager.ScvalWater /= 10;

		clickbtn = false;
	}
}
