/*
 * Drives the in-game interface: warning and popup texts taken from AllData, three particle beams
 * placed at pivot objects, the quit menu and the end-of-battle screens. RevivePopUp, hideUI and
 * both end screens call the same pair of UImove methods, and CharacterRevivedUI calls the opposite
 * pair. The victory and game-over coroutines show the story camera and wait a second. They then
 * open the result log and start the experience and gold tallies on ExperienceCounter and
 * GoldCounter. LeaderboardCount activates the leaderboard and starts its name entry.
 */
using UnityEngine;

[System.Serializable]
public class InterfaceManager
    : MonoBehaviour
{
    private UImove uimove;
    private AllData alldata;
    private FadingGeneric fadinggeneric;
    public GameObject popupGeneric;
    public GameObject buttonSceneSelect;
    public GameObject buttonEndGame;
    public GameObject buttonClose;
    public GameObject buttonQuitMenu;
    public GameObject popupRevive;
    public GameObject popupNoPot;
    public GameObject questLog;
    public GameObject victoryLog;
    public GameObject textGeneric;
    public GameObject textRevive;
    public GameObject textNoPot;
    public GameObject textQuestLog;
    public GameObject textWarning;
    public float timer;
    public bool startCount;
    public float shake;
    public GameObject victoryFX;
    public GameObject victoryText;
    public GameObject effectCamera;
    /// <summary>
    /// Click effects use effectPivot[pivot] directly, while cooldown effects use
    /// effectPivot[cdpivot + 3]. The cooldown pivots therefore sit three slots further on in this
    /// array.
    /// </summary>
    public GameObject[] effectPivot;
    public GameObject warningFX;
    public GameObject clickFX;
    public GameObject cooldownFX;
    private ParticleSystem warningBeam;
    private ParticleSystem clickBeam;
    private ParticleSystem cooldownBeam;
    public GameObject leaderboardPrefab;

    public virtual void Start()
    {
        alldata = (GameObject.Find("DataReader").GetComponent("AllData")) as AllData;
        uimove = (gameObject.GetComponent("UImove")) as UImove;
        fadinggeneric = (textWarning.GetComponent("FadingGeneric")) as FadingGeneric;
        warningBeam = (ParticleSystem)warningFX.GetComponent(typeof(ParticleSystem));
        clickBeam = (ParticleSystem)clickFX.GetComponent(typeof(ParticleSystem));
        cooldownBeam = (ParticleSystem)cooldownFX.GetComponent(typeof(ParticleSystem));
        // Stopping all three beams at start keeps them idle until one of the particle methods
        // plays them.
        warningBeam.Stop();
        clickBeam.Stop();
        cooldownBeam.Stop();
    }

    public virtual void Update()
    {
    }

    public virtual void CooldownParticle(int cdpivot)
    {
        // Calling Stop and Clear before Play restarts the effect and removes particles left from
        // an earlier call, so each repeated call shows a fresh burst. For example, cdpivot 1
        // places the effect at effectPivot[4].
        cooldownBeam.Stop();
        cooldownBeam.Clear();
        cooldownFX.transform.position = effectPivot[cdpivot + 3].transform.position;
        cooldownBeam.Play();
        Debug.Log("play click particle beam");
    }

    public virtual void ClickParticle(int pivot)
    {
        clickBeam.Stop();
        clickBeam.Clear();
        clickFX.transform.position = effectPivot[pivot].transform.position;
        clickBeam.Play();
        Debug.Log("play click particle beam");
    }

    public virtual void WarningParticle()
    {
        // The warning beam is not moved and plays wherever warningFX already sits.
        warningBeam.Stop();
        warningBeam.Clear();
        warningBeam.Play();
        Debug.Log("play click warning beam");
    }

    public virtual void RevivePopUp (bool on)
    {
        // These UImove calls run for both values of on, so they happen whether the popup opens or
        // closes.
        uimove.DownUiDown();
        uimove.UpUiUp();
        if (on)
        {
            textRevive.guiText.text = alldata.textRevive;
            popupRevive.SetActive(true);
        }
        else
        {
            if (false == on)
            {
                popupRevive.SetActive(false);
            }
        }
    }

    public virtual void hideUI ()
    {
        uimove.DownUiDown();
        uimove.UpUiUp();
    }

    public virtual void CharacterRevivedUI ()
    {
        uimove.DownUiUp();
        uimove.UpUiDown();
    }

    public virtual void NoRevivePot (bool on)
    {
        if (on)
        {
            textNoPot.guiText.text = alldata.textNoPot;
            popupNoPot.SetActive(true);
        }
        else
        {
            if (false == on)
            {
                popupNoPot.SetActive(false);
            }
        }
    }

    public virtual void GameOverPopUp (bool on)
    {
        if (on)
        {
        }
        else
        {
            if (false == on)
            {
                popupGeneric.SetActive(false);
            }
        }
    }

    public virtual void OpenQuitMenu ()
    {
        textGeneric.guiText.text = alldata.textQuitGame;
        buttonClose.SetActive(true);
        buttonSceneSelect.SetActive(true);
        popupGeneric.SetActive(true);
    }

    public virtual void CloseQuitMenu ()
    {
        // These lines turn off exactly the three objects OpenQuitMenu turns on; the text it set is
        // left as it is.
        buttonClose.SetActive(false);
        buttonSceneSelect.SetActive(false);
        popupGeneric.SetActive(false);
    }

    public virtual void HideButtonQuitMenu ()
    {
        buttonQuitMenu.SetActive(false);
    }

    public virtual void UnhideEndGameButton ()
    {
        buttonEndGame.SetActive(true);
        Debug.Log("All good to go");
    }

    public virtual void WarningNoMana ()
    {
        textWarning.guiText.text = alldata.textNotEnoughMana;
        textWarning.SetActive(true);
        WarningTextFade();
        WarningParticle();
    }

    public virtual void WarningNoPotion ()
    {
        textWarning.guiText.text = alldata.textNotEnoughPotion;
        textWarning.SetActive(true);
        WarningTextFade();
        WarningParticle();
    }

    public virtual void WarningNoHealth ()
    {
        textWarning.guiText.text = alldata.textYouAreDying;
        textWarning.SetActive(true);
        WarningTextFade();
        WarningParticle();
    }

    public virtual void WarningTextFade ()
    {
        // Alpha is reset to 1 first, so a warning that follows one that has already faded starts
        // fully visible again. FadingGeneric receives fadeOff and timer before StartFade, so the
        // fade begins with these values.
        var color = textWarning.guiText.color;
        color.a = 1;
        textWarning.guiText.color = color;
        textWarning.guiText.enabled = true;
        fadinggeneric.fadeOff = true;
        fadinggeneric.timer = 0.1f;
        fadinggeneric.StartFade();
    }

    /// <summary>
    /// The UI changes at once, then after a one-second wait the effect and the log appear. The
    /// tallies run as coroutines on this component, so deactivating or destroying this object stops
    /// them. ExperienceCounter waits two further seconds before it counts.
    /// </summary>
    public virtual System.Collections.IEnumerator VictoryPopUp (int goldCollected, int expCollected)
    {
        uimove.DownUiDown();
        uimove.UpUiUp();
        PopUpManager popupmanager = (GameObject.Find("PopUpManager").GetComponent("PopUpManager")) as PopUpManager;
        popupmanager.UnhideStoryCamera();
        victoryText.guiText.text = "Victory!";
        yield return new WaitForSeconds(1);
        var cloneVictoryFX = (GameObject)Instantiate(victoryFX);
        // The effect is placed at the world origin rather than at a pivot.
        cloneVictoryFX.transform.position = new Vector3(0, 0, 0);
        textGeneric.guiText.text = alldata.textVictory;
        victoryLog.SetActive(true);
        HideButtonQuitMenu();
        ExperienceCounter experiencecounter = (GameObject.Find("ExperienceCounter").GetComponent("ExperienceCounter")) as ExperienceCounter;
        StartCoroutine_Auto(experiencecounter.TotalingExp(expCollected));
        GoldCounter goldcounter = (GameObject.Find("GoldCounter").GetComponent("GoldCounter")) as GoldCounter;
        StartCoroutine_Auto(goldcounter.TotalingGold(goldCollected));
    }

    /// <summary>
    /// This follows the same sequence as VictoryPopUp, but without the victory effect and without
    /// setting textGeneric.
    /// </summary>
    public virtual System.Collections.IEnumerator GameOverNoRevive (int goldCollected, int expCollected)
    {
        uimove.DownUiDown();
        uimove.UpUiUp();
        PopUpManager popupmanager = (GameObject.Find("PopUpManager").GetComponent("PopUpManager")) as PopUpManager;
        popupmanager.UnhideStoryCamera();
        victoryText.guiText.text = "GameOver";
        yield return new WaitForSeconds(1);
        victoryLog.SetActive(true);
        HideButtonQuitMenu();
        ExperienceCounter experiencecounter = (GameObject.Find("ExperienceCounter").GetComponent("ExperienceCounter")) as ExperienceCounter;
        StartCoroutine_Auto(experiencecounter.TotalingExp(expCollected));
        GoldCounter goldcounter = (GameObject.Find("GoldCounter").GetComponent("GoldCounter")) as GoldCounter;
        StartCoroutine_Auto(goldcounter.TotalingGold(goldCollected));
    }

    public virtual void LeaderboardCount ()
    {
        // The leaderboard is activated first so that its Start and Update run; Update is what
        // polls the keyboard that ShowKeyboard opens. The coroutine itself runs on this component.
        leaderboardPrefab.SetActive(true);
        var leaderboard = (leaderboardPrefab.GetComponent("Leaderboard")) as Leaderboard;
        StartCoroutine_Auto(leaderboard.ShowKeyboard());
    }
}
