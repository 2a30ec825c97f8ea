/*
 * Turns a touch that begins on its GUI texture, or a mouse click, into one quest-log action chosen
 * by the inspector flags. TransitionScene shows the pressed texture for 0.1 s and restores the
 * resting one. It then calls the matching QuestLogManager method and plays a SoundManager click,
 * or, for the battle button, loads the mission scene through GameControlTown.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class QuestLogButton : MonoBehaviour
{
	//External Script
	private StoreData storedata;
	private QuestLogManager questlogmanager;
	private SoundManager soundmanager;
	
	/// <summary>
	/// Page number passed to QuestLogManager.QuestPage when enableQuestPage is set.
	/// </summary>
	public int questPageID;
	public int pageCount;
	public GameObject parentPopUp;
	
	public Texture[] activatebutton;
	public bool enableOpen;
	public bool enableClose;
	public bool enableAbandone;
	public bool enableNextRight;
	public bool enableNextLeft;
	public bool enableBattle;
	
	public bool enableQuestPage;
	public bool enableQuestPageBack;
	
	/// <summary>
	/// Set while a press is being handled, so that touches or clicks arriving during the 0.1 s
	/// delay are ignored.
	/// </summary>
	private bool spamlock;
	
	// Use this for initialization
	public void Start ()
    {	
		questlogmanager = GameObject.Find("QuestLogManager").GetComponent("QuestLogManager") as QuestLogManager;
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
	}
	
	// Update is called once per frame
	public void Update ()
    {
		
		if(guiTexture.enabled == true && Input.touchCount > 0)
        {
            for (var i = 0; i < Input.touchCount; ++i)
            {
              Touch touch = Input.GetTouch(i);
              if (touch.phase == TouchPhase.Began)
              {
                if(guiTexture.HitTest(touch.position))
                {
                    StartCoroutine(TransitionScene());  
                }
              }
            }
        }
	}
	
    public void OnMouseDown()
    {
        StartCoroutine(TransitionScene());
    }
    
	public IEnumerator TransitionScene()
    {
		if(spamlock == false)
		{
			spamlock = true;
			
		    // Index 1 is the pressed look and index 0 the resting one, the reverse of the order
		    // ObjectiveButton uses.
		    gameObject.guiTexture.texture = activatebutton[1];
			yield return new WaitForSeconds(0.1f);
			gameObject.guiTexture.texture = activatebutton[0];
			
			// enableOpen is tested on its own, so it can fire together with one of the chained
			// actions below. Those chained actions exclude each other and the earlier flag wins;
			// for example, enableClose with enableNextRight only closes.
			if(enableOpen)
			{
				questlogmanager.UnHideQuestPage();
				soundmanager.ClickCloseSfx();
			}
			if(enableClose)
			{
				questlogmanager.CloseAll();
				soundmanager.ClickCloseSfx();
			}
			else if(enableAbandone)
			{
				questlogmanager.AbandoneQuest();
				soundmanager.ClickCloseSfx();
			}
			else if(enableNextRight)
			{
				questlogmanager.NextQuestRight();
				soundmanager.ClickNextSfx();
			}
			else if(enableNextLeft)
			{
				questlogmanager.NextQuestLeft();
				soundmanager.ClickNextSfx();
			}
			else if(enableQuestPage)
			{
				questlogmanager.QuestPage(questPageID);
				soundmanager.ClickConfirmSfx();
			}
			else if(enableQuestPageBack)
			{
				questlogmanager.QuestPageBack();
				soundmanager.ClickConfirmSfx();
			}
			else if(enableBattle)
			{
				// GameManagerTown is looked up on each press instead of being cached in Start.
				GameControlTown gameManagerTown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
				gameManagerTown.LoadMissionScene();
			}
			spamlock = false;
		}
	}
	
}
