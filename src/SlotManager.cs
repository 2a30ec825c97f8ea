/*
 * Runs the pre-battle loadout screen with four skill slots and four item slots. Start copies the
 * saved slot values from StoreData into slotUsed and slotItemUsed. CheckSkillSlot and
 * CheckItemSlot then edit those working arrays, and GoBattle writes them back, saves and loads the
 * battle scene. The page methods record lastpage so that ClosePopUp can reopen the page that was
 * showing when OpenPopUp hid everything for the confirm prompt. SlotLock decides which item slots
 * are blocked, and ApplyLockTexture repaints them after each slot edit. Start must run first,
 * because every other method uses the references it finds by scene object name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SlotManager : MonoBehaviour {

/// <summary>
/// These four references are found by scene object name in Start, and every method below relies on
/// them being set.
/// </summary>
private AllData alldata;
private StoreData storedata;
private LockManager lockmanager;
private PrepareSceneFX preparescenefx;
/// <summary>
/// Both messages are copied from AllData in Start; OpenPopUp puts confirmMssg on slotText.
/// </summary>
private string confirmMssg;
private string errorMssg;

// slot
public int[] slotUsed;
/// <summary>
/// slotUsed holds one skill ID per slot, with 0 meaning empty, and slotObject holds the matching
/// visual at the same index.
/// </summary>
public GameObject[] slotObject;
/// <summary>
/// slotItemUsed holds one item ID per slot, with -1 meaning empty, and slotItemObject holds the
/// matching visual at the same index; Start writes indices 0 to 3, so each array needs four or more
/// entries.
/// </summary>
public int[] slotItemUsed;
public GameObject[] slotItemObject;
public GameObject slotText;  //Chose slot number to use!
public GameObject slotPopUp;
public GameObject slotConfirmBttn;
public GameObject slotCancelBttn;
public GameObject slotErrorBttn;

// slot menu
public GameObject PotionBttn;
public GameObject SkillBttn;
public GameObject InappBttn;
public GameObject BattleBttn;
public GameObject chaPotionPage;
public GameObject chaSkillPage;
public GameObject chaInappPage;
[HideInInspector]
public string battleScene;

// lock
public int itemLockLength;
/// <summary>
/// Both lengths are set from the same argument by SlotLock, and they bound the collider loops in
/// the page methods, so they must not exceed the slot arrays' lengths.
/// </summary>
public int skillLockLength;
public Texture lockTexture;
/// <summary>
/// Blocked item slots are set only by SlotLock, which never sets item0block and never clears any
/// flag.
/// </summary>
public bool item0block;
public bool item1block;
public bool item2block;
public bool item3block;

// cama
public int lastpage = 1;
/// <summary>
/// lastpage uses 1 for the item page, 2 for the skill page and 3 for the in-app page; indicatorpage
/// is replaced in Start by the scene object named indicator_page.
/// </summary>
public GameObject indicatorpage;

// tutorial
public GameObject allBttn;

	public virtual void  Start (){
		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		lockmanager = GameObject.Find("LockManager").GetComponent("LockManager") as LockManager;
		preparescenefx = GameObject.Find("CameraFX").GetComponent("PrepareSceneFX") as PrepareSceneFX;
		
		// Read once here, so a later change to CurrentBattleMap is not seen by GoBattle.
		battleScene = storedata.CurrentBattleMap;
		
		confirmMssg = alldata.text_Confirm;
		errorMssg = alldata.text_Error;
		
		// for single image draw
		slotUsed[0] = storedata.skillSlot[0];
		slotUsed[1] = storedata.skillSlot[1];
		slotUsed[2] = storedata.skillSlot[2];
		slotUsed[3] = storedata.skillSlot[3];
		
		// Only indices 0 to 3 are copied, so StoreData's skill and item arrays need four entries
		// as well.
		slotItemUsed[0] = storedata.itemSlot[0];
		slotItemUsed[1] = storedata.itemSlot[1];
		slotItemUsed[2] = storedata.itemSlot[2];
		slotItemUsed[3] = storedata.itemSlot[3];
		
		indicatorpage = GameObject.Find("indicator_page");
	}
	
	public virtual void  Update (){
		
	}
	
	/// <summary>
	/// Only paints the lock image and never restores an unblocked slot. It runs after each slot
	/// edit so that blocked item slots keep the lock look even when their texture was nulled.
	/// </summary>
	public virtual void  ApplyLockTexture (){
		if (item0block){
			slotItemObject[0].guiTexture.texture = lockTexture;
		}
		if (item1block){
			slotItemObject[1].guiTexture.texture = lockTexture;
		}
		if (item2block){
			slotItemObject[2].guiTexture.texture = lockTexture;
		}
		if (item3block){
			slotItemObject[3].guiTexture.texture = lockTexture;
		}
	}
	
	/// <summary>
	/// n is the number of usable slots counted from the first one. For example, n = 2 sets
	/// item2block and item3block, leaving slots 0 and 1 open. n = 4 or any other value changes no
	/// flag, and flags set earlier stay set. Callers must invoke ApplyLockTexture themselves, since
	/// this method does not.
	/// </summary>
	public virtual void  SlotLock ( int n  ){
		itemLockLength = n;
		skillLockLength = n;
		
		if (itemLockLength == 1){
			item1block = true;
			item2block = true;
			item3block = true;
		}
		else if (itemLockLength == 2){
			item2block = true;
			item3block = true;
		}
		else if (itemLockLength == 3){
			item3block = true;
		}
		else if (itemLockLength == 4){
		}
		
		return;
	}
	
	/// <summary>
	/// Shows the confirm popup with its confirm and cancel buttons, then hides navigation, all
	/// three pages and the scene FX; ClosePopUp undoes this.
	/// </summary>
	public virtual void  OpenPopUp (){
		slotText.SetActive(true);
		slotPopUp.SetActive(true);
		slotErrorBttn.SetActive(false);
		slotConfirmBttn.SetActive(true);
		slotCancelBttn.SetActive(true);
		slotText.guiText.text = confirmMssg;
		PotionBttn.SetActive(false);
		SkillBttn.SetActive(false);
		InappBttn.SetActive(false);
		BattleBttn.SetActive(false);
		indicatorpage.SetActive(false);
		chaPotionPage.SetActive(false);
		chaSkillPage.SetActive(false);
		chaInappPage.SetActive(false);
		allBttn.SetActive(false);
		preparescenefx.HideFx();
	}
	
	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine. Each pass copies the working slots
	/// into StoreData, saves, starts the fade, waits one second and loads battleScene.
	/// </summary>
	public virtual IEnumerator  GoBattle (){
		// go to battle scene
		for(int n = 0; n < slotUsed.Length; n++) {
			slotText.SetActive(true);
			slotPopUp.SetActive(true);
			slotErrorBttn.SetActive(false);
			slotCancelBttn.SetActive(true);
			// store
			for (int i = 0; i < slotUsed.Length; i++){
				storedata.skillSlot[i] = slotUsed[i];
			}
			
			for (int k = 0; k < slotItemUsed.Length; k++){
				storedata.itemSlot[k] = slotItemUsed[k];
			}
			Debug.Log("GOTOBATTLE SLOT");
			storedata.Save();
			
			// Looked up by name at this point, so a FadingGeneric object must exist in the scene.
			FadingGeneric fadinggeneric = GameObject.Find("FadingGeneric").GetComponent("FadingGeneric") as FadingGeneric;
			fadinggeneric.fadeOn = true;
			fadinggeneric.StartFade();
			// The one-second wait lets the fade run before the scene change replaces this scene.
			yield return new WaitForSeconds(1);
			
			Application.LoadLevel(battleScene);
		}
	}
	
	/// <summary>
	/// Restores navigation and reopens the page recorded in lastpage. The scene FX is hidden for
	/// page 1 and shown for pages 2 and 3. Any other lastpage value leaves all three pages
	/// inactive.
	/// </summary>
	public virtual void  ClosePopUp (){
		slotText.SetActive(false);
		slotPopUp.SetActive(false);
		slotErrorBttn.SetActive(false);
		slotConfirmBttn.SetActive(false);
		slotCancelBttn.SetActive(false);
		slotText.guiText.text = string.Empty;
		PotionBttn.SetActive(true);
		SkillBttn.SetActive(true);
		InappBttn.SetActive(true);
		BattleBttn.SetActive(true);
		indicatorpage.SetActive(true);
		allBttn.SetActive(true);
		if (lastpage == 1) { //item
			chaPotionPage.SetActive(true);
			chaSkillPage.SetActive(false);
			chaInappPage.SetActive(false);
			preparescenefx.HideFx();
		}
		else if (lastpage == 2) { //skill
			chaPotionPage.SetActive(false);
			chaSkillPage.SetActive(true);
			chaInappPage.SetActive(false);
			preparescenefx.UnHideFx();
		}
		else if (lastpage == 3) { //inapp
			chaPotionPage.SetActive(false);
			chaSkillPage.SetActive(false);
			chaInappPage.SetActive(true);
			preparescenefx.UnHideFx();
		}	
	}
	
	/// <summary>
	/// Toggles colliders only for the first skillLockLength skill slots and itemLockLength item
	/// slots. For example, after SlotLock(2) only slots 0 and 1 change, and locked slots keep their
	/// collider state.
	/// </summary>
	public virtual void  GoToSkillPage (){
		chaPotionPage.SetActive(false);
		chaSkillPage.SetActive(true);
		chaInappPage.SetActive(false);
		for (var a=0; a<skillLockLength; a++){
			slotObject[a].collider.enabled = true;
		}
		for (var i=0; i<itemLockLength; i++){
			slotItemObject[i].collider.enabled = false;		
		}
		lastpage = 2;
		preparescenefx.UnHideFx();
		indicatorpage.transform.position = SkillBttn.transform.position;
	}
	
	/// <summary>
	/// Leaves the slot colliders untouched, unlike the other two page methods.
	/// </summary>
	public virtual void  GoToInappPage (){
		chaPotionPage.SetActive(false);
		chaSkillPage.SetActive(false);
		chaInappPage.SetActive(true);
		lastpage = 3;
		preparescenefx.HideFx();
		indicatorpage.transform.position = InappBttn.transform.position;
	}
	
	/// <summary>
	/// Mirror of GoToSkillPage: item slot colliders are turned on and skill slot colliders are
	/// turned off, within the same lock lengths.
	/// </summary>
	public virtual void  GoToPotionPage (){
		chaPotionPage.SetActive(true);
		chaSkillPage.SetActive(false);
		chaInappPage.SetActive(false);
		for (var a=0; a<skillLockLength; a++){
			slotObject[a].collider.enabled = false;
		}
		for (var i=0; i<itemLockLength; i++){
			slotItemObject[i].collider.enabled = true;		
		}
		lastpage = 1;
		preparescenefx.HideFx();
		indicatorpage.transform.position = PotionBttn.transform.position;
	}
	
	/// <summary>
	/// slot is 1-based. The skill goes into index slot-1, and any other slot holding the same ID is
	/// set to 0 with its texture nulled, so one skill fills at most one slot. For example, slot = 2
	/// and skillID = 5 with {5,0,7,0} gives {0,5,7,0}. A slot outside 1 to 4 changes nothing.
	/// </summary>
	public virtual void  CheckSkillSlot ( int slot , int skillID  ){
		
		if (slot == 1){
			slotUsed[0] = skillID;
				if (slotUsed[1] == skillID) {
					slotUsed[1] = 0;
					slotObject[1].guiTexture.texture = null;
				}
				if (slotUsed[2] == skillID) {
					slotUsed[2] = 0;
					slotObject[2].guiTexture.texture = null;
				}
				if (slotUsed[3] == skillID) {
					slotUsed[3] = 0;
					slotObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		if (slot == 2) {
			slotUsed[1] = skillID;
				if (slotUsed[0] == skillID) {
					slotUsed[0] = 0;
					slotObject[0].guiTexture.texture = null;
				}
				if (slotUsed[2] == skillID) {
					slotUsed[2] = 0;
					slotObject[2].guiTexture.texture = null;
				}
				if (slotUsed[3] == skillID) {
					slotUsed[3] = 0;
					slotObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		if (slot == 3) {
			slotUsed[2] = skillID;
				if (slotUsed[0] == skillID) {
					slotUsed[0] = 0;
					slotObject[0].guiTexture.texture = null;
				}
				if (slotUsed[1] == skillID) {
					slotUsed[1] = 0;
					slotObject[1].guiTexture.texture = null;
				}
				if (slotUsed[3] == skillID) {
					slotUsed[3] = 0;
					slotObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		if (slot == 4) {
			slotUsed[3] = skillID;
				if (slotUsed[0] == skillID) {
					slotUsed[0] = 0;
					slotObject[0].guiTexture.texture = null;
				}
				if (slotUsed[1] == skillID) {
					slotUsed[1] = 0;
					slotObject[1].guiTexture.texture = null;
				}
				if (slotUsed[2] == skillID) {
					slotUsed[2] = 0;
					slotObject[2].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
	}
	
	/// <summary>
	/// Same rule as CheckSkillSlot, but duplicates are cleared to -1. For example, slot = 4 and
	/// itemID = 3 with {3,-1,-1,-1} gives {-1,-1,-1,3}.
	/// </summary>
	public virtual void  CheckItemSlot ( int slot , int itemID  ){
		
		if (slot == 1){
			slotItemUsed[0] = itemID;
				if (slotItemUsed[1] == itemID) {
					slotItemUsed[1] = -1;
					slotItemObject[1].guiTexture.texture = null;	
				}
				if (slotItemUsed[2] == itemID) {
					slotItemUsed[2] = -1;
					slotItemObject[2].guiTexture.texture = null;
				}
				if (slotItemUsed[3] == itemID) {
					slotItemUsed[3] = -1;
					slotItemObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		
		if (slot == 2) {
			slotItemUsed[1] = itemID;
				if (slotItemUsed[0] == itemID) {
					slotItemUsed[0] = -1;
					slotItemObject[0].guiTexture.texture = null;	
				}
				if (slotItemUsed[2] == itemID) {
					slotItemUsed[2] = -1;
					slotItemObject[2].guiTexture.texture = null;
				}
				if (slotItemUsed[3] == itemID) {
					slotItemUsed[3] = -1;
					slotItemObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		
		if (slot == 3) {
			slotItemUsed[2] = itemID;
				if (slotItemUsed[0] == itemID) {
					slotItemUsed[0] = -1;
					slotItemObject[0].guiTexture.texture = null;	
				}
				if (slotItemUsed[1] == itemID) {
					slotItemUsed[1] = -1;
					slotItemObject[1].guiTexture.texture = null;
				}
				if (slotItemUsed[3] == itemID) {
					slotItemUsed[3] = -1;
					slotItemObject[3].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
		
		if (slot == 4) {
			slotItemUsed[3] = itemID;
				if (slotItemUsed[0] == itemID) {
					slotItemUsed[0] = -1;
					slotItemObject[0].guiTexture.texture = null;	
				}
				if (slotItemUsed[1] == itemID) {
					slotItemUsed[1] = -1;
					slotItemObject[1].guiTexture.texture = null;
				}
				if (slotItemUsed[2] == itemID) {
					slotItemUsed[2] = -1;
					slotItemObject[2].guiTexture.texture = null;
				}
				ApplyLockTexture();
				Debug.Log("slot cleared");
		}
	}
	
	public void Main() {}
}
