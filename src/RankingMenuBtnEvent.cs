/*
 * Activates Google Play Games as the social platform in Awake; a click signs in, reports the saved
 * income as a leaderboard score, and opens the leaderboard screen.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class RankingMenuBtnEvent : MonoBehaviour {
    long score = 0;
    static System.Action<bool> oc;

	void Awake() {
        PlayGamesPlatform.Activate();
    }

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    public void ClickrankingMenuBtn()
    {
        score = System.Convert.ToInt64(PlayerPrefs.GetString("secondwater", "500"));
        Debug.Log("score : " + score);

        // Sign-in completes asynchronously; the leaderboard screen is requested right after this
        // call, not after the score report.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("secondwater : " + score);
                Social.ReportScore(score, "LEADERBOARD_ID_PLACEHOLDER", (bool succeed) =>
                {
                });
            }
        });

        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");

        Debug.Log("success leaderboard");
    }
}
