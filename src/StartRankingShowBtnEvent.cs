using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames; // 이걸 추가해준다.

/// <summary>
/// Opens the Google Play Games leaderboard UI when its button is clicked.
/// </summary>
public class StartRankingShowBtnEvent : MonoBehaviour
{
	void Awake()
	{
		// Makes the Play Games platform the active Social implementation, so the cast in
		// ClickShowRankBtn holds.
		PlayGamesPlatform.Activate();
	} 

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void ClickShowRankBtn () 
	{
		// Authentication runs first; the leaderboard is shown only after sign-in succeeds, and a
		// failed sign-in shows nothing.
		Social.localUser.Authenticate ((bool success) => {
			if(success) // 만약 성공됐다면, 
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");
		});
	}
}
