using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Boss stage: has no next stage to open, instead shows a completion window only on the first
/// clear.
/// </summary>
public class FifthStageManager_17 : MonoBehaviour
{
    public	GameObject	completeStage;
	public	GameObject	completeAlarm;
	public	GameObject	WarAnimation;
	public	GameObject	playerAlarm;
	public	GameObject	enemyAlarm;
	public	GameObject	clearMark;

	public	static	int	clearStageBool05_17;

	private	int	showAlarmNum05;

    // Start is called before the first frame update
    void Start()
    {
		clearStageBool05_17 = PlayerPrefs.GetInt ("clearstage5-17",0);

		GameManager.enemyHp = 350000;

		// Saved flag keeps the completion window from showing again on later visits.
		showAlarmNum05 = PlayerPrefs.GetInt ("showalarmnum05",0);
	}

    // Update is called once per frame
    void Update()
    {
		if(clearStageBool05_17 == 1){
			completeStage.SetActive(false);
			clearMark.SetActive(true);

			PlayerPrefs.SetInt ("clearstage5-17",1);
			// Started every frame while cleared; the flag check inside stops repeated windows
			// once the first has started.
			StartCoroutine(ShowCompleteAlarm());
		}
    }

	IEnumerator ShowCompleteAlarm(){
		// The flag is set before the 1.5 s wait, so coroutines started during it skip the body.
		if(showAlarmNum05 == 0){			//보스 스테이지를 처음 깼을 때만 완료창을 보여준다.
			showAlarmNum05 = 1;
			yield return new WaitForSeconds(1.5f);
			WarAnimation.SetActive(false);
			playerAlarm.SetActive(false);
			enemyAlarm.SetActive(false);
			completeAlarm.SetActive(true);

			PlayerPrefs.SetInt ("showalarmnum05",showAlarmNum05);
		}
	}
}
