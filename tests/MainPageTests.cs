/*
 * Checks the main page once login is skipped, plus three groups built around single components.
 * The main page tests cover a sound manager that stays one instance across reloads, the start
 * button's press, fade and scene change, the back key's quit pop-up and a label's text. FadeTests
 * and SoundTests build a fading button and label, or a copy of the sound prefab, and run the
 * clock. SaveTests reopens the page to check the first-time save, a round trip through a restart
 * and the delete button.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainPageTests : GameTest
{
    /// <summary>
    /// StartButton exists only after SkipLogin is tapped, so the constructor checks both states
    /// before each test.
    /// </summary>
    public MainPageTests()
    {
        OpenMainPage();
        Assert.Null(GameObject.Find("StartButton"));
        Host.Tap(GameObject.Find("SkipLogin"));
        Assert.NotNull(GameObject.Find("StartButton"));
        Host.Frame();
    }

    [Fact]
    public void SoundManagerIsMadeOnceSurvivesLoadingAndPlaysTheMainMusic()
    {
        var sound = Find<SoundManager>("SoundManager");
        Assert.Equal("mainpage_music", sound.map_music.audio.clip.name);
        Assert.True(sound.map_music.audio.isPlaying);
        Assert.False(sound.map_ambience.activeSelf);

        // Reopening the scene must leave one object tagged SoundManager, the same instance as
        // before.
        Host.Open(MainPage.Scene);
        Host.Frame();
        Assert.Single(GameObject.FindGameObjectsWithTag("SoundManager"));
        Assert.Same(sound, Find<SoundManager>("SoundManager"));
    }

    [Fact]
    public void StartButtonFlashesFadesAndLoadsItsScene()
    {
        var fade = GameObject.Find("FadingGeneric");
        // The opening fade must finish, leaving its texture disabled, before the tap.
        Host.Run(6);
        Assert.False(fade.guiTexture.enabled);
        var start = GameObject.Find("StartButton");
        Host.Tap(start);
        // Timeline after the tap: pressed texture at once; normal texture and ding at 0.2; fade on
        // but still on the main page at 0.7; WorldMap at 1.7, with the button gone and the sound
        // manager kept.
        Assert.Equal("start_pressed", start.guiTexture.texture.name);
        Host.Run(0.2f);
        Assert.Equal("start_normal", start.guiTexture.texture.name);
        Assert.Equal("confirm_ding", GameObject.Find("One shot audio").audio.clip.name);
        Host.Run(0.5f);
        Assert.True(fade.GetComponent<FadingGeneric>().fadeOn);
        Assert.True(fade.guiTexture.enabled);
        Assert.Equal(MainPage.Scene, Application.loadedLevelName);
        Host.Run(1);
        Assert.Equal("WorldMap", Application.loadedLevelName);
        Assert.Null(GameObject.Find("StartButton"));
        Assert.NotNull(GameObject.Find("SoundManager"));
    }

    [Fact]
    public void AndroidBackKeyOpensTheQuitPopUp()
    {
        var quit = Host.Find("PopUpQuit");
        Assert.False(quit.activeSelf);
        // KeyCode.Escape is what Unity reports for the Android back key.
        Host.Key(KeyCode.Escape);
        Assert.True(quit.activeSelf);
        Assert.Equal("Quit Game", quit.transform.Find("PopUpText").guiText.text);
    }

    [Fact]
    public void ButtonLabelShowsTheTextOfItsTypeInTheChosenLanguage()
    {
        Assert.Equal("START", GameObject.Find("StartLabel").guiText.text);
    }
}

public class FadeTests : GameTest
{
    [Fact]
    public void FadingInLeavesTheGraphicAndTheTextShown()
    {
        var (graphic, text) = Build(() => (MainPage.Button("Fade", .5f, .5f).AddComponent<FadingGeneric>(),
                                           MainPage.Label("FadeText").gameObject.AddComponent<FadingGeneric>()));
        (graphic.fadeGraphic, text.fadeText) = (true, true);
        Host.Run(6);
        foreach (var shown in new GUIElement[] { graphic.guiTexture, text.guiText })
        {
            // The range lets alpha end slightly above 1 and still pass.
            Assert.InRange(shown.color.a, 1, 1.02f);
            Assert.True(shown.enabled);
        }
    }
}

public class SoundTests : GameTest
{
    [Fact]
    public void MapMusicPlaysTheMapsThemeAndFadesIn()
    {
        var sound = (SoundManager)Object.Instantiate(Build(MainPage.SoundPrefab).GetComponent<SoundManager>());
        // Volume starts at 0 so the fade-in can be measured: between 0.2 and 0.4 after 0.3, then
        // held at exactly 0.6 with fadeIn cleared.
        sound.map_music.audio.volume = 0;
        sound.PlayMapMusic(3);
        Assert.Equal("theme_music2", sound.map_music.audio.clip.name);
        Assert.True(sound.map_music.audio.isPlaying);
        Assert.True(sound.map_ambience.activeSelf);
        Host.Run(0.3f);
        Assert.InRange(sound.map_music.audio.volume, 0.2f, 0.4f);
        Host.Run(1);
        Assert.Equal(0.6f, sound.map_music.audio.volume);
        Assert.False(sound.fadeIn);
    }

    [Fact]
    public void SoundEffectPlaysItsClipOnceAndGoesWhenItEnds()
    {
        var sound = (SoundManager)Object.Instantiate(Build(MainPage.SoundPrefab).GetComponent<SoundManager>());
        // The clip length is cut to 0.5 so running 0.6 passes its end and the one-shot object must
        // be gone.
        sound.reward_kaching.length = 0.5f;
        sound.PlayRewardKachingSfx();
        var shot = GameObject.Find("One shot audio");
        Assert.Equal("reward_kaching", shot.audio.clip.name);
        Assert.True(shot.audio.isPlaying);
        Host.Run(0.6f);
        Assert.Null(GameObject.Find("One shot audio"));
    }
}

public class SaveTests : GameTest
{
    /// <summary>
    /// Returns the Store of this start so a test can hold it across Host.Reset and compare it with
    /// the instance from the next start.
    /// </summary>
    StoreData Start()
    {
        OpenMainPage();
        return Store;
    }

    [Fact]
    public void FirstStartWritesTheSaveWithTheFirstTimeValues()
    {
        Start();
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<firsttime>true</firsttime>", xml);
        Assert.Contains("<storyTold>-1</storyTold>", xml);
        Assert.Contains("<gold>100</gold>", xml);
        Assert.Contains("<lockMap01>false</lockMap01>", xml);
        Assert.Contains("<lockMap07>true</lockMap07>", xml);
    }

    [Fact]
    public void WhatSaveWritesIsReadBackOnTheNextStart()
    {
        var store = Start();
        store.gold = 777;
        store.potionAmount[3] = 4;
        store.activeQuest[20] = "scene20_quest1";
        store.lockMap[2] = false;
        store.OpenAllStage();

        Host.Reset();
        Host.Echo = false;
        var again = Start();
        // A different instance holding the same values shows the data came back from the file.
        Assert.NotSame(store, again);
        Assert.Equal(777, again.gold);
        Assert.Equal(4, again.potionAmount[3]);
        Assert.Equal("scene20_quest1", again.activeQuest[20]);
        Assert.False(again.lockMap[2]);
        Assert.True(again.lockMap[3]);
        Assert.Equal(-1, again.storyTold);
        Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, again.level);
    }

    [Fact]
    public void DeleteButtonRemovesTheSave()
    {
        Start();
        Assert.True(File.Exists(SaveFile));
        var delete = GameObject.Find("DeleteButton");
        Host.Tap(delete);
        // By 0.2 after the tap the texture has switched and the save file no longer exists.
        Assert.Equal("delete_normal", delete.guiTexture.texture.name);
        Host.Run(0.2f);
        Assert.Equal("delete_pressed", delete.guiTexture.texture.name);
        Assert.False(File.Exists(SaveFile));
    }
}
