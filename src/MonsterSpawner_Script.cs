/*
 * Spawns at most one monster per tick. Each tick checks MonsterScript.liveMonster, and when no
 * monster is alive it instantiates one prefab chosen by the level band of
 * CommandInfo_Script.commandCurrentLevel.
 */
using UnityEngine;

public class MonsterSpawner_Script : MonoBehaviour {

	public GameObject zergling;
	public GameObject redhoodoora;
	public GameObject hahoetalrisk;
	public GameObject rocker;
	public GameObject ulderarisk;
	public GameObject gozilrut;
	public GameObject dragoondo;
	public GameObject dakktempler;
	public GameObject reaverduck;
	public GameObject queencar;

	// Use this for initialization
	void Start () {
		// The first check runs after 0.1 seconds and then every 60 seconds. Once liveMonster turns
		// false, the next monster waits for the next tick, which can take up to a minute.
		InvokeRepeating("SpawnMonster", 0.1f, 60.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void SpawnMonster()
	{
		if ( MonsterScript.liveMonster == false ) {

			// The bands are 1–30 zergling, 31–80 gozilrut, 81–150 redhoodoora, 151–200 rocker,
			// 201–250 dragoondo, 251–300 hahoetalrisk, 301–350 dakktempler, 351–380 reaverduck and
			// 381–420 queencar. For example, level 95 gives redhoodoora.
			if ( CommandInfo_Script.commandCurrentLevel > 0 && CommandInfo_Script.commandCurrentLevel < 31 ) {
				Instantiate(zergling);
				
			} else if ( CommandInfo_Script.commandCurrentLevel >= 31 && CommandInfo_Script.commandCurrentLevel < 81 ) {
				Instantiate(gozilrut);
				
			} else if ( CommandInfo_Script.commandCurrentLevel >= 81 && CommandInfo_Script.commandCurrentLevel < 151 ) {
				Instantiate(redhoodoora);
				
			} else if ( CommandInfo_Script.commandCurrentLevel >= 151 && CommandInfo_Script.commandCurrentLevel < 201 ) {
				Instantiate(rocker);

			} else if ( CommandInfo_Script.commandCurrentLevel >= 201 && CommandInfo_Script.commandCurrentLevel < 251 ) {
				Instantiate(dragoondo);

			} else if ( CommandInfo_Script.commandCurrentLevel >= 251 && CommandInfo_Script.commandCurrentLevel < 301 ) {
				Instantiate(hahoetalrisk);

			} else if ( CommandInfo_Script.commandCurrentLevel >= 301 && CommandInfo_Script.commandCurrentLevel < 351 ) {
				Instantiate(dakktempler);
				
			} else if ( CommandInfo_Script.commandCurrentLevel >= 351 && CommandInfo_Script.commandCurrentLevel < 381 ) {
				Instantiate(reaverduck);

			} else if ( CommandInfo_Script.commandCurrentLevel >= 381 && CommandInfo_Script.commandCurrentLevel < 421 ) {
				Instantiate(queencar);
				
			} else {
				Instantiate(ulderarisk);
			}

		}
	}
}
