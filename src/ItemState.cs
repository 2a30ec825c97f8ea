/*
 * Holds the shop's central state on the object named ItemState, which the other scripts find by
 * name. Item data is kept in parallel arrays indexed by item ID, alongside gold, the selected ID
 * and batch lock strings. Awake fills slot 0 as a blank entry and IDs 1 to 18. Each frame Update
 * redraws the gold label and unlocks batches from item counts.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ItemState : MonoBehaviour
{
    /// <summary>
    /// 0 selects the blank slot and means no item is chosen.
    /// </summary>
    public int selectedItemID;
    public int itemPages;
    public String[] itemName;
    public int[] itemPrice;
    public String[] itemDescription;
    public int[] itemID;
    public int[] itemUnit;
    public int gold;
    public GameObject goldText;
    public String[] batch;
    public Texture[] itemTexture;

    public ItemState()
    {
        // Awake sets gold to the same value again, so the Awake value is the one in force.
        gold = 100000;
    }

    public virtual void Awake()
    {
        // Arrays hold 99 slots, but only 0 to 18 are filled; the other names and descriptions stay
        // null and their prices 0.
        itemName = new String[99];
        itemPrice = new int[99];
        itemDescription = new String[99];
        itemUnit = new int[99];
        batch = new String[99];
        gold = 100000;
        // ItemID_old compares these exact strings to decide whether a slot is locked.
        batch[0] = "unlocked";
        batch[1] = "locked";
        batch[2] = "locked";
        batch[3] = "locked";
        itemName[0] = String.Empty;
        itemPrice[0] = 0;
        itemDescription[0] = String.Empty;
        itemUnit[0] = 0;
        itemName[1] = "Item1";
        // Prices follow 50 times the ID, e.g. ID 12 costs 600.
        itemPrice[1] = 50;
        itemDescription[1] = "Item1 Usage";
        itemUnit[1] = 0;
        itemName[2] = "Item2";
        itemPrice[2] = 100;
        itemDescription[2] = "Item2 Usage";
        itemUnit[2] = 0;
        itemName[3] = "Item3";
        itemPrice[3] = 150;
        itemDescription[3] = "Item3 Usage";
        itemUnit[3] = 0;
        itemName[4] = "Item4";
        itemPrice[4] = 200;
        itemDescription[4] = "Item4 Usage";
        itemUnit[4] = 0;
        itemName[5] = "Item5";
        itemPrice[5] = 250;
        itemDescription[5] = "Item5 Usage";
        itemUnit[5] = 0;
        itemName[6] = "Item6";
        itemPrice[6] = 300;
        itemDescription[6] = "Item6 Usage";
        itemUnit[6] = 0;
        itemName[7] = "Item7";
        itemPrice[7] = 350;
        itemDescription[7] = "Item7 Usage";
        itemUnit[7] = 0;
        itemName[8] = "Item8";
        itemPrice[8] = 400;
        itemDescription[8] = "Item8 Usage";
        itemUnit[8] = 0;
        itemName[9] = "Item9";
        itemPrice[9] = 450;
        itemDescription[9] = "Item9 Usage";
        itemUnit[9] = 0;
        itemName[10] = "Item10";
        itemPrice[10] = 500;
        itemDescription[10] = "Item10 Usage";
        itemUnit[10] = 0;
        itemName[11] = "Item11";
        itemPrice[11] = 550;
        itemDescription[11] = "Item11 Usage";
        itemUnit[11] = 0;
        itemName[12] = "Item12";
        itemPrice[12] = 600;
        itemDescription[12] = "Item12 Usage";
        itemUnit[12] = 0;
        itemName[13] = "Item13";
        itemPrice[13] = 650;
        itemDescription[13] = "Item13 Usage";
        itemUnit[13] = 0;
        itemName[14] = "Item14";
        itemPrice[14] = 700;
        itemDescription[14] = "Item14 Usage";
        itemUnit[14] = 0;
        itemName[15] = "Item15";
        itemPrice[15] = 750;
        itemDescription[15] = "Item15 Usage";
        itemUnit[15] = 0;
        itemName[16] = "Item16";
        itemPrice[16] = 800;
        itemDescription[16] = "Item16 Usage";
        itemUnit[16] = 0;
        itemName[17] = "Item17";
        itemPrice[17] = 850;
        itemDescription[17] = "Item17 Usage";
        itemUnit[17] = 0;
        itemName[18] = "Item18";
        itemPrice[18] = 900;
        itemDescription[18] = "Item18 Usage";
        itemUnit[18] = 0;
    }

    public virtual void Update()
    {
        goldText.guiText.text = ("Gold : " + gold);
        // The test is exact equality: owning 8 and buying 3 gives 11, which unlocks nothing.
        // Nothing here sets a batch back to locked.
        if (itemUnit[12] == 10)
        {
            batch[1] = "unlocked";
            batch[2] = "unlocked";
        }
        else
        {
            // Item12 at 10 already unlocks batch 1 too, so item6 is checked only when it does not.
            if (itemUnit[6] == 10)
            {
                batch[1] = "unlocked";
            }
        }
    }

    /// <summary>
    /// Adds the units bought to the selected item, or takes the units sold from it.
    /// </summary>
    public virtual void UpdateItemUnit(buy_sell mode, int units)
    {
        // Every mode other than buy subtracts. Example: 5 owned, sell 2, leaves 3.
        itemUnit[selectedItemID] = itemUnit[selectedItemID] + (mode == buy_sell.buy ? units : -units);
    }

    public virtual void Main()
    {
    }
}
