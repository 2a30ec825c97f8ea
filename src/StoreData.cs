/*
 * Keeps one player's progress in public fields of a MonoBehaviour and stores it as an XML file
 * named SaveData.xml under Application.persistentDataPath. Awake makes sure the file exists. When
 * the file is not empty, Awake deserializes it into myData and copies each value into the fields.
 * Start then seeds first-run defaults and writes a full save. Save, SaveProgress and
 * SaveBoughtStuff copy all or some fields into the shared myData object, serialize the whole
 * object into the data string and overwrite the file through CreateXML. Because every method
 * shares myData and data, a field that a partial save does not touch keeps whatever myData last
 * held from a load or an earlier save.
 */
using UnityEngine;
using System.IO;
using System;
using System.Text;
using System.Xml; 
using System.Xml.Serialization; 

/// <summary>
/// Each fixed-index array below is flattened into numbered UserData fields on save and rebuilt on
/// load. No array is allocated anywhere in this class, so each one must already exist with at least
/// as many elements as its mapping uses, or the copy throws IndexOutOfRangeException.
/// </summary>
[System.Serializable]
public class StoreData : MonoBehaviour {
	
	//++++++++++++++++SAVE ZONE+++++++++++++++++++++++++
	string FileLocation;
	/// <summary>
	/// Every file method builds its path from FileLocation, "/" and this name, so changing it moves
	/// the save for all of them at once.
	/// </summary>
	string FileName = "SaveData.xml"; 
	/// <summary>
	/// In-memory mirror of the save file. A load replaces it with the deserialized object, and each
	/// save method overwrites some of its iUser fields before serializing all of it.
	/// </summary>
	UserData myData;
	/// <summary>
	/// Carries the XML text between steps. LoadXML fills it from disk for deserializing, and each
	/// save method fills it from SerializeObject just before CreateXML writes it out. An empty file
	/// leaves it as an empty string.
	/// </summary>
	string data;
	//+++++++++++++++++++++++++++++++++++++++++++++++++
	//here will be location setup to XML
	//---------------------------------
	
	public bool firsttime = false;
	/// <summary>
	/// The starting value of 100 only lasts when no save is loaded, because PreLoadGame overwrites
	/// it with the stored gold.
	/// </summary>
	public int gold = 100;
	public int playerLvl;
	public int experience;
	public int userID;
	public string useremail;
	public string userpassword;
	
	public int[] unlockPoint;
	public bool[] lockMap;
	public int hitpoint;
	public int manapoint;
	public int hpRegen;
	public int mpRegen;
	public int baseDamage;
	public int baseCrit;
	/// <summary>
	/// Like gold, this initial 5 is replaced by the stored value whenever a non-empty save is
	/// loaded.
	/// </summary>
	public int statpoint = 5;
	/// <summary>
	/// Save and SaveProgress both store ChosenQuest. Only SaveProgress stores CurrentMapID and
	/// CurrentBattleMap, so a full Save writes whatever myData already held for those two.
	/// </summary>
	public string ChosenQuest;
	public int CurrentMapID;
	public string CurrentBattleMap;
   
	
	/// <summary>
	/// Save stores these four defaults and PreLoadGame restores them, so a loaded file replaces the
	/// inline numbers.
	/// </summary>
	public int default_hpRegen = 0;
	public int default_mpRegen = 0;
	public int default_baseDmg = 10;
	public int default_baseCrit = 100;
	
	public int[] itemSlot;
	
	/// <summary>
	/// Stored as exactly 50 entries, potionAmount01 to potionAmount50, by both Save and
	/// SaveBoughtStuff. pot_reset and pot_revive are stored only by the full Save.
	/// </summary>
	public int[] potionAmount;
	public int pot_reset;
	public int pot_revive;
	
	/// <summary>
	/// Needs 6 entries. OpenAllStage and CloseAllStage set all six to 1 or to 0.
	/// </summary>
	public int[] level;
	public int[] skillSlot;
	/// <summary>
	/// The four skill lists hold 10 IDs each. For example, skill_01_ID[0] maps to skill_101 and
	/// skill_04_ID[9] maps to skill_410.
	/// </summary>
	public int[] skill_01_ID;   
	public int[] skill_02_ID;  
	public int[] skill_03_ID;  
	public int[] skill_04_ID;  
	/// <summary>
	/// These four NPC and quest arrays use 21 entries each, stored under suffixes 01 to 21.
	/// </summary>
	public int[] progressNPC;
	public int[] completeNPC;
	public string[] activeQuest;
	public bool[] activatedNPC;
	
	/// <summary>
	/// Each superLevel array uses 3 entries. Both Save and SaveBoughtStuff store them.
	/// </summary>
	public int[] superLevel100;
	public int[] superLevel200;
	public int[] superLevel300;
	public int[] superLevel400;

	/// <summary>
	/// The item, skill and character lock arrays use 4 entries each. chaLock is also written by
	/// SaveProgress.
	/// </summary>
	public bool[] itemBatchLock;
	public bool[] skillBatchLock;
	public bool[] chaLock;
	public int[] npcSlot;

	/// <summary>
	/// Only SaveProgress stores storyNotYetTell and needUnlockPlayer. storyTold is stored by both
	/// Save and SaveProgress, and Start sets it to -1 on a first run.
	/// </summary>
	public int storyNotYetTell;
	public int storyTold = 0;
	public int needUnlockPlayer;
	
	/// <summary>
	/// The leaderboard score and name arrays use 10 entries each and weaponID uses 20. weaponR_ID
	/// and weaponL_ID are single values.
	/// </summary>
	public int[] leaderScore;
	public string[] leaderName;
	public int[] weaponID;
	public int weaponR_ID;
	public int weaponL_ID;
	
	/// <summary>
	/// When true, Start calls LoadToScene after the first-run check.
	/// </summary>
	public bool EnableGameData;
	
	
	void Update() {
	}
	
	
	/// <summary>
	/// Runs before Start. It fixes the save directory, creates a fresh myData, makes sure the file
	/// exists, then loads it. CreateFirstXML must come before PreLoadGame, because LoadXML opens
	/// the file without checking that it exists.
	/// </summary>
	void Awake(){
		FileLocation = Application.persistentDataPath;
		
		// This fresh object is the one later saves modify if the file turns out to be empty. A
		// successful load replaces it.
		myData = new UserData();
		
		CreateFirstXML();
		
		// A concatenated string is never null, so this test always passes and PreLoadGame runs on
		// every Awake. The empty-file case is handled inside PreLoadGame.
		if(FileLocation + "/" + FileName != null){
			PreLoadGame();
			Debug.Log("Load XML info");
		}
		
	}
	
	/// <summary>
	/// The first-run block depends on PreLoadGame having restored firsttime in Awake. After a
	/// loaded save the flag is true and the block is skipped. A new or empty file leaves the field
	/// at its initial false.
	/// </summary>
	void Start(){		
		
		
		if(firsttime == false){
			
			// A fresh save starts storyTold at -1, and the Save call below stores that value.
			storyTold = -1;
			
			// The loop starts at 1, so lockMap[0] keeps its current value and every later entry
			// becomes true. With 7 entries, indices 1 to 6 are set.
			for (var i = 1; i < lockMap.Length; i++)
				lockMap[i] = true;
				
			// The flag is set before Save so the written file records firsttime as true and the
			// next launch skips this block.
			firsttime = true;
			Save();
			Debug.Log("First time start game");
		}
		
		if (EnableGameData == true)
			LoadToScene();
	}
	
