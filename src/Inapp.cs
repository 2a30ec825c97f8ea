/*
 * A purchase button for an in-app store. A touch starting inside it or a click starts
 * TransitionScene, unless buttonlock shows one is already running. TransitionScene shows the
 * pressed texture for 0.3 seconds, then sends a purchase message to bridge for the first set item
 * flag. When okay is set instead, it puts inappMenu back at y = 0 and hides the thank-you popup.
 * ReceiveFeedback checks the same flags in the same order. It shows the popup, moves inappMenu to
 * y = -2, writes the amount to "purchaseValueInfo" and adds that amount of gold to the StoreData
 * found in Start.
 */
using UnityEngine; 
using System.Collections; 
[System.Serializable] 
public class Inapp : MonoBehaviour { 
    public Texture[] activatebutton; 
    public bool buttonlock; 
    public GameObject bridge; 
    public bool item01; 
    public bool item02; 
    public bool item03; 
    public bool item04; 
    public bool item05; 
    public bool item06; 
    public bool item07; 
    public bool okay; 
    public GameObject popupThankYou; 
    public GameObject inappMenu; 
    public int balance; 
    private StoreData storedata; 
    public void Start () { 
        // An object named "XmlStorage" with StoreData must exist in the scene, or Start throws.
        storedata = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData; 
    } 
    public void Update () { 
        if(guiTexture.enabled == true) { 
            if(Input.touchCount>0) { 
                for(int i=0; i<Input.touchCount; i++) { 
                    Touch t = Input.GetTouch(i); 
                    if(t.phase == TouchPhase.Began) { 
                        // buttonlock is set before the coroutine starts and cleared at its end, so
                        // repeated touches during the 0.3 second flash start nothing.
                        if(guiTexture.HitTest(t.position) && buttonlock == false) { 
                            buttonlock = true; 
                            StartCoroutine(TransitionScene()); 
                        } 
                    } 
                } 
            } 
        } 
    } 
    public void OnMouseDown () { 
        if(buttonlock == false) { 
            buttonlock = true; 
            StartCoroutine(TransitionScene()); 
        } 
    } 
    public IEnumerator TransitionScene () { 
        // activatebutton needs at least two textures: index 1 is the pressed look and index 0 is
        // the normal look.
        gameObject.guiTexture.texture = activatebutton[1]; 
        yield return new WaitForSeconds(0.3f); 
        gameObject.guiTexture.texture = activatebutton[0]; 
        // Only the first true flag is acted on, so each button should set one flag.
        if(item01 == true) { 
            bridge.SendMessage("PurchaseItem01"); 
        } else if(item02 == true) { 
            bridge.SendMessage("PurchaseItem02"); 
        } else if(item03 == true) { 
            bridge.SendMessage("PurchaseItem03"); 
        } else if(item04 == true) { 
            bridge.SendMessage("PurchaseItem04"); 
        } else if(item05 == true) { 
            bridge.SendMessage("PurchaseItem05"); 
        } else if(item06 == true) { 
            bridge.SendMessage("PurchaseItem06"); 
        } else if(okay == true) { 
            // Setting y back to 0 undoes the -2 offset that ReceiveFeedback applies.
            int temp = 0; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            popupThankYou.SetActive(false); 
        } 
        // The lock is released after the wait, whichever branch ran.
        buttonlock = false; 
    } 
    /// <summary>
    /// Credits gold by flag: 01 gives 1000, 02 gives 5000, 03 gives 10000, 04 gives 100000, 05
    /// gives 250000, 06 gives 500000. Each branch also shows the popup and shifts the menu.
    /// </summary>
    public void ReceiveFeedback () { 
        if(item01 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            // The text object is looked up by name on every call, so it must be active in the
            // scene.
            GameObject.Find("purchaseValueInfo").guiText.text = "1000 added."; 
            storedata.gold += 1000; 
        } else if(item02 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            GameObject.Find("purchaseValueInfo").guiText.text = "5000 added."; 
            storedata.gold += 5000; 
        } else if(item03 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            GameObject.Find("purchaseValueInfo").guiText.text = "10000 added."; 
            storedata.gold += 10000; 
        } else if(item04 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            GameObject.Find("purchaseValueInfo").guiText.text = "100000 added."; 
            storedata.gold += 100000; 
        } else if(item05 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            GameObject.Find("purchaseValueInfo").guiText.text = "250000 added."; 
            storedata.gold += 250000; 
        } else if(item06 == true) { 
            popupThankYou.SetActive(true); 
            int temp = -2; 
            Vector3 temp2 = inappMenu.transform.position; 
            temp2.y = temp; 
            inappMenu.transform.position = temp2; 
            GameObject.Find("purchaseValueInfo").guiText.text = "500000 added."; 
            storedata.gold += 500000; 
        } 
    } 
}
