/*
 * Holds one player's whole game state as a flat set of public fields with no methods, so other
 * code reads and writes values here and the class adds no logic. The Serializable attribute, the
 * public fields and the implicit parameterless constructor let Unity serialization or
 * XmlSerializer turn an instance into text and back. Repeated features are spread across numbered
 * fields rather than arrays, so code that handles them must name each slot directly. Field names
 * act as keys in serialized data, so renaming or retyping one leaves that field at its default
 * when older saved data is loaded.
 */
using UnityEngine;
using System; 
using System.Xml.Serialization;

/// <summary>
/// Without this attribute Unity's serializer skips the class, including the iUser field that
/// UserData holds.
/// </summary>
[System.Serializable]
public class DemoData
{
	
	/// <summary>
	/// A new instance starts with ints at 0, bools at false and strings at null until code or
	/// loaded data sets them, so firsttime is false and gold is 0.
	/// </summary>
	public bool firsttime;
	public int gold;
	public int experience;
	public int hitpoint;
	public int manapoint;
	/// <summary>
	/// An explicit zero initializer gives the same value as the type default; a deserializer that
	/// finds no entry for a field leaves this starting value in place.
	/// </summary>
	public int hpRegen = 0;
	public int mpRegen = 0;
	public int baseDamage;
	public int baseCrit = 0;
	public int playerLvl;
	public int statpoint = 0;
	public int userID = 0;
	/// <summary>
	/// These strings start null, so reads should allow for null before comparing or measuring
	/// length.
	/// </summary>
	public string useremail;
	public string userpassword;
	public int needUnlockPlayer;
	public int storyNotYetTell;
	public int storyTold = 0;
	public string ChosenQuest;
	public int CurrentMapID = 0;
	public string CurrentBattleMap;
	/// <summary>
	/// unlockPoint and lockMap both run from 01 to 07, so code that matches the two series by
	/// number must keep the suffixes aligned.
	/// </summary>
	public int unlockPoint01;
	public int unlockPoint02;
	public int unlockPoint03;
	public int unlockPoint04;
	public int unlockPoint05;
	public int unlockPoint06;
	public int unlockPoint07;
	public bool lockMap01;
	public bool lockMap02;
	public bool lockMap03;
	public bool lockMap04;
	public bool lockMap05;
	public bool lockMap06;
	public bool lockMap07;
	/// <summary>
	/// progressNPC, completeNPC, activeQuest and activatedNPC each have 21 members numbered 01 to
	/// 21; adding a 22nd entry to one series means adding it to the others if they are used
	/// together.
	/// </summary>
	public int progressNPC01 = 0;
	public int progressNPC02 = 0;
	public int progressNPC03 = 0;
	public int progressNPC04 = 0;
	public int progressNPC05 = 0;
	public int progressNPC06 = 0;
	public int progressNPC07 = 0;
	public int progressNPC08 = 0;
	public int progressNPC09 = 0;
	public int progressNPC10 = 0;
	public int progressNPC11 = 0;
	public int progressNPC12 = 0;
	public int progressNPC13 = 0;
	public int progressNPC14 = 0;
	public int progressNPC15 = 0;
	public int progressNPC16 = 0;
	public int progressNPC17 = 0;
	public int progressNPC18 = 0;
	public int progressNPC19 = 0;
	public int progressNPC20  = 0;
	public int progressNPC21 = 0;
	public int completeNPC01 = 0;
		public int completeNPC02 = 0;	
		public int completeNPC03 = 0;		
		public int completeNPC04 = 0;
		public int completeNPC05 = 0;		
		public int completeNPC06 = 0;	
		public int completeNPC07 = 0;		
		public int completeNPC08 = 0;
		public int completeNPC09 = 0;		
		public int completeNPC10 = 0;	
		public int completeNPC11 = 0;		
		public int completeNPC12 = 0;
		public int completeNPC13 = 0;		
		public int completeNPC14 = 0;	
		public int completeNPC15 = 0;		
		public int completeNPC16 = 0;
		public int completeNPC17 = 0;		
		public int completeNPC18 = 0;	
		public int completeNPC19 = 0;		
		public int completeNPC20 = 0;	
		public int completeNPC21 = 0;
		
		
	/// <summary>
	/// Unset quest entries are null rather than empty strings.
	/// </summary>
	public string activeQuest01;
	public string activeQuest02;
	public string activeQuest03;
	public string activeQuest04;
	public string activeQuest05;
	public string activeQuest06;
	public string activeQuest07;
	public string activeQuest08;
	public string activeQuest09;
	public string activeQuest10;
	public string activeQuest11;
	public string activeQuest12;
	public string activeQuest13;
	public string activeQuest14;
	public string activeQuest15;
	public string activeQuest16;
	public string activeQuest17;
	public string activeQuest18;
	public string activeQuest19;
	public string activeQuest20;
	public string activeQuest21;
	public bool activatedNPC01 = false;
	public bool activatedNPC02 = false;
	public bool activatedNPC03 = false;
	public bool activatedNPC04 = false;
	public bool activatedNPC05 = false;
	public bool activatedNPC06 = false;
	public bool activatedNPC07 = false;
	public bool activatedNPC08 = false;
	public bool activatedNPC09 = false;
	public bool activatedNPC10 = false;
	public bool activatedNPC11 = false;
	public bool activatedNPC12 = false;
	public bool activatedNPC13 = false;
	public bool activatedNPC14 = false;
	public bool activatedNPC15 = false;
	public bool activatedNPC16 = false;
	public bool activatedNPC17 = false;
	public bool activatedNPC18 = false;
	public bool activatedNPC19 = false;
	public bool activatedNPC20 = false;
	public bool activatedNPC21 = false;
	/// <summary>
	/// Three npcSlot fields with no initializer, so each starts at 0.
	/// </summary>
	public int npcSlot01;
	public int npcSlot02;
	public int npcSlot03;
	/// <summary>
	/// These default_ values are stored apart from hpRegen, mpRegen, baseDamage and baseCrit, so
	/// changing one set leaves the other untouched.
	/// </summary>
	public int default_hpRegen;
	public int default_mpRegen;
	public int default_baseDmg = 0;
	public int default_baseCrit = 0;
	/// <summary>
	/// Six level fields; level06 has no initializer but still starts at 0 like the rest.
	/// </summary>
	public int level01 = 0;
	public int level02 = 0;
	public int level03 = 0;
	public int level04 = 0;
	public int level05 = 0;
	public int level06;
	/// <summary>
	/// Four skill slots and four item slots, each holding an int that starts at 0.
	/// </summary>
	public int skillSlot01 = 0;
	public int skillSlot02 = 0;
	public int skillSlot03 = 0;
	public int skillSlot04;
	public int itemSlot01;
	public int itemSlot02;
	public int itemSlot03;
	public int itemSlot04;
	