	//=================SAVE AND LOAD XML========================
	/*===========+
	|	SAVE	|
	+===========*/	
	public void Save()
    {
		//+++++++++==INPUT DATA+++++++++
		myData.iUser.gold = gold;
		// Full save. It copies nearly every field into myData.iUser, then serializes and rewrites
		// the file. CurrentMapID, CurrentBattleMap, storyNotYetTell and needUnlockPlayer are not
		// copied here, so the file keeps the values myData last held for them.
		myData.iUser.firsttime = firsttime;
		
		myData.iUser.ChosenQuest = ChosenQuest;
		myData.iUser.storyTold  = storyTold;
		
		myData.iUser.userID = userID;
		myData.iUser.useremail = useremail;
		// The password is only sent at login, never kept in the save (which is also uploaded).
		myData.iUser.userpassword = null;
		
		// Current stats and the stat point pool. PreLoadGame restores these one for one.
		myData.iUser.experience = experience;
		myData.iUser.hitpoint = hitpoint;
		myData.iUser.manapoint = manapoint;
		myData.iUser.hpRegen = hpRegen;
		myData.iUser.mpRegen = mpRegen;
		myData.iUser.baseDamage = baseDamage;
		myData.iUser.baseCrit = baseCrit;
		myData.iUser.playerLvl = playerLvl;
		myData.iUser.statpoint = statpoint;
		
		myData.iUser.default_hpRegen = default_hpRegen;
		myData.iUser.default_mpRegen = default_mpRegen;
		myData.iUser.default_baseDmg = default_baseDmg;
		myData.iUser.default_baseCrit = default_baseCrit;
		
		// level[0] to level[5] map to level01 to level06. Each index is one less than the field's
		// numeric suffix, and every array below follows the same pattern.
		myData.iUser.level01 = level[0];
		myData.iUser.level02 = level[1];
		myData.iUser.level03 = level[2];
		myData.iUser.level04 = level[3];
		myData.iUser.level05 = level[4];
		myData.iUser.level06 = level[5];
		
		myData.iUser.skillSlot01 = skillSlot[0];
		myData.iUser.skillSlot02 = skillSlot[1];
		myData.iUser.skillSlot03 = skillSlot[2];
		myData.iUser.skillSlot04 = skillSlot[3];
		
		myData.iUser.itemSlot01 = itemSlot[0];
		myData.iUser.itemSlot02 = itemSlot[1];
		myData.iUser.itemSlot03 = itemSlot[2];
		myData.iUser.itemSlot04 = itemSlot[3];
		
		// The first digit of each skill suffix picks the list and the last two digits give the
		// index plus one. For example, skill_03_ID[4] is stored as skill_305.
		myData.iUser.skill_101 = skill_01_ID[0];
		myData.iUser.skill_102 = skill_01_ID[1];
		myData.iUser.skill_103 = skill_01_ID[2];
		myData.iUser.skill_104 = skill_01_ID[3];
		myData.iUser.skill_105 = skill_01_ID[4];
		myData.iUser.skill_106 = skill_01_ID[5];
		myData.iUser.skill_107 = skill_01_ID[6];
		myData.iUser.skill_108 = skill_01_ID[7];
		myData.iUser.skill_109 = skill_01_ID[8];
		myData.iUser.skill_110 = skill_01_ID[9];

		myData.iUser.skill_201 = skill_02_ID[0];
		myData.iUser.skill_202 = skill_02_ID[1];
		myData.iUser.skill_203 = skill_02_ID[2];
		myData.iUser.skill_204 = skill_02_ID[3];
		myData.iUser.skill_205 = skill_02_ID[4];
		myData.iUser.skill_206 = skill_02_ID[5];
		myData.iUser.skill_207 = skill_02_ID[6];
		myData.iUser.skill_208 = skill_02_ID[7];
		myData.iUser.skill_209 = skill_02_ID[8];
		myData.iUser.skill_210 = skill_02_ID[9];
		
		myData.iUser.skill_301 = skill_03_ID[0];
		myData.iUser.skill_302 = skill_03_ID[1];
		myData.iUser.skill_303 = skill_03_ID[2];
		myData.iUser.skill_304 = skill_03_ID[3];
		myData.iUser.skill_305 = skill_03_ID[4];
		myData.iUser.skill_306 = skill_03_ID[5];
		myData.iUser.skill_307 = skill_03_ID[6];
		myData.iUser.skill_308 = skill_03_ID[7];
		myData.iUser.skill_309 = skill_03_ID[8];
		myData.iUser.skill_310 = skill_03_ID[9];
		
		myData.iUser.skill_401 = skill_04_ID[0];
		myData.iUser.skill_402 = skill_04_ID[1];
		myData.iUser.skill_403 = skill_04_ID[2];
		myData.iUser.skill_404 = skill_04_ID[3];
		myData.iUser.skill_405 = skill_04_ID[4];
		myData.iUser.skill_406 = skill_04_ID[5];
		myData.iUser.skill_407 = skill_04_ID[6];
		myData.iUser.skill_408 = skill_04_ID[7];
		myData.iUser.skill_409 = skill_04_ID[8];
		myData.iUser.skill_410 = skill_04_ID[9];
		
		myData.iUser.pot_reset = pot_reset;
		myData.iUser.pot_revive = pot_revive;
		
		// All 50 potion entries are copied. For example, potionAmount[49] is stored as
		// potionAmount50.
		myData.iUser.potionAmount01 = potionAmount[0];
		myData.iUser.potionAmount02 = potionAmount[1];
		myData.iUser.potionAmount03 = potionAmount[2];
		myData.iUser.potionAmount04 = potionAmount[3];
		myData.iUser.potionAmount05 = potionAmount[4];
		myData.iUser.potionAmount06 = potionAmount[5];
		myData.iUser.potionAmount07 = potionAmount[6];
		myData.iUser.potionAmount08 = potionAmount[7];
		myData.iUser.potionAmount09 = potionAmount[8];
		myData.iUser.potionAmount10 = potionAmount[9];
		myData.iUser.potionAmount11 = potionAmount[10];
		myData.iUser.potionAmount12 = potionAmount[11];
		myData.iUser.potionAmount13 = potionAmount[12];
		myData.iUser.potionAmount14 = potionAmount[13];
		myData.iUser.potionAmount15 = potionAmount[14];
		
		myData.iUser.potionAmount16 = potionAmount[15];
		myData.iUser.potionAmount17 = potionAmount[16];
		myData.iUser.potionAmount18 = potionAmount[17];
		myData.iUser.potionAmount19 = potionAmount[18];
		myData.iUser.potionAmount20 = potionAmount[19];
		myData.iUser.potionAmount21 = potionAmount[20];
		myData.iUser.potionAmount22 = potionAmount[21];
		myData.iUser.potionAmount23 = potionAmount[22];
		myData.iUser.potionAmount24 = potionAmount[23];
		myData.iUser.potionAmount25 = potionAmount[24];
		myData.iUser.potionAmount26 = potionAmount[25];
		myData.iUser.potionAmount27 = potionAmount[26];
		myData.iUser.potionAmount28 = potionAmount[27];
		myData.iUser.potionAmount29 = potionAmount[28];
		myData.iUser.potionAmount30 = potionAmount[29];
		myData.iUser.potionAmount31 = potionAmount[30];
		myData.iUser.potionAmount32 = potionAmount[31];
		myData.iUser.potionAmount33 = potionAmount[32];
		myData.iUser.potionAmount34 = potionAmount[33];
		myData.iUser.potionAmount35 = potionAmount[34];
		myData.iUser.potionAmount36 = potionAmount[35];
		myData.iUser.potionAmount37 = potionAmount[36];
		myData.iUser.potionAmount38 = potionAmount[37];
		myData.iUser.potionAmount39 = potionAmount[38];
		myData.iUser.potionAmount40 = potionAmount[39];
		myData.iUser.potionAmount41 = potionAmount[40];
		myData.iUser.potionAmount42 = potionAmount[41];
		myData.iUser.potionAmount43 = potionAmount[42];
		myData.iUser.potionAmount44 = potionAmount[43];
		myData.iUser.potionAmount45 = potionAmount[44];
		myData.iUser.potionAmount46 = potionAmount[45];
		myData.iUser.potionAmount47 = potionAmount[46];
		myData.iUser.potionAmount48 = potionAmount[47];
		myData.iUser.potionAmount49 = potionAmount[48];
		myData.iUser.potionAmount50 = potionAmount[49];
		
		// unlockPoint and lockMap are each read at indices 0 to 6, so both need 7 elements.
		myData.iUser.unlockPoint01 = unlockPoint[0];
		myData.iUser.unlockPoint02 = unlockPoint[1];
		myData.iUser.unlockPoint03 = unlockPoint[2];
		myData.iUser.unlockPoint04 = unlockPoint[3];
		myData.iUser.unlockPoint05 = unlockPoint[4];
		myData.iUser.unlockPoint06 = unlockPoint[5];
		myData.iUser.unlockPoint07 = unlockPoint[6];
		
		myData.iUser.lockMap01 = lockMap[0];
		myData.iUser.lockMap02 = lockMap[1];
		myData.iUser.lockMap03 = lockMap[2];
		myData.iUser.lockMap04 = lockMap[3];
		myData.iUser.lockMap05 = lockMap[4];
		myData.iUser.lockMap06 = lockMap[5];
		myData.iUser.lockMap07 = lockMap[6];
		
		// progressNPC and completeNPC are each read at indices 0 to 20, under suffixes 01 to 21.
		myData.iUser.progressNPC01 = progressNPC[0];
		myData.iUser.progressNPC02 = progressNPC[1];
		myData.iUser.progressNPC03 = progressNPC[2];
		myData.iUser.progressNPC04 = progressNPC[3];
		myData.iUser.progressNPC05 = progressNPC[4];
		myData.iUser.progressNPC06 = progressNPC[5];
		myData.iUser.progressNPC07 = progressNPC[6];
		myData.iUser.progressNPC08 = progressNPC[7];
		myData.iUser.progressNPC09 = progressNPC[8];
		myData.iUser.progressNPC10 = progressNPC[9];
		myData.iUser.progressNPC11 = progressNPC[10];
		myData.iUser.progressNPC12 = progressNPC[11];
		myData.iUser.progressNPC13 = progressNPC[12];
		myData.iUser.progressNPC14 = progressNPC[13];
		myData.iUser.progressNPC15 = progressNPC[14];
		
		myData.iUser.progressNPC16 = progressNPC[15];
		myData.iUser.progressNPC17 = progressNPC[16];
		myData.iUser.progressNPC18 = progressNPC[17];
		myData.iUser.progressNPC19 = progressNPC[18];
		myData.iUser.progressNPC20 = progressNPC[19];
		myData.iUser.progressNPC21 = progressNPC[20];
		
		myData.iUser.completeNPC01 = completeNPC[0];
		myData.iUser.completeNPC02 = completeNPC[1];
		myData.iUser.completeNPC03 = completeNPC[2];
		myData.iUser.completeNPC04 = completeNPC[3];
		myData.iUser.completeNPC05 = completeNPC[4];
		myData.iUser.completeNPC06 = completeNPC[5];
		myData.iUser.completeNPC07 = completeNPC[6];
		myData.iUser.completeNPC08 = completeNPC[7];
		myData.iUser.completeNPC09 = completeNPC[8];
		myData.iUser.completeNPC10 = completeNPC[9];
		myData.iUser.completeNPC11 = completeNPC[10];
		myData.iUser.completeNPC12 = completeNPC[11];
		myData.iUser.completeNPC13 = completeNPC[12];
		myData.iUser.completeNPC14 = completeNPC[13];
		myData.iUser.completeNPC15 = completeNPC[14];
		
		myData.iUser.completeNPC16 = completeNPC[15];
		myData.iUser.completeNPC17 = completeNPC[16];
		myData.iUser.completeNPC18 = completeNPC[17];
		myData.iUser.completeNPC19 = completeNPC[18];
		myData.iUser.completeNPC20 = completeNPC[19];
		myData.iUser.completeNPC21 = completeNPC[20];
	
		// activeQuest holds strings, so its 21 entries are stored as text elements rather than
		// numbers.
		myData.iUser.activeQuest01 = activeQuest[0];
		myData.iUser.activeQuest02 = activeQuest[1];
		myData.iUser.activeQuest03 = activeQuest[2];
		myData.iUser.activeQuest04 = activeQuest[3];
		myData.iUser.activeQuest05 = activeQuest[4];
		myData.iUser.activeQuest06 = activeQuest[5];
		myData.iUser.activeQuest07 = activeQuest[6];
		myData.iUser.activeQuest08 = activeQuest[7];
		myData.iUser.activeQuest09 = activeQuest[8];
		myData.iUser.activeQuest10 = activeQuest[9];
		myData.iUser.activeQuest11 = activeQuest[10];
		myData.iUser.activeQuest12 = activeQuest[11];
		myData.iUser.activeQuest13 = activeQuest[12];
		myData.iUser.activeQuest14 = activeQuest[13];
		myData.iUser.activeQuest15 = activeQuest[14];
		
		myData.iUser.activeQuest16 = activeQuest[15];
		myData.iUser.activeQuest17 = activeQuest[16];
		myData.iUser.activeQuest18 = activeQuest[17];
		myData.iUser.activeQuest19 = activeQuest[18];
		myData.iUser.activeQuest20 = activeQuest[19];
		myData.iUser.activeQuest21 = activeQuest[20];
		
		// activatedNPC follows the same 21-entry layout as the other NPC arrays.
		myData.iUser.activatedNPC01 = activatedNPC[0];
		myData.iUser.activatedNPC02 = activatedNPC[1];
		myData.iUser.activatedNPC03 = activatedNPC[2];
		myData.iUser.activatedNPC04 = activatedNPC[3];
		myData.iUser.activatedNPC05 = activatedNPC[4];
		myData.iUser.activatedNPC06 = activatedNPC[5];
		myData.iUser.activatedNPC07 = activatedNPC[6];
		myData.iUser.activatedNPC08 = activatedNPC[7];
		myData.iUser.activatedNPC09 = activatedNPC[8];
		myData.iUser.activatedNPC10 = activatedNPC[9];
		myData.iUser.activatedNPC11 = activatedNPC[10];
		myData.iUser.activatedNPC12 = activatedNPC[11];
		myData.iUser.activatedNPC13 = activatedNPC[12];
		myData.iUser.activatedNPC14 = activatedNPC[13];
		myData.iUser.activatedNPC15 = activatedNPC[14];
		
		myData.iUser.activatedNPC16 = activatedNPC[15];
		myData.iUser.activatedNPC17 = activatedNPC[16];
		myData.iUser.activatedNPC18 = activatedNPC[17];
		myData.iUser.activatedNPC19 = activatedNPC[18];
		myData.iUser.activatedNPC20 = activatedNPC[19];
		myData.iUser.activatedNPC21 = activatedNPC[20];
		
		// npcSlot and each superLevel array are read at indices 0 to 2 only.
		myData.iUser.npcSlot01 = npcSlot[0];
		myData.iUser.npcSlot02 = npcSlot[1];
		myData.iUser.npcSlot03 = npcSlot[2];
		
		myData.iUser.superLevel101 = superLevel100[0];
		myData.iUser.superLevel102 = superLevel100[1];
		myData.iUser.superLevel103 = superLevel100[2];
		
		myData.iUser.superLevel201 = superLevel200[0];
		myData.iUser.superLevel202 = superLevel200[1];
		myData.iUser.superLevel203 = superLevel200[2];
		
		myData.iUser.superLevel301 = superLevel300[0];
		myData.iUser.superLevel302 = superLevel300[1];
		myData.iUser.superLevel303 = superLevel300[2];
		
		myData.iUser.superLevel401 = superLevel400[0];
		myData.iUser.superLevel402 = superLevel400[1];
		myData.iUser.superLevel403 = superLevel400[2];
		
		// The item, skill and character lock flags are read at indices 0 to 3.
		myData.iUser.itemBatchLock01 = itemBatchLock[0];
		myData.iUser.itemBatchLock02 = itemBatchLock[1];
		myData.iUser.itemBatchLock03 = itemBatchLock[2];
		myData.iUser.itemBatchLock04 = itemBatchLock[3];
		
		myData.iUser.skillBatchLock01 = skillBatchLock[0];
		myData.iUser.skillBatchLock02 = skillBatchLock[1];
		myData.iUser.skillBatchLock03 = skillBatchLock[2];
		myData.iUser.skillBatchLock04 = skillBatchLock[3];
		
		myData.iUser.chaLock01 = chaLock[0];
		myData.iUser.chaLock02 = chaLock[1];
		myData.iUser.chaLock03 = chaLock[2];
		myData.iUser.chaLock04 = chaLock[3];
		
		// The ten leaderboard scores and ten names are stored pairwise under the same suffixes, 01
		// to 10.
		myData.iUser.leaderScore01 = leaderScore[0];
		myData.iUser.leaderScore02 = leaderScore[1];
		myData.iUser.leaderScore03 = leaderScore[2];
		myData.iUser.leaderScore04 = leaderScore[3];
		myData.iUser.leaderScore05 = leaderScore[4];
		myData.iUser.leaderScore06 = leaderScore[5];
		myData.iUser.leaderScore07 = leaderScore[6];
		myData.iUser.leaderScore08 = leaderScore[7];
		myData.iUser.leaderScore09 = leaderScore[8];
		myData.iUser.leaderScore10 = leaderScore[9];
		
		myData.iUser.leaderName01 = leaderName[0];
		myData.iUser.leaderName02 = leaderName[1];
		myData.iUser.leaderName03 = leaderName[2];
		myData.iUser.leaderName04 = leaderName[3];
		myData.iUser.leaderName05 = leaderName[4];
		myData.iUser.leaderName06 = leaderName[5];
		myData.iUser.leaderName07 = leaderName[6];
		myData.iUser.leaderName08 = leaderName[7];
		myData.iUser.leaderName09 = leaderName[8];
		myData.iUser.leaderName10 = leaderName[9];
		
		// All 20 weapon IDs are stored, followed by the two equipped-hand IDs.
		myData.iUser.weaponID01 = weaponID[0];
		myData.iUser.weaponID02 = weaponID[1];
		myData.iUser.weaponID03 = weaponID[2];
		myData.iUser.weaponID04 = weaponID[3];
		myData.iUser.weaponID05 = weaponID[4];
		myData.iUser.weaponID06 = weaponID[5];
		myData.iUser.weaponID07 = weaponID[6];
		myData.iUser.weaponID08 = weaponID[7];
		myData.iUser.weaponID09 = weaponID[8];
		myData.iUser.weaponID10 = weaponID[9];
		myData.iUser.weaponID11 = weaponID[10];
		myData.iUser.weaponID12 = weaponID[11];
		myData.iUser.weaponID13 = weaponID[12];
		myData.iUser.weaponID14 = weaponID[13];
		myData.iUser.weaponID15 = weaponID[14];
		myData.iUser.weaponID16 = weaponID[15];
		myData.iUser.weaponID17 = weaponID[16];
		myData.iUser.weaponID18 = weaponID[17];
		myData.iUser.weaponID19 = weaponID[18];
		myData.iUser.weaponID20 = weaponID[19];

		myData.iUser.weaponR_ID = weaponR_ID;
		myData.iUser.weaponL_ID = weaponL_ID;
		
		// The whole myData is serialized, not just the fields copied above, and CreateXML then
		// replaces the file with this text.
		data = SerializeObject(myData);
		CreateXML();
		
		Debug.Log("SAVE GAME");
    }
	
