using UnityEngine;
using System.Collections;

/// <summary>
/// Stage screen: loads saved clear flag for "clearstage5-11", sets enemy health, and once cleared
/// swaps in the clear mark and opens the next stage.
/// </summary>
public class FifthStageManager_11 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_11;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_11 = PlayerPrefs.GetInt ("clearstage5-11",0);

		// Overwrites the shared enemy health each time this stage starts, so leftover damage never
		// carries over.
		GameManager.enemyHp = 224195;

	}

    // Update is called once per frame
    void Update()
    {
		// Runs every frame while cleared, so the save and coroutine repeat each frame.
		if(clearStageBool05_11 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-11",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
