/*
 * Drives one shop or loadout UI element in one of two roles: with dragMenu it scrolls the
 * scrollView object vertically within verticalMin..verticalMax, and with dragObject it drags an
 * item or skill icon onto slots. Start loads the potion or skill data for itemID or skillID from
 * AllData and StoreData and writes the label text. While dragging, the object follows the pointer
 * in screen fractions and the UI camera is turned off. On release, BackToOriginal briefly enables
 * the collider so a same-tagged slot underneath gets this texture and is reported to SlotManager.
 * BuyPotion and UpgradeSkill spend StoreData gold and save the new stock or level.
 */
using UnityEngine;
using System.Collections;

public class DragUIObject : MonoBehaviour {
	
	private AllData alldata;
	/// <summary>
	/// Skill IDs are grouped by hundreds: 101–199 read the 100 arrays at index skillID-101, 201–299
	/// read the 200 arrays, and so on up to 499; e.g. 203 reads index 2 of the 200 arrays.
	/// </summary>
	public int skillID;
	
	private PrepareSceneFX preparescenefx;
	private SlotManager slotmanager;
	private StoreData storedata;
	private SoundManager soundmanager;
	
	public GameObject scrollView;
	public bool enabledSkill=true;
	/// <summary>
	/// Checked before enabledSkill in Start and CheckCollide, so an object with both flags set
	/// behaves as an item.
	/// </summary>
	public bool enabledItem;
	
	[HideInInspector] //windows limit setting
	public float verticalMin;
	[HideInInspector]
	public float verticalMax;
	
	/// <summary>
	/// Only y is read while scrolling: the touch path stores the delta seen at Began, and the mouse
	/// path stores the last mouse y.
	/// </summary>
	private Vector3 offSet;
	private float scrollDistanceY;
	
	/// <summary>
	/// While true, OnCollisionStay ignores contacts; dragging sets it false, and release or a touch
	/// end sets it true again. OnCollisionEnter does not check it.
	/// </summary>
	private bool locked;
	
	/// <summary>
	/// The place this object snaps back to after a drag ends.
	/// </summary>
	public GameObject originalPos;
	
	//shopping control
	public bool dragMenu;
	public bool dragObject;
	
	public string skillName;
	public string skillDesc;
	public int skillLevel;
	public int skillPrice;
	
	public GameObject skillText;
	
	public itemtypes chosen_item;
	public int itemID;
	public int potionAmount;
	public string potionName;
	public string potionDesc;
	public int potionPrice;
	
	public GameObject itemText;
	
	public GameObject buyBttn;
	
	private GameObject uiCamera;
	
	private GameObject indicator;
	private GameObject fxCamera;
	/// <summary>
	/// Keeps the slot sound to once per mouse drag; BackToOriginal resets it.
	/// </summary>
	private bool dragOnce;
    public bool itemCollide;
	
