/*
 * Shows a dialogue popup when the nearest tagged object is within DistanceDialogue. Start looks up
 * components on named scene objects. While the shared static isClicked flag is set, Update runs
 * DisplayDialogue, which finds the closest tagged object and sets the popup's visibility by
 * distance. Update then copies both static flags into instance fields.
 */
using UnityEngine;

[System.Serializable]
public class QuestDialogueSystem : MonoBehaviour {

	public GameObject DialoguePopUp;
	public GameObject[] QuestName_text;
	public float DistanceDialogue;
	public int QuestNPC_ID;
	public int RandomNumber;
	/// <summary>
	/// These are static, so they are shared by every instance, and setting isClicked makes all
	/// instances run DisplayDialogue.
	/// </summary>
	public static bool isClosed = true;
	public static bool isClicked;
	public bool Dialogue_isClosed;
	public bool NPC_isClicked;
	
	public GameObject ObjectTarget;

	public float distance;
	
	public string[] TargetTag = new string[]{"Player"};
	
	StoreData storeData;
	PlayerQuestManagerJS playerQuestManager;
	AllQuestManager allQuestList;
	QuestManagerJS questManager;
	
	int i;
	
	// Use this for initialization
	public void  Start (){
	
		// If a named object is missing, GameObject.Find returns null and the GetComponent call
		// throws.
		storeData = (StoreData) GameObject.Find("XmlStorage").GetComponent("StoreData");
		questManager = (QuestManagerJS) GameObject.Find("All_QuestManager").GetComponent("QuestManagerJS");
		playerQuestManager = (PlayerQuestManagerJS) GameObject.Find("Saladin").GetComponent("PlayerQuestManagerJS");
		allQuestList = (AllQuestManager) GameObject.Find("All_QuestManager").GetComponent("AllQuestManager");

		
	}
	
	// Update is called once per frame
	public void  Update (){
		
		if (isClicked == true){
	    	DisplayDialogue();     
	    }	      
	    Dialogue_isClosed = getIsClosed();
		NPC_isClicked = getIsClicked();
	}

	public bool getIsClosed(){

		return isClosed;
	}

	public bool getIsClicked(){
		
		return isClicked;
	}
	
	public void DisplayDialogue (){
				
		for(int i = 0; i < TargetTag.Length; i++){
			
			GameObject[] gos;
			
			gos = GameObject.FindGameObjectsWithTag(TargetTag[i]); 
			
			// The minimum restarts for each tag, so a later tag with matches overrides an earlier
			// tag's closer object.
			var closestDistance = float.MaxValue; 

			for(var k = 0; k < gos.Length; k++){ 
   			
   				var dis= Vector3.Distance(gos[k].gameObject.transform.position,this.gameObject.transform.position); 
				// Only strictly greater distances are skipped, so on a tie the later object wins.
				if(dis >closestDistance) continue; 
				closestDistance = dis; 
				
				ObjectTarget = gos[k].gameObject; 
						
				}					
				
		 }
		 
		if(ObjectTarget){ 
	       	
	      	distance = Vector3.Distance(ObjectTarget.transform.position,this.gameObject.transform.position);
	       	DialoguePopUp.SetActive(true);
	       	
	       	// At exactly the limit (for example 5 against 5), this first branch shows the popup.
	       	if(distance <= DistanceDialogue){
		    	DialoguePopUp.SetActive(true);
		    }
		    else if(distance >= DistanceDialogue){
		    	DialoguePopUp.SetActive(false);
		    }
	    
	    }
	}
	
	public void RandomDialogue (){
	

	}
}
