/*
 * Handles a GUITexture button on the world map. A touch or mouse press runs TransitionScene, which
 * shows the pressed texture for 0.1 s, then calls the WorldMapManager action for the first enabled
 * flag and plays a sound. Select-map buttons show their map name from AllData. If StoreData marks
 * the map locked, the button turns black, shows "Locked" and ignores input. Start finds the
 * DataReader, WorldMapManager and SoundManager objects by name.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class bttnmapselect : MonoBehaviour
{

	private AllData alldata;
	
	private WorldMapManager worldmapmanager;
	
	
	private SoundManager soundmanager;

	private string mapName;
	
	/// <summary>
	/// Index 0 is the normal image and index 1 the pressed image, so at least two entries are
	/// needed.
	/// </summary>
	public Texture[] activatebutton;
	
	/// <summary>
	/// mapID counts from 1. Every lookup and manager call uses mapID-1, so mapID 3 reads index 2.
	/// </summary>
	public int mapID;
	
	public GameObject mapText;
	
	public GameObject mapIndicator;
	
	public bool enablePopUp;
	
	public bool enableSelectMap;
	public bool enableChallengeMap;	
	
	public bool enableConfirm;
	
	public bool enableCancel;
	
	public bool enableSwitch01;
	public bool enableSwitch02;
	
	public bool spamlock;
	
	public bool maplock;
	public Texture locktexture;
	
/// <summary>
/// Coroutines stop when the object is deactivated, which can leave spamlock true mid-flash;
/// re-enabling resets it. Locked buttons keep their black look.
/// </summary>
public virtual void OnEnable (){

	if(!maplock){
		gameObject.guiTexture.texture = activatebutton[0];
		spamlock = false;
	}
}

public virtual void Start (){

	alldata = 
		GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		
	worldmapmanager = 
		GameObject.Find("WorldMapManager").GetComponent("WorldMapManager") as WorldMapManager;
		
		
	soundmanager = 
		GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;	
		
		
	// Only select-map buttons read a name and a lock state. Challenge buttons use mapID without a
	// lock check here.
	if(enableSelectMap){
		mapName = alldata.mapName[mapID-1];
		mapText.guiText.text = "" + mapName;
		
		StoreData storeData = 
		GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
		if(storeData.lockMap[mapID-1]){		
			maplock = true;
			mapName = "Locked";
			gameObject.guiTexture.color = Color.black;
			mapText.guiText.text = "" + mapName;	
		}
	}
}

public virtual void Update (){

	if(guiTexture.enabled == true){
		if(Input.touchCount >0){
			// Every new touch that hits the texture starts a coroutine, and spamlock turns any
			// that arrive during the 0.1 s flash into no-ops.
			for (int i = 0; i < Input.touchCount; ++i) {
				Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Began && gameObject.guiTexture.HitTest (touch.position) && !maplock){							
						StartCoroutine (TransitionScene());
					}
				}
		}	
	}
}

public virtual void OnMouseDown (){

	if(!maplock)
	StartCoroutine (TransitionScene());
	
}

public virtual IEnumerator TransitionScene (){

	// spamlock is released after the flash and before the action, so a press right after the flash
	// is accepted again.
	if(!spamlock){
		spamlock = true;
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[0];	
		spamlock = false;
		
		if(mapIndicator)
			mapIndicator.transform.position = gameObject.transform.position;
				
		// Only the first true flag acts, checked in the order select, confirm, cancel, pop-up,
		// challenge, switch 1, switch 2.
		if(enableSelectMap){
			worldmapmanager.SelectMap(mapID-1);	
			soundmanager.ClickNextSfx();
		}
		else if(enableConfirm){
			// Confirm runs as a coroutine owned by this button, so it stops if this button's
			// object is deactivated.
			StartCoroutine(worldmapmanager.Confirm());	
			soundmanager.ClickConfirmSfx();
		}
		else if(enableCancel){
			worldmapmanager.Cancel();	
			soundmanager.ClickCloseSfx();
		}
		else if(enablePopUp){	
			worldmapmanager.PopUpConfirm();	
			soundmanager.PlayGenericDingSfx();
		}
		else if(enableChallengeMap){
			worldmapmanager.SelectChallenge(mapID-1);	
			soundmanager.ClickNextSfx();
		}
		else if(enableSwitch01){
			worldmapmanager.Switch(1);	
			soundmanager.ClickNextSfx();
		}
		else if(enableSwitch02){
			worldmapmanager.Switch(2);	
			soundmanager.ClickNextSfx();
		}
			
	}
}
}
