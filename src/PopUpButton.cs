/*
 * Turns a tap or mouse click on a GUITexture into one popup action. Touches that begin over the
 * texture, or a mouse press, start TransitionScene. It shows the pressed texture for a tenth of a
 * second, restores the normal one, then calls PopUpManager and SoundManager. The inspector flags
 * pick which action runs. The managers are found in Start by scene object name, so objects named
 * XmlStorage, PopUpManager and SoundManager must exist before any click.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PopUpButton : MonoBehaviour {
	private StoreData storeData;
	
	private PopUpManager popupmanager;
	private SoundManager soundmanager;
	
	/// <summary>
	/// Set while the pressed texture is showing. Update and TransitionScene both refuse to start a
	/// new action until it clears.
	/// </summary>
	public bool spamlock;
	
	public GameObject parentPopUp;
	
	/// <summary>
	/// Index 0 is the normal texture and index 1 the pressed one, so the array needs at least two
	/// entries.
	/// </summary>
	public Texture[] activatebutton;
	
	public bool enableYes;
	public bool enableNo;
	public bool enableNext;
	
	public bool enableNextStory;
	public bool enableReward;
	
	public bool enableWorldMap;
	public bool enableNoWorldMap;
	
	public bool enableRewardNext;
	
	public void Start () {
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
		popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
	}
	
	public void Update () {
		if (guiTexture.enabled == true && spamlock == false) {
			if (Input.touchCount > 0) {
				// Several touches can begin in one frame. StartCoroutine runs TransitionScene up
				// to its first yield at once, so the first hit sets spamlock and later starts in
				// the same frame do nothing.
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
							
					if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position)) {
						StartCoroutine(TransitionScene());
					}
				}
			}
		}
	}
	
	public void OnMouseDown() {
		StartCoroutine(TransitionScene());
	}
	
	public IEnumerator TransitionScene() {
		if (spamlock==false) {
			spamlock = true;
			
			gameObject.guiTexture.texture = activatebutton[1];

			yield return new WaitForSeconds(0.1f);
			gameObject.guiTexture.texture = activatebutton[0];
		
			// The lock is released before the action runs, so the action is not guarded by it.
			spamlock = false;

			// The else-if chain means only the first true flag acts, in the order Yes, No, Next,
			// Reward, NextStory, WorldMap, NoWorldMap, RewardNext.
			if (enableYes) {
				popupmanager.ConfirmYes();
				soundmanager.ClickConfirmSfx();
				
				parentPopUp.SetActive(false);
			} else if (enableNo) {
				popupmanager.HidePopUp();
				soundmanager.ClickCloseSfx();
				
				parentPopUp.SetActive(false);
			} else if (enableNext) {
				soundmanager.ClickNextSfx();
				popupmanager.NextDialogue();
			} else if (enableReward) {
				soundmanager.PlayRewardKachingSfx();
				
				popupmanager.RewardPlayer();
			} else if (enableNextStory) {
				soundmanager.ClickNextSfx();
				popupmanager.NextStoryDialogue();
			} else if (enableWorldMap) {
				soundmanager.ClickNextSfx();
				popupmanager.WorldMapConfirm();
			} else if (enableNoWorldMap) {
				soundmanager.ClickNextSfx();
				popupmanager.WorldMapHide();
			} else if (enableRewardNext) {
				soundmanager.ClickNextSfx();
				popupmanager.RewardDialogue();
			}
		}
	}
}
