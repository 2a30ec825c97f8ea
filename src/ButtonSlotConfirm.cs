/*
 * Routes a press on one of the slot screen's buttons to SlotManager, after a short press flash and
 * a sound from SoundManager. Update starts TransitionScene for each touch that begins over the
 * visible GUITexture, and OnMouseDown does the same for mouse input. The action is chosen by the
 * first inspector flag that is set, in the order popup, confirm, cancel, potion page, skill page,
 * in-app page.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ButtonSlotConfirm : MonoBehaviour
{
    public virtual void Start()
    {
        this.slotmanager = GameObject.Find("SlotManager").GetComponent("SlotManager") as SlotManager;
        this.soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
    }

    public virtual void Update()
    {
        if (this.guiTexture.enabled == true && Input.touchCount > 0)
        {
            for (var i = 0; i < Input.touchCount; i++)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began && this.guiTexture.HitTest(touch.position))
                    this.StartCoroutine_Auto(this.TransitionScene());
            }
        }
    }

    public virtual void OnMouseDown()
    {
        this.StartCoroutine_Auto(this.TransitionScene());
    }

    public virtual IEnumerator TransitionScene()
    {
        // spamlock is held only across the 0.1 s flash, so a press during that window does
        // nothing. It is cleared before the action runs, so a later press starts a new action even
        // while GoBattle is still going.
        if (!this.spamlock)
        {
            // activatebutton needs at least two textures: index 1 is the pressed look and index 0
            // the resting look.
            this.gameObject.guiTexture.texture = this.activatebutton[1];
            this.spamlock = true;
            yield return new WaitForSeconds(0.1f);
            this.gameObject.guiTexture.texture = this.activatebutton[0];
            this.spamlock = false;
            if (this.enabledPopUp == true)
            {
                this.soundmanager.PlayGenericDingSfx();
                this.slotmanager.OpenPopUp();
            }
            else if (this.enabledConfirm == true)
            {
                this.soundmanager.ClickConfirmSfx();
                // GoBattle runs as a coroutine on this component, so it stops if this object is
                // deactivated or destroyed.
                this.StartCoroutine_Auto(this.slotmanager.GoBattle());
            }
            else if (this.enabledCancel == true)
            {
                this.soundmanager.ClickCloseSfx();
                this.slotmanager.ClosePopUp();
            }
            else if (this.enabledPotionPage == true)
            {
                this.soundmanager.ClickNextSfx();
                this.slotmanager.GoToPotionPage();
            }
            else if (this.enabledSkillPage == true)
            {
                this.soundmanager.ClickNextSfx();
                this.slotmanager.GoToSkillPage();
            }
            else if (this.enabledInApp == true)
            {
                this.soundmanager.ClickNextSfx();
                this.slotmanager.GoToInappPage();
            }
            // Logged even when no flag is set and no action ran.
            Debug.Log("button pressed");
        }
    }

    public virtual void Main()
    {
    }

    private SlotManager slotmanager;

    private SoundManager soundmanager;

    public Texture[] activatebutton;

    public bool enabledPopUp;

    public bool enabledConfirm;

    public bool enabledCancel;

    public bool enabledPotionPage;

    public bool enabledSkillPage;

    public bool enabledInApp;

    public GameObject indicator;

    public bool spamlock;
}