	/*===============================+
	|	SAVE PROGRESS UPGRADE LOCK	|
	+===============================*/	
	public void SaveProgress()
	{
		//+++++++++==INPUT PROGRESS DATA+++++++++
		myData.iUser.gold = gold;
		// Partial progress save. It updates gold, level, experience, quest and map, the story
		// counters, the unlock and map-lock arrays and the character locks, then writes the entire
		// myData. It is the only save that stores CurrentMapID, CurrentBattleMap, storyNotYetTell
		// and needUnlockPlayer.
		myData.iUser.playerLvl = playerLvl;
		myData.iUser.experience = experience;
		myData.iUser.ChosenQuest = ChosenQuest;
		myData.iUser.CurrentMapID = CurrentMapID;
		myData.iUser.CurrentBattleMap = CurrentBattleMap;
		
		myData.iUser.storyNotYetTell  = storyNotYetTell;
		myData.iUser.storyTold  = storyTold;
		myData.iUser.needUnlockPlayer  = needUnlockPlayer;
		
		myData.iUser.unlockPoint01 = unlockPoint[0];
		myData.iUser.unlockPoint02 = unlockPoint[1];
		myData.iUser.unlockPoint03 = unlockPoint[2];
		myData.iUser.unlockPoint04 = unlockPoint[3];
		myData.iUser.unlockPoint05 = unlockPoint[4];
		myData.iUser.unlockPoint06 = unlockPoint[5];
		myData.iUser.unlockPoint07 = unlockPoint[6];
		
		myData.iUser.lockMap01 = lockMap[0];
		myData.iUser.lockMap02 = lockMap[1];
		myData.iUser.lockMap03 = lockMap[2];
		myData.iUser.lockMap04 = lockMap[3];
		myData.iUser.lockMap05 = lockMap[4];
		myData.iUser.lockMap06 = lockMap[5];
		myData.iUser.lockMap07 = lockMap[6];
		
		myData.iUser.chaLock01 = chaLock[0];
		myData.iUser.chaLock02 = chaLock[1];
		myData.iUser.chaLock03 = chaLock[2];
		myData.iUser.chaLock04 = chaLock[3];

		// Other iUser fields are written exactly as myData held them from the last load or save.
		data = SerializeObject(myData);
		CreateXML();
		
		Debug.Log("SAVE PROGRESS");
	}
	
