/*
 * Tracks a mission's goals (kill count, collected points and bosses killed) and starts the victory
 * sequence when the chosen win rule is met. Other scripts report events through the Record
 * methods, which update counters and the progress label and call Victory once a target is reached.
 * Victory applies the single, double or triple rule and records quest completion in StoreData.
 * Update fills the title and description from quest data; on infinity maps it also ends the point
 * combo after two seconds without a kill. Start must run first, since it looks up the scene
 * objects the other methods use.
 */
using UnityEngine;

[System.Serializable]
public class ObjectiveManager : MonoBehaviour {
	
	StoreData storedata;
	GameControl gamecontrol;
	AllQuestDialogue allquestdialogue;
	SpawnManager spawnmanager;
	
	bool doneAmount;
	bool doneBoss;
	bool doneCollect;
	bool doneSurvival;
	bool doneFindPeople;
	/// <summary>
	/// Non-null once gamecontrol.Victory has been started; it also gates the completeNPC write.
	/// </summary>
	Coroutine victory;
	
	GameObject player;
	
	public bool stopGetInfo;
	
	[HideInInspector]
	public int score;
	[HideInInspector]
	public int scorecollect;
	[HideInInspector]
	public int scoreboss;
	
	public float timer = 0;
	public int total;
	
	public string title;
	[HideInInspector]
	public string description;
	[HideInInspector]
	public string progress;
	
	GameObject mainTitleText;
	
	public int npcID;
	public int questID;
	
	public int townID = 1;
	
	public GameObject[] spawnerPrefab;
	public GameObject descriptionText;
	public GameObject progressText;
	
	[Space(10)]
	[Header("Tick for infinity map")]
	public bool infinityMap;
	[HideInInspector]
	public GameObject pointCounter;
	[HideInInspector]
	public bool enableTimer;
	[HideInInspector]
	public int comboPoint;
	[HideInInspector]
	public int pointMult = 1;
	ScaleUpDown scaleupdown;
	
	[Header("Tick if got story at start or end. Remember to put ID if got tick")]
	[Space(10)]
	public bool gotStartStory;
	public int startStoryID;
	public bool gotEndStory;
	public int endStoryID;
	public bool backTownStory;
	public int backTownStoryID;
	
	[Space(10)]
	[Header("Choose Mode. Tick 2 if double victory, 3 if triple etc")]
	public bool modeAmount;		//limited time amount kills
	public bool modeBoss;		//boss kills
	public bool modeCollect;	//limited time amount point
	public bool modeSurvival; 	//survive boss
	public bool modeFindPeople;	//find NPC
	
	[Space(10)]
	[Header("Choose VICTORY.Only ONE")]
	[TooltipAttribute("After u chose the victory, go to the correspondence win condition below")]
	public bool singleVictory;
	public bool doubleVictory;
	public bool tripleVictory;
	
	[Space(10)]
	[Header("Choose ONE if SingleVictory. None if not")]
	public bool winAmount;
	public bool winBoss;
	public bool winCollect;
	
	[Space(10)]
	[Header("Choose ONE if DoubleVictory. None if not")]
	public bool winAmountBoss;
	public bool winAmountCollect;
	public bool winBossCollect;
	
	[Space(10)]
	[Header("Choose ONE if TripleVictory. None if not")]
	public bool winAmountBossCollect;
	
	[Space(10)]
	[Header("Fill in here for Amount victory")]
	public int maxScore;
	[Header("Fill in here for Collect victory")]
	public int maxCollected;
	[Header("Fill in here for Boss victory")]
	public int maxBosskilled;
	
	public bool needUnlockPlayer;
	

	// Use this for initialization
	public void  Start (){
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		allquestdialogue = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
		
		allquestdialogue.mapID = townID;
		gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
		player = GameObject.FindGameObjectWithTag("Player");

		if(infinityMap)
		{
			gamecontrol.infinityMap = true; 
			
			if(GameObject.Find("PointCounter"))
			{
				pointCounter = GameObject.Find("PointCounter");
			}
			
			// On infinity maps a PointCounter object is expected, and its ScaleUpDown pulses the
			// counter on combos.
			scaleupdown =  pointCounter.GetComponent("ScaleUpDown") as ScaleUpDown;
		}
	}
	
	public  void  BattleStart (){
	}
	
	// Update is called once per frame
	public void  Update (){
		
		
		if(enableTimer)
		{
			timer += Time.deltaTime;
			
			// RecordProgress zeroes timer on each kill, so two idle seconds clear the counter text
			// and reset the combo and its multiplier.
			if(timer >2)
			{
				pointCounter.guiText.text = string.Empty;
				comboPoint = 0;
				pointMult = 1;
				timer = 2f;
				enableTimer = false;
			}
		}
		
		
		if(!stopGetInfo)
		{
			
			//get title script to mainpage
			if(!infinityMap)
			{
				// Only empty strings are replaced, so a title or description typed in the
				// Inspector is kept.
				if(title == string.Empty)
				{
					title = allquestdialogue.NpcOverall[npcID].questSummary[questID];
					Debug.Log("get title name");
				}
					
				//get desription script to ingame
				if(description == string.Empty)
				{
					description = allquestdialogue.NpcOverall[npcID].NpcObjective[questID];
					
					if(descriptionText)
					{
						descriptionText.guiText.text = description;
					}
				}

			}
			else if(infinityMap)
			{
				title = "Damascus"+"\nBattleground";
				description = string.Empty;
			}
			
			
			//initial progress
			if(progress == string.Empty)
				ShowProgressText();

			
			// Polling stops only once all three strings are non-empty; ShowProgressText sets the
			// label, not the progress field.
			if(title != string.Empty && description != string.Empty && progress != string.Empty)
				stopGetInfo = true;
		}
			
	}
	
