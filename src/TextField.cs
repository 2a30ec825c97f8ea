/*
 * Acts as a tappable login or registration text field. A tap flashes the button and opens the
 * on-screen keyboard. Update polls that keyboard, and when it is done and not cancelled,
 * SubmitText stores the text in the field picked by the flags and in LoginScript's username,
 * password or repassword.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TextField : MonoBehaviour
{
	
public bool locked;
public Texture[]  activatebutton;
/// <summary>
/// Stays null until the first tap, so Update skips polling before then.
/// </summary>
private TouchScreenKeyboard keyboard;
private LoginScript loginscript;
public string typetext1;
public string typetext2;
public string typetext3;
public string typetext4;
public string typetext5;

public GameObject login_page;
//Field Identification Value
public bool userbox;
public bool passwordbox;
public bool reg_userbox;
public bool reg_passwordbox;
public bool reg_confirmbox;

/// <summary>
/// Set when the keyboard opens and cleared after one submission.
/// </summary>
public bool activefield;

// Use this for initialization
public void Start ()
{
	loginscript = login_page.GetComponent("LoginScript") as LoginScript;
}

// Update is called once per frame
public void Update ()
{
	if(gameObject.guiTexture.enabled && Input.touchCount > 0)
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && gameObject.guiTexture.HitTest(touch.position))
				StartCoroutine(TransitionScene());	
		}
	}
	// Keyboard completion is polled each frame; activefield stops the same finished text being
	// submitted again, and a cancelled keyboard submits nothing.
	if(keyboard!=null)
	{
		if(keyboard.done==true&&activefield&&!keyboard.wasCanceled)
		SubmitText();
	}
}

public void OnMouseDown()
{
	if(locked==false)
	StartCoroutine(TransitionScene());	
}

public IEnumerator TransitionScene()
{
	if(locked==false)
	{
		// locked keeps a second tap from restarting the flash during its 0.1 seconds.
		locked=true;
		gameObject.guiTexture.texture = activatebutton[1];
		yield return new WaitForSeconds (0.1f);
		gameObject.guiTexture.texture = activatebutton[0];
		locked=false;
		activefield=true;
		EnableKeyboard();
	}
}

public void EnableKeyboard()
{
	// Opens with empty starting text, so each edit begins blank.
	keyboard=TouchScreenKeyboard.Open("", TouchScreenKeyboardType.Default);
}

public void SubmitText()
{
	// Only the first true flag counts. The login and register user boxes both write
	// loginscript.username.
	if(userbox)
	{
		typetext1=keyboard.text;
		loginscript.username = typetext1 ;
		activefield=false;
	}
	else if(passwordbox)
	{
		typetext2=keyboard.text;
		loginscript.password = typetext2 ;
		activefield=false;
	}
	else if(reg_userbox)
	{
		typetext3=keyboard.text;
		loginscript.username = typetext3 ;
		activefield=false;
	}
	else if(reg_passwordbox)
	{
		typetext4=keyboard.text;
		loginscript.password = typetext4 ;
		activefield=false;
	}
	else if(reg_confirmbox)
	{
		typetext5=keyboard.text;
		loginscript.repassword = typetext5 ;
		activefield=false;
	}
}

}
