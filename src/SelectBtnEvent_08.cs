using UnityEngine;



public class SelectBtnEvent_08 : MonoBehaviour
{

    public GameObject WarAniObj;

    public GameObject playerAlarm;
    public GameObject enemyAlarm;
    private PlayerAlarmControl_script playeralarmScript;
    private EnemyAlarmControl_Script enemyalarmScript;


    public GameObject loseAlarm;



    // Use this for initialization
    void Start()
    {

        // Both controllers are looked up by exact name, so they must exist and be active when
        // Start runs; GameObject.Find skips inactive objects.
        playeralarmScript = GameObject.Find("PlayerAlarmController").GetComponent<PlayerAlarmControl_script>();
        enemyalarmScript = GameObject.Find("EnemyAlarmController").GetComponent<EnemyAlarmControl_Script>();

    }//Start()..


    // Update is called once per frame
    void Update()
    {

    }//Update()..


    public void ClickSelectBtn08()
    {

        // Unit powers add only a hundredth of their sum, truncated: MyPower 50, spaceshipPower 30
        // and units summing 250 give 50 + 30 + 2 = 82.
        GameManager.totalPower = GameManager.MyPower + GameManager.spaceshipPower + (int)((GameManager.UnitPower_marine + GameManager.UnitPower_bulseo + GameManager.UnitPower_goliyat + GameManager.UnitPower_tank) * 0.01);
        Debug.Log("totalPower : " + GameManager.totalPower);


        //stage8적의 전투력 '계급장 없음' 으로 고정~!!
        GameManager.enemyPower = 670;



        //전투발생!! 
        WarAniObj.SetActive(true);




        ShowPlayerLabel(); //플레이어 알람 정보 처리!!



        // Runs only while the enemy has HP left, so the enemy does not strike on the click that
        // drops its HP to 0 or below.
        if (GameManager.enemyHp > 0) ShowEnemyLabel(); //적 알람 정보 처리!!



    }//ClickSelectBtn08()...




