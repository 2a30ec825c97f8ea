/*
 * Debug panel for setting one NPC's quest state. Its buttons step npcID within 0 to 20 and questID
 * from 0 upward, keeping the label strings in step. It can also write the progress, completion and
 * activation entries for the selected NPC into StoreData and save them, or ask PopUpManager to
 * show the quest or reward popup for the current pair. CheckName maps npcID to a display name that
 * appears in the NPC label.
 */
using UnityEngine;

public class TownStoryHack : MonoBehaviour {
	
	
	
	private StoreData storedata;
	
	public int questID;
	public int npcID;
	
	public string npcIDtext;
	public string questIDtext;
	
	public string npcName;
	
	
	
	// Use this for initialization
	void Start () {
		
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		npcIDtext = "NpcID = " + npcID;
		questIDtext = "QuestID = " + questID;
		CheckName();
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void AddNpcId()
	{
		// At 20 the call does nothing, so npcID stays within the ids CheckName handles.
		if(npcID<20)
		{
			npcID = npcID + 1;
			CheckName();
		}
		
	}
	
	public void DeductNpcId()
	{
		if(npcID>0)
		{
			npcID = npcID - 1;
			CheckName();
		}
		
	}
	
	public void AddQuestId()
	{
		// questID has no upper bound here, unlike npcID.
		questID = questID + 1;
		questIDtext = "QuestID = " + questID;
	}
	
	public void DeductQuestId()
	{
		if(questID > 0)
		{
			questID = questID - 1;
			questIDtext = "QuestID = " + questID;
		}
		
	}
	
	public void CheckName()
	{
		
	// Each id from 0 to 20 has its own case, and several ids share a name.
	if(npcID == 0)
		npcName = "Mustafa";
	else if (npcID == 1)
		npcName = "Shahan";
	else if (npcID == 2)
		npcName = "Umar";
	else if (npcID == 3)
		npcName = "Hilmi";
	else if (npcID == 4)
		npcName = "Mustafa";
	else if (npcID == 5)
		npcName = "Hector";
	else if (npcID == 6)
		npcName = "Shahan";
	else if (npcID == 7)
		npcName = "Mustafa";
	else if (npcID == 8)
		npcName = "HoTet";
	else if (npcID == 9)
		npcName = "ShipCaptain";
	else if (npcID == 10)
		npcName = "Mustafa";
	else if (npcID == 11)
		npcName = "ShipCrew";
	else if (npcID == 12)
		npcName = "Shahan";
	else if (npcID == 13)
		npcName = "Behram";
	else if (npcID == 14)
		npcName = "Mustafa";
	else if (npcID == 15)
		npcName = "Hector";
	else if (npcID == 16)
		npcName = "Mustafa";
	else if (npcID == 17)
		npcName = "TheHost-Deleted";
	else if (npcID == 18)
		npcName = "Shahan";
	else if (npcID == 19)
		npcName = "Mustafa";
	else if (npcID == 20)
		npcName = "Hector";
	
		// The NPC label is rebuilt only here, so every npcID change goes through CheckName to keep
		// it current.
		npcIDtext = "NpcID = " + npcID + " " + npcName;
	}
	
	
	public void QuestDialogue()
	{
		//trigger questDiag
		storedata.progressNPC[npcID] = questID;
		// Progress and completion are set to the same quest and the NPC is deactivated, e.g.
		// questID 2 gives 2 and 2; RewardDialogue differs on both counts.
		storedata.completeNPC[npcID] = questID;
		
		storedata.activatedNPC[npcID] = false;
		
		savexml();
	}
	
	public void RewardDialogue()
	{
		//trigger rewardDiag
		storedata.progressNPC[npcID] = questID;
		// Completion is one past progress and the NPC is activated: questID 2 gives progress 2 and
		// completion 3.
		storedata.completeNPC[npcID] = questID + 1;
		
		storedata.activatedNPC[npcID] = true;
		
		savexml();
	}
	
	public void TriggerQuest()
	{
		PopUpManager PopUpMngr = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		// Only shows the quest popup for the current pair; no saved data changes.
		PopUpMngr.UnHidePopUp(npcID,questID);
	}
	
	public void TriggerReward()
	{
		PopUpManager PopUpMngr = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		PopUpMngr.RewardPopUp(npcID,questID);
	}
	
	
	public void savexml()
	{
		// Writes StoreData out with Save, not the SaveProgress used by the other debug panels.
		storedata.Save();
	}
	
	
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,200,40),npcIDtext);
		GUI.Label(new Rect(160,10,200,40), questIDtext);
		
		if(GUI.Button(new Rect(20,40,60,20),"+npcID"))
			AddNpcId();
		
		if(GUI.Button(new Rect(100,40,60,20),"-npcID"))
			DeductNpcId();
		
		if(GUI.Button(new Rect(20,70,60,20),"+questID"))
			AddQuestId();
		
		if(GUI.Button(new Rect(100,70,60,20),"-questID"))
			DeductQuestId();
		
		if(GUI.Button(new Rect(20,100,100,20),"QuestDialogue"))
			QuestDialogue();
		
		if(GUI.Button(new Rect(20,130,100,20),"RewardDialogue"))
			RewardDialogue();
		
		if(GUI.Button(new Rect(20,160,100,20),"Dialogue"))
			TriggerQuest();
		
		if(GUI.Button(new Rect(20,190,100,20),"Reward"))
			TriggerReward();
		
	}
}
