using UnityEngine;

/// <summary>
/// Shows the review button once the app has run longer than 60 seconds and no review has been
/// marked.
/// </summary>
public class ReviewController_Script : MonoBehaviour
{
    private float startTime;
    private float currentTime;
    public GameObject reviewBtn; // 평가 버튼

    // Use this for initialization
    void Start () {
        reviewBtn.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
        // realtimeSinceStartup counts from app launch and ignores timeScale, so a paused game
        // still reaches 60s.
        currentTime = Time.realtimeSinceStartup;

        if (GameManager.showReviewNum <= 0 && currentTime > 60.0f)
        {
            // This runs every frame, so the button comes back after being hidden unless
            // GameManager.showReviewNum is above 0.
            reviewBtn.SetActive(true);
        }
	}
}