	// Use this for initialization
	public void Start () {
		locked = true;
		// All lookups are by scene object name, so Camera, CameraFX, indicator_slot, DataReader,
		// XmlStorage and SoundManager must exist when Start runs.
		uiCamera = GameObject.Find("Camera");
		fxCamera = GameObject.Find("CameraFX");
		indicator = GameObject.Find("indicator_slot");
		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		preparescenefx = (fxCamera.GetComponent("PrepareSceneFX") as PrepareSceneFX);
		
		if(enabledItem){
			// Stock count comes from saved data, while name, description and price come from the
			// static data, all indexed by itemID.
			potionAmount = storedata.potionAmount[itemID];
			potionName = alldata.potionName[itemID];
			potionDesc = alldata.potionDescription[itemID];
			potionPrice = alldata.potionPrice[itemID];
			
			// The item label is written only if itemText is assigned; the skill branches below
			// need skillText to be set.
			if(itemText)
			itemText.guiText.text = potionName+"\nPrice : "+
			potionPrice+"gold"+"\nx "+potionAmount;
			
			// Items with no stock cannot be dragged and are drawn dark; BuyPotion re-enables
			// dragging and greys the icon once stock is above zero.
			if(potionAmount<=0){
				dragObject = false;
				gameObject.guiTexture.color = new Color(0.1f,0.1f,0.1f,1);
			}
		}
		else if (enabledSkill){
		    // Each range follows the same pattern. Exact hundreds and IDs outside 101–499 match no
		    // branch, which leaves the skill fields at their inspector values.
		    if(skillID>100 && skillID<200){
				skillName = alldata.skillName100[(skillID-100)-1];
				skillDesc = alldata.skillDesc100[(skillID-100)-1];
				skillLevel = storedata.superLevel100[(skillID-100)-1];
				// A stored level of 0 is shown and priced as level 1.
				if(skillLevel==0)
					skillLevel=1;
			
				// Upgrade cost is base*level, as in UpgradeSkill, e.g. base 50 at level 3 costs 150.
				skillPrice = alldata.skillPrice100[(skillID-100)-1]*skillLevel;
				
				skillText.guiText.text = string.Empty
				+skillName+"\n"
				+skillDesc+"\nLevel "+skillLevel+"\n"
				+skillPrice+"g to upgrade";
				
				Debug.Log("skill saladin read");
			}
			else if(skillID>200 && skillID<300){
				skillName = alldata.skillName200[(skillID-200)-1];
				skillDesc = alldata.skillDesc200[(skillID-200)-1];
				skillLevel = storedata.superLevel200[(skillID-200)-1];
				if(skillLevel==0)
					skillLevel=1;
			
				skillPrice = alldata.skillPrice200[(skillID-200)-1]*skillLevel;
				
				skillText.guiText.text = string.Empty
				+skillName+"\n"
				+skillDesc+"\nLevel "+skillLevel+"\n"
				+skillPrice+"g to upgrade";
				
				Debug.Log("skill anisa read");
			}
			else if(skillID>300 && skillID<400){
				skillName = alldata.skillName300[(skillID-300)-1];
				skillDesc = alldata.skillDesc300[(skillID-300)-1];
				skillLevel = storedata.superLevel300[(skillID-300)-1];
				if(skillLevel==0)
					skillLevel=1;
			
				skillPrice = alldata.skillPrice300[(skillID-300)-1]*skillLevel;
				
				skillText.guiText.text = string.Empty
				+skillName+"\n"
				+skillDesc+"\nLevel "+skillLevel+"\n"
				+skillPrice+"g to upgrade";
				
				Debug.Log("skill duncan read");
			}
			else if(skillID>400 && skillID<500){
				skillName = alldata.skillName400[(skillID-400)-1];
				skillDesc = alldata.skillDesc400[(skillID-400)-1];
				skillLevel = storedata.superLevel400[(skillID-400)-1];
				if(skillLevel==0)
					skillLevel=1;
			
				skillPrice = alldata.skillPrice400[(skillID-400)-1]*skillLevel;
				
				skillText.guiText.text = string.Empty
				+skillName+"\n"
				+skillDesc+"\nLevel "+skillLevel+"\n"
				+skillPrice+"g to upgrade";
				
				Debug.Log("skill tarik read");
			}
			Debug.Log("i am a skill prefab"+skillID);
		}
	}
	
	// Update is called once per frame
	public void Update () {
		// dragMenu is checked first, so with both flags set only the scroll path runs on touch;
		// OnMouseDrag handles the two flags independently.
		if(dragMenu)
			ScrollMenu();
		else if (dragObject)
			DragObject();
	}
	
	//scrollview possible from ios / pc
	public void ScrollMenu (){

			// Touch scrolling needs the texture visible and exactly one finger, so the loop body
			// runs once.
			if(gameObject.guiTexture.enabled == true)
		    if(Input.touchCount == 1 ){
				
				for (int i = 0 ; i < Input.touchCount; i++) {
					Touch touchesTemp =Input.GetTouch(i);
		
					if(touchesTemp.phase == TouchPhase.Began){
						// Only a touch that starts on this texture records the Began delta;
						// otherwise the previous offset stays.
						if(gameObject.guiTexture.HitTest(touchesTemp.position))
						offSet.y = touchesTemp.deltaPosition.y;
							
					}
					
					if(touchesTemp.phase == TouchPhase.Moved){
						
						if(gameObject.guiTexture.HitTest(touchesTemp.position)){
							// Each Moved frame shifts the list by that frame's touch delta minus
							// the Began delta, in screen heights; e.g. 30 px minus 0 on a 600 px
							// screen raises it by 0.05 before the clamp.
							scrollDistanceY = scrollView.transform.position.y + ((touchesTemp.deltaPosition.y - offSet.y )/Screen.height);	
		
							float VerticalClamp = Mathf.Clamp(scrollDistanceY,verticalMin,verticalMax);
							scrollView.transform.position = 
								new Vector3(scrollView.transform.position.x, 
										VerticalClamp, 
										scrollView.transform.position.z);
		
						}
					
					}
			}
		}
	}
	
