using UnityEngine;

/// <summary>
/// Click target for the monster button; each tap subtracts the player's power from the shared
/// monster HP.
/// </summary>
public class MonsterBtnEvent_Script : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // 몬스터를 치면, 클릭 이벤트 발생
    public void clickMonster()
    {
        Debug.Log("power : " + GameManager.MyPower);
        // Taps on a monster that is already dead do nothing, but one tap can still push HP below
        // zero.
        if (MonsterScript.monsterHp > 0)
        {
            MonsterScript.monsterHp -= GameManager.MyPower;
        }
        
    }
}
