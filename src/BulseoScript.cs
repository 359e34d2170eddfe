/*
 * Drives one unit from the shared MonsterScript.startAttack flag. While the flag is set, it shows
 * the attack sprite and, at most once a second, subtracts GameManager.UnitPower_bulseo from
 * MonsterScript.monsterHp and sets GameManager.isAttack. Otherwise it shows the wait sprite and
 * stops the audio.
 */
using UnityEngine;

public class BulseoScript : MonoBehaviour {

	private UISprite BulseoSprite;
	
	private float nexttime;
	private float starttime;
	
	private AudioSource unitaudio;
	public AudioClip unitclip;

	// Use this for initialization
	void Start () {
		BulseoSprite= GetComponent<UISprite>();
		BulseoSprite.atlas.name = "CharacterAtlas";
			
		nexttime= 0.0f;
		starttime= Time.time;
		
		unitaudio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if ( MonsterScript.startAttack == true ) {

			BulseoSprite.spriteName= "ver-seo!_attack";
			
			// starttime is set in Start and after each hit, not when an attack begins, so after a
			// long idle spell the first hit lands on the first attacking frame.
			var diff = Time.time - starttime;
			
			if(diff > 1.0f)
			{
				StartAttackEffect();
				starttime = Time.time;
				
				GameManager.isAttack= true;
			}
			
		} else {
			BulseoSprite.spriteName= "ver-seo!_wait";
			
			unitaudio.Stop ();
		}
	}
	
	void StartAttackEffect() {

		MonsterScript.monsterHp-= GameManager.UnitPower_bulseo;
		
		unitaudio.PlayOneShot(unitclip);
	}
}
