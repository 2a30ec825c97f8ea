// The host's part for the town and the battle: the objects Unity would load from those scenes and
// their prefabs, with the values the inspector holds.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using static MainPage;

public static class Scenes
{
    /// <summary>A screen object with the parts the scripts read off inspector-linked objects.</summary>
    public static GameObject Part(string name, GameObject parent = null, bool active = true)
    {
        var go = Make(name, parent, active);
        go.AddComponent<GUITexture>();
        go.AddComponent<GUIText>();
        go.AddComponent<TextMesh>();
        go.AddComponent<Animation>();
        go.AddComponent<ParticleSystem>();
        return go;
    }

    /// <summary>Links every empty GameObject and ParticleSystem field of c that the inspector shows to a new part under it.</summary>
    public static T Fill<T>(T c, bool active = false) where T : Component
    {
        foreach (var f in c.GetType().GetFields().Where(f => f.GetValue(c) == null && !f.IsDefined(typeof(HideInInspector), false)))
            if (f.FieldType == typeof(GameObject)) f.SetValue(c, Part(f.Name, c.gameObject, active));
            else if (f.FieldType == typeof(ParticleSystem)) f.SetValue(c, Part(f.Name, c.gameObject, active).particleSystem);
        return c;
    }

    /// <summary>The button script T on go, acting on that flag, with its normal and pressed looks.</summary>
    static T Press<T>(GameObject go, string flag) where T : Component
    {
        var button = Flag<T>(go, flag);
        typeof(T).GetField("activatebutton").SetValue(button, Looks(flag));
        return button;
    }

    /// <summary>"" in each empty string field of c and each empty slot of its string arrays, as Unity's serializer holds them.</summary>
    public static T Strings<T>(T c)
    {
        foreach (var f in c.GetType().GetFields())
            if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
            else if (f.GetValue(c) is string[] a) for (int i = 0; i < a.Length; i++) a[i] ??= "";
        return c;
    }