	/// <summary>
	/// Partial purchase save. It stores gold, the four superLevel arrays and all 50 potion amounts.
	/// Every other field, including pot_reset and pot_revive, goes to the file as myData already
	/// held it.
	/// </summary>
	public void SaveBoughtStuff()
	{
		//+++++++++==INPUT DATA+++++++++
		myData.iUser.gold = gold;
		
		myData.iUser.superLevel101 = superLevel100[0];
		myData.iUser.superLevel102 = superLevel100[1];
		myData.iUser.superLevel103 = superLevel100[2];
		
		myData.iUser.superLevel201 = superLevel200[0];
		myData.iUser.superLevel202 = superLevel200[1];
		myData.iUser.superLevel203 = superLevel200[2];
		
		myData.iUser.superLevel301 = superLevel300[0];
		myData.iUser.superLevel302 = superLevel300[1];
		myData.iUser.superLevel303 = superLevel300[2];
		
		myData.iUser.superLevel401 = superLevel400[0];
		myData.iUser.superLevel402 = superLevel400[1];
		myData.iUser.superLevel403 = superLevel400[2];
		
		myData.iUser.potionAmount01 = potionAmount[0];
		myData.iUser.potionAmount02 = potionAmount[1];
		myData.iUser.potionAmount03 = potionAmount[2];
		myData.iUser.potionAmount04 = potionAmount[3];
		myData.iUser.potionAmount05 = potionAmount[4];
		myData.iUser.potionAmount06 = potionAmount[5];
		myData.iUser.potionAmount07 = potionAmount[6];
		myData.iUser.potionAmount08 = potionAmount[7];
		myData.iUser.potionAmount09 = potionAmount[8];
		myData.iUser.potionAmount10 = potionAmount[9];
		myData.iUser.potionAmount11 = potionAmount[10];
		myData.iUser.potionAmount12 = potionAmount[11];
		myData.iUser.potionAmount13 = potionAmount[12];
		myData.iUser.potionAmount14 = potionAmount[13];
		myData.iUser.potionAmount15 = potionAmount[14];
		
		myData.iUser.potionAmount16 = potionAmount[15];
		myData.iUser.potionAmount17 = potionAmount[16];
		myData.iUser.potionAmount18 = potionAmount[17];
		myData.iUser.potionAmount19 = potionAmount[18];
		myData.iUser.potionAmount20 = potionAmount[19];
		myData.iUser.potionAmount21 = potionAmount[20];
		myData.iUser.potionAmount22 = potionAmount[21];
		myData.iUser.potionAmount23 = potionAmount[22];
		myData.iUser.potionAmount24 = potionAmount[23];
		myData.iUser.potionAmount25 = potionAmount[24];
		myData.iUser.potionAmount26 = potionAmount[25];
		myData.iUser.potionAmount27 = potionAmount[26];
		myData.iUser.potionAmount28 = potionAmount[27];
		myData.iUser.potionAmount29 = potionAmount[28];
		myData.iUser.potionAmount30 = potionAmount[29];
		myData.iUser.potionAmount31 = potionAmount[30];
		myData.iUser.potionAmount32 = potionAmount[31];
		myData.iUser.potionAmount33 = potionAmount[32];
		myData.iUser.potionAmount34 = potionAmount[33];
		myData.iUser.potionAmount35 = potionAmount[34];
		myData.iUser.potionAmount36 = potionAmount[35];
		myData.iUser.potionAmount37 = potionAmount[36];
		myData.iUser.potionAmount38 = potionAmount[37];
		myData.iUser.potionAmount39 = potionAmount[38];
		myData.iUser.potionAmount40 = potionAmount[39];
		myData.iUser.potionAmount41 = potionAmount[40];
		myData.iUser.potionAmount42 = potionAmount[41];
		myData.iUser.potionAmount43 = potionAmount[42];
		myData.iUser.potionAmount44 = potionAmount[43];
		myData.iUser.potionAmount45 = potionAmount[44];
		myData.iUser.potionAmount46 = potionAmount[45];
		myData.iUser.potionAmount47 = potionAmount[46];
		myData.iUser.potionAmount48 = potionAmount[47];
		myData.iUser.potionAmount49 = potionAmount[48];
		myData.iUser.potionAmount50 = potionAmount[49];
		
		// As in Save, the full object is serialized and the file is replaced.
		data = SerializeObject(myData);
		CreateXML();
		
		Debug.Log("SAVE ITEMS OR SKILL UPGRADE");
		
	}
	
