/*
 * A button that loads a scene by name when touched or clicked. Update polls touches on its GUI
 * texture, and mouse clicks call the same TransitionScene. It loads the lobby scene when
 * enableCancel is set and the in-app scene when enableInApp is set.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class SceneTransfer : MonoBehaviour
{
    public AudioClip soundclick;
    public bool enableCancel;
    public bool enableInApp;
    public string inAppLevel;
    public string backLobby;

    public SceneTransfer()
    {
        inAppLevel = "Type In App Scene name here";
        backLobby = "type Lobby scene name here";
    }

    public virtual void Start()
    {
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
        // The two checks are independent, so with both flags set both loads are requested.
        if (enableCancel) Application.LoadLevel(backLobby);
        if (enableInApp) Application.LoadLevel(inAppLevel);
    }

    public virtual void Main()
    {
    }
}
