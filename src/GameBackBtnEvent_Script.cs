using UnityEngine;

public class GameBackBtnEvent_Script : MonoBehaviour {

	public GameObject ExitObj;

	// Use this for initialization
	void Start () {

		ExitObj.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// back btn event
		if (Application.platform == RuntimePlatform.Android) 
		{
			// Android only. GetKey is true on every frame the key is held, so the prompt is
			// re-shown each frame.
			if(Input.GetKey(KeyCode.Escape))
			{
				ExitObj.SetActive(true);
			}
		}
	}


}
