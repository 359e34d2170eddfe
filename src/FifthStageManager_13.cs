using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Handles "clearstage5-13" with its own enemy health.
/// </summary>
public class FifthStageManager_13 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_13;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_13 = PlayerPrefs.GetInt ("clearstage5-13",0);

		// Resets the shared enemy health on each start; earlier damage is discarded.
		GameManager.enemyHp = 241601;

	}

    // Update is called once per frame
    void Update()
    {
		// Once set this never clears here, so the save and coroutine start repeat every frame.
		if(clearStageBool05_13 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-13",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
