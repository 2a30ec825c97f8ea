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

    /// <summary>
    /// Clears the All_Items grid and rebuilds one entry per item the player owns.
    /// </summary>
    public virtual void checkInventory()
    {
        this.inventory = GameObject.Find("All_Items");
        // The result includes the container's own Transform at index 0, which is why deletion
        // starts at 1.
        var list = this.inventory.GetComponentsInChildren(typeof(Transform), true);
        if (list.Length - 1 != 0)
        {
            for (int num = 1; num <= list.Length - 1; num++)
            {
                // Destroy takes effect at the end of the frame, so the old children are taken out of
                // the grid first, else Reposition would lay the new ones out behind them.
                list[num].transform.parent = null;
                UnityEngine.Object.Destroy(list[num].gameObject);
            }
        }
        // Item slot 0 is skipped; elsewhere selectedItemID 0 means nothing is selected.
        for (int num3 = 1; num3 < this.itemState.itemUnit.Length; num3++)
        {
            if (this.itemState.itemUnit[num3] >= 1)
            {
                Debug.Log(this.itemState.itemName[num3] + " : " + this.itemState.itemUnit[num3]);
                var gameObject = NGUITools.AddChild(this.inventory, this.prefab);
                var itemId = gameObject.GetComponent("ItemID") as ItemID;
                itemId.itemID = this.itemState.itemID[num3];
                gameObject.transform.Find("itemPic").gameObject.guiTexture.texture = this.itemState.itemTexture[num3];
                // The sell button shows only while the store panel is open.
                if (this.prefab.name == "PlayerItems")
                {
                    if (GameObject.Find("StorePanel") != null)
                    {
                        gameObject.transform.Find("ButtonSell").gameObject.guiTexture.enabled = true;
                    }
                    else
                    {
                        gameObject.transform.Find("ButtonSell").gameObject.guiTexture.enabled = false;
                    }
                }
                // Grid and scroll view are reset after every added item, not just once at the end.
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
