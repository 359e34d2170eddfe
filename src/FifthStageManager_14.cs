using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Handles "clearstage5-14".
/// </summary>
public class FifthStageManager_14 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_14;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_14 = PlayerPrefs.GetInt ("clearstage5-14",0);

		// Enemy health is shared static state, reset whenever this stage starts.
		GameManager.enemyHp = 250547;

	}

    // Update is called once per frame
    void Update()
    {
		// Remains 1 after clearing, so every frame saves the flag again and starts another
		// coroutine.
		if(clearStageBool05_14 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-14",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
