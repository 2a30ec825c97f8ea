/*
 * Checks the gold shop and the in-app purchase screens by building their objects in code and
 * tapping them. InappTests covers an in-app pack that adds gold only once the billing bridge
 * answers paid, and a scene transfer button going both ways. ShopTests builds one shop per test in
 * its constructor: an item state of 99 items, three item buttons, page buttons, an inventory grid
 * cloned from a prefab, and a purchase popup with confirm and increment buttons. Each test then
 * sets the confirm mode, the gold or the owned units before the first frame, and the Buy helper
 * runs the whole select, open, count and confirm sequence.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MainPage;

public class InappTests : GameTest
{
    [Fact]
    public void PackAsksTheBridgeWhichAddsItsGoldOnlyWhenPaid()
    {
        // These are declared outside Build so the lambda can assign them and the test can reach
        // them afterwards.
        BillingBridge bridge = null; Inapp pack = null, okay = null;
        var store = Build(() =>
        {
            var menu = Make("InappMenu");
            var thanks = Make("PopUpThankYou", null, false);
            Label("purchaseValueInfo", thanks);
            bridge = Make("Bridge").AddComponent<BillingBridge>();
            pack = Button("Pack02", .5f, .5f, menu).AddComponent<Inapp>();
            okay = Button("Okay", .5f, .5f, thanks).AddComponent<Inapp>();
            foreach (var b in new[] { pack, okay })
            {
                // Both buttons share the bridge, the thank-you popup and the menu. Only their
                // flags set at 523 tell them apart.
                b.activatebutton = Looks(b.name); b.bridge = bridge.gameObject; b.popupThankYou = thanks; b.inappMenu = menu;
            }
            pack.item02 = okay.okay = true;
            // Slot 1 of the bridge's buyers is the pack marked item02.
            bridge.buyers[1] = pack.gameObject;
            Make("GoldMenu").AddComponent<GoldMenu>().goldtext = Label("GoldText").gameObject;
            return XmlStorage();
        });
        Host.Tap(pack.gameObject);
        Host.Run(0.4f);
        // Before AnswerPaid, tapping the pack leaves the starting 100 gold and shows no thank-you.
        Assert.Equal(100, store.gold);
        Assert.False(okay.popupThankYou.activeSelf);

        bridge.AnswerPaid();
        Host.Tap(pack.gameObject);
        Host.Run(0.4f);
        // Once paid, the same tap adds 5000: 100 + 5000 = 5100.
        Assert.Equal(5100, store.gold);
        Assert.Equal("5100", GameObject.Find("GoldText").guiText.text);
        Assert.Equal("5000 added.", GameObject.Find("purchaseValueInfo").guiText.text);
        // While the thank-you popup is open, the menu sits at y -2. Okay puts it back at 0.
        Assert.Equal(-2, pack.inappMenu.transform.position.y);
        Host.Tap(okay.gameObject);
        Host.Run(0.4f);
        Assert.False(okay.popupThankYou.activeSelf);
        Assert.Equal(0, pack.inappMenu.transform.position.y);
    }

    [Fact]
    public void SceneTransferGoesToTheLobbyAndToTheInAppScene()
    {
        // Each scene gets one Transfer button. back sets enableCancel, which leads to the lobby,
        // and otherwise enableInApp leads to the in-app scene.
        void Transfer(bool back)
        {
            var t = Button("Transfer", .1f, .1f).AddComponent<SceneTransfer>();
            (t.backLobby, t.inAppLevel, t.enableCancel, t.enableInApp) = ("Lobby", "InApp", back, !back);
        }
        Host.Scene("Lobby", () => Transfer(false));
        Host.Scene("InApp", () => Transfer(true));
        // Starting in InApp, the first tap must reach Lobby and the second must come back.
        Host.Open("InApp");
        Host.Tap(GameObject.Find("Transfer"));
        Assert.Equal("Lobby", Application.loadedLevelName);
        Host.Tap(GameObject.Find("Transfer"));
        Assert.Equal("InApp", Application.loadedLevelName);
    }
}

public class ShopTests : GameTest
{
    /// <summary>
    /// Fields are filled inside the Build lambda so each test can tap and inspect the same objects.
    /// </summary>
    ItemState state;
    ItemID_old item3, item6, item7;
    GameObject buy, popup, noSelect, highLight, warning, items, grid;
    ButtonBuyItem confirm, incre;
    GUIText name, descrip, price, unit, total, count;

    public ShopTests()
    {
        // xUnit makes a new instance per test, but statics outlive it, so the unit counters and
        // the item page are reset here to keep one test from leaking into the next.
        ButtonBuyItem.currentNumber = ButtonBuyItem_old.currentNumber = ButtonTranslate.itemPage = 0;
        Host.Build(() =>
        {
            XmlStorage();
            state = Make("ItemState").AddComponent<ItemState>();
            Size(state, "itemID itemTexture 99");
            Assets(state);
            // Each item's ID equals its slot, so ID n reads itemUnit[n] and itemTexture[n].
            for (int i = 0; i < 99; i++) state.itemID[i] = i;
            state.goldText = Label("GoldText").gameObject;
            Make("StorePanel");
            var info = Make("DisplayItemData");
            (name, descrip, price, unit) = (Label("ItemName_text", info), Label("ItemDescrip_text", info), Label("ItemPrice_text", info), Label("ItemUnit_text", info));
            highLight = Make("HighLight", null, false);
            items = Make("Items");
            ItemID_old Item(int id, int batch)
            {
                var item = Button("Item" + id, .1f * id, .5f, items).AddComponent<ItemID_old>();
                (item.itemID, item.batchID, item.highLight, item.oriSpot) = (id, batch, highLight, item.gameObject);
                Assets(item);
                return item;
            }
            (item3, item6, item7) = (Item(3, 0), Item(6, 0), Item(7, 1));
            foreach (var right in new[] { false, true })
            {
                var page = Button(right ? "Right" : "Left", right ? .9f : .1f, .2f).AddComponent<ButtonTranslate>();
                (page.enableRight, page.enableLeft, page.highLight, page.activatebutton) = (right, !right, highLight, Looks(page.name));
            }

            // The inventory grid clones this prefab once per owned item, as the grid test shows.
            // itemPic and ButtonSell are found by name under each clone.
            var prefab = Host.Prefab(Make("PlayerItems"));
            prefab.AddComponent<ItemID>();
            Button("itemPic", 0, 0, prefab);
            Button("ButtonSell", 0, 0, prefab);
            grid = Make("All_Items", Make("ScrollView"));
            grid.transform.parent.gameObject.AddComponent<UIScrollView>();
            grid.AddComponent<UIGrid>();
            grid.AddComponent<CheckInventory>().prefab = prefab;

            (popup, noSelect, warning) = (Make("PopUpPurchase", null, false), Make("PopUpNoSelect", null, false), Make("PopUpNotRequire", null, false));
            Label("NotEnoughGold_text", warning);
            var pop = Button("Buy", .5f, .1f).AddComponent<ButtonPopUp>();
            (buy, pop.PopUp, pop.noSelectItemPopUp) = (pop.gameObject, popup, noSelect);
            (total, count) = (Label("TotalPrice", popup), Label("Count", popup));
            ButtonBuyItem Choice(string label)
            {
                var b = Button(label, .5f, .5f, popup).AddComponent<ButtonBuyItem>();
                (b.activatebutton, b.selectUnit, b.totalPriceText, b.showItemName, b.PopUpNotRequire) = (Looks(label), count.gameObject, total.gameObject, total.gameObject, warning);
                return b;
            }
            (confirm, incre) = (Choice("buttonconfirm"), Choice("Incre_Unit"));
            // Whether confirm buys or sells is left to each test, through buyItem or sellItem.
            confirm.enableConfirm = incre.increaseUnit = true;
        });
    }

    /// <summary>
    /// Runs one full purchase. Increment is tapped units times, and Run(0.4f) gives the confirm's
    /// effects time to land.
    /// </summary>
    void Buy(int units, ItemID_old item)
    {
        Host.Tap(item.gameObject);
        Host.Tap(buy);
        for (int i = 0; i < units; i++) Host.Tap(GameObject.Find("Incre_Unit"));
        Host.Tap(GameObject.Find("buttonconfirm"));
        Host.Run(0.4f);
    }

    [Fact]
    public void SelectingAnItemMarksItAndShowsItsNamePriceAndCount()
    {
        // The first frame runs before the selection, so gold and the grid already reflect the
        // store.
        Host.Frame();
        Host.Tap(item3.gameObject);
        Assert.Equal(3, state.selectedItemID);
        Assert.Equal(item3.transform.position, highLight.transform.position);
        Assert.Equal(new[] { "Item3", "Description : Item3 Usage", "Price : 150", "Quantity in Bag : 0" }, new[] { name.text, descrip.text, price.text, unit.text });
        Assert.Equal("Gold : 100000", state.goldText.guiText.text);
    }

    [Fact]
    public void BuyWithNothingSelectedOpensTheNoSelectionPopUp()
    {
        Host.Tap(buy);
        Assert.True(noSelect.activeSelf);
        Assert.False(popup.activeSelf);
        Host.Tap(item3.gameObject);
        Host.Tap(buy);
        Assert.True(popup.activeSelf);
    }

    [Fact]
    public void BuyingTakesTheGoldAndAddsTheUnitsAndTooLittleGoldWarns()
    {
        confirm.buyItem = true;
        state.itemUnit[5] = 1;
        Host.Frame();
        Host.Tap(item3.gameObject);
        Host.Tap(buy);
        Host.Tap(incre.gameObject);
        Host.Tap(incre.gameObject);
        // Two units of item 3 at 150 each give 300.
        Assert.Equal(("2", "Total Price :         300"), (count.text, total.text));
        Host.Tap(confirm.gameObject);
        Host.Run(0.4f);
        // 100000 - 300 = 99700. Confirming also clears the selection back to 0.
        Assert.Equal((99700, 2, 0), (state.gold, state.itemUnit[3], state.selectedItemID));
        Assert.False(popup.activeSelf);
        // The grid lists owned items by ID, 3 before the preset 5, 200 units apart.
        Assert.Equal(new[] { (3, 0f), (5, 200f) }, grid.transform.Cast<Transform>().Select(e => (e.GetComponent<ItemID>().itemID, e.localPosition.x)));

        state.gold = 100;
        // With 100 gold, one unit at 150 is refused: gold and units stay as they were and the
        // warning opens.
        Buy(1, item3);
        Assert.Equal((100, 2), (state.gold, state.itemUnit[3]));
        Assert.True(warning.activeSelf);
        Assert.Equal("Not Enough Gold.", warning.transform.Find("NotEnoughGold_text").guiText.text);
    }

    [Fact]
    public void SellingGivesBackHalfThePriceUpToTheUnitsOwned()
    {
        confirm.sellItem = true;
        state.itemUnit[3] = 2;
        Host.Frame();
        Assert.Equal(1, grid.transform.childCount);
        Host.Tap(item3.gameObject);
        Host.Tap(buy);
        Host.Tap(incre.gameObject);
        Host.Tap(incre.gameObject);
        // Two owned units is the cap, so the second tap disables the increment look.
        Assert.False(incre.guiTexture.enabled);
        // Selling pays half price: 2 × 75 = 150.
        Assert.Equal("Total Price :         150", total.text);
        Host.Tap(confirm.gameObject);
        Host.Run(0.4f);
        Assert.Equal((100150, 0), (state.gold, state.itemUnit[3]));
        // Selling the last units removes item 3's entry from the grid.
        Assert.Equal(0, grid.transform.childCount);
    }

    [Fact]
    public void InventoryGridListsOneEntryPerOwnedItem()
    {
        (state.itemUnit[2], state.itemUnit[5]) = (1, 4);
        Host.Frame();
        var entries = grid.transform.Cast<Transform>().ToList();
        // Item 5 is the second entry, so its picture must be itemTexture[5].
        Assert.Equal(new[] { 2, 5 }, entries.Select(e => e.GetComponent<ItemID>().itemID));
        Assert.Same(state.itemTexture[5], entries[1].Find("itemPic").guiTexture.texture);
        Assert.True(entries[1].Find("ButtonSell").guiTexture.enabled);
    }

    [Fact]
    public void PageButtonsTurnThePagesWithinTheirRange()
    {
        Host.Tap(item3.gameObject);
        // Each page moves the items by -0.93. Right stops at page 2, so the third tap changes
        // nothing, and Left returns to page 1.
        foreach (var (button, page, x) in new[] { ("Right", 1, -.93f), ("Right", 2, -1.86f), ("Right", 2, -1.86f), ("Left", 1, -.93f) })
        {
            Host.Tap(GameObject.Find(button));
            Host.Run(0.4f);
            Assert.Equal((page, x), (ButtonTranslate.itemPage, System.MathF.Round(items.transform.position.x, 2)));
        }
        // Turning a page drops the selection: the highlight hides and the name clears.
        Assert.False(highLight.activeSelf);
        Assert.Equal("", name.text);
    }

    [Fact]
    public void OlderShopBuysAndItsBatchUnlocksAtTenUnitsOfItem6()
    {
        var old = Build(() =>
        {
            var p = Make("PopUpOld", null, false);
            ButtonBuyItem_old Choice(string label)
            {
                var b = Button(label, .5f, .5f, p).AddComponent<ButtonBuyItem_old>();
                (b.selectUnit, b.totalPriceText, b.showItemName, b.parentPopUp, b.PopUpCancel, b.HighLigh) = (count.gameObject, total.gameObject, total.gameObject, p, warning, highLight);
                return b;
            }
            Choice("buttonconfirm").enableConfirm = Choice("Incre_Unit").increaseUnit = true;
            return p;
        });
        // Swaps the older popup in, so the Buy button now opens it instead of the newer one.
        buy.GetComponent<ButtonPopUp>().PopUp = old;
        Host.Frame();
        Host.Tap(item7.gameObject);
        // Item 7 is in locked batch 1, so it shows no price, only the unlock requirement.
        Assert.Equal(("Item7", "", "\nPlease obtain 10 units of Item6\nto unlock items"), (name.text, price.text, descrip.text));

        Buy(10, item6);
        // Ten units at 300 cost 3000, leaving 97000. Batch 1 unlocks while batch 2 stays locked.
        Assert.Equal((97000, 10, "locked"), (state.gold, state.itemUnit[6], state.batch[2]));
        Assert.Equal("unlocked", state.batch[1]);
        // Once unlocked, item 7's texture becomes its own normal look.
        Assert.Same(item7.activatebutton, item7.guiTexture.texture);
        Host.Tap(item7.gameObject);
        Assert.Equal("Price : 350", price.text);

        state.gold = 100;
        // At 100 gold, item 7's price of 350 is refused and the warning opens.
        Buy(1, item7);
        Assert.Equal((100, 0), (state.gold, state.itemUnit[7]));
        Assert.True(warning.activeSelf);
    }
}
