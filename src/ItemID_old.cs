/*
 * A shop item slot. A touch or click stores its ID as ItemState's selection, moves the shared
 * highlight to its spot and fills the details panel. Each frame CheckStatus reads its batch's lock
 * string from ItemState and swaps in the active texture once unlocked. A locked slot shows only
 * its name and an unlock hint.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ItemID_old : MonoBehaviour
{
    private ItemState itemState;
    public int itemID;
    public GameObject highLight;
    public GameObject oriSpot;
    private GameObject showItemInfo;
    public int batchID;
    public bool batchlock;
    public Texture activatebutton;

    public ItemID_old()
    {
        // A slot starts locked until the first CheckStatus reads its batch state.
        batchlock = true;
    }

    public virtual void Start()
    {
        // Looks up the ItemState component on the object named ItemState.
        itemState = GameObject.Find("ItemState").GetComponent("ItemState") as ItemState;
        // GameObject.Find returns only active objects, so the details panel must be active when
        // Start runs.
        showItemInfo = GameObject.Find("DisplayItemData");
    }

    public virtual void Update()
    {
        if (guiTexture.enabled == true)
        {
            if (Input.touchCount > 0)
                for (int count = 0; count < Input.touchCount; count++)
                {
                    Touch touching = Input.GetTouch(count);
                    if (touching.phase == TouchPhase.Began && guiTexture.HitTest(touching.position))
                    {
                        TransitionScene();
                    }
                }
        }
        CheckStatus();
    }

    public virtual void OnMouseDown()
    {
        TransitionScene();
    }

    public virtual void TransitionScene()
    {
        highLight.SetActive(true);
        highLight.transform.position = oriSpot.transform.position;
        // The popup and buy buttons read this shared ID, so it decides which item is bought.
        itemState.selectedItemID = itemID;
        DisplayItemInfo();
    }

    public virtual int getID()
    {
        return itemID;
    }

    public virtual void DisplayItemInfo()
    {
        showItemInfo.SetActive(true);
        GameObject nameText = GameObject.Find("ItemName_text");
        GameObject descriptionText = GameObject.Find("ItemDescrip_text");
        GameObject priceText = GameObject.Find("ItemPrice_text");
        GameObject unitText = GameObject.Find("ItemUnit_text");
        if (!batchlock)
        {
            nameText.guiText.text = itemState.itemName[itemID];
            descriptionText.guiText.text = ("Description : " + itemState.itemDescription[itemID]);
            priceText.guiText.text = ("Price : " + itemState.itemPrice[itemID]);
            unitText.guiText.text = ("Quantity in Bag : " + itemState.itemUnit[itemID]);
        }
        else
        {
            nameText.guiText.text = itemState.itemName[itemID];
            priceText.guiText.text = String.Empty;
            unitText.guiText.text = String.Empty;
            // Only batches 1 and 2 have a hint; for any other locked batch the description label
            // keeps whatever text it had.
            if (batchID == 1) descriptionText.guiText.text = "\nPlease obtain 10 units of Item6\nto unlock items"; else
                if (batchID == 2) descriptionText.guiText.text = "\nPlease obtain 10 units of Item12\nto unlock items";
        }
    }

    public virtual void CheckStatus()
    {
        // A batch string other than these two leaves batchlock as it was.
        if (itemState.batch[batchID] == "unlocked") batchlock = false; else if (itemState.batch[batchID] == "locked") batchlock = true;
        // The texture is swapped only when unlocked and is not restored if the batch relocks.
        if (!batchlock) gameObject.guiTexture.texture = activatebutton;
    }

    public virtual void Main()
    {
    }
}
