/*
 * Drives one button of a buy or sell popup, where the same component acts as confirm, cancel,
 * increase-unit or decrease-unit depending on which inspector flag is set. Start finds the shared
 * ItemState, StoreData and CheckInventory objects by name. Update starts TransitionScene for a
 * touch that begins over the button's GUITexture, and refreshes the price labels every frame. The
 * chosen quantity lives in the static currentNumber, so every instance reads and writes one count.
 * The unit buttons read the buyItem and sellItem flags from the object named buttonconfirm to
 * learn the popup's mode, and a confirm applies the gold change, updates units, rebuilds the
 * inventory list and saves.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ButtonBuyItem : MonoBehaviour
{
    public virtual void Start()
    {
        // Lookups go by scene object name and component type name; if an object is missing, Find
        // returns null and the GetComponent call on it throws.
        this.itemState = GameObject.Find("ItemState").GetComponent("ItemState") as ItemState;
        this.storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        this.inventory = GameObject.Find("All_Items").GetComponent("CheckInventory") as CheckInventory;
    }

    public virtual void Update()
    {
        // The touch check runs only while the GUITexture is shown, which is how a hidden button
        // stops answering.
        bool isEnabled = true;
        if (this.guiTexture.enabled == isEnabled && Input.touchCount > 0)
        {
            // Each touch that begins inside the texture starts its own coroutine, so two fingers
            // landing in the same frame start it twice.
            for (var i = 0; i < Input.touchCount; i++)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
                    this.StartCoroutine_Auto(this.TransitionScene());
            }
        }
        // Runs every frame whether or not a touch happened, so the total follows currentNumber and
        // the selected item as soon as either changes.
        this.ShowTotalPrice();
    }

    public virtual void OnMouseDown()
    {
        this.StartCoroutine_Auto(this.TransitionScene());
    }

    public virtual IEnumerator TransitionScene()
    {
        bool trueValue = true;
        // Flags are tested in the order confirm, cancel, increaseUnit, decreaseUnit, so a button
        // with several flags set acts only as the first one.
        if (this.enableConfirm)
        {
            // Confirm shows texture 1 for 0.1 s, then texture 0, as a press flash before acting;
            // activatebutton needs at least two textures.
            this.gameObject.guiTexture.texture = this.activatebutton[1];
            yield return new WaitForSeconds(0.1f);
            this.gameObject.guiTexture.texture = this.activatebutton[0];
            yield return new WaitForSeconds(0.25f);
            Debug.Log("Gold Left : " + this.itemState.gold);
            // GameObject.Find only returns active objects, so the popup is looked up here while it
            // is still shown, before any branch hides it.
            this.parentPopUp = GameObject.Find("PopUpPurchase");
            if (this.buyItem == true)
            {
                // Uses the totalPrice computed by ShowTotalPrice on the latest frame. Example:
                // price 30 and currentNumber 3 give 90; with 80 gold the popup closes and the
                // not-enough message shows, with 100 gold 10 remains.
                if (this.itemState.gold < this.totalPrice) 
                {
                    this.parentPopUp.SetActive(false);
                    this.NotEnoughRequirement();
                }
                else
                {
                    // Gold changes first, then units, then the inventory list is rebuilt from the
                    // new units, and Save runs only after both changes are in place.
                    this.itemState.gold -= this.totalPrice;
                    this.itemState.UpdateItemUnit(buy_sell.buy, ButtonBuyItem.currentNumber);
                    this.inventory.checkInventory();
                    this.storeData.Save();
                    Debug.Log("Gold Left : " + this.itemState.gold);
                    Debug.Log("Item Unit Buy : " + this.itemState.itemName[this.itemState.selectedItemID] + "  " + this.itemState.itemUnit[this.itemState.selectedItemID]);
                    // Resetting the shared selection and count makes the next popup start from
                    // item 0 and a quantity of zero.
                    this.itemState.selectedItemID = 0;
                    ButtonBuyItem.currentNumber = 0;
                    this.parentPopUp.SetActive(false);
                }
            }
            else
            {
                if (this.sellItem == true)
                {
                    // A sale is refused only when the held units are fewer than the requested
                    // count; selling exactly all held units goes through.
                    if (this.itemState.itemUnit[this.itemState.selectedItemID] < ButtonBuyItem.currentNumber)
                    {
                        this.parentPopUp.SetActive(false);
                        this.NotEnoughRequirement();
                    }
                    else
                    {
                        // Here totalPrice is the half-price sell total from ShowTotalPrice.
                        this.itemState.gold += this.totalPrice;
                        this.itemState.UpdateItemUnit(buy_sell.sell, ButtonBuyItem.currentNumber);
                        this.inventory.checkInventory();
                        this.storeData.Save();
                        Debug.Log("Gold Left : " + this.itemState.gold);
                        Debug.Log("Item Unit Sell : " + this.itemState.itemName[this.itemState.selectedItemID] + "  " + this.itemState.itemUnit[this.itemState.selectedItemID]);
                        this.itemState.selectedItemID = 0;
                        ButtonBuyItem.currentNumber = 0;
                        this.parentPopUp.SetActive(false);
                    }
                }
            }
        }
        else
        {
            if (this.enableCancel)
            {
                // Cancel shows the textures in the reverse order of confirm, index 0 and then
                // index 1.
                this.gameObject.guiTexture.texture = this.activatebutton[0];
                yield return new WaitForSeconds(0.1f);
                this.gameObject.guiTexture.texture = this.activatebutton[1];
                yield return new WaitForSeconds(0.25f);
                // Only for the purchase popup is Incre_Unit shown again; the sell path can hide it
                // once the count reaches the held units.
                if (this.parentPopUp.name == "PopUpPurchase")
                {
                    this.increButton = GameObject.Find("Incre_Unit");
                    this.increButton.guiTexture.enabled = true;
                }
                this.itemState.selectedItemID = 0;
                ButtonBuyItem.currentNumber = 0;
                // Only this instance's flags are cleared.
                this.buyItem = false;
                this.sellItem = false;
                this.parentPopUp.SetActive(false);
            }
            else
            {
                if (this.increaseUnit == true)
                {
                    // The mode comes from the component on the object named buttonconfirm, not
                    // from this instance's own flags.
                    var buttonBuyItem = GameObject.Find("buttonconfirm").GetComponent("ButtonBuyItem") as ButtonBuyItem;
                    if (buttonBuyItem.buyItem == trueValue)
                    {
                        // While buying there is no upper limit; each press adds one.
                        ButtonBuyItem.currentNumber++;
                        Debug.Log("Current Number : " + ButtonBuyItem.currentNumber);
                        this.ShowItemsUnit();
                    }
                    else
                    {
                        if (buttonBuyItem.sellItem == trueValue)
                        {
                            ButtonBuyItem.currentNumber++;
                            Debug.Log("Current Number : " + ButtonBuyItem.currentNumber);
                            this.ShowItemsUnit();
                            // While selling, the increase button hides itself once the count
                            // equals the held units: holding 4, the fourth press takes
                            // currentNumber to 4 and hides it, and a decrease shows it again.
                            if (ButtonBuyItem.currentNumber == this.itemState.itemUnit[this.itemState.selectedItemID])
                            {
                                this.gameObject.guiTexture.enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    if (this.decreaseUnit == true)
                    {
                        this.increButton = GameObject.Find("Incre_Unit");
                        // The count never goes below zero, and Incre_Unit is re-enabled only when
                        // a decrement actually happens.
                        if (ButtonBuyItem.currentNumber > 0)
                        {
                            ButtonBuyItem.currentNumber--;
                            this.increButton.guiTexture.enabled = true;
                        }
                        Debug.Log("Current Number : " + ButtonBuyItem.currentNumber);
                        this.ShowItemsUnit();
                    }
                }
            }
        }
    }

    public virtual void ShowTotalPrice()
    {
        // Buy uses the full item price and sell uses half with integer division, so price 25 sells
        // for 12 per unit and 3 units give 36. Nothing is updated when neither flag is set.
        if (this.buyItem == true)
        {
            this.showItemName.guiText.text = this.itemState.itemName[this.itemState.selectedItemID];
            this.itemPrice = this.itemState.itemPrice[this.itemState.selectedItemID];
            this.totalPrice = this.itemPrice * ButtonBuyItem.currentNumber;
            this.totalPriceText.guiText.text = "Total Price :         " + this.totalPrice;
            this.selectUnit.guiText.text = ButtonBuyItem.currentNumber.ToString();
        }
        else
        {
            if (this.sellItem == true)
            {
                this.showItemName.guiText.text = this.itemState.itemName[this.itemState.selectedItemID];
                this.itemPrice = this.itemState.itemPrice[this.itemState.selectedItemID] / 2;
                this.totalPrice = this.itemPrice * ButtonBuyItem.currentNumber;
                this.totalPriceText.guiText.text = "Total Price :         " + this.totalPrice;
                this.selectUnit.guiText.text = ButtonBuyItem.currentNumber.ToString();
            }
        }
    }

    public virtual void ShowItemsUnit()
    {
        this.selectUnit.guiText.text = ButtonBuyItem.currentNumber.ToString();
    }

    public virtual void NotEnoughRequirement()
    {
        // Sell is tested first; if neither flag is set, the popup opens with whatever text the
        // label already had.
        if (this.sellItem == true)
        {
            this.PopUpNotRequire.transform.Find("NotEnoughGold_text").gameObject.guiText.text = "Not Enough Items To Sell.";
        }
        else
        {
            if (this.buyItem == true)
            {
                this.PopUpNotRequire.transform.Find("NotEnoughGold_text").gameObject.guiText.text = "Not Enough Gold.";
            }
        }
        this.PopUpNotRequire.SetActive(true);
    }

    public virtual void Main()
    {
    }

    private ItemState itemState;

    private StoreData storeData;

    private CheckInventory inventory;

    private GameObject increButton;

    public bool increaseUnit;

    public bool decreaseUnit;

    public bool enableConfirm;

    public bool enableCancel;

    /// <summary>
    /// Nothing in this class sets these to true; cancel clears them, and ShowTotalPrice,
    /// TransitionScene and NotEnoughRequirement all branch on them.
    /// </summary>
    [HideInInspector]
    public bool buyItem;

    [HideInInspector]
    public bool sellItem;

    [NonSerialized]
    public static int currentNumber;

    /// <summary>
    /// Recomputed by ShowTotalPrice each frame and read by the confirm step.
    /// </summary>
    public int totalPrice;

    private int itemPrice;

    public Texture[] activatebutton;

    public GameObject selectUnit;

    public GameObject totalPriceText;

    public GameObject showItemName;

    public GameObject parentPopUp;

    public GameObject PopUpNotRequire;
}
/// <summary>
/// Passed to ItemState.UpdateItemUnit to tell a purchase from a sale.
/// </summary>
public enum buy_sell { buy, sell }
