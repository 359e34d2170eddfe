using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Handles "clearstage5-15".
/// </summary>
public class FifthStageManager_15 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_15;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_15 = PlayerPrefs.GetInt ("clearstage5-15",0);

		// Shared enemy health is set again each start, dropping any earlier damage.
		GameManager.enemyHp = 259657;
	}

    // Update is called once per frame
    void Update()
    {
		// Condition stays true after a clear, so work below repeats every frame.
		if(clearStageBool05_15 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-15",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