	public void OnMouseDown(){
		
				if(dragMenu){
					// Records the press height that the first OnMouseDrag frame measures from.
					if(gameObject.guiTexture.HitTest(Input.mousePosition))
					offSet.y = Input.mousePosition.y;
				}
	}
	
	public void OnMouseDrag(){
			if(dragMenu){
					if(gameObject.guiTexture.HitTest(Input.mousePosition)){
					
          // Mouse offset is the last position seen (the press point from OnMouseDown at first), so the
          // list moves by the distance moved since then divided by screen height.
          scrollDistanceY = scrollView.transform.position.y + ((Input.mousePosition.y - offSet.y )/Screen.height);	
          offSet.y = Input.mousePosition.y;

          float VerticalClamp = Mathf.Clamp(scrollDistanceY,verticalMin,verticalMax);
          scrollView.transform.position = new Vector3(scrollView.transform.position.x, 
                                          VerticalClamp, 
                                          scrollView.transform.position.z);
				}
			}
		
		if(dragObject){
				// Unlocking lets OnCollisionStay act on same-tagged slots passed over while
				// dragging.
				locked = false;
				// The mouse position becomes 0..1 screen fractions; e.g. (480, 320) on a 960x640
				// screen places the object at (0.5, 0.5).
				float scrMouseY = Input.mousePosition.y / Screen.height;
				scrollView.transform.position = 
					new Vector3(scrollView.transform.position.x, 
								scrMouseY,
								scrollView.transform.position.z);
				
				float scrMouseX = Input.mousePosition.x / Screen.width;
				scrollView.transform.position = 
					new Vector3(scrMouseX, 
								scrollView.transform.position.y,
								scrollView.transform.position.z);
			
				// z is set from the tag, 11 for Inventory and 13 for Skills; other tags keep their
				// z.
				if(scrollView.tag=="Inventory")
					scrollView.transform.position = 
					new Vector3(scrollView.transform.position.x,
								scrollView.transform.position.y,
								11);
				
				else if(scrollView.tag=="Skills")
					scrollView.transform.position = 
					new Vector3(scrollView.transform.position.x,
								scrollView.transform.position.y,
								13);
				
				
				// The UI camera stays off until BackToOriginal or a touch end turns it back on.
				uiCamera.SetActive(false);
				
				if(dragOnce==false){
					soundmanager.SlotSfx();
					dragOnce=true;
				}
		}
	}
	
	//test on android
	public void DragObject (){
		// Touch dragging follows one finger only, and only while a ray from the main camera
		// through the touch hits this object's collider within 1 unit.
		if(Input.touchCount== 1 ){
			Touch touchesTemp =Input.GetTouch(0);
			
			//Object Collider
			Ray ray  = Camera.main.ScreenPointToRay(touchesTemp.position);
			RaycastHit hit = new RaycastHit();
			
			if( gameObject.collider.Raycast(ray,out hit,1.0f))
			if(Input.touchCount >= 1){
				if(touchesTemp.phase == TouchPhase.Began){

					offSet = touchesTemp.deltaPosition;
					locked = false;
					
				}
				
				// Every phase except Stationary moves the object, Began and Ended included, so the
				// Ended frame moves it just before the snap below.
				if(touchesTemp.phase != TouchPhase.Stationary){
					float scrTouchY = touchesTemp.position.y / Screen.height;
					scrollView.transform.position = 
						new Vector3(scrollView.transform.position.x, 
									scrTouchY,
									scrollView.transform.position.z);
					
					float scrTouchX = touchesTemp.position.x / Screen.width;
					scrollView.transform.position = 
						new Vector3(scrTouchX, 
									scrollView.transform.position.y,
									scrollView.transform.position.z);
				
					if(scrollView.tag=="Inventory")
						scrollView.transform.position = 
						new Vector3(scrollView.transform.position.x,
									scrollView.transform.position.y,
									11);
					
					else if(scrollView.tag=="Skills")
						scrollView.transform.position = 
						new Vector3(scrollView.transform.position.x,
									scrollView.transform.position.y,
									13);
						
					uiCamera.SetActive(false);
					Debug.Log("Object Dragged");	
				}
				
				// On lift the object returns to originalPos, relocks and restores the UI camera;
				// unlike the mouse path, there is no delay and no sound.
				if(touchesTemp.phase == TouchPhase.Ended){
							gameObject.transform.position = originalPos.transform.position;
							locked = true;
							uiCamera.SetActive(true);
				}
			}
		}
	}
	
