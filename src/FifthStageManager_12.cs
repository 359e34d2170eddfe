using UnityEngine;
using System.Collections;

/// <summary>
/// Same flow as the stage before, keyed on "clearstage5-12"; only the enemy health differs.
/// </summary>
public class FifthStageManager_12 : MonoBehaviour
{

    public	GameObject	completeStage;
	public	GameObject	NextStage;
	public	GameObject	clearMark;

	public static	int	clearStageBool05_12;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_12 = PlayerPrefs.GetInt ("clearstage5-12",0);

		// Shared enemy health is reset on every start, so a fight always begins from full.
		GameManager.enemyHp = 232817;

	}

    // Update is called once per frame
    void Update()
    {
		// Stays true once set, so saving and starting the coroutine happen again every frame.
		if(clearStageBool05_12 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-12",1);
			StartCoroutine(GoNextStage());
		}
    }

	IEnumerator GoNextStage(){
		yield return new WaitForSeconds(0.1f);

		NextStage.SetActive(true);

	}		
}
