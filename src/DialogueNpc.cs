using UnityEngine;

/// <summary>
/// Every method is public virtual, so a derived component can replace a single step, such as one
/// staging table, while keeping the paging logic in the Next methods.
/// </summary>
public class DialogueNpc : MonoBehaviour 
{
	/// <summary>
	/// The dialogue data source. This class reads only the lengths of
	/// NpcOverall[npcid].QuestDialogue[questid].dialogue,
	/// NpcOverall[npcid].RewardDialogue[questid].dialogue and StoryDialogue[storyID].dialogue, to
	/// set pageMax, and it calls StoryContents when a story starts.
	/// </summary>
	private AllQuestDialogue allquestdialogue;
	private StoreData storedata;
		
	/// <summary>
	/// A dialogue index, not a pivot index: it selects a block in SetUpAllNpc and SetRewardNpc and
	/// indexes NpcOverall. The block for npcid 4 stages pivot 0, and the block for npcid 8 stages
	/// pivot 25. Each NextQuestDialogue and NextRewardDialogue call overwrites it.
	/// </summary>
	public int npcid;
	/// <summary>
	/// The second table key next to npcid, and the index into QuestDialogue or RewardDialogue of
	/// that character. The tables list questid 0 to 3 at most, so any other value runs the paging
	/// but stages nothing.
	/// </summary>
	public int questid;
	
	
	[Space(10)] //space the inspector 
	
	private int amount;
	
	
	private int npc01;
	private int npc02;
	private int npc03;
	private int npc04;
	private int npc05;

	private int pos01;
	private int pos02;
	private int pos03;
	private int pos04;
	private int pos05;

	private float rot01;
	private float rot02;
	private float rot03;
	private float rot04;
	private float rot05;
	
	private string emo01;
	private string emo02;
	private string emo03;
	private string emo04;
	private string emo05;
	
	/// <summary>
	/// The zero-based index of the page on screen, or -1 while no conversation is running. Start,
	/// StoryModeStart, HideAllNpc and the end-of-dialogue branches set it back to -1, and in this
	/// class only the three Next methods raise it. Because it is public, another script can change
	/// it and shift which table entry runs next.
	/// </summary>
	public int pageCount;
	/// <summary>
	/// The number of pages in the current dialogue, captured when pageCount reaches 0 and also in
	/// StoryModeStart. The conversation ends on the call that makes pageCount equal to it. For
	/// example, a pageMax of 4 shows pages 0 to 3 and hides everyone on the fifth call.
	/// </summary>
	public int pageMax;
	
	/// <summary>
	/// The four arrays below are parallel and are indexed by the character ids given to SetUpNpc.
	/// npcPivot[i] is switched on and moved, npcPrefab[i] supplies the Animation component that
	/// plays the clip, and npcEmotion[i] records the clip name. npcPivot must be at least as long
	/// as npcPrefab, because the hide loops count npcPrefab but index npcPivot. Every array also
	/// needs an element for each id the tables use, up to 29, or SetUpNpc throws
	/// IndexOutOfRangeException.
	/// </summary>
	public GameObject[] npcPrefab;
	/// <summary>
	/// Only these pivot objects are activated and deactivated, and only they receive a marker's
	/// position and a yaw. The matching npcPrefab entry is what gets animated.
	/// </summary>
	public GameObject[] npcPivot;
	/// <summary>
	/// Holds, for each character id, the clip name passed to the last SetUpNpc slot that named that
	/// id. HideAllNpc does not clear it, so a hidden character keeps its last entry.
	/// </summary>
	public string[] npcEmotion;
	/// <summary>
	/// Scene markers chosen by the positionid arguments. Only a marker's world position counts in
	/// the end, because SetUpNpc replaces the copied marker rotation with a pure yaw straight
	/// afterwards. The tables use marker indices 0 to 4.
	/// </summary>
	public GameObject[] npcPosition;
	
	/// <summary>
	/// HideInInspector applies only to storyID, which stays public to other scripts but is hidden
	/// in the inspector. storyMode below it is still shown.
	/// </summary>
	[HideInInspector]
	public int storyID;
	/// <summary>
	/// True while a story conversation runs. Quest and reward paging skip their staging while it is
	/// set, and story paging stages only while it is set, so the two kinds of conversation do not
	/// overwrite each other's scene. HideAllNpc clears it, so ending any conversation also leaves
	/// story mode.
	/// </summary>
	public bool storyMode;
	
	// Use this for initialization
	public virtual void Start () 
	{
		// If no active object is named QuestDialogue, GameObject.Find returns null and this line
		// throws a NullReferenceException during Start. If the object exists but has no
		// AllQuestDialogue component, the string form of GetComponent and the as cast leave the
		// field null, and the first Next or StoryModeStart call throws instead.
		allquestdialogue = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
		// Uses the same lookup-by-name pattern as the line above, with the same two failure modes:
		// an exception here in Start, or a null field later.
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
		// Marks that no conversation is running. The first Next call then increments this to page
		// 0, which is the only page on which pageMax is read.
		pageCount = -1;
	}
	
	
	
	// Update is called once per frame
	public virtual void Update () 
	{
		
	}
	
	/// <summary>
	/// Starts a story conversation in three steps. StoryContents receives the story number n,
	/// paging is reset, and storyMode is set so that NextStoryDialogue will stage characters. This
	/// must come before the first NextStoryDialogue call: without it, story pages still advance and
	/// end but no characters appear.
	/// </summary>
	public virtual void StoryModeStart(int n) 
	{
		allquestdialogue.StoryContents(n);
		pageCount = -1;
		storyMode = true;
		// At this point pageCount is -1, which matches no entry in SetUpStory, so this call stages
		// nothing and leaves the current scene alone.
		SetUpStory();
		
		// This reads the length for the storyID field as it stands; n is passed only to
		// StoryContents. The first NextStoryDialogue call stores its own storyid and reads the
		// length again when pageCount reaches 0, and that value is the one that ends the story.
		pageMax = allquestdialogue.StoryDialogue[storyID].dialogue.Length;
	}
	
	//Set quest text dialogue
	public virtual void NextQuestDialogue(int npcNo, int questNo)
	{
		// Storing both ids in fields lets SetUpAllNpc, which takes no arguments, find the right
		// block, and it lets later calls in the same conversation pass the same pair again.
		npcid = npcNo;
		questid = questNo;
		
		// The increment comes before every check, so the first call of a conversation moves
		// pageCount from -1 to 0, and each later call moves it on by one.
		pageCount++;
		
		// pageMax is read only on page 0. If npcNo or questNo change in the middle of a
		// conversation, the tables switch to the new pair but the old page total still decides
		// when the dialogue ends. For example, a quest dialogue of 5 lines gives pageMax 5: calls
		// 1 to 5 show pages 0 to 4, and the sixth call ends it.
		if(pageCount == 0)
		pageMax = allquestdialogue.NpcOverall[npcid].QuestDialogue[questid].dialogue.Length;
		
		// Once pageCount reaches pageMax, everyone is hidden and paging is reset. An empty
		// dialogue of length 0 therefore ends on its very first call, at page 0. Otherwise staging
		// runs only while storyMode is false. SetUpAllNpc has no page-0 entries, so page 0 leaves
		// whatever scene was on screen before.
		if (pageCount >= pageMax)
		{
			// HideAllNpc also sets pageCount to -1 and clears storyMode, so finishing a quest
			// dialogue ends any story mode at the same time.
			HideAllNpc();
			pageCount = -1;
		}else if (pageCount >= 0 && !storyMode)
		SetUpAllNpc();
	}
	
