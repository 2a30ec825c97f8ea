/*
 * Runs one quick-use potion slot button: a tap on its GUITexture, a mouse press, or the key Q, W,
 * E or R matching slotID 1 to 4 calls ButtonClick. InitiateItem must run before any click, because
 * it finds the player's CharacterStats, AllData and StoreData and loads the slot's item, power,
 * count and textures. ButtonClick starts the effect coroutine for the first potion flag set,
 * decrements the count and saves it back into StoreData. After a use, isClick stays true until the
 * effect coroutine ends two seconds later, which blocks repeat use in the meantime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonItem : MonoBehaviour
{
	private StoreData storedata;
	private CharacterStats characterstats;
	private AllData alldata;
	private InterfaceManager interfacemanager;
	private SoundManager soundmanager;

	/// <summary>
	/// Index 0 is the idle texture, set from the slot's potion or from lockTexture; index 1 is the
	/// pressed texture shown while a use is pending.
	/// </summary>
	public Texture[] activatebutton;

	[HideInInspector]
	public bool isClick;

	[HideInInspector]
	public GameObject player;

	public bool HitpointsPot;

	public bool ManaPot;

	public bool BerserkPot;

	public bool ExpPot;

	public int slotID;

	public int itemID;

	public int itemPower;

	public int amountItem;

	public GameObject cooldowntext;

	/// <summary>
	/// When true, ButtonClick ignores every press; it is set for an empty slot or by
	/// EnableBatchLock.
	/// </summary>
	private bool lockIfNull;

	public Texture lockTexture;

	public virtual void Start()
	{
		interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
	}

	public virtual void Update()
	{
		if (GetComponent<GUITexture>().enabled == true && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position) && !isClick)
				{
					ButtonClick();
				}
			}
		}
		if (slotID == 1 && Input.GetKeyDown("q"))
		{
			if (!isClick)
			{
				ButtonClick();
			}
		}
		else if (slotID == 2 && Input.GetKeyDown("w"))
		{
			if (!isClick)
			{
				ButtonClick();
			}
		}
		else if (slotID == 3 && Input.GetKeyDown("e"))
		{
			if (!isClick)
			{
				ButtonClick();
			}
		}
		else if (slotID == 4 && Input.GetKeyDown("r") && !isClick)
		{
			ButtonClick();
		}
	}

	public virtual void OnMouseDown()
	{
		if (!isClick)
		{
			ButtonClick();
		}
	}

	/// <summary>
	/// Locks the slot: power and count drop to zero, the lock image becomes the idle texture, and
	/// the count text is hidden.
	/// </summary>
	public virtual void EnableBatchLock()
	{
		itemPower = 0;
		amountItem = 0;
		gameObject.GetComponent<GUITexture>().texture = lockTexture;
		activatebutton[0] = lockTexture;
		cooldowntext.GetComponent<GUIText>().enabled = false;
		lockIfNull = true;
		Debug.Log("enable batch lock");
	}

	public virtual void InitiateItem()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		characterstats = player.GetComponent("CharacterStats") as CharacterStats;
		alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
		storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		// itemSlot maps a slot number to an item ID, with -1 meaning empty; the ID then indexes
		// the AllData and StoreData arrays.
		itemID = storedata.itemSlot[slotID];
		if (itemID != -1)
		{
			itemPower = alldata.potionPower[itemID];
			amountItem = storedata.potionAmount[itemID];
			gameObject.GetComponent<GUITexture>().texture = alldata.potionTexture[itemID];
			activatebutton[0] = gameObject.GetComponent<GUITexture>().texture;
			// ID ranges pick the potion type: 30 to 38 experience, 20 to 28 berserk, 10 to 18
			// mana, below 9 hit points, so ID 12 sets ManaPot; IDs 9, 19, 29 and 39 or more set no
			// flag.
			if (itemID < 39 && itemID > 29)
			{
				ExpPot = true;
			}
			else if (itemID < 29 && itemID > 19)
			{
				BerserkPot = true;
			}
			else if (itemID < 19 && itemID > 9)
			{
				ManaPot = true;
			}
			else if (itemID < 9)
			{
				HitpointsPot = true;
			}
			cooldowntext.GetComponent<GUIText>().text = RuntimeServices.op_Addition(string.Empty, amountItem);
		}
		else if (itemID == -1)
		{
			lockIfNull = true;
			itemPower = 0;
			amountItem = 0;
			gameObject.GetComponent<GUITexture>().texture = null;
			activatebutton[0] = null;
			cooldowntext.GetComponent<GUIText>().text = string.Empty;
		}
	}

	public virtual void RefreshItemText()
	{
		cooldowntext.GetComponent<GUIText>().text = RuntimeServices.op_Addition(string.Empty, amountItem);
	}

	public virtual void ButtonClick()
	{
		if (!lockIfNull)
		{
			isClick = true;
			gameObject.GetComponent<GUITexture>().texture = activatebutton[1];
			interfacemanager.ClickParticle(slotID);
			if (amountItem > 0)
			{
				if (HitpointsPot)
				{
					StartCoroutine(AddHitPoints());
				}
				else if (ManaPot)
				{
					StartCoroutine(AddManaPoints());
				}
				else if (BerserkPot)
				{
					StartCoroutine(BerserkerMode());
				}
				else if (ExpPot)
				{
					StartCoroutine(ExpBuffMode());
				}
				soundmanager.UseItemSfx();
				amountItem--;
				cooldowntext.GetComponent<GUIText>().text = RuntimeServices.op_Addition(string.Empty, amountItem);
				// Writes the new count back under the item ID and saves it.
				storedata.potionAmount[itemID] = amountItem;
				storedata.SaveBoughtStuff();
			}
			else if (amountItem <= 0)
			{
				soundmanager.ClickErrorSfx();
				interfacemanager.WarningNoPotion();
				// Releases isClick at once, because no effect coroutine runs to do it.
				amountItem = 0;
				Debug.Log("Not enough item");
				isClick = false;
			}
		}
	}

	/// <summary>
	/// Applies the heal at once, then after two seconds releases the button and restores the idle
	/// texture; the other three coroutines follow the same pattern.
	/// </summary>
	public virtual IEnumerator AddHitPoints()
	{
		characterstats.AddHitPoints(itemPower);
		yield return new WaitForSeconds(2.0f);
		isClick = false;
		gameObject.GetComponent<GUITexture>().texture = activatebutton[0];
	}

	public virtual IEnumerator AddManaPoints()
	{
		characterstats.AddManaPoints(itemPower);
		yield return new WaitForSeconds(2.0f);
		isClick = false;
		gameObject.GetComponent<GUITexture>().texture = activatebutton[0];
	}

	/// <summary>
	/// BerserkerMode runs as its own coroutine, so the two-second release does not wait for it to
	/// finish.
	/// </summary>
	public virtual IEnumerator BerserkerMode()
	{
		StartCoroutine(characterstats.BerserkerMode(itemPower));
		yield return new WaitForSeconds(2.0f);
		isClick = false;
		gameObject.GetComponent<GUITexture>().texture = activatebutton[0];
	}

	public virtual IEnumerator ExpBuffMode()
	{
		StartCoroutine(characterstats.InvincibleMode(itemPower));
		yield return new WaitForSeconds(2.0f);
		isClick = false;
		gameObject.GetComponent<GUITexture>().texture = activatebutton[0];
	}

	public virtual void Main()
	{
	}
}
