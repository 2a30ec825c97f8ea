/*
 * A GUI texture button that reacts to a touch starting inside it or to a mouse click.
 * TransitionScene resets the time scale, then performs only the first enabled action. The actions
 * are: close popUp, open popUp, load stageName, swap popUp for targetPopUp, or quit.
 */
using UnityEngine; 
[System.Serializable] 
public class GenericClick : MonoBehaviour { 
    public GameObject popUp; 
    public GameObject targetPopUp; 
    public string stageName; 
    public bool closePopUp; 
    public bool openPopUp; 
    public bool stageSelect; 
    public bool backButton; 
    public bool quitgame; 
    public void Start () { 
    } 
    public void Update () { 
        if(guiTexture.enabled == true) { 
            if(Input.touchCount>0) { 
                // Each touch that begins inside the texture triggers its own transition, so two
                // fingers can trigger two.
                for(int i=0; i<Input.touchCount; i++) { 
                    Touch t = Input.GetTouch(i); 
                    if(t.phase == TouchPhase.Began) { 
                        if(guiTexture.HitTest(t.position)) { 
                            TransitionScene(); 
                        } 
                    } 
                } 
            } 
        } 
    } 
    public void OnMouseDown () { 
        TransitionScene(); 
    } 
    public void TransitionScene () { 
        // Restores normal time before any action, so a paused game (scale 0) is running again.
        Time.timeScale = 1; 
        if(closePopUp) { 
            popUp.SetActive(false); 
        } else if(openPopUp) { 
            popUp.SetActive(true); 
        } else if(stageSelect) { 
            Application.LoadLevel(stageName); 
        } else if(backButton) { 
            targetPopUp.SetActive(true); 
            popUp.SetActive(false); 
        } else if(quitgame) { 
            Application.Quit (); 
        } 
    } 
}