    static string Source(string file)
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "Game.slnx"))) dir = dir.Parent;
        return File.ReadAllText(Path.Combine(dir.FullName, "src", file));
    }

    /// <summary>"QuestDialogue": the dialogue tables, sized as the inspector holds them (as many
    /// entries as AllQuestDialogue fills), and the story actors of DialogueNpc.</summary>
    public static AllQuestDialogue QuestDialogue()
    {
        var go = Make("QuestDialogue");
        var all = go.AddComponent<AllQuestDialogue>();
        Size(all, "npcName totalQuest 21");
        string src = Source("AllQuestDialogue.cs");
        int Count(string pattern) => Regex.Matches(src, pattern).Select(m => int.Parse(m.Groups[1].Value) + 1).DefaultIfEmpty(0).Max();
        Chat[] Chats(string prefix) => Enumerable.Range(0, Count(prefix + @"\[(\d+)\]"))
            .Select(i => Strings(new Chat { dialogue = new string[Count(prefix + $@"\[{i}\]\.dialogue\[(\d+)\]")] })).ToArray();
        all.NpcOverall = Enumerable.Range(0, 21).Select(n => Strings(new Npc
        {
            questSummary = new string[Count($@"NpcOverall\[{n}\]\.questSummary\[(\d+)\]")],
            NpcReward = new int[Count($@"NpcOverall\[{n}\]\.NpcReward\[(\d+)\]")],
            NpcLog = new string[Count($@"NpcOverall\[{n}\]\.NpcLog\[(\d+)\]")],
            NpcObjective = new string[Count($@"NpcOverall\[{n}\]\.NpcObjective\[(\d+)\]")],
            QuestDialogue = Chats($@"NpcOverall\[{n}\]\.QuestDialogue"),
            RewardDialogue = Chats($@"NpcOverall\[{n}\]\.RewardDialogue"),
        })).ToArray();
        all.StoryDialogue = Chats("StoryDialogue");
        Strings(all);

        var actors = go.AddComponent<DialogueNpc>();
        actors.npcPivot = Enumerable.Range(0, 30).Select(i => Make("Pivot" + i, go, false)).ToArray();
        actors.npcPrefab = actors.npcPivot.Select(p => { var a = Make("Actor", p); a.AddComponent<Animation>(); return a; }).ToArray();
        actors.npcEmotion = new string[30];
        Strings(actors);
        actors.npcPosition = Enumerable.Range(0, 5).Select(i => Make("Marker" + i, go)).ToArray();
        return all;
    }

    /// <summary>The hero as the town has it: controller, motor, character and quest tracker.</summary>
    public static GameObject TownHero()
    {
        var hero = Make("SaladinMain");
        hero.AddComponent<Animation>();
        hero.AddComponent<CharacterController>();
        hero.AddComponent<ChaMotor>();
        hero.AddComponent<ChaAttack>();
        hero.AddComponent<ChaSystem>();
        Size(hero.AddComponent<QuestTracker>(), "activeQuest 21");
        return Host.Prefab(hero);
    }

    /// <summary>A town NPC giving the quests of npcID, standing at x, z.</summary>
    public static QuestGiver Npc(int npcID, int mapID, float x, float z)
    {
        var npc = Make("Npc" + npcID);
        npc.tag = "NPC";
        npc.transform.position = new Vector3(x, 0, z);
        npc.AddComponent<Animation>();
        npc.AddComponent<Renderer>();
        npc.AddComponent<BoxCollider>();
        npc.AddComponent<CharacterController>();
        npc.AddComponent<ChaMotor>();
        npc.AddComponent<ChaAttack>();
        npc.AddComponent<ChaSystem>();
        npc.AddComponent<NpcChaController>();
        npc.AddComponent<randomAnimationSpeed>();
        var giver = Fill(npc.AddComponent<QuestGiver>());
        giver.npcID = npcID;
        giver.mapID = mapID;
        return giver;
    }

    /// <summary>The camera of the town and the battle, looking down on the spawn point.</summary>
    public static GameObject Camera()
    {
        var cam = Make("GameCameraTopDown");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 10, -7);
        cam.transform.rotation = Quaternion.Euler(55, 0, 0);
        cam.AddComponent<UnityEngine.Camera>();
        cam.AddComponent<ChaTopdownController>().enabled = false;
        cam.AddComponent<OrbitCamObj>().enabled = false;
        return cam;
    }

    /// <summary>What every map has: the save, the tables, the dialogue, the camera, the hero's spawn point
    /// and the story camera.</summary>
    static void Map(Vector3 spawn)
    {
        XmlStorage();
        DataReader();
        QuestDialogue();
        Camera();
        Make("PlayerSpawner").transform.position = spawn;
        Make("Story Camera");
    }

    /// <summary>A town: its map, the hero's spawn point, three NPCs of the map, the teleporter and the managers with their buttons.</summary>
    public static GameControlTown Town(int mapID)
    {
        Map(new Vector3(2, 0, 1));
        Make("Alert Camera");
        Make("ArrowIndicator");
        Make("LockManagerTown").AddComponent<LockManagerTown>();
        var pop = Fill(Make("PopUpManager").AddComponent<PopUpManager>());
        foreach (var (part, flag) in new[] { (pop.questButtonYes, "enableYes"), (pop.questButtonNo, "enableNo"), (pop.questButtonNext, "enableNext"),
                 (pop.questButtonNextStory, "enableNextStory"), (pop.questButtonReward, "enableReward"), (pop.questRewardNext, "enableRewardNext") })
            Press<PopUpButton>(part, flag).parentPopUp = pop.questPopUp;
        var log = Fill(Make("QuestLogManager").AddComponent<QuestLogManager>());
        foreach (var (part, flag) in new[] { (log.buttonClose, "enableClose"), (log.buttonAbandone, "enableAbandone"),
                 (log.buttonNextRight, "enableNextRight"), (log.buttonNextLeft, "enableNextLeft"), (log.buttonBattle, "enableBattle") })
            Press<QuestLogButton>(part, flag);
        foreach (var next in new[] { log.buttonNextRight, log.buttonNextLeft }) { next.transform.parent = log.buttonBackground.transform; next.SetActive(true); }
        log.npcButton = Enumerable.Range(0, 21).Select(i => Part("NpcButton" + i, log.questPage, false)).ToArray();
        for (int i = 0; i < 21; i++) Press<QuestLogButton>(log.npcButton[i], "enableQuestPage").questPageID = i;
        Size(log, "rewardValue npcProgressSlot questText questProgress questReward completedLog 21");
        log.npcIDSlot = Enumerable.Range(0, 21).ToArray();
        var teleporter = Make("Teleporter");
        teleporter.transform.position = new Vector3(2, 0, -1);
        teleporter.AddComponent<Renderer>();
        teleporter.AddComponent<BoxCollider>();
        var gate = teleporter.AddComponent<TeleporterNPC>();
        gate.nameTag = Part("nameTag", teleporter);
        gate.bubbleFX = Part("bubbleFX", teleporter);

        var town = Make("GameManagerTown");
        town.AddComponent<GUITexture>();
        var control = Fill(town.AddComponent<GameControlTown>());
        control.mapID = mapID;
        control.playerPrefab = TownHero();
        control.soundPrefab = SoundPrefab();
        for (int i = 0; i < 3; i++) Npc(3 * (mapID - 1) + i, mapID, 3 * i - 3, 4);
        return control;
    }

    /// <summary>A fighter: controller, motor, character, attack target and stats.</summary>
    static CharacterStats Fighter(string name, string tag)
    {
        var go = Make(name);
        go.tag = tag;
        go.AddComponent<Animation>();
        go.AddComponent<CharacterController>();
        go.AddComponent<ChaMotor>();
        go.AddComponent<ChaAttack>();
        go.AddComponent<ChaSystem>();
        return go.AddComponent<CharacterStats>();
    }

    /// <summary>The battle's hero: its sword with the combo trigger and its auto-target trigger.</summary>
    public static CharacterStats BattleHero()
    {
        var hero = Fighter("SaladinBattle", "Untagged");
        hero.gameObject.AddComponent<ChaHeroDie>();
        hero.PrimaryWeaponDistance = 2;
        var sword = Make("Sword", hero.gameObject);
        sword.AddComponent<AudioSource>();
        sword.AddComponent<MultiHit>().slashFX = Part("slashFX", sword);
        Make("AutoTarget", hero.gameObject).AddComponent<AutoattackTrigger>().player = hero.gameObject;
        Host.Prefab(hero.gameObject);
        return hero;
    }

    /// <summary>An enemy that chases and hits the Player, and drops its one loot item when it dies.</summary>
    public static CharacterStats Enemy(string name, GameObject loot)
    {
        var enemy = Fighter(name, "Enemy");
        enemy.HP = 30;
        enemy.BaseDamage = 5;
        enemy.EXPgive = 20;
        enemy.GOLDgive = 15;
        enemy.gameObject.AddComponent<AiChaController>().DistanceMoveTo = 10;
        var die = enemy.gameObject.AddComponent<ChaEnemyDie>();
        die.ItemDropAfterDead = new[] { loot };
        die.percentageDrop = new[] { 100 };
        Host.Prefab(enemy.gameObject);
        return enemy;
    }

    /// <summary>A gold pickup: the trigger sits under the parent that goes when it is picked up.</summary>
    public static GameObject GoldLoot()
    {
        var loot = Make("GoldLoot");
        var pick = Make("Pickup", loot).AddComponent<itempickup>();
        pick.typeGold = true;
        pick.valueGold = 25;
        return Host.Prefab(loot);
    }

    /// <summary>The quest prefab Resources holds under questName: kill maxScore enemies.</summary>
    public static ObjectiveManager Quest(string questName, int npcID, int questID, int maxScore)
    {
        var objective = Strings(Make(questName).AddComponent<ObjectiveManager>());
        objective.npcID = npcID;
        objective.questID = questID;
        objective.modeAmount = objective.singleVictory = objective.winAmount = true;
        objective.maxScore = maxScore;
        Host.Resource(questName, Host.Prefab(objective.gameObject));
        return objective;
    }

    /// <summary>A battle map: managers, HUD, counters, one spawner of enemy and the quest in Resources.</summary>
    public static GameControl Battle(GameObject enemy)
    {
        Map(new Vector3(0, 0, 0));
        Fill(Make("PopUpManager").AddComponent<PopUpManager>());

        var ui = Make("InterfaceManager");
        var move = ui.AddComponent<UImove>();
        move.upperUI = Make("UpperUI", ui);
        move.lowerUI = Make("LowerUI", ui);
        var face = Fill(ui.AddComponent<InterfaceManager>());
        face.effectPivot = Enumerable.Range(0, 8).Select(i => Make("Pivot" + i, ui)).ToArray();
        face.textWarning.AddComponent<FadingGeneric>();
        Size(Fill(face.leaderboardPrefab.AddComponent<Leaderboard>()), "playerName playerScore 10");

        for (int i = 1; i <= 4; i++)
        {
            var skill = Fill(Make("Skill0" + i, move.lowerUI).AddComponent<ButtonSkill>(), true);
            skill.gameObject.AddComponent<GUITexture>();
            skill.forSlot = i;
            skill.activatebutton = Looks("skill" + i);
            skill.cooldownBar = Make("cooldownBar", skill.gameObject).transform;
            skill.lockTexture = new Texture { name = "locked" };
            var item = Fill(Make("ItemSlot" + (i - 1), move.lowerUI).AddComponent<ButtonItem>(), true);
            item.gameObject.AddComponent<GUITexture>();
            item.slotID = i - 1;
            item.activatebutton = Looks("item" + i);
            item.lockTexture = new Texture { name = "locked" };
        }
        foreach (var name in new[] { "healthtext", "manatext", "healthbar_character", "manabar_character", "redhealthWarning" })
            Part(name, move.upperUI);
        var crit = Part("CritCounter", move.upperUI);
        crit.AddComponent<ScaleUpDown>().textPrefab = crit;
        Fill(Make("ExperienceCounter").AddComponent<ExperienceCounter>(), true).expBar = Make("expBar").transform;
        Fill(Make("GoldCounter").AddComponent<GoldCounter>(), true);

        var spawner = Make("Spawner");
        spawner.transform.position = new Vector3(0, 0, 6);
        spawner.AddComponent<Renderer>();
        var spawn = spawner.AddComponent<SpawnEnemy>();
        spawn.Objectman = new[] { enemy };
        spawn.enemyCount = 1;
        spawn.timeSpawn = 1;

        var manager = Make("GameManager");
        manager.AddComponent<GUITexture>();
        var control = Fill(manager.AddComponent<GameControl>());
        control.playerPrefab = BattleHero().gameObject;
        control.soundPrefab = SoundPrefab();
        control.clearAllPrefab = Host.Prefab(Make("ClearAll"));
        return control;
    }
}
