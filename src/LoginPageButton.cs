/*
 * A login-flow button whose seven flags choose what a press triggers on a LoginScript found by
 * object name on the login, register or load page. A touch or click starts the TransitionScene
 * coroutine. It sets locked, shows the pressed texture for 0.1 seconds, restores the normal one,
 * clears locked and then dispatches to the handler. The locked flag turns away repeat presses
 * during the flash.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class LoginPageButton : MonoBehaviour
{
    /// <summary>
    /// True only during the press flash; OnMouseDown and TransitionScene both check it.
    /// </summary>
    public bool locked;
    public Texture[] activatebutton;
    public bool cancelLogin;
    public bool submitLogin;
    public bool registerLogin;
    public bool cancelRegister;
    public bool submitRegister;
    public bool cancelLoad;
    public bool submitLoad;
    public LoginScript loginscript;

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
                        // The touch path does not check locked, but a coroutine started while
                        // locked returns at once, so no second dispatch happens.
                        StartCoroutine(TransitionScene());
                    }
                }
        }
    }

    public virtual void OnMouseDown()
    {
        if (!locked)
        {
            StartCoroutine(TransitionScene());
        }
    }

    public virtual IEnumerator TransitionScene()
    {
        if (!locked)
        {
            locked = true;
            // Index 1 is the pressed texture and index 0 the normal one, so the array needs at
            // least two entries.
            gameObject.guiTexture.texture = activatebutton[1];
            yield return new WaitForSeconds(0.1f);
            gameObject.guiTexture.texture = activatebutton[0];
            // The button is unlocked before dispatch, so a long handler does not keep it
            // unpressable.
            locked = false;
            // The flags are tested in order and only the first one set is acted on.
            if (cancelLogin)
            {
                // The LoginScript is looked up on every press rather than cached, on a different
                // named object per flag.
                loginscript = GameObject.Find("LoginPage").GetComponent("LoginScript") as LoginScript;
                loginscript.cancelHandler();
            }
            else
            {
                if (submitLogin)
                {
                    loginscript = GameObject.Find("LoginPage").GetComponent("LoginScript") as LoginScript;
                    // The handler coroutine runs on this button's MonoBehaviour, so it stops if
                    // this button's object is deactivated.
                    StartCoroutine(loginscript.submitHandler());
                }
                else
                {
                    if (registerLogin)
                    {
                        loginscript = GameObject.Find("LoginPage").GetComponent("LoginScript") as LoginScript;
                        loginscript.UnhideRegisterPage();
                    }
                    else
                    {
                        if (cancelRegister)
                        {
                            // Cancel and submit register use the copy of LoginScript on
                            // RegisterPage.
                            loginscript = GameObject.Find("RegisterPage").GetComponent("LoginScript") as LoginScript;
                            loginscript.HideRegisterPage();
                        }
                        else
                        {
                            if (submitRegister)
                            {
                                loginscript = GameObject.Find("RegisterPage").GetComponent("LoginScript") as LoginScript;
                                StartCoroutine(loginscript.registerHandler());
                            }
                            else
                            {
                                if (cancelLoad)
                                {
                                    // Cancel and submit load use the copy on LoadPage, with the
                                    // same handlers as the login page.
                                    loginscript = GameObject.Find("LoadPage").GetComponent("LoginScript") as LoginScript;
                                    loginscript.cancelHandler();
                                }
                                else
                                {
                                    if (submitLoad)
                                    {
                                        loginscript = GameObject.Find("LoadPage").GetComponent("LoginScript") as LoginScript;
                                        StartCoroutine(loginscript.submitHandler());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
