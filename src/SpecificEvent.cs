/*
 * StartBlock moves every object in thingsToBlock down to a y of -100, then parents the first two
 * uiBlocker objects under uiDown and activates them. Start and Update do nothing, so StartBlock
 * runs only when called from elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class SpecificEvent : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
    
    public virtual void StartBlock()
    {
        for (var i = 0; i < this.thingsToBlock.Length; i++)
        {
            // Only y changes. The position is read, edited and written back whole because
            // Transform.position returns a copy.
            var forceCloseY = -100;
            var position = this.thingsToBlock[i].transform.position;
            position.y = forceCloseY;
            this.thingsToBlock[i].transform.position = position;
        }
        // uiBlocker needs at least two entries, and each is reparented before it is activated.
        this.uiBlocker[0].transform.parent = this.uiDown.transform;
        this.uiBlocker[0].SetActive(true);
        this.uiBlocker[1].transform.parent = this.uiDown.transform;
        this.uiBlocker[1].SetActive(true);
        Debug.Log("Specific Event triggered");
    }
    
    public virtual void Main()
    {
    }
    
    public GameObject[] thingsToBlock;

    public GameObject uiUp;

    public GameObject uiDown;

    public GameObject[] uiBlocker;
}
