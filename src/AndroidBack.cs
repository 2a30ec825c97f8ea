/*
 * On Escape (the Android back key) only the first enabled flag acts: a quit popup, a back popup
 * that also pauses, or loading the scene named in loadlevel.
 */
using UnityEngine;

public class AndroidBack : MonoBehaviour {

	public GameObject PopUpQuit;
	public GameObject PopUpText;
	public bool enabled_quit = false;
	public bool enabled_backPopUp = false;
	public bool enabled_back = false;
	public string loadlevel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			if(enabled_quit)
			{
				PopUpText.guiText.text = "Quit Game";
				PopUpQuit.SetActive(true);
			}
			else if(enabled_backPopUp)
			{
				PopUpText.guiText.text = "Back to previous scene?";
				PopUpQuit.SetActive(true);
				// Only the back popup freezes time, by setting timeScale to 0.
				Time.timeScale = 0;
			}
			else if(enabled_back)
			{
				Application.LoadLevel(loadlevel);
			}
			
			
		}
	}
}
