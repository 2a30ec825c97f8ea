/// <summary>
/// A spinning damage area that hurts a Player standing in it and plays an explosion when it ends.
/// In trapMode each enable plays the start effect, turns the collider on and starts a timer. After
/// trapDuration seconds, or when the Player leaves, BackToStart plays the explosion copy made in
/// Start. With a parentBoss it then disables the object and puts it back under the boss for the
/// next use.
/// </summary>
[System.Serializable]
public class InjuredPlayer : UnityEngine.MonoBehaviour {
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject  Owner;
    private CharacterStats  characterstatus;
    public int  Damage;
    public UnityEngine.GameObject  explosionFX;
    public UnityEngine.GameObject  startFX;
    public UnityEngine.ParticleSystem  explosionBeam;
    public UnityEngine.ParticleSystem  startBeam;
    /// <summary>
    /// Degrees turned about the y axis per frame, not per second.
    /// </summary>
    public int  Speed;
    [UnityEngine.SpaceAttribute(10)]
    [UnityEngine.HeaderAttribute("Only if trapMode ticked")]
    public bool  trapMode;
    public int  trapDuration;
    private bool  StartTrapTimer;
    private float  traptimer;
    public UnityEngine.GameObject  parentBoss;
    private bool  getHit;
    private float  hitTimer;
    public InjuredPlayer() {
        Damage = 100;
        Speed = 2;
        trapDuration = 10;
    }
    /// <summary>
    /// Spawns a copy of explosionFX into the scene; explosionFX and explosionBeam then refer to the
    /// copy, so BackToStart moves and plays the copy.
    /// </summary>
    public virtual void Start() {
        explosionFX = UnityEngine.Object.Instantiate(explosionFX) as UnityEngine.GameObject;
        explosionBeam = explosionFX.GetComponent(typeof(UnityEngine.ParticleSystem)) as UnityEngine.ParticleSystem;
        UnityEngine.Debug.Log("instantiate fx");
    }
    /// <summary>
    /// Runs again each time the object is reactivated after BackToStart disabled it, so each trap
    /// use gets a fresh timer and an enabled collider.
    /// </summary>
    public virtual void OnEnable() {
        if(trapMode)
            {
            PlayStarFx();
            traptimer = 0;
            gameObject.collider.enabled = true;
            StartTrapTimer = true;
            }
        }
    public virtual void PlayStarFx() {
        startFX.transform.position = gameObject.transform.position;
        if(startBeam)
            {
            // Stop and Clear before Play restart the effect from the start, even if it is still
            // running.
            startBeam.Stop();
            startBeam.Clear();
            startBeam.Play();
            }
        }
    public virtual void Update() {
        transform.Rotate(0, Speed, 0);
        if(StartTrapTimer)
            {
            traptimer += UnityEngine.Time.deltaTime;
            if(traptimer >= trapDuration)
                {
                traptimer = 0;
                StartTrapTimer = false;
                BackToStart();
                }
            }
        }
    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        if((other.tag == "Player"))
            {
            characterstatus = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
            var  applayDmgObj = other.GetComponent("DmgManager") as DmgManager;
            // getHit allows one hit per roughly 0.1 s of contact. A hit resets hitTimer, which
            // then grows by deltaTime on each stay call. At 60 fps that takes about six calls
            // before getHit clears, and the next call hits again.
            if(applayDmgObj && !getHit)
                {
                applayDmgObj.ApplayDamage(Damage, UnityEngine.Vector3.zero, Owner);
                hitTimer = 0;
                getHit = true;
                }
            hitTimer += UnityEngine.Time.deltaTime;
            if(hitTimer >= 0.1f)
                {
                getHit = false;
                }
            }
        }
    public virtual void OnTriggerExit(UnityEngine.Collider other) {
        if((other.tag == "Player"))
            {
            BackToStart();
            }
        }
    public virtual void BackToStart() {
        explosionFX.transform.position = gameObject.transform.position;
        explosionBeam.Stop();
        explosionBeam.Clear();
        explosionBeam.Play();
        if(trapMode && parentBoss)
            {
            gameObject.collider.enabled = false;
            gameObject.SetActive(false);
            gameObject.transform.parent = parentBoss.transform;
            }
        }
}
