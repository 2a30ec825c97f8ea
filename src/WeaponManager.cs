/*
 * Spawns weapon prefabs at right and left hand anchors and keeps the chosen prefab indices in a
 * shared StoreData object. Initiate reads the stored indices and equips both hands, so Start must
 * already have found the XmlStorage object. Equip methods replace the spawned instance, slot
 * methods only change the stored index, and Save persists it.
 */
using UnityEngine;

[System.Serializable]
public class WeaponManager : MonoBehaviour {

	private StoreData storedata;
	/// <summary>
	/// Indices given to the equip methods select from this array, so an index outside it throws.
	/// </summary>
	public GameObject[] weaponPrefab;
	public GameObject weaponParentR;
	public GameObject weaponParentL;
	[Header("auto assign")]
	public GameObject currentWeaponR;
	public GameObject currentWeaponL;
	public int weaponR_id;
	public int weaponL_id;

	// Use this for initialization
	void Start () {
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Initiate()
	{
		weaponR_id = storedata.weaponR_ID;
		weaponL_id = storedata.weaponL_ID;
		EquipWeaponRight(weaponR_id);
		EquipWeaponLeft(weaponL_id);
	}

	public void EquipWeaponRight(int n)
	{
		if (currentWeaponR != null)
			Destroy(currentWeaponR);
		// The old instance is destroyed first, so each hand keeps only one spawned weapon.
		currentWeaponR = (GameObject)Instantiate(weaponPrefab[n]);
		currentWeaponR.transform.parent = weaponParentR.transform;
		currentWeaponR.transform.position = weaponParentR.transform.position;
		currentWeaponR.transform.rotation = weaponParentR.transform.rotation;
	}

	public void EquipWeaponLeft(int m)
	{
		if (currentWeaponL != null)
			Destroy(currentWeaponL);
		currentWeaponL = (GameObject)Instantiate(weaponPrefab[m]);
		currentWeaponL.transform.parent = weaponParentL.transform;
		currentWeaponL.transform.position = weaponParentL.transform.position;
		currentWeaponL.transform.rotation = weaponParentL.transform.rotation;
	}

	public void BuyWeapon()
	{ 	 

	}

	public void EquipSlotRight (int weaponid)
	{
		// Only the stored choice changes, and the hands are not re-equipped until Initiate runs.
		storedata.weaponR_ID = weaponid;
	}

	public void EquipSlotLeft (int weaponid)
	{
		storedata.weaponL_ID = weaponid;
	}

	public void Save ()
	{
		storedata.Save();
	}

	public void OnGUI()
	{
			if (GUI.Button(new Rect(20, 40, 60, 20), "EquipRight"))
				EquipWeaponRight (0);
			if (GUI.Button(new Rect(20, 70, 60, 20), "EquipLeft"))
				EquipWeaponLeft (1);

			if (GUI.Button(new Rect(20, 40, 100, 20), "EquipSlotRight"))
				EquipSlotRight (0);
			if (GUI.Button(new Rect(20, 70, 100, 20), "EquipSlotLeft"))
				EquipSlotLeft (1);
	}
}