	public int pot_revive = 0;
	public int pot_reset = 0;
	/// <summary>
	/// Fifty potion counters numbered 01 to 50, all starting at 0; the class sets no bounds, so
	/// callers keep them in range.
	/// </summary>
	public int potionAmount01 =0;
	public int potionAmount02 = 0;
	public int potionAmount03 = 0;
	public int potionAmount04 = 0;
	public int potionAmount05 = 0;
	public int potionAmount06 = 0;
	public int potionAmount07 = 0;
	public int potionAmount08 = 0;
	public int potionAmount09 = 0;
	public int potionAmount10 = 0;
	public int potionAmount11 = 0;
	public int potionAmount12 = 0;
	public int potionAmount13 = 0;
	public int potionAmount14 = 0;
	public int potionAmount15 = 0;
	public int potionAmount16 = 0;
	public int potionAmount17 = 0;
	public int potionAmount18 = 0;
	public int potionAmount19 = 0;
	public int potionAmount20 = 0;
	public int potionAmount21 = 0;
	public int potionAmount22 = 0;
	public int potionAmount23 = 0;
	public int potionAmount24 = 0;
	public int potionAmount25 = 0;
	public int potionAmount26 = 0;
	public int potionAmount27 = 0;
	public int potionAmount28 = 0;
	public int potionAmount29 = 0;
	public int potionAmount30 = 0;
	public int potionAmount31 = 0;
	public int potionAmount32 = 0;
	public int potionAmount33 = 0;
	public int potionAmount34 = 0;
	public int potionAmount35 = 0;
	public int potionAmount36 = 0;
	public int potionAmount37 = 0;
	public int potionAmount38 = 0;
	public int potionAmount39 = 0;
	public int potionAmount40 = 0;
	public int potionAmount41 = 0;
	public int potionAmount42 = 0;
	public int potionAmount43 = 0;
	public int potionAmount44 = 0;
	public int potionAmount45 = 0;
	public int potionAmount46 = 0;
	public int potionAmount47 = 0;
	public int potionAmount48 = 0;
	public int potionAmount49 = 0;
	public int potionAmount50 = 0;
	
	
	
