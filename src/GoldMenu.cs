/// <summary>
/// Shows the stored gold count and rereads StoreData every frame, so changes made elsewhere show at
/// once; TotalGold is read only at Start.
/// </summary>
[System.Serializable]
public class GoldMenu : UnityEngine.MonoBehaviour {
    private StoreData  storedata;
    public UnityEngine.GameObject  goldtext;
    public UnityEngine.GameObject  gemtext;
    public int  TotalGold;
    public GoldMenu() {
}
    public virtual void Start() {
        storedata = UnityEngine.GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
        TotalGold = storedata.gold;
    }
    public virtual void Update() {
        goldtext.guiText.text = "" + storedata.gold;
    }
}
