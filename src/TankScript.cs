/*
 * While MonsterScript.startAttack is set, the tank shows its attack sprite and, at most once a
 * second, subtracts GameManager.UnitPower_tank from MonsterScript.monsterHp, plays its clip and
 * sets GameManager.isAttack. Otherwise it shows the wait sprite and stops its audio.
 */
using UnityEngine;

public class TankScript : MonoBehaviour {
	
	private UISprite TankSprite;
	
	private float nexttime;
	private float starttime;
	
	private AudioSource unitaudio;
	public AudioClip unitclip;

	// Use this for initialization
	void Start () {
		TankSprite= GetComponent<UISprite>();
		TankSprite.atlas.name = "CharacterAtlas";
		
		nexttime= 0.0f;
		starttime= Time.time;
		
		unitaudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if ( MonsterScript.startAttack == true ) {
			
			TankSprite.spriteName= "si-da tank _attack";
			
			// A hit needs more than one second since the last hit or since Start, and each hit
			// resets the timer.
			var diff = Time.time - starttime;
			
			if(diff > 1.0f)
			{
				StartAttackEffect();
				starttime = Time.time;
				
				GameManager.isAttack= true;
			}
			
		} else {
			
			TankSprite.spriteName= "si-da tank _wait";
			
			unitaudio.Stop ();
		}
	}
	
	void StartAttackEffect() {

		MonsterScript.monsterHp-= GameManager.UnitPower_tank;
		
		unitaudio.PlayOneShot(unitclip);
	}
}
