/*
 * Quest-picker overlay. The Menu button opens a list of three NPCs, each NPC panel offers fixed
 * quest strings, and picking one stores it in StoreData.ChosenQuest and sets Restart. At the end
 * of each OnGUI pass a set Restart saves progress and reloads the current scene. The boolean flags
 * decide which panel is drawn, and back returns to the first button.
 */
using UnityEngine;

public class test : MonoBehaviour {
	
	private StoreData storedata;

	public bool Menu = false, DropMenu = false, Npc01 = false, Npc02 = false, Npc03 = false; 
	
	public bool Restart = false;
	
	public string stringToEdit = "scene0_quest0";
	
	
	
	
	
	// Use this for initialization
	void Start () {
	
		// Menu is set only after storedata is found, so no quest button can be reached before the
		// lookup.
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		Menu = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnGUI()
	{
		if(Menu)
		{
			if(GUI.Button( new Rect(20,40,80,20),"Menu"))
			{
				DropMenu = true;
				Menu = false;
			}
		}
		
		//Menu
		if(DropMenu)
		{
			// Choosing an NPC turns on only its panel and hides the list.
			if(GUI.Button( new Rect(20,40,80,20),"Npc01"))
			{
				Npc01 = true;
				Npc02 = false;
				Npc03 = false;
				DropMenu = false;
			}
			if(GUI.Button( new Rect(20,80,80,20),"Npc02"))
			{
				Npc01 = false;
				Npc02 = true;
				Npc03 = false;
				DropMenu = false;
			}
			if(GUI.Button( new Rect(20,120,80,20),"Npc03"))
			{
				Npc01 = false;
				Npc02 = false;
				Npc03 = true;
				DropMenu = false;
			}
		}
		
		
		if(Npc01)
		{
			// Npc01 maps to scene0, Npc02 to scene1 and Npc03 to scene2; the third panel offers
			// only quests 0 to 2.
			if(GUI.Button( new Rect(20,40,120,20),"scene0_quest0"))
			{
				storedata.ChosenQuest = "scene0_quest0";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,80,120,20),"scene0_quest1"))
			{
				storedata.ChosenQuest = "scene0_quest1";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,120,120,20),"scene0_quest2"))
			{
				storedata.ChosenQuest = "scene0_quest2";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,160,120,20),"scene0_quest3"))
			{
				storedata.ChosenQuest = "scene0_quest3";
				Restart = true;
			}
		}
		
		if(Npc02)
		{
			if(GUI.Button( new Rect(20,40,120,20),"scene1_quest0"))
			{
				storedata.ChosenQuest = "scene1_quest0";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,80,120,20),"scene1_quest1"))
			{
				storedata.ChosenQuest = "scene1_quest1";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,120,120,20),"scene1_quest2"))
			{
				storedata.ChosenQuest = "scene1_quest2";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,160,120,20),"scene1_quest3"))
			{
				storedata.ChosenQuest = "scene1_quest3";
				Restart = true;
			}
		}
		
		if(Npc03)
		{
			if(GUI.Button( new Rect(20,40,120,20),"scene2_quest0"))
			{
				storedata.ChosenQuest = "scene2_quest0";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,80,120,20),"scene2_quest1"))
			{
				storedata.ChosenQuest = "scene2_quest1";
				Restart = true;
			}
			if(GUI.Button( new Rect(20,120,120,20),"scene2_quest2"))
			{
				storedata.ChosenQuest = "scene2_quest2";
				Restart = true;
			}
		}
		
		if(Npc01 || Npc02 || Npc03)
		{
			// Drawn below the quest buttons; it clears every flag, including Restart.
			if(GUI.Button(new Rect(20,200,120,20),"back"))
			{
				Menu = true;
				DropMenu = false;
				Npc01 = false;
				Npc02 = false;
				Npc03 = false;
				Restart = false;
			}
		}
		
	
		
		// Checked after all panels, so the save and reload happen in the same OnGUI pass as the
		// click.
		if(Restart)
		{
			storedata.SaveProgress();
			
			Application.LoadLevel(Application.loadedLevelName);
		}
		
		
	}
}
