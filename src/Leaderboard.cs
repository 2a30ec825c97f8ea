/*
 * Shows and updates a single leaderboard entry, held in slot 9 of the local arrays and mirrored in
 * StoreData. ShowKeyboard reads the score from ObjectiveManager, waits a second and opens the
 * touch keyboard. Update polls the keyboard each frame and, once it is done, passes the typed name
 * to CalculatePosition. A score at least as high as the stored one replaces the entry, which
 * UpdateXML then saves; a lower score only shows the stored entry.
 */
using UnityEngine;

[System.Serializable]
public class Leaderboard
    : MonoBehaviour
{
    private StoreData storedata;
    public GameObject leaderText;
    public GameObject scoreText;
    public GameObject totalText;
    public int total;
    public string currentname;
    public int[] playerID;
    public string[] playerName;
    public int[] playerScore;
    public int[] playerPosition;
    private TouchScreenKeyboard keyboard;
    public string text = string.Empty;
    public bool enableKeyboard;
    public bool showBoard;

    public virtual void Start()
    {
        leaderText.guiText.enabled = false;
        totalText.guiText.enabled = false;
        storedata = (GameObject.Find("XmlStorage").GetComponent("StoreData")) as StoreData;
        UpdateScore();

        if (showBoard)
        {
            leaderText.guiText.enabled = true;
            UpdateScore();
            ShowStanding();
        }
    }

    public virtual void UpdateScore()
    {
        // Only index 9 is read or written in this class, so each array needs at least ten entries.
        playerName[9] = storedata.leaderName[9];
        playerScore[9] = storedata.leaderScore[9];
        Debug.Log("scoreupdate");
    }

    public virtual void UpdateXML()
    {
        storedata.leaderName[9] = playerName[9];
        storedata.leaderScore[9] = playerScore[9];
        storedata.Save();
        Debug.Log("xmlupdate");
    }

    public virtual void Update()
    {
        if (enableKeyboard)
        {
            // KeyboardTest sets enableKeyboard in the same step that opens the keyboard, so
            // keyboard is assigned before it is read here. Clearing the flag means each finished
            // entry is handled once.
            if (keyboard.done)
            {
                currentname = keyboard.text;
                CalculatePosition(total, currentname);
                enableKeyboard = false;
                Debug.Log("keyboard false");
            }

            Debug.Log("keyboard disabled");
        }
    }

    public virtual void CalculatePosition(int totalpoints, string name)
    {
        total = totalpoints;

        // Ties go to the new player: with 500 stored, a total of 500 replaces the entry, while 499
        // does not.
        if (storedata.leaderScore[9] > total)
        {
            NoStanding();
        }
        else
        {
            playerScore[9] = totalpoints;
            playerName[9] = name;
            ShowStanding();
        }
    }

    public virtual void NoStanding()
    {
        totalText.guiText.text = "TOTAL : " + total;
        leaderText.guiText.text = string.Empty + storedata.leaderName[9];
        scoreText.guiText.text = string.Empty + storedata.leaderScore[9];
        leaderText.guiText.enabled = true;
        totalText.guiText.enabled = true;
        scoreText.guiText.enabled = true;
    }

    public virtual void ShowStanding()
    {
        totalText.guiText.text = "TOTAL : " + total;
        leaderText.guiText.text = string.Empty + playerName[9];
        scoreText.guiText.text = string.Empty + playerScore[9];
        leaderText.guiText.enabled = true;
        totalText.guiText.enabled = true;
        scoreText.guiText.enabled = true;
        Debug.Log("ShowStanding");
        // Because of this save, Start with showBoard set also writes the entry it just loaded back
        // to storage.
        UpdateXML();
    }

    public virtual System.Collections.IEnumerator ShowKeyboard()
    {
        ObjectiveManager objectivemanager = (GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager")) as ObjectiveManager;
        total = objectivemanager.score;
        yield return new WaitForSeconds(1);
        KeyboardTest();
    }

    public virtual void KeyboardTest()
    {
        enableKeyboard = true;
        keyboard = TouchScreenKeyboard.Open("Player", TouchScreenKeyboardType.Default);
    }
}
