/*
 * Locks parts of a loadout screen according to the saved player level. Start looks up the
 * StoreData, AllData and SlotManager objects by name and reads the player level once. InitiateLock
 * must be called after Start: it copies four unlock levels from AllData, then runs the batch, slot
 * and character checks in that order. The slot check disables colliders and swaps in the lock
 * image, passes the open slot count to SlotManager, and writes per-batch lock flags to StoreData
 * before saving them.
 */
using UnityEngine;

[System.Serializable]
public class LockManager : MonoBehaviour {
	
	StoreData storedata;
	AllData alldata;
	SlotManager slotmanager;
	
	public GameObject[] itemSlot;
	public GameObject[] weaponSlot;
	public GameObject[] chaSlot;
	
	/// <summary>
	/// Copied from StoreData only in Start, so a later level-up is not seen by the checks until
	/// Start runs again.
	/// </summary>
	public int playerLevel;
	/// <summary>
	/// Gates each level range in CheckBatchLock; with the default of 1, only the lowest range can
	/// lock any batch.
	/// </summary>
	public int totalbatch = 1;
	/// <summary>
	/// Needs at least four entries, written by InitiateLock into the existing array; the checks
	/// treat them as ascending thresholds.
	/// </summary>
	public int[] levelToUnlock;
	
	
	public GameObject[] batchLock01;
	public GameObject[] batchLock02;
	public GameObject[] batchLock03;
	public GameObject[] batchLock04;
	
	public Texture lockTexture;
	public Texture chaLockTexture;
	
	// Use this for initialization
	public void  Start (){
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
		// Gives SlotManager the same lock image, so its locked slots match the ones drawn here.
		slotmanager.lockTexture = lockTexture;
		
		playerLevel = storedata.playerLvl; 
	}
	
	// Update is called once per frame
	public void Update (){
	}
	
	public void  InitiateLock (){
		levelToUnlock[0] = alldata.unlockLevel[0];
		levelToUnlock[1] = alldata.unlockLevel[1];
		levelToUnlock[2] = alldata.unlockLevel[2];
		levelToUnlock[3] = alldata.unlockLevel[3];
		
		CheckBatchLock();
		CheckSlotLock();
		CheckChaLock();
	}
	
	public void  CheckBatchLock (){
		
		// Each range locks every batch above it. Example: levelToUnlock {1,5,10,15}, playerLevel 7
		// and totalbatch 2 match only the second range, so batches 3 and 4 are locked. Below
		// levelToUnlock[0], nothing is locked.
		if(playerLevel >= levelToUnlock[0] && playerLevel < levelToUnlock[1] && totalbatch >= 1)
		{
			LockBatch02();
			LockBatch03();
			LockBatch04();
		}
		
		if(playerLevel >= levelToUnlock[1] && playerLevel < levelToUnlock[2] && totalbatch >= 2)
		{
			LockBatch03();
			LockBatch04();
		}
		
		if(playerLevel >= levelToUnlock[2] && playerLevel < levelToUnlock[3] && totalbatch >= 3)
		{
			LockBatch04();
		}
		
		if(playerLevel >= levelToUnlock[3] && totalbatch >= 4)
		{
			//no lock
		}
	}
	
	/// <summary>
	/// Every element must carry a DragUIObject and a GUITexture; LockButton is called first, then
	/// the lock image is shown.
	/// </summary>
	public void  LockBatch01 (){
		for(int i=0;i<batchLock01.Length; i++){
			
			DragUIObject dragui = batchLock01[i].GetComponent("DragUIObject") as DragUIObject;
			dragui.LockButton();
			batchLock01[i].guiTexture.texture = lockTexture;
		}
	}
	
	public void  LockBatch02 (){
		for(int i=0;i<batchLock02.Length; i++){
			
			DragUIObject dragui = batchLock02[i].GetComponent("DragUIObject") as DragUIObject;
			dragui.LockButton();
			batchLock02[i].guiTexture.texture = lockTexture;
		}
	}
	
	public void  LockBatch03 (){
		for(int i=0;i<batchLock03.Length; i++){
			
			DragUIObject dragui = batchLock03[i].GetComponent("DragUIObject") as DragUIObject;
			dragui.LockButton();
			batchLock03[i].guiTexture.texture = lockTexture;
		}
	}
	
	public void  LockBatch04 (){
		for(int i=0;i<batchLock04.Length; i++){
			
			DragUIObject dragui = batchLock04[i].GetComponent("DragUIObject") as DragUIObject;
			dragui.LockButton();
			batchLock04[i].guiTexture.texture = lockTexture;
		}
	}
	
