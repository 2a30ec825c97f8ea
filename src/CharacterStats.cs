/*
 * Holds a character's hit points, mana, damage and attack speed, and runs its damage, skill mana,
 * potion, timed power-up, death and revive flow in a Unity scene. Start finds scene singletons by
 * object name and then calls CalculateStats. For the Player-tagged object, CalculateStats derives
 * stats from StoreData and the level and wires up the HUD bars, texts and skill buttons. Update
 * runs every frame to clamp HP and SP, rebuild MainDamage and AttackSpeed, and pass attack speed
 * on to ChaSystem. ApplayDamage and HitBySuper lower HP and start the Dead coroutine once HP falls
 * below zero. Dead hands out rewards, plays the death animation and, for non-players, sinks and
 * destroys the object.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CharacterStats : DmgManager
{
    public bool thisIsPlayer;

    public bool thisIsBoss;

    /// <summary>
    /// Clips for the hit sound; ApplayDamage and HitBySuper pick one at random and skip null
    /// entries.
    /// </summary>
    public AudioClip[] SoundHit;

    /// <summary>
    /// Current hit points. Update clamps HP to the range 0..HPmax. Death starts only when a hit
    /// leaves HP strictly below zero, so a hit that lands exactly on 0 does not kill.
    /// </summary>
    public int HP = 10;

    public int SP = 10;

    public int BaseDamage = 1;

    public float AttackSpeed = 0.2f;

    /// <summary>
    /// Bonus attack speed from items. Update only uses it when it is above zero; otherwise it falls
    /// back to the fixed base.
    /// </summary>
    public float AttackSpeedInventory = 0F;

    /// <summary>
    /// Update rewrites this every frame as BaseDamage + DamageInventory, so values written
    /// elsewhere do not last.
    /// </summary>
    public int MainDamage = 2;

    public int HPregen = 1;

    public int SPregen = 1;

    public WeaponType PrimaryWeaponType = WeaponType.OneHandSword;

    public float PrimaryWeaponDistance = 2;

    public int EXPgive = 2;

    public int GOLDgive;

    /// <summary>
    /// Objective points that UpdateObjective reports when a non-boss dies.
    /// </summary>
    public int POINTgive = 10;

    public GameObject FloatingText;

    public GameObject ParticleObject;

    [Space(10f)]
    [Header("Only for Player")]
    public GameObject ParticleBerserk;
    public GameObject PotionHpFx;
    public GameObject PotionMpFx;
    public GameObject InvincibleFx;

    [Space(10f)]
    [Header("Only if want deadbody")]
    public GameObject DeadbodyModel;

    [HideInInspector]
    public int DamageInventory = 2;

    [HideInInspector]
    public int LEVEL = 1;

    [HideInInspector]
    public bool ForceSpeedAttackByAGI = true;

    [HideInInspector]
    public int SPmax = 10;

    [HideInInspector]
    public int HPmax = 10;

    [HideInInspector]
    public int BaseHPmax = 10;

    [HideInInspector]
    public int BaseSPmax = 10;

    /// <summary>
    /// Set once Dead or EndGameDead has run; it guards both against running twice and stops HUD and
    /// potion updates.
    /// </summary>
    [HideInInspector]
    public bool chadeath;

    /// <summary>
    /// Opposite of chadeath: RevivePlayer clears it.
    /// </summary>
    private int Defend = 2;

    private GameObject killer;

    private Vector3 velocityDamage;

    private float lastRegen;

    private ButtonSkill buttonskill01;

    private ButtonSkill buttonskill02;

    private ButtonSkill buttonskill03;

    private ButtonSkill buttonskill04;

    private GameObject healthtext;

    private ChaSystem character;

    private HealthBar healthbar;

    private StoreData storedata;

    private ch levelup;

    private GameControl gamecontrol;

    private ChaTopdownController gameController;

    private InterfaceManager interfacemanager;

    /// <summary>
    /// Percent value held as a float but computed by integer division in HealthBarCalculate, so it
    /// is always a whole number.
    /// </summary>
    private float healthPercentage;

    private Transform healthBar;

    private GameObject manatext;

    private float manaPercentage;

    private Transform manaBar;

    private GameObject[] skillButton;

    /// <summary>
    /// Multiplies incoming ApplayDamage damage. DeadOrRevive sets it to 0 for the player, which
    /// makes later hits leave HP unchanged.
    /// </summary>
    private int damageMult = 1;

    private bool deadPlayed;

    /// <summary>
    /// True while HitBySuper is locked out. Update counts timer up to timerMax (3 seconds), then
    /// clears it and puts the object on layer 0.
    /// </summary>
    private bool getHitSuper;

    private float timer = 0;

    private float timerMax = 3;

    /// <summary>
    /// Must be set through SetMultiHit before BerserkerMode runs, because that coroutine reads its
    /// MultiHit component.
    /// </summary>
    private GameObject multiHitPrefab;

    /// <summary>
    /// While true, Update moves the object down 1 unit per second; the death coroutines set it
    /// before destroying the object.
    /// </summary>
    public bool sinkDown;

    public GameObject redhealthWarning;

    public override void Start()
    {
        // Each lookup finds a scene object by exact name and casts its component. A missing object
        // makes the later GetComponent call throw, so these scene objects must exist before Start.
        character = ((ChaSystem)(gameObject.GetComponent("ChaSystem")));
        storedata = ((StoreData)(GameObject.Find("XmlStorage").GetComponent("StoreData")));
        gameController = ((ChaTopdownController)(GameObject.Find("GameCameraTopDown").GetComponent("ChaTopdownController")));
        gamecontrol = ((GameControl)(GameObject.Find("GameManager").GetComponent("GameControl")));
        interfacemanager = ((InterfaceManager)(GameObject.Find("InterfaceManager").GetComponent("InterfaceManager")));
        // Player status comes from the tag, so the inspector flag is overridden for Player-tagged
        // objects. Berserk damage also starts at zero.
        if ((gameObject.tag == "Player"))
        {
            thisIsPlayer = true;
            DamageInventory = 0;
        }

        // Must come after the thisIsPlayer assignment, because CalculateStats branches on it.
        CalculateStats();
    }

    public override void Update()
    {
        if (getHitSuper)
        {
            timer += Time.deltaTime;
            if ((timer >= timerMax))
            {
                gameObject.layer = 0;
                getHitSuper = false;
                timer = 0;
            }
        }

        // Refreshes the HUD once per second. Only the bars and texts are redrawn; HPregen and
        // SPregen are not applied here.
        if (((Time.time - lastRegen) >= 1))
        {
            lastRegen = Time.time;

            HealthBarCalculate();
        }

        // Potions and RevivePlayer can push HP or SP above the maximum; this clamps them back on
        // the next frame and redraws the bars.
        if ((HP > HPmax))
        {
            HP = HPmax;
            HealthBarCalculate();
        }

        if ((SP > SPmax))
        {
            SP = SPmax;
            HealthBarCalculate();
        }

        if ((HP < 0))
        {
            HP = 0;
        }

        MainDamage = BaseDamage + DamageInventory;
        // Example: inventory 0.3 with ForceSpeedAttackByAGI true gives 0.5, and false gives 0.3.
        // With no inventory bonus it gives 0.2 or 0.
        if ((AttackSpeedInventory > 0))
        {
            if (ForceSpeedAttackByAGI)
            {
                AttackSpeed = AttackSpeedInventory + 0.2f;
            }
            else
            {
                AttackSpeed = AttackSpeedInventory;
            }

        }
        else
        {
            if (ForceSpeedAttackByAGI)
            {
                AttackSpeed = 0.2f;
            }
            else
            {
                AttackSpeed = 0;
            }

        }

        if ((AttackSpeed < 0))
        {
            AttackSpeed = 0.01f;
        }

        if ((character != null))
        {
            character.speedAttack = AttackSpeed;
        }

        if (sinkDown)
        {
            gameObject.transform.Translate(0, (-1 * Time.deltaTime), 0);
        }

    }

    /// <summary>
    /// Overwrites HP without touching HPmax, which CalculateStats set in Start. If this runs after
    /// Start with a larger HP, the next Update clamps HP down to the old HPmax.
    /// </summary>
    public virtual void SetStats(int enemyDmg, int enemyHp, int enemyPoint)
    {
        HP = enemyHp;
        BaseDamage = enemyDmg;
        POINTgive = enemyPoint;
        Debug.Log("setstats");
    }

    public virtual void SetMultiHit(GameObject n)
    {
        multiHitPrefab = n;
    }

    public virtual void CalculateStats()
    {
        // Player stats grow by level. Example: level 3 with stored hitpoint 100 gives HP = HPmax =
        // 190, and stored baseDamage 5 gives BaseDamage 35.
        if (thisIsPlayer)
        {
            LEVEL = storedata.playerLvl;
            HP = storedata.hitpoint + (LEVEL * 30);
            SP = storedata.manapoint + (LEVEL * 30);
            BaseDamage = storedata.baseDamage + (LEVEL * 10);
            HPregen = storedata.hpRegen;
            SPregen = storedata.mpRegen;
            HPmax = HP;
            SPmax = SP;
            // The HUD objects are found by name only for the player. HealthBarCalculate and
            // CheckMpUsage depend on these references.
            healthtext = GameObject.Find("healthtext");
            healthtext.guiText.text = string.Empty + HP + "/" + HPmax;
            manatext = GameObject.Find("manatext");
            manatext.guiText.text = string.Empty + SP + "/" + SPmax;
            healthBar = GameObject.Find("healthbar_character").transform;
            manaBar = GameObject.Find("manabar_character").transform;
            redhealthWarning = GameObject.Find("redhealthWarning");
            skillButton = new GameObject[4];
            skillButton[0] = GameObject.Find("Skill01");
            skillButton[1] = GameObject.Find("Skill02");
            skillButton[2] = GameObject.Find("Skill03");
            skillButton[3] = GameObject.Find("Skill04");
            buttonskill01 = ((ButtonSkill)(skillButton[0].GetComponent("ButtonSkill")));
            buttonskill02 = ((ButtonSkill)(skillButton[1].GetComponent("ButtonSkill")));
            buttonskill03 = ((ButtonSkill)(skillButton[2].GetComponent("ButtonSkill")));
            buttonskill04 = ((ButtonSkill)(skillButton[3].GetComponent("ButtonSkill")));
        }
        else
        {
            // Enemies use their inspector or SetStats values as the maximums, so whatever HP holds
            // at Start becomes HPmax.
            HPmax = HP;
            SPmax = SP;
        }

    }

    /// <summary>
    /// Only acts for a living player. An HPmax or SPmax of 0 would throw DivideByZeroException in
    /// the integer division below.
    /// </summary>
    public virtual void HealthBarCalculate()
    {
        if (((!chadeath) && thisIsPlayer))
        {
            // Integer division happens before the cast. Example: HP 45 of HPmax 130 gives 4500/130
            // = 34, so the bar scale is 0.34.
            healthPercentage = ((float)(((HP * 100) / HPmax)));
            Vector3 healthScale = healthBar.localScale;
            healthScale.x = healthPercentage / 100;
            healthBar.localScale = healthScale;
            healthtext.guiText.text = string.Empty + HP + "/" + HPmax;
            // Bars at 9% or less are shown as fully empty.
            if ((healthBar.localScale.x <= 0.09f))
            {
                Vector3 emptyHealthScale = healthBar.localScale;
                emptyHealthScale.x = 0;
                healthBar.localScale = emptyHealthScale;
            }

            // The red overlay's alpha rises in steps: 0 above 40%, 0.1 for 31–40%, 0.2 for 21–30%,
            // 0.3 at 20% or below. The 34% example above gives 0.1.
            if ((healthPercentage > 40))
            {
                Color warningColor = redhealthWarning.guiTexture.color;
                warningColor.a = 0;
                redhealthWarning.guiTexture.color = warningColor;
            }
            else
            {
                if (((healthPercentage > 30) && !(healthPercentage > 40)))
                {
                    Color warningColor = redhealthWarning.guiTexture.color;
                    warningColor.a = 0.1f;
                    redhealthWarning.guiTexture.color = warningColor;
                }
                else
                {
                    if (((healthPercentage > 20) && !(healthPercentage > 30)))
                    {
                        Color warningColor = redhealthWarning.guiTexture.color;
                        warningColor.a = 0.2f;
                        redhealthWarning.guiTexture.color = warningColor;
                    }
                    else
                    {
                        if ((healthPercentage <= 20))
                        {
                            Color warningColor = redhealthWarning.guiTexture.color;
                            warningColor.a = 0.3f;
                            redhealthWarning.guiTexture.color = warningColor;
                        }

                    }

                }

            }

            manaPercentage = ((float)(((SP * 100) / SPmax)));
            Vector3 manaScale = manaBar.localScale;
            manaScale.x = manaPercentage / 100;
            manaBar.localScale = manaScale;
            manatext.guiText.text = string.Empty + SP + "/" + SPmax;
            if ((manaBar.localScale.x <= 0.09f))
            {
                Vector3 emptyManaScale = manaBar.localScale;
                emptyManaScale.x = 0;
                manaBar.localScale = emptyManaScale;
            }

        }

    }

    /// <summary>
    /// Spends mana for skill slots 1 to 4. The button references exist only after the player branch
    /// of CalculateStats. Example: SP 20 and cost 15 leaves SP 5 and fires the slot's SuperUnleash.
    /// </summary>
    public virtual void CheckMpUsage(int mpusage, int slotnumber)
    {
        // A slot number outside 1 to 4 still deducts the mana but fires no skill.
        if ((mpusage <= SP))
        {
            SP -= mpusage;
            HealthBarCalculate();
            if ((slotnumber == 1))
            {
                buttonskill01.SuperUnleash();
            }
            else
            {
                if ((slotnumber == 2))
                {
                    buttonskill02.SuperUnleash();
                }
                else
                {
                    if ((slotnumber == 3))
                    {
                        buttonskill03.SuperUnleash();
                    }
                    else
                    {
                        if ((slotnumber == 4))
                        {
                            buttonskill04.SuperUnleash();
                        }

                    }

                }

            }

        }
        else
        {
            // With too little mana, SP is unchanged, the slot's NotEnoughMana coroutine runs on
            // this component, and the interface shows its warning.
            if ((slotnumber == 1))
            {
                StartCoroutine_Auto(buttonskill01.NotEnoughMana());
            }
            else
            {
                if ((slotnumber == 2))
                {
                    StartCoroutine_Auto(buttonskill02.NotEnoughMana());
                }
                else
                {
                    if ((slotnumber == 3))
                    {
                        StartCoroutine_Auto(buttonskill03.NotEnoughMana());
                    }
                    else
                    {
                        if ((slotnumber == 4))
                        {
                            StartCoroutine_Auto(buttonskill04.NotEnoughMana());
                        }

                    }

                }

            }

            interfacemanager.WarningNoMana();
            Debug.Log("not enough mana");
        }

    }

    public virtual void ApplayEXP(int expgot)
    {
    }

    /// <summary>
    /// Both reward calls go through GameControl rather than to the attacker; Dead calls them only
    /// for non-players.
    /// </summary>
    public virtual void GiveExpToKiller()
    {
        gamecontrol.RecordExp(EXPgive);
    }

    public virtual void GiveGoldToKiller(int amount)
    {
        gamecontrol.RecordGold(amount);
    }

    /// <summary>
    /// Bosses report boss mode instead of adding POINTgive to the objective progress.
    /// </summary>
    public virtual void UpdateObjective()
    {
        ObjectiveManager objectivemanager = ((ObjectiveManager)(GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager")));
        if ((!thisIsBoss))
        {
            objectivemanager.RecordProgress(POINTgive);
        }
        else
        {
            objectivemanager.RecordBossMode();
        }

        Debug.Log("Objective updated");
    }

    /// <summary>
    /// Returns the damage before damageMult is applied, so a player with damageMult 0 still shows
    /// and returns the hit. Example: damage 0 is raised to 1, so HP 10 becomes 9.
    /// </summary>
    public override int ApplayDamage(int damage, Vector3 dirdamge, GameObject attacker)
    {
        // An object already below zero HP ignores further hits and returns 0.
        if ((HP < 0))
        {
            return 0;
        }

        if (((SoundHit != null) && SoundHit.Length > 0))
        {
            int soundnum = UnityEngine.Random.Range(0, SoundHit.Length);
            if ((SoundHit[soundnum] != null))
            {
                AudioSource.PlayClipAtPoint(SoundHit[soundnum], transform.position);
            }

        }

        if ((character != null))
        {
            character.GotHit(1);
        }

        int dmg = damage;
        if ((dmg < 1))
        {
            dmg = 1;
        }

        // The attacker and hit direction are kept; velocityDamage later pushes dead-body
        // rigidbodies in CopyTransformsRecurse.
        killer = attacker;
        HP -= dmg * damageMult;
        AddFloatingText(transform.position, dmg.ToString());
        velocityDamage = dirdamge;

        HealthBarCalculate();
        if (thisIsPlayer)
        {
            // Warns on every hit taken while below half health, not only the first time.
            if ((HP < (HPmax * 0.5f)))
            {
                interfacemanager.WarningNoHealth();
                Debug.Log("50% hp left");
            }

        }

        // Dead has its own chadeath guard, so hits that arrive before it finishes do not repeat
        // the death sequence.
        if ((HP < 0))
        {
            StartCoroutine_Auto(Dead());
        }

        return dmg;
    }

    /// <summary>
    /// The lock is set before the HP check, so once a super hit is taken, further super hits within
    /// three seconds do nothing. The method still returns superdamage in every case except the
    /// below-zero HP case.
    /// </summary>
    public virtual int HitBySuper(int superdamage)
    {
        if ((getHitSuper == false))
        {
            getHitSuper = true;
            if ((HP < 0))
            {
                return 0;
            }

            if (((SoundHit != null) && SoundHit.Length > 0))
            {
                int soundnum = UnityEngine.Random.Range(0, SoundHit.Length);
                if ((SoundHit[soundnum] != null))
                {
                    AudioSource.PlayClipAtPoint(SoundHit[soundnum], transform.position);
                }

            }

            if ((character != null))
            {
                character.GotHitBySuper(1);
            }

            // Unlike ApplayDamage, there is no minimum of 1 and no damageMult, and the HUD is not
            // redrawn here.
            HP -= superdamage;
            AddFloatingText(transform.position, superdamage.ToString());
            Debug.Log("GetHitBySuper");
            if ((HP < 0))
            {
                StartCoroutine_Auto(Dead());
            }

        }

        return superdamage;
    }

    public override void AddParticle(Vector3 pos)
    {
        if ((ParticleObject != null))
        {
            GameObject particleup = ((GameObject)(GameObject.Instantiate(ParticleObject, pos, transform.rotation)));
            GameObject.Destroy(particleup, 1);
        }

    }

    /// <summary>
    /// The spawned text object is destroyed after one second whether or not it has a FloatText
    /// component.
    /// </summary>
    public virtual void AddFloatingText(Vector3 pos, string text)
    {
        if ((FloatingText != null))
        {
            GameObject floattext = ((GameObject)(GameObject.Instantiate(FloatingText, pos, transform.rotation)));
            FloatText floattextcomponent = ((FloatText)(floattext.GetComponent("FloatText")));
            if ((floattextcomponent != null))
            {
                floattextcomponent.Text = text;
            }

            GameObject.Destroy(floattext, 1);
        }

    }

    /// <summary>
    /// Can raise HP above HPmax; Update clamps it on the next frame. The effect object is parented
    /// to the character so it follows it.
    /// </summary>
    public virtual void AddHitPoints(int addhp)
    {
        if ((!chadeath))
        {
            HP += addhp;
            if ((PotionHpFx != null))
            {
                GameObject potionup = ((GameObject)(GameObject.Instantiate(PotionHpFx, gameObject.transform.position, Quaternion.identity)));
                potionup.gameObject.transform.parent = gameObject.transform;
            }

            Debug.Log("add life");
        }

        Debug.Log("add life");
    }

    public virtual void AddManaPoints(int addmana)
    {
        if ((!chadeath))
        {
            SP += addmana;
            if ((PotionMpFx != null))
            {
                GameObject potionup = ((GameObject)(GameObject.Instantiate(PotionMpFx, gameObject.transform.position, Quaternion.identity)));
                potionup.gameObject.transform.parent = gameObject.transform;
            }

            Debug.Log("add mana");
        }

        Debug.Log("add mana");
    }

    /// <summary>
    /// Lasts a fixed 15 seconds and needs ParticleBerserk and multiHitPrefab set. The bonus is
    /// pushed both to DamageInventory and to MultiHit, and both are reset to 0 at the end.
    /// </summary>
    public virtual IEnumerator BerserkerMode(int berserkPower)
    {
        GameObject berserkup = ((GameObject)(GameObject.Instantiate(ParticleBerserk, gameObject.transform.position, Quaternion.identity)));
        berserkup.gameObject.transform.parent = gameObject.transform;
        DamageInventory = berserkPower;
        MultiHit multihit = ((MultiHit)(multiHitPrefab.GetComponent("MultiHit")));
        multihit.SetBerserkDamage(DamageInventory);
        yield return new WaitForSeconds(15);
        // Resets to 0 rather than the previous value, so a second berserk started during the first
        // ends when the first finishes.
        DamageInventory = 0;
        multihit.SetBerserkDamage(DamageInventory);
    }

    /// <summary>
    /// Sets ChaSystem's berserkSpeed to 0.2 for invincibleTime seconds, then removes the effect
    /// object.
    /// </summary>
    public virtual IEnumerator InvincibleMode(int invincibleTime)
    {
        GameObject invincibleup = ((GameObject)(GameObject.Instantiate(InvincibleFx, gameObject.transform.position, Quaternion.identity)));
        invincibleup.gameObject.transform.parent = gameObject.transform;
        character.berserkSpeed = 0.2f;
        yield return new WaitForSeconds(invincibleTime);
        character.berserkSpeed = 0;
        GameObject.Destroy(invincibleup);
    }

    public virtual void StopHPRegen()
    {
        HPregen = 0;
    }

    public virtual void StopMPRegen()
    {
        SPregen = 0;
    }

    /// <summary>
    /// Players do not die here; they only stop losing HP to ApplayDamage. Other characters start
    /// Dead.
    /// </summary>
    public virtual void DeadOrRevive()
    {
        if ((thisIsPlayer))
        {
            damageMult = 0;
        }
        else
        {
            StartCoroutine_Auto(Dead());
        }

    }

    /// <summary>
    /// The short wait lets ChaSystem stop movement before the die clip starts, and StopAll cuts any
    /// other animation.
    /// </summary>
    public virtual IEnumerator PlayDeadAnimation()
    {
        if (thisIsPlayer)
        {
            gameController.enabled = false;
        }

        character.StopMoveForDead();
        yield return new WaitForSeconds(0.25f);
        gameObject.animation.Play("die", PlayMode.StopAll);
        Debug.Log("dying");
    }

    /// <summary>
    /// Order matters: the camera stops following, HP and regen are zeroed, and the dead body copies
    /// the live pose. Then rewards go out, the death animation plays, and the ChaDie hook runs.
    /// </summary>
    public virtual IEnumerator Dead()
    {
        if ((!chadeath))
        {
            gameController.objectFollowing = null;
            chadeath = true;
            HP = 0;
            StopHPRegen();
            if ((DeadbodyModel != null))
            {
                // The dead body copies the character's bone transforms and gets the hit impulse,
                // and is removed after 10 seconds.
                GameObject deadbody = ((GameObject)(GameObject.Instantiate(DeadbodyModel, gameObject.transform.position, gameObject.transform.rotation)));
                CopyTransformsRecurse(gameObject.transform, deadbody.transform);
                GameObject.Destroy(deadbody, 10f);
            }

            // Non-players wait a quarter second before their controller is disabled and rewards
            // are handed out.
            if ((!thisIsPlayer))
            {
                yield return new WaitForSeconds(0.25f);
            }

            if (thisIsBoss)
            {
                SuperBoss superboss = ((SuperBoss)(GetComponent("SuperBoss")));
                superboss.stopall = true;
                superboss.PlayDeadSound();
            }

            // Assumes a CharacterController is present; disabling it stops further movement and
            // collisions through it.
            CharacterController controller = ((CharacterController)(GetComponent("CharacterController")));
            controller.enabled = false;
            if ((!thisIsPlayer))
            {
                GiveExpToKiller();
                GiveGoldToKiller(GOLDgive);
                UpdateObjective();
                AiChaController aichacontroller = ((AiChaController)(gameObject.GetComponent("AiChaController")));
                aichacontroller.StopMovementWhenDie();
            }

            StartCoroutine_Auto(PlayDeadAnimation());
            if (thisIsPlayer)
            {
                SoundManager soundmanager = ((SoundManager)(GameObject.Find("SoundManager").GetComponent("SoundManager")));
                soundmanager.DeadSfx();
                healthtext.guiText.text = string.Empty + HP + "/" + HPmax;
                // Waits out the die clip plus 0.15 seconds so the death sound and animation finish
                // before ChaDie runs.
                yield return new WaitForSeconds((gameObject.animation["die"].length + 0.15f));
            }

            // Without a ChaDie component the object is never sunk or destroyed and stays in the
            // scene dead.
            ChaDie characterdie = ((ChaDie)(this.GetComponent("ChaDie")));
            if ((characterdie != null))
            {
                if ((thisIsPlayer))
                {
                    yield return new WaitForSeconds(1);
                    characterdie.OnDead();
                }
                else
                {
                    characterdie.OnDead();
                    // Enemies run OnDead at once, then wait for the die clip plus one second, sink
                    // for one second, and are destroyed.
                    yield return new WaitForSeconds((gameObject.animation["die"].length + 1));
                    sinkDown = true;
                    yield return new WaitForSeconds(1);
                    GameObject.Destroy(gameObject);
                }

            }

        }

    }

    /// <summary>
    /// HP is set to a flat 100, then clamped to HPmax by Update if the maximum is lower. The
    /// camera, input and controller are re-enabled after a one-second wait.
    /// </summary>
    public virtual IEnumerator RevivePlayer()
    {
        SoundManager soundmanager = ((SoundManager)(GameObject.Find("SoundManager").GetComponent("SoundManager")));
        soundmanager.ReviveSfx();
        yield return new WaitForSeconds(1);
        gameController.objectFollowing = transform;
        gameController.enabled = true;
        character.StartMoveForRevive();
        chadeath = false;
        HP = 100;
        HPregen = 1;
        CharacterController controller = ((CharacterController)(GetComponent("CharacterController")));
        controller.enabled = true;
        healthtext.guiText.text = string.Empty + HP + "/" + HPmax;
        interfacemanager.CharacterRevivedUI();
        gameObject.animation.Play("idle");
    }

    /// <summary>
    /// Same shutdown as Dead but without rewards, objective progress or the dead-body copy. With a
    /// ChaDie component present, the object is sunk and destroyed for players too.
    /// </summary>
    public virtual IEnumerator EndGameDead()
    {
        if ((!chadeath))
        {
            gameController.objectFollowing = null;
            chadeath = true;
            HP = 0;
            StopHPRegen();
            if ((!thisIsPlayer))
            {
                AiChaController aichacontroller = ((AiChaController)(gameObject.GetComponent("AiChaController")));
                aichacontroller.StopMovementWhenDie();
            }

            StartCoroutine_Auto(PlayDeadAnimation());
            ChaDie characterdie = ((ChaDie)(this.GetComponent("ChaDie")));
            if ((characterdie != null))
            {
                yield return new WaitForSeconds((gameObject.animation["die"].length + 1));
                sinkDown = true;
                yield return new WaitForSeconds(1);
                gameObject.SetActive(false);
                GameObject.Destroy(gameObject);
            }

        }

    }

    /// <summary>
    /// Walks the children of dst and matches each by name to a direct child of src, copying
    /// position, rotation and scale down the hierarchy. Each child with a rigidbody gets a third of
    /// the last hit direction as a force. Children with no same-named source child keep their own
    /// pose.
    /// </summary>
    public virtual void CopyTransformsRecurse(Transform src, Transform dst)
    {
        dst.position = src.position;
        dst.rotation = src.rotation;
        dst.localScale = src.localScale;
        System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(dst);
        while (enumerator.MoveNext())
        {
            Transform child = ((Transform)(RuntimeServices.Coerce(enumerator.Current, typeof(Transform))));
            Transform curSrc = src.Find(child.name);
            UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ((Component)(child)));
            if ((child.rigidbody != null))
            {
                child.rigidbody.AddForce(velocityDamage/3f);
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ((Component)(child)));
            }

            if ((curSrc != null))
            {
                CopyTransformsRecurse(curSrc, child);
                UnityScript.Lang.UnityRuntimeServices.Update(enumerator, ((Component)(child)));
            }

        }
    }
}
public enum WeaponType { OneHandSword }
