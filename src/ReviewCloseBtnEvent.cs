using UnityEngine;

/// <summary>
/// Closes the review prompt and marks it as handled, with the same persisted flag the review button
/// sets.
/// </summary>
public class ReviewCloseBtnEvent : MonoBehaviour {
    public GameObject reviewBtn;

    public void clickReviewCloseBtn () {
        // 클릭하면
        // 여기서 그냥 꺼버림.
        reviewBtn.SetActive(false);

        // 닫기버튼공간을 클릭해도 다신 안 뜨도록 설정.
        GameManager.showReviewNum = 1;
        PlayerPrefs.SetInt("showreviewnum", 1);
    }
}
