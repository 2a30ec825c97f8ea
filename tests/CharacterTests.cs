/*
 * Plays two scenes end to end through the host: arrival in the first town and a first quest
 * battle. The town test checks the hero's spawn point and that the top-down camera keeps its
 * offset while touches move him. It then checks the town plate showing and hiding on time and the
 * opening story line. The battle test follows a soldier from spawn through turning and fighting to
 * its death, then checks the rewards, objective score and gold pickup.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TownArrivalTests : GameTest
{
    [Fact]
    public void HeroSpawnsCameraFollowsPlateAndOpeningStoryShowNpcsIdle()
    {
        Host.Scene("Town01_Market", () => Scenes.Town(1));
        Host.Open("Town01_Market");
        Host.Frame();
        var hero = GameObject.FindWithTag("Player");
        Assert.Equal("Saladin", hero.name);
        Assert.Equal(new Vector3(2, 0, 1), hero.transform.position);
        Host.Run(1.2f);
        var cam = GameObject.Find("GameCameraTopDown");
        Assert.Same(hero.transform, cam.GetComponent<ChaTopdownController>().objectFollowing);
        Vector3 offset = cam.transform.position - hero.transform.position;
        // Fifteen stationary touches at the top centre of the screen push the hero forward from z
        // 1 to past z 2.
        for (int i = 0; i < 15; i++) Host.Touch(new Vector2(Screen.width / 2, Screen.height), TouchPhase.Stationary);
        Assert.True(hero.transform.position.z > 2);
        Host.Frame();
        // One frame later the camera has caught up, so the offset taken before moving must hold
        // exactly.
        Assert.Equal(offset, cam.transform.position - hero.transform.position);

        Host.Run(1.8f);
        // The plate shows three seconds after arrival and is gone one second later, when the story
        // camera and the first dialogue line take over.
        Assert.True(Host.Find("townPlate").activeSelf);
        Host.Run(1);
        Assert.False(Host.Find("townPlate").activeSelf);
        Assert.True(GameObject.Find("Story Camera").activeSelf);
        var story = GameObject.Find("QuestDialogue").GetComponent<AllQuestDialogue>().StoryDialogue[0].dialogue[0];
        Assert.Equal(story, Host.Find("questPopUpText").guiText.text);
        var npc = GameObject.Find("Npc0");
        Assert.Equal("idle", npc.animation.playing);
        Assert.Equal(new Vector3(-3, 0, 4), npc.transform.position);
    }
}

public class BattleTests : GameTest
{
    [Fact]
    public void QuestLoadsHeroSpawnsEnemiesFightAndKillsReachVictory()
    {
        Host.Scene("scene_01type1", () => Scenes.Battle(Scenes.Enemy("Soldier", Scenes.GoldLoot()).gameObject));
        Host.Open("scene_01type1");
        var store = Find<StoreData>("XmlStorage");
        store.ChosenQuest = "scene0_quest0";
        Scenes.Quest("scene0_quest0", 0, 0, 1);
        Host.Run(1.2f);
        var objective = GameObject.Find("ObjectiveManager").GetComponent<ObjectiveManager>();
        var hero = GameObject.FindWithTag("Player");
        Assert.Equal("Saladin", hero.name);
        Assert.Equal(130, hero.GetComponent<CharacterStats>().HP);
        Assert.Null(GameObject.Find("Skill01").guiTexture.texture);

        Until(() => Host.Find("transitionPlate").activeSelf, 3);
        Assert.Equal("Bag of Gold", objective.title);
        Assert.Equal(objective.title, Host.Find("transitionText").GetComponent<TextMesh>().text);
        Until(() => GameObject.FindWithTag("Enemy"), 4);
        var enemy = GameObject.FindWithTag("Enemy").GetComponent<CharacterStats>();
        float Facing() => Vector3.Dot(enemy.transform.forward, (hero.transform.position - enemy.transform.position).normalized);
        Host.Frame(2);
        Assert.InRange(Facing(), -0.9f, 0); // it turns toward the hero a part of the way each frame
        Until(() => Facing() > 0.99f, 1);
        // The enemy must land a hit on the hero's 130 HP before the hero is aimed at it.
        Until(() => hero.GetComponent<CharacterStats>().HP < 130, 6);

        hero.transform.Find("AutoTarget").SendMessage("OnTriggerStay", enemy.collider);
        Assert.Same(enemy.gameObject, hero.GetComponent<ChaAttack>().enemyPrefab);
        Until(() => enemy.HP < 30, 6);
        // The sword finishes the enemy once its HP is under 30. The kill awards 20 exp and 15
        // gold, scores the objective, marks the first NPC complete and turns spawning off.
        hero.transform.Find("Sword").SendMessage("OnTriggerEnter", enemy.collider);
        Until(() => !enemy, 10);
        var control = Find<GameControl>("GameManager");
        Assert.Equal(20, control.expCollected);
        Assert.Equal(15, control.goldCollected);
        Assert.Equal(1, objective.score);
        Assert.Equal(1, store.completeNPC[0]);
        Assert.False(SpawnEnemy.Enabled);

        var loot = GameObject.Find("GoldLoot(Clone)");
        loot.transform.Find("Pickup").SendMessage("OnTriggerEnter", hero.collider);
        Host.Frame();
        // Picking up the dropped loot raises gold from 15 to 40.
        Assert.Equal(40, control.goldCollected);
        Assert.Null(GameObject.Find("GoldLoot(Clone)"));
    }
}
