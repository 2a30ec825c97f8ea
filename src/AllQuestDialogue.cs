/*
 * Stores quest, log and story text for numbered NPC slots and fills it in at run time. Start reads
 * the map number from the town manager object, waits a second, then launches QuestContents.
 * QuestContents writes shared status strings plus the names, quest counts, titles, rewards, logs
 * and objectives of just that map's slots. Slots are numbered across all maps (map 1 uses 0 to 2,
 * map 7 uses 18 to 20), and npcName, totalQuest and NpcOverall share that numbering.
 * DialogueContents, StoryContents and RewardDialogues each overwrite one conversation per call,
 * whatever mapID holds, and QuestContents spreads its writes over pauses that end about 2.25
 * seconds after Start.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity serializes the public fields below with the scene or prefab, so every array keeps the
/// length and contents set in the Inspector. No code in this class allocates or resizes an array.
/// Each method only overwrites single elements at fixed positions, which makes those Inspector
/// lengths a precondition for every write.
/// </summary>
[System.Serializable]
public class AllQuestDialogue : MonoBehaviour {

	/// <summary>
	/// Decides whether QuestContents writes anything. Only language_english enters its body, so
	/// with either other value the coroutine ends without touching a field. Because
	/// language_english is the enum's first member, a fresh component starts with it unless the
	/// Inspector says otherwise. The three dialogue methods never read this field and always write
	/// the same English text.
	/// </summary>
	public language2 chosen_language;
	
	/// <summary>
	/// Starts at 1 and keeps that value when no object named GameManagerTown is active at Start;
	/// otherwise Start copies the manager's value in before QuestContents reads it. Every map block
	/// in QuestContents compares against a number from 1 to 7, so any other value leaves all slot
	/// data untouched and only the shared status strings get written.
	/// </summary>
	public int mapID = 1; // map with town
	
	/// <summary>
	/// The shared status messages start here. Each keeps its Inspector value until the English
	/// branch of QuestContents overwrites it, about one second after Start, and nothing else in
	/// this class changes it afterwards. This one begins with a lowercase word and ends with a full
	/// stop, so on its own it reads as the end of a sentence rather than a whole message.
	/// </summary>
	public string TextComplete;
	
	public string TextInProgress;
	
	public string TextQuestFull;
	
	public string TextReward;
	
	/// <summary>
	/// None of these status fields is cleared or reset anywhere in the class. A value written once
	/// persists for the life of the component, even if mapID is changed and QuestContents is
	/// started again, because the same English literals are simply written again.
	/// </summary>
	public string TextNoQuest;
	
	public string TextAllQuestDone;
	
	/// <summary>
	/// Ends with a space, so a name appended directly after it, for instance an npcName entry,
	/// stays a separate word. The value written by QuestContents keeps that trailing space, and an
	/// Inspector value without it would lose the gap until the coroutine overwrites it.
	/// </summary>
	public string TextGoGetQuest;
	
	public string TextAllDoneForLog;
	
	/// <summary>
	/// Display name per global NPC slot. QuestContents writes only the slots of the current map,
	/// e.g. map 2 writes 3, 4 and 5, and all other slots keep whatever they held. The same name can
	/// sit in several slots, one per map, so the slot index rather than the name is what identifies
	/// an NPC record.
	/// </summary>
	public string[] npcName;
	
	/// <summary>
	/// Quest count per slot, parallel to npcName. Each value written equals the number of quest
	/// positions QuestContents fills for that slot and the number of branches DialogueContents and
	/// RewardDialogues have for it. For example, slot 0 gets 4, and positions 0 to 3 are filled
	/// everywhere. Adding a quest means raising this count and adding entries at every one of those
	/// places.
	/// </summary>
	public int[] totalQuest;
	
	/// <summary>
	/// Per-slot quest records, using the same numbering as npcName. QuestContents fills
	/// questSummary, NpcReward, NpcLog and NpcObjective for the current map's slots.
	/// DialogueContents and RewardDialogues fill QuestDialogue and RewardDialogue entries for
	/// whatever slot is passed in, on any map. Each element and its nested arrays must already
	/// exist at the needed lengths, or the write throws.
	/// </summary>
	public Npc[] NpcOverall;
	
	/// <summary>
	/// Story scenes indexed by story id 0 to 27. Only StoryContents writes here, one scene per
	/// call, and the longest scenes (ids 9, 11 and 26) write seven lines, positions 0 to 6, so
	/// those elements need dialogue arrays of at least seven entries.
	/// </summary>
	public Chat[] StoryDialogue;
	
	// Use this for initialization
	public virtual IEnumerator Start ()
	{
		// Detaches this object from whatever it was placed under, making it a root of the scene
		// hierarchy; setting Transform.parent keeps its world position. After this, destroying or
		// moving the former parent no longer destroys or carries this object, so the text data
		// outlives that parent.
		transform.parent = null;
		
		// GameObject.Find searches active objects by exact name and returns null when none
		// matches. Unity's bool conversion turns that into false, and mapID then stays at its
		// Inspector value. The same search runs again on the next line instead of reusing this
		// result, so the name string appears twice and both copies must be kept in step.
		if(GameObject.Find("GameManagerTown")){
			
			// GetComponent by type name returns a plain Component, and the as cast gives null when
			// the object has no component of that exact type. In that case the next line throws
			// NullReferenceException, which ends this Start coroutine before the wait, so
			// QuestContents is never started and no text is filled.
			GameControlTown gamecontroltown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
			
			// Copied once at start-up; later changes to the manager's own value are not picked up.
			// QuestContents reads this field again at each of its stages, over about 1.25 seconds,
			// so changing mapID during that span would fill some stages from one map and later
			// stages from another.
			mapID = gamecontroltown.mapID;
			
		}
		
		// Pauses one second of scaled game time before any text is written, so with Time.timeScale
		// at 0 QuestContents never begins. Anything reading the status fields or slot data during
		// this second sees Inspector values only.
		yield return new WaitForSeconds(1);
		
		// Starts the fill as a separate coroutine owned by this component, and Start's own
		// coroutine finishes right after. Disabling or destroying the GameObject stops
		// QuestContents wherever it has reached, leaving its later stages unwritten.
		StartCoroutine(QuestContents());
	}
	
	/// <summary>
	/// Fills text in five stages separated by pauses: status strings and names, then titles,
	/// rewards, log texts and objectives. Measured from Start, names arrive at about 1.0 s, titles
	/// at 1.5 s, rewards at 1.75 s, logs at 2.0 s and objectives at 2.25 s. All writes within one
	/// stage run in a single frame with no yield between them, so a reader during a pause sees
	/// either none or all of that stage. Running it again for another map adds that map's slots
	/// without clearing earlier ones.
	/// </summary>
	public virtual IEnumerator QuestContents ()
	{
		// Only language_english has a branch, and every stage below sits inside it. For the other
		// two enum values the coroutine returns at once and all fields keep their Inspector
		// values.
		if(chosen_language == language2.language_english)
		{
			// The eight shared strings are written before any map check, so they are set for every
			// mapID, including values outside 1 to 7. They also do not depend on npcName or
			// totalQuest, so they are ready even when the slot arrays are too short for the
			// current map.
			TextComplete = "complete.";
			
			TextInProgress = "Quest In Progress. Please complete quest before come back.";
			
			TextQuestFull = "Questlog full";
			
			TextReward = "Quest complete reward";
			
			TextNoQuest = "You have no quest";
			
			TextAllQuestDone = "Thank you Saladin! I am grateful to you!";
			
			TextGoGetQuest = "Please go talk to ";
			
			TextAllDoneForLog = "Completed all quest";
			
			//For Getting Name
			
			//GAME VERSION 1
			
			if (mapID == 1)
			{
				// Name stage, written as an if/else-if chain so that at most one map writes. Slots
				// per map: map 1 uses 0-2, map 2 uses 3-5, map 3 uses 6-8, map 4 uses 9-11, map 5
				// uses 12-14, map 6 uses 15-16 and map 7 uses 18-20. An index past the end of
				// npcName or totalQuest throws here and ends the coroutine before any later stage
				// runs.
				npcName[0] = "Mustafa";
				
				npcName[1] = "General Shahan";
				
				npcName[2] = "Umar";
				
				
				
				// Counts here must match the positions filled further down. Slot 0 gets 4, and the
				// title, reward, log and objective stages each write positions 0 to 3 for it. Slot
				// 2 gets 3, and those stages write positions 0 to 2.
				totalQuest[0] = 4;
				
				totalQuest[1] = 4;
				
				totalQuest[2] = 3;
			}
			
			//GAME VERSION 2
			
			else if (mapID == 2)
			{
				// Map 2 continues the numbering at slot 3 instead of reusing 0 to 2, so names and
				// counts already held for map 1 stay in place. Its counts are 4, 3 and 3, so slot
				// 3 is the one needing a fourth position in the later stages.
				npcName[3] = "Warden Hilmi";
				
				npcName[4] = "Mustafa";
				
				npcName[5] = "Hector";
				
				
				
				totalQuest[3] = 4;
				
				totalQuest[4] = 3;
				
				totalQuest[5] = 3;
			}
			
			//GAME VERSION 3
			
			else if (mapID == 3)
			{
				// Map 3 counts are 4, 3 and 3 for slots 6, 7 and 8. A name that also appears on
				// another map is a separate record here, with its own count and quest arrays,
				// unaffected by what is stored in its earlier slot.
				npcName[6] = "General Shahan";
				
				npcName[7] = "Mustafa";
				
				npcName[8] = "Ho Tet";
				
				
				
				totalQuest[6] = 4;
				
				totalQuest[7] = 3;
				
				totalQuest[8] = 3;
			}
			
			//GAME VERSION 4
			
			else if (mapID == 4)
			{
				// Map 4 gives every slot 3 quests, so positions 0 to 2 are the only ones the later
				// stages write for slots 9, 10 and 11. Their nested arrays need no fourth entry
				// for this map.
				npcName[9] = "Ship Captain";
				
				npcName[10] = "Mustafa";
				
				npcName[11] = "Ship Crew";
				
				
				
				totalQuest[9] = 3;
				
				totalQuest[10] = 3;
				
				totalQuest[11] = 3;
			}
			
			//GAME VERSION 5
			
			else if (mapID == 5)
			{
				// In map 5 the last slot, 14, carries 4 quests, so its nested arrays need room for
				// position 3, while slots 12 and 13 use only positions 0 to 2.
				npcName[12] = "General Shahan";
				
				npcName[13] = "Behram";
				
				npcName[14] = "Mustafa";
				
				
				
				totalQuest[12] = 3;
				
				totalQuest[13] = 3;
				
				totalQuest[14] = 4;
			}
			
			//GAME VERSION 6
			
			else if (mapID == 6)
			{
				// Map 6 fills just two slots, 15 with 4 quests and 16 with 3, and map 7 then
				// begins at slot 18. The third line of a usual three-slot block has no counterpart
				// here, so the later map 6 blocks also touch only these two slots.
				npcName[15] = "Hector";
				
				npcName[16] = "Mustafa";
				
				
				
				totalQuest[15] = 4;
				
				totalQuest[16] = 3;
			}
			
			//GAME VERSION 7
			
			else if (mapID == 7)
			{
				// Map 7 uses slots 18 to 20, the highest indexes in the class, so npcName,
				// totalQuest and NpcOverall need at least 21 elements before this map can load.
				// Slot 20 gets 2 quests, the smallest count of any slot, and only positions 0 and
				// 1 are written for it later.
				npcName[18] = "General Shahan";
				
				npcName[19] = "Mustafa";
				
				npcName[20] = "Warden Hilmi";
				
				
				
				totalQuest[18] = 3;
				
				totalQuest[19] = 3;
				
				totalQuest[20] = 2;
			}
			
			// Half-second pause in scaled time between the name stage and the title stage. Code
			// that reads npcName now gets current-map names, while questSummary and the other
			// per-quest arrays may still hold Inspector values for another 0.5 s or more.
			yield return new WaitForSeconds (0.5f);
			
			// For Getting Title
			
			//GAME VERSION 1
			
			if (mapID == 1)
			{
				// Title stage. These map blocks are separate ifs rather than an else-if chain;
				// mapID holds one number while this frame runs, so still only one block writes.
				// questSummary for slot 0 needs at least 4 entries, matching totalQuest[0]. Title
				// text is stored on its own and not derived from the log headings written later,
				// so renaming a quest means editing both.
				NpcOverall[0].questSummary[0] = "Bag of Gold";
				
				NpcOverall[0].questSummary[1] = "The Lost Treasure";
				
				NpcOverall[0].questSummary[2] = "The Claymore";
				
				NpcOverall[0].questSummary[3] = "The Bandit Leader";
				
				
				
				NpcOverall[1].questSummary[0] = "New Recruit";
				
				NpcOverall[1].questSummary[1] = "Form a Team";
				
				NpcOverall[1].questSummary[2] = "Face The General";
				
				NpcOverall[1].questSummary[3] = "Thief is a Girl";
				
				
				
				NpcOverall[2].questSummary[0] = "Medal of Honour";
				
				NpcOverall[2].questSummary[1] = "Save The Little Girl";
				
				NpcOverall[2].questSummary[2] = "Eye of Ruby";
				
				
				
				// The console message is logged only for map 1. The other six title blocks log
				// nothing, so its absence for another map does not by itself mean the titles
				// failed to load.
				Debug.Log("Get all quest title");
			}
			
			//GAME VERSION 2
			
			if (mapID == 2)
			{
				// Slot 3's titles occupy positions 0 to 3, agreeing with totalQuest[3] = 4 from
				// the name stage, while slots 4 and 5 below stop at position 2.
				NpcOverall[3].questSummary[0] = "Prison Outbreak";
				
				NpcOverall[3].questSummary[1] = "Save Duncan";
				
				NpcOverall[3].questSummary[2] = "Captain in Trouble";
				
				NpcOverall[3].questSummary[3] = "Traitor!!";
				
				
				
				NpcOverall[4].questSummary[0] = "Ancient Coins";
				
				NpcOverall[4].questSummary[1] = "Golden Anubis";
				
				NpcOverall[4].questSummary[2] = "The Viper";
				
				
				
				NpcOverall[5].questSummary[0] = "Animated Dead";
				
				NpcOverall[5].questSummary[1] = "Animated Dead LV2";
				
				NpcOverall[5].questSummary[2] = "Animated King";
			}
			
			//GAME VERSION 3
			
			if (mapID == 3)
			{
				// Map 3 titles: 4 positions for slot 6 and 3 each for slots 7 and 8, the same
				// counts the name stage stored a moment earlier in this same coroutine.
				NpcOverall[6].questSummary[0] = "Into The Sand";
				
				NpcOverall[6].questSummary[1] = "Into The Sand 2";
				
				NpcOverall[6].questSummary[2] = "Desert Pirate";
				
				NpcOverall[6].questSummary[3] = "Desert Pirate 2";
				
				
				
				NpcOverall[7].questSummary[0] = "Tails for Price";
				
				NpcOverall[7].questSummary[1] = "Tails for Price 2";
				
				NpcOverall[7].questSummary[2] = "Scorpion Queen";
				
				
				
				NpcOverall[8].questSummary[0] = "I feel Unsafe";
				
				NpcOverall[8].questSummary[1] = "Scorpion in Sand";
				
				NpcOverall[8].questSummary[2] = "Scorpion King";
			}
			
			//GAME VERSION 4
			
			if (mapID == 4)
			{
				// Map 4 titles fill positions 0 to 2 for each of slots 9, 10 and 11. No element at
				// position 3 is touched, so any text left there from the Inspector stays.
				NpcOverall[9].questSummary[0] = "Pirates Rush";
				
				NpcOverall[9].questSummary[1] = "Crusader and Pirate";
				
				NpcOverall[9].questSummary[2] = "Last man standing";
				
				
				
				NpcOverall[10].questSummary[0] = "Crusader Plate";
				
				NpcOverall[10].questSummary[1] = "The Endurance Fight";
				
				NpcOverall[10].questSummary[2] = "Pirates Weapon";
				
				
				
				NpcOverall[11].questSummary[0] = "Pirates on ship";
				
				NpcOverall[11].questSummary[1] = "Flying Bullets";
				
				NpcOverall[11].questSummary[2] = "Rule of The Sea";
			}
			
			//GAMEMAP 5
			
			if (mapID == 5)
			{
				// The section label changes from GAME VERSION to GAMEMAP from here on, but the
				// test is the same mapID comparison as in every other block. Slot 14 takes four
				// titles, positions 0 to 3.
				NpcOverall[12].questSummary[0] = "Good Training";
				
				NpcOverall[12].questSummary[1] = "Rank Up";
				
				NpcOverall[12].questSummary[2] = "The Great Fighter";
				
				
				
				NpcOverall[13].questSummary[0] = "Behram";
				
				NpcOverall[13].questSummary[1] = "Best Warrior";
				
				NpcOverall[13].questSummary[2] = "Fight Behram";
				
				
				
				NpcOverall[14].questSummary[0] = "100 Gladiators";
				
				NpcOverall[14].questSummary[1] = "The Mask";
				
				NpcOverall[14].questSummary[2] = "Divine Shield";
				
				NpcOverall[14].questSummary[3] = "Golden Rapier";
			}
			
			//GAMEMAP 6
			
			if (mapID == 6)
			{
				// Map 6 titles cover slot 15 with four positions and slot 16 with three. These are
				// the only two slots this map writes in any stage.
				NpcOverall[15].questSummary[0] = "Assassin in Tomb";
				
				NpcOverall[15].questSummary[1] = "More Assassin";
				
				NpcOverall[15].questSummary[2] = "Crawler!";
				
				NpcOverall[15].questSummary[3] = "More crawler!";
				
				
				
				NpcOverall[16].questSummary[0] = "Deal for Assassin";
				
				NpcOverall[16].questSummary[1] = "Fair Price";
				
				NpcOverall[16].questSummary[2] = "Antidode";
			}
			
			//GAMEMAP 7
			
			if (mapID == 7)
			{
				// Map 7 writes 3 titles each for slots 18 and 19 and 2 for slot 20, positions 0
				// and 1. The three slots follow one another without blank separation, but the
				// boundaries are the same as in every other stage.
				NpcOverall[18].questSummary[0] = "War 1";
				
				NpcOverall[18].questSummary[1] = "War 2";
				
				NpcOverall[18].questSummary[2] = "Kill Reginald!";
				
				NpcOverall[19].questSummary[0] = "Crusader Shields";
				
				NpcOverall[19].questSummary[1] = "More Business";
				
				NpcOverall[19].questSummary[2] = "The Best Merchant";
				
				NpcOverall[20].questSummary[0] = "Defend!";
				
				NpcOverall[20].questSummary[1] = "Elite Crusader";
			}
			
			// Quarter-second pause before the reward stage. Each remaining stage is separated by
			// the same 0.25 s, so rewards land at about 1.75 s after Start.
			yield return new WaitForSeconds (0.25f);
			
			// For getting Reward Name
			
			//GAME VERSION 1
			
			if (mapID == 1)
			{
				// Reward stage. NpcReward takes a plain integer per quest position, parallel to
				// questSummary, so the value at position n belongs to the quest titled at
				// questSummary[n]. For slot 0 the four values add up to 1550. Nothing here checks
				// sign or size, so whatever int is typed is stored as it stands.
				NpcOverall[0].NpcReward[0] = 300;
				
				NpcOverall[0].NpcReward[1] = 350;
				
				NpcOverall[0].NpcReward[2] = 500;
				
				NpcOverall[0].NpcReward[3] = 400;
				
				
				
				NpcOverall[1].NpcReward[0] = 200;
				
				NpcOverall[1].NpcReward[1] = 100;
				
				NpcOverall[1].NpcReward[2] = 200;
				
				NpcOverall[1].NpcReward[3] = 100;
				
				
				
				NpcOverall[2].NpcReward[0] = 100;
				
				NpcOverall[2].NpcReward[1] = 100;
				
				NpcOverall[2].NpcReward[2] = 400;
			}
			
			//GAME VERSION 2
			
			if (mapID == 2)
			{
				// Map 2 rewards: slot 3 keeps four values, positions 0 to 3, while slots 4 and 5
				// keep three each. The order of values follows quest position, not size.
				NpcOverall[3].NpcReward[0] = 200;
				
				NpcOverall[3].NpcReward[1] = 200;
				
				NpcOverall[3].NpcReward[2] = 300;
				
				NpcOverall[3].NpcReward[3] = 500;
				
				
				
				NpcOverall[4].NpcReward[0] = 450;
				
				NpcOverall[4].NpcReward[1] = 500;
				
				NpcOverall[4].NpcReward[2] = 300;
				
				
				
				NpcOverall[5].NpcReward[0] = 300;
				
				NpcOverall[5].NpcReward[1] = 400;
				
				NpcOverall[5].NpcReward[2] = 500;
			}
			
			//GAME VERSION 3
			
			if (mapID == 3)
			{
				// Map 3 rewards: slot 6 again needs four positions. Values do not have to rise
				// with position; slot 6 goes 300, then 100, then 350 and 500.
				NpcOverall[6].NpcReward[0] = 300;
				
				NpcOverall[6].NpcReward[1] = 100;
				
				NpcOverall[6].NpcReward[2] = 350;
				
				NpcOverall[6].NpcReward[3] = 500;
				
				
				
				NpcOverall[7].NpcReward[0] = 450;
				
				NpcOverall[7].NpcReward[1] = 450;
				
				NpcOverall[7].NpcReward[2] = 600;
				
				
				
				NpcOverall[8].NpcReward[0] = 500;
				
				NpcOverall[8].NpcReward[1] = 500;
				
				NpcOverall[8].NpcReward[2] = 700;
			}
			
			//GAME VERSION 4
			
			if (mapID == 4)
			{
				// Map 4 rewards fill three positions for each of slots 9 to 11. Slot 10's last
				// value, 100, is far below its first two, showing again that amounts are per quest
				// and carry no ordering rule.
				NpcOverall[9].NpcReward[0] = 500;
				
				NpcOverall[9].NpcReward[1] = 550;
				
				NpcOverall[9].NpcReward[2] = 700;
				
				
				
				NpcOverall[10].NpcReward[0] = 600;
				
				NpcOverall[10].NpcReward[1] = 750;
				
				NpcOverall[10].NpcReward[2] = 100;
				
				
				
				NpcOverall[11].NpcReward[0] = 500;
				
				NpcOverall[11].NpcReward[1] = 650;
				
				NpcOverall[11].NpcReward[2] = 800;
			}
			
			//GAME VERSION 5
			
			if (mapID == 5)
			{
				// Map 5 values are in the thousands, against hundreds for maps 1 to 4. Slot 14
				// needs four positions, and slot 12 goes 800, 1200, 1000, so amounts are not
				// ordered by position here either.
				NpcOverall[12].NpcReward[0] = 800;
				
				NpcOverall[12].NpcReward[1] = 1200;
				
				NpcOverall[12].NpcReward[2] = 1000;
				
				
				
				NpcOverall[13].NpcReward[0] = 1000;
				
				NpcOverall[13].NpcReward[1] = 1500;
				
				NpcOverall[13].NpcReward[2] = 1500;
				
				
				
				NpcOverall[14].NpcReward[0] = 2000;
				
				NpcOverall[14].NpcReward[1] = 1000;
				
				NpcOverall[14].NpcReward[2] = 1800;
				
				NpcOverall[14].NpcReward[3] = 1000;
			}
			
			//GAME VERSION 6
			
			if (mapID == 6)
			{
				// Map 6 rewards: four values for slot 15 and three for slot 16. Within each of
				// these two slots the amounts do grow with position, from 1000 to 1800 and from
				// 2000 to 2500.
				NpcOverall[15].NpcReward[0] = 1000;
				
				NpcOverall[15].NpcReward[1] = 1200;
				
				NpcOverall[15].NpcReward[2] = 1500;
				
				NpcOverall[15].NpcReward[3] = 1800;
				
				
				
				NpcOverall[16].NpcReward[0] = 2000;
				
				NpcOverall[16].NpcReward[1] = 2200;
				
				NpcOverall[16].NpcReward[2] = 2500;
			}
			
			//GAME VERSION 7
			
			if (mapID == 7)
			{
				// Map 7 rewards: slot 18's three values are all 2500, and slot 20 writes only
				// positions 0 and 1, matching its count of 2.
				NpcOverall[18].NpcReward[0] = 2500;
				
				NpcOverall[18].NpcReward[1] = 2500;
				
				NpcOverall[18].NpcReward[2] = 2500;
				
				
				
				NpcOverall[19].NpcReward[0] = 3000;
				
				NpcOverall[19].NpcReward[1] = 3500;
				
				NpcOverall[19].NpcReward[2] = 2000;
				
				
				
				NpcOverall[20].NpcReward[0] = 3500;
				
				NpcOverall[20].NpcReward[1] = 4000;
			}
			
			// Quarter-second pause before the log stage, which lands about 2.0 s after Start.
			yield return new WaitForSeconds (0.25f);
			
			//For getting Log name
			
			//GAME VERSION 1
			
			if (mapID == 1)
			{
				// Log stage. Each entry is one string whose first line, up to the first \n, is a
				// heading and whose remaining lines are the body; further \n characters are stored
				// as line breaks. The heading is typed separately from questSummary and is not
				// derived from it, so the two can be edited independently.
				NpcOverall[0].NpcLog[0] = "Bag of Gold\nMustafa, a merchant in Damascus market \nrequest Saladin to loot coins \nin the battlefield.\nHe will pay back as a reward.\n\nLoot 100 coins and return to Mustafa \nfor reward.";
				
				NpcOverall[0].NpcLog[1] = "The Lost Treasure\nMustafa most precious treasure chest \nwas stolen by the bandits.\n\nFight the bandits in Damascus and retrieve \nthe treasure chest.";
				
				NpcOverall[0].NpcLog[2] = "The Claymore\nMustafa is searching for a claymore. \n\nHe would like Saladin to search for the \nsword which carried by crusader.";
				
				NpcOverall[0].NpcLog[3] = "The Bandit Leader\nAfter retrieving the treasure chest for Mustafa, \nthe bandit leader is pursuiting Mustafa. \n\nFight and defeat the bandit leader.";
				
				
				
				NpcOverall[1].NpcLog[0] = "New Recruit\nGeneral Shahan set up a new recruit camp \nin Damascus Market to recruit soldier against\nthe crusader. \n\nThis is the first test for Saladin.He needs to fight \nDamascus soldier to proof himself before \nhe can join the army.";
				
				NpcOverall[1].NpcLog[1] = "Form a Team\nSaladin will form a team with Tarik and \nthey will fight the Damascus soldier for \nthe second test.";
				
				NpcOverall[1].NpcLog[2] = "Face the General\nSaladin and Tarik have to fight \nagainst General Shahan for the final test.";
				
				NpcOverall[1].NpcLog[3] = "Thief is a Girl\nThere is a pickpocket in the alley of Damascus,\nSaladin ordered to investigate the case.";
				
				
				
				NpcOverall[2].NpcLog[0] = "Medal of Honour\nUmar in Damascus request Saladin to \nfight the crusaders and get 10 of their \nmedallions. \n\nGet 10 medallions from the battle and return \nit to Umar for reward.";
				
				NpcOverall[2].NpcLog[1] = "Save The Little Girl\nOld man's granddaugther was kidnapped by the bandits in \nback alley. \n\nFight the bandits and save the little girl.\nReturn to Umar for reward.";
				
				NpcOverall[2].NpcLog[2] = "Eye of Ruby\nUmar asked Saladin to get a precious item called \nThe Eye of Ruby and deliver to him \nfor rewards";
			}
			
			//GAME VERSION 2
			
			if (mapID == 2)
			{
				// Slot 3 logs fill positions 0 to 3. Like all log blocks these are literal
				// strings, so running the coroutine again for the same map writes identical text
				// rather than appending.
				NpcOverall[3].NpcLog[0] = "Prison Outbreak\nThe convicts in the dungeon broke out after \nsomeone release them. Saladin has to \nfight the convicts and bring order to the dungeon.";
				
				NpcOverall[3].NpcLog[1] = "Save Warden, Save Duncan\nSaladin was send to the dungeon again \nby Hilmi because his wardens are \ntrapped in the dungeon.\nFight the convicts and save the wardens.";
				
				NpcOverall[3].NpcLog[2] = "Captain in Trouble\nHilmi's captain is poisoned and captured by the convicts.\nSave the captain and defeat the convicts";
				
				NpcOverall[3].NpcLog[3] = "Traitor!!\nSaladin finally discovered that Darwish was \nthe culprit, a greedy merchant. Defeat Darwish.";
				
				
				
				NpcOverall[4].NpcLog[0] = "Ancient Coins\nMustafa requested Saladin to loot 300 ancient coins \nwhich dropped from the convicts. \nFight the convicts and collect the ancient coins.";
				
				NpcOverall[4].NpcLog[1] = "Golden Anubis\nA merchant wants the golden anubis \nwhich was stolen by one of the \nconvict in the dungeon.\nFind the Golden Anubis.";
				
				NpcOverall[4].NpcLog[2] = "The Viper\nMustafa is searching for a sword called Viper \nwhich he believes is inside the dungeon of Damascus.\nGo to dungeon and search for the Viper.";
				
				
				
				NpcOverall[5].NpcLog[0] = "Animated Dead\nHector asked Saladin to help \ndefeat the animated corpses.";
				
				NpcOverall[5].NpcLog[1] = "Animated Dead 2\nHector said the animated corpses is out of control.\nFight and defeat them in the dungeon.";
				
				NpcOverall[5].NpcLog[2] = "Animated King\nThe cause of the problem found.\nSkeleton King had awaken.\nKill the Skeleton King.";
			}
			
			//GAME VERSION 3
			
			if (mapID == 3)
			{
				// Map 3 logs: four entries for slot 6, three each for slots 7 and 8. Any space
				// placed after a \n is kept in the stored text, so it shows up as leading
				// indentation wherever the string is drawn verbatim.
				NpcOverall[6].NpcLog[0] = "Into the Sand\nSaladin was send to defeat the group of desert pirate. \nFight the desert pirates.";
				
				NpcOverall[6].NpcLog[1] = "Into the Sand 2\nGeneral Shahan send Saladin again to \nfight the remaining desert pirates.";
				
				NpcOverall[6].NpcLog[2] = "Desert Pirates\nA group of desert pirates are heading to Damascus Town. \nStop them!";
				
				NpcOverall[6].NpcLog[3] = "Desert Pirates 2\nFinally, Saladin has to face the leader of desert pirates.\n Defeat him!";
				
				
				
				NpcOverall[7].NpcLog[0] = "Tails for Price\nMustafa requested Saladin to retrieve 30 scorpion tails\n for his client.\nFight the scorpions and retrieve their tails.";
				
				NpcOverall[7].NpcLog[1] = "Tails for Price 2\nMustafa request Saladin to retrieve another 50 scorpion tails. \nFight the scorpions and retrieve their tails.";
				
				NpcOverall[7].NpcLog[2] = "Queen Scorpion\nThere is a giant scorpion living in the desert. \nKill the Queen Scorpion.";
				
				
				
				NpcOverall[8].NpcLog[0] = "Ho Tet feel Unsafe\nDesert pirates are everywhere. \nDefeat them.";
				
				NpcOverall[8].NpcLog[1] = "Scorpion In Sand\nA colony of scorpions appeared. \nFight and kill the scorpions.";
				
				NpcOverall[8].NpcLog[2] = "The Scorpion King\nSaladin will have to face the Scorpion King in the sand. \nDestroy it.";
			}
			
			//GAME VERSION 4
			
			if (mapID == 4)
			{
				// Map 4 logs fill positions 0 to 2 for slots 9, 10 and 11. Each entry again starts
				// with its own heading line.
				NpcOverall[9].NpcLog[0] = "Pirates Rush\nPirates are attacking the port of Damascus.\nDefend the port from pirates attack.";
				
				NpcOverall[9].NpcLog[1] = "Crusader and Pirate\nThe pirates are attacking with the crusaders. \nDefeat all of them.";
				
				NpcOverall[9].NpcLog[2] = "Last man standing\nTime to make sure all crusaders are defeated in the ship!";
				
				
				
				NpcOverall[10].NpcLog[0] = "Crusader's Plate\nMustafa asked Saladin to fight the crusaders \nfor their armor plates.\nFight and retrieve the plates for Mustafa.";
				
				NpcOverall[10].NpcLog[1] = "The Endurance Fight\nMustafa challenged Saladin for a battle \nby defeating 100 pirates in the port.\nFight and defeat 100 pirates";
				
				NpcOverall[10].NpcLog[2] = "Pirate's Weapon\nMustafa asked Saladin to collect sabres dropped\nfrom the pirates. The sabres will\nthen be sold to his client.\nFight and retrieve the sabres.";
				
				
				
				NpcOverall[11].NpcLog[0] = "Pirates on Ship\nThere are pirates hiding in the ship. \nSaladin was told to defeat them.";
				
				NpcOverall[11].NpcLog[1] = "Flying Bullets\nSaladin has to fight through band \nof pirate archers. \nFight and defeat the archers.";
				
				NpcOverall[11].NpcLog[2] = "Ruler of The Sea\nSaladin has to face and fight the \nleader of the pirates, the leader of the \npirates is one of the most \nevil man on Damascus.";
			}
			
			//GAMEMAP 5
			
			if (mapID == 5)
			{
				// Map 5 logs: slot 14 fills four positions, 0 to 3, and is the only slot on this
				// map needing a fourth NpcLog entry.
				NpcOverall[12].NpcLog[0] = "Good Training\nSaladin and friends met General Shahan near \nthe arena. They were ordered to fight gladiators for \ntraining purpose.";
				
				NpcOverall[12].NpcLog[1] = "Rank Up\nAfter the first match, Saladin became \nfamous in the arena. Fight gladiators and \nto become more famous.";
				
				NpcOverall[12].NpcLog[2] = "The Great Fighter\nJust one more fight, \nan order from General Shahan.";
				
				
				
				NpcOverall[13].NpcLog[0] = "Behram\nFight the gladiator send by Behram in the arena.";
				
				NpcOverall[13].NpcLog[1] = "Best Warrior\nBehram send his best soldier and Zahir \nto fight Saladin. ";
				
				NpcOverall[13].NpcLog[2] = "Fight Behram\nSaladin must fight Behram face to face.";
				
				
				
				NpcOverall[14].NpcLog[0] = "100 gladiators\nMustafa bets on Saladin to survive \n100 gladiator's in the arena.";
				
				NpcOverall[14].NpcLog[1] = "The Mask\nMustafa had a deal with other merchant.\nHe asked Saladin to collect gladiator masks \nfor him to sell to the merchant.\nFight and collect gladiator masks.";
				
				NpcOverall[14].NpcLog[2] = "Divine Shield\nMustafa asked Saladin to find and collect \na Divine Shield which carried by one of the gladiator. \nFind and collect Divine Shield.";
				
				NpcOverall[14].NpcLog[3] = "Golden Rapier\nSome good quality weapons can be found \nin the arena.\nFind and retrieve the Golden Rapier.";
			}
			
			//GAMEMAP 6
			
			if (mapID == 6)
			{
				// Map 6 logs: four entries for slot 15, three for slot 16, matching the counts
				// stored in the name stage.
				NpcOverall[15].NpcLog[0] = "Assassin in Tomb\nSaladin ambushed by assassins\n trying to kill him in the tomb. \nFight the assassins.";
				
				NpcOverall[15].NpcLog[1] = "More Assassins\nAfter the first ambush, the assassins call for \nreinforcement to defeat Saladin. \nFight waves of assassins.";
				
				NpcOverall[15].NpcLog[2] = "Crawler!\nAn elite force of assassin, The Crawlers emerged. \nFight and defeat waves of Crawlers.";
				
				NpcOverall[15].NpcLog[3] = "More Crawler!\nDefeat all the assassin and crawler.";
				
				
				
				NpcOverall[16].NpcLog[0] = "Deal for Assassin\nMustafa received a deal with a good reward.\nHe asked Saladin to defeat 30 assassins in the tomb.";
				
				NpcOverall[16].NpcLog[1] = "Fair Price\nMustafa wants 50 assassin \nmedallions. He requested Saladin for the mission.";
				
				NpcOverall[16].NpcLog[2] = "Antidote\nOne of the soldier was poisoned by the assassins. \nFight assassins and collect the antidote.";
			}
			
			//GAMEMAP 7
			
			if (mapID == 7)
			{
				// Last log block. Slot 20 gets positions 0 and 1 only, so its NpcLog array needs
				// just two entries for this map.
				NpcOverall[18].NpcLog[0] = "War 1\nSaladin had been summonned by General Shahan to \ndefend the war in the Damascus Castle. \nFight and hold the attack.";
				
				NpcOverall[18].NpcLog[1] = "War 2\nThe crusader lead by Reginald is attacking. \nFight and hold the attack.";
				
				NpcOverall[18].NpcLog[2] = "Kill Reginald\nReginald is on the castle, this is the \nbest chance to defeat him and end the war.";
				
				NpcOverall[19].NpcLog[0] = "Hundred of Crusader Shields\nSaladin was requested by Mustafa to collect \n100 crusader shields from the battlefield.";
				
				NpcOverall[19].NpcLog[1] = "More Business\nMustafa wants Saladin to collect \n120 gold from the battlefield.";
				
				NpcOverall[19].NpcLog[2] = "The Best Merchant\nMustafa last request. \nCollect anything from the battlefield.";
				
				NpcOverall[20].NpcLog[0] = "Defend!!\nDefend! Defend! Defend!.";
				
				NpcOverall[20].NpcLog[1] = "Waves of Elite Crusader\nHold the force of elite crusaders and \ntemplar knights.";
			}
			
			// Final pause. Objectives are written about 2.25 s after Start, after which the
			// coroutine has no further stages and ends.
			yield return new WaitForSeconds (0.25f);
			
			//For getting Log Objective
			
			//GAME VERSION 1
			
			if (mapID == 1)
			{
				// Objective stage: short goal strings per quest position, parallel to questSummary
				// and NpcReward. A \n inside a string, as at slot 1 position 2, splits one
				// objective into two display lines rather than adding a second entry.
				NpcOverall[0].NpcObjective[0] = "Collect 100 Coins";
				
				NpcOverall[0].NpcObjective[1] = "Find Mustafa's Treasure Chest";
				
				NpcOverall[0].NpcObjective[2] = "Find and Collect the Claymore";
				
				NpcOverall[0].NpcObjective[3] = "Kill 45 bandits and The Bandit Leader";
				
				
				
				NpcOverall[1].NpcObjective[0] = "Defeat 35 Soldiers";
				
				NpcOverall[1].NpcObjective[1] = "Defeat 70 Soldiers";
				
				NpcOverall[1].NpcObjective[2] = "Defeat 80 Soldiers\nDefeat General Shahan";
				
				NpcOverall[1].NpcObjective[3] = "Kill 35 Bandits";
				
				
				
				NpcOverall[2].NpcObjective[0] = "Collect 10 War Medallions";
				
				NpcOverall[2].NpcObjective[1] = "Kill 80 Bandits\nCollect 1 Key";
				
				NpcOverall[2].NpcObjective[2] = "Find The Eye of Ruby";
			}
			
			//GAME VERSION 2
			
			if (mapID == 2)
			{
				// Map 2 objectives. The counts written inside these strings are text only; nothing
				// in this class parses them, so changing a number here does not change any game
				// rule held elsewhere.
				NpcOverall[3].NpcObjective[0] = "Kill 50 Convicts";
				
				NpcOverall[3].NpcObjective[1] = "Kill 60 Convicts";
				
				NpcOverall[3].NpcObjective[2] = "Kill 70 Convicts";
				
				NpcOverall[3].NpcObjective[3] = "Kill 70 Convicts and Darwish";
				
				
				
				NpcOverall[4].NpcObjective[0] = "Collect 300 Ancient Coins";
				
				NpcOverall[4].NpcObjective[1] = "Find the Golden Anubis";
				
				NpcOverall[4].NpcObjective[2] = "Collect The Viper sword";
				
				
				
				NpcOverall[5].NpcObjective[0] = "Kill 55 Skeleton Warriors";
				
				NpcOverall[5].NpcObjective[1] = "Kill 70 Skeleton Warriors";
				
				NpcOverall[5].NpcObjective[2] = "Kill 90 Skeleton Warriors\nKill Skeleton King";
			}
			
			//GAME VERSION 3
			
			if (mapID == 3)
			{
				// Map 3 objectives: four for slot 6 and three each for slots 7 and 8. Two of them
				// use \n to put a second goal on its own line.
				NpcOverall[6].NpcObjective[0] = "Kill 70 desert pirates";
				
				NpcOverall[6].NpcObjective[1] = "Kill 80 desert pirates";
				
				NpcOverall[6].NpcObjective[2] = "Kill 90 desert pirates";
				
				NpcOverall[6].NpcObjective[3] = "Kill 100 desert pirates and Boss";
				
				
				
				NpcOverall[7].NpcObjective[0] = "Collect 30 Scorpion Tails";
				
				NpcOverall[7].NpcObjective[1] = "Collect 50 Scorpion Tails";
				
				NpcOverall[7].NpcObjective[2] = "Collect 60 Scorpion Tails \ndefeat Scorpion Queen";
				
				
				
				NpcOverall[8].NpcObjective[0] = "Kill 70 Desert Pirates";
				
				NpcOverall[8].NpcObjective[1] = "Kill 100 Scorpions";
				
				NpcOverall[8].NpcObjective[2] = "Kill 80 Scorpions\nKill The Scorpion King";
			}
			
			//GAME VERSION 4
			
			if (mapID == 4)
			{
				// Map 4 objectives fill positions 0 to 2 for slots 9 to 11, completing the same
				// three positions used in every earlier map 4 block.
				NpcOverall[9].NpcObjective[0] = "Kill 50 Pirates";
				
				NpcOverall[9].NpcObjective[1] = "Kill 70 Crusaders and Pirates";
				
				NpcOverall[9].NpcObjective[2] = "Kill 80 Crusaders";
				
				
				
				NpcOverall[10].NpcObjective[0] = "Collect 30 Crusader Plate";
				
				NpcOverall[10].NpcObjective[1] = "Kill 100 Pirates";
				
				NpcOverall[10].NpcObjective[2] = "Collect 20 Sabre";
				
				
				 
				NpcOverall[11].NpcObjective[0] = "Kill 60 Pirates";
				
				NpcOverall[11].NpcObjective[1] = "Kill 80 Pirates";
				
				NpcOverall[11].NpcObjective[2] = "Kill 80 Pirates\nKill The Pirate Leader";
			}
			
			//GAMEMAP 5
			
			if (mapID == 5)
			{
				// Map 5 objectives: slot 14 fills positions 0 to 3, as in every earlier stage for
				// that slot.
				NpcOverall[12].NpcObjective[0] = "Kill 50 Gladiators";
				
				NpcOverall[12].NpcObjective[1] = "Kill 60 Gladiators";
				
				NpcOverall[12].NpcObjective[2] = "Defeat 90 Gladiators";
				
				
				
				NpcOverall[13].NpcObjective[0] = "Kill 50 Gladiators";
				
				NpcOverall[13].NpcObjective[1] = "Defeat 50 Gladiators and Zahir";
				
				NpcOverall[13].NpcObjective[2] = "Defeat 50 Gladiators & Berham";
				
				
				
				NpcOverall[14].NpcObjective[0] = "Kill 100 Gladiators";
				
				NpcOverall[14].NpcObjective[1] = "Collect 30 Gladiator Masks";
				
				NpcOverall[14].NpcObjective[2] = "Find and Collect Divine Shield";
				
				NpcOverall[14].NpcObjective[3] = "Find and Collect Golden Rapier";
			}
			
			//GAMEMAP 6
			
			if (mapID == 6)
			{
				// Map 6 objectives fill four positions for slot 15 and three for slot 16, the
				// final data written for this map.
				NpcOverall[15].NpcObjective[0] = "Kill 45 Assassins";
				
				NpcOverall[15].NpcObjective[1] = "Kill 70 Assassins";
				
				NpcOverall[15].NpcObjective[2] = "Kill 55 Crawlers";
				
				NpcOverall[15].NpcObjective[3] = "Kill 80 Crawlers/Assassins";
				
				
				
				NpcOverall[16].NpcObjective[0] = "Kill 50 Assassins";
				
				NpcOverall[16].NpcObjective[1] = "Collect 50 Assassin Medallions";
				
				NpcOverall[16].NpcObjective[2] = "Collect Antidote Potion";
			}
			
			//GAMEMAP 7
			
			if (mapID == 7)
			{
				// Last writes of the coroutine. After slot 20's two objectives the English branch
				// closes and QuestContents ends, leaving other maps' slots exactly as they were.
				NpcOverall[18].NpcObjective[0] = "Kill 70 Crusaders";
				
				NpcOverall[18].NpcObjective[1] = "Kill 90 Crusaders";
				
				NpcOverall[18].NpcObjective[2] = "Defeat Reginald";
				
				NpcOverall[19].NpcObjective[0] = "Collect 100 Shields";
				
				NpcOverall[19].NpcObjective[1] = "Collect 120 gold";
				
				NpcOverall[19].NpcObjective[2] = "Collect anything";
				
				NpcOverall[20].NpcObjective[0] = "Kill 100 Crusaders";
				
				NpcOverall[20].NpcObjective[1] = "Kill 120 Elite Crusaders";
			}
		}
	}
	
	/// <summary>
	/// Writes the conversation for one quest of one slot. npcid selects the NpcOverall element and
	/// questid the QuestDialogue entry, and each branch writes literal lines into that entry's
	/// dialogue array from position 0. Pairs with no branch, such as (0, 4), (17, 0) or any
	/// negative id, write nothing. It ignores mapID and chosen_language, so any slot can be filled
	/// at any time, provided the element exists and its arrays are long enough. Calling it again
	/// for the same pair writes identical text.
	/// </summary>
	public virtual void  DialogueContents (int npcid  ,int questid  )
	{
		// Every branch ends with a line tagged [MISSION] that states the goal; every other line
		// starts with a speaker tag in square brackets followed by \n. This pair writes positions
		// 0 to 5, six lines. Positions past the last one written keep whatever they held before,
		// so a longer dialogue array keeps leftover text after the mission line.
		if(npcid == 0 && questid == 0)
		{
			NpcOverall[0].QuestDialogue[0].dialogue[0] = "[Mustafa]\nHello boy, I am Mustafa, a humble merchant.\nIf you help me to find what I want, I will reward you.";
			
			NpcOverall[0].QuestDialogue[0].dialogue[1] = "[Saladin]\nHow may I help you then?";
			
			NpcOverall[0].QuestDialogue[0].dialogue[2] = "[Mustafa]\nI want you to collect \n100 golds in the battlefield.";
			
			NpcOverall[0].QuestDialogue[0].dialogue[3] = "[Mustafa]\nOnce you did, pass the golds to me \nfor an exchange of reward. What do you think?";
			
			NpcOverall[0].QuestDialogue[0].dialogue[4] = "[Saladin]\nWell I guess that's a fair deal.";
			
			NpcOverall[0].QuestDialogue[0].dialogue[5] = "[MISSION]\nLoot 100 Golds";
		}
		
		else if(npcid == 0 && questid == 1)
		{
			// questid counts from 0 in the same order QuestContents uses, so (0, 1) lines up with
			// questSummary[1], NpcReward[1] and NpcLog[1] of slot 0. This branch writes five
			// lines, positions 0 to 4.
			NpcOverall[0].QuestDialogue[1].dialogue[0] = "[Mustafa]\nOh my god! Oh my god!";
			
			NpcOverall[0].QuestDialogue[1].dialogue[1] = "[Saladin]\nWhat's the matter, Mustafa?";
			
			NpcOverall[0].QuestDialogue[1].dialogue[2] = "[Mustafa]\nMy treasure chest was robbed by bandits!\nThey hide it somewhere east of this market. Can you please help me to\nget it back?";
			
			NpcOverall[0].QuestDialogue[1].dialogue[3] = "[Saladin]\nBandits in Damascus? Let me teach them a lesson.";
			
			NpcOverall[0].QuestDialogue[1].dialogue[4] = "[MISSION]\nDefeat all bandits and retrieve Mustafa's treasure chest";
		}
		
		else if(npcid == 0 && questid == 2)
		{
			NpcOverall[0].QuestDialogue[2].dialogue[0] = "[Mustafa]\nHi Saladin, could you do me a favour? My client requested \na claymore sword.";
			
			NpcOverall[0].QuestDialogue[2].dialogue[1] = "[Mustafa]\nI believe it is carried by the crusaders in the battlefield.";
			
			NpcOverall[0].QuestDialogue[2].dialogue[2] = "[Saladin]\nThat shouldn't be a problem. I will go search for it.";
			
			NpcOverall[0].QuestDialogue[2].dialogue[3] = "[Mustafa]\nThanks a lot Saladin, I will reward you!";
			
			NpcOverall[0].QuestDialogue[2].dialogue[4] = "[MISSION]\nDefeat the crusaders and get a claymore";
		}
		
		else if(npcid == 0 && questid == 3)
		{
			// The shortest conversation in this method, three lines at positions 0 to 2, with the
			// mission line at position 2. Only (13, 2) is as short.
			NpcOverall[0].QuestDialogue[3].dialogue[0] = "[Mustafa]\nSaladin! Saladin! Help me! Help me!\nThe Bandit Leader is chasing my tail. He wants to kill me!\nPlease save me!";
			
			NpcOverall[0].QuestDialogue[3].dialogue[1] = "[Saladin]\nCalm down Mustafa. I will stop him!.";
			
			NpcOverall[0].QuestDialogue[3].dialogue[2] = "[MISSION]\nDefeat the bandit's leader";
		}
		
		else if(npcid == 1 && questid == 0)
		{
			// Slot 1 has four branches, questid 0 to 3, matching totalQuest[1] = 4. They write 5,
			// 7, 6 and 8 lines, so QuestDialogue[3] of slot 1 needs eight entries.
			NpcOverall[1].QuestDialogue[0].dialogue[0] = "[General Shahan]\nGood day, are you here to join the army against the crusader?\nWe only recruit the best soldier! Prove yourself that you can fight!";
			
			NpcOverall[1].QuestDialogue[0].dialogue[1] = "[General Shahan]\nAre you ready for your first battle?!";
			
			NpcOverall[1].QuestDialogue[0].dialogue[2] = "[Saladin]\nYes General! What should I do?";
			
			NpcOverall[1].QuestDialogue[0].dialogue[3] = "[General Shahan]\nYou have to fight through waves of my soldier!\nSurvive this easy battle \nand you will allow to the next test.";
			
			NpcOverall[1].QuestDialogue[0].dialogue[4] = "[MISSION]\nFight and defeat 35 Shahan's soldiers";
		}
		
		else if(npcid == 1 && questid == 1)
		{
			// Seven lines, positions 0 to 6, so QuestDialogue[1].dialogue of slot 1 needs at least
			// 7 entries. A shorter array throws at the first position past its end, after the
			// earlier lines are already stored.
			NpcOverall[1].QuestDialogue[1].dialogue[0] = "[General Shahan]\nWelcome back to the camp! Congratulation to all soldiers who pass \nthe first test! Now, the second test is about teamwork! \nSaladin, you work with Tarik!";
			
			NpcOverall[1].QuestDialogue[1].dialogue[1] = "[Saladin]\nWhat? Tarik, you joined the army as well?";
			
			NpcOverall[1].QuestDialogue[1].dialogue[2] = "[Tarik]\nHey Saladin...can't believe to meet you in the army camp.";
			
			NpcOverall[1].QuestDialogue[1].dialogue[3] = "[Saladin]\nYeah, it's been a while since we met.";
			
			NpcOverall[1].QuestDialogue[1].dialogue[4] = "[Tarik]\nYeah, good to see you again. Let's show them what we got!";
			
			NpcOverall[1].QuestDialogue[1].dialogue[5] = "[General Shahan]\n Ok soldiers! Ready for the next battle \nwith your partner! Best of luck!";
			
			NpcOverall[1].QuestDialogue[1].dialogue[6] = "[MISSION]\nFight and defeat 70 Shahan's soldiers";
		}
		
		else if(npcid == 1 && questid == 2)
		{
			NpcOverall[1].QuestDialogue[2].dialogue[0] = "[General Shahan]\nWelcome again. Saladin and Tarik, both of you fight well!";
			
			NpcOverall[1].QuestDialogue[2].dialogue[1] = "[General Shahan]\nFor the coming battle, both of you will face me and my army.";
			
			NpcOverall[1].QuestDialogue[2].dialogue[2] = "[Tarik]\nWhat?";
			
			NpcOverall[1].QuestDialogue[2].dialogue[3] = "[General Shahan]\nYes! I speak no joke! Fight me and earn your place in the army!";
			
			NpcOverall[1].QuestDialogue[2].dialogue[4] = "[Saladin]\nThis is going to be serious. General, we will give our best!";
			
			NpcOverall[1].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat 80 Shahan's soldier and defeat General Shahan";
		}
		
		else if(npcid == 1 && questid == 3)
		{
			// Eight lines, positions 0 to 7, with the mission line last at position 7.
			NpcOverall[1].QuestDialogue[3].dialogue[0] = "[General Shahan]\nAttention! Saladin, there is a mission request from town guard. \nI want you to pursuit the thief \nhidden in the Damascus Market.";
			
			NpcOverall[1].QuestDialogue[3].dialogue[1] = "[Tarik]\nCatching thief? I thought we are soldier.";
			
			NpcOverall[1].QuestDialogue[3].dialogue[2] = "[Saladin]\nYeah, isn't that the job for town guards?";
			
			NpcOverall[1].QuestDialogue[3].dialogue[3] = "[General Shahan]\nListen!!! Town guards are no match for the thief.\nPrepare yourself for the mission!";
			
			NpcOverall[1].QuestDialogue[3].dialogue[4] = "[Saladin]\nYes General! We will get the job done!";
			
			NpcOverall[1].QuestDialogue[3].dialogue[5] = "[Tarik]\nAl...alr..alright.";
			
			NpcOverall[1].QuestDialogue[3].dialogue[6] = "[General Shahan]\nOk, go!";
			
			NpcOverall[1].QuestDialogue[3].dialogue[7] = "[MISSION]\nDefeat 35 bandits and investigate the thief";
		}
		
		else if(npcid == 2 && questid == 0)
		{
			// Slot 2's three branches write 5, 7 and 9 lines, matching its count of 3 quests.
			NpcOverall[2].QuestDialogue[0].dialogue[0] = "[Umar]\nCough! Cough! Saladin, please help me to collect 10 war medallions? \nI will reward you.";
			
			NpcOverall[2].QuestDialogue[0].dialogue[1] = "[Saladin]\nHey Umar, why do you want the medallions?";
			
			NpcOverall[2].QuestDialogue[0].dialogue[2] = "[Umar]\nDon't ask...Just help me son, the reward is good.";
			
			NpcOverall[2].QuestDialogue[0].dialogue[3] = "[Saladin]\nHmmm, alright...";
			
			NpcOverall[2].QuestDialogue[0].dialogue[4] = "[MISSION]\nCollect 10 war medallions";
		}
		
		else if(npcid == 2 && questid == 1)
		{
			NpcOverall[2].QuestDialogue[1].dialogue[0] = "[Umar]\nSaladin! Please help me! My little girl was kidnapped by the bandits!";
			
			NpcOverall[2].QuestDialogue[1].dialogue[1] = "[Saladin]\nThis is terrible! Maybe we should report to the town guards.";
			
			NpcOverall[2].QuestDialogue[1].dialogue[2] = "[Umar]\nNO! NO! I don't trust the town guards!";
			
			NpcOverall[2].QuestDialogue[1].dialogue[3] = "[Saladin]\nUmar, calm down. I will help you! \nTell me what should I do?";
			
			NpcOverall[2].QuestDialogue[1].dialogue[4] = "[Umar]\nThey locked her in a room somewhere in town, \nI need you to get me the key from those bandits\nso that I can save her!";
			
			NpcOverall[2].QuestDialogue[1].dialogue[5] = "[Saladin]\nOk, Umar. I will get you the key!";
			
			NpcOverall[2].QuestDialogue[1].dialogue[6] = "[MISSION]\nFight the bandits, collect the key and give it to Umar";
		}
		
		else if(npcid == 2 && questid == 2)
		{
			// Nine lines, positions 0 to 8. This is the longest a branch in this method writes (5,
			// 0) and (19, 2) also reach position 8, so any dialogue array used with these pairs
			// needs 9 entries.
			NpcOverall[2].QuestDialogue[2].dialogue[0] = "[Umar]\nSaladin, have you ever heard about Eye Of Ruby? \nA necklace with a magnificent ruby diamond attached to it.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[1] = "[Umar]\nIt was owned by our first Sultan long long time ago.\nHowever it was lost after his tomb was raided.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[2] = "[Saladin]\nWow! This is interesting.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[3] = "[Saladin]\nWhat do you want me to do?";
			
			NpcOverall[2].QuestDialogue[2].dialogue[4] = "[Umar]\nBase on my information, the bandits of east camp have\nfound the artifact. I wish to return it to the royal.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[5] = "[Saladin]\nOk, I will head to the bandit's camp.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[6] = "[Saladin]\nYou better have a good reward for this!";
			
			NpcOverall[2].QuestDialogue[2].dialogue[7] = "[Umar]\nHehehe, you will not regret it.";
			
			NpcOverall[2].QuestDialogue[2].dialogue[8] = "[MISSION]\nFight the bandits and retrieve The Eye of Ruby";
		}
		
		else if(npcid == 3 && questid == 0)
		{
			// Slot 3's four branches write 5, 7, 6 and 6 lines. Unlike the map-gated stages of
			// QuestContents, these run whichever map is loaded, so filling a slot here does not
			// require its map's names or titles to be present.
			NpcOverall[3].QuestDialogue[0].dialogue[0] = "[Hilmi]\nHere we are, Saladin... Thanks for coming over to this nasty place.";
			
			NpcOverall[3].QuestDialogue[0].dialogue[1] = "[Hilmi]\nWe have some convicts escaped from the prison's dungeon, \nMaybe release by someone, and is a mess by now. I hope you can go to dungeon \nlevel 1 and help me to defeat the convicts.";
			
			NpcOverall[3].QuestDialogue[0].dialogue[2] = "[Anisa]\nThis is very bad. Now we are dealing with dangerous convict!";
			
			NpcOverall[3].QuestDialogue[0].dialogue[3] = "[Saladin]\nWe will help Hilmi on this...I believe we can handle this.";
			
			NpcOverall[3].QuestDialogue[0].dialogue[4] = "[MISSION]\nDefeat 50 convicts";
		}
		
		else if(npcid == 3 && questid == 1)
		{
			NpcOverall[3].QuestDialogue[1].dialogue[0] = "[Hilmi]\nSaladin, I got a bad news.\nMore convicts escaped! ";
			
			NpcOverall[3].QuestDialogue[1].dialogue[1] = "[Hilmi]\nThey take control of the prison. My men are overwhelmed, \nthere are too many of them.";
			
			NpcOverall[3].QuestDialogue[1].dialogue[2] = "[Saladin]\nWhat? This is getting out of hand.";
			
			NpcOverall[3].QuestDialogue[1].dialogue[3] = "[Hilmi]\nCoan you and your friends help me to defeat 60 of them?";
			
			NpcOverall[3].QuestDialogue[1].dialogue[4] = "[Saladin]\nFor sure I will do...let's head to the dungeon again.";
			
			NpcOverall[3].QuestDialogue[1].dialogue[5] = "[Anisa]\nArghh, I hate this place!";
			
			NpcOverall[3].QuestDialogue[1].dialogue[6] = "[MISSION]\nDefeat 60 convicts";
		}
		
		else if(npcid == 3 && questid == 2)
		{
			NpcOverall[3].QuestDialogue[2].dialogue[0] = "[Hilmi]\nSomething bad happen, my Captain Warden is injured and \ncaptured by Darwish...";
			
			NpcOverall[3].QuestDialogue[2].dialogue[1] = "[Saladin]\nWhat??So, Darwish is that traitor! He is the one behind this.";
			
			NpcOverall[3].QuestDialogue[2].dialogue[2] = "[Tarik]\nHe is a famous bad guy from Damascus. \nWhere does he keep the captain?";
			
			NpcOverall[3].QuestDialogue[2].dialogue[3] = "[Hilmi]\nHe keeps him deep in the dungeon, guarded by 70 convicts.";
			
			NpcOverall[3].QuestDialogue[2].dialogue[4] = "[Saladin]\nAlright, we will save Captain Warden out from there. Let's go!";
			
			NpcOverall[3].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat 70 convicts and save the Captain";
		}
		
		else if(npcid == 3 && questid == 3)
		{
			NpcOverall[3].QuestDialogue[3].dialogue[0] = "[Hilmi]\nSaladin...Darwish is working with the crusader.\nAfter all the investigation, we are sure about that.";
			
			NpcOverall[3].QuestDialogue[3].dialogue[1] = "[Hilmi]\nThe dungeon riot is the work of the crusader in order \nto create chaos for them to conquer Damascus.\nPlease stop Darwish and his thugs.";
			
			NpcOverall[3].QuestDialogue[3].dialogue[2] = "[Saladin]\nDarwish, I will capture and put him in this dungeon!";
			
			NpcOverall[3].QuestDialogue[3].dialogue[3] = "[Hilmi]\nGood! Go to the dungeon...he is there with the crusaders.";
			
			NpcOverall[3].QuestDialogue[3].dialogue[4] = "[Saladin]\nAlright...we will not let Darwish get away!";
			
			NpcOverall[3].QuestDialogue[3].dialogue[5] = "[MISSION]\nDefeat 70 convicts and defeat Darwish";
		}
		
		else if(npcid == 4 && questid == 0)
		{
			// Slot 4's three branches write 6, 7 and 7 lines.
			NpcOverall[4].QuestDialogue[0].dialogue[0] = "[Mustafa]\nGracious Saladin.\nI heard news saying that they found ancient coins in the dungeon.";
			
			NpcOverall[4].QuestDialogue[0].dialogue[1] = "[Saladin]\nAncient coins?";
			
			NpcOverall[4].QuestDialogue[0].dialogue[2] = "[Mustafa]\nYes, rare ancient coins! I have a dealer who offered a high price \nif I sell him 300 ancient coins.";
			
			NpcOverall[4].QuestDialogue[0].dialogue[3] = "[Mustafa]\nAs usual, I will reward you handsomely.";
			
			NpcOverall[4].QuestDialogue[0].dialogue[4] = "[Saladin]\nOk, deal!";
			
			NpcOverall[4].QuestDialogue[0].dialogue[5] = "[MISSION]\nCollect 300 ancient coins";
		}
		
		else if(npcid == 4 && questid == 1)
		{
			NpcOverall[4].QuestDialogue[1].dialogue[0] = "[Mustafa]\nHello again!";
			
			NpcOverall[4].QuestDialogue[1].dialogue[1] = "[Saladin]\nHow may I help you,Mustafa?";
			
			NpcOverall[4].QuestDialogue[1].dialogue[2] = "[Mustafa]\nI have a job. I got information on a convict in the dungeon.\n He had stolen a few precious statue of golden anubis.\nI want you to get that for me.";
			
			NpcOverall[4].QuestDialogue[1].dialogue[3] = "[Mustafa]\nI do not know which convict, so I guess you need to \ninvestigate.";
			
			NpcOverall[4].QuestDialogue[1].dialogue[4] = "[Saladin]\nThat's kind of complicated.";
			
			NpcOverall[4].QuestDialogue[1].dialogue[5] = "[Mustafa]\nWell, hard mission comes with good reward...no pain no gain.";
			
			NpcOverall[4].QuestDialogue[1].dialogue[6] = "[MISSION]\nFight convicts and collect at least one Golden Anubis";
		}
		
		else if(npcid == 4 && questid == 2)
		{
			NpcOverall[4].QuestDialogue[2].dialogue[0] = "[Mustafa]\nOh, hello, Saladin, can you do me a favour?";
			
			NpcOverall[4].QuestDialogue[2].dialogue[1] = "[Saladin]\nWhat is it?";
			
			NpcOverall[4].QuestDialogue[2].dialogue[2] = "[Mustafa]\nSomeone stole a sword called Viper and escaped into the dungeon.\nCan you help me to get the sword?";
			
			NpcOverall[4].QuestDialogue[2].dialogue[3] = "[Saladin]\nViper?";
			
			NpcOverall[4].QuestDialogue[2].dialogue[4] = "[Mustafa]\nYes, a poisonous sword. I will give you a good reward. \nDeal?";
			
			NpcOverall[4].QuestDialogue[2].dialogue[5] = "[Mustafa]\nWell then, let's search out the dungeon.";
			
			NpcOverall[4].QuestDialogue[2].dialogue[6] = "[MISSION]\nFight convicts and collect the Viper Sword";
		}
		
		else if(npcid == 5 && questid == 0)
		{
			// Slot 5's branches write 9, 7 and 5 lines; questid 0 here is one of the three
			// nine-line conversations.
			NpcOverall[5].QuestDialogue[0].dialogue[0] = "[Hector]\nOh, greetings.You are the soldier send by General Shahan.\nWhat's your name?";
			
			NpcOverall[5].QuestDialogue[0].dialogue[1] = "[Saladin]\nI am Saladin.I heard from General Shahan that you \nhave some problems to deal with.";
			
			NpcOverall[5].QuestDialogue[0].dialogue[2] = "[Hector]\nYes, indeed. You...you may not believe me.\nThe dungeon is filled with animated corpse. Living dead! \nAnd...and they attack people!";
			
			NpcOverall[5].QuestDialogue[0].dialogue[3] = "[Saladin]\nAnimated corpse? You mean undead?";
			
			NpcOverall[5].QuestDialogue[0].dialogue[4] = "[Hector]\nSomeone inside is practicing dark magic.\nThey had awaken corpses inside the dungeon!";
			
			NpcOverall[5].QuestDialogue[0].dialogue[5] = "[Anisa]\nFighting corpse? This is disgusting.";
			
			NpcOverall[5].QuestDialogue[0].dialogue[6] = "[Duncan]\nUnbelievable!";
			
			NpcOverall[5].QuestDialogue[0].dialogue[7] = "[Saladin]\nWe will find out once we reach to the dungeon. Let's go!";
			
			NpcOverall[5].QuestDialogue[0].dialogue[8] = "[MISSION]\nDefeat 55 undead warriors";
		}
		
		else if(npcid == 5 && questid == 1)
		{
			NpcOverall[5].QuestDialogue[1].dialogue[0] = "[Saladin]\nWhy you look so worry?Isn't the undead problem solved?";
			
			NpcOverall[5].QuestDialogue[1].dialogue[1] = "[Hector]\nNo, they keep on coming!";
			
			NpcOverall[5].QuestDialogue[1].dialogue[2] = "[Tarik]\nWhen is this going to end?";
			
			NpcOverall[5].QuestDialogue[1].dialogue[3] = "[Anisa]\nYuck! I hate them!";
			
			NpcOverall[5].QuestDialogue[1].dialogue[4] = "[Saladin]\nGuys, don't let them discourage you.\nLet's clean up the dungeon!";
			
			NpcOverall[5].QuestDialogue[1].dialogue[5] = "[Hector]\nI owe you one, Saladin.";
			
			NpcOverall[5].QuestDialogue[1].dialogue[6] = "[MISSION]\nDefeat 70 skeleton warriors";
		}
		
		else if(npcid == 5 && questid == 2)
		{
			NpcOverall[5].QuestDialogue[2].dialogue[0] = "[Hector]\nAt last, I found the reason! \nThere is an Undead King down there!";
			
			NpcOverall[5].QuestDialogue[2].dialogue[1] = "[Saladin]\nUndead King? No wonder they keep on coming.\nLet's pay him a visit!";
			
			NpcOverall[5].QuestDialogue[2].dialogue[2] = "[Anisa]\nUndead Kk...kingg?? I am not going.";
			
			NpcOverall[5].QuestDialogue[2].dialogue[3] = "[Saladin]\nYou have no choice, Anisa.";
			
			NpcOverall[5].QuestDialogue[2].dialogue[4] = "[MISSION]\nDefeat the Skeleton King";
		}
		
		else if(npcid == 6 && questid == 0)
		{
			// Slot 6 has four branches, questid 0 to 3, writing 6, 5, 6 and 7 lines, with the
			// mission line always at the last written position.
			NpcOverall[6].QuestDialogue[0].dialogue[0] = "[General Shahan]\nWelcome my warrior, Saladin.";
			
			NpcOverall[6].QuestDialogue[0].dialogue[1] = "[Saladin]\nIt's been a long journey. What can we do for you general?";
			
			NpcOverall[6].QuestDialogue[0].dialogue[2] = "[General Shahan]\nThere are some desert pirates in this area, \nI need you to fight them off the area.";
			
			NpcOverall[6].QuestDialogue[0].dialogue[3] = "[Duncan]\nLet's do it!";
			
			NpcOverall[6].QuestDialogue[0].dialogue[4] = "[Saladin]\n It shouldn't be hard. Come on!";
			
			NpcOverall[6].QuestDialogue[0].dialogue[5] = "[MISSION]\nDefeat 70 desert pirates";
		}
		
		else if(npcid == 6 && questid == 1)
		{
			NpcOverall[6].QuestDialogue[1].dialogue[0] = "[General Shahan]\nSaladin, I got you a new mission.";
			
			NpcOverall[6].QuestDialogue[1].dialogue[1] = "[Saladin]\nYes,general?";
			
			NpcOverall[6].QuestDialogue[1].dialogue[2] = "[General Shahan]\nThere are bandits ambushing traveller out there.\nThey kill every traveller who pass by this area. \nI would like you to defeat them.";
			
			NpcOverall[6].QuestDialogue[1].dialogue[3] = "[Saladin]\nLet's hunt them down!";
			
			NpcOverall[6].QuestDialogue[1].dialogue[4] = "[MISSION]\nDefeat 80 desert pirates";
		}
		
		else if(npcid == 6 && questid == 2)
		{
			NpcOverall[6].QuestDialogue[2].dialogue[0] = "[General Shahan]\nRed alert! Red alert!";
			
			NpcOverall[6].QuestDialogue[2].dialogue[1] = "[Tarik]\nWhat happen?";
			
			NpcOverall[6].QuestDialogue[2].dialogue[2] = "[General Shahan]\nA group of desert pirates are \nheading to the Damascus town, lead by their leader!";
			
			NpcOverall[6].QuestDialogue[2].dialogue[3] = "[Anisa]\nDamascus? Oh no, we have to stop them.";
			
			NpcOverall[6].QuestDialogue[2].dialogue[4] = "[Saladin]\nWe must stop them before they reach Damascus!\nWe must hurry!";
			
			NpcOverall[6].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat 90 desert pirates";
		}
		
		else if(npcid == 6 && questid == 3)
		{
			NpcOverall[6].QuestDialogue[3].dialogue[0] = "[General Shahan]\nSaladin, I need you!";
			
			NpcOverall[6].QuestDialogue[3].dialogue[1] = "[Saladin]\nYes, general?";
			
			NpcOverall[6].QuestDialogue[3].dialogue[2] = "[General Shahan]\nWe found the leader of the desert pirates.";
			
			NpcOverall[6].QuestDialogue[3].dialogue[3] = "[Saladin]\nThat is great! If we can defeat him, the desert pirates \nwill be easily annihilated!";
			
			NpcOverall[6].QuestDialogue[3].dialogue[4] = "[General Shahan]\nBut so far, none of my soldier can take him down. \nI am counting on you, Saladin.";
			
			NpcOverall[6].QuestDialogue[3].dialogue[5] = "[Saladin]\nYes! I won't let you down!";
			
			NpcOverall[6].QuestDialogue[3].dialogue[6] = "[MISSION]\nDefeat 100 desert pirates and their leader.";
		}
		
		else if(npcid == 7 && questid == 0)
		{
			// Slot 7's branches write 7, 5 and 6 lines, so questid 0 needs the longest dialogue
			// array for this slot.
			NpcOverall[7].QuestDialogue[0].dialogue[0] = "[Mustafa]\nHaha! Great timing Saladin!";
			
			NpcOverall[7].QuestDialogue[0].dialogue[1] = "[Saladin]\nMustafa? Didn't expect to see you here.";
			
			NpcOverall[7].QuestDialogue[0].dialogue[2] = "[Mustafa]\nLike usual, I have a job for you, hehe.\n My client request for giant scorpion tails.\n Only found in this desert.";
			
			NpcOverall[7].QuestDialogue[0].dialogue[3] = "[Saladin]\nScorpion tail? What is that for?";
			
			NpcOverall[7].QuestDialogue[0].dialogue[4] = "[Mustafa]\nIt is for medicine purpose, but you will have to careful. \nThey are large!";
			
			NpcOverall[7].QuestDialogue[0].dialogue[5] = "[Saladin]\nEasy-peasy.";
			
			NpcOverall[7].QuestDialogue[0].dialogue[6] = "[MISSION]\nCollect 30 scorpion tails.";
		}
		
		else if(npcid == 7 && questid == 1)
		{
			NpcOverall[7].QuestDialogue[1].dialogue[0] = "[Mustafa]\nHehehe, I have more job for you.";
			
			NpcOverall[7].QuestDialogue[1].dialogue[1] = "[Saladin]\nWhat is it this time?";
			
			NpcOverall[7].QuestDialogue[1].dialogue[2] = "[Mustafa]\nOk, my client need more scorpion tails, about 50 of them. \nSince you have the experience, shouldn't be too difficult for you.";
			
			NpcOverall[7].QuestDialogue[1].dialogue[3] = "[Saladin]\nAlright, i will take the job.";
			
			NpcOverall[7].QuestDialogue[1].dialogue[4] = "[MISSION]\nCollect 50 scorpion tails.";
		}
		
		else if(npcid == 7 && questid == 2)
		{
			NpcOverall[7].QuestDialogue[2].dialogue[0] = "[Mustafa]\nHello again Saladin.Can you do me a favour?";
			
			NpcOverall[7].QuestDialogue[2].dialogue[1] = "[Saladin]\nAnything?";
			
			NpcOverall[7].QuestDialogue[2].dialogue[2] = "[Mustafa]\nRemember the ingredient that you collect?\nThere is still lack of one last thing.\nHelp me on this, get me the Scorpion Queen tail.";
			
			NpcOverall[7].QuestDialogue[2].dialogue[3] = "[Anisa]\nScorpion Queen?";
			
			NpcOverall[7].QuestDialogue[2].dialogue[4] = "[Saladin]\nInteresting! I will do it!";
			
			NpcOverall[7].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat the Scorpion Queen.";
		}
		
		else if(npcid == 8 && questid == 0)
		{
			// Slot 8's three branches write 5, 6 and 7 lines, growing by one line per quest
			// position.
			NpcOverall[8].QuestDialogue[0].dialogue[0] = "[Ho Tet]\nHello young man! I heard that you are a great soldier. I have a job for you.";
			
			NpcOverall[8].QuestDialogue[0].dialogue[1] = "[Saladin]\nWhat is the job?";
			
			NpcOverall[8].QuestDialogue[0].dialogue[2] = "[Ho Tet]\nI saw some desert pirates hanging around. I feel no safe here.\nCan you make them leave?";
			
			NpcOverall[8].QuestDialogue[0].dialogue[3] = "[Saladin]\nDesert pirates? Ok I will take care of it.";
			
			NpcOverall[8].QuestDialogue[0].dialogue[4] = "[MISSION]\nDefeat desert pirates that hanging around.";
		}
		
		else if(npcid == 8 && questid == 1)
		{
			NpcOverall[8].QuestDialogue[1].dialogue[0] = "[Ho Tet]\nHello again young man, I have another job for you.";
			
			NpcOverall[8].QuestDialogue[1].dialogue[1] = "[Saladin]\nWhat can I do for you?";
			
			NpcOverall[8].QuestDialogue[1].dialogue[2] = "[Ho Tet]\nThere are many big scorpion around this area, I feel no safe. \nCan you hunt down those scorpions?";
			
			NpcOverall[8].QuestDialogue[1].dialogue[3] = "[Anisa]\nOh no! I hate scorpion!";
			
			NpcOverall[8].QuestDialogue[1].dialogue[4] = "[Saladin]\nHehe, I like to fight scorpion! I will do it.";
			
			NpcOverall[8].QuestDialogue[1].dialogue[5] = "[MISSION]\nDefeat 100 scorpions";
		}
		
		else if(npcid == 8 && questid == 2)
		{
			NpcOverall[8].QuestDialogue[2].dialogue[0] = "[Ho Tet]\nHave you heard the news, Saladin?";
			
			NpcOverall[8].QuestDialogue[2].dialogue[1] = "[Saladin]\nWhat news?";
			
			NpcOverall[8].QuestDialogue[2].dialogue[2] = "[Ho Tet]\nThe giant scorpion king! It is fast and strong. It kills traveller too.\nI wonder if you can kill it?";
			
			NpcOverall[8].QuestDialogue[2].dialogue[3] = "[Duncan]\nEasy-peasy for Saladin.";
			
			NpcOverall[8].QuestDialogue[2].dialogue[4] = "[Anisa]\nUrgh, I realy, realy, realy hate scorpions.";
			
			NpcOverall[8].QuestDialogue[2].dialogue[5] = "[Saladin]\nYes, we will do it!";
			
			NpcOverall[8].QuestDialogue[2].dialogue[6] = "[MISSION]\nDefeat 80 scorpions and the Scorpion King.";
		}
		
		else if(npcid == 9 && questid == 0)
		{
			// Map 4's slots 9 to 11 each have exactly three branches, questid 0 to 2. Slot 9
			// writes 5, 6 and 7 lines.
			NpcOverall[9].QuestDialogue[0].dialogue[0] = "[Ship Captain]\nHello, you must be Saladin. I am expecting you.\n We have some problem here and need your help.";
			
			NpcOverall[9].QuestDialogue[0].dialogue[1] = "[Saladin]\nGoodday, Ship Captain. \nWhat can we do for you?";
			
			NpcOverall[9].QuestDialogue[0].dialogue[2] = "[Ship Captain]\nA pirate ship arrived nearby the dock! Can you help us to defeat them?";
			
			NpcOverall[9].QuestDialogue[0].dialogue[3] = "[Tarik]\nThose annoying pirates, we will kick them out!";
			
			NpcOverall[9].QuestDialogue[0].dialogue[4] = "[MISSION]\nDefeat 50 pirates.";
		}
		
		else if(npcid == 9 && questid == 1)
		{
			NpcOverall[9].QuestDialogue[1].dialogue[0] = "[Ship Captain]\nSaladin, we have a problem!\nOur scout informed us that crusaders are hiding in that pirate ship!";
			
			NpcOverall[9].QuestDialogue[1].dialogue[1] = "[Ship Captain]\nI believe they are planning to attack the port!";
			
			NpcOverall[9].QuestDialogue[1].dialogue[2] = "[Anisa]\nWhat? You mean the crusaders are working with the pirates?";
			
			NpcOverall[9].QuestDialogue[1].dialogue[3] = "[Ship Captain]\nI am not sure. We need help to fend off this attack, \nwe need your help!";
			
			NpcOverall[9].QuestDialogue[1].dialogue[4] = "[Saladin]\nDon't worry Captain. We will take a look on the ship.";
			
			NpcOverall[9].QuestDialogue[1].dialogue[5] = "[MISSION]\nInvestigate the ship.";
		}
		
		else if(npcid == 9 && questid == 2)
		{
			NpcOverall[9].QuestDialogue[2].dialogue[0] = "[Ship Captain]\nNot all crusaders were defeated last time, \nthe rest of them are going to attack our port soon!";
			
			NpcOverall[9].QuestDialogue[2].dialogue[1] = "[Saladin]\nThey retreated last time, and now they dare to come back!";
			
			NpcOverall[9].QuestDialogue[2].dialogue[2] = "[Saladin]\nThis time, we will finish them all!";
			
			NpcOverall[9].QuestDialogue[2].dialogue[3] = "[Ship Captain]\nSaladin, we are counting on you!";
			
			NpcOverall[9].QuestDialogue[2].dialogue[4] = "[Tarik]\nI don't know if we can survive this.";
			
			NpcOverall[9].QuestDialogue[2].dialogue[5] = "[Saladin]\nNo problem! We can do it!";
			
			NpcOverall[9].QuestDialogue[2].dialogue[6] = "[MISSION]\nDefeat all crusaders on shipdeck.";
		}
		
		else if(npcid == 10 && questid == 0)
		{
			// Slot 10's branches write 5, 5 and 7 lines.
			NpcOverall[10].QuestDialogue[0].dialogue[0] = "[Mustafa]\nOh, Saladin. I have a request,hehehe...I need to collect 30 crusader plates \nthat drop by the heavy armor crusader. You can find them in the pirate ship.";
			
			NpcOverall[10].QuestDialogue[0].dialogue[1] = "[Saladin]\nHow do you know there are crusader on the ship?";
			
			NpcOverall[10].QuestDialogue[0].dialogue[2] = "[Mustafa]\nCome on brother, I am a merchant, I have my source! \nSo, are you taking this job or not?!";
			
			NpcOverall[10].QuestDialogue[0].dialogue[3] = "[Saladin]\nOk, I will take the job!";
			
			NpcOverall[10].QuestDialogue[0].dialogue[4] = "[MISSION]\nCollect 30 crusader plates.";
		}
		
		else if(npcid == 10 && questid == 1)
		{
			NpcOverall[10].QuestDialogue[1].dialogue[0] = "[Mustafa]\nSaladin, are you interested in a battle?";
			
			NpcOverall[10].QuestDialogue[1].dialogue[1] = "[Saladin]\nWhat kind of battle?";
			
			NpcOverall[10].QuestDialogue[1].dialogue[2] = "[Mustafa]\nThere are pirates on that ship,\nhelp me defeat them and I will pay you a fine price.";
			
			NpcOverall[10].QuestDialogue[1].dialogue[3] = "[Saladin]\nPirates! Ok, I am on to this.";
			
			NpcOverall[10].QuestDialogue[1].dialogue[4] = "[MISSION]\nDefeat 100 pirates.";
		}
		
		else if(npcid == 10 && questid == 2)
		{
			NpcOverall[10].QuestDialogue[2].dialogue[0] = "[Mustafa]\nHello again, Saladin. I have another job for you.";
			
			NpcOverall[10].QuestDialogue[2].dialogue[1] = "[Saladin]\nYes, what can I do for you?";
			
			NpcOverall[10].QuestDialogue[2].dialogue[2] = "[Mustafa]\nI have a customer who want me to collect 20 pirate's sabres.";
			
			NpcOverall[10].QuestDialogue[2].dialogue[3] = "[Saladin]\nPirate's sabre?";
			
			NpcOverall[10].QuestDialogue[2].dialogue[4] = "[Mustafa]\nCan you help me on this? I give you good reward.";
			
			NpcOverall[10].QuestDialogue[2].dialogue[5] = "[Saladin]\nSure, we will do it for you.";
			
			NpcOverall[10].QuestDialogue[2].dialogue[6] = "[MISSION]\nCollect 20 sabres.";
		}
		
		else if(npcid == 11 && questid == 0)
		{
			// Slot 11's branches write 7, 7 and 6 lines.
			NpcOverall[11].QuestDialogue[0].dialogue[0] = "[Ship Crew]\nHello, I know you, the warrior of Damascus.";
			
			NpcOverall[11].QuestDialogue[0].dialogue[1] = "[Saladin]\nYes, how can I help you?";
			
			NpcOverall[11].QuestDialogue[0].dialogue[2] = "[Ship Crew]\nI suspect there are pirates hiding inside our ship. \nI haven't talk to our captain about this.";
			
			NpcOverall[11].QuestDialogue[0].dialogue[3] = "[Saladin]\nPirates? ";
			
			NpcOverall[11].QuestDialogue[0].dialogue[4] = "[Ship Crew]\nYes, please help us to defeat the pirates.";
			
			NpcOverall[11].QuestDialogue[0].dialogue[5] = "[Saladin]\nI'll take a look.";
			
			NpcOverall[11].QuestDialogue[0].dialogue[6] = "[MISSION]\nDefeat 60 pirates.";
		}
		
		else if(npcid == 11 && questid == 1)
		{
			NpcOverall[11].QuestDialogue[1].dialogue[0] = "[Ship Crew]\nHello Saladin, I need your help again!";
			
			NpcOverall[11].QuestDialogue[1].dialogue[1] = "[Saladin]\nYes?";
			
			NpcOverall[11].QuestDialogue[1].dialogue[2] = "[Ship Crew]\nThe pirates are coming back with their archer, long range archer.";
			
			NpcOverall[11].QuestDialogue[1].dialogue[3] = "[Saladin]\nOh, this is bad!";
			
			NpcOverall[11].QuestDialogue[1].dialogue[4] = "[Ship Crew]\nSaladin, please help us to defeat the pirate archers.";
			
			NpcOverall[11].QuestDialogue[1].dialogue[5] = "[Saladin]\nWe will do it!";
			
			NpcOverall[11].QuestDialogue[1].dialogue[6] = "[MISSION]\nDefeat 80 pirate archers.";
		}
		
		else if(npcid == 11 && questid == 2)
		{
			NpcOverall[11].QuestDialogue[2].dialogue[0] = "[Ship Crew]\nSaladin, glad you are here!";
			
			NpcOverall[11].QuestDialogue[2].dialogue[1] = "[Saladin]\nWhat's wrong?";
			
			NpcOverall[11].QuestDialogue[2].dialogue[2] = "[Ship Crew]\nThe pirate's leader is planning an attack again!\nSaladin, only you can stop him!";
			
			NpcOverall[11].QuestDialogue[2].dialogue[3] = "[Saladin]\nOk, I am ready to face him, once and for all!";
			
			NpcOverall[11].QuestDialogue[2].dialogue[4] = "[Ship Crew]\nBe careful Saladin.";
			
			NpcOverall[11].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat 80 pirates and the pirate's leader.";
		}
		
		else if(npcid == 12 && questid == 0)
		{
			// Slot 12's branches write 8, 5 and 6 lines, so questid 0 needs an eight-entry
			// dialogue array.
			NpcOverall[12].QuestDialogue[0].dialogue[0] = "[General Shahan]\nHey Saladin, I thought you suppose to be in the harbor?";
			
			NpcOverall[12].QuestDialogue[0].dialogue[1] = "[Saladin]\nWe have solve all the problems in the harbor.";
			
			NpcOverall[12].QuestDialogue[0].dialogue[2] = "[Duncan]\nWe want to visit the arena, sir!";
			
			NpcOverall[12].QuestDialogue[0].dialogue[3] = "[General Shahan]\nVisit the arena?";
			
			NpcOverall[12].QuestDialogue[0].dialogue[4] = "[General Shahan]\nHmm, I have an idea, Saladin, instead of being the audience, \nwhy don't you fight some gradiator?";
			
			NpcOverall[12].QuestDialogue[0].dialogue[5] = "[Saladin]\nWhat? Fight gradiators?";
			
			NpcOverall[12].QuestDialogue[0].dialogue[6] = "[General Shahan]\nThat would be a good training, Saladin. I am sure you can do it.";
			
			NpcOverall[12].QuestDialogue[0].dialogue[7] = "[MISSION]\nDefeat 50 gladiators";
		}
		
		else if(npcid == 12 && questid == 1)
		{
			NpcOverall[12].QuestDialogue[1].dialogue[0] = "[Saladin]\nThe gladiators are tough!";
			
			NpcOverall[12].QuestDialogue[1].dialogue[1] = "[General Shahan]\nYou need to keep fighting until you top of the rank. \nShow me how far you can go.";
			
			NpcOverall[12].QuestDialogue[1].dialogue[2] = "[Duncan]\nYes, I am interested to know what ranking we can achieve.";
			
			NpcOverall[12].QuestDialogue[1].dialogue[3] = "[Saladin]\nLet's do it!";
			
			NpcOverall[12].QuestDialogue[1].dialogue[4] = "[MISSION]\nDefeat 60 gladiators";
		}
		
		else if(npcid == 12 && questid == 2)
		{
			NpcOverall[12].QuestDialogue[2].dialogue[0] = "[Anisa]\nI am sick of fighting gladiators.";
			
			NpcOverall[12].QuestDialogue[2].dialogue[1] = "[General Shahan]\nOne more fight, my dear.";
			
			NpcOverall[12].QuestDialogue[2].dialogue[2] = "[Saladin]\nLast one?";
			
			NpcOverall[12].QuestDialogue[2].dialogue[3] = "[General Shahan]\nYes, last one, unless you want more.";
			
			NpcOverall[12].QuestDialogue[2].dialogue[4] = "[Saladin]\nOne last fight then!";
			
			NpcOverall[12].QuestDialogue[2].dialogue[5] = "[MISSION]\nDefeat 90 gladiators.";
		}
		
		else if(npcid == 13 && questid == 0)
		{
			// Slot 13's branches write 6, 7 and 3 lines. questid 2 is one of the two three-line
			// conversations, with its mission line at position 2.
			NpcOverall[13].QuestDialogue[0].dialogue[0] = "[Behram]\nSaladin!";
			
			NpcOverall[13].QuestDialogue[0].dialogue[1] = "[Saladin]\nYou are...Behram?!";
			
			NpcOverall[13].QuestDialogue[0].dialogue[2] = "[Behram]\nYou have been very active recently,\nbut I bet you don't dare to fight my warriors in the arena.";
			
			NpcOverall[13].QuestDialogue[0].dialogue[3] = "[Anisa]\nDon't bother him, Saladin.";
			
			NpcOverall[13].QuestDialogue[0].dialogue[4] = "[Saladin]\nTell your warriors to wait for me in the arena! \nI will fight them!";
			
			NpcOverall[13].QuestDialogue[0].dialogue[5] = "[MISSION]\nDefeat 50 gladiators.";
		}
		
		else if(npcid == 13 && questid == 1)
		{
			NpcOverall[13].QuestDialogue[1].dialogue[0] = "[Saladin]\nBehram, I am ready to fight your best warrior!!";
			
			NpcOverall[13].QuestDialogue[1].dialogue[1] = "[Behram]\nHaha! Saladin,you are no match for my best gladiator, Zahir.";
			
			NpcOverall[13].QuestDialogue[1].dialogue[2] = "[Saladin]\nZahir? The legendary gladiator? \nI can't believe he is working for you!";
			
			NpcOverall[13].QuestDialogue[1].dialogue[3] = "[Anisa]\nThis is bad, Saladin. Zahir is a skillful warrior!";
			
			NpcOverall[13].QuestDialogue[1].dialogue[4] = "[Behram]\nYou scare, Saladin? \nI will make sure Zahir to destroy you in the arena!";
			
			NpcOverall[13].QuestDialogue[1].dialogue[5] = "[Saladin]\nShut up, Behram! Get Zahir to the arena! I am on my way!";
			
			NpcOverall[13].QuestDialogue[1].dialogue[6] = "[MISSION]\nDefeat 50 elite gladiators and Zahir.";
		}
		
		else if(npcid == 13 && questid == 2)
		{
			NpcOverall[13].QuestDialogue[2].dialogue[0] = "[Behram]\nSaladin, I have been waiting for you!";
			
			NpcOverall[13].QuestDialogue[2].dialogue[1] = "[Saladin]\nCome on Behram, lets meet in the arena!";
			
			NpcOverall[13].QuestDialogue[2].dialogue[2] = "[MISSION]\nDefeat 50 gladiators and Berham.";
		}
		
		else if(npcid == 14 && questid == 0)
		{
			// Slot 14 has four branches, questid 0 to 3, matching totalQuest[14] = 4. They write
			// 8, 7, 7 and 7 lines.
			NpcOverall[14].QuestDialogue[0].dialogue[0] = "[Mustafa]\nGood day, my brother Saladin.\nI...I need some favour from you.";
			
			NpcOverall[14].QuestDialogue[0].dialogue[1] = "[Saladin]\nYou look suspicious Mustafa.";
			
			NpcOverall[14].QuestDialogue[0].dialogue[2] = "[Mustafa]\nW...Well, I bet with some guys, saying that you can defeat 100 \nof his gladiators in the arena.";
			
			NpcOverall[14].QuestDialogue[0].dialogue[3] = "[Mustafa]\nI n...need you to fight the battle.";
			
			NpcOverall[14].QuestDialogue[0].dialogue[4] = "[Saladin]\nWHAT?! You place a bet on me? I am not going to help you!";
			
			NpcOverall[14].QuestDialogue[0].dialogue[5] = "[Mustafa]\nPlease, pleaaaasee! Help me Saladin!\nThis time only!";
			
			NpcOverall[14].QuestDialogue[0].dialogue[6] = "[Saladin]\nOk, just one time! If I find out you are betting on me again, I will whack you myself!";
			
			NpcOverall[14].QuestDialogue[0].dialogue[7] = "[MISSION]\nDefeat 100 gladiators.";
		}
		
		else if(npcid == 14 && questid == 1)
		{
			NpcOverall[14].QuestDialogue[1].dialogue[0] = "[Mustafa]\nHello Saladin! I have business for you!";
			
			NpcOverall[14].QuestDialogue[1].dialogue[1] = "[Saladin]\nOh, is it?";
			
			NpcOverall[14].QuestDialogue[1].dialogue[2] = "[Mustafa]\nSaladin, do you know the mask of the gladiator is worth a fortune?";
			
			NpcOverall[14].QuestDialogue[1].dialogue[3] = "[Saladin]\nYou have a deal on gladiator mask?";
			
			NpcOverall[14].QuestDialogue[1].dialogue[4] = "[Mustafa]\nExactly, I need 30 gladiator masks for my dealer.";
			
			NpcOverall[14].QuestDialogue[1].dialogue[5] = "[Saladin]\nOk, I will get it for you.";
			
			NpcOverall[14].QuestDialogue[1].dialogue[6] = "[MISSION]\nCollect 30 masks of gladiator.";
		}
		
		else if(npcid == 14 && questid == 2)
		{
			NpcOverall[14].QuestDialogue[2].dialogue[0] = "[Mustafa]\nSaladin, good to see you.";
			
			NpcOverall[14].QuestDialogue[2].dialogue[1] = "[Saladin]\nYou again, Mustafa.";
			
			NpcOverall[14].QuestDialogue[2].dialogue[2] = "[Mustafa]\nI need you to collect some divine shields which \nare carried by some gladiators in arena.";
			
			NpcOverall[14].QuestDialogue[2].dialogue[3] = "[Saladin]\nDivine shield?";
			
			NpcOverall[14].QuestDialogue[2].dialogue[4] = "[Mustafa]\nYes, this type of shield is very precious. \nI will reward you nicely!";
			
			NpcOverall[14].QuestDialogue[2].dialogue[5] = "[Saladin]\nFine, I will search them out for you.";
			
			NpcOverall[14].QuestDialogue[2].dialogue[6] = "[MISSION]\nCollect 30 divine shields.";
		}
		
		else if(npcid == 14 && questid == 3)
		{
			NpcOverall[14].QuestDialogue[3].dialogue[0] = "[Mustafa]\nHello again Saladin.";
			
			NpcOverall[14].QuestDialogue[3].dialogue[1] = "[Saladin]\nWell Mustafa, what do you want me to collect this time?";
			
			NpcOverall[14].QuestDialogue[3].dialogue[2] = "[Mustafa]\nI am interested in some golden rapiers.";
			
			NpcOverall[14].QuestDialogue[3].dialogue[3] = "[Saladin]\nWhy are there so many valuable weapons in the arena?";
			
			NpcOverall[14].QuestDialogue[3].dialogue[4] = "[Mustafa]\nHahaha! Yes, yes! Especially the golden rapier!";
			
			NpcOverall[14].QuestDialogue[3].dialogue[5] = "[Saladin]\nAlright, don't forget my reward.";
			
			NpcOverall[14].QuestDialogue[3].dialogue[6] = "[MISSION]\nCollect 30 golden rapiers.";
		}
		
		else if(npcid == 15 && questid == 0)
		{
			// Slot 15 likewise has four branches, writing 7, 7, 5 and 5 lines.
			NpcOverall[15].QuestDialogue[0].dialogue[0] = "[Hector]\nSaladin, be careful when you investigate the tomb. \nAssassins lurking around.";
			
			NpcOverall[15].QuestDialogue[0].dialogue[1] = "[Saladin]\nDon't worry, I will take care.";
			
			NpcOverall[15].QuestDialogue[0].dialogue[2] = "[Tarik]\nAnd me to watch his back!";
			
			NpcOverall[15].QuestDialogue[0].dialogue[3] = "[Anisa]\nOh gosh...self praising.";
			
			NpcOverall[15].QuestDialogue[0].dialogue[4] = "[Hector]\nGood luck guys!";
			
			NpcOverall[15].QuestDialogue[0].dialogue[5] = "[Saladin]\nI will let you know if we found anything.";
			
			NpcOverall[15].QuestDialogue[0].dialogue[6] = "[MISSION]\nInvestigate the tomb and defeat the assassins.";
		}
		
		else if(npcid == 15 && questid == 1)
		{
			NpcOverall[15].QuestDialogue[1].dialogue[0] = "[Saladin]\nHello, Hector.";
			
			NpcOverall[15].QuestDialogue[1].dialogue[1] = "[Hector]\nSaladin, I need you to scout the tomb again. \nWe planning to clear out the assassins hiding inside.";
			
			NpcOverall[15].QuestDialogue[1].dialogue[2] = "[Saladin]\nSure, no problem.";
			
			NpcOverall[15].QuestDialogue[1].dialogue[3] = "[Tarik]\nLet them taste my arrows!";
			
			NpcOverall[15].QuestDialogue[1].dialogue[4] = "[Duncan]\nLet's go!";
			
			NpcOverall[15].QuestDialogue[1].dialogue[5] = "[Anisa]\nI hate the tomb!";
			
			NpcOverall[15].QuestDialogue[1].dialogue[6] = "[MISSION]\nInvestigate the tomb again.";
		}
		
		else if(npcid == 15 && questid == 2)
		{
			NpcOverall[15].QuestDialogue[2].dialogue[0] = "[Hector]\nSaladin, the assassin clan is sending their elite force to the tomb.";
			
			NpcOverall[15].QuestDialogue[2].dialogue[1] = "[Saladin]\nElite force?";
			
			NpcOverall[15].QuestDialogue[2].dialogue[2] = "[Hector]\nThey called it The Crawler! \nThey are stronger and faster than ordinary assassin.";
			
			NpcOverall[15].QuestDialogue[2].dialogue[3] = "[Saladin]\nDon't worry. We will defeat them!";
			
			NpcOverall[15].QuestDialogue[2].dialogue[4] = "[MISSION]\nDefeat 55 crawlers.";
		}
		
		else if(npcid == 15 && questid == 3)
		{
			NpcOverall[15].QuestDialogue[3].dialogue[0] = "[Hector]\nSaladin! Shadow, the leader of the assassin clan emerged!";
			
			NpcOverall[15].QuestDialogue[3].dialogue[1] = "[Saladin]\nGood! I been waiting for this moment.";
			
			NpcOverall[15].QuestDialogue[3].dialogue[2] = "[Hector]\nBe careful Saladin, Shadow is very skillful and dangerous.";
			
			NpcOverall[15].QuestDialogue[3].dialogue[3] = "[Saladin]\nWe will defeat him!";
			
			NpcOverall[15].QuestDialogue[3].dialogue[4] = "[MISSION]\nDefeat 80 crawlers/assassins and defeat Shadow.";
		}
		
		else if(npcid == 16 && questid == 0)
		{
			// Slot 16's branches write 6, 4 and 6 lines. questid 1 writes only positions 0 to 3.
			NpcOverall[16].QuestDialogue[0].dialogue[0] = "[Mustafa]\nSaladin! I can't believe I meet you in this place.";
			
			NpcOverall[16].QuestDialogue[0].dialogue[1] = "[Saladin]\nMustafa! Why are you here?";
			
			NpcOverall[16].QuestDialogue[0].dialogue[2] = "[Mustafa]\nMercenary job, brother. I am looking for someone to clear out the assassins.";
			
			NpcOverall[16].QuestDialogue[0].dialogue[3] = "[Saladin]\nI will take the job.";
			
			NpcOverall[16].QuestDialogue[0].dialogue[4] = "[Mustafa]\nAwesome, Saladin. Help me clear 50 assassins \nin the tomb and i will give you a good reward.";
			
			NpcOverall[16].QuestDialogue[0].dialogue[5] = "[MISSION]\nDefeat 50 assassins.";
		}
		
		else if(npcid == 16 && questid == 1)
		{
			NpcOverall[16].QuestDialogue[1].dialogue[0] = "[Mustafa]\nGet me 50 assassin medallions. \nI will give you a good good price!";
			
			NpcOverall[16].QuestDialogue[1].dialogue[1] = "[Mustafa]\nBut, not all assassins carry the medallion.\nSearch them out and bring me 50!";
			
			NpcOverall[16].QuestDialogue[1].dialogue[2] = "[Saladin]\nOk, you can count on me!";
			
			NpcOverall[16].QuestDialogue[1].dialogue[3] = "[MISSION]\nCollect 50 assassin medallions.";
		}
		
		else if(npcid == 16 && questid == 2)
		{
			NpcOverall[16].QuestDialogue[2].dialogue[0] = "[Mustafa]\nSaladin, I have a very urgent mission for you!";
			
			NpcOverall[16].QuestDialogue[2].dialogue[1] = "[Mustafa]\nOne of my scout was poisoned by a assassin. \nI urgently need some antidotes to heal him.";
			
			NpcOverall[16].QuestDialogue[2].dialogue[2] = "[Saladin]\nOnly the assassins carried the antidotes.";
			
			NpcOverall[16].QuestDialogue[2].dialogue[3] = "[Saladin]\nNo worry, I will find the antidotes for you.";
			
			NpcOverall[16].QuestDialogue[2].dialogue[4] = "[Mustafa]\nYou have my thanks, Saladin!";
			
			NpcOverall[16].QuestDialogue[2].dialogue[5] = "[MISSION]\nCollect 10 antidote potions.";
		}
		
		else if(npcid == 18 && questid == 0)
		{
			// After slot 16 the branches jump to slot 18, so a call with npcid 17 matches no
			// condition and returns without writing. Slot 18's branches write 8, 7 and 7 lines.
			NpcOverall[18].QuestDialogue[0].dialogue[0] = "[General Shahan]\nBad news, Reginald is attacking the Damascus Castle.\nWe will have to defend the castle, no matter what.";
			
			NpcOverall[18].QuestDialogue[0].dialogue[1] = "[Saladin]\nThis is bad.";
			
			NpcOverall[18].QuestDialogue[0].dialogue[2] = "[General Shahan]\nThe first wave of crusaders arrived. Defend at all cost!";
			
			NpcOverall[18].QuestDialogue[0].dialogue[3] = "[Tarik]\nI will let them taste my arrows!!";
			
			NpcOverall[18].QuestDialogue[0].dialogue[4] = "[Anisa]\nAnd my dagger!!";
			
			NpcOverall[18].QuestDialogue[0].dialogue[5] = "[Duncan]\nAnd my axe!!";
			
			NpcOverall[18].QuestDialogue[0].dialogue[6] = "[Saladin]\nGuys, ready for battle!";
			
			NpcOverall[18].QuestDialogue[0].dialogue[7] = "[MISSION]\nDefeat 70 crusaders.";
		}
		
		else if(npcid == 18 && questid == 1)
		{
			NpcOverall[18].QuestDialogue[1].dialogue[0] = "[General Shahan]\nSaladin, second attack is coming!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[1] = "[Saladin]\nYes Sir! Guys, to the gate!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[2] = "[Anisa]\nReginald is not going to stop until he destroys Damascus!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[3] = "[Duncan]\nInsane maniac!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[4] = "[Tarik]\nPower hunger insane maniac!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[5] = "[General Shahan]\nFor DAMASCUS!";
			
			NpcOverall[18].QuestDialogue[1].dialogue[6] = "[MISSION]\nDefeat 80 crusaders.";
		}
		
		else if(npcid == 18 && questid == 2)
		{
			NpcOverall[18].QuestDialogue[2].dialogue[0] = "[General Shahan]\nSaladin, the crusaders is attacking again! \nReginald is at the gate!";
			
			NpcOverall[18].QuestDialogue[2].dialogue[1] = "[Saladin]\nI am going to stop him! ";
			
			NpcOverall[18].QuestDialogue[2].dialogue[2] = "[General Shahan]\nI have a plan, Saladin. \nI want you to go straight to him!";
			
			NpcOverall[18].QuestDialogue[2].dialogue[3] = "[Duncan]\nGood plan, kill him and they will be leaderless!";
			
			NpcOverall[18].QuestDialogue[2].dialogue[4] = "[Tarik]\n Great plan, General!";
			
			NpcOverall[18].QuestDialogue[2].dialogue[5] = "[General Shahan]\n For DAMASCUS!";
			
			NpcOverall[18].QuestDialogue[2].dialogue[6] = "[MISSION]\nKill Reginald.";
		}
		
		else if(npcid == 19 && questid == 0)
		{
			// Slot 19's branches write 7, 5 and 9 lines. questid 2 reaches position 8 like the
			// other nine-line conversations.
			NpcOverall[19].QuestDialogue[0].dialogue[0] = "[Mustafa]\nSaladin! I need your help!";
			
			NpcOverall[19].QuestDialogue[0].dialogue[1] = "[Saladin]\nMustafa! What are you doing here?";
			
			NpcOverall[19].QuestDialogue[0].dialogue[2] = "[Mustafa]\nBusiness, Saladin! I can make a lot of money during war!";
			
			NpcOverall[19].QuestDialogue[0].dialogue[3] = "[Saladin]\nLet me guess, you want me to collect something in the war!";
			
			NpcOverall[19].QuestDialogue[0].dialogue[4] = "[Mustafa]\nYou know me well! Yes, I would like you to collect 100 crusader shields.";
			
			NpcOverall[19].QuestDialogue[0].dialogue[5] = "[Saladin]\nOk, I will try my best.";
			
			NpcOverall[19].QuestDialogue[0].dialogue[6] = "[MISSION]\nCollect 100 crusader shields.";
		}
		
		else if(npcid == 19 && questid == 1)
		{
			NpcOverall[19].QuestDialogue[1].dialogue[0] = "[Mustafa]\nI have more business!";
			
			NpcOverall[19].QuestDialogue[1].dialogue[1] = "[Saladin]\nOk, to collect what?";
			
			NpcOverall[19].QuestDialogue[1].dialogue[2] = "[Mustafa]\n120 golds.";
			
			NpcOverall[19].QuestDialogue[1].dialogue[3] = "[Saladin]\n120 golds? Ok, no problem.";
			
			NpcOverall[19].QuestDialogue[1].dialogue[4] = "[MISSION]\nCollect 120 golds.";
		}
		
		else if(npcid == 19 && questid == 2)
		{
			NpcOverall[19].QuestDialogue[2].dialogue[0] = "[Mustafa]\nSaladin, I am leaving Damascus. There's just one \nlast favour I'll ask of you.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[1] = "[Saladin]\nYou are leaving?";
			
			NpcOverall[19].QuestDialogue[2].dialogue[2] = "[Mustafa]\nMy business is expanding to other country. \nI can't stay here forever.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[3] = "[Saladin]\nOk, tell me what you want me to collect.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[4] = "[Mustafa]\nJust...anything.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[5] = "[Saladin]\nAnything?";
			
			NpcOverall[19].QuestDialogue[2].dialogue[6] = "[Mustafa]\nAs you know, I am the best merchant. \nI can find buyer for anything.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[7] = "[Saladin]\nOk, I will bring back anything I can.";
			
			NpcOverall[19].QuestDialogue[2].dialogue[8] = "[MISSION]\nBring back anything from battlefield.";
		}
		
		else if(npcid == 20 && questid == 0)
		{
			// Slot 20 has only questid 0 and 1, each five lines; a call with (20, 2) falls through
			// every condition and writes nothing.
			NpcOverall[20].QuestDialogue[0].dialogue[0] = "[Hilmi]\nSaladin, I need help here!";
			
			NpcOverall[20].QuestDialogue[0].dialogue[1] = "[Saladin]\nDon't panic!";
			
			NpcOverall[20].QuestDialogue[0].dialogue[2] = "[Hilmi]\nAnother wave of crusaders are coming!";
			
			NpcOverall[20].QuestDialogue[0].dialogue[3] = "[Saladin]\nI can handle it!";
			
			NpcOverall[20].QuestDialogue[0].dialogue[4] = "[MISSION]\nDefeat the crusaders.";
		}
		
		else if(npcid == 20 && questid == 1)
		{
			NpcOverall[20].QuestDialogue[1].dialogue[0] = "[Hilmi]\nAnother wave of crusaders are coming.";
			
			NpcOverall[20].QuestDialogue[1].dialogue[1] = "[Saladin]\nDon't worry, we can defeat them!";
			
			NpcOverall[20].QuestDialogue[1].dialogue[2] = "[Hilmi]\nThere are 150 elite crusaders coming, we don't have enough soldiers to defend! ";
			
			NpcOverall[20].QuestDialogue[1].dialogue[3] = "[Saladin]\nLeave them to me!";
			
			NpcOverall[20].QuestDialogue[1].dialogue[4] = "[MISSION]\nDefeat waves of elite crusaders.";
		}
	}
	
	/// <summary>
	/// Writes the lines of one story scene. storyid is both the selector and the index into
	/// StoryDialogue, so id 5 writes StoryDialogue[5].dialogue. Ids 0 to 27 each have a branch; any
	/// other value writes nothing. It does not read mapID or chosen_language, and lines past the
	/// last one a scene writes keep their earlier contents.
	/// </summary>
	public virtual void  StoryContents (int storyid  )
	{
		if(storyid == 0)
		{
			// Scene 0 writes five lines, positions 0 to 4, all under the same speaker tag.
			StoryDialogue[0].dialogue[0] = "[Saladin]\nDamascus Market! \nThis is my loving city!";
			
			StoryDialogue[0].dialogue[1] = "[Saladin]\nIt's as merry as usual today.";
			
			StoryDialogue[0].dialogue[2] = "[Saladin]\nMaybe I should explore a bit.";
			
			StoryDialogue[0].dialogue[3] = "[Saladin]\nMaybe also, I can look for some work to earn extra gold.";
			
			StoryDialogue[0].dialogue[4] = "[Saladin]\nAlright, let's the adventure begin!";
		}
		
		else if(storyid == 1)
		{
			// Speaker tags are plain text inside each string. Nothing checks that a tag matches an
			// npcName entry, so the tag wording for a character can differ from the name stored
			// for its slot. Scene 1 writes five lines.
			StoryDialogue[1].dialogue[0] = "[Shahan]\nSaladin, there is no more quest for you in Damascus Market. \nHowever, we need you at the dungeon!";
			
			StoryDialogue[1].dialogue[1] = "[Saladin]\nWhat happen General?";
			
			StoryDialogue[1].dialogue[2] = "[Shahan]\nFind Warden Hilmi when you reach there, he will brief you.";
			
			StoryDialogue[1].dialogue[3] = "[Saladin]\nOk, lets go!";
			
			StoryDialogue[1].dialogue[4] = "[Shahan]\nSee you there!";
		}
		
		else if(storyid == 2)
		{
			// Scene 2 writes three lines and scene 3 below writes four; scenes 2, 4, 6 and 8 are
			// each three lines long.
			StoryDialogue[2].dialogue[0] = "[Saladin]\nWe finally reach the dungeon area. \nI heard there is a prison in the dungeon.";
			
			StoryDialogue[2].dialogue[1] = "[Anisa]\nDo you have any idea why General Shahan \nwants us to come here?";
			
			StoryDialogue[2].dialogue[2] = "[Saladin]\nWell, let's find Warden Hilmi, he will brief us.";
		}
		
		else if(storyid == 3)
		{
			StoryDialogue[3].dialogue[0] = "[Hilmi]\nSaladin, we got an urgent message from General Shahan. \nHe wants to meet you at the desert camp area.";
			
			StoryDialogue[3].dialogue[1] = "[Saladin]\nDesert camp area? That will take us 2 days to reach there.";
			
			StoryDialogue[3].dialogue[2] = "[Hilmi]\nHe has some important mission for you.";
			
			StoryDialogue[3].dialogue[3] = "[Saladin]\nOk, lets head to the desert camp!";
		}
		
		else if(storyid == 4)
		{
			StoryDialogue[4].dialogue[0] = "[Anisa]\nFinally! We reach the desert camp area.";
			
			StoryDialogue[4].dialogue[1] = "[Tarik]\nIt has been a long journey, I am tired and I need to rest!";
			
			StoryDialogue[4].dialogue[2] = "[Saladin]\nGeneral Shahan is waiting for us, we must find him first.";
		}
		
		else if(storyid == 5)
		{
			StoryDialogue[5].dialogue[0] = "[General Shahan]\nSaladin, we got some problem at Damascus Harbor, \nI need you to be there as soon as possible.";
			
			StoryDialogue[5].dialogue[1] = "[Saladin]\nThe harbor? What happened?";
			
			StoryDialogue[5].dialogue[2] = "[General Shahan]\nWe suspect that there are some pirates working with \nthe crusaders. They have suspicious activities in the Damascus Harbor.";
			
			StoryDialogue[5].dialogue[3] = "[Saladin]\nOk, lets go to the Damascus Harbor!";
		}
		
		else if(storyid == 6)
		{
			StoryDialogue[6].dialogue[0] = "[Duncan]\nAh~ I smell the sea...";
			
			StoryDialogue[6].dialogue[1] = "[Anisa]\nGeneral Shahan said there are suspicious activities here.";
			
			StoryDialogue[6].dialogue[2] = "[Saladin]\nLet's ask around.";
		}
		
		else if(storyid == 7)
		{
			StoryDialogue[7].dialogue[0] = "[Tarik]\nWell, I think we have no more quest to do here. \nWant to go to the arena?";
			
			StoryDialogue[7].dialogue[1] = "[Saladin]\nGreat idea! I want to watch the legendary gladiator, Zahir!";
			
			StoryDialogue[7].dialogue[2] = "[Anisa]\nViolence. Violence everywhere.";
			
			StoryDialogue[7].dialogue[3] = "[Duncan]\nLet's go! I am super excited!";
		}
		
		else if(storyid == 8)
		{
			StoryDialogue[8].dialogue[0] = "[Duncan]\nLook! That is the arena main entrance";
			
			StoryDialogue[8].dialogue[1] = "[Anisa]\nHey, that man looks like General Shahan? What is he doing here?";
			
			StoryDialogue[8].dialogue[2] = "[Saladin]\nLets find out.";
		}
		
		else if(storyid == 9)
		{
			// Seven lines, positions 0 to 6. This is one of three scenes at this length (ids 9, 11
			// and 26), the longest in this method.
			StoryDialogue[9].dialogue[0] = "[General Shahan]\nSaladin, I got news that the crusaders is marching toward Damascus. \nThey will reach the gate in a week time.";
			
			StoryDialogue[9].dialogue[1] = "[Saladin]\nThis is bad!";
			
			StoryDialogue[9].dialogue[2] = "[General Shahan]\nBut for now, an urgent mission for you.";
			
			StoryDialogue[9].dialogue[3] = "[Saladin]\nYes?";
			
			StoryDialogue[9].dialogue[4] = "[General Shahan]\nSome strange peoples are gathering at the tomb area \nnot far from here, I need you to go investigate there.";
			
			StoryDialogue[9].dialogue[5] = "[General Shahan]\nI suspect that might be something to do with the crusaders! ";
			
			StoryDialogue[9].dialogue[6] = "[Shaladin]\nOk, we will reach there as soon as possible.";
		}
		
		else if(storyid == 10)
		{
			// Scene 10 writes six lines, as does scene 13.
			StoryDialogue[10].dialogue[0] = "[Hector]\nWelcome to the forsaken land Saladin.";
			
			StoryDialogue[10].dialogue[1] = "[Saladin]\nAnisa, you look worried.";
			
			StoryDialogue[10].dialogue[2] = "[Anisa]\nI know this place. This is the lair of assassins. \nIs that the reason General Shahan wants us to be here?";
			
			StoryDialogue[10].dialogue[3] = "[Hector]\nYou are right, this place is the lair of assassins, \nlair of The Shadow Clan. The clan is a threat to Damascus.";
			
			StoryDialogue[10].dialogue[4] = "[Hector]\nCrusader army is planning an attack on Damascus, we suspect the \nShadow Clan is offering supports to them.";
			
			StoryDialogue[10].dialogue[5] = "[Saladin]\nWe will find out!";
		}
		
		else if(storyid == 11)
		{
			StoryDialogue[11].dialogue[0] = "[Hector]\nThe assassin's plan is to assassinate General Shahan in Damascus. \nWithout Shahan, they have a better chance winning the war.";
			
			StoryDialogue[11].dialogue[1] = "[Anisa]\nDon't worry, they are gone now.";
			
			StoryDialogue[11].dialogue[2] = "[Saladin]\nWe stopped them in time.";
			
			StoryDialogue[11].dialogue[3] = "[Hector]\nThank you, Saladin. This wouldn't be done without your help.";
			
			StoryDialogue[11].dialogue[4] = "[Saladin]\nThat is our job to protect Damascus.";
			
			StoryDialogue[11].dialogue[5] = "[Anisa]\nWe must now hurry back to Damascus City.\nThe crusader army is getting closer.";
			
			StoryDialogue[11].dialogue[6] = "[Saladin]\nLet's go!";
		}
		
		else if(storyid == 12)
		{
			StoryDialogue[12].dialogue[0] = "[General Shahan]\nGeneral Reginald is leading the attack.";
			
			StoryDialogue[12].dialogue[1] = "[Anisa]\nReginald? A powerful and power hunger general.";
			
			StoryDialogue[12].dialogue[2] = "[Saladin]\nDon't worry, Sir. We will defend at all cost.";
			
			StoryDialogue[12].dialogue[3] = "[General Shahan]\nGood! Stay alert everyone. \nBe prepared. The crusader will attack anytime.";
		}
		
		else if(storyid == 13)
		{
			StoryDialogue[13].dialogue[0] = "[General Shahan]\nGood news! The crusader army is retreating!";
			
			StoryDialogue[13].dialogue[1] = "[Tarik]\nFinally!! We won the war!";
			
			StoryDialogue[13].dialogue[2] = "[General Shahan]\nGood job, everyone! Especially Saladin and his friends!";
			
			StoryDialogue[13].dialogue[3] = "[Saladin]\nThat is my duty to protect the city, Sir.";
			
			StoryDialogue[13].dialogue[4] = "[General Shahan]\nKeep up the good work, Saladin. \nYou will become a legendary hero one day.";
			
			StoryDialogue[13].dialogue[5] = "[Shaladin]\nThank you, Sir!";
		}
		
		else if(storyid == 14)
		{
			// Ids 14 to 24 are short scenes of two or three lines each, so their dialogue arrays
			// can be small; writing more lines into one of them later means checking its array
			// length.
			StoryDialogue[14].dialogue[0] = "[Saladin]\nWell,this place is full of bandits ";
			
			StoryDialogue[14].dialogue[1] = "[Saladin]\nI have to fight them and collect 100 coins! ";
		}
		
		else if(storyid == 15)
		{
			StoryDialogue[15].dialogue[0] = "[Saladin]\nOk! Let's find Mustafa's treasure.";
			
			StoryDialogue[15].dialogue[1] = "[Saladin]\nWhat? Can I get through this without a fight?";
			
			StoryDialogue[15].dialogue[2] = "[Saladin]\nHmm, I guess not.";
		}
		
		else if(storyid == 16)
		{
			StoryDialogue[16].dialogue[0] = "[Saladin]\nSomeone in here is holding a claymore.";
			
			StoryDialogue[16].dialogue[1] = "[Saladin]\nI have to fight them to get the it.";
		}
		
		else if(storyid == 17)
		{
			StoryDialogue[17].dialogue[0] = "[Saladin]\nIt's going to be a tough fight.";
			
			StoryDialogue[17].dialogue[1] = "[Saladin]\nLet's defeat the bandit's leader!";
		}
		
		else if(storyid == 18)
		{
			StoryDialogue[18].dialogue[0] = "[Saladin]\nThis is my first fight.";
			
			StoryDialogue[18].dialogue[1] = "[Saladin]\nI will complete the mission!";
		}
		
		else if(storyid == 19)
		{
			StoryDialogue[19].dialogue[0] = "[Saladin]\nWe have to complete the mission!";
			
			StoryDialogue[19].dialogue[1] = "[Saladin]\nTarik, stay focus!";
			
			StoryDialogue[19].dialogue[2] = "[Tarik]\nLet's do this!";
		}
		
		else if(storyid == 20)
		{
			StoryDialogue[20].dialogue[0] = "[Saladin]\nI can't believe it!\nGeneral Shahan is a great warrior.";
			
			StoryDialogue[20].dialogue[1] = "[Tarik]\nWe have to fight him to prove our worth.";
			
			StoryDialogue[20].dialogue[2] = "[Saladin]\nYou are right,\nI will not give up on this!";
		}
		
		else if(storyid == 21)
		{
			StoryDialogue[21].dialogue[0] = "[Tarik]\nWell, first mission as a soldier.\nCatch petty thief.";
			
			StoryDialogue[21].dialogue[1] = "[Saladin]\nGet over it ,Tarik.";
			
			StoryDialogue[21].dialogue[2] = "[Saladin]\nStay focus!";
		}
		
		else if(storyid == 22)
		{
			StoryDialogue[22].dialogue[0] = "[Saladin]\nMedallions!";
			
			StoryDialogue[22].dialogue[1] = "[Saladin]\nI hope the reward is better than the medallions.";
		}
		
		else if(storyid == 23)
		{
			StoryDialogue[23].dialogue[0] = "[Saladin]\nHurry! I have to save Umar's granddaughter!";
			
			StoryDialogue[23].dialogue[1] = "[Saladin]\nThese bandits need to get off the town!";
		}
		
		else if(storyid == 24)
		{
			StoryDialogue[24].dialogue[0] = "[Saladin]\nNecklace called Eye of Ruby.";
			
			StoryDialogue[24].dialogue[1] = "[Saladin]\nI hope Umar give me a good reward for this.";
		}
		
		else if(storyid == 25)
		{
			// Scene 25 writes five lines, positions 0 to 4.
			StoryDialogue[25].dialogue[0] = "[Saladin]\nZahir! You didn't fight with your best skill!";
			
			StoryDialogue[25].dialogue[1] = "[Zahir]\nYou are good, Saladin, but I have no intent to fight you.";
			
			StoryDialogue[25].dialogue[2] = "[Saladin]\nI don't understand, Zahir! Why is a legendary fighter like you \nwould work for people like Behram?";
			
			StoryDialogue[25].dialogue[3] = "[Zahir]\nBehram threaten me with my family's life. \nI have no choice but to follow his order.";
			
			StoryDialogue[25].dialogue[4] = "[Saladin]\nI see. Ok, I got an idea, Zahir! \nI will challenge Behram and give him a good lesson!";
		}
		
		else if(storyid == 26)
		{
			// Scene 26 writes seven lines, positions 0 to 6.
			StoryDialogue[26].dialogue[0] = "[Behram]\nStop! Saladin! Spare my life!";
			
			StoryDialogue[26].dialogue[1] = "[Saladin]\nPromise me, you will never bother Zahir and his family anymore.";
			
			StoryDialogue[26].dialogue[2] = "[Behram]\nWhat?...Zahir...he...he betray me?";
			
			StoryDialogue[26].dialogue[3] = "[Saladin]\nPromise me or I will kill you now!";
			
			StoryDialogue[26].dialogue[4] = "[Behram]\nOk! Ok! I promise I will never bother him anymore!";
			
			StoryDialogue[26].dialogue[5] = "[Saladin]\nCan I trust you?";
			
			StoryDialogue[26].dialogue[6] = "[Behram]\nOf course! I may not be a good man but I never break my promise!";
		}
		
		else if(storyid == 27)
		{
			// Scene 27 is the highest id, so StoryDialogue must have at least 28 elements before
			// this id is passed in. It writes five lines.
			StoryDialogue[27].dialogue[0] = "[Duncan]\nHey! Thanks for saving me!";
			
			StoryDialogue[27].dialogue[1] = "[Saladin]\nI am Saladin, you are...?";
			
			StoryDialogue[27].dialogue[2] = "[Duncan]\nDuncan. Nice to meet you Saladin.";
			
			StoryDialogue[27].dialogue[3] = "[Saladin]\nYou have great skill, join me, Duncan!";
			
			StoryDialogue[27].dialogue[4] = "[Duncan]\nHmm...since I have no where to go, and I owe you my life.\nOk, I will join you!";
		}
	}
	
	/// <summary>
	/// Writes the completion conversation for one quest of one slot into
	/// RewardDialogue[questid].dialogue of NpcOverall[npcid]. It has branches for exactly the same
	/// (npcid, questid) pairs as DialogueContents, so every quest with an opening conversation also
	/// has a closing one, and unmatched pairs write nothing. It ignores mapID and chosen_language
	/// and stores no amount; amounts live in NpcReward, filled by QuestContents.
	/// </summary>
	public virtual void  RewardDialogues (int npcid  ,int questid  )
	{
		if(npcid == 0 && questid == 0)
		{
			// Most branches write four lines, positions 0 to 3, and the last line is an untagged
			// closing message with no speaker in brackets.
			NpcOverall[0].RewardDialogue[0].dialogue[0] = "[Mustafa]\nOh Saladin, you got the golds!";
			
			NpcOverall[0].RewardDialogue[0].dialogue[1] = "[Saladin]\n100 golds, here you go!";
			
			NpcOverall[0].RewardDialogue[0].dialogue[2] = "[Mustafa]\nThank you, here is the reward!";
			
			NpcOverall[0].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 0 && questid == 1)
		{
			NpcOverall[0].RewardDialogue[1].dialogue[0] = "[Saladin]\nHey Mustafa, here is your treasure.";
			
			NpcOverall[0].RewardDialogue[1].dialogue[1] = "[Mustafa]\nOh my god! I didn't expect you to find it.";
			
			NpcOverall[0].RewardDialogue[1].dialogue[2] = "[Mustafa]\nThank you so much, Saladin.";
			
			NpcOverall[0].RewardDialogue[1].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 0 && questid == 2)
		{
			NpcOverall[0].RewardDialogue[2].dialogue[0] = "[Mustafa]\nOh, what a great sword!";
			
			NpcOverall[0].RewardDialogue[2].dialogue[1] = "[Saladin]\nYes it is.";
			
			NpcOverall[0].RewardDialogue[2].dialogue[2] = "[Mustafa]\nThanks Saladin, here is your reward.";
			
			NpcOverall[0].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 0 && questid == 3)
		{
			NpcOverall[0].RewardDialogue[3].dialogue[0] = "[Saladin]\nMustafa, I chased the bandit leader off the town.";
			
			NpcOverall[0].RewardDialogue[3].dialogue[1] = "[Mustafa]\nOh! you fight them off?";
			
			NpcOverall[0].RewardDialogue[3].dialogue[2] = "[Mustafa]\nI can't thank you enough, Saladin! You just save my life.";
			
			NpcOverall[0].RewardDialogue[3].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 1 && questid == 0)
		{
			// Slot 1's branches write 4, 5, 4 and 10 lines, the last being the longest branch
			// anywhere in the class.
			NpcOverall[1].RewardDialogue[0].dialogue[0] = "[General Shahan]\nGood job!";
			
			NpcOverall[1].RewardDialogue[0].dialogue[1] = "[Saladin]\nThank you, General!";
			
			NpcOverall[1].RewardDialogue[0].dialogue[2] = "[General Shahan]\nKeep up the good work.";
			
			NpcOverall[1].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 1 && questid == 1)
		{
			NpcOverall[1].RewardDialogue[1].dialogue[0] = "[General Shahan]\nWell done both of you!";
			
			NpcOverall[1].RewardDialogue[1].dialogue[1] = "[Saladin]\nThanks General!";
			
			NpcOverall[1].RewardDialogue[1].dialogue[2] = "[General Shahan]\nBoth of you are very promising prospect.";
			
			NpcOverall[1].RewardDialogue[1].dialogue[3] = "[Tarik]\nWe will do our best General.";
			
			NpcOverall[1].RewardDialogue[1].dialogue[4] = "Congratulations!";
		}
		
		else if(npcid == 1 && questid == 2)
		{
			NpcOverall[1].RewardDialogue[2].dialogue[0] = "[General Shahan]\nWow! You got some moves!";
			
			NpcOverall[1].RewardDialogue[2].dialogue[1] = "[General Shahan]\nWelcome to the army!";
			
			NpcOverall[1].RewardDialogue[2].dialogue[2] = "[Saladin]\nWoohoo!";
			
			NpcOverall[1].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 1 && questid == 3)
		{
			// Ten lines, positions 0 to 9, so RewardDialogue[3].dialogue of slot 1 needs at least
			// 10 entries. The untagged closing line sits at position 9.
			NpcOverall[1].RewardDialogue[3].dialogue[0] = "[Tarik]\nThe thief is this sneaky girl!";
			
			NpcOverall[1].RewardDialogue[3].dialogue[1] = "[Saladin]\nHey, now that you are captured by us, \nyou will meet your sentence in the \nDamascus Prison!";
			
			NpcOverall[1].RewardDialogue[3].dialogue[2] = "[Anisa]\nI am just a weak lady and you need \n2 big bullies to catch me?! \nIt's not fair!!!";
			
			NpcOverall[1].RewardDialogue[3].dialogue[3] = "[Tarik]\nWeak? Do you know how hard for us to catch you?";
			
			NpcOverall[1].RewardDialogue[3].dialogue[4] = "[General Shahan]\nYou are quite skillful though.\nIt's a shame to send you to prison.";
			
			NpcOverall[1].RewardDialogue[3].dialogue[5] = "[General Shahan]\nYou can use your skill to contribute to the city.\nHow about you join Saladin to fight the crusader?\nOr, you want to spend the rest of your life as a petty thief?";
			
			NpcOverall[1].RewardDialogue[3].dialogue[6] = "[Tarik]\nWhat? A thief join us just like that?";
			
			NpcOverall[1].RewardDialogue[3].dialogue[7] = "[Anisa]\nWell, General. I will join Saladin to repent my wrongdoings.";
			
			NpcOverall[1].RewardDialogue[3].dialogue[8] = "[General Shahan]\nWell then, that's set, we got work to do.";
			
			NpcOverall[1].RewardDialogue[3].dialogue[9] = "Congratulations! You got new team member.";
		}
		
		else if(npcid == 2 && questid == 0)
		{
			NpcOverall[2].RewardDialogue[0].dialogue[0] = "[Umar]\nThank you, young man! Thank you!!!";
			
			NpcOverall[2].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are welcome, Umar.";
			
			NpcOverall[2].RewardDialogue[0].dialogue[2] = "[Umar]\nTake the reward! Take the reward!";
			
			NpcOverall[2].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 2 && questid == 1)
		{
			NpcOverall[2].RewardDialogue[1].dialogue[0] = "[Umar]\nOh, you got the key! Thank you very much!";
			
			NpcOverall[2].RewardDialogue[1].dialogue[1] = "[Saladin]\nWould you be able to save her with this key?";
			
			NpcOverall[2].RewardDialogue[1].dialogue[2] = "[Umar]\nSure! Sure! Here is your reward, thank you so much!";
			
			NpcOverall[2].RewardDialogue[1].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 2 && questid == 2)
		{
			NpcOverall[2].RewardDialogue[2].dialogue[0] = "[Umar]\nOh! You got the Eye of Ruby.";
			
			NpcOverall[2].RewardDialogue[2].dialogue[1] = "[Saladin]\nIt is a magnificent necklace. Are you going to sell it?";
			
			NpcOverall[2].RewardDialogue[2].dialogue[2] = "[Umar]\nNo! No! I will return it to the royal. \nThank you Saladin, Here is you reward.";
			
			NpcOverall[2].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 3 && questid == 0)
		{
			// Slot 3's reward branches write 4, 6, 5 and 5 lines. questid 1 stores six, with its
			// closing line at position 5.
			NpcOverall[3].RewardDialogue[0].dialogue[0] = "[Hilmi]\nThank you so much Saladin. Now the dungeon is \nclear and save.";
			
			NpcOverall[3].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are welcome, Hilmi.";
			
			NpcOverall[3].RewardDialogue[0].dialogue[2] = "[Hilmi]\nThis is your reward, take it!";
			
			NpcOverall[3].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 3 && questid == 1)
		{
			NpcOverall[3].RewardDialogue[1].dialogue[0] = "[Hilmi]\nAgain thank you Saladin! My men have successfully enter the prison.";
			
			NpcOverall[3].RewardDialogue[1].dialogue[1] = "[Saladin]\nGood, by the way, we got a new teammate here, his name is Duncan.";
			
			NpcOverall[3].RewardDialogue[1].dialogue[2] = "[Duncan]\nHello! Saladin saved me from the prison.";
			
			NpcOverall[3].RewardDialogue[1].dialogue[3] = "[Hilmi]\nHi Duncan, you looks like a great warrior!";
			
			NpcOverall[3].RewardDialogue[1].dialogue[4] = "[Duncan]\nYes I am!";
			
			NpcOverall[3].RewardDialogue[1].dialogue[5] = "Congratulations!";
		}
		
		else if(npcid == 3 && questid == 2)
		{
			NpcOverall[3].RewardDialogue[2].dialogue[0] = "[Hilmi]\nThanks Saladin! Did you encounter Darwish in the battle?";
			
			NpcOverall[3].RewardDialogue[2].dialogue[1] = "[Saladin]\nWe were unable to find him. He must be hiding somewhere in the dungeon.";
			
			NpcOverall[3].RewardDialogue[2].dialogue[2] = "[Hilmi]\nHe can't hide there forever. \nWe will find him.";
			
			NpcOverall[3].RewardDialogue[2].dialogue[3] = "[Hilmi]\nOk, here is you reward.";
			
			NpcOverall[3].RewardDialogue[2].dialogue[4] = "Congratulations!";
		}
		
		else if(npcid == 3 && questid == 3)
		{
			NpcOverall[3].RewardDialogue[3].dialogue[0] = "[Hilmi]\nGreat!! You guys defeat Darwish!";
			
			NpcOverall[3].RewardDialogue[3].dialogue[1] = "[Saladin]\nMake sure the traitor is properly locked in the dungeon,";
			
			NpcOverall[3].RewardDialogue[3].dialogue[2] = "[Saladin]\nHe is a dangerous man.";
			
			NpcOverall[3].RewardDialogue[3].dialogue[3] = "[Hilmi]\nDon't worry Saladin. We will take care of it, \nand here is you reward.";
			
			NpcOverall[3].RewardDialogue[3].dialogue[4] = "Congratulations!";
		}
		
		else if(npcid == 4 && questid == 0)
		{
			// From slot 4 through slot 12 every reward branch writes exactly four lines, positions
			// 0 to 3.
			NpcOverall[4].RewardDialogue[0].dialogue[0] = "[Mustafa]\nOh yeah! You got the 300 ancient coins!\n Thank you very much!";
			
			NpcOverall[4].RewardDialogue[0].dialogue[1] = "[Saladin]\nIt is not an easy task, anyway, where is my reward?";
			
			NpcOverall[4].RewardDialogue[0].dialogue[2] = "[Mustafa]\nAh ha! Here you go!";
			
			NpcOverall[4].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 4 && questid == 1)
		{
			NpcOverall[4].RewardDialogue[1].dialogue[0] = "[Mustafa]\nYou got me the Anubis?";
			
			NpcOverall[4].RewardDialogue[1].dialogue[1] = "[Saladin]\nYes, how about my reward?";
			
			NpcOverall[4].RewardDialogue[1].dialogue[2] = "[Mustafa]\nHere is your reward,thank you so much!";
			
			NpcOverall[4].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 4 && questid == 2)
		{
			NpcOverall[4].RewardDialogue[2].dialogue[0] = "[Mustafa]\nOh great! You got me the Viper. Do you know how much I can make with this?";
			
			NpcOverall[4].RewardDialogue[2].dialogue[1] = "[Saladin]\nWill you tell me?";
			
			NpcOverall[4].RewardDialogue[2].dialogue[2] = "[Mustafa]\nNo, that is confidential. Here is you reward. Take it and go.";
			
			NpcOverall[4].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 5 && questid == 0)
		{
			NpcOverall[5].RewardDialogue[0].dialogue[0] = "[Hector]\nSaladin, you are better than I expected.";
			
			NpcOverall[5].RewardDialogue[0].dialogue[1] = "[Saladin]\nWell, those are just moving skeleton, \nthey looked scary but they are not strong!";
			
			NpcOverall[5].RewardDialogue[0].dialogue[2] = "[Hector]\nDon't underestimated your enemy! Here, take your reward!";
			
			NpcOverall[5].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 5 && questid == 1)
		{
			NpcOverall[5].RewardDialogue[1].dialogue[0] = "[Saladin]\nHector, I believe we have kill all the undead \nin the dungeon this time!";
			
			NpcOverall[5].RewardDialogue[1].dialogue[1] = "[Hector]\nI am not sure about that,\nI will send more of my man to investigate.";
			
			NpcOverall[5].RewardDialogue[1].dialogue[2] = "[Hector]\nHere is your reward, thank you!";
			
			NpcOverall[5].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 5 && questid == 2)
		{
			NpcOverall[5].RewardDialogue[2].dialogue[0] = "[Hector]\nI can't believe that you really made it! You killed the Skeleton King!";
			
			NpcOverall[5].RewardDialogue[2].dialogue[1] = "[Saladin]\nI hope there will be no more undead in the dungeon.";
			
			NpcOverall[5].RewardDialogue[2].dialogue[2] = "[Hector]\nThank you Saladin. Here is your reward.";
			
			NpcOverall[5].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 6 && questid == 0)
		{
			NpcOverall[6].RewardDialogue[0].dialogue[0] = "[Shahan]\nGood job Saladin, you have defeat so many of them!!";
			
			NpcOverall[6].RewardDialogue[0].dialogue[1] = "[Saladin]\nI hope this give them a lesson.";
			
			NpcOverall[6].RewardDialogue[0].dialogue[2] = "[Shahan]\nHere, take the reward!";
			
			NpcOverall[6].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from General Shahan.";
		}
		
		else if(npcid == 6 && questid == 1)
		{
			NpcOverall[6].RewardDialogue[1].dialogue[0] = "[Shahan]\nHow is the mission, Saladin?";
			
			NpcOverall[6].RewardDialogue[1].dialogue[1] = "[Saladin]\nWe have defeat most of them, \nthey will not be a threat anymore.";
			
			NpcOverall[6].RewardDialogue[1].dialogue[2] = "[Shahan]\nGood job!! I am so proud of you! \nHere is your reward!";
			
			NpcOverall[6].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from General Shahan.";
		}
		
		else if(npcid == 6 && questid == 2)
		{
			NpcOverall[6].RewardDialogue[2].dialogue[0] = "[Shahan]\nGeneral, all the pirates heading to Damascus have been defeated.";
			
			NpcOverall[6].RewardDialogue[2].dialogue[1] = "[Saladin]\nHowever, we did not see any sign of their leader.";
			
			NpcOverall[6].RewardDialogue[2].dialogue[2] = "[Shahan]\nDon't worry Saladin, we will find him soon. \nHere, take you reward.";
			
			NpcOverall[6].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from General Shahan.";
		}
		
		else if(npcid == 6 && questid == 3)
		{
			NpcOverall[6].RewardDialogue[3].dialogue[0] = "[Saladin]\nGeneral, we have defeat the desert pirates and their leader!";
			
			NpcOverall[6].RewardDialogue[3].dialogue[1] = "[Shahan]\nWell done! I assumed no more desert pirate around this area.";
			
			NpcOverall[6].RewardDialogue[3].dialogue[2] = "[Shahan]\nThank you, Saladin. Here is you reward.";
			
			NpcOverall[6].RewardDialogue[3].dialogue[3] = "Congratulations! You got reward from General Shahan";
		}
		
		else if(npcid == 7 && questid == 0)
		{
			NpcOverall[7].RewardDialogue[0].dialogue[0] = "[Mustafa]\nOh, you got me the scorpion tails, thank you!";
			
			NpcOverall[7].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are welcome.";
			
			NpcOverall[7].RewardDialogue[0].dialogue[2] = "[Mustafa]\nThis is the reward.";
			
			NpcOverall[7].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 7 && questid == 1)
		{
			NpcOverall[7].RewardDialogue[1].dialogue[0] = "[Mustafa]\nYou got me more scorpion tails! Thank you!";
			
			NpcOverall[7].RewardDialogue[1].dialogue[1] = "[Saladin]\nI wonder what kind of medicine your client are making.... \nwith this many of scorpion tails?";
			
			NpcOverall[7].RewardDialogue[1].dialogue[2] = "[Mustafa]\nHo ho, that's secret ingredient. You shouldn't ask. \nHere! take the reward.";
			
			NpcOverall[7].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 7 && questid == 2)
		{
			NpcOverall[7].RewardDialogue[2].dialogue[0] = "[Mustafa]\nDid you manage to get the Scorpion Queen's tail?!";
			
			NpcOverall[7].RewardDialogue[2].dialogue[1] = "[Saladin]\nYeah, but I almost got killed.";
			
			NpcOverall[7].RewardDialogue[2].dialogue[2] = "[Mustafa]\nHo ho, no pain no gain. \nHere! This is the reward.";
			
			NpcOverall[7].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 8 && questid == 0)
		{
			NpcOverall[8].RewardDialogue[0].dialogue[0] = "[Ho Tet]\nHello young man, did you see any desert pirates?";
			
			NpcOverall[8].RewardDialogue[0].dialogue[1] = "[Saladin]\nYes, I defeat most of them. You should feel safe for now.";
			
			NpcOverall[8].RewardDialogue[0].dialogue[2] = "[Ho Tet]\nThank you very much! This is the reward.";
			
			NpcOverall[8].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Ho Tet";
		}
		
		else if(npcid == 8 && questid == 1)
		{
			NpcOverall[8].RewardDialogue[1].dialogue[0] = "[Ho Tet]\nDid you find those big scorpions?";
			
			NpcOverall[8].RewardDialogue[1].dialogue[1] = "[Saladin]\nYes, I kill them all.";
			
			NpcOverall[8].RewardDialogue[1].dialogue[2] = "[Ho Tet]\nThank you! thank you! I feel much safer now. \nHere, your reward.";
			
			NpcOverall[8].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Ho Tet";
		}
		
		else if(npcid == 8 && questid == 2)
		{
			NpcOverall[8].RewardDialogue[2].dialogue[0] = "[Ho Tet]\nHow was it? Did you encounter the Scorpion King?";
			
			NpcOverall[8].RewardDialogue[2].dialogue[1] = "[Saladin]\nYes, I killed it.";
			
			NpcOverall[8].RewardDialogue[2].dialogue[2] = "[Ho Tet]\nOh! you are my hero!! Please take this reward!";
			
			NpcOverall[8].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Ho Tet";
		}
		
		else if(npcid == 9 && questid == 0)
		{
			NpcOverall[9].RewardDialogue[0].dialogue[0] = "[ShipCaptain]\nThank you! You solved my problem!";
			
			NpcOverall[9].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are welcome.";
			
			NpcOverall[9].RewardDialogue[0].dialogue[2] = "[ShipCaptain]\nThis is the reward.";
			
			NpcOverall[9].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from the Ship Captain.";
		}
		
		else if(npcid == 9 && questid == 1)
		{
			NpcOverall[9].RewardDialogue[1].dialogue[0] = "[ShipCaptain]\nHave you defeat the crusaders on the ship?";
			
			NpcOverall[9].RewardDialogue[1].dialogue[1] = "[Saladin]\nI am not sure that was all of them, but if there are more \ncrusaders on the ship, I will fight them.";
			
			NpcOverall[9].RewardDialogue[1].dialogue[2] = "[ShipCaptain]\nThank you, Saladin! This is your reward.";
			
			NpcOverall[9].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from the Ship Captain.";
		}
		
		else if(npcid == 9 && questid == 2)
		{
			NpcOverall[9].RewardDialogue[2].dialogue[0] = "[ShipCaptain]\nThank you! You have stop the crusaders from attacking us!";
			
			NpcOverall[9].RewardDialogue[2].dialogue[1] = "[Saladin]\nThat's my job.";
			
			NpcOverall[9].RewardDialogue[2].dialogue[2] = "[ShipCaptain]\nThis is your reward.";
			
			NpcOverall[9].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from the Ship Captain.";
		}
		
		else if(npcid == 10 && questid == 0)
		{
			NpcOverall[10].RewardDialogue[0].dialogue[0] = "[Mustafa]\nSaladin! Do you get what I want?";
			
			NpcOverall[10].RewardDialogue[0].dialogue[1] = "[Saladin]\nCrusader plates, 30 of them.";
			
			NpcOverall[10].RewardDialogue[0].dialogue[2] = "[Mustafa]\nGreat! This is your reward.";
			
			NpcOverall[10].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 10 && questid == 1)
		{
			NpcOverall[10].RewardDialogue[1].dialogue[0] = "[Mustafa]\nSaladin! Did you killed all the pirates?";
			
			NpcOverall[10].RewardDialogue[1].dialogue[1] = "[Saladin]\nMost of them.";
			
			NpcOverall[10].RewardDialogue[1].dialogue[2] = "[Mustafa]\nGood! This is the reward.";
			
			NpcOverall[10].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 10 && questid == 2)
		{
			NpcOverall[10].RewardDialogue[2].dialogue[0] = "[Mustafa]\nYou got me the pirate sabres?";
			
			NpcOverall[10].RewardDialogue[2].dialogue[1] = "[Saladin]\nHere! 20 of them, give me my reward.";
			
			NpcOverall[10].RewardDialogue[2].dialogue[2] = "[Mustafa]\nGreat!! Here you go...";
			
			NpcOverall[10].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 11 && questid == 0)
		{
			NpcOverall[11].RewardDialogue[0].dialogue[0] = "[ShipCrew]\nThank you, Saladin!";
			
			NpcOverall[11].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are welcome.";
			
			NpcOverall[11].RewardDialogue[0].dialogue[2] = "[ShipCrew]\nPlease take this reward.";
			
			NpcOverall[11].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Ship Crew.";
		}
		
		else if(npcid == 11 && questid == 1)
		{
			NpcOverall[11].RewardDialogue[1].dialogue[0] = "[ShipCrew]\nThank you, Saladin!";
			
			NpcOverall[11].RewardDialogue[1].dialogue[1] = "[Saladin]\nWe have defeat most of the pirates we can find, but I am not sure \nwhether there are more pirates hiding on the ship.";
			
			NpcOverall[11].RewardDialogue[1].dialogue[2] = "[ShipCrew]\nI will let you know if I find any pirate on the ship. \nPlease take this reward.";
			
			NpcOverall[11].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Ship Crew.";
		}
		
		else if(npcid == 11 && questid == 2)
		{
			NpcOverall[11].RewardDialogue[2].dialogue[0] = "[ShipCrew]\nI can't believe it, you defeated the pirate's leader.";
			
			NpcOverall[11].RewardDialogue[2].dialogue[1] = "[Saladin]\nAlthough the leader is dead, but we are still unsure \nwhether there are more pirates on the ship...";
			
			NpcOverall[11].RewardDialogue[2].dialogue[2] = "[ShipCrew]\nI believe the ship is safe now. \nThank you, this is the reward.";
			
			NpcOverall[11].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Ship Crew.";
		}
		
		else if(npcid == 12 && questid == 0)
		{
			NpcOverall[12].RewardDialogue[0].dialogue[0] = "[Shahan]\nWell done Saladin! You really fight like a gladiator!";
			
			NpcOverall[12].RewardDialogue[0].dialogue[1] = "[Saladin]\nHaha, thank you!";
			
			NpcOverall[12].RewardDialogue[0].dialogue[2] = "[Shahan]\nYes, this is the reward.";
			
			NpcOverall[12].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Shahan.";
		}
		
		else if(npcid == 12 && questid == 1)
		{
			NpcOverall[12].RewardDialogue[1].dialogue[0] = "[Shahan]\nGood job! Your skill has improved!";
			
			NpcOverall[12].RewardDialogue[1].dialogue[1] = "[Saladin]\nYes, we learned good experience by fighting gladiator.";
			
			NpcOverall[12].RewardDialogue[1].dialogue[2] = "[Shahan]\nTake this, this is your reward.";
			
			NpcOverall[12].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Shahan.";
		}
		
		else if(npcid == 12 && questid == 2)
		{
			NpcOverall[12].RewardDialogue[2].dialogue[0] = "[Shahan]\nGood job! You guys are my best warrior!";
			
			NpcOverall[12].RewardDialogue[2].dialogue[1] = "[Saladin]\nDo you need us to fight more gladiator?";
			
			NpcOverall[12].RewardDialogue[2].dialogue[2] = "[Shahan]\nNo more, that's enough. Take your reward here!";
			
			NpcOverall[12].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Shahan.";
		}
		
		else if(npcid == 13 && questid == 0)
		{
			// Slot 13's branches write 4, 5 and 4 lines. Here the untagged last line differs from
			// the usual congratulation, but it still occupies the final written position.
			NpcOverall[13].RewardDialogue[0].dialogue[0] = "[Behram]\nYou are lucky, but the gladiators you defeated \nwere not the best.";
			
			NpcOverall[13].RewardDialogue[0].dialogue[1] = "[Saladin]\nWell! Send me your best warrior!";
			
			NpcOverall[13].RewardDialogue[0].dialogue[2] = "[Behram]\nAs you wish!\nCome back to me later, I will have my best man to defeat you!";
			
			NpcOverall[13].RewardDialogue[0].dialogue[3] = "Collected reward.";
		}
		
		else if(npcid == 13 && questid == 1)
		{
			// Five lines, positions 0 to 4. The closing entry at position 4 tells the player to
			// come back rather than announcing a reward, and it still carries no speaker tag.
			NpcOverall[13].RewardDialogue[1].dialogue[0] = "[Saladin]\nBehram, I have defeated your best man, what's next?";
			
			NpcOverall[13].RewardDialogue[1].dialogue[1] = "[Behram]\nYou were lucky, Zahir has no intent to fight you. \nNow, I will find some better warrior!";
			
			NpcOverall[13].RewardDialogue[1].dialogue[2] = "[Saladin]\nNo need, Behram! I want to challenge you! \nDo you dare to fight me in the arena?";
			
			NpcOverall[13].RewardDialogue[1].dialogue[3] = "[Behram]\nChallenge accepted!! \nEven Zahir was no match to me. \nCome back to me when you are ready!";
			
			NpcOverall[13].RewardDialogue[1].dialogue[4] = "Come back to Behram when you are ready to fight Behram.";
		}
		
		else if(npcid == 13 && questid == 2)
		{
			NpcOverall[13].RewardDialogue[2].dialogue[0] = "[Saladin]\nBehram! Remember your promise, or I will find you!";
			
			NpcOverall[13].RewardDialogue[2].dialogue[1] = "[Behram]\nThanks for sparing my life in the arena!";
			
			NpcOverall[13].RewardDialogue[2].dialogue[2] = "[Saladin]\nI got to go, hope you can be a good man, Behram.";
			
			NpcOverall[13].RewardDialogue[2].dialogue[3] = "You got reward.";
		}
		
		else if(npcid == 14 && questid == 0)
		{
			// Slot 14 has four reward branches, questid 0 to 3, each writing four lines.
			NpcOverall[14].RewardDialogue[0].dialogue[0] = "[Mustafa]\nThank you! You save me, Saladin!";
			
			NpcOverall[14].RewardDialogue[0].dialogue[1] = "[Saladin]\nDo me a favour, stop gambling.";
			
			NpcOverall[14].RewardDialogue[0].dialogue[2] = "[Mustafa]\nSure, brother! It won't happen again. \nPlease, this is the reward for you!";
			
			NpcOverall[14].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 14 && questid == 1)
		{
			NpcOverall[14].RewardDialogue[1].dialogue[0] = "[Mustafa]\nThank you! I will make huge profit with this masks!!";
			
			NpcOverall[14].RewardDialogue[1].dialogue[1] = "[Saladin]\nDon't forget my reward.";
			
			NpcOverall[14].RewardDialogue[1].dialogue[2] = "[Mustafa]\nNo worry brother! This is your reward.";
			
			NpcOverall[14].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 14 && questid == 2)
		{
			NpcOverall[14].RewardDialogue[2].dialogue[0] = "[Mustafa]\nThank you again! You make me rich Saladin.";
			
			NpcOverall[14].RewardDialogue[2].dialogue[1] = "[Saladin]\nYou are already rich before you met me.";
			
			NpcOverall[14].RewardDialogue[2].dialogue[2] = "[Mustafa]\nBut you made me even richer, hohoho! \nPlease take this, this is the reward.";
			
			NpcOverall[14].RewardDialogue[2].dialogue[3] = "Congratulations! You got reward from Mustafa.";
		}
		
		else if(npcid == 14 && questid == 3)
		{
			NpcOverall[14].RewardDialogue[3].dialogue[0] = "[Mustafa]\nYou got me the golden rapiers!!";
			
			NpcOverall[14].RewardDialogue[3].dialogue[1] = "[Saladin]\nYou are going to make big profit from this.";
			
			NpcOverall[14].RewardDialogue[3].dialogue[2] = "[Mustafa]\nHo ho ho! This is your reward.";
			
			NpcOverall[14].RewardDialogue[3].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 15 && questid == 0)
		{
			NpcOverall[15].RewardDialogue[0].dialogue[0] = "[Hector]\nHow was the investigation, Saladin?";
			
			NpcOverall[15].RewardDialogue[0].dialogue[1] = "[Saladin]\nYou are right, we have been attacked, but we manage to defeat them all.";
			
			NpcOverall[15].RewardDialogue[0].dialogue[2] = "[Hector]\nGood job, this is your reward, Saladin.";
			
			NpcOverall[15].RewardDialogue[0].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 15 && questid == 1)
		{
			NpcOverall[15].RewardDialogue[1].dialogue[0] = "[Hector]\nHow was the investigation, Saladin? \nYou manage to find anything?";
			
			NpcOverall[15].RewardDialogue[1].dialogue[1] = "[Saladin]\nThe assassins are fast and skillful!\nHowever, they got no armor to protect them!";
			
			NpcOverall[15].RewardDialogue[1].dialogue[2] = "[Hector]\nThis is very important info, I will send the message to General Shahan. \nThanks Saladin! This is your reward.";
			
			NpcOverall[15].RewardDialogue[1].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 15 && questid == 2)
		{
			NpcOverall[15].RewardDialogue[2].dialogue[0] = "[Hector]\nFantastic! You defeated most of the crawlers. \nThis will crippled their main source of attack!";
			
			NpcOverall[15].RewardDialogue[2].dialogue[1] = "[Saladin]\nHopefuly they won't be able to join the crusaders anymore.";
			
			NpcOverall[15].RewardDialogue[2].dialogue[2] = "[Hector]\nYes, because of you, they have to retreat now. \nThanks Saladin! This is your reward.";
			
			NpcOverall[15].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 15 && questid == 3)
		{
			NpcOverall[15].RewardDialogue[3].dialogue[0] = "[Hector]\nYou defeated Shadow! The assassin clan has lost its leader.";
			
			NpcOverall[15].RewardDialogue[3].dialogue[1] = "[Saladin]\nHe was skillful, but we fought together.";
			
			NpcOverall[15].RewardDialogue[3].dialogue[2] = "[Hector]\nDamascus owes you, Saladin. This is your reward.";
			
			NpcOverall[15].RewardDialogue[3].dialogue[3] = "Congratulations! You got reward from Hector.";
		}
		
		else if(npcid == 16 && questid == 0)
		{
			// Slot 16's three reward branches each write four lines.
			NpcOverall[16].RewardDialogue[0].dialogue[0] = "[Mustafa]\nHow was it Saladin? You manage to defeat some assassins?";
			
			NpcOverall[16].RewardDialogue[0].dialogue[1] = "[Saladin]\nYeah...50 assassins, almost got myself killed though.";
			
			NpcOverall[16].RewardDialogue[0].dialogue[2] = "[Mustafa]\nCome on. You are undefeatable! This is your reward.";
			
			NpcOverall[16].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 16 && questid == 1)
		{
			NpcOverall[16].RewardDialogue[1].dialogue[0] = "[Mustafa]\nYou got the medallions?";
			
			NpcOverall[16].RewardDialogue[1].dialogue[1] = "[Saladin]\nHere, 50 of them.";
			
			NpcOverall[16].RewardDialogue[1].dialogue[2] = "[Mustafa]\nGood! This is your reward.";
			
			NpcOverall[16].RewardDialogue[1].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 16 && questid == 2)
		{
			NpcOverall[16].RewardDialogue[2].dialogue[0] = "[Mustafa]\nThank you! You got the antidote potion!";
			
			NpcOverall[16].RewardDialogue[2].dialogue[1] = "[Saladin]\nHope this can cure your scout.";
			
			NpcOverall[16].RewardDialogue[2].dialogue[2] = "[Mustafa]\nYou save his life, Saladin. This is your reward.";
			
			NpcOverall[16].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 18 && questid == 0)
		{
			NpcOverall[18].RewardDialogue[0].dialogue[0] = "[General Shahan]\nGood job! But it's not end yet!";
			
			NpcOverall[18].RewardDialogue[0].dialogue[1] = "[Saladin]\nYes Sir.";
			
			NpcOverall[18].RewardDialogue[0].dialogue[2] = "[Shahan]\nDon't let your guard down!";
			
			NpcOverall[18].RewardDialogue[0].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 18 && questid == 1)
		{
			NpcOverall[18].RewardDialogue[1].dialogue[0] = "[Shahan]\nGood job! You stop their attack again!";
			
			NpcOverall[18].RewardDialogue[1].dialogue[1] = "[Saladin]\nWe will defend Damascus with our life!";
			
			NpcOverall[18].RewardDialogue[1].dialogue[2] = "[Shahan]\nI am so proud of you.";
			
			NpcOverall[18].RewardDialogue[1].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 18 && questid == 2)
		{
			NpcOverall[18].RewardDialogue[2].dialogue[0] = "[Shahan]\nYou did it!! You killed Reginald!!";
			
			NpcOverall[18].RewardDialogue[2].dialogue[1] = "[Saladin]\nI hope they will retreat because of this!";
			
			NpcOverall[18].RewardDialogue[2].dialogue[2] = "[Shahan]\nYes, I am sure they will!";
			
			NpcOverall[18].RewardDialogue[2].dialogue[3] = "Congratulations!";
		}
		
		else if(npcid == 19 && questid == 0)
		{
			// Slot 19's reward branches write 4, 4 and 6 lines. questid 2 puts its closing line at
			// position 5.
			NpcOverall[19].RewardDialogue[0].dialogue[0] = "[Mustafa]\nThank you! Saladin. I am going to sell this 100 shields to the crusaders.";
			
			NpcOverall[19].RewardDialogue[0].dialogue[1] = "[Saladin]\nWhat?!";
			
			NpcOverall[19].RewardDialogue[0].dialogue[2] = "[Mustafa]\nI mean...after the war, double the price.";
			
			NpcOverall[19].RewardDialogue[0].dialogue[3] = "You got reward from Mustafa";
		}
		
		else if(npcid == 19 && questid == 1)
		{
			NpcOverall[19].RewardDialogue[1].dialogue[0] = "[Mustafa]\nYou brought me so much golds. Thank you Saladin!";
			
			NpcOverall[19].RewardDialogue[1].dialogue[1] = "[Saladin]\nYou really good business man.";
			
			NpcOverall[19].RewardDialogue[1].dialogue[2] = "[Mustafa]\nThis is your share Saladin.";
			
			NpcOverall[19].RewardDialogue[1].dialogue[3] = "You got reward from Mustafa";
		}
		
		else if(npcid == 19 && questid == 2)
		{
			NpcOverall[19].RewardDialogue[2].dialogue[0] = "[Mustafa]\nLet me see what you got!";
			
			NpcOverall[19].RewardDialogue[2].dialogue[1] = "[Saladin]\nBasically...some medallions, claymores, divine shields...";
			
			NpcOverall[19].RewardDialogue[2].dialogue[2] = "[Mustafa]\nOk! ok! These will be the last batch of goods you \ncollect for me, I mean, in Damascus.";
			
			NpcOverall[19].RewardDialogue[2].dialogue[3] = "[Saladin]\nSo you are leaving Damascus now? Well, \nfarewell my brother, till we meet again.";
			
			NpcOverall[19].RewardDialogue[2].dialogue[4] = "[Mustafa]\nGood luck Saladin.";
			
			NpcOverall[19].RewardDialogue[2].dialogue[5] = "You got reward from Mustafa";
		}
		
		else if(npcid == 20 && questid == 0)
		{
			// Slot 20's two reward branches each write four lines, matching its count of 2 quests.
			NpcOverall[20].RewardDialogue[0].dialogue[0] = "[Hilmi]\nThank you! Saladin! You successfully repelled the crusaders.";
			
			NpcOverall[20].RewardDialogue[0].dialogue[1] = "[Saladin]\nThere will be another wave soon, don't let your guard down!";
			
			NpcOverall[20].RewardDialogue[0].dialogue[2] = "[Hilmi]\nSure!.";
			
			NpcOverall[20].RewardDialogue[0].dialogue[3] = "You got reward from Hilmi.";
		}
		
		else if(npcid == 20 && questid == 1)
		{
			NpcOverall[20].RewardDialogue[1].dialogue[0] = "[Hilmi]\nThank you! You save us again Saladin!";
			
			NpcOverall[20].RewardDialogue[1].dialogue[1] = "[Saladin]\nHopefuly this was the last wave of them.";
			
			NpcOverall[20].RewardDialogue[1].dialogue[2] = "[Hilmi]\nLooks like they are going to retreat soon!";
			
			// Last write of the class, for slot 20 questid 1. Any pair past this, such as (20, 2),
			// has no branch here either.
			NpcOverall[20].RewardDialogue[1].dialogue[3] = "You got reward from Hilmi.";
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
}
/// <summary>
/// Language choice read only by QuestContents. Unity stores the field as the member's underlying
/// number, so language_english = 0 is also the default, and reordering the members would change
/// what already saved scenes select.
/// </summary>
public enum language2 { language_english, language_traditional, language_simplified }