	//=================SAVE AND LOAD XML========================
	/*==================+
	|	DATA TO SCENE	|
	+==================*/	
	public void LoadToScene()
	{
		// Rereads the file and replaces only myData. Unlike PreLoadGame it copies nothing into the
		// public fields, so they keep their current values. An empty file leaves myData unchanged.
		LoadXML();

		// data is never null after LoadXML, so only the empty-file case is filtered out. Malformed
		// XML still reaches DeserializeObject and throws there.
		if(data.ToString() != string.Empty){
		
			myData = DeserializeObject(data) as UserData;
		}
		
		Debug.Log("Data send for stat count");
	}
	
	/*======================+
	|	AUTO LOAD ON PLAY	|
	+======================*/	
	public void PreLoadGame()
	{
		//SAVE ZONE++++++++++++
		LoadXML();
		
		
		// An empty file, such as the one CreateFirstXML creates, skips the whole load. Every field
		// then stays at its inspector or initializer value, and myData stays the fresh object from
		// Awake.
		if(data.ToString() != string.Empty){
		
			// The deserialized object replaces myData, so later partial saves start from the
			// file's full contents.
			myData = DeserializeObject(data) as UserData;
			
			//---------------------------------
			//[ send loaded data to each stat, level, etc.	]
			ChosenQuest = myData.iUser.ChosenQuest;
			// These two map values come back from the file even though only SaveProgress writes
			// them.
			CurrentMapID = myData.iUser.CurrentMapID;
			CurrentBattleMap = myData.iUser.CurrentBattleMap;
			
			gold = myData.iUser.gold;
			playerLvl = myData.iUser.playerLvl;
			// Restoring firsttime here is what lets Start skip the first-run block on later
			// launches.
			firsttime= myData.iUser.firsttime;

			storyNotYetTell = myData.iUser.storyNotYetTell;
			storyTold = myData.iUser.storyTold;
			
			userID = myData.iUser.userID;
			useremail = myData.iUser.useremail;
			// Reads whatever the file holds for the password. Files written by Save hold null
			// here.
			userpassword = myData.iUser.userpassword;
			needUnlockPlayer = myData.iUser.needUnlockPlayer;
			
			experience= myData.iUser.experience;
			hitpoint= myData.iUser.hitpoint;
			manapoint= myData.iUser.manapoint;
			hpRegen= myData.iUser.hpRegen;
			mpRegen= myData.iUser.mpRegen;
			baseDamage= myData.iUser.baseDamage;
			baseCrit= myData.iUser.baseCrit;
			playerLvl= myData.iUser.playerLvl;
			statpoint= myData.iUser.statpoint;
			
			default_hpRegen = myData.iUser.default_hpRegen;
			default_mpRegen = myData.iUser.default_mpRegen;
			default_baseDmg = myData.iUser.default_baseDmg;
			default_baseCrit = myData.iUser.default_baseCrit;
			
			// Each array is refilled in place by index, so it keeps its existing array object and
			// must already have the saved length.
			level[0] = myData.iUser.level01;
			level[1] = myData.iUser.level02;
			level[2] = myData.iUser.level03;
			level[3] = myData.iUser.level04;
			level[4] = myData.iUser.level05;
			level[5] = myData.iUser.level06;
			
			skillSlot[0] = myData.iUser.skillSlot01;
			skillSlot[1] = myData.iUser.skillSlot02;
			skillSlot[2] = myData.iUser.skillSlot03;
			skillSlot[3] = myData.iUser.skillSlot04;	
			
			itemSlot[0] = myData.iUser.itemSlot01;
			itemSlot[1] = myData.iUser.itemSlot02;
			itemSlot[2] = myData.iUser.itemSlot03;
			itemSlot[3] = myData.iUser.itemSlot04;	
			
			// skill_101 to skill_410 are unpacked back to the four lists with the same
			// digit-to-index rule used when saving.
			skill_01_ID[0] = myData.iUser.skill_101;
			skill_01_ID[1] = myData.iUser.skill_102;
			skill_01_ID[2] = myData.iUser.skill_103;
			skill_01_ID[3] = myData.iUser.skill_104;
			skill_01_ID[4] = myData.iUser.skill_105;
			skill_01_ID[5] = myData.iUser.skill_106;
			skill_01_ID[6] = myData.iUser.skill_107;
			skill_01_ID[7] = myData.iUser.skill_108;
			skill_01_ID[8] = myData.iUser.skill_109;
			skill_01_ID[9] = myData.iUser.skill_110;
			
			skill_02_ID[0] = myData.iUser.skill_201;
			skill_02_ID[1] = myData.iUser.skill_202;
			skill_02_ID[2] = myData.iUser.skill_203;
			skill_02_ID[3] = myData.iUser.skill_204;
			skill_02_ID[4] = myData.iUser.skill_205;
			skill_02_ID[5] = myData.iUser.skill_206;
			skill_02_ID[6] = myData.iUser.skill_207;
			skill_02_ID[7] = myData.iUser.skill_208;
			skill_02_ID[8] = myData.iUser.skill_209;
			skill_02_ID[9] = myData.iUser.skill_210;
			
			skill_03_ID[0] = myData.iUser.skill_301;
			skill_03_ID[1] = myData.iUser.skill_302;
			skill_03_ID[2] = myData.iUser.skill_303;
			skill_03_ID[3] = myData.iUser.skill_304;
			skill_03_ID[4] = myData.iUser.skill_305;
			skill_03_ID[5] = myData.iUser.skill_306;
			skill_03_ID[6] = myData.iUser.skill_307;
			skill_03_ID[7] = myData.iUser.skill_308;
			skill_03_ID[8] = myData.iUser.skill_309;
			skill_03_ID[9] = myData.iUser.skill_310;
			
			skill_04_ID[0] = myData.iUser.skill_401;
			skill_04_ID[1] = myData.iUser.skill_402;
			skill_04_ID[2] = myData.iUser.skill_403;
			skill_04_ID[3] = myData.iUser.skill_404;
			skill_04_ID[4] = myData.iUser.skill_405;
			skill_04_ID[5] = myData.iUser.skill_406;
			skill_04_ID[6] = myData.iUser.skill_407;
			skill_04_ID[7] = myData.iUser.skill_408;
			skill_04_ID[8] = myData.iUser.skill_409;
			skill_04_ID[9] = myData.iUser.skill_410;
			
			// The two single potion counters are restored before the 50-entry potion array.
			pot_revive = myData.iUser.pot_revive;
			pot_reset = myData.iUser.pot_reset;
			
			
			// potionAmount01 to potionAmount50 return to indices 0 to 49.
			potionAmount[0] = myData.iUser.potionAmount01;
			potionAmount[1] = myData.iUser.potionAmount02;
			potionAmount[2] = myData.iUser.potionAmount03;
			potionAmount[3] = myData.iUser.potionAmount04;
			potionAmount[4] = myData.iUser.potionAmount05;
			potionAmount[5] = myData.iUser.potionAmount06;
			potionAmount[6] = myData.iUser.potionAmount07;
			potionAmount[7] = myData.iUser.potionAmount08;
			potionAmount[8] = myData.iUser.potionAmount09;
			potionAmount[9] = myData.iUser.potionAmount10;
			potionAmount[10] = myData.iUser.potionAmount11;
			potionAmount[11] = myData.iUser.potionAmount12;
			potionAmount[12] = myData.iUser.potionAmount13;
			potionAmount[13] = myData.iUser.potionAmount14;
			potionAmount[14] = myData.iUser.potionAmount15;
			
			potionAmount[15] = myData.iUser.potionAmount16;
			potionAmount[16] = myData.iUser.potionAmount17;
			potionAmount[17] = myData.iUser.potionAmount18;
			potionAmount[18] = myData.iUser.potionAmount19;
			potionAmount[19] = myData.iUser.potionAmount20;
			potionAmount[20] = myData.iUser.potionAmount21;
			potionAmount[21] = myData.iUser.potionAmount22;
			potionAmount[22] = myData.iUser.potionAmount23;
			potionAmount[23] = myData.iUser.potionAmount24;
			potionAmount[24] = myData.iUser.potionAmount25;
			potionAmount[25] = myData.iUser.potionAmount26;
			potionAmount[26] = myData.iUser.potionAmount27;
			potionAmount[27] = myData.iUser.potionAmount28;
			potionAmount[28] = myData.iUser.potionAmount29;
			potionAmount[29] = myData.iUser.potionAmount30;
			potionAmount[30] = myData.iUser.potionAmount31;
			potionAmount[31] = myData.iUser.potionAmount32;
			potionAmount[32] = myData.iUser.potionAmount33;
			potionAmount[33] = myData.iUser.potionAmount34;
			potionAmount[34] = myData.iUser.potionAmount35;
			potionAmount[35] = myData.iUser.potionAmount36;
			potionAmount[36] = myData.iUser.potionAmount37;
			potionAmount[37] = myData.iUser.potionAmount38;
			potionAmount[38] = myData.iUser.potionAmount39;
			potionAmount[39] = myData.iUser.potionAmount40;
			potionAmount[40] = myData.iUser.potionAmount41;
			potionAmount[41] = myData.iUser.potionAmount42;
			potionAmount[42] = myData.iUser.potionAmount43;
			potionAmount[43] = myData.iUser.potionAmount44;
			potionAmount[44] = myData.iUser.potionAmount45;
			potionAmount[45] = myData.iUser.potionAmount46;
			potionAmount[46] = myData.iUser.potionAmount47;
			potionAmount[47] = myData.iUser.potionAmount48;
			potionAmount[48] = myData.iUser.potionAmount49;
			potionAmount[49] = myData.iUser.potionAmount50;
			
			// The loaded lockMap values override the defaults Start would set. Start only sets
			// them when firsttime was false.
			unlockPoint[0] = myData.iUser.unlockPoint01;
			unlockPoint[1] = myData.iUser.unlockPoint02;
			unlockPoint[2] = myData.iUser.unlockPoint03;
			unlockPoint[3] = myData.iUser.unlockPoint04;
			unlockPoint[4] = myData.iUser.unlockPoint05;
			unlockPoint[5] = myData.iUser.unlockPoint06;
			unlockPoint[6] = myData.iUser.unlockPoint07;
			lockMap[0] = myData.iUser.lockMap01;
			lockMap[1] = myData.iUser.lockMap02;
			lockMap[2] = myData.iUser.lockMap03;
			lockMap[3] = myData.iUser.lockMap04;
			lockMap[4] = myData.iUser.lockMap05;
			lockMap[5] = myData.iUser.lockMap06;
			lockMap[6] = myData.iUser.lockMap07;
			
			// The NPC progress, completion, quest and activation arrays are each refilled at
			// indices 0 to 20.
			progressNPC[0] = myData.iUser.progressNPC01;
			progressNPC[1] = myData.iUser.progressNPC02;
			progressNPC[2] = myData.iUser.progressNPC03;
			progressNPC[3] = myData.iUser.progressNPC04;
			progressNPC[4] = myData.iUser.progressNPC05;
			progressNPC[5] = myData.iUser.progressNPC06;
			progressNPC[6] = myData.iUser.progressNPC07;
			progressNPC[7] = myData.iUser.progressNPC08;
			progressNPC[8] = myData.iUser.progressNPC09;
			progressNPC[9] = myData.iUser.progressNPC10;
			progressNPC[10] = myData.iUser.progressNPC11;
			progressNPC[11] = myData.iUser.progressNPC12;
			progressNPC[12] = myData.iUser.progressNPC13;
			progressNPC[13] = myData.iUser.progressNPC14;
			progressNPC[14] = myData.iUser.progressNPC15;
			
			progressNPC[15] = myData.iUser.progressNPC16;
			progressNPC[16] = myData.iUser.progressNPC17;
			progressNPC[17] = myData.iUser.progressNPC18;
			progressNPC[18] = myData.iUser.progressNPC19;
			progressNPC[19] = myData.iUser.progressNPC20;
			progressNPC[20] = myData.iUser.progressNPC21;
			
			completeNPC[0] = myData.iUser.completeNPC01;
			completeNPC[1] = myData.iUser.completeNPC02;
			completeNPC[2] = myData.iUser.completeNPC03;
			completeNPC[3] = myData.iUser.completeNPC04;
			completeNPC[4] = myData.iUser.completeNPC05;
			completeNPC[5] = myData.iUser.completeNPC06;
			completeNPC[6] = myData.iUser.completeNPC07;
			completeNPC[7] = myData.iUser.completeNPC08;
			completeNPC[8] = myData.iUser.completeNPC09;
			completeNPC[9] = myData.iUser.completeNPC10;
			completeNPC[10] = myData.iUser.completeNPC11;
			completeNPC[11] = myData.iUser.completeNPC12;
			completeNPC[12] = myData.iUser.completeNPC13;
			completeNPC[13] = myData.iUser.completeNPC14;
			completeNPC[14] = myData.iUser.completeNPC15;
			
			completeNPC[15] = myData.iUser.completeNPC16;
			completeNPC[16] = myData.iUser.completeNPC17;
			completeNPC[17] = myData.iUser.completeNPC18;
			completeNPC[18] = myData.iUser.completeNPC19;
			completeNPC[19] = myData.iUser.completeNPC20;
			completeNPC[20] = myData.iUser.completeNPC21;
			
			activeQuest[0] = myData.iUser.activeQuest01;
			activeQuest[1] = myData.iUser.activeQuest02;
			activeQuest[2] = myData.iUser.activeQuest03;
			activeQuest[3] = myData.iUser.activeQuest04;
			activeQuest[4] = myData.iUser.activeQuest05;
			activeQuest[5] = myData.iUser.activeQuest06;
			activeQuest[6] = myData.iUser.activeQuest07;
			activeQuest[7] = myData.iUser.activeQuest08;
			activeQuest[8] = myData.iUser.activeQuest09;
			activeQuest[9] = myData.iUser.activeQuest10;
			activeQuest[10] = myData.iUser.activeQuest11;
			activeQuest[11] = myData.iUser.activeQuest12;
			activeQuest[12] = myData.iUser.activeQuest13;
			activeQuest[13] = myData.iUser.activeQuest14;
			activeQuest[14] = myData.iUser.activeQuest15;

			activeQuest[15] = myData.iUser.activeQuest16;
			activeQuest[16] = myData.iUser.activeQuest17;
			activeQuest[17] = myData.iUser.activeQuest18;
			activeQuest[18] = myData.iUser.activeQuest19;
			activeQuest[19] = myData.iUser.activeQuest20;
			activeQuest[20] = myData.iUser.activeQuest21;
			
			activatedNPC[0] = myData.iUser.activatedNPC01;
			activatedNPC[1] = myData.iUser.activatedNPC02;
			activatedNPC[2] = myData.iUser.activatedNPC03;
			activatedNPC[3] = myData.iUser.activatedNPC04;
			activatedNPC[4] = myData.iUser.activatedNPC05;
			activatedNPC[5] = myData.iUser.activatedNPC06;
			activatedNPC[6] = myData.iUser.activatedNPC07;
			activatedNPC[7] = myData.iUser.activatedNPC08;
			activatedNPC[8] = myData.iUser.activatedNPC09;
			activatedNPC[9] = myData.iUser.activatedNPC10;
			activatedNPC[10] = myData.iUser.activatedNPC11;
			activatedNPC[11] = myData.iUser.activatedNPC12;
			activatedNPC[12] = myData.iUser.activatedNPC13;
			activatedNPC[13] = myData.iUser.activatedNPC14;
			activatedNPC[14] = myData.iUser.activatedNPC15;
			
			activatedNPC[15] = myData.iUser.activatedNPC16;
			activatedNPC[16] = myData.iUser.activatedNPC17;
			activatedNPC[17] = myData.iUser.activatedNPC18;
			activatedNPC[18] = myData.iUser.activatedNPC19;
			activatedNPC[19] = myData.iUser.activatedNPC20;
			activatedNPC[20] = myData.iUser.activatedNPC21;
			
			// npcSlot and the four superLevel arrays are refilled at indices 0 to 2.
			npcSlot[0] = myData.iUser.npcSlot01;
			npcSlot[1] = myData.iUser.npcSlot02;
			npcSlot[2] = myData.iUser.npcSlot03;
			
			superLevel100[0] = myData.iUser.superLevel101;
			superLevel100[1] = myData.iUser.superLevel102;
			superLevel100[2] = myData.iUser.superLevel103;
			
			superLevel200[0] = myData.iUser.superLevel201;
			superLevel200[1] = myData.iUser.superLevel202;
			superLevel200[2] = myData.iUser.superLevel203;
			
			superLevel300[0] = myData.iUser.superLevel301;
			superLevel300[1] = myData.iUser.superLevel302;
			superLevel300[2] = myData.iUser.superLevel303;
			
			superLevel400[0] = myData.iUser.superLevel401;
			superLevel400[1] = myData.iUser.superLevel402;
			superLevel400[2] = myData.iUser.superLevel403;
				
			// The lock flags are refilled at indices 0 to 3.
			itemBatchLock[0] = myData.iUser.itemBatchLock01;
			itemBatchLock[1] = myData.iUser.itemBatchLock02;
			itemBatchLock[2] = myData.iUser.itemBatchLock03;
			itemBatchLock[3] = myData.iUser.itemBatchLock04;
				
			skillBatchLock[0] = myData.iUser.skillBatchLock01;
			skillBatchLock[1] = myData.iUser.skillBatchLock02;
			skillBatchLock[2] = myData.iUser.skillBatchLock03;
			skillBatchLock[3] = myData.iUser.skillBatchLock04;
				
			chaLock[0] = myData.iUser.chaLock01;
			chaLock[1] = myData.iUser.chaLock02;
			chaLock[2] = myData.iUser.chaLock03;
			chaLock[3] = myData.iUser.chaLock04;
				
			// Leaderboard scores and names are refilled at indices 0 to 9.
			leaderScore[0] = myData.iUser.leaderScore01;
			leaderScore[1] = myData.iUser.leaderScore02;
			leaderScore[2] = myData.iUser.leaderScore03;
			leaderScore[3] = myData.iUser.leaderScore04;
			leaderScore[4] = myData.iUser.leaderScore05;
			leaderScore[5] = myData.iUser.leaderScore06;
			leaderScore[6] = myData.iUser.leaderScore07;
			leaderScore[7] = myData.iUser.leaderScore08;
			leaderScore[8] = myData.iUser.leaderScore09;
			leaderScore[9] = myData.iUser.leaderScore10;
			
			leaderName[0] = myData.iUser.leaderName01;
			leaderName[1] = myData.iUser.leaderName02;
			leaderName[2] = myData.iUser.leaderName03;
			leaderName[3] = myData.iUser.leaderName04;
			leaderName[4] = myData.iUser.leaderName05;
			leaderName[5] = myData.iUser.leaderName06;
			leaderName[6] = myData.iUser.leaderName07;
			leaderName[7] = myData.iUser.leaderName08;
			leaderName[8] = myData.iUser.leaderName09;
			leaderName[9] = myData.iUser.leaderName10;
			
			// All 20 weapon IDs are refilled, then the two equipped-hand IDs.
			weaponID[0] = myData.iUser.weaponID01;
			weaponID[1] = myData.iUser.weaponID02;
			weaponID[2] = myData.iUser.weaponID03;
			weaponID[3] = myData.iUser.weaponID04;
			weaponID[4] = myData.iUser.weaponID05;
			weaponID[5] = myData.iUser.weaponID06;
			weaponID[6] = myData.iUser.weaponID07;
			weaponID[7] = myData.iUser.weaponID08;
			weaponID[8] = myData.iUser.weaponID09;
			weaponID[9] = myData.iUser.weaponID10;
			
			weaponID[10] = myData.iUser.weaponID11;
			weaponID[11] = myData.iUser.weaponID12;
			weaponID[12] = myData.iUser.weaponID13;
			weaponID[13] = myData.iUser.weaponID14;
			weaponID[14] = myData.iUser.weaponID15;
			weaponID[15] = myData.iUser.weaponID16;
			weaponID[16] = myData.iUser.weaponID17;
			weaponID[17] = myData.iUser.weaponID18;
			weaponID[18] = myData.iUser.weaponID19;
			weaponID[19] = myData.iUser.weaponID20;
			
			weaponR_ID = myData.iUser.weaponR_ID;
			weaponL_ID = myData.iUser.weaponL_ID;
			
		}
	}
	