	//Set reward text dialogue
	public virtual void NextRewardDialogue(int npcNo, int questNo)
	{
		// Uses the same paging as NextQuestDialogue. The differences are that the page total comes
		// from RewardDialogue and the staging comes from SetRewardNpc.
		npcid = npcNo;
		questid = questNo;
		
		// As on the quest path, the first call of a reward conversation lands on page 0, and
		// pageMax is fixed on that page.
		pageCount++;
		
		// Reads RewardDialogue of the same character and questid. Changing the pair later in the
		// same conversation does not update this total.
		if(pageCount == 0)
		pageMax = allquestdialogue.NpcOverall[npcid].RewardDialogue[questid].dialogue.Length;
		
		// A reward dialogue with no lines ends on its first call. Otherwise staging happens only
		// outside story mode, and SetRewardNpc, like the quest table, begins at page 1, so page 0
		// shows no change.
		if (pageCount >= pageMax)
		{
			HideAllNpc();
			pageCount = -1;
		}else if (pageCount >= 0 && !storyMode)
		{
			// The npcid and questid fields were set at the top of this method, so SetRewardNpc
			// sees the pair passed in here.
			SetRewardNpc();
			// This line is logged only when a reward page was actually passed to the table.
			Debug.Log("Set Reward NPC 2");
		}
		
		// This line is logged on every call, including the call that ends the dialogue and the
		// calls made while storyMode blocks staging.
		Debug.Log("Next Reward Dialogue");
	}
	
	//Set story text dialogue
	public virtual void NextStoryDialogue(int storyid)
	{
		// The story id is stored before paging, and SetUpStory reads this field. Passing a
		// different id in the middle of a story switches the staging table, but pageMax keeps the
		// value read on page 0.
		storyID = storyid;
		
		// The first call after StoryModeStart or after a finished conversation moves pageCount
		// from -1 to page 0.
		pageCount++;
		
		// The page total for the story is read once, at page 0, from StoryDialogue[storyID].
		if(pageCount == 0)
			pageMax = allquestdialogue.StoryDialogue[storyID].dialogue.Length;
			
		// Once pageCount reaches pageMax, everyone is hidden and story mode ends; HideAllNpc also
		// clears storyMode. Otherwise SetUpStory runs only while storyMode is true. Its blocks
		// have page-0 entries, so the first story page is staged as soon as it is reached.
		if (pageCount >= pageMax)
		{
			HideAllNpc();
			storyMode = false;
			pageCount = -1;
		}else if (pageCount >= 0 && storyMode)
		SetUpStory();
	}
		
	//Hide all npc using setactive to false
	public virtual void HideAllNpc()
	{
		
		// Deactivates pivots 0 to npcPrefab.Length-1 using the npcPrefab count, so npcPivot needs
		// at least that many entries. With an empty npcPrefab nothing is hidden.
		for(int i=0; i<npcPrefab.Length; i++)
			npcPivot[i].SetActive(false);
			
		// Resetting here means that any caller which hides the characters also ends the current
		// conversation and story mode. The next Next call then starts again at page 0 and reads a
		// fresh pageMax.
		pageCount = -1;
		storyMode = false;
	}
		
	/// <summary>
	/// Stages up to five characters at once. Slot k, for k from 1 to 5, is the group npcidk,
	/// positionidk, emotionidk and rotationidk, and slot k is applied only when amount is at least
	/// k. Everyone is hidden first, so any character not named in an active slot disappears. An
	/// amount of 0 or less leaves the stage empty, and amounts above 5 behave like 5. Values in
	/// inactive slots are never read. If the same id appears in two active slots, the later slot's
	/// marker, yaw and clip win.
	/// </summary>
	public virtual void SetUpNpc(int amount, int npcid1, int npcid2, int npcid3, int npcid4, int npcid5, 
										int positionid1, int positionid2, int positionid3, int positionid4, int positionid5,
										string emotionid1, string emotionid2, string emotionid3, string emotionid4, string emotionid5,
										int rotationid1, int rotationid2, int rotationid3, int rotationid4, int rotationid5)
	{
		
		// This is logged on every staging call, including page changes that only switch one clip.
		Debug.Log("SetUpNpc1");
		// This is the same hide loop as in HideAllNpc, except that pageCount and storyMode are
		// left alone, so the conversation carries on.
		for(int i=0; i<npcPrefab.Length; i++)
			npcPivot[i].SetActive(false);
			
		
		// Trace for SetUpNpc(2, 21, 0, ..., positions 0, 1, ..., "happy", "normal", ..., yaws 40,
		// -90, ...). Slot 1 shows pivot 21 at marker 0 with yaw 40 playing happy, then slot 2
		// shows pivot 0 at marker 1 with yaw -90 playing normal. Slots 3 to 5 are skipped because
		// amount is 2.
		if(amount >= 1)
		{
			npcPivot[npcid1].SetActive(true);
			// Only this copied world position survives from the marker. The marker rotation copied
			// on the next line is overwritten one line later.
			npcPivot[npcid1].transform.position = npcPosition[positionid1].transform.position;
			npcPivot[npcid1].transform.rotation = npcPosition[positionid1].transform.rotation;
			// Quaternion.Euler(0, r, 0) is a turn of r degrees about the world Y axis with no
			// pitch or roll. The int is converted to float, so -90 and 270 give the same facing.
			npcPivot[npcid1].transform.rotation = Quaternion.Euler(0, rotationid1, 0);
			// The clip name is stored before it is played, so npcEmotion[id] always matches the
			// last clip requested for that id, even if Play fails to find that clip.
			npcEmotion[npcid1] = emotionid1;
								
			// Plays the clip through the legacy Animation component of npcPrefab[id]. Play with
			// only a name stops other clips in the same layer. The same id indexes npcPrefab here
			// and npcPivot above, which is why the two arrays must line up.
			npcPrefab[npcid1].animation.Play(emotionid1);
			
			// Logs this component's object name together with the yaw. Slots 1 to 3 log; slots 4
			// and 5 do not.
			Debug.Log(""+gameObject.name+" "+rotationid1);
		}
		// Slot 2 repeats the same activate, place, turn, record and play steps with the second set
		// of values. It runs whenever amount is 2 or more, which covers every scene in the quest
		// and reward tables.
		if(amount >= 2)
		{
			npcPivot[npcid2].SetActive(true);
			npcPivot[npcid2].transform.position = npcPosition[positionid2].transform.position;
			npcPivot[npcid2].transform.rotation = npcPosition[positionid2].transform.rotation;
			npcPivot[npcid2].transform.rotation = Quaternion.Euler(0, rotationid2, 0);
			npcEmotion[npcid2] = emotionid2;
			
			npcPrefab[npcid2].animation.Play(emotionid2);
			
			Debug.Log(""+gameObject.name+" "+rotationid2);
		}
		// Slot 3 runs only for scenes with amount 3 or more, such as the three-character tables
		// where pivot 21, the character and a third pivot stand on markers 0, 1 and 2.
		if(amount >= 3)
		{
			npcPivot[npcid3].SetActive(true);
			npcPivot[npcid3].transform.position = npcPosition[positionid3].transform.position;
			npcPivot[npcid3].transform.rotation = npcPosition[positionid3].transform.rotation;
			npcPivot[npcid3].transform.rotation = Quaternion.Euler(0, rotationid3, 0);
			npcEmotion[npcid3] = emotionid3;
			
			npcPrefab[npcid3].animation.Play(emotionid3);
			
			Debug.Log(""+gameObject.name+" "+rotationid3);
		}
		// Slot 4 runs only for scenes with amount 4 or 5 and does not log.
		if(amount >= 4)
		{
			npcPivot[npcid4].SetActive(true);
			npcPivot[npcid4].transform.position = npcPosition[positionid4].transform.position;
			npcPivot[npcid4].transform.rotation = npcPosition[positionid4].transform.rotation;
			npcPivot[npcid4].transform.rotation = Quaternion.Euler(0, rotationid4, 0);
			npcEmotion[npcid4] = emotionid4;
			
			npcPrefab[npcid4].animation.Play(emotionid4);
		}
		// Slot 5 runs only for scenes with amount 5. In the tables these are the scenes that also
		// use marker 3.
		if(amount >= 5)
		{
			npcPivot[npcid5].SetActive(true);
			npcPivot[npcid5].transform.position = npcPosition[positionid5].transform.position;
			npcPivot[npcid5].transform.rotation = npcPosition[positionid5].transform.rotation;
			npcPivot[npcid5].transform.rotation = Quaternion.Euler(0, rotationid5, 0);
			npcEmotion[npcid5] = emotionid5;
			
			npcPrefab[npcid5].animation.Play(emotionid5);
		}
	}
	
