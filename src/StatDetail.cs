using UnityEngine;

/// <summary>
/// Holds the four editable stats, their baseline for Cancel, and the shared point pool.
/// </summary>
[System.Serializable]
public class StatDetail : MonoBehaviour
{
		private StoreData storeData;
		
	public int currentLvl;
	public int[] stats;
	public string[] statsName;
	
	public int statID;
	
	[System.NonSerialized]
	public static int statPoint=5;
	public int numberOfStats = 4;
	public int[] oriStat;
	
	public GameObject[] statDisplay;
	public GameObject statPointText;
	
	public int oriStatPoint;

// Use this for initialization
public void Start ()
{
	storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
	// Arrays are rebuilt at Start, so numberOfStats must match the four stats loaded below and the
	// display arrays.
	oriStat = new int[numberOfStats];
	stats = new int[numberOfStats];
	// The points left and their baseline come from storage.
	statPoint=oriStatPoint=storeData.statpoint;
	stats[0] = storeData.hpRegen;
	stats[1] = storeData.mpRegen;
	stats[2] = storeData.baseDamage;
	stats[3] = storeData.baseCrit;
	currentLvl=storeData.playerLvl;
	int i;
	for(i=0; i<numberOfStats; i++)
		{
			oriStat[i] = stats[i];
			Debug.Log("Stat Shop : "+oriStat[i]+"\n");
		}
	var textlevel = GameObject.Find("Text_Level");
	textlevel.guiText.text = "Level " + currentLvl.ToString();
	displayStatus();
}

// Update is called once per frame
public void Update ()
{
	
}

public void displayStatus()
{
	for(var i=0; i<numberOfStats; i++) 
		statDisplay[i].guiText.text = statsName[i]+" : "+stats[i];
	statPointText.guiText.text = "Stat Points Left : "+statPoint.ToString();
}

/// <summary>
/// Writes the stats and the points left, which become the baseline that Cancel restores.
/// </summary>
public void saveStat()
{
		storeData.statpoint=oriStatPoint=statPoint;
		stats.CopyTo(oriStat, 0);
		storeData.hpRegen=stats[0];
		storeData.mpRegen=stats[1];
		storeData.baseDamage=stats[2];
		storeData.baseCrit=stats[3];
		storeData.Save();
}

}
