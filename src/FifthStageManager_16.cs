using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Handles "clearstage5-16".
/// </summary>
public class FifthStageManager_16 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_16;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_16 = PlayerPrefs.GetInt ("clearstage5-16",0);

		// Resets the shared enemy health each time the stage starts.
		GameManager.enemyHp = 268929;
	}

    // Update is called once per frame
    void Update()
    {
		// Stays true after clearing, so the save and coroutine repeat each frame.
		if(clearStageBool05_16 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-16",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
