/*
 * Tracks the player's experience and level, counts newly earned experience onto a bar one point
 * per frame, and writes the result back to StoreData. Start loads the stored total and works out
 * the level from the threshold table. TotalingExp adds a reward to TotalExp and LatestExp at once,
 * then after two seconds sets startCount. From then on, Update moves one point per frame from
 * LatestExp into CurrentExp through AddExp, which levels up at each threshold. When LatestExp runs
 * out, SaveLevel resets CurrentExp to TotalExp, stores level and experience, and asks GameControl
 * to check unlocks.
 */
using UnityEngine;

[System.Serializable]
public class ExperienceCounter : MonoBehaviour
{
    private StoreData storedata;
    private GameControl gamecontrol;
    /// <summary>
    /// CurrentExp is the value shown and counted up point by point. TotalExp already includes
    /// experience not yet counted, and SaveLevel stores TotalExp.
    /// </summary>
    public int CurrentExp;
    public int CurrentLvl;
    public int ExpGained;
    public int MaxLevel;
    public int ExpOffset;
    /// <summary>
    /// NextExp[i] is the least experience needed for level i + 1, so level L spans NextExp[L - 1]
    /// up to NextExp[L]; level 3, for example, covers 220 to 419. NextLvl[i] is simply i + 1.
    /// </summary>
    public int[] NextExp;
    public int[] NextLvl;
    public GameObject LevelUpFx;
    public bool levelup;
    public GameObject latestExptext;
    public GameObject exptext;
    public GameObject lvltext;
    private float expPercentage;
    public Transform expBar;
    private bool chadeath;
    public bool startCount;
    public int LatestExp;
    public int TotalExp;
    public bool MaxLevelCapped;

    public virtual void Start()
    {
        storedata = (GameObject.Find("XmlStorage").GetComponent("StoreData")) as StoreData;
        gamecontrol = (GameObject.Find("GameManager").GetComponent("GameControl")) as GameControl;
        TotalExp = storedata.experience;
        CurrentExp = TotalExp;
        ExpOffset = 1;
        MaxLevel = 21;
        // Both tables get MaxLevel + 1 entries, so NextExp[CurrentLvl] stays in range when the
        // level is at the cap of 21.
        NextExp = new int[MaxLevel + 1];
        NextLvl = new int[MaxLevel + 1];
        NextExp[0] = 0;
        NextExp[1] = 100;
        NextExp[2] = 220;
        NextExp[3] = 420;
        NextExp[4] = 600;
        NextExp[5] = 800;
        NextExp[6] = 1200;
        NextExp[7] = 1700;
        NextExp[8] = 2200;
        NextExp[9] = 2800;
        NextExp[10] = 3500;
        NextExp[11] = 4200;
        NextExp[12] = 5000;
        NextExp[13] = 5800;
        NextExp[14] = 6700;
        NextExp[15] = 7700;
        NextExp[16] = 8800;
        NextExp[17] = 9800;
        NextExp[18] = 11500;
        NextExp[19] = 13000;
        NextExp[20] = 15500;
        NextExp[21] = 16000;
        NextLvl[0] = 1;
        NextLvl[1] = 2;
        NextLvl[2] = 3;
        NextLvl[3] = 4;
        NextLvl[4] = 5;
        NextLvl[5] = 6;
        NextLvl[6] = 7;
        NextLvl[7] = 8;
        NextLvl[8] = 9;
        NextLvl[9] = 10;
        NextLvl[10] = 11;
        NextLvl[11] = 12;
        NextLvl[12] = 13;
        NextLvl[13] = 14;
        NextLvl[14] = 15;
        NextLvl[15] = 16;
        NextLvl[16] = 17;
        NextLvl[17] = 18;
        NextLvl[18] = 19;
        NextLvl[19] = 20;
        NextLvl[20] = 21;
        NextLvl[21] = 22;
        // This call must come after the tables are filled. For any non-negative total, the first
        // loop pass sets CurrentLvl to at least 1 before expBarCalculate reads NextExp[CurrentLvl
        // - 1].
        CheckLevel();
    }

    public virtual void Update()
    {
        // Nothing in this class clears MaxLevelCapped, so once the level reaches 21 every later
        // count is skipped.
        if (CurrentLvl >= MaxLevel)
        {
            MaxLevelCapped = true;
        }
        if (false == MaxLevelCapped)
        {
            if (startCount)
            {
                // Counting runs at one point per frame, so a reward of 120 takes 120 frames, with
                // LatestExp falling as CurrentExp rises.
                AddExp(1);
                DeductLatestExp(1);
                if (LatestExp <= 0)
                {
                    startCount = false;
                    SaveLevel();
                }
            }
        }
        else
        {
            if (MaxLevelCapped)
            {
                if (startCount)
                {
                    // When capped, no counting happens. The pending start is consumed and the tally
                    // is saved as at the end of a count.
                    startCount = false;
                    SaveLevel();
                }
            }
        }
    }

    public virtual void CheckLevel()
    {
        if (false == (chadeath) && CurrentLvl < MaxLevel)
        {
            // The last threshold reached sets the level. With 250 exp, 0, 100 and 220 are reached,
            // so the level is 3. The loop stops at the cap's threshold, so the level stays at most 21.
            for (var i = 0; i < MaxLevel; i++)
            {
                if (CurrentExp >= NextExp[i])
                {
                    CurrentLvl = NextLvl[i];
                    Debug.Log("Levelup Count");
                }

                expBarCalculate();
            }

            if (CurrentLvl == MaxLevel)
            {
                ExpOffset = 0;
                // At the cap, CurrentExp is clamped to NextExp[20], which is 15500, the exact
                // value expBarCalculate treats as a full bar.
                CurrentExp = NextExp[CurrentLvl - 1];
                Debug.Log("MAX LEVEL. GRATS " + CurrentLvl);
            }

            Debug.Log("You are level " + CurrentLvl);
            Debug.Log("Total experience = " + CurrentExp);
            Debug.Log("Exp needed for next lvl = " + (NextExp[CurrentLvl] - CurrentExp));
        }
    }

