/*
 * Drives one of four skill buttons. InitiateSkill reads the skill stored for forSlot, looks up its
 * cooldown and MP cost, and spawns its prefab hidden, taking the button images from that prefab. A
 * touch, a mouse press or the slot's key (a, s, d or f) calls ButtonClick, which passes the MP
 * cost to CharacterStats. SuperUnleash locks every button through the static worldLock, restarts
 * the cooldown and places and activates the skill at the player. While isClick is set, Update
 * calls CountCooldown each frame to update the countdown text and grow the bar until the button
 * can be used again. ButtonClick and ActivateSkill use references that InitiateSkill fetches, so
 * InitiateSkill must run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ButtonSkill : MonoBehaviour
{
 	
 private SuperAttack superattack;
 private StoreData storedata;
 private CharacterStats characterstats;
 private AllData alldata;
 private SoundManager soundmanager;
 private InterfaceManager interfacemanager;
 
 /// <summary>
 /// Index 0 is the idle image and index 1 the pressed one. InitiateSkill overwrites both with the
 /// skill's own images or with the lock texture.
 /// </summary>
 public Texture[] activatebutton;
 /// <summary>
 /// There is one prefab array per ID band: slot01 serves IDs below 200, slot02 serves 2xx, and so
 /// on. Each is indexed by skillID-1-skillBand.
 /// </summary>
 public GameObject[] skillPrefabSlot01;
 public GameObject[] skillPrefabSlot02;
 public GameObject[] skillPrefabSlot03;
 public GameObject[] skillPrefabSlot04;
 
 /// <summary>
 /// Slot number 1 to 4. It picks the stored skill, the alldata arrays, the key and the particle
 /// index.
 /// </summary>
 public int forSlot;
 public GameObject cooldownText;
 public Transform cooldownBar;
 /// <summary>
 /// True while a cooldown runs. It blocks new presses and makes Update call CountCooldown.
 /// </summary>
 [HideInInspector] public bool isClick;
 public GameObject currentSkill;
 [HideInInspector] public GameObject player; //Reference to the player game object...
 public float intervalTime; //Time between each skill usage
 public int mpUsage;	//mp usage for activating skill
 public int skillID;
 
 /// <summary>
 /// Set when a countdown finishes, so that CountCooldown does nothing until ResetCooldown clears
 /// it.
 /// </summary>
 private bool cooldownStop;
 
 /// <summary>
 /// Full cooldown in whole seconds, truncated from intervalTime, so 7.9 becomes 7. It is the
 /// divisor for the bar and the value that ResetCooldown restores.
 /// </summary>
 private int defaultTime;
 private float cooldownPercentage;
 
 
 /// <summary>
 /// Shared by every ButtonSkill. While it is true, no button accepts a press and all of them show
 /// their pressed image.
 /// </summary>
 [System.NonSerialized]
 public static bool worldLock; //synchronise channeling world
 
 /// <summary>
 /// Set to false while the lock is on, so the idle image is restored only once after the lock
 /// lifts.
 /// </summary>
 public bool checkTexture;
 private int skillBand;
 private bool enableOffset;
 
 public bool slowtime;
 public float timecd;
 /// <summary>
 /// Skips the ready particle and the ready sound when the first countdown, started by
 /// InitiateSkill, ends.
 /// </summary>
 private bool notfirsttime;
 
 /// <summary>
 /// Set for an empty or batch-locked slot; ButtonClick then does nothing.
 /// </summary>
 private bool lockIfNull;
 public bool lockIfBatch;
 public Texture lockTexture;
 
 
 
 
 public void Start ()
 {
	// IDs 101 to 199 get an offset of 1 in ActivateSkill; all other IDs spawn at the player's
	// position.
	if (skillID>100 && skillID <200)
		enableOffset=false;
	else
		enableOffset=true;
 }


 public void InitiateSkill ()
 {

		 player=GameObject.FindGameObjectWithTag("Player");
		 characterstats = player.GetComponent("CharacterStats") as CharacterStats;
		 
		 soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		 interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;

		// The field is static, so its value outlives the button objects; each setup clears it so
		// that buttons start usable.
		worldLock = false;
		
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
  		
  		skillID=storedata.skillSlot[forSlot-1];
  		Start(); // the offset follows the skill just read; Start ran before it was known
  		
  		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
 		

		if (skillID==0) //if the if indicate player does not put skill into the skillslot
 		{
 		intervalTime = 0;
 		mpUsage = 0;
 		guiTexture.texture=null;
 		activatebutton[0]=null;
 		activatebutton[1]=null;
 		lockIfNull=true;
 		
 		cooldownBar.gameObject.SetActive(false);
 		}
 		else if (lockIfBatch) //locked for batch 
 		{
 		intervalTime = 0;
 		mpUsage = 0;
 		guiTexture.texture = lockTexture;
 		activatebutton[0]=lockTexture;
 		activatebutton[1]=lockTexture;
 		lockIfNull=true;
 		
 		cooldownBar.gameObject.SetActive(false);
 		} 
 		else  //if the user has set the skill
		{
        // skillBand is the hundreds band of the ID. skillID-1-skillBand is the zero-based index into
        // that band's arrays, e.g. 203 gives skillBand=200 and index 2.
        if (skillID < 200) 
       		 skillBand=100;
       	 else if (skillID >= 200 && skillID < 300) 
       	 	skillBand=200;
       	 else if (skillID >= 300 && skillID < 400) 
       	 	skillBand=300;
       	 else if(skillID >= 400 && skillID < 500) 
       	 	skillBand=400;
       	 
        // Uses the same index into the slot's own arrays. For example, slot 2 with ID 203 reads
        // intervalTime02[2] and mpUsage02[2].
        if (forSlot==1) 
 		{
 		intervalTime=alldata.intervalTime01[skillID-1-skillBand];
 		mpUsage=alldata.mpUsage01[skillID-1-skillBand];
 		}
 		else if (forSlot==2) 
 		{
 		intervalTime=alldata.intervalTime02[skillID-1-skillBand];
 		mpUsage=alldata.mpUsage02[skillID-1-skillBand];
 		}
 		else if (forSlot==3) 
 		{
 		intervalTime=alldata.intervalTime03[skillID-1-skillBand];
 		mpUsage=alldata.mpUsage03[skillID-1-skillBand];
 		}
 		else if (forSlot==4) 
 		{
 		intervalTime=alldata.intervalTime04[skillID-1-skillBand];
 		mpUsage=alldata.mpUsage04[skillID-1-skillBand];
 		}
 		

 		isClick=true; //preventing skill to be activated when any other skill is activated

 		guiTexture.texture = activatebutton[1];

 		//instantiate skill
 		if(skillBand==100)
 		currentSkill = Instantiate(skillPrefabSlot01[skillID-1-skillBand]) as GameObject;
 		else if (skillBand==200)
 		currentSkill = Instantiate(skillPrefabSlot02[skillID-1-skillBand]) as GameObject;
 		else if (skillBand==300)
 		currentSkill = Instantiate(skillPrefabSlot03[skillID-1-skillBand]) as GameObject;
 		else if (skillBand==400)
 		currentSkill = Instantiate(skillPrefabSlot04[skillID-1-skillBand]) as GameObject;
 		
 		// Kept inactive until ActivateSkill positions it and switches it on.
 		currentSkill.SetActive(false);

 		
 		// The prefab's SuperAttack supplies the button images here and the power that
 		// ActivateSkill starts.
 		superattack = currentSkill.GetComponent("SuperAttack") as SuperAttack;
 		guiTexture.texture = superattack.skillImage[0];
 		activatebutton[0] = superattack.skillImage[0];	
 		activatebutton[1] = superattack.skillImage[1];	
 		
 		Debug.Log(gameObject.name + " guiimage for skillbutton ready!");
 		
 		defaultTime=(int)intervalTime;
 		
 		cooldownText.guiText.text = "cd " + intervalTime;
 		
 		Debug.Log(gameObject.name + " ready!");
		}
 
 }
 

 

 
 public void Update()
 {

  	// Any touch that begins inside the button counts, but only while no cooldown and no world lock
  	// is active.
  	if (guiTexture.enabled==true && Input.touchCount > 0) //detection to apply skill button
   {
    for (var i = 0; i < Input.touchCount; i++) {
     var touch = Input.GetTouch(i);
     if ((touch.phase == TouchPhase.Began) && guiTexture.HitTest(touch.position) && !isClick && worldLock==false) 
      	{
      		ButtonClick();
      		
      	}
    }
   }
   
  
  
	
  
	//detection to apply skill button
   if (forSlot==1 && Input.GetKeyDown("a") ) 
   		{
   			if (!isClick && worldLock==false)
   			ButtonClick ();
   			

   		}
   else if (forSlot==2 && Input.GetKeyDown("s") ) 
   		{
   			if (!isClick && worldLock==false)
   			ButtonClick ();
   			
   		}
   else if (forSlot==3 && Input.GetKeyDown("d") ) 
   		{
   			if (!isClick && worldLock==false)
   			ButtonClick ();
   			
   		}
   else if (forSlot==4 && Input.GetKeyDown("f") ) 
   		{
   			if (!isClick && worldLock==false)
   			ButtonClick ();
   			
   		}
   	
 	if (isClick)
 		{
 		CountCooldown();
 		}
 		
  
   // While any skill holds the lock, the pressed image is kept each frame. After release,
   // checkTexture ensures the idle image is restored once.
   if (worldLock == true)
   		{
   		guiTexture.texture = activatebutton[1];
   		checkTexture=false;
   		Debug.Log("button texture1 count");
   		}
   	else if (worldLock == false && checkTexture==false)
   		{
   		guiTexture.texture = activatebutton[0];
   		checkTexture=true;
   		Debug.Log("button texture2 count");
   		}
 }
 
 
 void OnMouseDown()
 {
  //clicked to apply
  if (isClick==false && worldLock==false)
  	{
  	ButtonClick ();
  	
  	}
 }
 

 
 
 public void ButtonClick ()
 {
 		if (lockIfNull==false)
 		{ 
 	    // Passes forSlot+3, so slot 1 passes 4.
 	    interfacemanager.ClickParticle(forSlot+3);
 	    
		guiTexture.texture = activatebutton[1];
		// CharacterStats decides from the cost what happens next; this method does not start the
		// skill itself.
		characterstats.CheckMpUsage (mpUsage, forSlot);
		}
 		 

 }
 
 /// <summary>
 /// Sets the shared lock before ActivateSkill so that no other button fires meanwhile, and restarts
 /// this button's countdown from defaultTime.
 /// </summary>
 public void SuperUnleash ()
 {
  	slowtime=true;
  	worldLock = true;
  	isClick=true;
  	ResetCooldown();
  	ActivateSkill();
 }
 
 
 /// <summary>
 /// Run as a coroutine: plays an error sound and shows the pressed image for 0.2 seconds.
 /// </summary>
 public IEnumerator NotEnoughMana()
 {
  	soundmanager.ClickErrorSfx();
  	guiTexture.texture = activatebutton[1];
  	yield return new WaitForSeconds(0.2f);
  	guiTexture.texture = activatebutton[0];
  	
 }
 
 public void ActivateSkill ()
 {

		// enableOffset true gives an offset of 0 and false gives 1. The offset is added to both x
		// and z of the player's position, so IDs 101 to 199 appear one unit away on those axes.
		int offset;
		if (enableOffset)
			offset=0;
		else
			offset=1;
		
		timecd=0;
		//move the spawnDas in front of the player with the given offset 
		soundmanager.UseSkillSfx();
		currentSkill.transform.position = new Vector3(player.transform.position.x+offset,player.transform.position.y,player.transform.position.z+offset);
		//the currentspawn get player's orientation
		currentSkill.transform.rotation = player.transform.rotation;
		//activate the spawnDaz then it will bring out the projectile
		currentSkill.SetActive(true);
		// Band 100 skills hide the player object and start power 1; every other band leaves the
		// player active and starts power 2.
		if (skillBand==100)
		{
		player.SetActive(false);
		StartCoroutine(superattack.ActivatePower(1));
		
		}else
		{
		StartCoroutine(superattack.ActivatePower(2));
		}
 }
 

 
 public void CountCooldown ()
 {
 
  if (cooldownStop==false)
   {
   // Example: with defaultTime 10 and 7.5 seconds left, the percentage is 75, the bar scale 0.25
   // and the text "ready in8".
   intervalTime -= Time.deltaTime;
   cooldownPercentage = intervalTime*100/defaultTime;
   float scaleCooldownPresent = 1 - cooldownPercentage/100;
   Vector3 newCooldownScale = cooldownBar.localScale;
   			newCooldownScale.x=scaleCooldownPresent;
   			cooldownBar.localScale = newCooldownScale;
   			cooldownText.guiText.text = "ready in" + Mathf.FloorToInt((intervalTime+1));
   }
  
  // Once time passes zero, it is pinned at 0, the bar is filled, the full cooldown is shown, the
  // button is unblocked and counting stops until ResetCooldown.
  if (intervalTime<0 && cooldownStop==false)
  	{
  	intervalTime=0;
  	
  	int defaultScale=1;
  	Vector3 newCooldownScale2 = cooldownBar.localScale;
   			newCooldownScale2.x=defaultScale;
   			cooldownBar.localScale = newCooldownScale2;
   			
  	cooldownText.guiText.text = "cd " + defaultTime;
  	isClick=false;
  	
  	if(notfirsttime)
  	{
  	 interfacemanager.CooldownParticle(forSlot);
	 soundmanager.CooldownSfx();
  	}
  	cooldownStop=true;
  	guiTexture.texture = activatebutton[0];	
  	notfirsttime=true;
  }
  
  
 }
 
 /// <summary>
 /// Restarts the countdown from the truncated defaultTime. isClick is not touched here;
 /// SuperUnleash sets it.
 /// </summary>
 public void ResetCooldown ()
 {
  	cooldownStop=false;
  	intervalTime=defaultTime;
  	Debug.Log("CD again");
 }
 /// <summary>
 /// Lets other code set the shared lock without a ButtonSkill instance.
 /// </summary>
 public static void EnableWorldLock()
 {
 worldLock = true;
 }
 
}