    //플레이어 알람 정보 처리...
    void ShowPlayerLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);


        //1. 적이 회피했을 경우...
        int enemyDodgePro = 1;  //1%의 회피확률...
        int randNumPro = Random.Range(0, 100); //랜덤하게 0 ~ 99사이의 값을 반환!!


        // Random.Range(0, 100) gives 0 to 99 and the test is inclusive, so rolls 0 and 1 both
        // dodge; a dodge changes no HP.
        if (randNumPro <= enemyDodgePro)
        {
            enemyalarmScript.AvoidEnemy();
        }
        else
        {//2. 적이 회피안한 경우...


            //우주선의 치명타 발생확률을 변수에 할당!! 
            int playerCritical = GameManager.spaceshipCritical;

            //우주선이 치명타 발생했는지 체크합니다!!   
            int randPlayerCri = Random.Range(0, 100);

            // Crits on rolls 0 through spaceshipCritical, so even 0 crits on roll 0. Damage is
            // power times a 1 to 2 float, tripled on a crit, truncated: totalPower 100 and 1.5
            // deal 450, else 150. The label repeats the expression, so it matches the HP lost.
            if (randPlayerCri <= playerCritical)
            {//우주선이 치명타공격에 성공한 경우...
             //데미지 = 우주선 데미지 * 1~2 * 치명타 3배... 

                float myDamage = Random.Range(1f, 2f);

                //HP = HP - 데미지  => 이런 형태로 갈 수 있도록...            
                GameManager.enemyHp -= (int)(GameManager.totalPower * myDamage * 3f);

                //적의 데미지(HP)를 출력하는 레이블 숫자 정보 셋팅~!!           
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * myDamage * 3f);


                //만약 적의 HP가 0보다 작거나 같다면?
                if (GameManager.enemyHp <= 0 && FirstStageManager_08.clearStageBool01_8 == 0)
                {
                    // Reached when this hit leaves enemy HP at or below 0. The reward is saved as
                    // a string under "secondwater", so read it back with GetString.
                    FirstStageManager_08.clearStageBool01_8 = 1;

                    //1스테이지 8번째 임무 클리어 상금~!!
                    GameManager.SecondWater += 3300;

                    //획득한 상금을 저장 => PlayerPrefs.
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);


                }





                //치명타 공격에 성공했을 경우~!!
                enemyalarmScript.CriticalHitEnemy();



            }
            else
            {//우주선이 치명타공격에 실패한 경우


             //데미지 = 우주선 데미지 * 랜덤으로 1~2...            
                float myDamage = Random.Range(1f, 2f);

                //HP = HP - 데미지  => 이런 형태로 갈 수 있도록...
                GameManager.enemyHp -= (int)(GameManager.totalPower * myDamage);

                //적의 데미지(HP)를 출력하는 레이블 숫자 정보 셋팅~!!
                enemyalarmScript.enemyDamageLabelNum = (int)(GameManager.totalPower * myDamage);


                //만약 적의 HP가 0보다 작거나 같다면?
                if (GameManager.enemyHp <= 0 && FirstStageManager_08.clearStageBool01_8 == 0)
                {
                    FirstStageManager_08.clearStageBool01_8 = 1;

                    //1스테이지 8번째 임무 클리어 상금~!!
                    GameManager.SecondWater += 3300;

                    //획득한 상금을 저장 => PlayerPrefs.
                    PlayerPrefs.SetString("secondwater", "" + GameManager.SecondWater);


                }

                enemyalarmScript.HitEnemy();

            }



        }//if.. else문...



    }//ShowPlayerLabel()..



    //적 알람 정보 처리...
    void ShowEnemyLabel()
    {
        playerAlarm.SetActive(true);
        enemyAlarm.SetActive(true);


        //1. 플레이어 우주선이 회피했을 경우...
        //우주선의 회피 확률을 변수에 할당!!
        int playerDodgePro = GameManager.spaceshipDodge;
        int randNumPro = Random.Range(0, 100); //랜덤하게 0 ~ 99사이의 값을 반환!!


        // Also inclusive: spaceshipDodge 10 dodges on rolls 0 to 10, 11 in 100.
        if (randNumPro <= playerDodgePro)
        {
            playeralarmScript.AvoidPlayer();
        }
        else
        {//2. 플레이어 우주선이 회피안한 경우...


            //적의 치명타 발생확률 => 1%으로 고정!!
            int enemyCritical = 1;

            //적이 치명타 발생했는지 체크합니다!!   
            int randenemyCri = Random.Range(0, 100);

            // Rolls 0 and 1 crit. With enemyPower 670 and a roll of 1.5, a crit deals 3015 and a
            // hit 1005.
            if (randenemyCri <= enemyCritical)
            {//적이 치명타공격에 성공한 경우...
             //데미지 = 적 데미지 * 1~2 * 치명타 3배... 

                float enemyDamage = Random.Range(1f, 2f);

                //HP = HP - 데미지  => 이런 형태로 갈 수 있도록...            
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * enemyDamage * 3f);

                //우주선 HP를 저장하도록 한다!!! => 구매한 우주선 리스트 포맷 => 우주선 HP...
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);


                //만약 우주선 HP(HP)가 0보다 작거나 같다면?
                if (GameManager.spaceshipHp <= 0)
                {
                    // spaceshipHp is saved first, even when negative; a loss then zeroes
                    // buySpaceShipNum in memory and PlayerPrefs before the lose alarm shows.
                    GameManager.buySpaceShipNum = 0;

                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);


                }


                //플레이어의 데미지(HP)를 출력하는 레이블 숫자 정보 셋팅~!!
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyDamage * 3f);


                //치명타 공격에 성공했을 경우~!!
                playeralarmScript.CriticalHitPlayer();



            }
            else
            {//적이 치명타공격에 실패한 경우


             //데미지 = 적 데미지 * 랜덤으로 1~2...            
                float enemyDamage = Random.Range(1f, 2f);

                //HP = HP - 데미지  => 이런 형태로 갈 수 있도록...
                GameManager.spaceshipHp -= (int)(GameManager.enemyPower * enemyDamage);

                //우주선 HP를 저장하도록 한다!!! => 구매한 우주선 리스트 포맷 => 우주선 HP...
                PlayerPrefs.SetInt("spaceshipHp", GameManager.spaceshipHp);


                //만약 우주선 HP(HP)가 0보다 작거나 같다면?
                if (GameManager.spaceshipHp <= 0)
                {
                    GameManager.buySpaceShipNum = 0;

                    PlayerPrefs.SetInt("buySpaceShipNum", 0);

                    loseAlarm.SetActive(true);


                }

                //플레이어의 데미지(HP)를 출력하는 레이블 숫자 정보 셋팅~!!
                playeralarmScript.playerDamageLabelNum = (int)(GameManager.enemyPower * enemyDamage);

                playeralarmScript.HitPlayer();



            }



        }//if.. else문...
    }//ShowEnemyLabel()...



}//class..
