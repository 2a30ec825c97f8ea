/*
 * Builds the stat screen and the battle preparation scene by hand and drives them with taps, drags
 * and collision messages. Press makes a button with component T and its activatebutton look. Entry
 * makes a draggable skill or potion with a home spot and a buy button, and Prepare assembles the
 * whole preparation scene from these. The stat test follows points being spent, taken back,
 * cancelled, confirmed into the store and save, and reset. The preparation test covers locks,
 * character choice, slot filling, buying and starting the battle.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static MainPage;

public class PrepTests : GameTest
{
    /// <summary>A plain object for each empty GameObject field of c.</summary>
    static void Fill(Component c)
    {
        // GetFields returns only public fields; fields already set are left alone, and each new
        // object takes the field's name so tests can find it, as chaSelectFX is found later.
        foreach (var f in c.GetType().GetFields())
            if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null) f.SetValue(c, Make(f.Name));
    }

    /// <summary>
    /// T must have a public field named activatebutton, or GetField returns null and SetValue
    /// throws; set runs after that field is assigned.
    /// </summary>
    static T Press<T>(string name, float x, float y, Action<T> set, GameObject parent = null, bool active = true) where T : Component
    {
        var b = Button(name, x, y, parent, active).AddComponent<T>();
        b.GetType().GetField("activatebutton").SetValue(b, Looks(name));
        set(b);
        return b;
    }

    [Fact]
    public void StatScreenAddsTakesBackCancelsConfirmsAndResets()
    {
        StoreData store = null;
        Host.Build(() =>
        {
            store = XmlStorage();
            // Stat 0 starts at hpRegen 2 and stat 2 at baseDamage 12, with one point to spend and
            // one reset potion.
            store.hpRegen = 2; store.baseDamage = 12; store.statpoint = 1; store.playerLvl = 3; store.pot_reset = 1;
            var detail = Make("StatDetail").AddComponent<StatDetail>();
            Size(detail, "statsName statDisplay 4");
            for (int i = 0; i < 4; i++) detail.statDisplay[i] = Label("Stat" + i).gameObject;
            detail.statPointText = Label("Points").gameObject;
            Label("Text_Level");
            var saved = Make("PopUpSaved", null, false);
            var reset = Make("PopUpReset", null, false);
            Label("Text_Reset", reset);
            Press<ButtonReset>("Yes", .4f, .5f, b => { b.enableYes = true; b.parentPopUp = reset; }, reset);
            var noPot = Make("PopUpNoPot", null, false);
            Press<ButtonStat>("add0", .1f, .5f, b => b.enableAdd = true);
            Press<ButtonStat>("minus0", .2f, .5f, b => b.enableMinus = true);
            Press<ButtonStat>("add2", .1f, .3f, b => { b.enableAdd = true; b.statID = 2; });
            Press<ButtonStat>("cancel", .3f, .1f, b => b.enableCancel = true);
            Press<ButtonStat>("confirm", .5f, .1f, b => { b.enableConfirm = true; b.popUpConfirm = saved; });
            Press<ButtonStat>("buttonreset", .7f, .1f, b => { b.enableReset = true; b.popUpConfirm = reset; b.popUpNoPot = noPot; });
        });
        Host.Frame();
        var stats = Find<StatDetail>("StatDetail").stats;
        // Trace: the first add0 spends the only point (2 to 3), the second finds none; minus0
        // returns it and add2 spends it (12 to 13); minus0 again cannot take stat 0 below its
        // saved 2.
        Host.Tap(Host.Find("add0"));
        Host.Tap(Host.Find("add0"));
        Assert.Equal((3, 0), (stats[0], StatDetail.statPoint));
        Assert.Equal("Stat Points Left : 0", Host.Find("Points").guiText.text);
        Host.Tap(Host.Find("minus0"));
        Host.Tap(Host.Find("add2"));
        Assert.Equal((2, 13, 0), (stats[0], stats[2], StatDetail.statPoint));
        Host.Tap(Host.Find("minus0"));
        Assert.Equal((2, 0), (stats[0], StatDetail.statPoint));
        // Cancel undoes unconfirmed changes: stat 2 back to 12, the point back to 1.
        Host.Tap(Host.Find("cancel"));
        Host.Run(0.4f);
        Assert.Equal((12, 1), (stats[2], StatDetail.statPoint));

        Host.Tap(Host.Find("add0"));
        // Confirm writes the spent point to the store and save, so the later cancel keeps stat 0
        // at 3.
        Host.Tap(Host.Find("confirm"));
        Host.Run(0.4f);
        Assert.True(Host.Find("PopUpSaved").activeSelf);
        Assert.Equal((3, 0), (store.hpRegen, store.statpoint));
        Assert.Contains("<statpoint>0</statpoint>", File.ReadAllText(SaveFile));
        Host.Tap(Host.Find("cancel"));
        Host.Run(0.4f);
        Assert.Equal((3, 0), (stats[0], StatDetail.statPoint));

        // Reset with Yes sets the stats to 0, 0, 10 and 100, gives 15 points and uses the only
        // reset potion; a second reset shows the no-potion pop-up instead.
        Host.Tap(Host.Find("buttonreset"));
        Host.Run(0.4f);
        Host.Tap(Host.Find("Yes"));
        Host.Run(0.4f);
        Assert.Equal(new[] { 0, 0, 10, 100 }, stats);
        Assert.Equal((15, 0), (store.statpoint, store.pot_reset));
        Assert.Contains("<statpoint>15</statpoint>", File.ReadAllText(SaveFile));
        Assert.False(Host.Find("PopUpReset").activeSelf);
        Host.Tap(Host.Find("buttonreset"));
        Host.Run(0.4f);
        Assert.True(Host.Find("PopUpNoPot").activeSelf);
        Assert.False(Host.Find("PopUpReset").activeSelf);
    }

    [Fact]
    public void MenuDragScrollsTheListAsFarAsTheMouseMoved()
    {
        Host.Scene("Prepare", Prepare);
        Host.Open("Prepare");
        var list = Make("List");
        var menu = Button("Menu", 0, 0).AddComponent<DragUIObject>();
        (menu.dragMenu, menu.dragObject, menu.scrollView, menu.verticalMin, menu.verticalMax) = (true, false, list, -1, 1);
        Host.Drag(menu.gameObject, new Vector3(0, 18));
        menu.SendMessage("OnMouseDrag");
        // The list moves by the mouse distance as a fraction of screen height: 18 pixels up on a
        // 900-pixel-high screen moves it 0.02.
        Assert.Equal(18f / Screen.height, list.transform.position.y, 4);
    }

    /// <summary>
    /// Each entry gets a collider, a texture named after it so slot textures compare by name, a
    /// home object at its start that it must return to after a drop, and a buy button pointing back
    /// at it.
    /// </summary>
    static DragUIObject Entry(string name, float y, string tag, bool skill)
    {
        var go = Button(name, .8f, y);
        go.tag = tag;
        go.AddComponent<BoxCollider>();
        go.guiTexture.texture = new Texture { name = name };
        var e = go.AddComponent<DragUIObject>();
        (e.dragObject, e.scrollView, e.originalPos) = (true, go, Make(name + "Home"));
        e.originalPos.transform.position = go.transform.position;
        e.skillText = e.itemText = Label(name + "Text").gameObject;
        e.buyBttn = Press<BttnBuyPotion>(name + "Buy", .9f, y, b => (b.mainObject, b.potionMode, b.skillMode) = (go, !skill, skill)).gameObject;
        return e;
    }

    static void Prepare()
    {
        var store = XmlStorage();
        // 1000 gold pays for the 400 skill upgrade and one 400 potion but not a second potion.
        store.gold = 1000; store.playerLvl = 7; store.CurrentBattleMap = "Battle01"; store.superLevel100[0] = 2;
        DataReader();
        var manager = Make("BattlePrepareManager").AddComponent<BattlePrepareManager>();
        manager.soundPrefab = SoundPrefab();
        manager.chaPotrait = new GameObject[4];
        var fx = Make("CameraFX").AddComponent<PrepareSceneFX>();
        fx.levelUpFX = Make("levelUpFX");
        fx.levelUpFX.AddComponent<ParticleSystem>();
        fx.warningFX = Make("warningFX");
        fx.warningFX.AddComponent<ParticleSystem>();
        fx.warningText = Label("warningText").gameObject;
        fx.warningText.guiText.enabled = false;
        fx.warningBG = Button("warningBG", .5f, .5f);
        fx.chaSelectPivot = new GameObject[4];
        fx.levelUpPivot = new GameObject[3];
        var slots = Make("SlotManager").AddComponent<SlotManager>();
        Size(slots, "slotUsed slotObject slotItemUsed slotItemObject 4");
        var locks = Make("LockManager").AddComponent<LockManager>();
        locks.totalbatch = 4;
        locks.levelToUnlock = new int[4];
        locks.lockTexture = new Texture { name = "lock" };
        locks.chaSlot = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            manager.chaPotrait[i] = Make("Potrait" + i);
            fx.chaSelectPivot[i] = Make("ChaPivot" + i);
            fx.chaSelectPivot[i].transform.position = new Vector3(i, 0, 5);
            if (i < 3) fx.levelUpPivot[i] = Make("SkillPivot" + i);
            // set is called inside Press before the loop moves on, so each button gets its own i
            // even though every closure shares the one for variable.
            locks.chaSlot[i] = Press<ButtonSwapChaSkill>("Cha" + i, .1f + .1f * i, .9f, b => b.slot = i).gameObject;
            slots.slotObject[i] = Button("Skill" + (i + 1), .2f + .1f * i, .2f);
            slots.slotItemObject[i] = Button("Item" + (i + 1), .2f + .1f * i, .1f);
            slots.slotObject[i].tag = "Skills";
            slots.slotItemObject[i].tag = "Inventory";
            slots.slotObject[i].AddComponent<BoxCollider>();
            slots.slotItemObject[i].AddComponent<BoxCollider>();
        }
        foreach (var g in new[] { fx.warningText, fx.warningBG }) g.AddComponent<FadingGeneric>().fadeOn = false;
        Fill(fx);
        var marker = Make("indicator_cha");
        foreach (var c in locks.chaSlot) c.GetComponent<ButtonSwapChaSkill>().indicator = marker;
        (locks.itemSlot, locks.weaponSlot) = (slots.slotItemObject, slots.slotObject);
        slots.slotText = Label("slotText").gameObject;
        slots.BattleBttn = Press<ButtonSlotConfirm>("BattleBttn", .9f, .9f, b => b.enabledPopUp = true).gameObject;
        slots.slotConfirmBttn = Press<ButtonSlotConfirm>("Confirm", .5f, .5f, b => b.enabledConfirm = true, null, false).gameObject;
        Fill(slots);
        var fade = Button("FadingGeneric", .5f, .5f).AddComponent<FadingGeneric>();
        fade.fadeOn = false; fade.fadeGraphic = true;
        foreach (var name in new[] { "Camera", "indicator_slot", "indicator_page" }) Make(name);

        var batch = new DragUIObject[3];
        // Three skill entries, IDs 101 to 103, stacked downward from y 0.8; batch 1 also holds the
        // potion and batch 4 is empty.
        for (int i = 0; i < 3; i++) (batch[i] = Entry("Skill10" + (i + 1), .8f - .1f * i, "Skills", true)).skillID = 101 + i;
        var potion = Entry("Potion1", .3f, "Inventory", false);
        (potion.itemID, potion.enabledItem, potion.enabledSkill) = (1, true, false);
        locks.batchLock01 = new[] { batch[0].gameObject, potion.gameObject };
        locks.batchLock02 = new[] { batch[1].gameObject };
        locks.batchLock03 = new[] { batch[2].gameObject };
        locks.batchLock04 = new GameObject[0];
    }

    static void DragOnto(string entry, string slot)
    {
        var e = Host.Find(entry);
        var s = Host.Find(slot).transform.position;
        // Slot positions are screen fractions, so they are scaled by the screen size to give the
        // drag target in pixels.
        Host.Drag(e, new Vector3(s.x * Screen.width, s.y * Screen.height));
        Assert.Equal(s.x, e.transform.position.x, 3);
        // The drop is signalled by a collision with the slot's collider; 0.2 later the entry must
        // be back at its home.
        e.SendMessage("OnCollisionEnter", new Collision { collider = Host.Find(slot).collider });
        Host.Run(0.2f);
        Assert.Equal(Host.Find(entry + "Home").transform.position, e.transform.position);
    }

    [Fact]
    public void PreparationPicksLocksFillsSlotsBuysAndGoesToBattle()
    {
        Host.Scene("Prepare", Prepare);
        Host.Open("Prepare");
        Host.Run(1.1f);
        var store = Find<StoreData>("XmlStorage");
        var slots = Find<SlotManager>("SlotManager");
        // Skill103 is locked and cannot be dragged while Skill102 can; item slot 3 and skill slot
        // 4 are locked, and the saved batch locks read false, false, true, true.
        Assert.False(Find<DragUIObject>("Skill103").dragObject);
        Assert.Equal("lock", Host.Find("Skill103").guiTexture.texture.name);
        Assert.True(Find<DragUIObject>("Skill102").dragObject);
        Assert.Equal("lock", Host.Find("Item3").guiTexture.texture.name);
        Assert.False(Host.Find("Skill4").collider.enabled);
        Assert.True(Host.Find("Skill2").collider.enabled);
        Assert.Equal(new[] { false, false, true, true }, store.skillBatchLock);

        // Choosing Cha2 moves the indicator to it, places chaSelectFX at ChaPivot2's (2, 0, 5) and
        // shows only that portrait.
        var cha = Host.Find("Cha2");
        Host.Tap(cha);
        Host.Run(0.6f);
        Assert.Equal(cha.transform.position, Host.Find("indicator_cha").transform.position);
        Assert.Equal(new Vector3(2, 0, 5), Host.Find("chaSelectFX").transform.position);
        Assert.True(Host.Find("Potrait2").activeSelf);
        Assert.False(Host.Find("Potrait0").activeSelf);

        // Dropping the same skill on slot 1 then slot 2 moves it: slot 1 goes back to 0 with no
        // texture and slot 2 holds 102.
        DragOnto("Skill102", "Skill1");
        DragOnto("Skill102", "Skill2");
        Assert.Equal((0, 102), (slots.slotUsed[0], slots.slotUsed[1]));
        Assert.Null(Host.Find("Skill1").guiTexture.texture);
        Assert.Equal("Skill102", Host.Find("Skill2").guiTexture.texture.name);

        // Gold trace: 1000 minus 400 for the upgrade to level 3 leaves 600, the potion leaves 200,
        // and a second potion is refused with the warning shown.
        Assert.EndsWith("Level 2\n400g to upgrade", Host.Find("Skill101Text").guiText.text);
        Tap("Skill101Buy");
        Assert.Equal((600, 3), (store.gold, store.superLevel100[0]));
        Tap("Potion1Buy");
        Assert.Equal((200, 1), (store.gold, store.potionAmount[1]));
        Assert.Contains("<gold>200</gold>", File.ReadAllText(SaveFile));
        Assert.False(Host.Find("warningText").guiText.enabled);
        Tap("Potion1Buy");
        Assert.Equal((200, 1), (store.gold, store.potionAmount[1]));
        Assert.True(Host.Find("warningText").guiText.enabled);

        DragOnto("Potion1", "Item1");
        Assert.Equal(1, slots.slotItemUsed[0]);

        // Confirming loads Battle01 and saves the slots; index 1 appears in the save as
        // skillSlot02.
        Tap("BattleBttn");
        Host.Tap(Host.Find("Confirm"));
        Host.Run(1.3f);
        Assert.Equal("Battle01", Application.loadedLevelName);
        Assert.Equal((102, 1), (store.skillSlot[1], store.itemSlot[0]));
        Assert.Contains("<skillSlot02>102</skillSlot02>", File.ReadAllText(SaveFile));
    }
}
