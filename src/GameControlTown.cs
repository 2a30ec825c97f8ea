/*
 * Runs the town scene. Awake makes sure a sound manager exists. Start parents the blocker to the
 * camera, looks up the cameras and spawns the player, and the first spawn starts
 * InitiateRelevantStuff. That coroutine links the managers, shows the town plate, and then either
 * tells the opening story or clears the blocker. Update drives a full-screen guiTexture fade whose
 * direction is set by FadeBlack or FadeWhite. The remaining methods leave for the battle
 * preparation scene, count quest completions toward unlocking a map, and play timed reward and
 * unlock popups that change and save StoreData.
 */
using Assets.Scripts;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GameControlTown : MonoBehaviour {
	
	/// <summary>
	/// Fade direction flags read by Update. fadeblack starts true, so the first fade raises alpha,
	/// and both flags are cleared when a fade finishes.
	/// </summary>
	public bool fadeblack = true;
	public bool fadewhite;
	
	/// <summary>
	/// Delay in seconds before fading begins. Update counts it down once and holds it at 0, so
	/// later FadeBlack or FadeWhite calls start at once. speed is alpha per second: at 0.3, a full
	/// 0-to-1 fade takes about 3.3 s.
	/// </summary>
	public float timer = 0.1f;
	public float speed = 0.3f;
	
	[UnityEngine.HeaderAttribute("Assign Menu here if you want it appear after fade out")]
	public bool PopupAtEnd;
	public GameObject PopupMenu;
	
	[UnityEngine.HeaderAttribute("Assign SaladinMain from project hierarchy")]
	public GameObject playerPrefab;
	
	private bool enableFade;
	private GameObject player;
	/// <summary>
	/// Makes SpawnPlayer run the scene setup only on its first call.
	/// </summary>
	private bool firstTimeSpawn = true;
	
	/// <summary>
	/// mapID is 1-based: unlockPoint is indexed by mapID-1, while CheckUnlock clears lockMap at
	/// index mapID. questMax is the unlockPoint count that triggers the unlock.
	/// </summary>
	public int mapID = 1;
	public int questMax = 10;
	public int startStoryID;
	public int endStoryID = 3;
	
	private int mapType;
	private int pageCount;
	
	private ChaTopdownController chatopdowncontroller;
	private QuestLogManager questlogmanager;
	private StoreData storedata;
	private PopUpManager popupmanager;
	private OrbitCamObj orbitcamobj;
	private SoundManager soundmanager;
	private LockManagerTown lockmanagertown;
	
	public GameObject blockerPopUp;
	public GameObject unlockMapPopup;
	public GameObject loadingFX;
	public GameObject storyCamera;
	public GameObject alertCamera;
	public GameObject townPlate;
	public GameObject soundPrefab;
	
	// reward object
	public GameObject rewardParent;
	public ParticleSystem rewardBeam;
	public GameObject rewardText;
	
	// money object
	public GameObject moneyParent;
	public ParticleSystem moneyBeam;
	public GameObject moneyText;
	
	public int unlockAmount;
	
	/// <summary>
	/// Coroutine started once by SpawnPlayer. The waits split the setup: managers are linked first,
	/// the camera and quest log start after 1 s, and the overlay, town plate and story follow 2 s
	/// later.
	/// </summary>
	public virtual IEnumerator InitiateRelevantStuff()
	{
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		lockmanagertown = GameObject.Find("LockManagerTown").GetComponent("LockManagerTown") as LockManagerTown;
		popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		popupmanager.blockerPopUp = blockerPopUp;
		popupmanager.storyCamera = storyCamera;
     
		// Camera > Delay before
		yield return new WaitForSeconds(1);
		
		// Camera
		orbitcamobj = GameObject.Find("GameCameraTopDown").GetComponent("OrbitCamObj") as OrbitCamObj;
		orbitcamobj.enabled = true;
		chatopdowncontroller = GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController") as ChaTopdownController;
		chatopdowncontroller.enabled = true;
		chatopdowncontroller.InitiateCamera();
		
		// QuestLog > Update the text from localStorage
		questlogmanager = GameObject.Find("QuestLogManager").GetComponent("QuestLogManager") as QuestLogManager;
		questlogmanager.blockerPopUp = blockerPopUp;
		StartCoroutine(questlogmanager.InitiateQuest());
		
		// Example: mapID 1 reads unlockPoint[0].
		unlockAmount = storedata.unlockPoint[mapID-1];
		
		yield return new WaitForSeconds(2);
		
		loadingFX.SetActive (false);		
		// Alpha is forced to 1 while fadeblack is still at its default true. The first Update
		// after timer runs out therefore pushes alpha past 1 and switches the overlay off.
		enableFade = true;
		gameObject.guiTexture.enabled = true;
		Color black = gameObject.guiTexture.color;
		black.a = 1;
		gameObject.guiTexture.color = black;
		townPlate.SetActive(true);
		townPlate.transform.position = new Vector3(0,0,0);
		StartCoroutine(soundmanager.PlayIntroPlateSfx(mapID));
		townPlate.animation.Play("Transition");
		// Waits for the clip length, so the plate is hidden only after the Transition animation
		// ends.
		yield return new WaitForSeconds(townPlate.animation["Transition"].length);
		townPlate.SetActive(false);
		
		// A negative storyTold plays startStoryID with the story camera and leaves the blocker up.
		// Otherwise both are hidden so the player can act.
		if(storedata.storyTold < 0)
		{
			storyCamera.SetActive(true);
			popupmanager.TellStory(startStoryID);
			storedata.storyTold = -1;
		}
		else
		{
			storyCamera.SetActive(false);	
			blockerPopUp.SetActive(false);
		}
	}
	
	/// <summary>
	/// Runs before Start, so the SoundManager object exists and fadeOut is set before any later
	/// code uses soundmanager.
	/// </summary>
	public virtual void Awake()
	{
		// Spawn SoundManager
		if (!GameObject.FindWithTag("SoundManager")) 
			Instantiate (soundPrefab, transform.position, transform.rotation);

		// Sound
		soundmanager = GameObject.Find ("SoundManager").GetComponent ("SoundManager") as SoundManager;
		soundmanager.fadeOut = true;		
		gameObject.guiTexture.enabled = true;
	}

	public virtual void Start()
	{
		firstTimeSpawn = true;
		
		// Parenting the blocker to the top-down camera makes it move with that camera.
		blockerPopUp.transform.parent = GameObject.Find ("GameCameraTopDown").transform;
		storyCamera = GameObject.Find ("Story Camera");
		alertCamera = GameObject.Find ("Alert Camera");
		alertCamera.SetActive(false);
		
		SpawnPlayer();
	}

	public virtual void Update()
	{
		// Nothing happens until enableFade is set by InitiateRelevantStuff, FadeBlack or
		// FadeWhite. Reaching alpha 1 or 0 clears it again.
		if(enableFade)
		{
			timer -= Time.deltaTime;
     		
			if(timer <= 0)
			{
				timer = 0;
			
				if(fadeblack == true)
				{    
					float newAlpha = gameObject.guiTexture.color.a + Time.deltaTime * speed;
					Color black1 = gameObject.guiTexture.color;
					black1.a = newAlpha;
					gameObject.guiTexture.color = black1;
					
					if(gameObject.guiTexture.color.a >= 1)
					{
						fadeblack = false;
						fadewhite = false;
						gameObject.guiTexture.enabled = false;
						enableFade = false;
					}
					// With PopupAtEnd set, PopupMenu is activated on every frame of a black fade
					// once alpha reaches 0.25.
					if(PopupAtEnd)
						if(gameObject.guiTexture.color.a >= 0.25f)
							PopupMenu.SetActive (true);
				}
				
				if(fadewhite == true)
				{
					float newAlpha = gameObject.guiTexture.color.a - Time.deltaTime * speed;
					Color white1 = gameObject.guiTexture.color;
					white1.a = newAlpha;
					gameObject.guiTexture.color = white1;
					
					if(gameObject.guiTexture.color.a <= 0)
					{
						fadeblack = false;
						fadewhite = false;
						gameObject.guiTexture.enabled = false;
						enableFade = false;
					}
				}
			}
		}
	}
	
	public virtual void SpawnPlayer()
	{
		GameObject spawner = GameObject.Find ("PlayerSpawner");
		player = (GameObject)Instantiate(playerPrefab, new Vector3(spawner.transform.position.x, spawner.transform.position.y, spawner.transform.position.z), Quaternion.identity);
		player.tag = "Player";
		player.name = "Saladin";
		player.SetActive(true);
		
		if(firstTimeSpawn)
		{
			StartCoroutine(InitiateRelevantStuff());
			firstTimeSpawn = false;
			Debug.Log(this.gameObject.name + " kick start the game");
		}
	}
	
	/// <summary>
	/// Starts from transparent and lets Update raise alpha toward 1.
	/// </summary>
	public virtual void FadeBlack()
	{
		Color white = gameObject.guiTexture.color;
		white.a = 0;
		gameObject.guiTexture.color = white;
		fadeblack = true;
		enableFade = true;
	}
	
	/// <summary>
	/// Starts from opaque and lets Update lower alpha toward 0.
	/// </summary>
	public virtual void FadeWhite()
	{
		Color white = gameObject.guiTexture.color;
		white.a = 1;
		gameObject.guiTexture.color = white;
		fadewhite = true;
		enableFade = true;
	}
	
	public virtual void HidePlayer()
	{
		player.SetActive (false);
	}
	
	public virtual void UnHidePlayer()
	{
		player.SetActive (true);
	}
	
	public virtual void LoadMissionScene()
	{
		// Integer Range excludes its max, so mapType is 1, 2 or 3. Example: mapID 3 with mapType 2
		// gives scene_03type2, and mapID 12 gives scene_12type2.
		mapType = UnityEngine.Random.Range(1,4);
		
		if(mapID <= 9)
			storedata.CurrentBattleMap = "scene_0" + mapID + "type" + mapType;
		else
			storedata.CurrentBattleMap = "scene_" + mapID + "type" + mapType;
		
		// Transfer Data
		pageCount = questlogmanager.pageCount;
		// Takes the active quest shown on the quest log's current page. Progress is saved before
		// the scene load so the battle scene can read it.
		storedata.ChosenQuest = storedata.activeQuest[pageCount];
		storedata.CurrentMapID = mapID;
		storedata.SaveProgress();
		
		// Load Scene
		Application.LoadLevel("BattlePreparationScene");
		Debug.Log ("Load Level for battle");
	}

	public virtual void CheckUnlock()
	{
		StoreData storedataCheck = GameObject.Find ("XmlStorage").GetComponent("StoreData") as StoreData;
		// Each call adds one completion for this map. The equality test fires only on the call
		// that reaches questMax exactly, for example 9 to 10 with questMax 10, so the unlock popup
		// shows once.
		storedataCheck.unlockPoint[mapID-1] = storedataCheck.unlockPoint[mapID-1] + 1;
		if(questMax == storedataCheck.unlockPoint[mapID-1])
		{
			storedataCheck.lockMap[mapID] = false;
			popupmanager.ShowMapUnlock(endStoryID);
			Debug.Log ("unlock other map");
		}
	}
	
	public virtual IEnumerator UnlockMapPopUp()
	{
		// Story Camera
		storyCamera.SetActive(true);
		unlockMapPopup.SetActive(true);
		yield return new WaitForSeconds(5);
		storyCamera.SetActive(false);
		unlockMapPopup.SetActive(false);
	}
	
	/// <summary>
	/// Shows the money banner for 2 s. The gold is added after the first second, and the confiscate
	/// check and save run only once the banner closes.
	/// </summary>
	public virtual IEnumerator RewardPopUp(int gold, int npcID)
	{
		soundmanager.RewardPlateSfx();
		// Setting reward text
		moneyText.guiText.text = "Reward : " + gold + "g";
		Color reward = moneyText.guiText.color;
		reward.a = 1;
		moneyText.guiText.color = reward;
		
		// Activating display
		moneyText.SetActive (true);
		alertCamera.SetActive(true);
		moneyParent.SetActive (true);
		// Stop and Clear before Play restart the beam from empty, even if particles from an
		// earlier popup remain.
		moneyBeam.Stop (true);
		moneyBeam.Clear (true);
		moneyBeam.Play (true);
		
		yield return new WaitForSeconds(1);
		
		// Apply reward
		storedata.gold = storedata.gold + gold;
		
		yield return new WaitForSeconds(1);
		
		moneyText.SetActive (false);
		alertCamera.SetActive(false);
		moneyParent.SetActive (false);
		// Check if got confiscate event
		if(storedata.needUnlockPlayer > 0)
			lockmanagertown.CheckSpecialEvent(1, npcID);
		storedata.SaveProgress();
	}
	
	/// <summary>
	/// Shows the unlocked banner for 2 s. For Tarik it then chains AcceptQuestPopUp.
	/// </summary>
	public virtual IEnumerator UnLockCompanion(string companionName)
	{
		soundmanager.AcceptQuestSfx();
		// Setting reward text
		rewardText.guiText.text = companionName + " Unlocked!";
		Color reward = rewardText.guiText.color;
		reward.a = 1;
		rewardText.guiText.color = reward;
		
		// Activating display
		rewardText.guiText.enabled = true;
		alertCamera.SetActive(true);
		rewardParent.SetActive (true);
		rewardBeam.Stop (true);
		rewardBeam.Clear (true);
		rewardBeam.Play (true);
		
		yield return new WaitForSeconds(2);
		
		alertCamera.SetActive(false);
		rewardParent.SetActive (false);
		if(companionName == "Tarik")
			StartCoroutine(AcceptQuestPopUp());
		Debug.Log ("Unlock Companion");
	}
	
	public virtual IEnumerator AcceptQuestPopUp()
	{
		// Because of this short delay, when chained from UnLockCompanion the second banner appears
		// 0.25 s after the first closes.
		yield return new WaitForSeconds (.25f);
		soundmanager.AcceptQuestSfx();
		// Setting reward text
		rewardText.guiText.text = "Quest Accepted!";
		Color reward = rewardText.guiText.color;
		reward.a = 1;
		rewardText.guiText.color = reward;
		
		// Activating display
		rewardText.guiText.enabled = true;
		alertCamera.SetActive(true);
		rewardParent.SetActive (true);
		rewardBeam.Stop (true);
		rewardBeam.Clear (true);
		rewardBeam.Play (true);
		
		yield return new WaitForSeconds(2);
		
		alertCamera.SetActive(false);
		rewardParent.SetActive (false);
	}
	
	public virtual void Main()
	{
	}
}
