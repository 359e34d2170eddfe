using UnityEngine;

/// <summary>
/// Holds the three music sources for other scripts to use; it has no behaviour of its own.
/// </summary>
public class SoundController : MonoBehaviour {


	public AudioSource sound_back;
	public AudioSource sound_warBack;
	public AudioSource sound_warAni;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