	public void OnMouseUp(){
		// Runs as a coroutine so the return can wait 0.1 s.
		StartCoroutine(BackToOriginal());
	}
	
	public IEnumerator BackToOriginal(){
		if(dragObject){
			
			// Enabling the collider before the 0.1 s wait lets a slot under the released object
			// get collision callbacks before the snap back; the collider is disabled again
			// afterwards.
			gameObject.collider.enabled=true;
			locked = true;
			uiCamera.SetActive(true);
			dragOnce = false;
			
            itemCollide = false;
			
			soundmanager.ClickCloseSfx();
			yield return new WaitForSeconds(0.1f);
			gameObject.transform.position = originalPos.transform.position;
			gameObject.collider.enabled=false;
		}
	}
	
	public void OnCollisionEnter(Collision collision){
			// The indicator follows whatever this object touches, but only same-tagged objects
			// count as drops, and entering does not check locked.
			indicator.transform.position = collision.collider.gameObject.transform.position;
			if(collision.gameObject.tag == gameObject.tag)
			CheckCollide(collision);
			Debug.Log("04_Enter Collision");
	}
	public void OnCollisionStay(Collision collision){
			indicator.transform.position = collision.collider.gameObject.transform.position;
			if(!locked){
			    
				if(collision.gameObject.tag == gameObject.tag){
			    CheckCollide(collision);
				Debug.Log("02_Check Collision");
				}
				Debug.Log("04_Collision Stayed");
			}
			Debug.Log("01_Collision Stayed");
	}
	public void OnCollisionExit(Collision collision){
			// Sends the indicator to y -200, far outside the 0..1 range used for dragged
			// positions, while keeping x and z.
			indicator.transform.position = new Vector3(indicator.transform.position.x, -200, indicator.transform.position.z);
	}
	
	public void CheckCollide(Collision collision){
		
			Debug.Log("Name : "+gameObject.guiTexture.texture.name);
			// Dropping copies this icon onto the slot, whatever the slot's name.
			collision.gameObject.guiTexture.texture = gameObject.guiTexture.texture;
			indicator.transform.position = new Vector3(indicator.transform.position.x, -200, indicator.transform.position.z);
			
			soundmanager.ClickConfirmSfx();
			
			if(enabledSkill){
				// Slot names Skill1–Skill4 and Item1–Item4 map to slot numbers 1–4, and
				// SlotManager is looked up again on each match. Any other name gets only the
				// texture and the sound.
				if(collision.gameObject.name == "Skill1"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckSkillSlot(1, skillID);
				}
				else if(collision.gameObject.name == "Skill2"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckSkillSlot(2, skillID);
				}
				else if(collision.gameObject.name == "Skill3"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckSkillSlot(3, skillID);
				}
				else if(collision.gameObject.name == "Skill4"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckSkillSlot(4, skillID);
				}
			}
			else if(enabledItem)
				if(collision.gameObject.name == "Item1"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckItemSlot(1, itemID);
				}
				else if(collision.gameObject.name == "Item2"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckItemSlot(2, itemID);
				}
				else if(collision.gameObject.name == "Item3"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckItemSlot(3, itemID);
				}
				else if(collision.gameObject.name == "Item4"){
					slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
					slotmanager.CheckItemSlot(4, itemID);
				}
			
            itemCollide = false;
			
	}
	
