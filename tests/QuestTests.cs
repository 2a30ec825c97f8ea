/*
 * Drives the town's quest loop through the scenes that Scenes.Town builds, and checks both the
 * live store and the XML save file. The loop covers the opening story, accepting NPC quests,
 * paging and abandoning them in the quest log, starting a battle, claiming rewards, and the map
 * and companion unlocks that follow. Town must run first in each test, because it opens the scene
 * and applies the test's save edits. Accept and EndStory then tap through the dialogue until the
 * wanted button appears. Save tags number NPCs from one, so NPC n is written as tag n+1 in two
 * digits.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class QuestTests : GameTest
{
    static AllQuestDialogue Lines => Find<AllQuestDialogue>("QuestDialogue");
    static QuestLogManager Log => Find<QuestLogManager>("QuestLogManager");
    static string Shown => Host.Find("questPopUpText").guiText.text;

    /// <summary>The town of that map with the hero among its three NPCs, the save as set, once the opening story shows.</summary>
    static void Town(int mapID, Action<StoreData> save)
    {
        // Moves the hero's spawn from Scenes.Map's (2,0,1) to (0,0,1). This puts the hero among
        // the NPCs, which stand at x = -3, 0 and 3 at z = 4.
        Host.Scene("Town", () => { Scenes.Town(mapID); GameObject.Find("PlayerSpawner").transform.position = new Vector3(0, 0, 1); });
        Host.Open("Town");
        save(Store);
        // The save edits run after Host.Open but before this wait lets frames pass. The wait, with
        // a limit of 5, ends once the opening story popup is up.
        Until(() => Host.Find("questPopUp").activeSelf, 5);
    }

    /// <summary>Touches the NPC, reads its quest to the end and says Yes.</summary>
    static void Accept(int npcID)
    {
        // Taps Next until Yes shows, so this works for a quest dialogue of any length.
        Host.Touch(GameObject.Find("Npc" + npcID));
        while (!Host.Find("questButtonYes").activeSelf) Tap("questButtonNext");
        Tap("questButtonYes");
    }

    /// <summary>Reads the story to its end.</summary>
    static void EndStory()
    {
        while (Host.Find("questButtonNextStory").activeSelf) Tap("questButtonNextStory");
    }

    /// <summary>The save as a finished battle leaves it: that quest of the NPC active and complete.</summary>
    static Action<StoreData> Complete(int npcID, int questID) => s =>
    {
        // Marks the quest as done: completeNPC is one past progressNPC. For example, Complete(1,
        // 0) gives progress 0, complete 1 and activeQuest "scene1_quest0".
        s.progressNPC[npcID] = questID;
        s.completeNPC[npcID] = questID + 1;
        s.activatedNPC[npcID] = true;
        s.activeQuest[npcID] = "scene" + npcID + "_quest" + questID;
    };

    [Fact]
    public void StoryThenAcceptedQuestsInTheLogAbandonOneBattleTheOther()
    {
        // Map 1 builds NPCs 0, 1 and 2, since their IDs are 3*(mapID-1)+i.
        Town(1, s => { });
        var story = Lines.StoryDialogue[0].dialogue;
        Assert.Equal(story[0], Shown);
        Tap("questButtonNextStory");
        Assert.Equal(story[1], Shown);
        // Adds story.Length-1 taps to the one above, so the last line's tap closes the popup. For
        // example, a three-line story gets taps at 51, then at i=2 and i=3.
        for (int i = 2; i <= story.Length; i++) Tap("questButtonNextStory");
        Assert.False(Host.Find("questPopUp").activeSelf);
        Assert.Contains("<storyTold>0</storyTold>", File.ReadAllText(SaveFile));

        Host.Touch(GameObject.Find("Npc1"));
        Assert.Equal(Lines.NpcOverall[1].QuestDialogue[0].dialogue[0], Shown);
        Tap("questButtonNext");
        Assert.Equal(Lines.NpcOverall[1].QuestDialogue[0].dialogue[1], Shown);
        while (!Host.Find("questButtonYes").activeSelf) Tap("questButtonNext");
        Tap("questButtonYes");
        Assert.True(Store.activatedNPC[1]);
        // NPC 1 is saved as activeQuest02.
        Assert.Contains("<activeQuest02>scene1_quest0</activeQuest02>", File.ReadAllText(SaveFile));
        Assert.Equal(Lines.NpcOverall[1].NpcLog[0], Log.questText[1]);
        Accept(2);
        Assert.Equal("scene2_quest0", Store.activeQuest[2]);

        // The teleporter opens the quest log, and NpcButton1 opens NPC 1's page.
        Host.Tap(GameObject.Find("Teleporter"));
        Tap("NpcButton1");
        Assert.Equal(Lines.NpcOverall[1].NpcLog[0], Host.Find("questlogText").guiText.text);
        Assert.True(Host.Find("buttonBattle").activeSelf);
        Tap("buttonNextRight");
        Assert.Equal(Lines.NpcOverall[2].NpcLog[0], Host.Find("questlogText").guiText.text);
        Tap("buttonAbandone");
        Assert.False(Store.activatedNPC[2]);
        Assert.Equal("", Store.activeQuest[2]);
        Tap("buttonNextLeft");
        Tap("buttonBattle");
        Host.Frame();
        Assert.Equal("BattlePreparationScene", Application.loadedLevelName);
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<ChosenQuest>scene1_quest0</ChosenQuest>", xml);
        Assert.Contains("<CurrentMapID>1</CurrentMapID>", xml);
        Assert.Matches("<CurrentBattleMap>scene_01type[123]</CurrentBattleMap>", xml);
        // NPC 2, abandoned above, is saved as an empty activeQuest03.
        Assert.Contains("<activeQuest03 />", xml);
    }

    [Fact]
    public void InAnotherTownTheLogPagesOnlyItsNpcsAbandonsAndBattlesTheQuestShown()
    {
        // Map 4 builds NPCs 9, 10 and 11, so the log pages only within that range.
        Town(4, s => { });
        EndStory();
        Accept(10);
        Accept(11);
        Host.Tap(GameObject.Find("Teleporter"));
        Tap("NpcButton10");
        string Page() => Host.Find("questlogText").guiText.text;
        Tap("buttonNextRight");
        // The second right tap stays on page 11, the map's last NPC.
        Tap("buttonNextRight");
        Assert.Equal((11, Lines.NpcOverall[11].NpcLog[0]), (Log.pageCount, Page()));
        Tap("buttonAbandone");
        Assert.Equal(("", false), (Store.activeQuest[11], Store.activatedNPC[11]));
        Assert.Contains("<activeQuest12 />", File.ReadAllText(SaveFile));
        Tap("buttonNextLeft");
        Tap("buttonNextLeft");
        Tap("buttonNextLeft");
        // Three left taps from 11 stop at 9, the map's first NPC.
        Assert.Equal(9, Log.pageCount);
        Tap("buttonNextRight");
        Assert.Equal(Lines.NpcOverall[10].NpcLog[0], Page());
        Tap("buttonBattle");
        Host.Frame();
        var xml = File.ReadAllText(SaveFile);
        Assert.Contains("<ChosenQuest>scene10_quest0</ChosenQuest>", xml);
        Assert.Contains("<CurrentMapID>4</CurrentMapID>", xml);
    }

    [Fact]
    public void ThePortLoadedAgainShowsTheHeldQuestsRewardAndItsOtherPages()
    {
        Town(4, s => { });
        EndStory();
        Accept(11);
        // Reopening the town checks that the accepted quest survives a reload. Run(5) gives the
        // scene time to settle again.
        Host.Open("Town");
        Host.Run(5);
        Host.Tap(GameObject.Find("Teleporter"));
        Tap("NpcButton11");
        Assert.Equal("Reward : " + Lines.NpcOverall[11].NpcReward[0] + " gold", Log.rewardText.guiText.text);
        Tap("buttonNextLeft");
        // NPC 10 was never accepted, so its page only names where to get a quest.
        Assert.Equal(Lines.TextGoGetQuest + Lines.npcName[10] + ".", Host.Find("questlogText").guiText.text);
    }

    [Fact]
    public void HectorOffersHisFourthQuestAndTakesItBack()
    {
        // Map 6 holds NPCs 15 to 17. Setting progress and complete both to 3 makes NPC 15 offer
        // quest 3, not a reward.
        Town(6, s => s.progressNPC[15] = s.completeNPC[15] = 3);
        EndStory();
        Host.Touch(GameObject.Find("Npc15"));
        Assert.Equal(Lines.NpcOverall[15].QuestDialogue[3].dialogue[0], Shown);
        while (!Host.Find("questButtonYes").activeSelf) Tap("questButtonNext");
        Tap("questButtonYes");
        Assert.Equal("scene15_quest3", Store.activeQuest[15]);
        // Completing the held quest by hand, as Complete would, turns NPC 15's next touch into the
        // reward dialogue.
        Store.completeNPC[15] = 4;
        Host.Run(1);
        Host.Touch(GameObject.Find("Npc15"));
        Assert.Equal(Lines.NpcOverall[15].RewardDialogue[3].dialogue[0], Shown);
        while (!Host.Find("questButtonReward").activeSelf) Tap("questRewardNext");
        Tap("questButtonReward");
        Host.Run(2.5f);
        // Saved index 16 is NPC 15. Progress moves from 3 to 4.
        Assert.Contains("<progressNPC16>4</progressNPC16>", File.ReadAllText(SaveFile));
    }

    [Fact]
    public void RewardAddsGoldTenthQuestUnlocksNextMapNextAcceptUnlocksTarik()
    {
        // Delegate + chains the two edits. unlockPoint[0] starts at 9, so this reward is the one
        // expected to unlock map 2.
        Town(1, Complete(1, 0) + (s => s.unlockPoint[0] = 9));
        EndStory();
        Host.Touch(GameObject.Find("Npc1"));
        int reward = Lines.NpcOverall[1].NpcReward[0];
        Assert.Equal(reward + "g", Host.Find("goldRewardText").guiText.text);
        Assert.Equal(Lines.NpcOverall[1].RewardDialogue[0].dialogue[0], Shown);
        while (!Host.Find("questButtonReward").activeSelf) Tap("questRewardNext");
        Tap("questButtonReward");
        Assert.Equal("", Store.activeQuest[1]);
        // Claiming this reward leads straight into story 3.
        Assert.Equal(Lines.StoryDialogue[3].dialogue[0], Shown);
        EndStory();
        Assert.True(Host.Find("unlockMapPopup").activeSelf);
        Host.Run(2);
        var xml = File.ReadAllText(SaveFile);
        // The save starts with 100 gold, so the reward adds on top of that.
        Assert.Contains($"<gold>{100 + reward}</gold>", xml);
        Assert.Contains("<progressNPC02>1</progressNPC02>", xml);
        Assert.Contains("<lockMap02>false</lockMap02>", xml);

        // Accepting NPC 1's next quest is what the test expects to trigger the companion unlock
        // message.
        Accept(1);
        Assert.Equal("Tarik Unlocked!", Find<GameControlTown>("GameManagerTown").rewardText.guiText.text);
        Assert.Contains("<chaLock04>false</chaLock04>", File.ReadAllText(SaveFile));
    }

    [Theory]
    [InlineData(1, 1, 3, "<chaLock02>false</chaLock02>")]
    [InlineData(3, 6, 0, "<chaLock03>false</chaLock03>")]
    [InlineData(7, 20, 0, "<activeQuest21 />")]
    public void RewardOfLastQuestsUnlocksCompanionsAndClearsNpc20(int mapID, int npcID, int questID, string saved)
    {
        // Each case completes one last quest with needUnlockPlayer at 1. Map 1 holds NPCs 0 to 2,
        // map 3 holds 6 to 8, and map 7 holds 18 to 20.
        Town(mapID, Complete(npcID, questID) + (s => s.needUnlockPlayer = 1));
        EndStory();
        Host.Touch(GameObject.Find("Npc" + npcID));
        while (!Host.Find("questButtonReward").activeSelf) Tap("questRewardNext");
        Tap("questButtonReward");
        Host.Run(2.5f);
        // For example, npcID 6 and questID 0 expect "<progressNPC07>1</progressNPC07>".
        Assert.Contains($"<progressNPC{npcID + 1:00}>{questID + 1}</progressNPC{npcID + 1:00}>", File.ReadAllText(SaveFile));
        Assert.Contains(saved, File.ReadAllText(SaveFile));
    }
}
