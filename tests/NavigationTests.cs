/*
 * Builds small scenes by hand and drives their navigation: click buttons that open, swap and close
 * pop-ups or quit, a back key that pauses behind a pop-up or loads another scene, a back-to-town
 * button that fades before loading, and a battle quit menu. DebugPanelTests opens a battle with
 * debug panels attached and presses their buttons through Host.Button. It checks stats, gold,
 * potions, enemy spawning, save deletion, death, revival, victory and quest choosers that reload
 * the battle. It also covers town panels that set quest state, weapons placed in the hands and the
 * points of a drawn curve.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static MainPage;

public class NavigationTests : GameTest
{
    [Fact]
    public void MenuButtonsOpenGoBackCloseQuitLoadAndBackKeyPausesOrGoesBack()
    {
        GameObject menu = null, options = null, pause = null;
        Host.Build(() =>
        {
            // With CurrentMapID set to 4, BackTown later loads Town04_Port.
            XmlStorage().CurrentMapID = 4;
            menu = Make("Menu", null, false);
            options = Make("Options", null, false);
            pause = Make("PopUpQuit", null, false);
            // Given enabled_backPopUp here, the back key opens the quit pop-up with its text and
            // pauses; the WorldMap handler below gets enabled_back and loads a scene instead.
            var back = Flag<AndroidBack>(Make("AndroidBack"), "enabled_backPopUp");
            (back.PopUpQuit, back.PopUpText) = (pause, Label("PopUpText", pause).gameObject);
            Flag<GenericClick>(Button("Resume", .5f, .5f, pause), "closePopUp").popUp = pause;
            Flag<BackTownButton>(Button("BackTown", .5f, .3f, pause), "enableFade").activatebutton = Looks("town");
            Button("FadingGeneric", .5f, .5f).AddComponent<FadingGeneric>();
            // All three buttons share menu as popUp and options as targetPopUp; the flag alone
            // decides whether a tap shows the menu, swaps it for options or quits.
            foreach (var flag in new[] { "openPopUp", "backButton", "quitgame" })
            {
                var c = Flag<GenericClick>(Button(flag, .1f, .1f), flag);
                (c.popUp, c.targetPopUp) = (menu, options);
            }
        });
        Host.Tap(GameObject.Find("openPopUp"));
        Assert.True(menu.activeSelf);
        Host.Tap(GameObject.Find("backButton"));
        Assert.False(menu.activeSelf);
        Assert.True(options.activeSelf);
        Host.Tap(GameObject.Find("quitgame"));
        Assert.True(Host.QuitCalled);

        // Escape sets timeScale to 0 while the pop-up is up, and Resume restores 1.
        Host.Key(KeyCode.Escape);
        Assert.True(pause.activeSelf);
        Assert.Equal("Back to previous scene?", pause.transform.Find("PopUpText").guiText.text);
        Assert.Equal(0, Time.timeScale);
        Host.Tap(GameObject.Find("Resume"));
        Assert.False(pause.activeSelf);
        Assert.Equal(1, Time.timeScale);

        // BackTown restores time at once, the fade is on by 0.2, and the town is loaded 1 later.
        Host.Key(KeyCode.Escape);
        Host.Tap(GameObject.Find("BackTown"));
        Assert.Equal(1, Time.timeScale);
        Host.Run(0.2f);
        Assert.True(GameObject.Find("FadingGeneric").GetComponent<FadingGeneric>().fadeOn);
        Host.Run(1);
        Assert.Equal("Town04_Port", Application.loadedLevelName);

        // WorldMap gets a back handler whose loadlevel is MainPage.Scene, so Escape there returns
        // to the main page.
        Host.Scene("WorldMap", () => Flag<AndroidBack>(Make("AndroidBack"), "enabled_back").loadlevel = Scene);
        Host.Build(() => Flag<GenericClick>(Button("Map", .1f, .1f), "stageSelect").stageName = "WorldMap");
        Host.Tap(GameObject.Find("Map"));
        Assert.Equal("WorldMap", Application.loadedLevelName);
        Host.Key(KeyCode.Escape);
        Assert.Equal(Scene, Application.loadedLevelName);
    }

    [Fact]
    public void BattleQuitMenuOpensClosesAndGoesToTheMarket()
    {
        // The chosen quest and its entry are set after the scene opens and before the clock runs.
        Host.Scene("scene_01type1", () => Scenes.Battle(Scenes.Enemy("Soldier", Scenes.GoldLoot()).gameObject));
        Host.Open("scene_01type1");
        Store.ChosenQuest = "scene0_quest0";
        Scenes.Quest("scene0_quest0", 0, 0, 5);
        var face = Find<InterfaceManager>("InterfaceManager");
        Flag<ButtonPopUpGeneric>(face.buttonQuitMenu, "enableOpenQuitMenu");
        Flag<ButtonPopUpGeneric>(face.buttonClose, "enableClose");
        Flag<ButtonPopUpGeneric>(face.buttonSceneSelect, "enableChangeScene");
        face.buttonQuitMenu.SetActive(true);
        Host.Run(1.2f);

        Host.Tap(face.buttonQuitMenu);
        Assert.True(face.popupGeneric.activeSelf);
        Assert.Equal(Find<AllData>("DataReader").textQuitGame, face.textGeneric.guiText.text);
        // Closing hides the pop-up and the scene-select button; reopening the quit menu brings the
        // pop-up back, and scene select then loads Town01_Market.
        Host.Tap(face.buttonClose);
        Assert.False(face.popupGeneric.activeSelf);
        Assert.False(face.buttonSceneSelect.activeSelf);
        Host.Tap(face.buttonQuitMenu);
        Assert.True(face.popupGeneric.activeSelf);
        Host.Tap(face.buttonSceneSelect);
        Assert.Equal("Town01_Market", Application.loadedLevelName);
    }
}

public class DebugPanelTests : GameTest
{
    const string BattleScene = "scene_01type1";

    static void Battle()
    {
        Scenes.Battle(Scenes.Enemy("Soldier", Scenes.GoldLoot()).gameObject);
        Scenes.Fill(Make("Debug").AddComponent<TestSaladinStats>(), true);
        Make("Rotation").AddComponent<TestRotation>().hitvalue = 1000;
        Make("QuestChooser").AddComponent<test>();
    }

    StoreData OpenBattle()
    {
        Host.Scene(BattleScene, Battle);
        Host.Open(BattleScene);
        var store = Find<StoreData>("XmlStorage");
        store.ChosenQuest = "scene0_quest0";
        // Registers scene0_quest0, scene1_quest2 and scene2_quest2, the quests the chooser test
        // can land on.
        foreach (var (n, q) in new[] { (0, 0), (1, 2), (2, 2) }) Scenes.Quest($"scene{n}_quest{q}", n, q, 5);
        Host.Run(3.2f);
        return store;
    }

    [Fact]
    public void SaladinPanelChangesStatsAddsGoldAndPotionsSwitchesSpawningDeletesTheSaveAndCallsVictory()
    {
        var store = OpenBattle();
        var panel = Find<TestSaladinStats>("Debug");
        var hero = GameObject.FindWithTag("Player").GetComponent<CharacterStats>();
        Assert.False(SpawnEnemy.Enabled);
        Host.Button("StartEn");
        Assert.True(SpawnEnemy.Enabled);
        Host.Button("StopEn");
        Assert.False(SpawnEnemy.Enabled);

        // Values are read first so the checks are relative: with HPmax 500 and damage 20 the hero
        // must end at 600 and 30, and the panel's third line must read Dmg : 30.
        int hpMax = hero.HPmax, damage = hero.BaseDamage;
        Host.Button("Hack!");
        Host.Button("HP+100");
        Host.Button("Dg+10");
        Host.Button("BACK");
        Assert.Equal(hpMax + 100, hero.HPmax);
        Assert.Equal(damage + 10, hero.BaseDamage);
        Assert.Equal($"HP : {hero.HP}\nSP : {hero.SP}\nDmg : {damage + 10}\nLvl : {hero.LEVEL}", panel.statsText.guiText.text);

        // Gold must reach the save file at once; DelXML then removes that file.
        Host.Button("Gold");
        Assert.Contains($"<gold>{store.gold}</gold>", File.ReadAllText(SaveFile));
        Host.Button("DelXML");
        Assert.False(File.Exists(SaveFile));

        Host.Button("Potions");
        var pot = Find<ButtonItem>("ItemSlot0");
        // Pot1 adds 10 to slot 0, so 3 becomes 13, and the slot's text shows the new count.
        int before = pot.amountItem;
        Host.Button("Pot1");
        Assert.Equal(before + 10, pot.amountItem);
        Assert.Equal("" + pot.amountItem, pot.cooldowntext.guiText.text);
        Host.Button("BACK");

        Host.Button("Die");
        Assert.Equal(0, hero.HP);
        Assert.True(hero.chadeath);
        Host.Button("Revive");
        Host.Run(1.1f);
        Assert.Equal((100, false), (hero.HP, hero.chadeath));

        // Victory marks completeNPC[0] as 1, disables the hero's controller and spawns a ClearAll
        // clone.
        Host.Button("Victory");
        Assert.Equal(1, store.completeNPC[0]);
        Assert.False(hero.GetComponent<CharacterController>().enabled);
        Assert.NotNull(GameObject.Find("ClearAll(Clone)"));
    }

    [Fact]
    public void QuestChoosersStoreTheChosenQuestAndReloadTheBattle()
    {
        OpenBattle();
        Host.Button("Menu");
        Host.Button("Npc02");
        // Choosing scene1_quest2 reloads the battle with npcID 1 and questID 2.
        Host.Button("scene1_quest2");
        Host.Run(3.2f);
        Assert.Equal(BattleScene, Application.loadedLevelName);
        var quest = Find<ObjectiveManager>("ObjectiveManager");
        Assert.Equal((1, 2), (quest.npcID, quest.questID));
        Host.Button("Quest");
        // Two presses of + before Re-Quest end on scene2_quest2, and the reloaded ObjectiveManager
        // has npcID 2.
        Host.Button("+");
        Host.Button("+");
        Host.Button("Re-Quest");
        Host.Run(1.2f);
        Assert.Equal("scene2_quest2", Store.ChosenQuest);
        Assert.Equal(2, Find<ObjectiveManager>("ObjectiveManager").npcID);
    }

    [Fact]
    public void TownPanelsSetQuestStatesAndResetTheStory()
    {
        var store = Build(() =>
        {
            Make("StoryHack").AddComponent<TownStoryHack>();
            Make("Chat").AddComponent<testChat>();
            return XmlStorage();
        });
        Host.Frame();
        store.storyTold = 3;
        // RewardDialogue then sets index 1 to progress 2, complete 3 and activated; the save
        // writes index 1 as progressNPC02.
        Host.Button("+npcID");
        Host.Button("+questID");
        Host.Button("+questID");
        Host.Button("RewardDialogue");
        Assert.Equal((2, 3, true), (store.progressNPC[1], store.completeNPC[1], store.activatedNPC[1]));
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<progressNPC02>2</progressNPC02>", xml);
        Host.Button("ResetStory");
        Assert.Equal(-1, store.storyTold);
        Assert.Contains("<storyTold>-1</storyTold>", File.ReadAllText(SaveFile));
    }

    [Fact]
    public void WeaponsGoIntoTheHandsAndTheCurveIsDrawn()
    {
        WeaponManager weapons = null;
        setcurve curve = null;
        Host.Build(() =>
        {
            XmlStorage();
            var hero = Make("Saladin");
            weapons = Scenes.Fill(hero.AddComponent<WeaponManager>(), true);
            weapons.weaponParentR.transform.position = new Vector3(1, 1, 0);
            weapons.weaponPrefab = new[] { Host.Prefab(Make("Sword")), Host.Prefab(Make("Shield")) };
            curve = Scenes.Fill(Make("Curve").AddComponent<setcurve>(), true);
            curve.end.transform.position = new Vector3(4, 0, 0);
            curve.middle.transform.position = new Vector3(2, 4, 0);
        });
        // Equipping right twice must still leave one Sword clone under the right parent, placed at
        // the parent's (1, 1, 0).
        Host.Button("EquipRight");
        Host.Button("EquipRight");
        Host.Button("EquipLeft");
        Assert.Equal(new[] { "Sword(Clone)" }, weapons.weaponParentR.transform.Cast<Transform>().Select(t => t.name));
        Assert.Equal(new Vector3(1, 1, 0), weapons.currentWeaponR.transform.position);
        Assert.Same(weapons.weaponParentL.transform, weapons.currentWeaponL.transform.parent);
        Assert.Equal("Shield(Clone)", weapons.currentWeaponL.name);

        var line = curve.GetComponent<LineRenderer>();
        // The expected points are the quadratic Bézier through the origin, middle (2, 4, 0) and
        // end (4, 0, 0) at t = 0, 0.25, 0.5, 0.75 and 1; at t = 0.25, 2·0.75·0.25·(2, 4) +
        // 0.25²·(4, 0) gives (1, 1.5).
        Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(1, 1.5f, 0), new Vector3(2, 2, 0), new Vector3(3, 1.5f, 0), new Vector3(4, 0, 0) }, line.positions);
    }
}
