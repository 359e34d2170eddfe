using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames; // 이걸 추가해준다.

/// <summary>
/// Reports the saved "secondwater" value to the leaderboard once, when the scene starts.
/// </summary>
public class WatercraftRanking_Script : MonoBehaviour
{
	private long score;

	void Awake()
	{
		// Activation must run before Start so that Social.localUser refers to Play Games.
		PlayGamesPlatform.Activate();
	} 

	// Use this for initialization
	void Start () 
	{
        // 점수를 얻어보자..
		score = System.Convert.ToInt64(PlayerPrefs.GetString("secondwater", "500"));
		Debug.Log("score : " + score);
        // The score is read before sign-in and sent only when authentication succeeds; a failed
        // report is ignored.
        Social.localUser.Authenticate((bool success) => {
            if (success) // authenticate가 성공된다면, 현재 로그인 유저가 플레이어가 됨
            {
                Debug.Log("secondwater : " + score);
                // 리더보드 점수를 score만큼 갱신한다.
                Social.ReportScore(score, "YOUR_LEADERBOARD_ID", (bool succeed) =>
                {
                });
            }
        });
	}

}