  //=================SAVE AND LOAD XML========================
	/*========================+
	|Tip for serialize and 	  |
	|			deserialize	  |
	+========================*/
	public string UTF8ByteArrayToString(byte[] characters) {      
		
		// Decodes with a default UTF8Encoding, which turns an invalid byte sequence into a
		// replacement character instead of throwing.
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return (constructedString);
	}
	
	/// <summary>
	/// The reverse step, used by DeserializeObject to turn the stored text back into bytes for the
	/// XML reader.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString) {
		
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	
	// Here we serialize our UserData object of myData
	public string SerializeObject(object pObject) {
		// The serializer is fixed to UserData whatever pObject is, so passing any other type makes
		// Serialize throw InvalidOperationException.
		string XmlizedString = null;
		MemoryStream memoryStream = new MemoryStream();
		XmlSerializer xs = new XmlSerializer(typeof(UserData));
		// Writing through a UTF-8 XmlTextWriter makes the written bytes UTF-8, which
		// UTF8ByteArrayToString then decodes.
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
		xs.Serialize(xmlTextWriter, pObject);
		// BaseStream is the MemoryStream given to the writer, and ToArray copies every written
		// byte regardless of the stream position.
		memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
		XmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
		return XmlizedString;
	}
	
	// Here we deserialize it back into its original form
	public object DeserializeObject(string pXmlizedString) {
		// A UserData serializer reads the bytes of the stored text through XmlReader.Create.
		XmlSerializer xs = new XmlSerializer(typeof(UserData));
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
		XmlReaderSettings settings = new XmlReaderSettings();
		// These settings refuse any DTD and give the reader no resolver. A document containing a
		// DTD fails with an XmlException, and no external reference is fetched.
		settings.ProhibitDtd = true;
		settings.XmlResolver = null;
		return xs.Deserialize(XmlReader.Create(memoryStream, settings));
	}
	
	
	/*========================+
	|Write and load to xml
	|
	|sample function:
	|		CreateXML();
	|		LoadXML();
	|
	+========================*/
	public void CreateFirstXML()
	{
		// Creates an empty file only when none exists, so an existing save is never touched. The
		// empty file makes LoadXML return an empty string instead of throwing.
		StreamWriter writer = null;
		FileInfo t = new FileInfo(FileLocation + "/" + FileName);
		print(Application.persistentDataPath);
		if(!t.Exists)
		{   
		writer = t.CreateText();
		writer.Close();
		}
	}
		
