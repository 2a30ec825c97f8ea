/*
 * Exercises the battle HUD and the battle's end through the host: skill and item buttons, victory
 * and game over screens, revive, and the endless map's waves and leaderboard. Battle loads the
 * battle scene with a soldier of chosen damage and experience. It lets each test set the store
 * before the quest is made, then returns the game control, store and quest. Armed builds on Battle
 * by filling each skill button with a Super prefab for its slot and running past the opening
 * cooldown. Results are read from the store, the HUD texts and the save file, so saving is checked
 * along with the state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static MainPage;

public class HudTests : GameTest
{
    /// <summary>A super's prefab: its text, a damaging hit zone and an animated strike that shakes the camera.</summary>
    static GameObject Super(int slot)
    {
        var skill = Make("Super");
        var super = skill.AddComponent<SuperAttack>();
        // forSlot ties the prefab to the button index it is handed to in Armed; superID is 1 for
        // every slot.
        super.forSlot = slot;
        super.superID = 1;
        super.gotDamage = super.gotAnimation = true;
        super.skillImage = Looks("super");
        super.animateObj = Make("Strike", skill);
        super.animateObj.AddComponent<Animation>();
        super.attackanimation = new AnimationClip { name = "attack" };
        super.hitFX = Host.Prefab(Make("hitFX"));
        super.textFX = Make("textFX");
        super.textFX.AddComponent<FloatText>().worldText = Scenes.Part("worldText", super.textFX);
        // textFX becomes a prefab only after its FloatText and worldText are attached.
        Host.Prefab(super.textFX);
        super.colliderSuper = Make("HitZone", skill);
        super.colliderSuper.AddComponent<BoxCollider>();
        super.colliderSuper.AddComponent<SuperAttackCollider>().parentPrefab = skill;
        return Host.Prefab(skill);
    }

    /// <summary>The battle map with the enemy of the battle test, the store set by the test.</summary>
    static (GameControl, StoreData, ObjectiveManager) Battle(Action<StoreData> set, int enemyDamage = 5, int enemyExp = 20)
    {
        // The builder runs when the scene opens, so the enemy's damage and experience are set
        // inside it.
        Host.Scene("scene_01type1", () =>
        {
            var enemy = Scenes.Enemy("Soldier", Scenes.GoldLoot());
            (enemy.BaseDamage, enemy.EXPgive) = (enemyDamage, enemyExp);
            Scenes.Battle(enemy.gameObject);
        });
        Host.Open("scene_01type1");
        var store = Find<StoreData>("XmlStorage");
        store.ChosenQuest = "scene0_quest0";
        set(store);
        return (Find<GameControl>("GameManager"), store, Scenes.Quest("scene0_quest0", 0, 0, 1));
    }

    /// <summary>The hero's sword kills the first enemy (the host sends the trigger).</summary>
    static void KillEnemy()
    {
        Until(() => GameObject.FindWithTag("Enemy"), 8);
        var enemy = GameObject.FindWithTag("Enemy");
        Host.Frame();
        GameObject.FindWithTag("Player").transform.Find("Sword").SendMessage("OnTriggerEnter", enemy.collider);
        Until(() => !enemy, 10);
    }

    /// <summary>A battle with those skills in the slots, their supers in each button, run past the
    /// buttons' opening cooldown.</summary>
    static (GameControl, StoreData, CharacterStats) Armed(int[] skills, Action<StoreData> set)
    {
        // The skill slots are set first, then the caller's own changes run on the same store.
        var (control, store, _) = Battle(s => { s.skillSlot = skills; set(s); });
        for (int i = 1; i <= 4; i++)
        {
            var button = Find<ButtonSkill>("Skill0" + i);
            // Build makes one super per button, shared by that button's four slot fields, with i
            // as its forSlot.
            var super = new[] { Build(() => Super(i)) };
            (button.skillPrefabSlot01, button.skillPrefabSlot02, button.skillPrefabSlot03, button.skillPrefabSlot04) = (super, super, super, super);
        }
        Host.Run(31.2f);
        return (control, store, GameObject.FindWithTag("Player").GetComponent<CharacterStats>());
    }

    [Fact]
    public void SkillWithManaCastsItsSuperWithoutManaWarnsAndPotionsHealAndCountDown()
    {
        // Skill slots hold 0, 201, 0 and 401. Item slots hold potions 0, 10 and 20 plus an empty
        // -1, with counts of 2, 1 and 1.
        var (control, store, hero) = Armed(new[] { 0, 201, 0, 401 }, s =>
        {
            s.itemSlot = new[] { 0, 10, 20, -1 };
            s.potionAmount[0] = 2;
            s.potionAmount[10] = s.potionAmount[20] = 1;
            Find<GameControl>("GameManager").playerPrefab.GetComponent<CharacterStats>().ParticleBerserk = Host.Prefab(Make("Berserk"));
        });
        // SP starts at 80. The 201 super on key s costs 50 and leaves 30, so the next s is
        // refused, and so is f for slot 4.
        Assert.Equal(80, hero.SP);
        var enemy = GameObject.FindWithTag("Enemy").GetComponent<CharacterStats>();
        var cam = GameObject.Find("GameCameraTopDown").transform;
        Vector3 offset = cam.position - hero.transform.position, stood = hero.transform.position;

        Host.Key("s");
        var skill = Find<ButtonSkill>("Skill02");
        Assert.Equal(30, hero.SP);
        Assert.True(ButtonSkill.worldLock);
        var cast = GameObject.Find("Super(Clone)");
        Assert.Equal(stood, cast.transform.position); // where the hero stood when the key went down
        Assert.Equal("power201 activated", GameObject.Find("textFX(Clone)").GetComponent<FloatText>().Text);
        // The camera shake shows as the camera leaving its fixed offset from the hero.
        Until(() => cam.position - hero.transform.position != offset, 1);
        var zone = cast.transform.Find("HitZone");
        Until(() => zone.collider.enabled, 1);
        zone.SendMessage("OnTriggerEnter", enemy.collider);
        Assert.True(enemy.chadeath);
        Until(() => control.expCollected == 20, 1);
        // The label has no space between "in" and 30.
        Assert.Equal("ready in30", skill.cooldownText.guiText.text);
        Until(() => !ButtonSkill.worldLock, 3);
        Host.Key("s");
        Host.Key("f");
        Assert.Equal(30, hero.SP);
        Assert.Equal("Not enough mana", Host.Find("textWarning").guiText.text);

        // Potion 0 heals 20 and drops its count from 2 to 1. The save holds index 0 under
        // potionAmount01 at once.
        int hp = hero.HP;
        Host.Tap(GameObject.Find("ItemSlot0"));
        Assert.Equal(hp + 20, hero.HP);
        Assert.Equal(1, store.potionAmount[0]);
        Assert.Contains("<potionAmount01>1</potionAmount01>", File.ReadAllText(SaveFile));
        // q raises SP from 30 to 50, w sets the damage item to 80, and after e both single potions
        // and ItemSlot3 read zero and the mana warning shows again.
        Host.Key("q");
        Assert.Equal(50, hero.SP);
        Host.Key("w");
        Assert.Equal(80, hero.DamageInventory);
        Host.Key("e");
        Assert.Equal((0, 0, 0), (store.potionAmount[10], store.potionAmount[20], Find<ButtonItem>("ItemSlot3").amountItem));
        Assert.Equal("Not enough mana", Host.Find("textWarning").guiText.text);
    }

    [Fact]
    public void FirstBandSuperHidesTheHeroCastsBesideHimAndBringsHimBack()
    {
        // The 101 super in slot 1 is cast one unit along x and z from the hero and hides him. He
        // is back within four seconds with the world lock released.
        var (_, _, hero) = Armed(new[] { 101, 0, 0, 0 }, s => { });
        Host.Key("a");
        Assert.Equal(hero.transform.position + new Vector3(1, 0, 1), GameObject.Find("Super(Clone)").transform.position);
        Assert.False(hero.gameObject.activeSelf);
        Until(() => hero.gameObject.activeSelf, 4);
        Assert.False(ButtonSkill.worldLock);
    }

    [Fact]
    public void VictoryTalliesTheBattleLevelsUpUnlocksTheNewBandSavesOnceAndGoesBackToTown()
    {
        // Level 5 with 790 exp plus the soldier's 20 gives 810 and level 6, and the new level
        // unlocks the second item and skill batch.
        var (_, store, quest) = Battle(s =>
        {
            (s.playerLvl, s.experience) = (5, 790);
            s.itemBatchLock = new[] { false, true, true, true };
            s.skillBatchLock = new[] { false, true, true, true };
        });
        // townID 2 makes the end button load Town02_Dungeon.
        quest.townID = 2;
        var end = Find<InterfaceManager>("InterfaceManager").buttonEndGame;
        end.AddComponent<ButtonPopUpGeneric>().enableVictoryScene = true;
        KillEnemy();
        Until(() => end.activeSelf, 10);
        Assert.Equal((6, 810, 115), (store.playerLvl, store.experience, store.gold));
        Assert.Equal(new[] { false, false, true, true }, store.itemBatchLock);
        Assert.Equal(new[] { false, false, true, true }, store.skillBatchLock);
        Assert.Equal("Level : 6", Find<ExperienceCounter>("ExperienceCounter").lvltext.guiText.text);
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<playerLvl>6</playerLvl>", xml);
        Assert.Contains("<gold>115</gold>", xml);
        Assert.Contains("<skillBatchLock02>false</skillBatchLock02>", xml);
        Host.Run(1);
        // Exactly one "Game Saved" line after the victory.
        Assert.Single(Host.Log, line => line == "Game Saved");

        Host.Tap(end);
        Host.Run(1.1f);
        Assert.Equal("Town02_Dungeon", Application.loadedLevelName);
    }

    [Fact]
    public void VictoryThatReachesTheCapSavesLevel21WithTheWholeTotalAndTheNextBattleStartsThere()
    {
        // 15400 + 700 = 16100 reaches the cap. The level is 21, the total shows 16100/16100, and
        // the next battle must open at level 21 too.
        var (_, store, _) = Battle(s => (s.playerLvl, s.experience) = (20, 15400), enemyExp: 700);
        var end = Find<InterfaceManager>("InterfaceManager").buttonEndGame;
        KillEnemy();
        Until(() => end.activeSelf, 10);
        var counter = Find<ExperienceCounter>("ExperienceCounter");
        Assert.Equal((21, 16100), (store.playerLvl, store.experience));
        Assert.Equal(("Level : 21", "Total Exp : 16100/16100"), (counter.lvltext.guiText.text, counter.exptext.guiText.text));
        Assert.Contains("<playerLvl>21</playerLvl>", File.ReadAllText(SaveFile));

        Battle(s => { });
        Host.Frame();
        counter = Find<ExperienceCounter>("ExperienceCounter");
        Assert.Equal((21, "Level : 21"), (counter.CurrentLvl, counter.lvltext.guiText.text));
    }

    [Fact]
    public void BattleOpensFadingInFromBlackAndThenHidesTheLoadingEffect()
    {
        var (control, _, _) = Battle(s => { });
        // Turning the loading effect on lets the test see the battle switch it off once the fade
        // ends.
        control.loadingFX.SetActive(true);
        Until(() => GameObject.FindWithTag("Player"), 3);
        Host.Run(1);
        Assert.True(control.guiTexture.enabled);
        // An alpha strictly between the ends shows the fade from black under way a second after
        // the hero appears.
        Assert.InRange(control.guiTexture.color.a, 0.1f, 0.9f);
        Until(() => !control.loadingFX.activeSelf, 4);
        Assert.False(control.guiTexture.enabled);
    }

    [Fact]
    public void DoubleVictoryCompletesTheQuestOnlyWhenItsSecondGoalIsMet()
    {
        var (_, store, quest) = Battle(s => s.playerLvl = 5);
        (quest.singleVictory, quest.doubleVictory, quest.modeBoss, quest.winAmountBoss, quest.maxBosskilled) = (false, true, true, true, 1);
        KillEnemy();
        Host.Run(4);
        var ui = Find<InterfaceManager>("InterfaceManager");
        Assert.Equal(0, store.completeNPC[0]);
        Assert.False(ui.victoryLog.activeSelf);

        Find<ObjectiveManager>("ObjectiveManager").RecordBossMode();
        Assert.Equal(1, store.completeNPC[0]);
        Until(() => ui.victoryLog.activeSelf, 5);
    }

    [Fact]
    public void DeadHeroRevivesForGoldThenWithTooLittleGoldGivesUpToGameOverWithTheBattleTotals()
    {
        // Enemy damage 300 kills the hero. 30100 gold pays the 30000 revive and leaves 100, too
        // little for a second revive.
        var (_, store, quest) = Battle(s => (s.gold, s.playerLvl) = (30100, 5), 300);
        // With maxScore 2, the single kill does not end the battle before the hero dies again.
        quest.maxScore = 2;
        var ui = Find<InterfaceManager>("InterfaceManager");
        ButtonRevive Button(GameObject popup, string flag)
        {
            var button = Flag<ButtonRevive>(Scenes.Part(flag, popup), flag);
            (button.parentPopUp, button.noPotPopUp) = (ui.popupRevive, ui.popupNoPot);
            return button;
        }
        var revive = Button(ui.popupRevive, "enableRevive");
        var gameOver = Button(ui.popupNoPot, "enableGameOver");
        KillEnemy();
        var hero = GameObject.FindWithTag("Player").GetComponent<CharacterStats>();
        Until(() => ui.popupRevive.activeSelf, 10);
        Assert.True(hero.chadeath);
        Assert.Equal("30000g to revive?", ui.textRevive.guiText.text);

        Host.Tap(revive.gameObject);
        Assert.Equal(100, store.gold);
        Assert.Contains("<gold>100</gold>", File.ReadAllText(SaveFile));
        Until(() => !hero.chadeath, 1.1f);
        Assert.Equal(100, hero.HP);
        Assert.Same(hero.transform, Find<ChaTopdownController>("GameCameraTopDown").objectFollowing);

        Until(() => ui.popupRevive.activeSelf, 10);
        Host.Tap(revive.gameObject);
        Assert.False(ui.popupRevive.activeSelf);
        Assert.Equal("Not enough gold", ui.textNoPot.guiText.text);
        Host.Tap(gameOver.gameObject);
        Assert.False(ui.popupNoPot.activeSelf);
        Until(() => ui.buttonEndGame.activeSelf, 8);
        Assert.Equal("GameOver", ui.victoryText.guiText.text);
        // Game over keeps the battle's 20 exp and adds its 15 gold to the 100 left over, making
        // 115.
        Assert.Equal((20, 115), (store.experience, store.gold));
        Assert.Contains("<gold>115</gold>", File.ReadAllText(SaveFile));
    }

    /// <summary>The endless map's own objects: three spawners driven by the wave manager, the
    /// point counter and the HUD blocker; the enemies hit hard.</summary>
    static SpawnManager Endless(GameObject[] enemies)
    {
        return Build(() =>
        {
            var counter = Scenes.Part("PointCounter");
            counter.AddComponent<ScaleUpDown>().textPrefab = counter;
            var block = Make("SpecificEvent").AddComponent<SpecificEvent>();
            (block.thingsToBlock, block.uiDown) = (new GameObject[0], GameObject.Find("LowerUI"));
            block.uiBlocker = new[] { Make("Blocker0", null, false), Make("Blocker1", null, false) };
            var waves = Make("SpawnManager").AddComponent<SpawnManager>();
            (waves.enemyPrefab, waves.enemyDmg, waves.enemyHp, waves.enemyPoint) = (enemies, 300, 30, 10);
            waves.spawnerPrefab = new[] { GameObject.Find("Spawner"), Make("Spawner1"), Make("Spawner2") };
            // Spawner comes from the battle scene with its own SpawnEnemy; the two new spawners
            // get one here.
            foreach (var spawner in waves.spawnerPrefab.Skip(1)) Size(spawner.AddComponent<SpawnEnemy>(), "Objectman 1");
            foreach (var spawn in waves.spawnerPrefab.Select(g => g.GetComponent<SpawnEnemy>()))
            {
                (spawn.enemyCount, spawn.infiniteMap, spawn.timeSpawn) = (3, true, 1);
                spawn.gameObject.AddComponent<Renderer>();
            }
            return waves;
        });
    }

    [Fact]
    public void EndlessWavesChangeEnemiesKillsComboAndTheNameTypedAtDeathEntersTheLeaderboard()
    {
        // Enemies dealing 300 kill the hero, which brings up the name keyboard.
        var (_, store, quest) = Battle(s => s.playerLvl = 5);
        quest.infinityMap = true;
        var enemies = Build(() => Enumerable.Range(0, 4).Select(i => Scenes.Enemy("Enemy" + i, Scenes.GoldLoot())).ToArray());
        foreach (var enemy in enemies) enemy.BaseDamage = 300;
        var waves = Endless(enemies.Select(e => e.gameObject).ToArray());
        Until(() => GameObject.FindGameObjectsWithTag("Enemy").Length >= 2, 8);
        Host.Frame();
        var sword = GameObject.FindWithTag("Player").transform.Find("Sword").gameObject;
        foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy").Take(2)) sword.SendMessage("OnTriggerEnter", enemy.collider);
        Host.Run(0.3f);
        var objective = Find<ObjectiveManager>("ObjectiveManager");
        // Two kills give a score of 30 and the combo line "10x2 +20".
        Assert.Equal(30, objective.score);
        Assert.Equal("combo 10x2\n+20", GameObject.Find("PointCounter").guiText.text);

        Until(() => Host.Keyboard != null, 15);
        Host.Type("Saladin");
        // The typed name takes the last leaderboard place, index 9, saved as leaderScore10.
        Assert.Equal(("Saladin", 30), (store.leaderName[9], store.leaderScore[9]));
        Assert.Contains("<leaderScore10>30</leaderScore10>", File.ReadAllText(SaveFile));
        Until(() => waves.wave == 1, 20);
        // From wave 1 the spawners take enemies 1 to 3 as their first prefab.
        Assert.Equal(enemies.Skip(1).Select(e => e.gameObject), waves.spawnerPrefab.Select(g => g.GetComponent<SpawnEnemy>().Objectman[0]));

        var keyboard = Host.Keyboard;
        // A second run waits for a new keyboard. Entering a name with total 0 leaves Saladin with
        // 30 on top and shows TOTAL : 0.
        Host.Open("scene_01type1");
        Endless(enemies.Select(e => e.gameObject).ToArray());
        Until(() => Host.Keyboard != keyboard, 15);
        Host.Type("Anisa");
        var board = Host.Find("leaderboardPrefab").GetComponent<Leaderboard>();
        Assert.Equal(("Saladin", "30", "TOTAL : 0"), (board.leaderText.guiText.text, board.scoreText.guiText.text, board.totalText.guiText.text));
        Assert.Equal(("Saladin", 30), (Store.leaderName[9], Store.leaderScore[9]));
    }
}
