[System.Serializable]
public partial class HomingMissile : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Passed to DmgManager.ApplayDamage as the source of each hit.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject  Owner;
    private CharacterStats  characterstatus;
    private float  distance;
    public UnityEngine.Transform  target;
    public UnityEngine.Transform  startTarget;
    public float  speed;
    public int  Damage;
    public float  autoDestroyAfter;
    public UnityEngine.GameObject  explosionFX;
    /// <summary>
    /// This is a Slerp fraction per frame: 0.1 turns the missile a tenth of its remaining angle
    /// toward the target each frame, so the turn rate depends on frame rate.
    /// </summary>
    public float  homingSensitivity;
    public bool  homingMode;
    public bool  superHoming;
    private bool  timerStart;
    private float  timer;
    public HomingMissile() {
        Damage = 100;
        homingSensitivity = 0.1f;
    }
    public virtual void Start() {
        // Replaces any target set in the inspector with the scene object named Saladin.
        if(superHoming)
            {
            target = UnityEngine.GameObject.Find("Saladin").transform;
            }
        }
    public virtual void Update() {
        if((target != null))
            {
            var  newTarget = (target.position - transform.position);
            var  newRotation = UnityEngine.Quaternion.LookRotation(newTarget);
            transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, newRotation, homingSensitivity);
            }
        // Moves forward along its own facing at speed units per second, with or without a target.
        transform.Translate(0, 0, (speed * UnityEngine.Time.deltaTime), UnityEngine.Space.Self);
        if((target != null))
            {
            distance = UnityEngine.Vector3.Distance(gameObject.transform.position, target.transform.position);
            }
        if(timerStart)
            {
            timer += UnityEngine.Time.deltaTime;
            if(timer >= autoDestroyAfter)
                {
                explosionFX.transform.position = transform.position;
                UnityEngine.Object.Instantiate(explosionFX);
                gameObject.collider.enabled = false;
                gameObject.transform.position = startTarget.position;
                gameObject.SetActive(false);
                timerStart = false;
                }
            }
        }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if(((other.tag == "Player") || (other.tag == "Terrain")))
            {
            characterstatus = other.gameObject.GetComponent("CharacterStats") as CharacterStats;
            var  applayDmgObj = other.GetComponent("DmgManager") as DmgManager;
            // Damage applies only when the hit object has a DmgManager; a hit on either tag still
            // resets the missile.
            if(applayDmgObj)
                {
                applayDmgObj.ApplayDamage(Damage, UnityEngine.Vector3.zero, Owner);
                }
            BackToStart();
            }
        }
}