	public  void  ShowProgressText (){
		// Flags are tried in this order. winAmountBoss, winBossCollect and winAmountBossCollect
		// have no case, so with them the label is left as it is.
		if(winAmountCollect)
		{
			if(progressText)
				progressText.guiText.text = "Progress : " + score + "/" +maxScore+ "\nCollect : " + scorecollect + "/" + maxCollected;
		}
		else if(winAmount)
		{
			if(progressText)
				if(!infinityMap)
				progressText.guiText.text = "Progress : " + score + "/" +maxScore;
				else if(infinityMap)
					progressText.guiText.text = "SCORE : " + score;
		}
		else if(winCollect)
		{
			if(progressText)
				progressText.guiText.text = "Collect : " + scorecollect + "/" + maxCollected;
		}
		else if(winBoss)
		{
			if(progressText)
				progressText.guiText.text = "Boss Killed : " + scoreboss + "/" +maxBosskilled;
		}
		
	}
	
	public  void  RecordCollectMode ( int collected  ){
		
		if(modeCollect)
		{
			scorecollect += collected;
			
			// Clamped so the label never shows more than the target. Example: with maxCollected
			// 10, collecting 8 plus 5 stores 10 and calls Victory; later calls call Victory again,
			// which returns at once after victory has started.
			if(scorecollect >= maxCollected)
			{
				scorecollect = maxCollected;
				doneCollect = true;
				Victory();
				Debug.Log("Collect Item Complete");
			}
		}
		
		ShowProgressText();
	}
	
	public  void  RecordBossMode (){
		
		if(modeBoss)
		{
			scoreboss++;
			
			if(scoreboss >= maxBosskilled)
			{
				scoreboss = maxBosskilled;
				doneBoss = true;
				Victory();
				Debug.Log("Kill Boss Complete");
			}
		}
		
		ShowProgressText();
	}
	
	public  void  RecordProgress ( int point  ){
		
		//limited time amount kills
		if(modeAmount)
		{
			if(!infinityMap)
			{
				// Outside infinity maps, each call counts one kill and point is ignored.
				score++;
		
				if(score >= maxScore)
				{
					score = maxScore;
					doneAmount = true;
					Victory();
					Debug.Log("Mission Complete");
				}
			}
			else if(infinityMap)
			{
				timer = 0;
				enableTimer = true;
				
				// comboPoint is capped at 4 and maps to multipliers 1, 2, 4 and 8. A first kill
				// keeps the current multiplier, which is 1 after a reset. Example: point 10 on the
				// third kill in a row gives pointMult 4, adds 40 and shows combo 10x4 and +40.
				if(comboPoint < 4)
					comboPoint ++;
				
				if(comboPoint >= 1 && comboPoint < 2)
				{
				}
				else if(comboPoint >= 2 && comboPoint < 3)
				{
					pointMult = 2;
					scaleupdown.ScaleStart(0.4f, 0.56f);
				}
				else if(comboPoint >= 3 && comboPoint < 4)
				{
					pointMult = 4;
					scaleupdown.ScaleStart(0.4f, 0.56f);
				}
				else if(comboPoint >= 4 && comboPoint < 5)
				{
					pointMult = 8;
					scaleupdown.ScaleStart(0.4f, 0.56f);
				}

				score += point*pointMult;
				
				if(comboPoint > 1)
					pointCounter.guiText.text = "combo " + point +"x"+pointMult+"\n+" + (point*pointMult);
				else
					pointCounter.guiText.text = "+"+point;
			}
			
			ShowProgressText();
		}
		
		
	}
	
	/// <summary>
	/// Called after each finished goal; only the victory mode flag decides whether that is enough.
	/// Victory starts once; a later goal or kill leaves it be.
	/// </summary>
	public  void  Victory (){
		if(victory != null)
			return;
		
		if(singleVictory)
		{
			if(doneAmount || doneCollect || doneBoss)
				victory = StartCoroutine(gamecontrol.Victory());
				
		}
		else if(doubleVictory)
		{
			// Any two of the three goals are enough.
			if(doneAmount && doneCollect || doneAmount && doneBoss || doneBoss && doneCollect)
				victory = StartCoroutine(gamecontrol.Victory());
		}
		else if(tripleVictory)
		{
			if(doneAmount && doneCollect && doneBoss)
				victory = StartCoroutine(gamecontrol.Victory());
		}
		else if(!singleVictory && !doubleVictory && !tripleVictory)
		{
			// With no rule ticked, the first finished goal starts victory straight away.
			victory = StartCoroutine(gamecontrol.Victory());
			Debug.Log("NO VICTORY CONDITION, TAKE ATTENTION");
		}
		
		//complete quest id, once victory is reached
		if(victory != null){
		// Stored as questID + 1. npcID 1 with questID 0 writes 1, the value
		// LockManagerTown.CheckSpecialEvent checks for its first companion unlock.
		storedata.completeNPC[npcID] = questID+1;
		Debug.Log("Complete NPC ID = "+npcID+" Quest ID = "+questID);
		}
		
	}
	
	/// <summary>
	/// Empty until Update fills it, unless set in the Inspector; on infinity maps it is a fixed
	/// name.
	/// </summary>
	public string  TitleName (){
		return title;
	}
}
