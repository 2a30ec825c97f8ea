/*
 * Left and right paging buttons for the shop's item strip. A touch or click starts the
 * TransitionScene coroutine, which hides the highlight, clears the four detail labels, plays a
 * sound and, if the page can move, slides the Items object 0.93 units along x. The page index is
 * static, so the left and right instances agree on the current page. Each press then flashes the
 * pressed and normal textures with short waits.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class ButtonTranslate : MonoBehaviour
{
    private ItemState itemState;
    private GameObject item;
    [NonSerialized]
    public static int itemPage;
    public int maxPage;
    public bool enableLeft;
    public bool enableRight;
    public Texture[] activatebutton;
    public AudioClip pushsound;
    public GameObject highLight;

    public ButtonTranslate()
    {
        // With the default of 2 there are three pages, 0, 1 and 2.
        maxPage = 2;
    }

    static ButtonTranslate()
    {
    }

    public virtual void Start()
    {
        item = GameObject.Find("Items");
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
                        StartCoroutine(TransitionScene());
                    }
                }
        }
    }

    public virtual void OnMouseDown()
    {
        StartCoroutine(TransitionScene());
    }

    public virtual IEnumerator TransitionScene()
    {
        highLight.SetActive(false);
        GameObject itemNameText = GameObject.Find("ItemName_text");
        GameObject itemDescriptionText = GameObject.Find("ItemDescrip_text");
        GameObject itemPriceText = GameObject.Find("ItemPrice_text");
        GameObject itemUnitText = GameObject.Find("ItemUnit_text");
        itemNameText.guiText.text = String.Empty;
        itemDescriptionText.guiText.text = String.Empty;
        itemPriceText.guiText.text = String.Empty;
        itemUnitText.guiText.text = String.Empty;
        AudioSource.PlayClipAtPoint(pushsound, transform.position);
        // Clamps the index into range before any move, so a stray value cannot push the strip past
        // either end.
        if (itemPage >= maxPage) itemPage = maxPage; else if (itemPage <= 0) itemPage = 0;
        if (enableLeft)
        {
            // At page 0 a left press only flashes the button and does not move the strip.
            if (itemPage > 0)
            {
                // Example: on page 1, a left press moves the strip +0.93 and sets the page to 0.
                item.transform.Translate(0.93f, 0, 0);
                itemPage--;
            }
            // Uses textures at index 0 and 1, so the array needs at least two entries.
            gameObject.guiTexture.texture = activatebutton[0];
            yield return new WaitForSeconds(0.1f);
            gameObject.guiTexture.texture = activatebutton[1];
            yield return new WaitForSeconds(0.25f);
        }
        if (enableRight)
        {
            // At page maxPage a right press only flashes the button.
            if (itemPage < maxPage)
            {
                item.transform.Translate(-0.93f, 0, 0);
                itemPage++;
            }
            gameObject.guiTexture.texture = activatebutton[0];
            yield return new WaitForSeconds(0.1f);
            gameObject.guiTexture.texture = activatebutton[1];
            yield return new WaitForSeconds(0.25f);
        }
    }

    public virtual void Main()
    {
    }
}
