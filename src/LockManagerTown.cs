/*
 * Unlocks companions in town in response to quest events. CheckSpecialEvent compares saved NPC
 * progress and completion values with the caller's ids. On a match it starts the unlock coroutine
 * on GameControlTown, clears the matching chaLock entry and saves.
 */
using UnityEngine;

[System.Serializable]
public class LockManagerTown : MonoBehaviour {
	
	StoreData storedata;
	
	GameControlTown gamecontroltown;

	// Use this for initialization
	public void  Start (){
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		gamecontroltown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
	}
	
	// Update is called once per frame
	public void  Update (){
	}
	
	//to check event trigger after accept/complete quest
	public void  CheckSpecialEvent ( int startid ,   int npcid  ){
		// Only the first matching case runs. The Tarik case requires startid 0, so when it
		// matches, the accept popup is not shown. Tarik's unlock leaves needUnlockPlayer
		// unchanged, while Anisa's and Duncan's lower it by one.
		if(storedata.progressNPC[1] == 1 && storedata.completeNPC[1] == 1 && startid == 0 && npcid == 1)
		{
			StartCoroutine(gamecontroltown.UnLockCompanion("Tarik"));
			storedata.chaLock[3] = false;
			storedata.SaveProgress();
		}
		else if(storedata.progressNPC[1] == 4 && storedata.completeNPC[1] == 4 && startid == 1 && npcid == 1)
		{
			StartCoroutine(gamecontroltown.UnLockCompanion("Anisa"));
			storedata.chaLock[1] = false;
			storedata.needUnlockPlayer = storedata.needUnlockPlayer - 1;
			storedata.SaveProgress();
			Debug.Log("anisa cha lock test");
		}
		else if(storedata.progressNPC[6] == 1 && storedata.completeNPC[6] == 1 && startid == 1 && npcid == 6)
		{
			StartCoroutine(gamecontroltown.UnLockCompanion("Duncan"));
			storedata.needUnlockPlayer = storedata.needUnlockPlayer - 1;
			storedata.chaLock[2] = false;
			storedata.SaveProgress();
		}
		else if(startid == 0)
		{
			StartCoroutine(gamecontroltown.AcceptQuestPopUp());
		}
		
		Debug.Log("cha lock test");
	}
	
	public void  UnlockWeapon (){
	}
	
	public void  UnlockItem (){
	}
}
