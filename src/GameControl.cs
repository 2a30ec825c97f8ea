/*
 * Runs one battle scene from load to result. Awake makes sure a SoundManager exists and silences
 * its ambience. Start holds back enemy spawning and starts InitiateQuest, which loads the chosen
 * quest prefab, spawns the player and turns on the orbit camera. The first spawn runs
 * InitiateRelevantStuff: it fades in, sets up four skill and four item slots from stored lock
 * flags, then either hands over to a start story or runs BattleContinue, which shows the mission
 * title before setting SpawnEnemy.Enabled. Victory and GameOverCalled end the battle, and Update
 * saves once and drives the alpha fades.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameControl : MonoBehaviour
{
	//privates
	private bool enableFade;
	private ButtonSkill				buttonskill;
	private ButtonItem				buttonitem;
	private ChaTopdownController	chatopdowncontroller;
	private StoreData				storedata;
	private ObjectiveManager			objectivemanager;
	private InterfaceManager			interfacemanager;
	private ch						levelup;
	private PopUpManager				popupmanager;
	private OrbitCamObj				orbitcamobj;
	private SoundManager				soundmanager;
	/// <summary>
	/// Ensures InitiateRelevantStuff runs only on the first SpawnPlayer call; later calls only
	/// create a player.
	/// </summary>
	private bool					firstTimeSpawn = true;
	private GameObject				player;
	
	//publics
	public bool 				fadeblack = true;
	public bool				fadewhite;
	/// <summary>
	/// Delay in seconds before a fade starts changing alpha. Once it counts down to 0 it stays at
	/// 0, so later fades start at once.
	/// </summary>
	public float 			timer = 0.1f;
	/// <summary>
	/// Alpha change per second. At 0.3 a full fade from 0 to 1 takes about 3.3 seconds.
	/// </summary>
	public float 			speed = 0.3f;
	
	public GameObject			playerPrefab;
	public GameObject			clearAllPrefab;
	public GameObject			transitionPlate;
	public GameObject			transitionText;
	public GameObject			blockerPopUp;
	public GameObject			soundPrefab;
	public GameObject			alertCamera;
	public GameObject			unlockSlotFX;
	public ParticleSystem		spawnBeam;
	public GameObject			loadingFX;
	
	//quest
	[HideInInspector] public GameObject questPrefab;
	[HideInInspector] public string questPrefabName;
	
	//summary
	[HideInInspector] public int			goldCollected;
	[HideInInspector] public int			expCollected;
	[HideInInspector] public int			enemyKilled;
	[HideInInspector] public int			bossKilled;
	/// <summary>
	/// Update saves only once both of these are true; CheckUnlock sets levelCounted.
	/// </summary>
	[HideInInspector] public bool			levelCounted;
	[HideInInspector] public bool			goldCounted;
	[HideInInspector] public bool			gameSaved;
	[HideInInspector] public string			missionName;
	[HideInInspector] public GameObject		storyCamera;
	public bool					infinityMap;
	
	//routine
	public virtual void  Awake (){
		if(!GameObject.FindWithTag("SoundManager"))
		  Instantiate(soundPrefab, transform.position, transform.rotation);
		
		// The manager is looked up by name after the tag check.
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		soundmanager.ShutAmbience();
		soundmanager.fadeOut = true;
	}
	
	//routine
	public virtual void  Start (){
		firstTimeSpawn = true;
		// Spawning stays off until BattleContinue finishes the title transition.
		SpawnEnemy.Enabled = false;
		// Parenting the blocker to the top-down camera makes it move with the view.
		blockerPopUp.transform.parent = GameObject.Find("GameCameraTopDown").transform;
		chatopdowncontroller = GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController") as ChaTopdownController;
		// Cleared again at the end of BattleContinue.
		chatopdowncontroller.battleIntro = true;
		if(GameObject.Find("Story Camera"))
			storyCamera = GameObject.Find("Story Camera");
		if(GameObject.Find("Button_Worldmap"))
			GameObject.Find("Button_Worldmap").SetActive(false);
		StartCoroutine(InitiateQuest());
	}
	
	//routine
	public virtual void  Update (){
		// gameSaved makes this a one-time save, even though both flags stay set.
		if(levelCounted && goldCounted && !gameSaved){
			SaveGame();
			gameSaved = true;
			}
		if (enableFade){
			timer = timer - Time.deltaTime;
			if (timer <= 0){
				timer = 0;
				// Fading to black raises alpha frame by frame until it reaches 1. Then the texture
				// is hidden and all fade flags are cleared.
				if (fadeblack){
					//transit to black
					float a = gameObject.guiTexture.color.a + Time.deltaTime * speed;
					Color color = gameObject.guiTexture.color;
					color.a = a;
					gameObject.guiTexture.color = color;
					if (gameObject.guiTexture.color.a >= 1){	//if faded, reset variables, quit now
						fadeblack = false;
						fadewhite = false;
						gameObject.guiTexture.enabled = false;
						enableFade = false;						//turn off fade to avert calling the Update method
					}
				}
				// Fading from black lowers alpha to 0. When it gets there, the loading effect is
				// also turned off.
				if (fadewhite){
					//transit to white
					float a = gameObject.guiTexture.color.a - Time.deltaTime * speed;
					Color color = gameObject.guiTexture.color;
					color.a = a;
					gameObject.guiTexture.color = color;
					if (gameObject.guiTexture.color.a <= 0){	//if faded, reset variables, quit now
						fadeblack = false;
						fadewhite = false;
						gameObject.guiTexture.enabled = false;
						enableFade = false;						//turn off fade to avert calling the Update method
						loadingFX.SetActive(false);
					}
				} //end if fadewhite
			}	//end timer <= 0
		}	//end enable fade
	}
	
	public IEnumerator  InitiateQuest (){
		interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		// These are passed to PopUpManager before the wait, so they are set before any story can
		// be told.
		popupmanager.storyCamera = this.storyCamera;
		popupmanager.blockerPopUp = this.blockerPopUp;

		// Waits one second before the quest name is read from StoreData.
		yield return new WaitForSeconds(1);

		questPrefabName = storedata.ChosenQuest;
        // Loads the quest by the resource path held in StoreData and places it at the origin. It
        // is renamed so it can be found by the name "ObjectiveManager".
        questPrefab = (GameObject)Instantiate((GameObject)Resources.Load(questPrefabName, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.identity);
        questPrefab.name = "ObjectiveManager";
        objectivemanager = questPrefab.GetComponent("ObjectiveManager") as ObjectiveManager;
		// Must be set before SpawnPlayer. InitiateRelevantStuff runs on the same call up to its
		// first yield and reads infinityMap before then.
		if(objectivemanager.infinityMap)
			infinityMap = true;

		SpawnPlayer();
		
		orbitcamobj = GameObject.Find("GameCameraTopDown").GetComponent("OrbitCamObj") as OrbitCamObj;
		orbitcamobj.enabled = true;

	}
	
	
	public virtual void  RevivePlayer (){
		CharacterStats characterstats = player.GetComponent("CharacterStats") as CharacterStats;
		
		// Revives the existing player object rather than spawning a new one. The spawn beam is
		// then moved to the player and restarted; Play(true) also plays child particle systems.
		StartCoroutine(characterstats.RevivePlayer());
		blockerPopUp.SetActive(false);
		spawnBeam.transform.position = player.transform.position;
		spawnBeam.Stop();
		spawnBeam.Clear();
		spawnBeam.Play(true);
	}
	
	
	public virtual void  SpawnPlayer (){
		// The player appears at the PlayerSpawner object's position.
		GameObject spawner = GameObject.Find("PlayerSpawner");
		spawnBeam.Stop();
		spawnBeam.Clear();
		spawnBeam.Play();
		player = (GameObject)Instantiate(playerPrefab, spawner.transform.position, Quaternion.identity);
		// The "Player" tag is what StealthPlayer removes and UnStealthPlayer restores.
		player.tag = "Player";
		player.name = "Saladin";
		player.SetActive(true);
		if(firstTimeSpawn){
			StartCoroutine(InitiateRelevantStuff());
			firstTimeSpawn = false;
			Debug.Log(gameObject.name+" kick start the game");
		}
	}
	
	public IEnumerator  InitiateRelevantStuff (){
		// Starts fully opaque (alpha 1) and fades to clear through the fadewhite branch of Update.
		enableFade = true;			//fade in
		fadeblack = false;
		fadewhite = true;
		gameObject.guiTexture.enabled = true;
		Color color = gameObject.guiTexture.color;
		color.a = 1; gameObject.guiTexture.color = color;
		
		//summon skill
		buttonskill = GameObject.Find("Skill01").GetComponent("ButtonSkill") as ButtonSkill;
		if(storedata.skillBatchLock[0]){
			buttonskill.lockIfBatch = true;
			Debug.Log("lock1");
		}
		buttonskill.InitiateSkill();
		buttonskill = GameObject.Find("Skill02").GetComponent("ButtonSkill") as ButtonSkill;
		if(storedata.skillBatchLock[1]){
			buttonskill.lockIfBatch = true;
			Debug.Log("lock2");
		}
		buttonskill.InitiateSkill();
		buttonskill = GameObject.Find("Skill03").GetComponent("ButtonSkill") as ButtonSkill;
		if(storedata.skillBatchLock[2]){
			buttonskill.lockIfBatch = true;
			Debug.Log("lock3");
		}
		buttonskill.InitiateSkill();
		buttonskill = GameObject.Find("Skill04").GetComponent("ButtonSkill") as ButtonSkill;
		if(storedata.skillBatchLock[3]){
			buttonskill.lockIfBatch = true;
			Debug.Log("lock4");
		}
		buttonskill.InitiateSkill();
		
		//summon item
		buttonitem = GameObject.Find("ItemSlot0").GetComponent("ButtonItem") as ButtonItem;
		buttonitem.InitiateItem();
		if(storedata.itemBatchLock[0]){
			buttonitem.EnableBatchLock();
			Debug.Log("lock1");
		}
		buttonitem = GameObject.Find("ItemSlot1").GetComponent("ButtonItem") as ButtonItem;
		buttonitem.InitiateItem();
		if(storedata.itemBatchLock[1]){
			buttonitem.EnableBatchLock();
			Debug.Log("lock2");
		}
		buttonitem = GameObject.Find("ItemSlot2").GetComponent("ButtonItem") as ButtonItem;
		buttonitem.InitiateItem();
		if(storedata.itemBatchLock[2]){
			buttonitem.EnableBatchLock();
			Debug.Log("lock3");
		}
		buttonitem = GameObject.Find("ItemSlot3").GetComponent("ButtonItem") as ButtonItem;
		buttonitem.InitiateItem();
		if(storedata.itemBatchLock[3]){
			buttonitem.EnableBatchLock();
			Debug.Log("lock4");
		}
		
		chatopdowncontroller.enabled = true;
		chatopdowncontroller.battleIntro = true;
		chatopdowncontroller.InitiateCamera();
		// Only infinity maps start the SpecificEvent block.
		if(infinityMap){
			SpecificEvent specificevent = GameObject.Find("SpecificEvent").GetComponent("SpecificEvent") as SpecificEvent;
			specificevent.StartBlock();
		}
		
		//start story
		if(objectivemanager.gotStartStory == true){
			int startStoryID = objectivemanager.startStoryID;
			yield return new WaitForSeconds(2);
			//play beginning
			storyCamera.SetActive(true);
			popupmanager.TellStory(startStoryID);
			popupmanager.battleScene = true;
		}
		else{
			StartCoroutine(BattleContinue());
		}
	}
	
	public IEnumerator  BattleContinue (){
		// Shows the mission title on the transition plate and waits for the full length of the
		// "Transition" clip. Only then does it hide the plate and story camera and enable enemy
		// spawning.
		yield return new WaitForSeconds(2);
		StartCoroutine(soundmanager.PlayBattleIntroSfx());
		transitionPlate.SetActive(true);
		transitionPlate.animation.Play("Transition");
		missionName = objectivemanager.TitleName();
		(transitionText.GetComponent(typeof(TextMesh)) as TextMesh).text = missionName;
		Debug.Log("Get title name");
		yield return new WaitForSeconds(transitionPlate.animation["Transition"].length);
		transitionPlate.SetActive(false);
		storyCamera.SetActive(false);
		//≈≈ start enemy spawning
		SpawnEnemy.Enabled = true;
		chatopdowncontroller.battleIntro = false;
	}
	
	public virtual void  RecordGold ( int n  ){
		goldCollected += n;
	}
	
	public virtual void  RecordExp ( int n  ){
		expCollected += n;
	}
	
	
	public virtual void  FadeBlack (){
		// set the initial alpha
		Color color = gameObject.guiTexture.color;
		color.a = 0; gameObject.guiTexture.color = color;
		fadeblack = true;
		enableFade = true;
	}
	
	public virtual void  FadeWhite (){
		// set the initial alpha
		Color color = gameObject.guiTexture.color;
		color.a = 1; gameObject.guiTexture.color = color;
		fadewhite = true;
		enableFade = true;
	}
	
	public virtual void  StealthPlayer (){
		player.tag = "Untagged";
	}
	
	public virtual void  UnStealthPlayer (){
		player.tag = "Player";
	}
	
	
	public virtual void  HidePlayer (){
		player.SetActive(false);
	}
	
	public virtual void  UnHidePlayer (){
		player.SetActive(true);
	}
	
	public virtual void  GameOver (){
	}
	
	public IEnumerator  Victory (){
		//check ending story
		
		SpawnEnemy.Enabled = false;
		// Stops spawning, plays the clear effect at the player, and freezes both player movement
		// and the top-down camera control.
		Instantiate(clearAllPrefab, player.transform.position, player.transform.rotation);
		CharacterController controller = player.GetComponent("CharacterController") as CharacterController;
		controller.enabled = false;
		ChaTopdownController chatopdowncontroller = GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController") as ChaTopdownController;
		chatopdowncontroller.enabled = false;
		chatopdowncontroller.battleIntro = true;
		yield return new WaitForSeconds(1);
		player.animation.Play("idle");
		yield return new WaitForSeconds(2);
		// With an end story, PopUpManager is given the story; otherwise the victory popup is shown
		// right away.
		if(objectivemanager.gotEndStory == true){
			int endStoryID = objectivemanager.endStoryID;
			//replay dialog
			popupmanager.TellStory(endStoryID);
			popupmanager.battleEndScene = true;
		}
		else
			VictoryCalled();
		
		// Runs whichever branch came before it. It records the story to tell back in town, resets
		// storyTold to -1 and saves.
		if(objectivemanager.backTownStory == true){
			int backTownStoryID = objectivemanager.backTownStoryID;
			StoreData storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
			storedata.storyNotYetTell = backTownStoryID;
			storedata.storyTold = -1;
			storedata.SaveProgress();
		}
		
		if(objectivemanager.needUnlockPlayer == true){
			StoreData storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
			// A counter that each qualifying victory raises by one, saved right away.
			storedata.needUnlockPlayer += 1;
			storedata.SaveProgress();
		}
	}	
	
	public virtual void  VictoryCalled (){
		soundmanager.PlayVictorySfx();
		StartCoroutine(interfacemanager.VictoryPopUp(goldCollected, expCollected));
	}
	
	/// <summary>
	/// Normal maps show the game-over popup with the totals. Infinity maps clear the field, bring
	/// up the story camera and go to the leaderboard.
	/// </summary>
	public virtual void  GameOverCalled (){
		if(!infinityMap){
			soundmanager.PlayGameOverSfx();
			StartCoroutine(interfacemanager.GameOverNoRevive(goldCollected, expCollected));
		}
		else if(infinityMap){
			Instantiate(clearAllPrefab, player.transform.position, player.transform.rotation);
			storyCamera.SetActive(true);
			interfacemanager.LeaderboardCount();
			soundmanager.PlayGameOverSfx();
			Debug.Log("Call leaderboard");
		}
	}
	
	/// <summary>
	/// Unlocks at most one slot per call: the one whose level band holds playerLevel, and only if
	/// it is still locked. With unlockLevel {5,10,15,20}, level 12 unlocks index 1 (item and
	/// skill), but leaves index 0 alone. Level 20 or above checks only index 3. levelCounted is set
	/// either way.
	/// </summary>
	public virtual void  CheckUnlock ( int playerLevel  ){
		//unlock a new skill slot
		AllData alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		if(playerLevel >= alldata.unlockLevel[0] && playerLevel < alldata.unlockLevel[1] && storedata.itemBatchLock[0]){
			storedata.itemBatchLock[0] = false;
			storedata.skillBatchLock[0] = false;
			alertCamera.SetActive(true);
			unlockSlotFX.SetActive(true);
		}else if(playerLevel >= alldata.unlockLevel[1] && playerLevel < alldata.unlockLevel[2] && storedata.itemBatchLock[1]){
			storedata.itemBatchLock[1] = false;
			storedata.skillBatchLock[1] = false;
			alertCamera.SetActive(true);
			unlockSlotFX.SetActive(true);
		}else if(playerLevel >= alldata.unlockLevel[2] && playerLevel < alldata.unlockLevel[3] && storedata.itemBatchLock[2]){
			storedata.itemBatchLock[2] = false;
			storedata.skillBatchLock[2] = false;
			alertCamera.SetActive(true);
			unlockSlotFX.SetActive(true);
		}else if(playerLevel >= alldata.unlockLevel[3] && storedata.itemBatchLock[3]){
			storedata.itemBatchLock[3] = false;
			storedata.skillBatchLock[3] = false;
			alertCamera.SetActive(true);
			unlockSlotFX.SetActive(true);
		}
		levelCounted = true;
	}
	
	/// <summary>
	/// Called once from Update. It writes StoreData and shows the end-game button.
	/// </summary>
	public virtual void  SaveGame (){
		storedata.Save ();
		interfacemanager.UnhideEndGameButton();
		Debug.Log("Game Saved");
	}
	
	public virtual void  Main (){
	}
}
public class ch { }