	/// <summary>
	/// Stages a fixed two-character scene: pivot npcid at marker 0 with yaw 90, and pivot 21 at
	/// marker 1 with yaw -105, both playing normal. The id 5 in slot 3 lies beyond amount 2 and is
	/// not used. Here npcid is the parameter, a pivot index that hides the field of the same name,
	/// and the field is not changed.
	/// </summary>
	public virtual void SetUpNoQuestNpc(int npcid)
	{
		SetUpNpc(2, npcid, 21, 5, 0, 0, 0, 1, 0, 0, 0, 
				"normal", "normal", string.Empty, string.Empty, string.Empty, 
				90, -105, 0, 0, 0);
	}
	
	/// <summary>
	/// The reward staging table, chosen by the npcid and questid fields and the current pageCount.
	/// Each block maps page 1 and later pages to one SetUpNpc call. Page 0, pages past a block's
	/// last entry, and pairs with no block match nothing and keep the previous page's scene. Most
	/// scenes use amount 2, with pivot 21 on marker 0 and the character's pivot on marker 1, and
	/// change only the clips and yaws from page to page.
	/// </summary>
	public virtual void SetRewardNpc()
	{
		//firekeeper  /---Pelrovex
		if(npcid == 0 && questid == 0)
		{
			// npcid 0, questid 0. Page 1 shows pivot 21 playing happy at yaw 40 and pivot 0
			// playing normal at yaw -90. Page 2 turns pivot 21 to yaw 90 playing normal. Page 3
			// switches pivot 0 to talk2 at yaw -105. If the reward dialogue has more lines, page 4
			// and later keep the page 3 scene.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -105, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 1)
		{
			// Uses the same ids and markers as questid 0. Only the clips and yaws differ; for
			// example, page 2 shows happy and talk1 at yaws 90 and -95.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -95, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 2)
		{
			// Page 1 again turns pivot 21 to yaw 40. Pages 2 and 3 turn it back to 90, and on page
			// 3 pivot 0 moves to yaw -105.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -105, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 3)
		{
			// Here pivot 21 stays at yaw 40 on all three pages, while pivot 0 keeps yaw -90 for
			// two pages and moves to -105 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 40, -105, 0, 0, 0);
			
				
		}
		
		//Bandit  /---Pelrovex
		if(npcid == 1 && questid == 0)
		{
			// This block lists pages 1 to 5. A page p entry runs only when the reward dialogue has
			// at least p+1 lines, since pageCount stops at pageMax-1. With 4 lines, only the
			// entries for pages 1 to 3 are ever staged.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 1 && questid == 1)
		{
			// A three-character scene: ids 21, 1 and 23 on markers 0, 1 and 2, with yaws 90, 170
			// and 180. Slot 3 is applied because amount is 3. Across the four pages only the clips
			// change.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, 170, 180, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, 170, 180, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "normal", string.Empty, string.Empty, 
					 90, 170, 180, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "happy", string.Empty, string.Empty, 
					 90, 170, 180, 0, 0);
			
				
		}
		else if(npcid == 1 && questid == 2)
		{
			// Uses the same three ids and markers as questid 1, but pivot 1 faces yaw -100 instead
			// of 170, and pivots 21 and 23 both turn happy on page 3.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 180, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 180, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "happy", string.Empty, string.Empty, 
					 90, -100, 180, 0, 0);
			
				
		}
		else if(npcid == 1 && questid == 3)
		{
			// A four-character scene: ids 21, 1, 23 and 22 go to markers 0, 4, 2 and 1, which
			// shows that marker order need not follow slot order. Page 7 turns pivot 23 from 160
			// to 130, and page 8 turns pivot 22 from -70 to -50, as well as changing clips.
			if(pageCount == 1)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "normal", "normal", "suprise", "normal", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "normal", "suprise", "normal", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "normal", "suprise", "happy", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "normal", "angry", "happy", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 5)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "talk1", "angry", "happy", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 6)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "talk2", "angry", "happy", string.Empty, 
					 90, 170, 160, -70, 0);
			else if (pageCount == 7)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "talk2", "suprise", "happy", string.Empty, 
					 90, 170, 130, -70, 0);
			else if (pageCount == 8)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "talk2", "suprise", "normal", string.Empty, 
					 90, 170, 130, -50, 0);
			else if (pageCount == 9)
			SetUpNpc(4, 21, 1, 23, 22,  0, 0, 4, 2, 1, 0, 
					 "happy", "normal", "suprise", "normal", string.Empty, 
					 90, 170, 130, -50, 0);
					
		}
		
		
		//kid ---Pelrovex
		if(npcid == 2 && questid == 0)
		{
			// Stages pivot 2 opposite pivot 21 at yaws 90 and -100, the layout that most later
			// blocks reuse. Only the clips change over pages 1 to 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 2 && questid == 1)
		{
			// Makes the same three calls as questid 0 of this character, so both quests stage
			// identically.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 2 && questid == 2)
		{
			// These are again the same three pages, for questid 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		
		//dwarfboy ---Pelrovex
		if(npcid == 3 && questid == 0)
		{
			// npcid 3 stages pivot 3 opposite pivot 21. Pivot 3 plays normal on pages 1 and 2 and
			// talk1 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 1)
		{
			// Matches questid 0 except that pivot 3 plays talk2 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 2)
		{
			// Adds a fourth page, so a reward dialogue needs at least 5 lines to reach the talk1
			// entry.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 3)
		{
			// Pages 4 and 5 make the same call, so moving from page 4 to page 5 hides and stages
			// an identical scene again.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//priest ---Pelrovex
		if(npcid == 4 && questid == 0)
		{
			// npcid 4 stages pivot 0, not pivot 4, which shows that npcid picks a block rather
			// than a pivot. Pivot 0 faces yaw -110 here, while the other questids of this
			// character use -100.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -110, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -110, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -110, 0, 0, 0);
			
				
		}
		else if(npcid == 4 && questid == 1)
		{
			// Uses pivot 0 at yaw -100. Pivot 21 turns happy on page 2, and pivot 0 switches to
			// talk2 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 4 && questid == 2)
		{
			// Clip names go to Play exactly as written here, so they must match the clip names on
			// npcPrefab[21] and npcPrefab[0] character for character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//noble ---Pelrovex
		if(npcid == 5 && questid == 0)
		{
			// npcid 5 stages pivot 5 opposite pivot 21 at the usual yaws 90 and -100.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 5 && questid == 1)
		{
			// Pivot 21 stays on normal for all three pages while pivot 5 alternates between talk2
			// and talk1.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 5 && questid == 2)
		{
			// Pivot 21 turns happy on page 2, and pivot 5 switches to talk2 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//monk ---Pelrovex
		if(npcid == 6 && questid == 0)
		{
			// npcid 6 stages pivot 1, the same pivot used by npcid 1, so both characters' rewards
			// animate the same model.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 6 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 6 && questid == 2)
		{
			// Pivot 1 plays normal on page 1, a differently named clip on page 2, and talk2 on
			// page 3, each looked up by name on npcPrefab[1].
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 6 && questid == 3)
		{
			// Pivot 21 stays normal throughout, while pivot 1 goes from normal to talk1 to talk2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//old lady ---Pelrovex
		if(npcid == 7 && questid == 0)
		{
			// npcid 7 stages pivot 0 opposite pivot 21, starting with pivot 0 on talk2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 7 && questid == 1)
		{
			// Pivot 21 plays relax on pages 2 and 3, so npcPrefab[21] needs a clip with that name.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 7 && questid == 2)
		{
			// Uses the usual normal, happy and happy sequence for pivot 21 with talk1, talk1 and
			// talk2 for pivot 0.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//guardian01 ---Pelrovex
		if(npcid == 8 && questid == 0)
		{
			// npcid 8 stages pivot 25 at marker 1. Pivot 25 is never named in any story scene.
			if(pageCount == 1)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 8 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 8 && questid == 2)
		{
			// These are again the same three calls, for questid 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//guardian02 ---Pelrovex
		if(npcid == 9 && questid == 0)
		{
			// npcid 9 stages pivot 26 at marker 1, with the same clip sequence as npcid 8.
			if(pageCount == 1)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 9 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 9 && questid == 2)
		{
			// These are again the same three calls, for questid 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 26, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//blacksmith ---Pelrovex
		if(npcid == 10 && questid == 0)
		{
			// npcid 10 stages pivot 0 at marker 1 opposite pivot 21.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 10 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 10 && questid == 2)
		{
			// These are again the same three calls, for questid 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//merchant ---Pelrovex
		if(npcid == 11 && questid == 0)
		{
			// npcid 11 stages pivot 27 at marker 1. Pivot 27 plays talk1 on page 2 and talk2 on
			// page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 11 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 11 && questid == 2)
		{
			// Matches the blocks above except that pivot 27 stays on normal on page 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//blacksmithkid ---Pelrovex
		if(npcid == 12 && questid == 0)
		{
			// A three-character scene: ids 21, 1 and 24 on markers 0, 1 and 2, with yaws 90, -100
			// and 165. Pivot 24 keeps normal on every page.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 12 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 12 && questid == 2)
		{
			// Matches questid 1 except that the third slot stages pivot 22 instead of pivot 24.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		
		//thief ---Pelrovex
		if(npcid == 13 && questid == 0)
		{
			// npcid 13 stages pivot 29. The third yaw of 165 lies beyond amount 2 and is not
			// applied, so only pivots 21 and 29 appear.
			if(pageCount == 1)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 13 && questid == 1)
		{
			// Lists four pages. From page 2 onward pivot 29 alternates between talk1 and talk2
			// while pivot 21 turns happy on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 13 && questid == 2)
		{
			// Lists three pages, ending with pivot 21 happy and pivot 29 on talk2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		
		//orphan ---Pelrovex
		if(npcid == 14 && questid == 0)
		{
			// npcid 14 stages pivot 0 opposite pivot 21, and all four of its questids use the same
			// three calls.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 14 && questid == 1)
		{
			// These are the same calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 14 && questid == 2)
		{
			// These are the same calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 14 && questid == 3)
		{
			// These are the same calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//noblekid ---Pelrovex
		if(npcid == 15 && questid == 0)
		{
			// npcid 15 stages pivot 5, with pivot 21 playing relax on pages 2 and 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 15 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 15 && questid == 2)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 5, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 15 && questid == 3)
		{
			// questid 3 switches the second slot from pivot 5 to pivot 2, so this reward shows a
			// different model from the other three questids of the character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//oldman ---Pelrovex
		if(npcid == 16 && questid == 0)
		{
			// npcid 16 stages pivot 0 with the common normal, happy and happy sequence for pivot
			// 21.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 16 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 16 && questid == 2)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//maiden ---Pelrovex
		if(npcid == 17 && questid == 0)
		{
			// npcid 17 stages pivot 2 opposite pivot 21.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 17 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//monk02 --Pelrovex
		if(npcid == 18 && questid == 0)
		{
			// npcid 18 stages pivot 1 opposite pivot 21.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 18 && questid == 1)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 18 && questid == 2)
		{
			// These are the same three calls as questid 0 of this character.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//townkid x2 --Pelrovex
		if(npcid == 19 && questid == 0)
		{
			// npcid 19 stages pivot 0, with pivot 21 on its surprise clip from page 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 19 && questid == 1)
		{
			// Uses the common three-page sequence with pivot 0.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 19 && questid == 2)
		{
			// Lists five pages. Pages 4 and 5 switch pivot 21 to relax, so they are reached only
			// when the reward dialogue has at least 6 lines.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 19 && questid == 3)
		{
			// questid 3 switches the second slot to pivot 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		//dwarfman --Pelrovex
		if(npcid == 20 && questid == 0)
		{
			// npcid 20 stages pivot 3. The questid 1 branch that follows has no braces, but its
			// whole if/else-if page chain is one statement, so it runs only for npcid 20 with
			// questid 1. A second statement added under that else-if without braces would run for
			// every pair that fails the questid 0 test.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 20 && questid == 1)
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
	}
	
	/// <summary>
	/// The quest staging table, called by NextQuestDialogue for each page while storyMode is false.
	/// Blocks have the same shape as in SetRewardNpc but hold their own scenes, often with more
	/// characters and pages. From npcid 5 questid 2 onward several page chains are written without
	/// braces; each is one if/else-if statement and belongs entirely to the else-if above it.
	/// Unlisted pairs, such as any npcid above 20, and unlisted pages match nothing and leave the
	/// previous scene.
	/// </summary>
	public virtual void SetUpAllNpc()
	{
		
		//firekeeper /---Pelrovex
		if(npcid == 0 && questid == 0)
		{
			// The first three pages repeat the reward block for the same pair: 40/-90
			// happy/normal, then 90/-90, then talk2 at -105. Pages 4 and 5 keep yaw -105 for pivot
			// 0 and change only the clips.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 40, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -105, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -105, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -105, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 1)
		{
			// Page 1 turns pivot 21 to yaw 30, and page 2 brings it back to 90. Pivot 0 goes from
			// -100 to -90 on page 3.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 30, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 2)
		{
			// Page 3 turns pivot 21 from yaw 90 to 100 and keeps that yaw on page 4.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 0 && questid == 3)
		{
			// Only pages 1 and 2 are listed, so from page 3 onward the page 2 scene stays on
			// screen.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
			
				
		}
		
		//Bandit /---Pelrovex
		if(npcid == 1 && questid == 0)
		{
			// npcid 1 questid 0 shows two characters, pivot 21 and pivot 1, across four pages.
			// Only the clips change.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 1 && questid == 1)
		{
			// Three characters, pivots 21, 1 and 23 on markers 0, 1 and 2. Page 1 uses yaws 80,
			// -80 and 180. Page 2 turns the first two to 0 and -40, page 3 turns pivot 23 to 230,
			// and page 6 goes back to 80, -75 and 180.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 80, -80, 180, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 0, -40, 180, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "suprise", string.Empty, string.Empty, 
					 0, -40, 230, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "suprise", string.Empty, string.Empty, 
					 0, -40, 230, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "happy", string.Empty, string.Empty, 
					 1, -40, 230, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "happy", string.Empty, string.Empty, 
					 80, -75, 180, 0, 0);
				
		}
		else if(npcid == 1 && questid == 2)
		{
			// Pivot 1's yaw changes with its clip: -70 while it plays talk1 on page 1, -100 on
			// pages 2 and 3, and -60 on pages 4 and 5.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 80, -70, 180, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 80, -100, 180, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "suprise", string.Empty, string.Empty, 
					 80, -100, 180, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "suprise", string.Empty, string.Empty, 
					 80, -60, 180, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "suprise", string.Empty, string.Empty, 
					 80, -60, 180, 0, 0);
			
				
		}
		else if(npcid == 1 && questid == 3)
		{
			// The fourth yaw of 80 lies beyond amount 3 and is not applied. Across seven pages
			// only the three clips change.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "suprise", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "suprise", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk1", "suprise", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", "suprise", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 6)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", "happy", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
			else if (pageCount == 7)
			SetUpNpc(3, 21, 1, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", "happy", string.Empty, string.Empty, 
					 80, -90, 180, 80, 0);
					
		}
		
		
		//kid ---Pelrovex
		if(npcid == 2 && questid == 0)
		{
			// npcid 2 stages pivot 2 opposite pivot 21 over four pages.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 2 && questid == 1)
		{
			// Lists six pages. Pivot 21 plays angry on pages 2 and 3, so npcPrefab[21] needs a
			// clip with that name.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 2 && questid == 2)
		{
			// Lists eight pages, the longest two-character block in this table. Page 8 is staged
			// only when the quest dialogue has at least 9 lines.
			if(pageCount == 1)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 7)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 8)
			SetUpNpc(2, 21, 2, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		
		
		//dwarfboy ---Pelrovex
		if(npcid == 3 && questid == 0)
		{
			// Three characters, pivots 21, 3 and 22 on markers 0, 1 and 2. Pivot 3 turns from yaw
			// -70 on page 1 to -80 from page 2.
			if(pageCount == 1)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -80, 160, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "happy", string.Empty, string.Empty, 
					 90, -80, 160, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "happy", string.Empty, string.Empty, 
					 90, -80, 160, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 1)
		{
			// Lists six pages. Page 6 turns pivot 22 from yaw 160 to 210 as it switches to angry.
			if(pageCount == 1)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "angry", "talk1", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "angry", "normal", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(3, 21, 3, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "angry", string.Empty, string.Empty, 
					 90, -70, 210, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 2)
		{
			// Matches the layout above, but the third slot holds pivot 23 instead of pivot 22.
			if(pageCount == 1)
			SetUpNpc(3, 21, 3, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 3, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "suprise", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 3, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "angry", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 3, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", "angry", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 3, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "angry", string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			
				
		}
		else if(npcid == 3 && questid == 3)
		{
			// Uses amount 2, so the third yaw of 160 is not applied and only pivots 21 and 3
			// appear.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 3, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -70, 160, 0, 0);
			
				
		}
		
		//priest ---Pelrovex
		if(npcid == 4 && questid == 0)
		{
			// npcid 4 stages pivot 0 opposite pivot 21 over five pages.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 4 && questid == 1)
		{
			// Lists six pages and ends with both characters on normal.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 4 && questid == 2)
		{
			// Lists six pages. Pivot 0 goes talk2, talk2, talk1 and then normal on pages 3 to 6.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		
		//noble ---Pelrovex
		
		if(npcid == 5 && questid == 0)
		{
			// Four characters: pivots 21, 5, 22 and 23 on markers 0, 1, 2 and 4, with yaws 90,
			// -110, 160 and 200, across eight pages.
			if(pageCount == 1)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "talk1", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 5)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "normal", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 6)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "normal", "happy", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 7)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "normal", "happy", "happy", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 8)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "happy", "happy", string.Empty, 
					 90, -110, 160, 200, 0);
			
				
		}
		else if(npcid == 5 && questid == 1)
		{
			// Yaws move during the block. Pivot 5 starts at -150 and turns to -110 on page 2,
			// pivot 23 turns to 230 on page 3, pivot 22 to 220 on page 4, pivot 21 to 30 on page
			// 5, and pivot 5 to -90 on page 6. The questid 2 chain that follows is unbraced,
			// stages pivots 21, 5 and 22 on markers 0, 1 and 2, and turns pivot 21 to yaw 10 on
			// page 4.
			if(pageCount == 1)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -150, 160, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -110, 160, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "angry", string.Empty, 
					 90, -110, 160, 230, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "angry", "angry", string.Empty, 
					 90, -110, 220, 230, 0);
			else if (pageCount == 5)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "happy", "normal", "angry", "angry", string.Empty, 
					 30, -110, 220, 230, 0);
			else if (pageCount == 6)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "happy", "normal", "angry", "angry", string.Empty, 
					 30, -90, 220, 230, 0);
				
		}
		else if(npcid == 5 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(3, 21, 5, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -110, 160, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(3, 21, 5, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "normal", string.Empty, string.Empty, 
					 90, -110, 160, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(3, 21, 5, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "angry", string.Empty, string.Empty, 
					 90, -110, 220, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(3, 21, 5, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "angry", string.Empty, string.Empty, 
					 10, -110, 220, 200, 0);
		
		//monk ---Pelrovex
		if(npcid == 6 && questid == 0)
		{
			// Three characters, pivots 21, 1 and 24 on markers 0, 1 and 2. Page 5 turns pivot 21
			// to yaw 10 and pivot 1 to -65.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -90, 180, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -90, 180, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "normal", string.Empty, string.Empty, 
					 90, -105, 180, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "happy", string.Empty, string.Empty, 
					 90, -105, 180, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "happy", string.Empty, string.Empty, 
					 10, -65, 180, 0, 0);
				
		}
		else if(npcid == 6 && questid == 1)
		{
			// A two-character block with pivot 1, ending with pivot 21 on angry.
			if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 6 && questid == 2)
		{
			// Four characters, pivots 21, 1, 22 and 23 on markers 0, 1, 2 and 4. Page 3 turns
			// pivot 1 to -30 and page 5 turns pivot 21 to 40. The questid 3 chain that follows is
			// unbraced and stages pivots 21 and 1 at yaws 100 and -100 for pages 1 to 6.
			if(pageCount == 1)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 100, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "happy", string.Empty, 
					 100, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "normal", "happy", string.Empty, 
					 100, -30, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "happy", "happy", string.Empty, 
					 100, -30, 165, 200, 0);
			else if (pageCount == 5)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "happy", "talk2", "happy", "happy", string.Empty, 
					 40, -30, 165, 200, 0);
			
				
		}
		else if(npcid == 6 && questid == 3)
		if(pageCount == 1)
			SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "talk1", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "normal", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		else if (pageCount == 6)
		SetUpNpc(2, 21, 1, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 100, -100, 0, 0, 0);
		
		//old lady ---Pelrovex
		if(npcid == 7 && questid == 0)
		{
			// The third positionid of 2 lies beyond amount 2 and is not read, so only pivot 21 at
			// marker 0 and pivot 0 at marker 1 appear over six pages.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
				
		}
		else if(npcid == 7 && questid == 1)
		{
			// Lists four pages with pivot 0. The questid 2 chain that follows is unbraced and
			// stages pivots 21, 0 and 22 on markers 0, 1 and 2 at yaws 100, -100 and 165.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 7 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(3, 21, 0, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty,
					 100, -100, 165, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(3, 21, 0, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty,
					 100, -100, 165, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(3, 21, 0, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk2", "normal", string.Empty, string.Empty,
					 100, -100, 165, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(3, 21, 0, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk2", "suprise", string.Empty, string.Empty,
					 100, -100, 165, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(3, 21, 0, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "happy", "talk2", "suprise", string.Empty, string.Empty,
					 100, -100, 165, 0, 0);
		
				
		//guardian01 ---Pelrovex
		if(npcid == 8 && questid == 0)
		{
			// npcid 8 stages pivot 25 opposite pivot 21 at yaws 90 and -90 over four pages.
			if(pageCount == 1)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 25, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -90, 0, 0, 0);
			
				
		}
		else if(npcid == 8 && questid == 1)
		{
			// Three characters, pivots 21, 25 and 22 on markers 0, 1 and 2. The questid 2 chain
			// after this block is unbraced, adds pivot 24 on marker 4 as a fourth character, and
			// has pivot 22 play angry on page 5.
			if(pageCount == 1)
			SetUpNpc(3, 21, 25, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 25, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 25, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 25, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 25, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 8 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 5)
		SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 6)
		SetUpNpc(4, 21, 25, 22, 24, 0, 0, 1, 2, 4, 0, 
					 "happy", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		
		//guardian02 ---Pelrovex
		if(npcid == 9 && questid == 0)
		{
			// Three characters, pivots 21, 26 and 23 on markers 0, 1 and 2, with pivot 23 at yaw
			// 165.
			if(pageCount == 1)
			SetUpNpc(3, 21, 26, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 26, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 26, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 26, 23, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 9 && questid == 1)
		{
			// Uses pivot 22 in the third slot. The questid 2 chain that follows is unbraced and
			// uses amount 3 with four ids, so pivot 24 and its clips, such as happy on page 4, are
			// not applied.
			if(pageCount == 1)
			SetUpNpc(3, 21, 26, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 26, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 26, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 26, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 26, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			
				
		}
		else if(npcid == 9 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "happy", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "happy", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 5)
		SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "happy", "talk1", "happy", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 6)
		SetUpNpc(3, 21, 26, 23, 24,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "happy", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		
		//blacksmith ---Pelrovex
		if(npcid == 10 && questid == 0)
		{
			// npcid 10 stages pivot 0. The third positionid of 2 is not read because amount is 2.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 10 && questid == 1)
		{
			// These are the same four calls as questid 0 of this character. The questid 2 chain
			// that follows is unbraced and runs six pages with pivot 0.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
				
		}
		else if(npcid == 10 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 6)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		//merchant ---Pelrovex
		if(npcid == 11 && questid == 0)
		{
			// npcid 11 stages pivot 27 over six pages, with pivot 21 moving through relax to
			// normal to happy.
			if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 11 && questid == 1)
		{
			// Lists six pages. On pages 4 and 5 pivot 21 plays its surprise clip.
			if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 11 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk1", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 27, 0, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		
		//blacksmithkid ---Pelrovex
		if(npcid == 12 && questid == 0)
		{
			// Three characters, pivots 21, 1 and 24, over seven pages. The questid 2 chain below
			// this block and the next block uses pivot 22 in the third slot instead.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "normal", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk2", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "happy", "talk1", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk1", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 7)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
				
		}
		else if(npcid == 12 && questid == 1)
		{
			// Lists four pages. The questid 2 chain that follows is unbraced, stages pivots 21, 1
			// and 22, and turns pivot 1 to yaw -60 on pages 2 and 3 before it returns to -100.
			if(pageCount == 1)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 1, 24, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk2", "happy", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
				
		}
		else if(npcid == 12 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -60, 165, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk2", "normal", string.Empty, string.Empty, 
					 90, -60, 165, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(3, 21, 1, 22, 0, 0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
				
		//thief ---Pelrovex
		if(npcid == 13 && questid == 0)
		{
			// Three characters, pivots 21, 29 and 22. On page 4 pivot 22 turns from yaw 165 to 220
			// as it switches to angry.
			if(pageCount == 1)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", "angry", string.Empty, string.Empty, 
					 90, -100, 220, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "talk2", "angry", string.Empty, string.Empty, 
					 90, -100, 220, 0, 0);
				
		}
		else if(npcid == 13 && questid == 1)
		{
		// This chain sits inside braces, so it runs only for questid 1 across six pages. The
		// questid 2 chain after it is unbraced and uses amount 2, so only pivots 21 and 29 appear,
		// on pages 1 and 2.
		if(pageCount == 1)
			SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "normal", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", "suprise", string.Empty, string.Empty, 
					 90, -100, 165, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "talk2", "angry", string.Empty, string.Empty, 
					 90, -100, 220, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "suprise", "normal", "angry", string.Empty, string.Empty, 
					 90, -100, 220, 0, 0);
		else if (pageCount == 6)
		SetUpNpc(3, 21, 29, 22, 0, 0, 0, 1, 2, 0, 0, 
					 "relax", "normal", "angry", string.Empty, string.Empty, 
					 90, -100, 220, 0, 0);
				
		}
		else if(npcid == 13 && questid == 2)
			if(pageCount == 1)
				SetUpNpc(2, 21, 29, 28, 0, 0, 0, 1, 4, 4, 0, 
						 "normal", "normal", "normal", string.Empty, string.Empty, 
						 90, -100, 165, 0, 0);
			else if (pageCount == 2)
				SetUpNpc(2, 21, 29, 28, 0, 0, 0, 1, 4, 4, 0, 
						 "relax", "normal", "normal", string.Empty, string.Empty, 
						 90, -100, 165, 0, 0);
					
		//orphan ---Pelrovex
		if(npcid == 14 && questid == 0)
		{
			// Uses amount 2, so the third emotion string is not read. Seven pages with pivot 0;
			// page 7 is reached only when the quest dialogue has at least 8 lines.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "talk2", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "angry", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
			else if (pageCount == 7)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 14 && questid == 1)
		{
			// Lists six pages with pivot 0, ending on relax for pivot 21.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "suprise", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		else if(npcid == 14 && questid == 2)
		{
			// Lists six pages. The unbraced questid 3 chain below makes the same six calls.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		}
		
		else if(npcid == 14 && questid == 3)
		if(pageCount == 1)
			SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "talk1", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		else if (pageCount == 6)
		SetUpNpc(2, 21, 0, 0, 0, 0, 0, 1, 0, 0, 0, 
					 "relax", "normal", "normal", string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
				
		
		//noblekid ---Pelrovex
		if(npcid == 15 && questid == 0)
		{
			// Four characters, pivots 21, 5, 22 and 23 on markers 0, 1, 2 and 4. On page 4 pivot
			// 22 turns from 165 to 220.
			if(pageCount == 1)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
			else if (pageCount == 5)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
			else if (pageCount == 6)
			SetUpNpc(4, 21, 5, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "happy", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		}
		else if(npcid == 15 && questid == 1)
		{
			// Five characters: pivots 21, 5, 22, 23 and 24 on markers 0, 1, 2, 4 and 3, with yaws
			// 90, -100, 165, 190 and 200. The questid 2 chain that follows is unbraced and uses
			// amount 2, so only pivots 21 and 5 appear there.
			if(pageCount == 1)
			SetUpNpc(5, 21, 5, 22, 23,  24, 0, 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 5, 22, 23,  24, 0, 1, 2, 4, 3, 
					 "normal", "talk1", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "talk1", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "talk1", "normal", "happy", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "talk1", "normal", "happy", "happy", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 6)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "talk1", "angry", "happy", "happy", 
					 90, -100, 220, 190, 200);
				
		}
		else if(npcid == 15 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(2, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 200, 200);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 200, 200);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "relax", "talk1", "normal", "normal", "normal", 
					 90, -100, 165, 200, 200);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 5, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk1", "normal", "happy", "normal", 
					 90, -100, 165, 200, 200);
		
		//oldman ---Pelrovex
		if(npcid == 16 && questid == 0)
		{
			// Uses amount 2, so only pivot 21 and pivot 0 appear. The ids 22 and 23, their clips
			// and the yaw of 220 on later pages are not read.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		}
		else if(npcid == 16 && questid == 1)
		{
			// Lists three pages with amount 2. The unbraced questid 2 chain below lists five.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
				
		}
		else if(npcid == 16 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "angry", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		//monk02 /---Pelrovex
		if(npcid == 18 && questid == 0)
		{
			// Five characters on markers 0, 1, 2, 4 and 3. Page 4 turns pivot 23 from 190 to 200,
			// page 6 turns pivot 24 to 220, and page 7 turns pivots 21 and 1 to yaw 0.
			if(pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk2", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk2", "normal", "happy", "normal", 
					 90, -100, 165, 200, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk2", "happy", "happy", "normal", 
					 90, -100, 165, 200, 200);
			else if (pageCount == 6)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk2", "happy", "happy", "happy", 
					 90, -100, 165, 200, 220);
			else if (pageCount == 7)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk2", "happy", "happy", "happy", 
					 0, 0, 165, 200, 220);
				
		}
		else if(npcid == 18 && questid == 1)
		{
			// Page 2 turns pivot 21 to yaw 0. Pivots 22, 24 and 23 then turn on pages 3, 4 and 5,
			// and page 6 turns pivot 1 to 0. The questid 2 chain that follows is unbraced and also
			// five characters.
			if(pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "normal", "normal", "normal", 
					 0, -100, 165, 190, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "happy", "normal", "normal", 
					 0, -100, 210, 190, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "happy", "normal", "happy", 
					 0, -100, 210, 190, 230);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "happy", "happy", "happy", 
					 0, -100, 210, 220, 230);
			else if (pageCount == 6)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "happy", "happy", "happy", 
					 0, 0, 210, 220, 230);
				
		}
		else if(npcid == 18 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
		else if (pageCount == 2)
		SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "normal", "normal", "normal", 
					 90, -100, 165, 190, 200);
		else if (pageCount == 3)
		SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk1", "happy", "normal", "normal", 
					 90, -100, 165, 190, 200);
		else if (pageCount == 4)
		SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk1", "normal", "normal", "happy", 
					 90, -100, 165, 190, 200);
		else if (pageCount == 5)
		SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "talk1", "normal", "happy", "happy", 
					 90, -100, 165, 190, 200);
		else if (pageCount == 6)
		SetUpNpc(5, 21, 1, 22, 23,  24,  0, 1, 2, 4, 3, 
					 "happy", "normal", "normal", "happy", "happy", 
					 0, 0, 165, 190, 200);
				
		//townkid x2 --Pelrovex
		if(npcid == 19 && questid == 0)
		{
			// Uses amount 2 with pivot 0. Page 1 turns pivot 21 to yaw 180, and page 2 turns it
			// back to 90.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 180, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
			else if (pageCount == 5)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
			else if (pageCount == 6)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk2", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		}
		else if(npcid == 19 && questid == 1)
		{
			// Lists four pages. The questid 2 chain that follows is unbraced and runs to page 8,
			// which needs a quest dialogue of at least 9 lines.
			if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "happy", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
				
		}
		else if(npcid == 19 && questid == 2)
		if(pageCount == 1)
			SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "suprise", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
		else if (pageCount == 5)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk2", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
		else if (pageCount == 6)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk2", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
		else if (pageCount == 7)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
		else if (pageCount == 8)
		SetUpNpc(2, 21, 0, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		//dwarfman --Pelrovex
		if(npcid == 20 && questid == 0)
		{
			// npcid 20 stages pivot 3 with amount 2. The unbraced questid 1 chain below makes the
			// same four calls.
			if(pageCount == 1)
			SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty, 
					 90, -100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty, 
					 90, -100, 220, 200, 0);
				
		}
		else if(npcid == 20 && questid == 1)
		if(pageCount == 1)
			SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty,
					 90, -100, 165, 200, 0);
		else if (pageCount == 2)
		SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty,
					 90, -100, 165, 200, 0);
		else if (pageCount == 3)
		SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "happy", string.Empty,
					 90, -100, 165, 200, 0);
		else if (pageCount == 4)
		SetUpNpc(2, 21, 3, 22, 23,  0, 0, 1, 2, 4, 0, 
					 "normal", "talk1", "angry", "happy", string.Empty,
					 90, -100, 220, 200, 0);
		
	}
	

	/// <summary>
	/// The story staging table, keyed on storyID and pageCount and run by NextStoryDialogue while
	/// storyMode is true. Unlike the quest and reward tables, its pages start at 0, so the first
	/// story page is staged as soon as it is reached. The listed storyIDs are 0 to 13 and 25 to 27.
	/// Other ids, page -1 from StoryModeStart, and pages past a block's last entry leave the
	/// current scene.
	/// </summary>
	public virtual void SetUpStory()
	{
		//Pelrovex
		if(storyID == 0)
		{
			// Every call here uses amount 1. The line breaks fall after positionid1, so the first
			// line holds amount, the five ids and positionid1 (0), and the second line holds
			// positionid2 to 5, which amount 1 never reads. Only pivot 21 appears, at marker 0,
			// alternating between happy and normal and between yaws 100 and 115.
			if(pageCount == 0)
			SetUpNpc(1, 21, 0, 0, 0, 0, 0, 
					 0, 0, 0, 0, 
					 "happy", string.Empty, string.Empty, string.Empty, string.Empty, 
					 100, 0, 0, 0, 0);
			else if (pageCount == 1)
			SetUpNpc(1, 21, 0, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", string.Empty, string.Empty, string.Empty, string.Empty, 
					 100, 0, 0, 0, 0);
			else if (pageCount == 2)
			SetUpNpc(1, 21, 0, 0, 0, 0, 0, 
					 1, 0, 0, 4, 
					 "happy", string.Empty, string.Empty, string.Empty, string.Empty, 
					 115, 0, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(1, 21, 0, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", string.Empty, string.Empty, string.Empty, string.Empty, 
					 100, 0, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(1, 21, 0, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "happy", string.Empty, string.Empty, string.Empty, string.Empty, 
					 115, 0, 0, 0, 0);
			
			
				
		}
		else if(storyID == 1)
		{
			// Four characters: pivots 21, 1, 22 and 23 on markers 0, 1, 2 and 4, with yaws 90,
			// -100, 165 and 200. Over pages 0 to 4 only the first two clips change.
			if(pageCount == 0)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "relax", "normal", "normal", "normal", string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "relax", "talk1", "normal", "normal", string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "talk1", "normal", "normal", string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 4)
			SetUpNpc(4, 21, 1, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", string.Empty, 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 2)
		{
			// Three characters: pivots 21, 22 and 23 on markers 0, 1 and 2. All three pages make
			// the same call, so paging through them hides and restages an identical scene.
			if(pageCount == 0)
			SetUpNpc(3, 21, 22, 23,  0, 0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(3, 21, 22, 23,  0, 0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(3, 21, 22, 23,  0, 0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", string.Empty, string.Empty, 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 3)
		{
			// Five characters: pivots 21, 3, 22, 23 and 24 on markers 0, 1, 2, 4 and 3, with yaws
			// 90, -100, 165, 200 and 200. The four pages are identical.
			if(pageCount == 0)
			SetUpNpc(5, 21, 3, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 3, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 3, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 3, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 4)
		{
			// Four characters: pivots 21, 24, 22 and 23 on markers 0, 1, 2 and 4. The fifth
			// emotion string lies beyond amount 4 and is not read.
			if(pageCount == 0)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 5)
		{
			// A five-character layout like story 3, with pivot 1 in the second slot. The four
			// pages are identical.
			if(pageCount == 0)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 6)
		{
			// Uses the same four-character layout and call as story 4, over three pages.
			if(pageCount == 0)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 7)
		{
			// Uses the same layout as story 4, over four identical pages.
			if(pageCount == 0)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 3)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 8)
		{
			// Uses the same layout as story 4, over three identical pages.
			if(pageCount == 0)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 1)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
			else if (pageCount == 2)
			SetUpNpc(4, 21, 24, 22, 23,  0, 0, 
					 1, 2, 4, 0, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 0);
		}
			
		else if(storyID == 9)
		{
			// A five-character layout with pivot 1 over seven identical pages. Page 6 is staged
			// only when the story dialogue has at least 7 lines.
			if(pageCount == 0)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 6)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 10)
		{
			// A five-character layout with pivot 5 in the second slot, over six identical pages.
			if(pageCount == 0)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 11)
		{
			// The same layout as story 10, extended to seven pages.
			if(pageCount == 0)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal", 
					 90,-100, 165, 200, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 6)
			SetUpNpc(5, 21, 5, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 12)
		{
			// A five-character layout with pivot 1, over four identical pages.
			if(pageCount == 0)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
			
		else if(storyID == 13)
		{
			// The same layout as story 12, extended to six pages.
			if(pageCount == 0)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 1)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 2)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 3)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 4)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
			else if (pageCount == 5)
			SetUpNpc(5, 21, 1, 22, 23,  24,  0, 
					 1, 2, 4, 3, 
					 "normal", "normal", "normal", "normal", "normal",  
					 90,-100, 165, 200, 200);
		}
				
		else if(storyID == 25)
		{
			// Two characters: pivot 21 at marker 0 and pivot 28 at marker 1, with yaws 90 and
			// -100, over five identical pages.
			if(pageCount == 0)
			SetUpNpc(2, 21, 28, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 1)
			SetUpNpc(2, 21, 28, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);	
			else if (pageCount == 2)
			SetUpNpc(2, 21, 28, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 28, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 28, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		}
			
		else if(storyID == 26)
		{
			// Two characters with pivot 29 at marker 1. The story 27 chain that follows is
			// unbraced but is one if/else-if statement, so it runs only for storyID 27 and stages
			// pivot 24 at marker 1 on pages 0 to 4.
			if(pageCount == 0)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 1)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);	
			else if (pageCount == 2)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 29, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
		}
			
		else if(storyID == 27)
			if(pageCount == 0)
			SetUpNpc(2, 21, 24, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 1)
			SetUpNpc(2, 21, 24, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);	
			else if (pageCount == 2)
			SetUpNpc(2, 21, 24, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 3)
			SetUpNpc(2, 21, 24, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			else if (pageCount == 4)
			SetUpNpc(2, 21, 24, 0, 0, 0, 0, 
					 1, 0, 0, 0, 
					 "normal", "normal", string.Empty, string.Empty, string.Empty, 
					 90, -100, 0, 0, 0);
			
			
	}

}
