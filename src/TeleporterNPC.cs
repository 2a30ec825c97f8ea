/*
 * Shows a teleporter NPC only while the object named Saladin is within 7.5 units, and hides it and
 * its bubble effect otherwise. A tap on it while it is shown opens the quest log in battle mode
 * through QuestLogManager.BattlePopUp2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TeleporterNPC : MonoBehaviour
{
    private StoreData storedata;

    public GameObject ObjectTarget;

    private float DistanceDialogue;

    public float distance;

    public string nameTeleporter;

    public GameObject nameTag;

    public GameObject bubbleFX;

    public bool nearNpc;

    public TeleporterNPC()
    {
        // The default show/hide range is 7.5 units.
        DistanceDialogue = 7.5f;
    }

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // Until this wait ends, ObjectTarget is null, so DisplayDialogue does nothing during the
        // first two seconds.
        yield return new WaitForSeconds(2);
        storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        this.ObjectTarget = GameObject.Find("Saladin");
        ((TextMesh)nameTag.GetComponent(typeof(TextMesh))).text = nameTeleporter;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        DisplayDialogue();
    }

    public virtual void DisplayDialogue()
    {
        if (ObjectTarget)
        {
            this.distance = Vector3.Distance(ObjectTarget.transform.position, this.gameObject.transform.position);
            if (this.distance > this.DistanceDialogue)
            {
                // Layer 2 is Unity's built-in Ignore Raycast layer; together with the disabled
                // collider, it stops taps from reaching the hidden NPC.
                this.gameObject.layer = 2;
                nearNpc = false;
                this.gameObject.renderer.enabled = false;
                this.gameObject.collider.enabled = false;
                bubbleFX.SetActive(false);
            }
            else
            {
                // The NPC is shown only on the change from far to near, while hiding repeats every
                // frame it stays far. At exactly 7.5 units neither branch runs and the state stays
                // as it is.
                if (this.distance < this.DistanceDialogue && !nearNpc)
                {
                    this.gameObject.layer = 0;
                    nearNpc = true;
                    this.gameObject.renderer.enabled = true;
                    this.gameObject.collider.enabled = true;
                    bubbleFX.SetActive(true);
                }
            }
        }
    }

    // A tap on the shown teleporter opens the quest log with its battle button.
    public virtual void OnMouseDown()
    {
        (GameObject.Find("QuestLogManager").GetComponent("QuestLogManager") as QuestLogManager).BattlePopUp2();
    }
}
