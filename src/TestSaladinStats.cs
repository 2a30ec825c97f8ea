/*
 * Debug overlay for the player. After a three-second delay it finds the player's CharacterStats
 * and the StoreData on XmlStorage, then OnGUI draws button panels chosen by the flags Menu,
 * DropMenu, DropQuest, Potions and ChooseVictory. Main-menu buttons open a panel by setting its
 * flag and clearing Menu, and BACK buttons set Menu again. Panel buttons edit stats, gold, potion
 * counts and the chosen quest, save through StoreData, and can reload the current scene or start
 * the victory coroutine. GetStats copies the stats into the public fields and the on-screen text.
 */
using UnityEngine;
using System.Collections;

public class TestSaladinStats : MonoBehaviour {
	
	
	private CharacterStats characterstats;
	private StoreData storedata;
	
	public GameObject statsText;
	public GameObject playerPrefab;
	
	public int hp;
	public int sp;
	public int damage;
	public int level;
	
	public bool paused =false;
	
	
	public bool Menu = false, DropMenu = false; 
	
	public bool DropQuest = false;
	
	//quest manipulation
	public int npcID;
	public int questID;
	public string questString;
	
	public bool Potions = false;
	
	public bool ChooseVictory = false;
	
	
	
	
	// Use this for initialization
	IEnumerator Start () {
		
		// The wait lets the scene create the player and XmlStorage before they are looked up; Menu
		// stays false until then, so the main menu, whose buttons use characterstats and
		// storedata, stays hidden.
		yield return new WaitForSeconds(3);
		
		// Enemy spawning is switched off once the delay ends; StopEn and StartEn toggle the same
		// static flag later.
		SpawnEnemy.Enabled = false;
		Menu = true;
		playerPrefab = GameObject.FindGameObjectWithTag("Player");
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		characterstats = playerPrefab.GetComponent("CharacterStats") as CharacterStats;
		
		GetStats();
		
		
	}
	
	
	/// <summary>
	/// Reads the live values, so it needs characterstats from Start; the text has four lines, e.g.
	/// "HP : 120", then SP, Dmg and Lvl.
	/// </summary>
	public void GetStats()
	{
		hp = characterstats.HP;
		sp = characterstats.SP;			
		damage = characterstats.BaseDamage;
		level = characterstats.LEVEL;
		
		statsText.guiText.text = "HP : " + hp + "\n" + "SP : " + sp + "\n" + "Dmg : " +  damage + "\n" + "Lvl : " + level;
	}
	
	
	// Update is called once per frame
	void Update () {
		
	
	
	}
	
	
	void OnGUI()
	{
		
		if(Menu)
		{
			// Opens the stat panel, refreshing the text first so it matches the values about to be
			// edited.
			if(GUI.Button(new Rect(20,40,60,20),"Hack!"))
			{

					GetStats();
					DropMenu = true;
					Menu = false;
					DropQuest = false;

			}
			
			if(GUI.Button (new Rect(20,70,60,20), "Pause"))
			{
				// A timeScale of 0 freezes time-scaled updates; UnPause sets it back to 1 for
				// normal speed.
				Time.timeScale = 0;
				Debug.Log ("pause");
			}
			
			if(GUI.Button (new Rect(20,100,60,20), "UnPause"))
			{
				Time.timeScale = 1;
				Debug.Log ("un-pause");
			}
			
			
			if(GUI.Button (new Rect(20,130,60,20), "Quest"))
			{
				DropQuest = true;
				DropMenu = false;
				Menu = false;
			}
			
			if(GUI.Button (new Rect(20,160,60,20), "Gold"))
			{
				// Adds 10000 gold and writes it out at once with SaveProgress.
				storedata.gold = storedata.gold + 10000;
				storedata.SaveProgress();
			}
			
			if(GUI.Button (new Rect(20,190,60,20), "DelXML"))
			{
				storedata.DeleteXML();
			}
			
			
			if(GUI.Button (new Rect(20,220,60,20), "Potions"))
			{
				Potions = true;
				DropQuest = false;
				DropMenu = false;
				Menu = false;
			}
			
			
			if(GUI.Button (new Rect(20,250,60,20), "StopEn"))
			{
				SpawnEnemy.Enabled = false;
			}
			
			if(GUI.Button (new Rect(20,280,60,20), "StartEn"))
			{
				SpawnEnemy.Enabled = true;
			}
			
			
			if(GUI.Button (new Rect(20,310,60,20), "Victory"))
			{
				
				DropMenu = false;
				Menu = false;
				DropQuest = false;
				ChooseVictory = true;
			}
			
			
		}
		
		//choose victory
		if(ChooseVictory)
		{
			if(GUI.Button (new Rect(20,100,100,30), "Victory"))
			{
				ObjectiveManager ObjMngr = GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager") as ObjectiveManager;
				npcID = ObjMngr.npcID;
				
				// Marks the ObjectiveManager's NPC as having completed the quest: with questID 3
				// the entry becomes 4. questID keeps whatever value the Quest panel last set.
				storedata.completeNPC[npcID] = questID + 1;
				
				GameControl GC = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
				// Victory is a coroutine on GameControl, but it runs under this component's
				// StartCoroutine.
				StartCoroutine(GC.Victory());
			}
			
		}
		
		
		
		
		
		if(DropMenu)
		{
			if(GUI.Button(new Rect(20,40,60,20),"BACK"))
			{
				Menu = true;
				DropMenu = false;
				GetStats();
			}
			
			if(GUI.Button(new Rect(20,70,60,20),"HP+1"))
			{
				// Each HP button raises HPmax by its step of 1, 10 or 100 and adds a flat 1000 to
				// HP whatever the step.
				characterstats.HPmax = characterstats.HPmax + 1;
				characterstats.HP = characterstats.HP + 1000;
			}
			
			if(GUI.Button(new Rect(20,100,60,20),"HP+10"))
			{
				characterstats.HPmax = characterstats.HPmax + 10;
				characterstats.HP = characterstats.HP + 1000;
			}
			
			if(GUI.Button(new Rect(20,130,60,20),"HP+100"))
			{
				characterstats.HPmax = characterstats.HPmax + 100;
				characterstats.HP = characterstats.HP + 1000;
			}
			
			
			if(GUI.Button(new Rect(20,160,60,20),"SP+1"))
			{
				// SP buttons follow the same pattern: SPmax rises by the step and SP by a flat
				// 1000.
				characterstats.SPmax = characterstats.SPmax + 1;
				characterstats.SP = characterstats.SP + 1000;
			}
			
			if(GUI.Button(new Rect(20,190,60,20),"SP+10"))
			{
				characterstats.SPmax = characterstats.SPmax + 10;
				characterstats.SP = characterstats.SP + 1000;
			}
			
			if(GUI.Button(new Rect(20,220,60,20),"SP+100"))
			{
				characterstats.SPmax = characterstats.SPmax + 100;
				characterstats.SP = characterstats.SP + 1000;
			}
			
			
			if(GUI.Button(new Rect(20,250,60,20),"Dg+1"))
			{
				// Damage buttons change only BaseDamage; the shown text updates when BACK calls
				// GetStats.
				characterstats.BaseDamage = characterstats.BaseDamage + 1;
			}
			
			if(GUI.Button(new Rect(20,280,60,20),"Dg+10"))
			{
				characterstats.BaseDamage = characterstats.BaseDamage + 10;
			}
			
			if(GUI.Button(new Rect(20,310,60,20),"Dg+100"))
			{
				characterstats.BaseDamage = characterstats.BaseDamage + 100;
			}
		}
		
		if(DropQuest)
		{
			//updates on top left corner which questid is being used
			
			GUI.Button(new Rect(10,10,100,20),"scene" + npcID + "_quest" + questID);
			
			//backbutton
			if(GUI.Button(new Rect(20,40,80,20),"Back"))
			{
				Menu = true;
				DropQuest = false;
			}
			
			//npcID stuff
			if(GUI.Button(new Rect(110,40,20,20),"+"))
			{
				// npcID is kept within 0 to 20, and the questID buttons below keep it within 0 to
				// 20 too.
				if(npcID < 20)
					npcID = npcID + 1;
			}
			if(GUI.Button(new Rect(140,40,20,20),"-"))
			{
				if(npcID > 0)
					npcID = npcID - 1;
			}
			
			//QuestID stuff
			if(GUI.Button(new Rect(110,70,20,20),"+"))
			{
				if(questID < 20)
					questID = questID + 1;
			}
			if(GUI.Button(new Rect(140,70,20,20),"-"))
			{
				if(questID > 0)
					questID = questID - 1;
			}
			
			
			//Execute
			if(GUI.Button(new Rect(140,100,80,20),"Re-Quest"))
			{
				// With npcID 2 and questID 1 this builds "scene2_quest1"; it is stored as
				// ChosenQuest and saved before the current scene reloads.
				questString = "scene" + npcID + "_quest" + questID;
				
				storedata.ChosenQuest = questString;
				storedata.SaveProgress();
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
		
		
		//Potions
		if(Potions)
		{
			if(GUI.Button(new Rect(20,40,60,20),"BACK"))
			{
				// Returns to the main menu and refreshes the stats text.
				Menu = true;
				DropMenu = false;
				DropQuest = false;
				Potions = false;
				
				GetStats();
			}
			
			//pot buttons
			if(GUI.Button(new Rect(20,70,60,20),"Pot1"))
			{
				// Each Pot button adds 10 to the count on the matching ItemSlot0 to ItemSlot3
				// object and redraws that slot's text.
				ButtonItem PotionButton = GameObject.Find("ItemSlot0").GetComponent("ButtonItem") as ButtonItem;
				PotionButton.amountItem = PotionButton.amountItem + 10;
				PotionButton.RefreshItemText();
			}
			if(GUI.Button(new Rect(20,100,60,20),"Pot2"))
			{
				ButtonItem PotionButton = GameObject.Find("ItemSlot1").GetComponent("ButtonItem") as ButtonItem;
				PotionButton.amountItem = PotionButton.amountItem + 10;
				PotionButton.RefreshItemText();
			}
			if(GUI.Button(new Rect(20,130,60,20),"Pot3"))
			{
				ButtonItem PotionButton = GameObject.Find("ItemSlot2").GetComponent("ButtonItem") as ButtonItem;
				PotionButton.amountItem = PotionButton.amountItem + 10;
				PotionButton.RefreshItemText();
			}
			if(GUI.Button(new Rect(20,160,60,20),"Pot4"))
			{
				ButtonItem PotionButton = GameObject.Find("ItemSlot3").GetComponent("ButtonItem") as ButtonItem;
				PotionButton.amountItem = PotionButton.amountItem + 10;
				PotionButton.RefreshItemText();
			}
			
		}
	}
	
	
}
