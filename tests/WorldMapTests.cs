/*
 * Drives the world map scene and the world stage buttons through taps and simulated time, and
 * checks what each choice shows, writes to the save file and loads. WorldMapTests builds one map
 * manager in its constructor, with two town buttons, one challenge button, and the pop-up and
 * switch buttons, then runs one frame. Each of its tests taps through that same scene.
 * WorldStageTests builds two stage buttons that share one array of seven pop-ups.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static MainPage;

public class WorldMapTests : GameTest
{
    readonly WorldMapManager map;

    /// <summary>
    /// Adds a bttnmapselect to a new button with its looks, and lets set choose the button's role
    /// before it is returned.
    /// </summary>
    static bttnmapselect MapButton(string name, GameObject parent, Action<bttnmapselect> set)
    {
        var b = Button(name, 0.5f, 0.5f, parent).AddComponent<bttnmapselect>();
        b.activatebutton = Looks(name);
        set(b);
        return b;
    }

    public WorldMapTests()
    {
        map = Build(() =>
        {
            XmlStorage();
            DataReader();
            UnityEngine.Object.Instantiate(SoundPrefab());
            Button("FadingGeneric", 0.5f, 0.5f).AddComponent<FadingGeneric>().fadeGraphic = true;
            var m = Make("WorldMapManager").AddComponent<WorldMapManager>();
            m.popUpConfirm = Make("PopUpConfirm", null, false);
            m.mapTitle = Label("MapTitle").gameObject;
            m.mapView = new[] { Make("Towns"), Make("Challenges", null, false) };
            // The second test shows the quest is picked by map ID less one: Challenge3 has mapID 3
            // and saves endless2.
            m.challengeQuest = new[] { "endless0", "endless1", "endless2" };
            var indicator = Make("MapIndicator");
            // set runs inside MapButton at once, so each lambda reads the id of its own pass. The
            // buttons sit at x 0.1 and 0.2, so the indicator check in the first test can tell them
            // apart.
            for (int id = 1; id <= 2; id++)
                MapButton("Map" + id, m.mapView[0], b =>
                {
                    b.mapID = id; b.enableSelectMap = true; b.mapIndicator = indicator;
                    b.mapText = Label("Text" + id, b.gameObject).gameObject;
                    b.transform.position = new Vector3(0.1f * id, 0.5f, 0);
                });
            MapButton("Challenge3", m.mapView[1], b => { b.mapID = 3; b.enableChallengeMap = true; });
            MapButton("Go", null, b => b.enablePopUp = true);
            MapButton("Yes", m.popUpConfirm, b => b.enableConfirm = true);
            MapButton("No", m.popUpConfirm, b => b.enableCancel = true);
            MapButton("ToTowns", null, b => b.enableSwitch01 = true);
            MapButton("ToChallenges", null, b => b.enableSwitch02 = true);
            return m;
        });
        // Runs one frame before any test, so each test starts after the scene's first update,
        // which the first test's label and colour checks read.
        Host.Frame();
    }

    [Fact]
    public void SelectAnUnlockedMapConfirmAndGoToItsTown()
    {
        var title = map.mapTitle.guiText;
        Assert.Equal("Damascus Market", Host.Find("Text1").guiText.text);
        Assert.Equal("Locked", Host.Find("Text2").guiText.text);
        Assert.Equal(Color.black, Host.Find("Map2").guiTexture.color);
        // Map2 is shown as locked, and tapping it leaves the title empty.
        Tap("Map2");
        Assert.Equal("", title.text);

        Tap("ToChallenges");
        Assert.False(Host.Find("Towns").activeSelf);
        Tap("Challenge3");
        Assert.Equal("Desert", title.text);
        Tap("ToTowns");
        Assert.True(Host.Find("Towns").activeSelf);
        Assert.False(Host.Find("Challenges").activeSelf);

        Tap("Map1");
        Assert.Equal("Damascus Market", title.text);
        Assert.Equal(Host.Find("Map1").transform.position, Host.Find("MapIndicator").transform.position);
        Assert.Equal("theme_music0", GameObject.Find("SoundManager").GetComponent<SoundManager>().map_music.audio.clip.name);

        Tap("Go");
        Assert.True(map.popUpConfirm.activeSelf);
        Tap("No");
        Assert.False(map.popUpConfirm.activeSelf);
        Tap("Go");
        Tap("Yes");
        // The choice is in the save file as soon as Yes is tapped, but the scene change needs the
        // further second of run time below.
        Assert.Contains("<CurrentMapID>1</CurrentMapID>", File.ReadAllText(SaveFile));
        Host.Run(1);
        Assert.Equal("Town01_Market", Application.loadedLevelName);
    }

    [Fact]
    public void ConfirmedChallengeMapGoesToBattlePreparationWithItsQuest()
    {
        Tap("ToChallenges");
        Tap("Challenge3");
        Tap("Go");
        Tap("Yes");
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<ChosenQuest>endless2</ChosenQuest>", xml);
        Assert.Contains("<CurrentBattleMap>scene_03type", xml);
        Assert.Contains("<CurrentMapID>3</CurrentMapID>", xml);
        Host.Run(1);
        Assert.Equal("BattlePreparationScene", Application.loadedLevelName);
    }
}

public class WorldStageTests : GameTest
{
    [Fact]
    public void StageButtonOpensItsPopUpAndConfirmLoadsItsPage()
    {
        var popups = new GameObject[7];
        ButtonWorldStage Stage(string name) => Build(() =>
        {
            // The ??= makes the seven pop-ups only on the first Stage call, so both buttons point
            // at the same array. Only Stage0 is made with true passed.
            for (int i = 0; i < 7; i++) popups[i] ??= Make("Stage" + i, null, i == 0);
            var b = Button(name, 0.5f, 0.5f).AddComponent<ButtonWorldStage>();
            b.GameStagePopUp = popups;
            b.activatebutton = Looks(name);
            b.pushsound = new AudioClip { name = "push" };
            return b;
        });
        var open = Stage("Open");
        open.StagePopOut_button = true;
        open.Stagelevel = 3;
        var go = Stage("Go");
        go.confirmbutton = true;
        go.pagename = "Stage3";

        Host.Tap(open.gameObject);
        Host.Run(0.2f);
        // Stagelevel 3 leaves popups[2] as the only one shown, so the level counts from 1.
        Assert.Equal(new[] { false, false, true, false, false, false, false }, Array.ConvertAll(popups, p => p.activeSelf));
        Host.Tap(go.gameObject);
        Host.Run(0.5f);
        // Confirm keeps the open pop-up shown and loads pagename only after further time.
        Assert.True(popups[2].activeSelf);
        Host.Run(1);
        Assert.Equal("Stage3", Application.loadedLevelName);
    }
}
