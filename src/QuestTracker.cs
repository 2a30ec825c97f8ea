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
    /// Saved slots are indexed by npcid, where the abandon paths look for them.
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
    /// Clears the NPC's saved slot, at its id as CurrentQuest saved it, when its key matches. Save
    /// runs whether or not anything was cleared.
    /// </summary>
    public virtual void AbandoneQuest(int questid, int npcid)
    {
        if (storedata.activeQuest[npcid] == "scene" + npcid + "_quest" + questid)
        {
            storedata.activeQuest[npcid] = string.Empty;
            storedata.npcSlot[npcid] = 0;
            activeQuest[npcid] = string.Empty;
            storedata.activatedNPC[npcid] = false;
            Debug.Log("AbandoneQuest " + questid + " by " + npcid + " slot" + npcid + " cleared");
        }
        storedata.Save();
    }

    public virtual void ActiveNPC(int questid, int npcid)
    {
        Debug.Log("Complete NPC ID = " + npcid + " Quest ID = " + questid);
    }
}
