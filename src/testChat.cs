/*
 * Debug buttons for story and reward state: resetting storyTold, saving, opening the quest log
 * popup and playing a four-second reward effect. Each method that uses StoreData looks up
 * XmlStorage again before using it.
 */
using UnityEngine;
using System.Collections;

public class testChat : MonoBehaviour {
	
	private StoreData storedata;
	
	public GameObject rewardParent;
	public ParticleSystem rewardBeam;
	public GameObject rewardText;
	
	public GameObject storyCamera;
	
	//triggers an XML reset on storyTold for scenes
	public void resetstory()
	{
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
		// The value -1 is written and saved at once with SaveProgress.
		storedata.storyTold = -1;
		storedata.SaveProgress();		
	}
	
	public void savexml()
	{
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
		storedata.Save();
	}
	
	public void EndGameStory()
	{
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		//set unlockpoint to 10
		storedata.unlockPoint[0] = 10;
		
		//set npc1 to 3rd (that is end) quest
		storedata.progressNPC[1] = 3;
		
		// Both edits, the unlock point and the NPC progress, are written out together with Save.
		storedata.Save();
	}
	
	
	public void QuestLogOpen()
	{
		QuestLogManager questlog = GameObject.Find("QuestLogManager").GetComponent("QuestLogManager") as QuestLogManager;
		questlog.BattlePopUp2();
	}
	
	public void RewardTest()
	{
		PopUpManager PopUpMngr = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		PopUpMngr.RewardPlayer();
		
	}
	
	
	public IEnumerator TestRewardFX()
	{
		// Alpha is forced back to 1 so the text shows even if it was faded out earlier.
		Color textColor = rewardText.guiText.color;
		textColor.a = 1;
		rewardText.guiText.color = textColor;
		rewardText.guiText.enabled = true;
		storyCamera.SetActive(true);
		rewardParent.SetActive(true);
		
    	// Stop and Clear before Play restart the beam from no particles.
    	rewardBeam.Stop();
		rewardBeam.Clear();
		rewardBeam.Play();
		
		rewardText.guiText.text = "Reward : 100g";
		
		// WaitForSeconds follows Time.timeScale, so while the game is paused the camera and effect
		// stay on.
		yield return new WaitForSeconds(4);
		
		storyCamera.SetActive(false);
		rewardParent.SetActive(false);
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(20,40,60,20),"ResetStory")) resetstory();
		if(GUI.Button(new Rect(20,70,60,20),"Save")) savexml();
		
		if(GUI.Button(new Rect(20,100,60,20),"Questlog")) QuestLogOpen();
		
		if(GUI.Button(new Rect(20,130,60,20),"Reward")) StartCoroutine(TestRewardFX());
	}
}
