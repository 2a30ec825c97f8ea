/*
 * A button that opens the purchase popup, or a separate popup when no item is selected. Touches on
 * its GUI texture (polled in Update) and mouse clicks both lead to TransitionScene, which picks
 * the popup from ItemState's selected ID.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ButtonPopUp : MonoBehaviour
{
    public AudioClip soundclick;
    public GameObject PopUp;
    public GameObject noSelectItemPopUp;
    private ItemState itemState;

    public virtual void Start()
    {
        itemState = GameObject.Find("ItemState").GetComponent("ItemState") as ItemState;
    }

    public virtual void Update()
    {
        if (guiTexture.enabled)
        {
            if (Input.touchCount > 0)
                for (int count = 0; count < Input.touchCount; count++)
                {
                    Touch touching = Input.GetTouch(count);
                    if (touching.phase == TouchPhase.Began && guiTexture.HitTest(touching.position))
                    {
                        TransitionScene();
                    }
                }
        }
    }

    public virtual void OnMouseDown()
    {
        TransitionScene();
    }

    public virtual void TransitionScene()
    {
        // ID 0 is the blank slot that the buy button's confirm and cancel reset to, so 0 is
        // treated as no selection and opens the other popup.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(itemState.selectedItemID, null) || (itemState.selectedItemID == 0)) noSelectItemPopUp.SetActive(true); else PopUp.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
