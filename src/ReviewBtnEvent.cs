using UnityEngine;

/// <summary>
/// One-time store review button that grants 10 crystals.
/// </summary>
public class ReviewBtnEvent : MonoBehaviour
{
    public GameObject reviewBtn;

    public void ClickReviewBtn () {
		// 클릭하면 review 페이지로 넘어감.
        // 무조건 끔.
        if (GameManager.showReviewNum == 0)
        {
            reviewBtn.SetActive(false);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.weight.universalrich");

            // 코인 10개 증가.
            GameManager.myCristalNum += 10;
            PlayerPrefs.SetInt("mycristalnum", GameManager.myCristalNum);

            // 한번 평가했으니까 더이상 보여주지 않도록 설정
            GameManager.showReviewNum = 1;
            PlayerPrefs.SetInt("showreviewnum", 1);
        }
	}
}