	/// <summary>
	/// Skill fields come in four blocks of ten, with hundreds digits 1 to 4 and units 01 to 10, so
	/// skill_305 is the fifth entry of the third block.
	/// </summary>
	public int skill_101 = 0;
	public int skill_102 = 0;
	public int skill_103 = 0;
	public int skill_104 = 0;
	public int skill_105 = 0;
	public int skill_106 = 0;
	public int skill_107 = 0;
	public int skill_108 = 0;
	public int skill_109 = 0;
	public int skill_110 = 0;
	public int skill_201 = 0;
	public int skill_202 = 0;
	public int skill_203 = 0;
	public int skill_204 = 0;
	public int skill_205 = 0;
	public int skill_206 = 0;
	public int skill_207 = 0;
	public int skill_208 = 0;
	public int skill_209 = 0;
	public int skill_210 = 0;
	public int skill_301 = 0;
	public int skill_302 = 0;
	public int skill_303 = 0;
	public int skill_304 = 0;
	public int skill_305 = 0;
	public int skill_306 = 0;
	public int skill_307 = 0;
	public int skill_308 = 0;
	public int skill_309 = 0;
	public int skill_310 = 0;
	public int skill_401 = 0;
	public int skill_402 = 0;
	public int skill_403 = 0;
	public int skill_404 = 0;
	public int skill_405 = 0;
	public int skill_406 = 0;
	public int skill_407 = 0;
	public int skill_408 = 0;
	public int skill_409 = 0;
	public int skill_410 = 0;
	
	/// <summary>
	/// superLevel reuses the four hundreds prefixes of the skill blocks but holds only three per
	/// block, 101 to 103 up to 401 to 403.
	/// </summary>
	public int superLevel101 = 0;
	public int superLevel102 = 0;
	public int superLevel103 = 0;
	
	public int superLevel201 = 0;
	public int superLevel202 = 0;
	public int superLevel203 = 0;
	
	public int superLevel301 = 0;
	public int superLevel302 = 0;
	public int superLevel303 = 0;
	
	public int superLevel401 = 0;
	public int superLevel402 = 0;
	public int superLevel403 = 0;
	
	
	/// <summary>
	/// Every batch and cha lock flag starts false on a new instance.
	/// </summary>
	public bool itemBatchLock01;
	public bool itemBatchLock02;
	public bool itemBatchLock03;
	public bool itemBatchLock04;
	public bool skillBatchLock01;
	public bool skillBatchLock02;
	public bool skillBatchLock03;
	public bool skillBatchLock04;
	
	public bool chaLock01;
	public bool chaLock02;
	public bool chaLock03;
	public bool chaLock04;
	
	/// <summary>
	/// Scores and names sit in separate series numbered 01 to 10, so a score and its name belong
	/// together only by matching suffix; unset names are null.
	/// </summary>
	public int leaderScore01;
	public int leaderScore02;
	public int leaderScore03;
	public int leaderScore04;
	public int leaderScore05;
	public int leaderScore06;
	public int leaderScore07;
	public int leaderScore08;
	public int leaderScore09;
	public int leaderScore10;

	public string leaderName01;
	public string leaderName02;
	public string leaderName03;
	public string leaderName04;
	public string leaderName05;
	public string leaderName06;
	public string leaderName07;
	public string leaderName08;
	public string leaderName09;
	public string leaderName10;
	
	/// <summary>
	/// Twenty weaponID entries numbered 01 to 20, each starting at 0.
	/// </summary>
	public int weaponID01;
	public int weaponID02;
	public int weaponID03;
	public int weaponID04;
	public int weaponID05;
	public int weaponID06;
	public int weaponID07;
	public int weaponID08;
	public int weaponID09;
	public int weaponID10;
	public int weaponID11;
	public int weaponID12;
	public int weaponID13;
	public int weaponID14;
	public int weaponID15;
	public int weaponID16;
	public int weaponID17;
	public int weaponID18;
	public int weaponID19;
	public int weaponID20;
	
	/// <summary>
	/// weaponR_ID and weaponL_ID are kept apart from the numbered weaponID series.
	/// </summary>
	public int weaponR_ID;
	public int weaponL_ID;
	
	
	
}
