/*
 * Picks a town scene from the stored map ID at start. A touch beginning over this object's GUI
 * texture, or a mouse press, then runs a transition: a brief pressed image, an optional click
 * sound and fade with waits, then the scene load. A flag keeps repeated presses from overlapping.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackTownButton : MonoBehaviour
{
	private StoreData storedata;
	public Texture[] activatebutton;
	public string sceneName = "Town";
	public bool enableFade;
	public bool enableSound;
	private  bool spamlock;
	
	public virtual void Start()
	{
		// An object named "XmlStorage" with a StoreData component must exist when Start runs.
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		// IDs of zero or below give the market town. IDs above 7 keep the inspector value, so 9
		// keeps "Town" by default.
		if(storedata.CurrentMapID <= 1)
		{
			sceneName = "Town01_Market";
		}
		else if (storedata.CurrentMapID == 2)
		{
			sceneName = "Town02_Dungeon";
		}
		else if (storedata.CurrentMapID == 3)
		{
			sceneName = "Town03_Desert";
		}
		else if (storedata.CurrentMapID == 4)
		{
			sceneName = "Town04_Port";
		}
		else if (storedata.CurrentMapID == 5)
		{
			sceneName = "Town05_Arena";
		}
		else if (storedata.CurrentMapID == 6)
		{
			sceneName = "Town06_Grave";
		}
		else if (storedata.CurrentMapID == 7)
		{
			sceneName = "Town07_Castle";
		}
	}
	
	public virtual void Update()
	{
		// Every touch that begins on the texture starts a coroutine, but the lock makes extra ones
		// do nothing.
		if(GetComponent<GUITexture>().enabled && Input.touchCount > 0)
		{
			for (int i = 0; i < (Input.touchCount); i++)
			{
				Touch touch;
				touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
				{
					StartCoroutine(TransitionScene());
				}
			}
		}
	}
	
	public virtual void OnMouseDown()
	{
		StartCoroutine(TransitionScene());
	}
	
	public virtual IEnumerator TransitionScene()
	{
		// Setting timeScale to 1 first lets the WaitForSeconds delays elapse even if the game was
		// paused.
		Time.timeScale = 1;
		if(!(spamlock))
		{
			// The lock covers the pressed image, the sound and fade waits and the scene load.
			spamlock = true;
			// activatebutton needs two or more entries: index 1 is the pressed look and index 0
			// the normal one.
			gameObject.guiTexture.texture = activatebutton[1];
			yield return new WaitForSeconds(0.1f);
			gameObject.guiTexture.texture = activatebutton[0];
			if(enableSound)
			{
				SoundManager soundmanager;
				soundmanager = (GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager);
				soundmanager.ClickConfirmSfx();
				yield return new WaitForSeconds(0.5f);
			}
			if(enableFade)
			{
				FadingGeneric fadinggeneric;
				fadinggeneric = (GameObject.Find("FadingGeneric").GetComponent("FadingGeneric") as FadingGeneric);
				fadinggeneric.fadeOn = true;
				fadinggeneric.StartFade();
				yield return new WaitForSeconds(1);
			}
			Application.LoadLevel(sceneName);
			spamlock = false;
		}
	}
	
	public virtual void OnDisable()
	{
		// A button hidden during its waits stops its transition; it can be pressed again when shown.
		spamlock = false;
	}
}
