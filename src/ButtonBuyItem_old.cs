/*
 * A purchase popup button that can confirm a purchase, cancel it, or step the quantity up or down,
 * depending on which of its four flags is set. The quantity is a static field, so the plus, minus,
 * confirm and cancel instances all work on the same count. Each frame Update polls touches on its
 * GUI texture, then refreshes the name, total price and quantity labels from the ItemState arrays
 * for the selected ID. Confirm charges gold and adds units only when gold covers the total;
 * otherwise it closes the popup and opens the cancel popup.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ButtonBuyItem_old : MonoBehaviour
{
    private ItemState itemState;
    public bool increaseUnit;
    public bool decreaseUnit;
    public bool enableConfirm;
    public bool enableCancel;
    [NonSerialized]
    public static int currentNumber;
    /// <summary>
    /// Recomputed every frame by ShowTotalPrice, so confirm compares gold against the total for the
    /// current count.
    /// </summary>
    public int totalPrice;
    private int itemPrice;
    public GameObject selectUnit;
    public GameObject totalPriceText;
    public GameObject showItemName;
    public GameObject parentPopUp;
    public GameObject PopUpCancel;
    public GameObject HighLigh;

    public virtual void Start()
    {
        itemState = GameObject.Find("ItemState").GetComponent("ItemState") as ItemState;
    }

    public virtual void Update()
    {
        bool b = true;
        // Touches are only handled while the button's texture is shown, so a hidden button ignores
        // taps.
        if (guiTexture.enabled == b)
        {
            if (Input.touchCount > 0)
                for (int count = 0; count < Input.touchCount; count++)
                {
                    Touch touching = Input.GetTouch(count);
                    // Only the Began phase counts, so a finger held down fires once rather than
                    // every frame.
                    if (touching.phase == TouchPhase.Began && guiTexture.HitTest(touching.position))
                    {
                        TransitionScene();
                    }
                }
        }
        ShowTotalPrice();
        ShowItemsUnit();
    }

    public virtual void OnMouseDown()
    {
        TransitionScene();
    }

    public virtual void TransitionScene()
    {
        // The flags are tested in the order confirm, cancel, increase, decrease, and the first one
        // set decides what the press does.
        if (enableConfirm)
        {
            Debug.Log(("Gold Left : " + itemState.gold));
            // Example: gold 100000, price 300 and count 5 give a total of 1500, so the purchase
            // goes through and leaves 98500.
            if (itemState.gold < totalPrice)
            {
                parentPopUp.SetActive(false);
                NotEnoughRequirement();
            }
            else
            {
                itemState.gold = itemState.gold - totalPrice;
                itemState.itemUnit[itemState.selectedItemID] = (itemState.itemUnit[itemState.selectedItemID] + currentNumber);
                Debug.Log(("Gold Left : " + itemState.gold));
                Debug.Log((("Item Unit Buy : " + itemState.itemName[itemState.selectedItemID]) + "  " + itemState.itemUnit[itemState.selectedItemID]));
                // Going back to ID 0 selects the blank slot, so the labels show an empty name and
                // ShowTotalPrice yields 0.
                itemState.selectedItemID = 0;
                HighLigh.SetActive(false);
                currentNumber = 0;
                parentPopUp.SetActive(false);
                GameObject item1 = GameObject.Find("ItemName_text");
                GameObject item2 = GameObject.Find("ItemDescrip_text");
                GameObject item3 = GameObject.Find("ItemPrice_text");
                GameObject item4 = GameObject.Find("ItemUnit_text");
                item1.guiText.text = String.Empty;
                item2.guiText.text = String.Empty;
                item3.guiText.text = String.Empty;
                item4.guiText.text = String.Empty;
            }
        }
        else
        {
            if (enableCancel)
            {
                itemState.selectedItemID = 0;
                HighLigh.SetActive(false);
                currentNumber = 0;
                parentPopUp.SetActive(false);
            }
            else
            {
                if (increaseUnit)
                {
                    currentNumber++;
                    Debug.Log(("Current Sell Number : " + currentNumber));
                }
                else
                {
                    if (decreaseUnit)
                    {
                        // The count never drops below zero, so a minus press at 0 only logs.
                        if (currentNumber > 0)
                        {
                            currentNumber--;
                        }
                        Debug.Log(("Current Sell Number : " + currentNumber));
                    }
                }
            }
        }
    }

    public virtual void ShowTotalPrice()
    {
        // With ID 0 selected, the name is empty and the price is 0, so the total shows 0 whatever
        // the count.
        showItemName.guiText.text = itemState.itemName[itemState.selectedItemID];
        itemPrice = itemState.itemPrice[itemState.selectedItemID];
        // Example: price 250 with a count of 4 gives 1000.
        totalPrice = (itemPrice * currentNumber);
        totalPriceText.guiText.text = ("Total Price :         " + totalPrice);
    }

    public virtual void ShowItemsUnit()
    {
        selectUnit.guiText.text = currentNumber.ToString();
    }

    public virtual void NotEnoughRequirement()
    {
        PopUpCancel.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
