/*
 * Runs the quest and story dialogue popup. Open methods reset chatCount to -1, load dialogueLength
 * from AllQuestDialogue, and set which buttons are active. PopUpButton clicks then call the Next*
 * or RewardDialogue step, which increments chatCount and shows that line. The step also tells
 * DialogueNpc which NPC to show. On the last quest or reward line, Next is swapped for Yes or
 * Reward. A finished story goes wherever storyMode, battleScene, battleEndScene and unlockedMap
 * point: save progress, resume the battle, call victory, or open the map-unlock popup.
 */
using UnityEngine;

[System.Serializable]
public class PopUpManager : MonoBehaviour {
	private AllQuestDialogue allquestdialogue;
	private DialogueNpc dialoguenpc;
	
	private LockManagerTown lockmanagertown;
	
	public GameObject questPopUp;
	public GameObject questPopUpText;
	
	public GameObject questButtonYes;
	public GameObject questButtonNo;
	public GameObject questButtonNext;
	
	public GameObject questButtonNextStory;
	public GameObject questButtonReward;
	
	public GameObject questRewardNext;
	
	public GameObject worldMapPopUp;
	
	public GameObject buttonWorldMap;
	
	public GameObject arrowIndicator;
	
	//start set up data get from quest giver
	[HideInInspector]
	public GameObject blockerPopUp;  //to make sure player cannot click other space but at the copwin folder
	/// <summary>
	/// The object carrying the QuestGiver. Most methods reset its windowOpened, and ConfirmYes and
	/// RewardPlayer accept or clear its quest through it.
	/// </summary>
	[HideInInspector]
	public GameObject npcPrefab;
	[HideInInspector]
	public int npcID;
	[HideInInspector]
	public int npcQuestID;
	/// <summary>
	/// Length of the dialogue array chosen by the last open method. Steps compare chatCount against
	/// it.
	/// </summary>
	[HideInInspector]
	public int dialogueLength;
	[HideInInspector]
	public int chatCount = -1;
	/// <summary>
	/// Read from NpcReward in RewardPopUp, shown with a "g" suffix, and later passed to
	/// GameControlTown.RewardPopUp.
	/// </summary>
	[HideInInspector]
	public int goldReward;
	public GameObject goldRewardText;
	
	[HideInInspector]
	public int storyID;
	/// <summary>
	/// Set by TellStory and cleared in HidePopUp. While set, HidePopUp leaves windowOpened alone
	/// and hides the story Next button.
	/// </summary>
	[HideInInspector]
	public bool storyMode;
	/// <summary>
	/// While set, TellStory hides the No button, a finished story resumes the battle, and HidePopUp
	/// keeps storyCamera on.
	/// </summary>
	[HideInInspector]
	public bool battleScene;
	[HideInInspector]
	public bool battleEndScene;
	
	[HideInInspector]
	public GameObject storyCamera;
	
	//new feature when player unlock new map, tell him more
	[HideInInspector]
	public bool unlockedMap;
//end set up data
	
	public void Start () {
		chatCount = -1;
		allquestdialogue = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
		dialoguenpc = GameObject.Find("QuestDialogue").GetComponent("DialogueNpc") as DialogueNpc;
		// Fetched only when a LockManagerTown object exists in the scene; otherwise the field
		// stays unset.
		if (GameObject.Find("LockManagerTown")) lockmanagertown = GameObject.Find("LockManagerTown").GetComponent("LockManagerTown") as LockManagerTown;
		
		// A scene object named ArrowIndicator, when present, replaces the inspector value.
		if (GameObject.Find("ArrowIndicator")) arrowIndicator = GameObject.Find("ArrowIndicator");
	}
	
	public void Update () {
		
	}
	
//start popup story stuff	
	public void TellStory(int storyid) {
		storyCamera.SetActive(true);
		storyMode = true;
		chatCount = -1;
		
		storyID = storyid;
		
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		
		arrowIndicator.SetActive(false);
		
		// Battle and map-unlock stories drop the No button. Its click would call HidePopUp and
		// skip the branch in NextStoryDialogue that hands control back to the battle or town.
		if (battleScene || unlockedMap) {
			questButtonNo.SetActive(false);
			Debug.Log("button no set false");
		}
		questButtonNextStory.SetActive(true);
		
		dialogueLength = allquestdialogue.StoryDialogue[storyid].dialogue.Length;
		allquestdialogue.StoryContents(storyid);
		
		dialoguenpc = GameObject.Find("QuestDialogue").GetComponent("DialogueNpc") as DialogueNpc;
		dialoguenpc.StoryModeStart(storyid);
		
		NextStoryDialogue();
	}
	