	public void CreateXML()
	{
		// Writes data as the whole file. A missing file is created, and an existing one is deleted
		// and recreated, so the previous save is fully replaced rather than appended to.
		StreamWriter writer = null;
        FileInfo t = new FileInfo(FileLocation + "/" + FileName);
        print(Application.persistentDataPath);
        if(!t.Exists)
        {   
            writer = t.CreateText();
        }
        
        else
        {
            t.Delete();
            writer = t.CreateText();
        }
       
         // data must already hold the serialized text. Every save method sets it just before
         // calling here.
         writer.Write(data);
         writer.Close();
         Debug.Log("File written.");

	}

	public void LoadXML()
	{
		// Opens the file without an existence check, so a missing file throws
		// FileNotFoundException. Awake avoids this by calling CreateFirstXML first, but after
		// DeleteXML the file stays missing until a save recreates it.
		StreamReader r = File.OpenText(FileLocation + "/" + FileName);
		string _info = r.ReadToEnd();
		r.Close();
		// The whole file ends up in data, where the caller checks for empty text and then
		// deserializes it.
		data=_info;
	}
	
	public void DeleteXML()
	{
        // FileInfo.Delete does nothing when the file is already absent. After deletion,
        // LoadToScene throws until a save writes the file again.
        FileInfo t = new FileInfo(FileLocation + "/" + FileName);
        print(Application.persistentDataPath);
		
        t.Delete();
		Debug.Log("delete xml file");
	}
	
	public void OpenAllStage()
	{  
		// Sets all six level entries to 1 and persists them with a full Save, which writes every
		// other field as well.
		level[0] = 1;
		level[1] = 1;
		level[2] = 1;
		level[3] = 1;
		level[4] = 1;
		level[5] = 1;
		
		Save();		
	}
	
	public void CloseAllStage()
	{  
		// Sets all six level entries to 0 and persists them with a full Save, which also writes
		// every other field.
		level[0] = 0;
		level[1] = 0;
		level[2] = 0;
		level[3] = 0;
		level[4] = 0;
		level[5] = 0;
		
		Save();		
	}
	
	
	//=================================================	
}