    public virtual void SaveLevel()
    {
        // The stored figure comes from TotalExp, whatever CurrentExp had reached. At the cap, this
        // also replaces the 15500 clamp with the full total.
        CurrentExp = TotalExp;
        LatestExp = 0;
        if (false == MaxLevelCapped)
        {
            exptext.guiText.text = "Total Exp : " + CurrentExp + "/" + NextExp[CurrentLvl];
            lvltext.guiText.text = "Level : " + CurrentLvl;
        }
        else
        {
            if (MaxLevelCapped)
            {
                // At the cap the display shows the saved total over itself.
                exptext.guiText.text = "Total Exp : " + CurrentExp + "/" + CurrentExp;
                lvltext.guiText.text = "Level : " + MaxLevel;
            }
        }

        latestExptext.guiText.text = ": " + LatestExp;
        storedata.playerLvl = CurrentLvl;
        storedata.experience = CurrentExp;
        gamecontrol.CheckUnlock(CurrentLvl);
        Debug.Log("Save the Latest Exp");
    }

    public virtual void LevelUp()
    {
        if (false == (chadeath) && CurrentLvl < MaxLevel)
        {
            // Level L begins at NextExp[L - 1], so while the level matches the experience this
            // check holds and the level rises by exactly one. AddExp adds a single point per call,
            // so one step per call keeps up.
            if (CurrentExp >= NextExp[CurrentLvl - 1])
            {
                CurrentLvl = NextLvl[CurrentLvl];
                if (LevelUpFx)
                {
                    GameObject clone = (GameObject)Instantiate(LevelUpFx, gameObject.transform.position, Quaternion.identity);
                    // Parenting the effect makes it follow this object.
                    clone.gameObject.transform.parent = gameObject.transform;
                }

                Debug.Log("Levelup Up");
            }

            if (CurrentLvl == MaxLevel)
            {
                ExpOffset = 0;
                // This is the same clamp CheckLevel applies, for a cap reached while counting.
                CurrentExp = NextExp[CurrentLvl - 1];
                Debug.Log("MAX LEVEL. GRATS " + CurrentLvl);
            }
        }
    }

    /// <summary>
    /// TotalExp and LatestExp grow at once while CurrentExp lags behind. The two-second wait lets
    /// the reward show before Update starts counting, and overlapping calls add to the same
    /// LatestExp.
    /// </summary>
    public virtual System.Collections.IEnumerator TotalingExp(int expCollected)
    {
        TotalExp += expCollected;
        LatestExp += expCollected;
        latestExptext.guiText.text = ": " + LatestExp;
        lvltext.guiText.text = "Level : " + CurrentLvl;
        yield return new WaitForSeconds(2);
        startCount = true;
    }

    /// <summary>
    /// The parameter hides the ExpGained field, so the field is never changed here. The bar is
    /// computed before LevelUp, so at a boundary it is still drawn against the old level.
    /// </summary>
    public virtual void AddExp(int ExpGained)
    {
        if (false == (chadeath))
        {
            CurrentExp += ExpGained;
            expBarCalculate();
            // Take level 3 with 419 exp: adding 1 gives 420, which equals NextExp[3]. LevelUp then
            // moves the level to NextLvl[3], which is 4.
            if (CurrentExp >= NextExp[CurrentLvl])
                this.LevelUp();

            Debug.Log("You get 2exp");
        }
    }

    public virtual void DeductLatestExp(int DeductExp)
    {
        if (false == (chadeath))
            LatestExp -= DeductExp;
    }

    public virtual void expBarCalculate()
    {
        if (false == (chadeath))
        {
            // This gives the progress within the current level as a fraction. At level 3 with 320
            // exp, (320 - 220) / (420 - 220) gives 0.5. CurrentLvl must be at least 1, because the
            // formula reads NextExp[CurrentLvl - 1].
            expPercentage = (CurrentExp - NextExp[CurrentLvl - 1]) * 1f / (NextExp[CurrentLvl] - NextExp[CurrentLvl - 1]) * 1f;
            var scale = expBar.localScale;
            scale.x = expPercentage;
            expBar.localScale = scale;
            latestExptext.guiText.text = ": " + LatestExp;
            lvltext.guiText.text = "Level : " + CurrentLvl;

            // The exp text is refreshed here only on these two exact values; between them,
            // SaveLevel sets it. Reaching 15500 pins the bar full. Landing on the next threshold,
            // such as 420 at level 3, resets the bar to empty just before AddExp calls LevelUp.
            if (CurrentExp == NextExp[MaxLevel - 1])
            {
                var fullScale = expBar.localScale;
                fullScale.x = 1;
                expBar.localScale = fullScale;
                exptext.guiText.text = "Total Exp : " + CurrentExp + "/" + NextExp[MaxLevel - 1];
            }
            else
            {
                if (CurrentExp == NextExp[CurrentLvl])
                {
                    var emptyScale = expBar.localScale;
                    emptyScale.x = 0;
                    expBar.localScale = emptyScale;
                    exptext.guiText.text = "Total Exp : " + CurrentExp + "/" + NextExp[CurrentLvl];
                }
            }
        }
    }
}
