/// <summary>
/// Tracks a boss's health, shrinks a bar's x scale to the fraction left and shows "current/max"
/// text. An on-screen test button takes 100 per click. Reaching 0 marks death once, and later hits
/// are ignored.
/// </summary>
[System.Serializable]
public class HealthBar : UnityEngine.MonoBehaviour {
    private int  oribosshealth;
    private bool  chadeath;
    private int  defaultHitPoints;
    private float  healthPercentage;
    public UnityEngine.GameObject  healthtext;
    public UnityEngine.Transform  healthBar;
    public int  chahealth;
    public HealthBar() {
        chahealth = 10000;
    }
    public virtual void OnGUI() {
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(20,40,80,20), "StartBoss"))
            {
            DeductLife(100);
            }
        }
    public virtual void Start() {
        CalculateStats();
}
    public virtual void Update() {
}
    /// <summary>
    /// Start runs it before any DeductLife; it sets the maximum that the percentage divides by.
    /// </summary>
    public virtual void CalculateStats() {
        defaultHitPoints = chahealth;
        healthtext.guiText.text = "" + chahealth + "/" + defaultHitPoints;
    }
    public virtual void DeductLife(int n) {
        if(!chadeath)
            {
            chahealth = UnityEngine.Mathf.Max(chahealth - n, 0);
            // The maths is done in integers before the float store: 9900 * 100 / 10000 = 99, so
            // the bar scale becomes 0.99 and fractions of a percent are dropped.
            healthPercentage = (chahealth * 100) / defaultHitPoints;
            var  percentage = (healthPercentage / 100);
            var  scale = healthBar.localScale;
            scale.x = percentage;
            healthBar.localScale = scale;
            healthtext.guiText.text = "" + chahealth + "/" + defaultHitPoints;
            }
        // chadeath is still false on the hit that reaches 0, so ChaDeath runs once.
        if((chahealth <= 0) && !chadeath)
            {
            ChaDeath();
            }
        }
    public virtual void ChaDeath() {
        chadeath = true;
        // DeductLife already stops the health at 0, so an overshoot like -50 is never shown.
        chahealth = 0;
        UnityEngine.Debug.Log("Boss is death");
    }
}
