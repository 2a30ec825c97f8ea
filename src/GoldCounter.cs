/// <summary>
/// Counts newly collected gold into the stored total one unit per frame, then saves it.
/// TotalingGold reads the stored gold, adds the collected amount to TotalGold and GoldGained, waits
/// 2 s and sets startCount. Update then moves one unit from GoldGained to CurrentGold each frame.
/// Once GoldGained reaches 0, SaveGold writes TotalGold back to StoreData and sets GameControl's
/// goldCounted flag.
/// </summary>
[System.Serializable]
public class GoldCounter : UnityEngine.MonoBehaviour {
    private StoreData  storedata;
    private GameControl  gamecontrol;
    public int  CurrentGold;
    public int  GoldGained;
    public int  TotalGold;
    public bool  startCount;
    public UnityEngine.GameObject  goldtext;
    public UnityEngine.GameObject  latestgoldtext;
    public GoldCounter() {
}
    public virtual void Start() {
        storedata = UnityEngine.GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        TotalGold = storedata.gold;
        gamecontrol = UnityEngine.GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
        CurrentGold = storedata.gold;
    }
    public virtual void Update() {
        if(startCount)
            {
            // Example: stored 50 and collected 3 give TotalGold 53. Three frames take CurrentGold
            // to 51, 52, 53 and GoldGained to 2, 1, 0, and the third frame saves.
            AddGold(1);
            DeductLatestGold(1);
            if(GoldGained <= 0)
                {
                startCount = false;
                SaveGold();
                }
            }
        }
    public virtual void SaveGold() {
        CurrentGold = TotalGold;
        GoldGained = 0;
        goldtext.guiText.text = "Total Gold : " + CurrentGold;
        latestgoldtext.guiText.text = ": " + GoldGained;
        storedata.gold = CurrentGold;
        gamecontrol.goldCounted = true;
        UnityEngine.Debug.Log("Save the Latest Gold");
    }
    public virtual System.Collections.IEnumerator TotalingGold(int goldCollected) {
            // Read again: a revive may have spent gold since Start.
            TotalGold = CurrentGold = storedata.gold;
            TotalGold += goldCollected;
            GoldGained += goldCollected;
            goldtext.guiText.text = "Total Gold : " + CurrentGold;
            latestgoldtext.guiText.text = ": " + GoldGained;
            yield return new UnityEngine.WaitForSeconds(2);
            startCount = true;
        }
    public virtual void AddGold(int GoldAdded) {
        // The text is set before adding, so it lags one frame behind; SaveGold writes the final
        // values.
        goldtext.guiText.text = "Total Gold : " + CurrentGold;
        CurrentGold += GoldAdded;
    }
    public virtual void DeductLatestGold(int DeductGold) {
        latestgoldtext.guiText.text = ": " + GoldGained;
        GoldGained -= DeductGold;
    }
}
