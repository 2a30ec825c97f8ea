// The host's part for the game's first scene, the main page: the objects that Unity would load from
// the scene file and the prefabs, with the values set in the inspector.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class MainPage
{
    public const string Scene = "MainPage";

    /// <summary>Gives each named array field of c a new array of that length, as the inspector
    /// does: "a b 7, c 4" sizes a and b to 7 and c to 4.</summary>
    public static void Size(object c, string spec)
    {
        foreach (var group in spec.Split(','))
        {
            var words = group.Trim().Split(' ');
            int n = int.Parse(words[^1]);
            foreach (var name in words[..^1])
            {
                var f = c.GetType().GetField(name);
                f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), n));
            }
        }
    }

    /// <summary>A blank asset in every empty asset field of c, and in each slot of its asset arrays.</summary>
    public static void Assets(object c)
    {
        foreach (var f in c.GetType().GetFields())
        {
            Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (t != typeof(AudioClip) && t != typeof(Texture) && t != typeof(Font)) continue;
            if (f.FieldType.IsArray)
            {
                var a = (Array)f.GetValue(c);
                for (int i = 0; a != null && i < a.Length; i++) a.SetValue(Blank(t, f.Name + i), i);
            }
            else if (f.GetValue(c) == null) f.SetValue(c, Blank(t, f.Name));
        }
    }

    static UnityEngine.Object Blank(Type t, string name)
    {
        var asset = (UnityEngine.Object)Activator.CreateInstance(t);
        asset.name = name;
        return asset;
    }

    public static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>The script T on go (added if it has none), with its bool field of that name set, as
    /// the inspector's tick boxes choose what a button does.</summary>
    public static T Flag<T>(GameObject go, string flag) where T : Component
    {
        var c = go.GetComponent<T>() ?? go.AddComponent<T>();
        typeof(T).GetField(flag).SetValue(c, true);
        return c;
    }

    public static GUIText Label(string name, GameObject parent = null, bool active = true) =>
        Make(name, parent, active).AddComponent<GUIText>();

    /// <summary>The save keeper, "XmlStorage", with the arrays that StoreData's save holds.</summary>
    public static StoreData XmlStorage()
    {
        var store = Make("XmlStorage").AddComponent<StoreData>();
        Size(store, "unlockPoint lockMap 7, level 6, itemSlot skillSlot itemBatchLock skillBatchLock chaLock 4, " +
                    "superLevel100 superLevel200 superLevel300 superLevel400 3, potionAmount 50, " +
                    "skill_01_ID skill_02_ID skill_03_ID skill_04_ID leaderScore leaderName 10, weaponID 20, " +
                    "progressNPC completeNPC activeQuest activatedNPC npcSlot 21");
        store.playerLvl = 1;
        store.hitpoint = 100;
        store.manapoint = 50;
        return store;
    }

    /// <summary>The game's tables, "DataReader", in English.</summary>
    public static AllData DataReader()
    {
        var data = Make("DataReader").AddComponent<AllData>();
        Size(data, "unlockLevel companionName 4, mapName 7, potionPrice 50, skillName100 skillName200 skillName300 skillName400 " +
                   "skillDesc100 skillDesc200 skillDesc300 skillDesc400 skillPrice100 skillPrice200 skillPrice300 skillPrice400 3, " +
                   "npcName 21, potionTexture 50, saladinTexture anisaTexture duncanTexture tarikTexture 4");
        Assets(data);
        data.chosen_language = language.language_english;
        return data;
    }

    /// <summary>The sound prefab: the music and ambience players and every clip.</summary>
    public static GameObject SoundPrefab()
    {
        var root = Make("SoundPrefab");
        root.tag = "SoundManager";
        var sound = root.AddComponent<SoundManager>();
        Size(sound, "theme_music 7, battle_music 3");
        Assets(sound);
        sound.map_music = Make("map_music", root);
        sound.map_music.AddComponent<AudioSource>();
        sound.map_ambience = Make("map_ambience", root);
        sound.map_ambience.AddComponent<AudioSource>();
        return Host.Prefab(root);
    }

    /// <summary>A screen button: a GUITexture with its normal and pressed looks.</summary>
    public static GameObject Button(string name, float x, float y, GameObject parent = null, bool active = true)
    {
        var go = Make(name, parent, active);
        go.transform.position = new Vector3(x, y, 0);
        go.transform.localScale = new Vector3(0.1f, 0.1f, 1);
        go.AddComponent<GUITexture>();
        return go;
    }

    public static Texture[] Looks(string name) => new[] { new Texture { name = name + "_normal" }, new Texture { name = name + "_pressed" } };

    /// <summary>The login panel: email, Facebook, Google, skip and load-saved buttons (the sign-ins,
    /// skip and the email and load pages' logins show the start button, hidden until then), the login, register and load pages with their text fields and buttons, and "UploadFile".</summary>
    static void Login(GameObject start)
    {
        var panel = Make("LoginPanel");
        var floatText = Label("FloatText", null, false).gameObject;
        var warning = Make("WarningPopUp", null, false);
        Make("UploadFile").AddComponent<updownloadFile>();
        LoginScript Page(string name, params string[] flags)
        {
            var page = Make(name, null, false).AddComponent<LoginScript>();
            page.panel = panel;
            page.floatText = floatText;
            page.startButton = start;
            float y = 0.8f;
            foreach (var flag in flags)
            {
                var go = Button(flag, 0.5f, y -= 0.1f, page.gameObject);
                MonoBehaviour c = flag.EndsWith("box") ? Flag<TextField>(go, flag) : Flag<LoginPageButton>(go, flag);
                c.GetType().GetField("activatebutton").SetValue(c, Looks(flag));
                if (c is TextField field) field.login_page = page.gameObject;
            }
            return page;
        }
        var login = Page("LoginPage", "userbox", "passwordbox", "submitLogin", "cancelLogin", "registerLogin");
        login.registerPage = Page("RegisterPage", "reg_userbox", "reg_passwordbox", "reg_confirmbox", "submitRegister", "cancelRegister").gameObject;
        var load = Page("LoadPage", "userbox", "passwordbox", "submitLoad", "cancelLoad");
        load.loadSaved = true;
        float x = 0;
        foreach (var (name, flag, page) in new[] { ("EmailLogin", "normalLogin", login.gameObject), ("FacebookLogin", "fbLogin", start),
                 ("GoogleLogin", "googleLogin", start), ("SkipLogin", "skipLogin", start), ("LoadSavedLogin", "loadsavedLogin", load.gameObject) })
        {
            var click = Flag<LoginClick>(Button(name, x += 0.16f, 0.5f, panel), flag);
            click.page = page;
            click.panel = panel;
            click.floatText = floatText;
            click.warningPopUp = warning;
            click.callfbbutton = flag == "fbLogin";
        }
    }

    /// <summary>The main page: music, save, tables, fade, the login panel, the start, delete and quit controls and their labels.</summary>
    public static void Build()
    {
        XmlStorage();
        DataReader();
        Make("MainpageManager").AddComponent<MainpageManager>().soundPrefab = SoundPrefab();

        var fade = Button("FadingGeneric", 0.5f, 0.5f);
        var fading = fade.AddComponent<FadingGeneric>();
        fading.fadeOn = false; fading.fadeOff = true; fading.fadeGraphic = true;
        fade.guiTexture.color = new Color(0, 0, 0, 1);

        var start = Button("StartButton", 0.5f, 0.3f, null, false).AddComponent<GenericChangeScene>();
        start.activatebutton = Looks("start");
        start.sceneName = "WorldMap";
        start.enableFade = true;
        start.enableSound = true;
        Label("StartLabel", start.gameObject);
        var startLabel = start.gameObject.AddComponent<ButtonType>();
        startLabel.TextObject = start.transform.Find("StartLabel").gameObject;
        startLabel.chosen_button = buttontype.start;

        Login(start.gameObject);

        var delete = Button("DeleteButton", 0.9f, 0.1f).AddComponent<bh>();
        delete.activatebutton = Looks("delete");

        var quit = Make("PopUpQuit", null, false);
        Label("PopUpText", quit);
        var back = Make("AndroidBack").AddComponent<AndroidBack>();
        back.PopUpQuit = quit;
        back.PopUpText = quit.transform.Find("PopUpText").gameObject;
        back.enabled_quit = true;
    }
}
