using UnityEngine;

public class ItemID : MonoBehaviour {
	
	/// <summary>
	/// Never set or read.
	/// </summary>
	private ItemState itemState; //potion - item - skill
	public int itemID;
	
	private GameObject displayDescrip;
	private GameObject displayName;
	
	public ItemID(){
	}
	
	public void Start () {
	}
	public void Update () {
	}
	/// <summary>
	/// Empty; calling it has no effect.
	/// </summary>
	public void DisplayItemInfo(){
	}
}
