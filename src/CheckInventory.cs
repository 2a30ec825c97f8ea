/*
 * Rebuilds the All_Items list from ItemState. Every existing child is removed, then one entry is
 * made from prefab for each item with at least one unit, with its ItemID and picture filled in.
 * Start does this once, and ButtonBuyItem calls checkInventory again after each purchase or sale.
 * When the prefab is named PlayerItems, each entry's sell button is shown only while a StorePanel
 * object is active.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckInventory : MonoBehaviour
{
    public virtual void Start()
    {
        this.itemState = GameObject.Find("ItemState").GetComponent("ItemState") as ItemState;
        this.checkInventory();
    }

    public virtual void Update()
    {
    }

    public virtual void checkInventory()
    {
        this.inventory = GameObject.Find("All_Items");
        // With true, inactive objects are included; index 0 is the root's own Transform, so the
        // loop starts at 1 and covers all descendants, not only direct children.
        var list = this.inventory.GetComponentsInChildren(typeof(Transform), true);
        if (list.Length - 1 != 0)
        {
            for (int childIndex = 1; childIndex <= list.Length - 1; childIndex++)
            {
                // Destroy takes effect at the end of the frame, so the old children are taken out of
                // the grid first, else Reposition would lay the new ones out behind them.
                list[childIndex].transform.parent = null;
                UnityEngine.Object.Destroy(list[childIndex].gameObject);
            }
        }
        // Index 0 of the ItemState arrays is skipped, and itemUnit's length bounds the loop, so
        // itemName, itemID and itemTexture must be at least as long.
        for (int itemIndex = 1; itemIndex < this.itemState.itemUnit.Length; itemIndex++)
        {
            if (this.itemState.itemUnit[itemIndex] >= 1)
            {
                Debug.Log(this.itemState.itemName[itemIndex] + " : " + this.itemState.itemUnit[itemIndex]);
                var entry = NGUITools.AddChild(this.inventory, this.prefab);
                var itemId = entry.GetComponent("ItemID") as ItemID;
                itemId.itemID = this.itemState.itemID[itemIndex];
                entry.transform.Find("itemPic").gameObject.guiTexture.texture = this.itemState.itemTexture[itemIndex];
                if (this.prefab.name == "PlayerItems")
                {
                    if (GameObject.Find("StorePanel") != null)
                    {
                        entry.transform.Find("ButtonSell").gameObject.guiTexture.enabled = true;
                    }
                    else
                    {
                        entry.transform.Find("ButtonSell").gameObject.guiTexture.enabled = false;
                    }
                }
                // The grid and scroll view are reset inside the loop, once per added entry, and
                // not at all when no item has units.
                var uigrid = this.inventory.GetComponent("UIGrid") as UIGrid;
                uigrid.Reposition();
                var uiScrollView = this.inventory.transform.parent.gameObject.GetComponent("UIScrollView") as UIScrollView;
                uiScrollView.ResetPosition();
            }
        }
    }

    public virtual void Main()
    {
    }

    private ItemState itemState;

    private GameObject inventory;

    public GameObject prefab;
}