	public void  CheckSlotLock (){
		// The else-if chain picks at most one range. Index 0 of each slot array is never locked,
		// and each higher range opens one more slot, matching the count passed to SlotLock.
		// Example: thresholds {1,5,10,15} and level 7 take the second branch, which locks slots 2
		// and 3, calls SlotLock(2) and saves item and skill flags as false, false, true, true. A
		// level below the first threshold changes and saves nothing.
		if(playerLevel >= levelToUnlock[0] && playerLevel < levelToUnlock[1])
		{
			itemSlot[1].collider.enabled = false;
			itemSlot[2].collider.enabled = false;
			itemSlot[3].collider.enabled = false;
			weaponSlot[1].collider.enabled = false;
			weaponSlot[2].collider.enabled = false;
			weaponSlot[3].collider.enabled = false;
			
			itemSlot[1].guiTexture.texture = lockTexture;
			itemSlot[2].guiTexture.texture = lockTexture;
			itemSlot[3].guiTexture.texture = lockTexture;
			weaponSlot[1].guiTexture.texture = lockTexture;
			weaponSlot[2].guiTexture.texture = lockTexture;
			weaponSlot[3].guiTexture.texture = lockTexture;
			
			slotmanager.SlotLock(1);
			
			//storedata
			storedata.itemBatchLock[0] = false;
			storedata.itemBatchLock[1] = true;
			storedata.itemBatchLock[2] = true;
			storedata.itemBatchLock[3] = true;
			storedata.skillBatchLock[0] = false;
			storedata.skillBatchLock[1] = true;
			storedata.skillBatchLock[2] = true;
			storedata.skillBatchLock[3] = true;
			storedata.Save();
		}
		else if(playerLevel >= levelToUnlock[1] && playerLevel < levelToUnlock[2])
		{
			itemSlot[2].collider.enabled = false;
			itemSlot[3].collider.enabled = false;
			weaponSlot[2].collider.enabled = false;
			weaponSlot[3].collider.enabled = false;
			
			itemSlot[2].guiTexture.texture = lockTexture;
			itemSlot[3].guiTexture.texture = lockTexture;
			weaponSlot[2].guiTexture.texture = lockTexture;
			weaponSlot[3].guiTexture.texture = lockTexture;
			
			slotmanager.SlotLock(2);
			
			//StoreData
			storedata.itemBatchLock[0] = false;
			storedata.itemBatchLock[1] = false;
			storedata.itemBatchLock[2] = true;
			storedata.itemBatchLock[3] = true;
			storedata.skillBatchLock[0] = false;
			storedata.skillBatchLock[1] = false;
			storedata.skillBatchLock[2] = true;
			storedata.skillBatchLock[3] = true;
			storedata.Save();
		}
		else if(playerLevel >= levelToUnlock[2] && playerLevel < levelToUnlock[3])
		{
			itemSlot[3].collider.enabled = false;
			weaponSlot[3].collider.enabled = false;
			
			itemSlot[3].guiTexture.texture = lockTexture;
			weaponSlot[3].guiTexture.texture = lockTexture;
			
			slotmanager.SlotLock(3);
			
			//store data
			storedata.itemBatchLock[0] = false;
			storedata.itemBatchLock[1] = false;
			storedata.itemBatchLock[2] = false;
			storedata.itemBatchLock[3] = true;
			storedata.skillBatchLock[0] = false;
			storedata.skillBatchLock[1] = false;
			storedata.skillBatchLock[2] = false;
			storedata.skillBatchLock[3] = true;
			storedata.Save();
			
		}
		else if(playerLevel >= levelToUnlock[3])
		{
			// The top range leaves colliders and textures as they are, reports four open slots and
			// clears every saved lock flag.
			slotmanager.SlotLock(4);
			
			//store data
			storedata.itemBatchLock[0] = false;
			storedata.itemBatchLock[1] = false;
			storedata.itemBatchLock[2] = false;
			storedata.itemBatchLock[3] = false;
			storedata.skillBatchLock[0] = false;
			storedata.skillBatchLock[1] = false;
			storedata.skillBatchLock[2] = false;
			storedata.skillBatchLock[3] = false;
			storedata.Save();
		}
	}
	
	public void  CheckChaLock (){
		//lock the buttons of locked characters
		for(int i = 0; i< chaSlot.Length; i++)
		{
			// chaLock is indexed by slot position, so it needs at least as many entries as
			// chaSlot; each locked entry gets chaLockTexture before LockChaBttn is called.
			if(storedata.chaLock[i] == true)
			{
				ButtonSwapChaSkill script = chaSlot[i].GetComponent("ButtonSwapChaSkill") as ButtonSwapChaSkill;
				script.lockTexture = chaLockTexture;
				script.LockChaBttn();
			}
			
		}
	}
}
