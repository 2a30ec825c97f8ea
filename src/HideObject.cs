/*
 * Shows the descendants of hiddenObject only while its y position lies within minY..maxY, checked
 * every frame; e.g. with minY 0.2 and maxY 0.8, a y of 0.9 hides them.
 */
using UnityEngine;

//scrolling ui control
public class HideObject : MonoBehaviour {
	
	public GameObject hiddenObject;
	private Component[] childObject;
	
	public float maxY;
	public float minY;
	
	// Use this for initialization
	public void Start () {
		// Inactive children are included so that hidden ones are still found and can be shown
		// again.
		childObject = hiddenObject.GetComponentsInChildren(typeof(Transform),true);
		
		Debug.Log("Child = "+(childObject.Length-1));
	}
	
	// Update is called once per frame
	public void Update () {
		CheckPos();
	}
	
	public void enableChild(){
		// Index 0 is hiddenObject's own Transform, so it is skipped and only descendants are
		// toggled.
		for(int i = 1; i<=childObject.Length-1; i++)
			childObject[i].gameObject.SetActive(true);
	}
	
	public void disableChild(){
		for(int i = 1; i<=childObject.Length-1; i++)
			childObject[i].gameObject.SetActive(false);
	}
	
	public void CheckPos(){
			if(hiddenObject.transform.position.y<=maxY && hiddenObject.transform.position.y>=minY){
			enableChild();
		}
		else
			disableChild();
			
	}
}
