using UnityEngine;

[System.Serializable]
public class MainpageManager : MonoBehaviour {
	
	SoundManager soundmanager;
	
	public GameObject soundPrefab;
	
	public bool intropage = false;
	
	// Use this for initialization
	public void  Start (){
		
		//spawn sound prefab
		if(!GameObject.FindWithTag("SoundManager"))
		{
			Instantiate(soundPrefab, this.transform.position,this.transform.rotation);
		}
		
		// On the intro page the music is left untouched.
		if(!intropage)
		{
			soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
			soundmanager.PlayMainMusic();	
			soundmanager.ShutAmbience();
		}
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
