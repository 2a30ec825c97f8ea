/*
 * Prepares the character-select scene. Awake creates a SoundManager if none is tagged and silences
 * ambience. Start initiates locks one second later unless unlockAll is set, and HideOtherCha shows
 * a single portrait.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class BattlePrepareManager : MonoBehaviour
{
	public GameObject[] chaPotrait;
	public GameObject soundPrefab;
	private SoundManager soundmanager;
	private LockManager lockmanager;
	public Boolean unlockAll;
	
	public virtual void Awake()
	{
		if(!GameObject.FindWithTag("SoundManager")){
			Instantiate(soundPrefab, transform.position, transform.rotation);
			Debug.Log("Clone soundmanager");
		}
		soundmanager=GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		soundmanager.ShutAmbience();
	}
	
	public virtual IEnumerator Start()
	{
		if(!unlockAll){
			yield return new WaitForSeconds(1);
			lockmanager=GameObject.Find("LockManager").GetComponent("LockManager") as LockManager;
			lockmanager.InitiateLock();
		}
	}
	
	public virtual void Update(){}
	
	public virtual IEnumerator HideOtherCha(int slot)
	{
		for(int n=0;n<chaPotrait.Length;n++)
			chaPotrait[n].SetActive(false);
		// All portraits stay hidden for 0.2 s, then the one at slot reappears. slot must be a
		// valid index into chaPotrait.
		yield return new WaitForSeconds(0.2f);
		
		chaPotrait[slot].SetActive(true);
	}
	
	public virtual void Main(){}
}