	public void BuyPotion(){
		
		// A purchase needs gold at least equal to the price; e.g. 100 gold at price 30 leaves 70
		// gold and one more potion, saved at once.
		if(storedata.gold>=potionPrice){
			soundmanager.UpLevelSfx();
			potionAmount++;
			storedata.gold -= potionPrice;
			storedata.potionAmount[itemID] = potionAmount;
			itemText.guiText.text = potionName+"\nPrice : "
				+potionPrice+"gold"+"\nx "+potionAmount;
			storedata.SaveBoughtStuff();

		}else{
			preparescenefx.FadingWarning();
			soundmanager.ClickErrorSfx();
		}
		
		// Runs whether or not the purchase succeeded, so it also sets the drag state from the
		// existing stock.
		if(potionAmount>0){
			dragObject = true;
			gameObject.guiTexture.color = Color.gray;
		}
		else
			dragObject = false;
	}
	
	public void UpgradeSkill(){
		// Gold is charged at the current price; then the level rises and the price is recomputed
		// for the new level. E.g. base 40 at level 2 charges 80, moves to level 3 and shows 120.
		if(storedata.gold>=skillPrice){
			soundmanager.UpLevelSfx();
			skillLevel++;
			storedata.gold -= skillPrice;
			
			int sfxIndex;
			
			if(skillID>100 && skillID<200){
				// skillID-101 is the same index as (skillID-100)-1 in Start.
				skillPrice = alldata.skillPrice100[(skillID-101)]*skillLevel;
				
				storedata.superLevel100[skillID-101] = skillLevel;
				sfxIndex = skillID-101;
				
				// Only the first three skills of a range play a level-up effect, with their index
				// passed on; later ones play none.
				if(sfxIndex==0)
					preparescenefx.LevelUpPlay(0);
				else if(sfxIndex==1)
					preparescenefx.LevelUpPlay(1);
				else if(sfxIndex==2)
					preparescenefx.LevelUpPlay(2);
				
			}
			else if(skillID>200 && skillID<300){
				skillPrice = alldata.skillPrice200[(skillID-200)-1]*skillLevel;
				storedata.superLevel200[skillID-201] = skillLevel;
				sfxIndex = skillID-201;
				
				if(sfxIndex==0)
					preparescenefx.LevelUpPlay(0);
				else if(sfxIndex==1)
					preparescenefx.LevelUpPlay(1);
				else if(sfxIndex==2)
					preparescenefx.LevelUpPlay(2);
				
			}
			else if(skillID>300 && skillID<400){
				skillPrice = alldata.skillPrice300[(skillID-300)-1]*skillLevel;
				storedata.superLevel300[skillID-301] = skillLevel;
				sfxIndex = skillID-301;
				
				if(sfxIndex==0)
					preparescenefx.LevelUpPlay(0);
				else if(sfxIndex==1)
					preparescenefx.LevelUpPlay(1);
				else if(sfxIndex==2)
					preparescenefx.LevelUpPlay(2);
				
			}
			else if(skillID>400 && skillID<500){
				skillPrice = alldata.skillPrice400[(skillID-400)-1]*skillLevel;
				storedata.superLevel400[skillID-401] = skillLevel;
				sfxIndex = skillID-401;
				
				if(sfxIndex==0)
					preparescenefx.LevelUpPlay(0);
				else if(sfxIndex==1)
					preparescenefx.LevelUpPlay(1);
				else if(sfxIndex==2)
					preparescenefx.LevelUpPlay(2);
				
			}
			skillText.guiText.text = string.Empty
				+skillName+"\n"
				+skillDesc+"\nLevel "+skillLevel+"\n"
				+skillPrice+"g to upgrade";
			storedata.SaveBoughtStuff();
			
		}else{
			preparescenefx.FadingWarning();
			soundmanager.ClickErrorSfx();
		}
		
	}
	
	public void LockButton(){
		// Turns off dragging and hides the buy button; no method of this class shows the button
		// again.
		dragObject = false;
		buyBttn.SetActive(false);
		gameObject.guiTexture.color = Color.gray;
	}
}
public enum itemtypes { }
