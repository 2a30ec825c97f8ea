/*
 * Holds a character's inventory state: embed slots, equipped items, money, an armed flag and an
 * item count; its hooks are empty, as are ItemSlot and ItemManager.
 */
using UnityEngine;

[System.Serializable]
public class ChaInventory : MonoBehaviour
{
	public ChaInventory()
	{
		// Money starts at 50 when the component is constructed.
		Money = 50;
	}

	public GameObject[] ItemEmbedSlot;
	
	[HideInInspector]
	public ItemSlot[] ItemsEquiped;
	
	public int Money;
	
	[HideInInspector]
	public ItemManager itemManager;
	
	[HideInInspector]
	public bool IsArmed;
	
	public int ItemCount;
	
	public virtual void  Start (){}
	
	public virtual void  Update (){}
}
public class ItemSlot { }
public class ItemManager { }
