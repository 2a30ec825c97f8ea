/*
 * Drives one NPC quest giver, keyed by npcID into arrays held by StoreData and AllQuestDialogue.
 * Initiate waits two seconds, reads this NPC's progress and completion counters, finds the player
 * object with its tracker, and sets the name tag before running the first progress and unlock
 * checks. Update shows or hides the NPC by its distance to the player and by the map's unlock
 * points. DisplayQuest compares questID, completeQuestID and the activated flag to choose a popup,
 * AcceptQuest hands the current quest to QuestTracker, and QuestClear frees the matching active
 * slots and advances progress. Most methods use fields that Initiate fills, while Update stays
 * idle until ObjectTarget is set.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class QuestGiver : MonoBehaviour
{
	//External Script
	private StoreData storedata;
	private QuestTracker questtracker;
	private PopUpManager popupmanager;
    private AllQuestDialogue allquestdialogue;
	private QuestLogManager questlogmanager;
    private ChaMotor chamotor;
    
	/// <summary>
	/// Radius in world units: inside it the NPC can be shown, and beyond it Update hides it.
	/// </summary>
	private float DistanceDialogue = 5.5f;
    private GameObject ObjectTarget;	//Saved value of ObjectiveTarget
	/// <summary>
	/// Last distance to the player, recomputed on every frame in Update.
	/// </summary>
	public float distance;
	
	private string npcName;
	/// <summary>
	/// Index of the next quest this NPC offers, copied from storedata.progressNPC[npcID].
	/// </summary>
	private int questID;
	/// <summary>
	/// Copied from storedata.completeNPC[npcID]; when it is greater than questID, the current quest
	/// is finished and waits for its reward (see DisplayQuest).
	/// </summary>
	private int completeQuestID;
	private int totalQuest;
	private String[] questName;
	private bool wakeNPC;
	private bool progressChecked;//this is to pass delay for latest questID
	[HideInInspector]
	public bool windowOpened;
	
	//External connect
	public GameObject nameTag;
	public int npcID;
	/// <summary>
	/// True while the player is in range; it stops Update from re-running the show branch on every
	/// frame.
	/// </summary>
	public bool nearNpc;
	public GameObject bubbleFX;
	
	/// <summary>
	/// Unlock points the current map needs before this NPC appears, compared against
	/// storedata.unlockPoint[mapID - 1].
	/// </summary>
	public int unlockAmount;
	/// <summary>
	/// One-based map number, overwritten from QuestLogManager in CheckUnlock.
	/// </summary>
	public int mapID;
	
	/// <summary>
	/// questlogmanager is found before the two-second wait, and StoreData, the player object and
	/// the dialogue data are read only after it.
	/// </summary>
	public IEnumerator Initiate() 
	{
        questlogmanager = GameObject.Find("QuestLogManager").GetComponent("QuestLogManager") as QuestLogManager;
        yield return new WaitForSeconds(2);

		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		questID = storedata.progressNPC[npcID];
		completeQuestID = storedata.completeNPC[npcID];
		// The player object is found by name; if it is absent, the GetComponent call below fails,
		// and Update stays idle because ObjectTarget is null.
		ObjectTarget = GameObject.Find("Saladin");
		questtracker = ObjectTarget.GetComponent("QuestTracker") as QuestTracker;
	    
		chamotor = ObjectTarget.GetComponent("ChaMotor") as ChaMotor;
		
		popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		allquestdialogue = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
		npcName = allquestdialogue.npcName[npcID];
		totalQuest = allquestdialogue.totalQuest[npcID];
		
		(nameTag.GetComponent(typeof(TextMesh)) as TextMesh).text = npcName;
		
		// CheckCurrentProgress re-reads the counters read above, and CheckUnlock relies on
		// storedata and questlogmanager, both of which are set by this point.
		CheckCurrentProgress();
		CheckUnlock();
	}
	
	public void CheckUnlock()
	{
		mapID = questlogmanager.mapID;
		
		// mapID is one-based: for mapID 2, the NPC is shown and its log button unhidden if
		// unlockAmount <= unlockPoint[1]; a mapID of 0 would index -1 and throw.
		if(unlockAmount <= storedata.unlockPoint[mapID - 1])
		{
			gameObject.renderer.enabled = true;
			gameObject.collider.enabled = true;
			bubbleFX.SetActive(true);
			questlogmanager.UnHideButton(npcID);
			Debug.Log("Check Unlock and its true");
		}
		else
		{
			gameObject.renderer.enabled = false;
			gameObject.collider.enabled = false;
			bubbleFX.SetActive(false);
			questlogmanager.HideButton(npcID);
			Debug.Log("Check Unlock and its false");
		}
		Debug.Log("Check Unlock Checked");
	}
	
	public void RefreshQuestID()
	{
		questID = storedata.progressNPC[npcID];
		completeQuestID = storedata.completeNPC[npcID];
		
	}
	
	public void Update ()
    {
		if(ObjectTarget)
		{
		distance = Vector3.Distance(ObjectTarget.transform.position, gameObject.transform.position);
		    // On every frame the player is out of range, the NPC is hidden regardless of unlock
		    // state, and nearNpc is cleared so the next approach re-runs the show branch.
		    if (distance > DistanceDialogue)
			{
		      gameObject.layer = 2; //Ignore Raycast
		      nearNpc = false;
		      gameObject.renderer.enabled = false;
		      gameObject.collider.enabled = false;
		      bubbleFX.SetActive(false);
	        }
	        else if(distance < DistanceDialogue && !nearNpc)
	        {
		      gameObject.layer = 0;
		      nearNpc = true;
		      
		      if(unlockAmount <= storedata.unlockPoint[mapID - 1])
		      {
					gameObject.renderer.enabled = true;
		      		gameObject.collider.enabled = true;
		      		bubbleFX.SetActive(true);
		      		questlogmanager.UnHideButton(npcID);
		      }
	        }
		}
	}
	
	/// <summary>
	/// progressChecked is set when the NPC has an active quest or, failing that, when questID is 0
	/// or behind completeQuestID; in any other case it keeps its previous value.
	/// </summary>
	public void CheckCurrentProgress()
	{
		questID = storedata.progressNPC[npcID];
	
		completeQuestID = storedata.completeNPC[npcID];
		if(storedata.activatedNPC[npcID] == true)
		{
			progressChecked = true;
			Debug.Log("Quest in progress");
		}
		else if(questID == 0 || questID < completeQuestID)
		{
			progressChecked = true;
			Debug.Log("First quest to player");
		}

	}
	
	/// <summary>
	/// Frees every slot among the first 21 of activeQuest whose key matches this NPC's current
	/// quest; for example, npcID 3 with questID 2 matches "scene3_quest2". For each match it clears
	/// the key in both StoreData and QuestTracker and zeroes that slot's npcSlot.
	/// </summary>
	public void QuestClear()
	{
		Debug.Log("Player rewarded for completing quest "+(completeQuestID-1)+" by npcID "+npcID);
        for (int clearID = 0; clearID < 21; clearID++)
        {
            if(storedata.activeQuest[clearID] == ("scene"+npcID+"_quest"+questID))
            {
                storedata.activeQuest[clearID] = string.Empty;
                questtracker.activeQuest[clearID] = string.Empty;
                storedata.npcSlot[clearID] = 0;
				storedata.activatedNPC[npcID] = false;
                Debug.Log("ActiveNPC slot0 is cleared");
            }
        }
		
		// Both the local and the saved counter advance even when no slot matched, and the save
		// makes the new progress persist for the next DisplayQuest.
		questID++;
		storedata.progressNPC[npcID]++;
		storedata.Save(); // increase npc quest progression
	}
	
	/// <summary>
	/// windowOpened blocks reopening until it is cleared from outside, because nothing in this
	/// class sets it back to false.
	/// </summary>
	public void DisplayQuest()
	{
		if(windowOpened == false)
	    {
		    windowOpened = true;
		    popupmanager.npcPrefab = gameObject;
		    Debug.Log("Window opened");
		    RefreshQuestID();
		    Debug.Log("Refresh to latest ID");
		    AllQuestDialogue alldialoguetext = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
		    // Checks run in order: all quests used up, a quest not yet accepted, a quest in
		    // progress, then a reward. For example, with totalQuest 3, questID 1 and
		    // completeQuestID 2, quest 1 is done and RewardPopUp is shown; with completeQuestID 1
		    // and the NPC not activated, quest 1 is offered instead.
		    if(questID >= alldialoguetext.totalQuest[npcID])
		    {
			    popupmanager.NoQuestPopUp(npcID);
			    Debug.Log("NO MORE QUEST");
		    }
		    else if(completeQuestID <= questID && storedata.activatedNPC[npcID] == false)
		    {
			    popupmanager.UnHidePopUp(npcID,questID);
			    Debug.Log("trigger popup quest");
		    }
		    else if(completeQuestID <= questID && storedata.activatedNPC[npcID] == true)
		    {
			    popupmanager.PopUpQuestInProgress(npcID,questID);
			    Debug.Log("Quest in progress");
		    }
		    else if(completeQuestID > questID)
		    {
			    popupmanager.RewardPopUp(npcID,questID);
			    Debug.Log("Reward Time!");
		    }
	    }
	}
	
	/// <summary>
	/// Acts only when the player was found and this NPC has no active quest, and it uses questID as
	/// last refreshed (for example by DisplayQuest). Each branch passes questID itself to
	/// CurrentQuest, so only quests 0 to 20 are handed out, and a questID of 21 or more, or one not
	/// below totalQuest, hands out nothing.
	/// </summary>
	public void AcceptQuest()
	{
		Debug.Log("Accepting Quest from questgiver...");
		if(ObjectTarget && storedata.activatedNPC[npcID] == false)
        {
            if(questID == 0 && questID < totalQuest)
            {
				questtracker.CurrentQuest(0,npcID);
                Debug.Log("Handed quest 0 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 1 && questID < totalQuest)
            {
				questtracker.CurrentQuest(1,npcID);
                Debug.Log("Handed quest 1 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 2 && questID < totalQuest)
            {
				questtracker.CurrentQuest(2,npcID);
                Debug.Log("Handed quest 2 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 3 && questID < totalQuest)
            {
				questtracker.CurrentQuest(3,npcID);
                Debug.Log("Handed quest 3 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 4 && questID < totalQuest)
            {
				questtracker.CurrentQuest(4,npcID);
                Debug.Log("Handed quest 4 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 5 && questID < totalQuest)
            {
				questtracker.CurrentQuest(5,npcID);
                Debug.Log("Handed quest 5 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 6 && questID < totalQuest)
            {
				questtracker.CurrentQuest(6,npcID);
                Debug.Log("Handed quest 6 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 7 && questID < totalQuest)
            {
				questtracker.CurrentQuest(7,npcID);
                Debug.Log("Handed quest 7 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 8 && questID < totalQuest)
            {
				questtracker.CurrentQuest(8,npcID);
                Debug.Log("Handed quest 8 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 9 && questID < totalQuest)
            {
				questtracker.CurrentQuest(9,npcID);
                Debug.Log("Handed quest 9 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 10 && questID < totalQuest)
            {
				questtracker.CurrentQuest(10,npcID);
                Debug.Log("Handed quest 10 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 11 && questID < totalQuest)
            {
				questtracker.CurrentQuest(11,npcID);
                Debug.Log("Handed quest 11 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 12 && questID < totalQuest)
            {
				questtracker.CurrentQuest(12,npcID);
                Debug.Log("Handed quest 12 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 13 && questID < totalQuest)
            {
				questtracker.CurrentQuest(13,npcID);
                Debug.Log("Handed quest 13 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 14 && questID < totalQuest)
            {
				questtracker.CurrentQuest(14,npcID);
                Debug.Log("Handed quest 14 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 15 && questID < totalQuest)
            {
				questtracker.CurrentQuest(15,npcID);
                Debug.Log("Handed quest 15 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 16 && questID < totalQuest)
            {
				questtracker.CurrentQuest(16,npcID);
                Debug.Log("Handed quest 16 by npcID "+npcID+" named "+gameObject.name);
            }
			else if(questID == 17 && questID < totalQuest)
            {
				questtracker.CurrentQuest(17,npcID);
                Debug.Log("Handed quest 17 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 18 && questID < totalQuest)
            {
				questtracker.CurrentQuest(18,npcID);
                Debug.Log("Handed quest 18 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 19 && questID < totalQuest)
            {
				questtracker.CurrentQuest(19,npcID);
                Debug.Log("Handed quest 19 by npcID "+npcID+" named "+gameObject.name);
            }
            else if(questID == 20 && questID < totalQuest)
            {
                questtracker.CurrentQuest(20,npcID);
                Debug.Log("Handed quest 20 by npcID "+npcID+" named "+gameObject.name);
            }
			
			Debug.Log("Accepting quest progress end");
			// Called whenever the outer check passes, even if no branch above matched.
			questlogmanager.UpdateProgress(npcID);
        }
	}
}