	public void NextStoryDialogue() {
		chatCount++;
		if (chatCount < dialogueLength) {
			questPopUpText.guiText.text = allquestdialogue.StoryDialogue[storyID].dialogue[chatCount];
			dialoguenpc.NextStoryDialogue(storyID);
		} else {
			//finish story
			if (!battleScene && !battleEndScene && !unlockedMap) {
				SaveStoryProgress();
				HidePopUp();
				storyCamera.SetActive(false);
				blockerPopUp.SetActive(false);
				Debug.Log("StoryCamera disabled");
			} else if (battleScene) {
				// HidePopUp runs while battleScene is still true, so storyCamera stays on for the
				// battle. The flag is cleared only afterwards.
				HidePopUp();
				battleScene = false;
				
				GameControl gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
				StartCoroutine(gamecontrol.BattleContinue());
			} else if (battleEndScene) {
				HidePopUp();
				battleEndScene = false;
				
				GameControl gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
				
				gamecontrol.VictoryCalled();
			} else if (unlockedMap) {
				HidePopUp();
				unlockedMap = false;
				
				GameControlTown gamecontroltown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
				StartCoroutine(gamecontroltown.UnlockMapPopUp());
			}
			
			dialoguenpc.HideAllNpc();
		}
	}
//end popup story stuff	
	
//start main popup
	public void NoQuestPopUp(int npcid) {
		chatCount = -1;
		npcID = npcid;
		
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		questButtonNo.SetActive(true);
		
		// Shows the all-done text with only a No button. chatCount and dialogueLength play no part
		// here.
		questPopUpText.guiText.text = allquestdialogue.TextAllQuestDone;
		
		QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
		questgiver.windowOpened = false;
		
		dialoguenpc = GameObject.Find("QuestDialogue").GetComponent("DialogueNpc") as DialogueNpc;
		dialoguenpc.SetUpNoQuestNpc(npcid);
						
		storyCamera.SetActive(true);
		
		Debug.Log("NoQuestPopUp");
	}
	
	public void UnHidePopUp(int npcid, int questid) {
		chatCount = -1;
		
		npcID = npcid;
		npcQuestID = questid;
		
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		
		questButtonNo.SetActive(true);
		questButtonNext.SetActive(true);
		
		// Index example: npcid 2, questid 1 reads NpcOverall[2].QuestDialogue[1]. The same pair is
		// kept in npcID and npcQuestID for later NextDialogue calls.
		dialogueLength = allquestdialogue.NpcOverall[npcID].QuestDialogue[npcQuestID].dialogue.Length;
		allquestdialogue.DialogueContents(npcid, questid);
		
		dialoguenpc = GameObject.Find("QuestDialogue").GetComponent("DialogueNpc") as DialogueNpc;
		
		dialoguenpc.NextQuestDialogue(npcid, questid);
		
		NextDialogue();
		
		if (npcPrefab != null) {
			QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
			questgiver.windowOpened = false;
		}
		
		storyCamera.SetActive(true);
	}
	
	public void RewardPopUp(int npcid, int questid) {
		chatCount = -1;
		
		npcID = npcid;
		npcQuestID = questid;
		
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		
		// Reward Next is shown and the Reward button hidden until RewardDialogue reaches the last
		// line.
		questRewardNext.SetActive(true);
		questButtonReward.SetActive(false);
		
		dialogueLength = allquestdialogue.NpcOverall[npcID].RewardDialogue[npcQuestID].dialogue.Length;

		allquestdialogue.RewardDialogues(npcID, npcQuestID);
		
		goldReward = allquestdialogue.NpcOverall[npcID].NpcReward[npcQuestID];

		questPopUpText.guiText.text = allquestdialogue.TextReward;
		// Prefixing string.Empty makes the int join as text, so a reward of 150 shows as "150g".
		goldRewardText.guiText.text = string.Empty + goldReward + "g";
		
		dialoguenpc = GameObject.Find("QuestDialogue").GetComponent("DialogueNpc") as DialogueNpc;
		
		dialoguenpc.NextRewardDialogue(npcid, questid);
		
		RewardDialogue();
		
		if (npcPrefab != null) {
			QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
			questgiver.windowOpened = false;
		}
		
		storyCamera.SetActive(true);
		
		Debug.Log("Reward PopUp");
	}
	
	public void HidePopUp() {
		questPopUpText.guiText.text = string.Empty;
		
		chatCount = -1;
		
		blockerPopUp.SetActive(false);
		questPopUp.SetActive(false);
		
		arrowIndicator.SetActive(true);
		
		questButtonYes.SetActive(false);
		questButtonNo.SetActive(false);
		questButtonNext.SetActive(false);
		
		// Outside story mode, closing releases the quest giver's window.
		if (storyMode == false && npcPrefab != null) {
			QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
			questgiver.windowOpened = false;
		}
		
		if (storyMode == true) {
			questButtonNextStory.SetActive(false);
			storyMode = false;
		}
		
		// During a battle scene the camera stays on for the fight.
		if (battleScene == false) storyCamera.SetActive(false);
		
		dialoguenpc.HideAllNpc();
		
		Debug.Log("StoryCamera Disabled2");
	}
	
