/*
 * Deletes saved XML data on click: the button shows the first texture, then after 0.1 s the
 * second, and sets isDelete, from which point Update calls StoreData.DeleteXML each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bh : MonoBehaviour
{
	private StoreData storeData;

	public bool isDelete;
	
	public Texture[] activatebutton;

	public virtual void  Start (){
		// Needs a scene object named XmlStorage carrying StoreData.
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
    }

	public virtual void  Update (){
		
		if(isDelete)
			storeData.DeleteXML();
	}
	
	public virtual void OnMouseDown ()
	{
		StartCoroutine (DeleteData () );
	}
	
	public virtual IEnumerator DeleteData (){
		gameObject.guiTexture.texture = activatebutton[0];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture = activatebutton[1];
		isDelete = true;
	}
}
