/*
 * Sets a slot's GUI texture once at start from saved slot data: an item slot shows its potion
 * texture, and a skill slot picks one of four texture arrays by the ID's hundreds range.
 */
using UnityEngine;

[System.Serializable]
public class DetectPreviousPower : MonoBehaviour
{
	private StoreData storedata ;
	private AllData alldata ;
	public bool enableItem = true;
	public bool enableSkill ;
	public int slotID ;
	public int itemID ;
	public int skillID ;

	public virtual void Start ()
	{
		alldata = GameObject.Find ("DataReader").GetComponent ("AllData") as AllData;
		storedata = GameObject.Find ("XmlStorage").GetComponent ("StoreData") as StoreData;
		if (enableItem)
		{
			itemID = storedata.itemSlot [slotID];
			// An item ID of -1 marks an empty slot and clears the texture.
			if(itemID != -1)
				gameObject.guiTexture.texture = alldata.potionTexture [itemID];
			else if(itemID == -1)
				gameObject.guiTexture.texture = null;
		}
		else if(enableSkill)
		{
			skillID = storedata.skillSlot[slotID];
			// Example: skill 203 uses anisaTexture[2]. Boundary IDs such as 200 match no range and
			// leave the texture unchanged.
			if(skillID < 200 && skillID > 100)
				gameObject.guiTexture.texture = alldata.saladinTexture[((skillID-100)-1)];
			if(skillID < 300 && skillID > 200)
				gameObject.guiTexture.texture = alldata.anisaTexture[((skillID-200)-1)];
			if(skillID < 400 && skillID > 300)
				gameObject.guiTexture.texture = alldata.duncanTexture[((skillID-300)-1)];
			if(skillID < 500 && skillID > 400)
				gameObject.guiTexture.texture = alldata.tarikTexture[((skillID-400)-1)];
		}
	}

	public virtual void Update ()
	{

	}

	public virtual void Main ()
	{

	}
}
