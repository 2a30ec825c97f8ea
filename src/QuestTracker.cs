using System;
using UnityEngine;

[Serializable]
public class QuestTracker : MonoBehaviour
{
    private StoreData storedata;

    private PopUpManager popupmanager;

    public string[] activeQuest;

    // Use this for initialization
    public virtual void Start()
    {
        storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        popupmanager = GameObject.Find("PopUpManager").GetComponent("PopUpManager") as PopUpManager;
        activeQuest = new string[21];
        CheckQuestSlot();
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void CheckQuestSlot()
    {
    }

    /// <summary>
    /// Saved slots are indexed by npcid here, while the abandon paths only search slots 0 to 2.
    /// Quests from NPCs with higher ids are never found there.
    /// </summary>
    public virtual void CurrentQuest(int questid, int npcid)
    {
        storedata.progressNPC[npcid] = questid;
        storedata.activeQuest[npcid] = "scene" + npcid + "_quest" + questid;
        storedata.activatedNPC[npcid] = true;
        storedata.npcSlot[npcid] = npcid;
        Debug.Log("ActiveNPC slot0 is null");
        CheckQuestSlot();
        storedata.Save();
        Debug.Log("Receive NPC ID = " + npcid + " Quest ID = " + questid);
    }

    public virtual void CompleteQuest(int questid, int npcid)
    {
        // Stores one past the quest id, so CheckProgress sees completion as completeNPC >
        // progressNPC.
        storedata.completeNPC[npcid] = questid + 1;
        storedata.Save();
        Debug.Log("Complete NPC ID = " + npcid + " Quest ID = " + questid);
    }

    /// <summary>
    /// Clears the first of saved slots 0 to 2 whose key matches. Save runs whether or not anything
    /// was cleared.
    /// </summary>
    public virtual void AbandoneQuest(int questid, int npcid)
    {
        if (storedata.activeQuest[0] == "scene" + npcid + "_quest" + questid)
        {
            storedata.activeQuest[0] = string.Empty;
            storedata.npcSlot[0] = 0;
            activeQuest[0] = string.Empty;
            storedata.activatedNPC[npcid] = false;
            Debug.Log("AbandoneQuest " + questid + " by " + npcid + " slot1 cleared");
        }
        else
        {
            if (storedata.activeQuest[1] == "scene" + npcid + "_quest" + questid)
            {
                storedata.activeQuest[1] = string.Empty;
                storedata.npcSlot[1] = 0;
                activeQuest[1] = string.Empty;
                storedata.activatedNPC[npcid] = false;
                Debug.Log("AbandoneQuest " + questid + " by " + npcid + " slot2 cleared");
            }
            else
            {
                if (storedata.activeQuest[2] == "scene" + npcid + "_quest" + questid)
                {
                    storedata.activeQuest[2] = string.Empty;
                    storedata.npcSlot[2] = 0;
                    activeQuest[2] = string.Empty;
                    storedata.activatedNPC[npcid] = false;
                    Debug.Log("AbandoneQuest " + questid + " by " + npcid + " slot3 cleared");
                }
            }
        }
        storedata.Save();
    }

    public virtual void ActiveNPC(int questid, int npcid)
    {
        Debug.Log("Complete NPC ID = " + npcid + " Quest ID = " + questid);
    }
}
