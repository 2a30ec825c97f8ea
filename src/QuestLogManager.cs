/*
 * Runs the quest log panel for the current town. InitiateQuest looks up its scene objects, shows
 * the town's three NPC buttons and starts every NPC's QuestGiver. It then refreshes each of the
 * town's pages from saved progress. A page number is also an NPC number: it indexes questText,
 * rewardValue, npcProgressSlot and completedLog, and StoreData's per-NPC arrays. pageCount is the
 * cursor shared by CheckProgress, the arrow buttons, the popup toggles and AbandoneQuest.
 * teleporterLog is set by BattlePopUp2 and cleared by CloseAll, and it decides whether the battle
 * button can appear.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using UnityEngine;

[Serializable]
public class QuestLogManager : MonoBehaviour
{
    /// <summary>
    /// Saved per-NPC progress (activatedNPC, progressNPC, completeNPC, activeQuest, npcSlot),
    /// indexed by page number. It is assigned only in InitiateQuest, so CheckProgress and the
    /// popups depend on that call having run.
    /// </summary>
    private StoreData storedata;

    /// <summary>
    /// Per-NPC dialogue tables: NpcOverall[n] holds NpcLog, NpcReward and questSummary, each
    /// indexed by the NPC's progress step, plus texts shared by every NPC.
    /// </summary>
    private AllQuestDialogue allquestdialogue;

    private PopUpManager popupmanager;

    private QuestTracker questtracker;

    private QuestLogButton questlogbutton;

    private GameObject pagePos01;

    private GameObject pagePos02;

    private GameObject pagePos03;

    public GameObject logTitleText;

    public GameObject questlogText;

    public GameObject progressText;

    public GameObject rewardText;

    public GameObject buttonOpen;

    public GameObject buttonNextRight;

    public GameObject buttonNextLeft;

    public GameObject buttonAbandone;

    public GameObject buttonClose;

    public GameObject blockerPopUp;

    public GameObject buttonBattle;

    public GameObject buttonBackground;

    public int progressData;

    /// <summary>
    /// Gold shown for each page. CheckProgress or UpdateProgress fills it, and AbandoneQuest sets
    /// it to 0.
    /// </summary>
    public int[] rewardValue;

    /// <summary>
    /// Current page. InitiateQuest sets it to -1 before its first wait, and any CheckProgress call
    /// made while it is -1 indexes every array at -1 and throws.
    /// </summary>
    public int pageCount;

    public string[] questText;

    public string[] questProgress;

    public string[] questReward;

    /// <summary>
    /// Maps a page to the NPC whose text the arrow buttons show and whose activatedNPC flag
    /// AbandoneQuest clears.
    /// </summary>
    public int[] npcIDSlot;

    /// <summary>
    /// Per page, a copy of StoreData.progressNPC made by CheckProgress, used as the step index into
    /// NpcLog, NpcReward and questSummary.
    /// </summary>
    public int[] npcProgressSlot;

    public GameObject questPage;

    public bool teleporterLog;

    /// <summary>
    /// True for a page whose current quest step CheckProgress found finished; while it is true the
    /// battle button stays hidden.
    /// </summary>
    public bool[] completedLog;

    public int mapID;

    public GameObject[] npcButton;

    public GameObject[] npcQuest;

    public virtual IEnumerator InitiateQuest()
    {
        var gamecontroltown = GameObject.Find("GameManagerTown").GetComponent("GameControlTown") as GameControlTown;
        // mapID must be read before SortButton, which picks the town's button block from it.
        mapID = gamecontroltown.mapID;
        SortButton();
        SortQuestGiver();
        storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        allquestdialogue = GameObject.Find("QuestDialogue").GetComponent("AllQuestDialogue") as AllQuestDialogue;
        popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
        questtracker = GameObject.Find("Saladin").GetComponent("QuestTracker") as QuestTracker;
        questlogbutton = buttonBattle.GetComponent("QuestLogButton") as QuestLogButton;
        // Every reference above is in place before pageCount is first moved off -1 and
        // CheckProgress runs; for mapID 2 the loop below then refreshes pages 3, 4 and 5.
        pageCount = -1;
        yield return new WaitForSeconds(2);
        // Walks pageCount through the town's own pages, 3*(mapID-1) to 3*(mapID-1)+2 (the block
        // SortButton shows), refreshing one slot every quarter second. The loop ends with
        // pageCount left at the town's last page.
        for (var i = 3 * (mapID - 1); i < 3 * mapID; i++)
        {
            yield return new WaitForSeconds(0.25f);
            pageCount = i;
            CheckProgress();
        }
    }

    public virtual void SortQuestGiver()
    {
        // Every object tagged NPC needs a QuestGiver; otherwise the cast gives null and the
        // Initiate call throws. The coroutines run on this component, not on the NPCs.
        npcQuest = GameObject.FindGameObjectsWithTag("NPC");
        for (var i = 0; i < npcQuest.Length; i++)
        {
            var questgiver = npcQuest[i].GetComponent("QuestGiver") as QuestGiver;
            StartCoroutine(questgiver.Initiate());
        }
    }

    public virtual void UnHideButton(int npcid)
    {
        // npcid indexes npcButton directly: 0 to 20 across the seven towns.
        npcButton[npcid].SetActive(true);
    }

    public virtual void HideButton(int npcid)
    {
        npcButton[npcid].SetActive(false);
    }

    public virtual void SortButton()
    {
        // Town n (1 to 7) shows buttons 3*(n-1) to 3*(n-1)+2; for example mapID 4 shows 9, 10 and
        // 11. Any other mapID shows none, and this method never hides buttons.
        if (mapID == 1)
        {
            npcButton[0].SetActive(true);
            npcButton[1].SetActive(true);
            npcButton[2].SetActive(true);
        }
        else
        {
            if (mapID == 2)
            {
                npcButton[3].SetActive(true);
                npcButton[4].SetActive(true);
                npcButton[5].SetActive(true);
            }
            else
            {
                if (mapID == 3)
                {
                    npcButton[6].SetActive(true);
                    npcButton[7].SetActive(true);
                    npcButton[8].SetActive(true);
                }
                else
                {
                    if (mapID == 4)
                    {
                        npcButton[9].SetActive(true);
                        npcButton[10].SetActive(true);
                        npcButton[11].SetActive(true);
                    }
                    else
                    {
                        if (mapID == 5)
                        {
                            npcButton[12].SetActive(true);
                            npcButton[13].SetActive(true);
                            npcButton[14].SetActive(true);
                        }
                        else
                        {
                            if (mapID == 6)
                            {
                                npcButton[15].SetActive(true);
                                npcButton[16].SetActive(true);
                                npcButton[17].SetActive(true);
                            }
                            else
                            {
                                if (mapID == 7)
                                {
                                    npcButton[18].SetActive(true);
                                    npcButton[19].SetActive(true);
                                    npcButton[20].SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void QuestPage(int n)
    {
        // This refreshes the page that was current before n is applied. Page n shows questText[n]
        // as last stored, and the CheckProgress call in UnHidePopUp may then rewrite the label.
        CheckProgress();
        pageCount = n;
        questlogText.guiText.text = questText[pageCount];
        rewardText.guiText.text = "Reward : " + rewardValue[pageCount] + " gold";
        // The page list is hidden while one page's detail popup is open.
        questPage.SetActive(false);
        UnHidePopUp();
    }

    public virtual void QuestPageBack()
    {
        // UnHideQuestPage may show the battle button, but HidePopUp switches it off again right
        // after.
        UnHideQuestPage();
        HidePopUp();
    }

    /// <summary>
    /// Right paging stops at the town's last NPC page, 3*(mapID-1)+2, the block SortButton shows.
    /// Text is looked up through npcIDSlot, not by page number directly. The page is always copied
    /// to the battle button, even when it did not move.
    /// </summary>
    public virtual void NextQuestRight()
    {
        // For example, with mapID 3, lastPage is 8: a page of 7 moves to 8, and 8 or 10 ends at 8
        // with the text left as it was.
        var lastPage = 3 * (mapID - 1) + 2;
        if (pageCount >= lastPage)
        {
            pageCount = lastPage;
        }
        if (pageCount < lastPage)
        {
            pageCount++;
            questlogText.guiText.text = questText[npcIDSlot[pageCount]];
            rewardText.guiText.text = "Reward : " + rewardValue[npcIDSlot[pageCount]] + " gold";
        }
        // Keeps QuestLogButton's copy of the page equal to the page shown.
        questlogbutton.pageCount = pageCount;
    }

    /// <summary>
    /// Left paging mirrors the right: it stops at the town's first NPC page, 3*(mapID-1), and a
    /// page below it is first clamped to it.
    /// </summary>
    public virtual void NextQuestLeft()
    {
        // For example, with mapID 3, firstPage is 6: a page of 7 moves to 6, and 6 or 2 ends at 6.
        var firstPage = 3 * (mapID - 1);
        if (pageCount <= firstPage)
        {
            pageCount = firstPage;
        }
        if (pageCount > firstPage)
        {
            pageCount--;
            questlogText.guiText.text = questText[npcIDSlot[pageCount]];
            rewardText.guiText.text = "Reward : " + rewardValue[npcIDSlot[pageCount]] + " gold";
        }
        questlogbutton.pageCount = pageCount;
    }

    public virtual void BattlePopUp2()
    {
        // Unlike UnHideQuestPage, this neither runs CheckProgress nor shows the battle button. The
        // flag only takes effect when a page is opened later.
        teleporterLog = true;
        questPage.SetActive(true);
        buttonOpen.SetActive(false);
        blockerPopUp.SetActive(true);
        buttonClose.SetActive(true);
        popupmanager.HideWorldMapButton();
        Debug.Log("BattlePopUp2");
    }

    public virtual void UnHideQuestPage()
    {
        CheckProgress();
        questPage.SetActive(true);
        buttonOpen.SetActive(false);
        blockerPopUp.SetActive(true);
        buttonClose.SetActive(true);
        popupmanager.HideWorldMapButton();
        // The battle button needs all three: the log was opened from a teleporter, the page's NPC
        // has an active quest, and its current step is not yet finished.
        if (teleporterLog && storedata.activatedNPC[pageCount] && !completedLog[pageCount])
        {
            buttonBattle.SetActive(true);
        }
        Debug.Log("UnHideQuestPage");
    }

    public virtual void UnHidePopUp()
    {
        CheckProgress();
        buttonAbandone.SetActive(true);
        blockerPopUp.SetActive(true);
        buttonBackground.SetActive(true);
        buttonOpen.SetActive(false);
        if (teleporterLog && storedata.activatedNPC[pageCount] && !completedLog[pageCount])
        {
            buttonBattle.SetActive(true);
        }
        Debug.Log("UnHidePopUp");
    }

    public virtual void HidePopUp()
    {
        // The blocker and the close button stay up because the page list is still open underneath.
        buttonClose.SetActive(true);
        buttonAbandone.SetActive(false);
        blockerPopUp.SetActive(true);
        buttonBackground.SetActive(false);
        buttonBattle.SetActive(false);
        Debug.Log("HidePopUp");
    }

    public virtual void CloseAll()
    {
        buttonClose.SetActive(false);
        buttonAbandone.SetActive(false);
        blockerPopUp.SetActive(false);
        buttonBackground.SetActive(false);
        buttonBattle.SetActive(false);
        popupmanager.UnHideWorldMapButton();
        buttonOpen.SetActive(true);
        popupmanager.UnHideWorldMapButton();
        // Clearing the flag means a later normal opening cannot show the battle button.
        teleporterLog = false;
        questPage.SetActive(false);
        Debug.Log("CloseAll");
    }

    public virtual void UpdateProgress(int n)
    {
        // Uses the step last copied into npcProgressSlot[n] by CheckProgress. Only the stored
        // arrays change, not the labels.
        questText[n] = allquestdialogue.NpcOverall[n].NpcLog[npcProgressSlot[n]];
        rewardValue[n] = allquestdialogue.NpcOverall[n].NpcReward[npcProgressSlot[n]];
        Debug.Log("UpdateProgress = " + n);
    }

    public virtual void CheckProgress()
    {
        // This copy must come first, because every lookup below indexes the dialogue tables with
        // it.
        npcProgressSlot[pageCount] = storedata.progressNPC[pageCount];
        if (storedata.activatedNPC[pageCount])
        {
            // completeNPC holds the finished quest id plus one (QuestTracker.CompleteQuest). For
            // example, progress 2 with complete 3 gives the done summary; a complete of 2 or less
            // gives the step's log text. In the done case the visible label is not rewritten here.
            if (storedata.completeNPC[pageCount] > storedata.progressNPC[pageCount])
            {
                questText[pageCount] = allquestdialogue.NpcOverall[pageCount].questSummary[npcProgressSlot[pageCount]] + " " + allquestdialogue.TextComplete;
                completedLog[pageCount] = true;
                rewardValue[pageCount] = allquestdialogue.NpcOverall[pageCount].NpcReward[npcProgressSlot[pageCount]];
                Debug.Log("quest text 01a");
            }
            else
            {
                completedLog[pageCount] = false;
                questText[pageCount] = allquestdialogue.NpcOverall[pageCount].NpcLog[npcProgressSlot[pageCount]];
                rewardValue[pageCount] = allquestdialogue.NpcOverall[pageCount].NpcReward[npcProgressSlot[pageCount]];
                questlogText.guiText.text = questText[pageCount];
                Debug.Log("quest text 01b");
            }
            Debug.Log("quest text 01");
        }
        else
        {
            // For an NPC with no active quest and totalQuest 3: progress 4 shows the all-done
            // text, progress 1 points the player to the NPC by name, and progress 3 falls to the
            // last case, which changes only the labels and leaves questText as it was.
            if (allquestdialogue.totalQuest[pageCount] < storedata.progressNPC[pageCount])
            {
                questText[pageCount] = allquestdialogue.TextAllQuestDone;
                questlogText.guiText.text = questText[pageCount];
                Debug.Log("quest text 02");
            }
            else
            {
                if (allquestdialogue.totalQuest[pageCount] > storedata.progressNPC[pageCount])
                {
                    questText[pageCount] = allquestdialogue.TextGoGetQuest + allquestdialogue.npcName[pageCount] + ".";
                    questlogText.guiText.text = questText[pageCount];
                    rewardText.guiText.text = string.Empty;
                    Debug.Log("quest text 03");
                }
                else
                {
                    questlogText.guiText.text = allquestdialogue.TextAllDoneForLog;
                    rewardText.guiText.text = string.Empty;
                    Debug.Log("no more quest");
                }
            }
        }
    }

    public virtual void ShowQuestDone(int slot)
    {
        // slot need not equal pageCount, but the visible label is overwritten either way.
        buttonBattle.SetActive(false);
        questText[slot] = "Quest done!";
        questlogText.guiText.text = "Quest done!";
        Debug.Log("Quest done4!");
    }

    /// <summary>
    /// The page picks which NPC's quest key ("scene" + npcIDSlot + "_quest" + progress) to look
    /// for. The quest was saved at the page's own index (QuestTracker.CurrentQuest), and only that
    /// slot is cleared.
    /// </summary>
    public virtual void AbandoneQuest()
    {
        if (storedata.activeQuest[pageCount] == "scene" + npcIDSlot[pageCount] + "_quest" + npcProgressSlot[pageCount])
        {
            storedata.activeQuest[pageCount] = string.Empty;
            questtracker.activeQuest[pageCount] = string.Empty;
            storedata.npcSlot[pageCount] = 0;
            // The activation flag is cleared at the NPC index from npcIDSlot, while the other
            // slots are cleared at the page index.
            storedata.activatedNPC[npcIDSlot[pageCount]] = false;
            questText[pageCount] = string.Empty;
            questlogText.guiText.text = string.Empty;
            rewardValue[pageCount] = 0;
            Debug.Log("Slot" + pageCount + " quest abandoned");
        }
        // The reward and progress labels are cleared and Save runs even when the key did not
        // match.
        rewardText.guiText.text = string.Empty;
        progressText.guiText.text = string.Empty;
        storedata.Save();
    }
}
