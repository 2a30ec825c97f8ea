/*
 * Drives boss fights through the game host. A local helper builds one boss prefab per special
 * mode, the spawner is loaded with those prefabs, and the tests find each spawned clone by name to
 * watch its special cast, hurt the hero and shut off. Boss returns the prefab with its cross
 * bombs, homing bombs and traps built as inactive children. The tests add any BossSuperAttack
 * before the prefab reaches SpawnEnemy. Clone lookups use the prefab name plus "(Clone)", so the
 * mode strings must match the names Boss gives. A second class checks the boss health bar's start
 * button.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MainPage;

public class BossTests : GameTest
{
    /// <summary>A boss prefab with one special ticked and its blades, bombs and traps under it; its
    /// swings fall short, so only the specials hurt.</summary>
    static GameObject Boss(string mode, GameObject loot)
    {
        var boss = Scenes.Enemy("Boss" + mode, loot).gameObject;
        boss.GetComponent<CharacterStats>().thisIsBoss = true;
        boss.GetComponent<CharacterStats>().PrimaryWeaponDistance = 0;
        boss.animation.clip = new AnimationClip();
        var super = Flag<SuperBoss>(boss, mode);
        super.bossPrefab = boss;
        super.cooldownSuper = 1;
        // BombStart is where a spent bomb goes back to; the homing test asserts the bomb sits at
        // this child's position right after it hits.
        var start = Make("BombStart", boss).transform;
        // Every bomb has speed 5 and Damage 10; homing sets both superHoming and homingMode, true
        // for the homing array and false for the cross array.
        GameObject Bomb(bool homing)
        {
            var bomb = Make("Bomb", boss, false).AddComponent<HomingMissile>();
            bomb.gameObject.AddComponent<BoxCollider>();
            bomb.superHoming = bomb.homingMode = homing;
            (bomb.speed, bomb.Damage, bomb.startTarget) = (5, 10, start);
            bomb.explosionFX = Scenes.Part("explosionFX", boss, false);
            return bomb.gameObject;
        }
        GameObject Trap()
        {
            var trap = Make("Trap", boss, false).AddComponent<InjuredPlayer>();
            trap.gameObject.AddComponent<BoxCollider>();
            (trap.trapMode, trap.Damage, trap.parentBoss) = (true, 10, boss);
            // The trap's explosion is its own prefab, not a child of the boss; the trap check
            // later finds it playing at the trap's last position.
            trap.explosionFX = Host.Prefab(Scenes.Part("explosionFX"));
            trap.startFX = Scenes.Part("startFX", boss, false);
            return trap.gameObject;
        }
        // Each array holds two objects, so the tests' All checks cover more than one instance.
        super.crossPrefab = new[] { Bomb(false), Bomb(false) };
        super.bombPrefab = new[] { Bomb(true), Bomb(true) };
        super.trapPrefab = new[] { Trap(), Trap() };
        Scenes.Fill(super);
        return boss;
    }

    [Fact]
    public void BossSpecialsCastHurtAndStopOnDeathEnemyCastsBothItsSkillsForMana()
    {
        Host.Scene("scene_boss", () => Scenes.Battle(null));
        Host.Open("scene_boss");
        Store.ChosenQuest = "boss_quest";
        Scenes.Quest("boss_quest", 0, 0, 1);
        var loot = Scenes.GoldLoot();
        var modes = new[] { "whirlwindMode", "crossBombMode", "homingBombMode", "putTrapMode" };
        var prefabs = modes.Select(m => Boss(m, loot)).ToArray();
        // Fire goes on the whirlwind boss and the blast skill on the cross-bomb boss; spinSpeed 10
        // is checked below as a 10 degree turn about y in one frame.
        var fire = prefabs[0].AddComponent<BossSuperAttack>();
        var blast = prefabs[1].AddComponent<BossSuperAttack>();
        (fire.fireSkill, fire.skillprefab, fire.skilltimer) = (true, Host.Prefab(Make("Fire")), 1);
        (fire.fireMove, fire.movement, fire.spinSpeed, fire.skillDuration) = (true, patternMove.spinning, 10, 0.5f);
        (blast.bombSkill, blast.skillprefab, blast.skilltimer) = (true, Host.Prefab(Make("Blast")), 1);

        // The caster has 50 SP and two skills costing 10 with cooldown 30. After casting both it
        // holds 30, and it still holds 30 three seconds later.
        var caster = Scenes.Enemy("Caster", loot);
        (caster.SP, caster.PrimaryWeaponDistance) = (50, 0);
        var skills = caster.gameObject.AddComponent<SkillManager>();
        skills.Skills = new[] { "Fireball", "Icebolt" }.Select(name =>
        {
            var spell = Host.Prefab(Make(name));
            spell.AddComponent<SkillBase>();
            return new Skill { SkillObject = spell, Cooldown = new[] { 30f }, ManaCost = new[] { 10 } };
        }).ToArray();
        var cast = caster.gameObject.AddComponent<ChaSkillManager>();
        (cast.skillManage, cast.SkillIndex, cast.SkillLevel) = (skills, new[] { 0, 1 }, new[] { 0, 0 });

        // Five spawns from the list: the caster first, then one boss per mode.
        var spawn = Find<SpawnEnemy>("Spawner");
        (spawn.Objectman, spawn.bossSpawn, spawn.bossAmount) = (prefabs.Prepend(caster.gameObject).ToArray(), true, 5);
        Host.Run(1.2f);
        var hero = GameObject.FindWithTag("Player").GetComponent<CharacterStats>();
        Until(() => GameObject.Find("BossputTrapMode(Clone)"), 10);
        // Looking the clones up by mode name puts bosses in the same order as modes.
        var bosses = modes.Select(m => GameObject.Find("Boss" + m + "(Clone)").GetComponent<SuperBoss>()).ToArray();

        Until(() => bosses[0].superPrefab.activeSelf && bosses[1].crossPrefab.All(c => c.activeSelf), 3);
        Until(() => bosses[3].trapPrefab.All(t => t.activeSelf && !t.transform.parent) && bosses[2].bombPrefab.All(b => b.activeSelf), 5);
        Until(() => GameObject.Find("Fire(Clone)"), 3);
        // Waits for the first Fire to vanish and a new one to appear, so the spin is measured on a
        // fresh cast.
        Until(() => !GameObject.Find("Fire(Clone)"), 1);
        Until(() => GameObject.Find("Fire(Clone)"), 1);
        var flame = GameObject.Find("Fire(Clone)").transform;
        var turned = flame.rotation;
        Host.Frame();
        // One frame turns the flame by Euler(0, 10, 0) applied to its previous rotation, which
        // matches spinSpeed 10.
        Assert.Equal(Quaternion.Euler(0, 10, 0) * turned, flame.rotation); // it spins every frame it lives
        Until(() => GameObject.Find("Blast(Clone)"), 6);

        var bomb = bosses[2].bombPrefab[0];
        Until(() => Vector3.Distance(bomb.transform.position, hero.transform.position) < 1, 5);
        int hp = hero.HP;
        // The trigger is sent by message rather than by a collision. With Damage 10, HP drops by
        // exactly 10, and the bomb hides at BombStart before showing again.
        bomb.SendMessage("OnTriggerEnter", hero.collider);
        Assert.Equal(hp - 10, hero.HP);
        Assert.False(bomb.activeSelf);
        Assert.Equal(bosses[2].transform.Find("BombStart").position, bomb.transform.position);
        Until(() => bomb.activeSelf, 3);
        Assert.True(bomb.collider.enabled); // the engine reports triggers of enabled colliders only

        var trap = bosses[3].trapPrefab[0];
        hp = hero.HP;
        // Five stays over five frames cost 20 with trap Damage 10, so the trap hurts twice, not on
        // every stay.
        for (int i = 0; i < 5; i++) { trap.SendMessage("OnTriggerStay", hero.collider); Host.Frame(); }
        Assert.Equal(hp - 20, hero.HP);
        var at = trap.transform.position;
        // Leaving the trap blows it up where it stood, hides it and puts it back under its boss.
        trap.SendMessage("OnTriggerExit", hero.collider);
        var blown = trap.GetComponent<InjuredPlayer>().explosionFX;
        Assert.True(blown.activeInHierarchy && blown.particleSystem.isPlaying);
        Assert.Equal(at, blown.transform.position);
        Assert.False(trap.activeSelf);
        Assert.Same(bosses[3].transform, trap.transform.parent);

        var enemy = GameObject.Find("Caster(Clone)").GetComponent<CharacterStats>();
        Until(() => GameObject.Find("Fireball(Clone)") && GameObject.Find("Icebolt(Clone)"), 8);
        // 50 SP less two casts of 10.
        Assert.Equal(30, enemy.SP);
        Assert.Same(enemy.gameObject, GameObject.Find("Icebolt(Clone)").GetComponent<SkillBase>().Owner);
        Host.Run(3);
        Assert.Equal(30, enemy.SP);

        var sword = hero.transform.Find("Sword");
        // Three sword hits per boss. Afterwards every boss must be dead, with its super and every
        // bomb and trap inactive.
        foreach (var boss in bosses) for (int i = 0; i < 3; i++) sword.SendMessage("OnTriggerEnter", boss.collider);
        Host.Run(0.5f);
        Assert.All(bosses, b => Assert.True(b.bossDead && !b.superPrefab.activeSelf && b.crossPrefab.Concat(b.bombPrefab).Concat(b.trapPrefab).All(g => !g.activeSelf)));
    }

    /// <summary>
    /// Uses one homing boss with cooldownSuper 3 and blast skilltimer 2. The blast must appear
    /// within 3.5, and a bomb that hits must stay hidden for 2 before the next cast brings it back.
    /// </summary>
    [Fact]
    public void BombSkillBlastsOnItsFirstUseHomingBombsWaitForTheNextCastAfterTheCooldown()
    {
        Host.Scene("scene_boss", () => Scenes.Battle(null));
        Host.Open("scene_boss");
        Store.ChosenQuest = "boss_quest";
        Scenes.Quest("boss_quest", 0, 0, 1);
        var prefab = Boss("homingBombMode", Scenes.GoldLoot());
        var super = prefab.GetComponent<SuperBoss>();
        (super.skillDuration, super.cooldownSuper) = (1, 3);
        var blast = prefab.AddComponent<BossSuperAttack>();
        (blast.bombSkill, blast.skillprefab, blast.skilltimer) = (true, Host.Prefab(Make("Blast")), 2);
        var spawn = Find<SpawnEnemy>("Spawner");
        (spawn.Objectman, spawn.bossSpawn, spawn.bossAmount) = (new[] { prefab }, true, 1);
        Until(() => GameObject.Find("BosshomingBombMode(Clone)"), 10);
        var boss = GameObject.Find("BosshomingBombMode(Clone)").GetComponent<SuperBoss>();
        Until(() => GameObject.Find("Blast(Clone)"), 3.5f);

        var bomb = boss.bombPrefab[0];
        Until(() => boss.bombPrefab[1].activeSelf, 5);
        bomb.SendMessage("OnTriggerEnter", GameObject.FindWithTag("Player").collider);
        Host.Run(2);
        Assert.False(bomb.activeSelf);
        Until(() => bomb.activeSelf, 3);
    }
}

public class BossHealthBarTests : GameTest
{
    /// <summary>
    /// The full bar of 10000 less 100 leaves 9900, and the bar's x scale is 9900/10000 = 0.99.
    /// </summary>
    [Fact]
    public void StartBossButtonTakesHundredOffTheFullBar()
    {
        var bar = Build(() => Scenes.Fill(Make("BossHealth").AddComponent<HealthBar>(), true));
        bar.healthBar = Make("bar").transform;
        Host.Button("StartBoss");
        Assert.Equal("9900/10000", bar.healthtext.guiText.text);
        Assert.Equal(0.99f, bar.healthBar.localScale.x);
    }
}