	public void ConfirmYes() {
		// questPopUp is not deactivated here. The Yes button's PopUpButton deactivates its
		// parentPopUp after this returns.
		blockerPopUp.SetActive(false);
		
		questButtonYes.SetActive(false);
		questButtonNo.SetActive(false);
		questButtonNext.SetActive(false);
		
		if (npcPrefab != null) {
			QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
			questgiver.windowOpened = false;
			
			questgiver.AcceptQuest();
			
			// npcID is refreshed from the QuestGiver before it is passed to CheckSpecialEvent with
			// event type 0.
			npcID = questgiver.npcID;
		}
		 
		storyCamera.SetActive(false);
		
		dialoguenpc.HideAllNpc();
		
		lockmanagertown.CheckSpecialEvent(0, npcID);
		
		Debug.Log("Confirm Yes");
	}
	
	/// <summary>
	/// Reuses whatever text is already in questPopUpText and offers only No.
	/// </summary>
	public void PopupQuestLogFull() {
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		questButtonNo.SetActive(true);
		
		Debug.Log("QuestFull");
	}
	
	public void PopUpQuestInProgress(int npcID, int questID) {
		questButtonNo.SetActive(true);
		// The parameters shadow the npcID field, so this popup leaves the stored npcID and
		// npcQuestID unchanged.
		questPopUpText.guiText.text = allquestdialogue.TextInProgress + "\n " + allquestdialogue.NpcOverall[npcID].questSummary[questID];
		
		blockerPopUp.SetActive(true);
		questPopUp.SetActive(true);
		
		storyCamera.SetActive(true);
	}
	
//start reward
	public void RewardDialogue() {
		chatCount++;

		if (chatCount < dialogueLength) {
			questPopUpText.guiText.text = allquestdialogue.NpcOverall[npcID].RewardDialogue[npcQuestID].dialogue[chatCount];

			dialoguenpc.NextRewardDialogue(npcID, npcQuestID);
		}

		// On the last line the Reward button replaces Reward Next. Its PopUpButton then calls
		// RewardPlayer.
		if (chatCount == dialogueLength-1) {
	        questRewardNext.SetActive(false);
	        questButtonReward.SetActive(true);
    	}
		
		Debug.Log("REWARD : " + npcQuestID + " " + goldReward + " " + allquestdialogue.TextReward);
	}
	
	public void RewardPlayer() {	
		blockerPopUp.SetActive(false);
		
		questButtonReward.SetActive(false);
		questRewardNext.SetActive(false);
		
		questPopUp.SetActive(false);
		
		arrowIndicator.SetActive(true);
		
		goldRewardText.guiText.text = string.Empty;
		
		if (npcPrefab != null) {
			QuestGiver questgiver = npcPrefab.GetComponent("QuestGiver") as QuestGiver;
			// Closes the popup, clears the quest on the giver, and then asks GameControlTown to
			// check unlocks before starting its reward popup with the stored gold and npcID.
			questgiver.QuestClear();
		}
		
		storyCamera.SetActive(false);
		
		dialoguenpc.HideAllNpc();
		
		GameControlTown gamecontroltown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
		
		gamecontroltown.CheckUnlock();
		StartCoroutine(gamecontroltown.RewardPopUp(goldReward, npcID));
	}
//end reward
	
	public void ShowMapUnlock(int endStoryID) {
		TellStory(endStoryID);
		// The flag is read when the story finishes, sending NextStoryDialogue to the map-unlock
		// branch instead of saving story progress.
		unlockedMap = true;
		
		Debug.Log("unlock new map story");
	}
//end main popup	
		
	public void NextDialogue() {
		chatCount++;
		
		if (chatCount < dialogueLength) {
			questPopUpText.guiText.text = allquestdialogue.NpcOverall[npcID].QuestDialogue[npcQuestID].dialogue[chatCount];
			
			dialoguenpc.NextQuestDialogue(npcID, npcQuestID);
		}
		
        if (chatCount == dialogueLength-1) {
            questButtonYes.SetActive(true);
            questButtonNext.SetActive(false);
        }
	}
	
	public void SaveStoryProgress() {
		StoreData storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		// Sets storyTold on the XmlStorage object's StoreData to 0 before saving.
		storedata.storyTold = 0;
		storedata.SaveProgress();
	}
	
	public void UnhideStoryCamera() {
		storyCamera.SetActive(true);
	}
	
	/// <summary>
	/// Reached from a PopUpButton with enableWorldMap. WorldMapHide is its counterpart for
	/// enableNoWorldMap.
	/// </summary>
	public void WorldMapConfirm() {
		worldMapPopUp.SetActive(true);
		blockerPopUp.SetActive(true);
	}
	
	public void WorldMapHide() {
		worldMapPopUp.SetActive(false);
		blockerPopUp.SetActive(false);
	}
	
	public void HideWorldMapButton() {
		buttonWorldMap.SetActive(false);
	}
	
	public void UnHideWorldMapButton() {
		buttonWorldMap.SetActive(true);
	}
}
