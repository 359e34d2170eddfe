/*
 * Moves a worker sprite back and forth between two points with chained TweenPosition legs, and
 * banks resources when it arrives at CommandCenter1 after touching WaterBox. A mouse press on
 * anything tagged other than "button" or "monster" switches to the faster timing and sprite, and
 * releasing the press restores the slow timing. New timings only take effect when the next leg
 * starts, because each leg reads tpDuration and tpDelay when it begins.
 */
using UnityEngine;

public class ScvalMove_Script : MonoBehaviour
{

    /// <summary>
    /// Replaced on each leg by the tween that TweenPosition.Begin returns.
    /// </summary>
    TweenPosition tp;
    /// <summary>
    /// Set on touching WaterBox and cleared on delivery, so a pass by CommandCenter1 pays out only
    /// after a WaterBox visit.
    /// </summary>
    private bool GetWater = false;

    // 이동시간
    float tpDuration;
    // 이동시간 사이의 간격
    float tpDelay;

    // 스프라이트
    private UISprite scvSprite;

    AudioSource touchsound;
    public AudioClip touchclip;

    string objname;

    // Use this for initialization
    void Start()
    {

        // 초기 위치 올려놔
        gameObject.transform.localPosition = new Vector3(-110.0f, -22.0f, 0.0f);

        // 스프라이트 초기화
        scvSprite = GetComponent<UISprite>();
        // Assigns a name to the atlas object the sprite refers to.
        scvSprite.atlas.name = "CharacterAtlas";
        // 돈을 아직 안 먹엇음
        GetWater = false;

        // 걷는 속도 처음에는 느려
        tpDuration = 1.2f;
        // 걸을 때 딜레이
        tpDelay = 0.3f;

        // TweenPosition이 반복하면서 하면 pingpong
        tp = TweenPosition.Begin(gameObject, tpDuration, new Vector3(-20.0f, -128.0f, 0.0f));
        // When this leg ends, ReverseMove runs. ReverseMove and FinishReverse then keep calling
        // each other, so the walk loops indefinitely.
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "ReverseMove";

        objname = gameObject.name;

        // Only the object named "Scval" keeps its AudioSource. Any other name has its AudioSource
        // removed, so that object makes no touch sound.
        if (objname == "Scval")
        {
            touchsound = GetComponent<AudioSource>();
        }
        else // ghost
        {
            touchsound = GetComponent<AudioSource>();
            Destroy(touchsound);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The result is ignored: a miss leaves hit.collider null, which falls through to the
            // slow timing below.
            Physics.Raycast(ray, out hit);

            if (hit.collider != null && hit.collider.tag != null)
            {
                Debug.Log("ray hit : " + hit.collider.tag);

                // collider가 버튼이라면?
                if (hit.collider.tag != "button" && hit.collider.tag != "monster")
                {
                    // 만약 버튼이 아니라면
                    // 속도 올림
                    tpDuration = 0.4f; // 1.0 -> 0.4 원본은 0.6
                    // These faster values apply from the next leg, since the running tween keeps
                    // its own duration.
                    tpDelay = 0.1f; // 0.3 -> 0.1
                                    // spriteName도 고쳐
                    scvSprite.spriteName = "scval_fast";
                    // The name is tested first, so touchsound is never read on objects whose
                    // AudioSource was destroyed. The sound is skipped while a previous one is
                    // still playing.
                    if (objname == "Scval" && !touchsound.isPlaying)
                    {
                        touchsound.PlayOneShot(touchclip);
                    }
                }
                else
                {
                    // 버튼이면?
                    tpDuration = 1.2f;
                    tpDelay = 0.3f;
                }

            }
            else
            {
                // A click that hits nothing uses the slow timing.
                tpDuration = 1.2f;
                tpDelay = 0.3f;
            }



        }
        else if (Input.GetMouseButtonUp(0))
        {
            // 원래대로 되돌림
            scvSprite.spriteName = "scval";
            // Releasing the mouse restores the normal sprite and slow timing, whatever the press
            // hit.
            tpDuration = 1.2f;
            tpDelay = 0.3f;
        }
    }

    /*
	 * 방향 변경
	 * */
    private void ReverseMove()
    {
        // 반대방향
        transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
        // Flipping the x scale mirrors the sprite for the return trip to (-140, -22).
        tp = TweenPosition.Begin(gameObject, tpDuration, new Vector3(-140.0f, -22.0f, 0.0f));
        // The pause before this leg comes from tpDelay: 0.3 at normal speed, 0.1 while sped up.
        tp.delay = tpDelay;
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "FinishReverse";
    }

    /*
	 * 방향 바꾼 다음, 다시 원래방향으로
	 * */
    private void FinishReverse()
    {
        // Restores facing and starts the outward leg again, with ReverseMove as its callback.
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        tp = TweenPosition.Begin(gameObject, tpDuration, new Vector3(-20.0f, -128.0f, 0.0f));
        tp.eventReceiver = this.gameObject;
        tp.callWhenFinished = "ReverseMove";
    }

    // 충돌 순간 호출
    void OnTriggerEnter(Collider col)
    {

        // 만약 돈을 향하고 있었다면
        if (col.gameObject.name == "WaterBox")
        {
            // The collider's name decides this, not its tag.
            GetWater = true;
        }

        // 본진에 도착했다면
        if (col.gameObject.name == "CommandCenter1" && GetWater == true)
        {
            // 최대치를 넘으면 늘어나지 않음.
            if (GameManager.TotalWater > 180000000000000000UL)
            {
                GameManager.TotalWater = GameManager.TotalWater;
            }
            else
            {
                // For example, a TotalWater of 1000 with a ScvalWater of 50 becomes 1050 and is
                // saved as "1050". The cap is checked before adding, so a single delivery can end
                // slightly above the cap.
                GameManager.TotalWater += GameManager.ScvalWater;
                PlayerPrefs.SetString("totalwater", "" + GameManager.TotalWater);
            }

            // Cleared in both branches, so the next payout needs another WaterBox touch.
            GetWater = false;

        }

    }
}
