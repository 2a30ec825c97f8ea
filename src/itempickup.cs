/*
 * Applies a pickup's effects when an object tagged Player enters its trigger, plays the pickup
 * sound and frees the after-pick effect, then destroys the pickup's parent object. The type flags
 * are checked one by one, so a single pickup can grant several effects.
 */
using System;
using UnityEngine;

[Serializable]
public class itempickup : MonoBehaviour
{
    public int valueGold;

    public int valueHP;

    public int valueMana;

    public AudioClip SoundPickup;

    public GameObject afterPickFx;

    public bool typeGold;

    public bool typeQuestItem;

    public bool typePotion;

    public bool typeMana;

    public bool typeWeapon;

    public itempickup()
    {
        // Each amount defaults to 10 unless it is set on the component.
        valueGold = 10;
        valueHP = 10;
        valueMana = 10;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (SoundPickup)
            {
                AudioSource.PlayClipAtPoint(SoundPickup, this.transform.position);
            }
            if (typeGold)
            {
                // CharacterStats is looked up on the object that entered the trigger; if that
                // object has none, the call throws.
                var characterstats = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
                characterstats.GiveGoldToKiller(valueGold);
            }
            if (typeQuestItem)
            {
                ObjectiveManager objectivemanager = GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager") as ObjectiveManager;
                // Quest items send valueGold to RecordCollectMode as the collected amount.
                objectivemanager.RecordCollectMode(valueGold);
            }
            if (typePotion)
            {
                var characterstats = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
                characterstats.AddHitPoints(valueHP);
            }
            if (typeMana)
            {
                var characterstats = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
                characterstats.AddManaPoints(valueMana);
            }
            if (typeWeapon)
            {
            }
            if (afterPickFx)
            {
                afterPickFx.SetActive(true);
                // Detaching the effect keeps it alive when the parent is destroyed below.
                afterPickFx.transform.parent = null;
                afterPickFx.transform.position = this.gameObject.transform.position;
            }
            // The parent is destroyed, not this object, so the pickup must sit under a parent; at
            // the scene root, transform.parent is null and this line throws.
            UnityEngine.Object.Destroy(this.gameObject.transform.parent.gameObject);
        }
    }
}
