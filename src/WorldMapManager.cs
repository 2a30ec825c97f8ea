using UnityEngine;
using System.Collections;

/// <summary>
/// The world map's manager, driven by its bttnmapselect buttons. Map ids here are 0-based; StoreData's
/// CurrentMapID is 1-based, as BackTownButton reads it.
/// </summary>
[System.Serializable]
public class WorldMapManager : MonoBehaviour
{
	public GameObject popUpConfirm;
	public GameObject mapTitle;
	// View 1 (the towns) and view 2 (the challenge maps).
	public GameObject[] mapView;
	// Quest prefab (infinity map) of each challenge map.
	public string[] challengeQuest;
	
	private int mapID;
	private bool challenge;
	private string[] townScene = {"Town01_Market", "Town02_Dungeon", "Town03_Desert", "Town04_Port",
		"Town05_Arena", "Town06_Grave", "Town07_Castle"};
	
	/// <summary>
	/// Shows the map's name and plays its theme; bttnmapselect has already moved the indicator.
	/// </summary>
	public virtual void SelectMap(int id)
	{
		AllData alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		SoundManager soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		mapID = id;
		challenge = false;
		mapTitle.guiText.text = "" + alldata.mapName[id];
		soundmanager.PlayMapMusic(id + 1);
	}
	
	public virtual void SelectChallenge(int id)
	{
		SelectMap(id);
		challenge = true;
	}
	
	public virtual void PopUpConfirm()
	{
		popUpConfirm.SetActive(true);
	}
	
	public virtual void Cancel()
	{
		popUpConfirm.SetActive(false);
	}
	
	/// <summary>
	/// Saves the chosen map, fades out and loads its town; a challenge map goes through battle
	/// preparation to its battle scene, named as GameControlTown names them.
	/// </summary>
	public virtual IEnumerator Confirm()
	{
		StoreData storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		storedata.CurrentMapID = mapID + 1;
		if(challenge)
		{
			storedata.ChosenQuest = challengeQuest[mapID];
			storedata.CurrentBattleMap = "scene_0" + (mapID + 1) + "type" + Random.Range(1,4);
		}
		storedata.SaveProgress();
		
		FadingGeneric fadinggeneric = GameObject.Find("FadingGeneric").GetComponent("FadingGeneric") as FadingGeneric;
		fadinggeneric.fadeOn = true;
		fadinggeneric.StartFade();
		yield return new WaitForSeconds(1);
		
		Application.LoadLevel(challenge ? "BattlePreparationScene" : townScene[mapID]);
	}
	
	public virtual void Switch(int view)
	{
		for(int n = 0; n < mapView.Length; n++)
			mapView[n].SetActive(n == view - 1);
	}
}
