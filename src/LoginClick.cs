/*
 * Runs a login button whose inspector flags pick the login mode when its GUITexture is touched or
 * clicked: show the next page at once, or sign in through Facebook or Google Play. Both social
 * paths post the platform ID to the backend verify script. On "Success" the returned ID is saved
 * through StoreData and the next page is shown. On "Fail" an ID is either reused from StoreData or
 * fetched from the init script, then passed to a register coroutine that saves it, waits for the
 * upload coroutine and loads intro_scene. The locked field stops a second transition from starting
 * while one is under way.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using System.Collections;
using System;
using Facebook;
using Facebook.MiniJSON;

[System.Serializable]
public class LoginClick : MonoBehaviour
{

	/// <summary>
	/// TransitionScene checks these mode flags in this order, so when several are true only the
	/// first one takes effect.
	/// </summary>
	public bool normalLogin = false;
	public bool fbLogin = false;
	public bool googleLogin = false;
	public bool skipLogin = false;
	public bool loadsavedLogin = false;
    private LoginScript loginScript;
	private StoreData storeData;
    private updownloadFile upDownloadFile;
    /// <summary>
    /// Only OnInitComplete sets this, and no shown code reads it.
    /// </summary>
    private bool isInit;

    /// <summary>
    /// On a successful login, page is activated and panel is deactivated.
    /// </summary>
    public GameObject page;
	public GameObject panel;
	private string fbname;
	private bool googleBool;
	/// <summary>
	/// TransitionScene sets this at its start. It is cleared after the one second wait, or at the
	/// end of FbHandler and GoogleHandler.
	/// </summary>
	private bool locked;
	/// <summary>
	/// Holds the backend ID parsed from the last successful verify response.
	/// </summary>
	private int  userid;
	public GameObject floatText;
	public GameObject warningPopUp;
	/// <summary>
	/// When true, Start calls FB.Init, which the Facebook SDK needs before FB.Login can be used.
	/// </summary>
	public bool callfbbutton = false;

	// Use this for initialization 
	public virtual void Start ()
	{
        // Makes Google Play Games the active Social platform, so Social.localUser.Authenticate in
        // LogInGoogle goes through it.
        PlayGamesPlatform.Activate();
        if (callfbbutton)
        {
            CallFBInit();
        }
    }
    

	// Update is called once per frame
	public virtual void Update ()
	{
		// Only touches in the Began phase that land on the enabled GUITexture count. Each one
		// starts TransitionScene, but a coroutine started while locked is true returns without
		// doing anything.
		if (((GUITexture)GetComponent("GUITexture")).enabled == true && Input.touchCount > 0) {
			for (int touchno=0; touchno < Input.touchCount; touchno++) {
				Touch theTouch = Input.GetTouch (touchno);
				if (theTouch.phase == TouchPhase.Began) {
					if (((GUITexture)GetComponent ("GUITexture")).HitTest (theTouch.position)) {
						StartCoroutine (TransitionScene ());
					}
				}
			}
		}

	}

	public virtual void OnMouseDown ()
	{
		// Skips starting the coroutine while locked; TransitionScene checks the flag again itself.
		if (!locked) {
			StartCoroutine (TransitionScene ());
		}
	}

	public virtual IEnumerator TransitionScene ()
	{
		if (!locked) {
			locked = true;
			// The normal and load-saved modes finish at once and unlock straight away. The
			// Facebook and Google modes only start an asynchronous login here.
			if (normalLogin == true) {
				Debug.Log ("Tomato!!!!!!!!");	
				page.SetActive (true);
				panel.SetActive (false);
				locked = false;
			} else if (fbLogin == true) {
					Debug.Log ("Facebook!!!!!!!!");
					CallFBLogin ();
			} else if (googleLogin == true) {
					Debug.Log ("Google!!!!!!!!");
					LogInGoogle();
			}  else if (skipLogin == true) {
					Debug.Log ("Skip Login!!!!");
					page.SetActive (true);
			} else if (loadsavedLogin == true) {
					Debug.Log ("LoadSaved Tomato!!!!!!!!");
					page.SetActive (true);
					panel.SetActive (false);
					locked = false;
			}
			// In every mode the lock is released one second later, even if a Facebook or Google
			// callback is still pending.
			yield return new WaitForSeconds (1);
			locked = false;
		}
	}

    //============================' Facebook '======================================
    public virtual void CallFBInit()
    {
        // The lambda passes the SDK's game-visibility value on to OnHideUnity.
        FB.Init(OnInitComplete, isGameShown => OnHideUnity(isGameShown));
    }

    public virtual void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
        isInit = true;
    }

    public virtual void OnHideUnity(object isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

    //============================' Facebook End '======================================

    //============================' Facebook Login Start '======================================

    public virtual void CallFBLogin()
	{
		floatText.guiText.text = "Login Now.";
		floatText.SetActive (true);
		// Asks for the email permission; the outcome arrives in LoginCallback.
		FB.Login ("email", LoginCallback);
		Debug.Log ("CallFB Login");
	}

	public virtual void LoginCallback (FBResult result)
	{
		string loginResponse;
		if (result.Error != null) {
			floatText.SetActive (false);
			warningPopUp.SetActive (true);
			loginResponse = "Error Response:\n" + result.Error;
		} else if (!FB.IsLoggedIn) {
			floatText.SetActive (false);
			warningPopUp.SetActive (true);
			loginResponse = "Login cancelled by Player";
			Debug.Log ("Login cancelled by player");
		} else {
			floatText.SetActive (false);
			loginResponse = "Login was successful!";
			Debug.Log ("FB Login successful");
		}
		checkLogin();
	}

	public virtual void APICallback (FBResult result)
	{
		string response;
        if (result.Error != null)
        {
            response = "Error Response:\n" + result.Error;
            Debug.Log("Respond Error : " + response);
        } 
        else
        {
            response = result.Text;
            Debug.Log("Last : " + result.Text);

            // Uses the email field, or the link field when email is null or empty. For example, a
            // response with an empty email and a link stores the link value in fbname before
            // FbHandler is started with FB.UserId.
            IDictionary fbDict = Json.Deserialize(response) as IDictionary;

            if(fbDict["email"] == null || fbDict["email"].ToString() == "") {
                fbname = fbDict["link"].ToString();
            }
            else{
                fbname = fbDict["email"].ToString();
            }
            
            Debug.Log("Last Respond : " + response);
            Debug.Log("FB Respond: " + fbname);

            StartCoroutine(FbHandler(FB.UserId));
        }
	}

	public virtual void CallFBAPI ()
	{
        var emptyForm = new WWWForm();
		// Graph request for the user's email and link fields, with the access token in the query
		// string. The WWWForm is empty.
		FB.API ("/" + FB.UserId + "?fields=email,link&access_token=" + FB.AccessToken, HttpMethod.GET, APICallback, emptyForm);
	}

	public virtual void checkLogin ()
	{
		if (FB.IsLoggedIn) {
			CallFBAPI ();
			// fbname is only filled in when APICallback runs, so the value logged here comes from
			// before this request.
			string id = "https" + "://graph.facebook.com/" + FB.UserId;
			Debug.Log ("ID : " + id);
			Debug.Log ("Facebook ID : " + fbname);
		}
	}

	/// <summary>
	/// Posts fbname and fbID with action FBLogin to the verify script, then branches on the Status
	/// field of the JSON reply.
	/// </summary>
	public virtual IEnumerator FbHandler (string fbID)
	{
		floatText.SetActive (true);
		floatText.guiText.text = "Authenticating.";
		WWWForm loginFormFB = new WWWForm ();
		loginFormFB.AddField ("FBemail", fbname);
		loginFormFB.AddField ("FBID", fbID);
        loginFormFB.AddField("action", "FBLogin");
        WWW fbLogin = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/verifyUser.php", loginFormFB);
		yield return fbLogin;
		Debug.Log ("DB ID : " + fbLogin.text);
		// Both components are looked up by GameObject name here. RegisterFB relies on these
		// fields, so they must be set before it starts.
		storeData = GameObject.Find ("XmlStorage").GetComponent ("StoreData") as StoreData;
		upDownloadFile = GameObject.Find ("UploadFile").GetComponent ("updownloadFile") as updownloadFile;
		IDictionary fbDict = Json.Deserialize (fbLogin.text) as IDictionary;
		// If the reply is not a JSON object, the WWW error text is used instead. That matches
		// neither "Fail" nor "Success", so the only effect is releasing the lock.
		string fbStatus = fbDict == null ? fbLogin.error : fbDict ["Status"].ToString ();
		Debug.Log ("FB Respond: " + fbStatus);
		floatText.SetActive (false);
        
		// A stored userID of 0 means there is no local account yet, so a free ID is requested from
		// the init script. Any other stored ID is linked to this Facebook ID.
		if (fbStatus == "Fail") {
			//check the userID 
			if (storeData.userID == 0) {
				//Get free id and register
				WWW fbCheck = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/init.php");
				yield return fbCheck;
				Debug.Log ("Init : " + fbCheck.text);
				IDictionary dictCheck = Json.Deserialize (fbCheck.text) as IDictionary;
				string status = dictCheck == null ? fbCheck.error : dictCheck ["Status"].ToString ();
				if (status == "Success") {
					// For example, {"Status":"Success","userID":"42"} makes Int32.Parse return 42,
					// which is passed to RegisterFB.
					StartCoroutine(RegisterFB(System.Int32.Parse (dictCheck ["userID"].ToString ()), fbID));
				} else {
					Debug.Log ("Register init fail : " + fbCheck.text);
				}
					
            } else {
				//get userID go to register
				StartCoroutine (RegisterFB (storeData.userID, fbID));
			}
		} else if (fbStatus == "Success") {
			//Start game
			userid = System.Int32.Parse (fbDict ["ID"].ToString ());
			storeData.userID = userid;
			storeData.Save ();
			floatText.SetActive(true);
			floatText.guiText.text = "Login Success.";
			page.SetActive (true);
			panel.SetActive (false);
			floatText.SetActive (false);
		}
		// The lock is released here in every branch, before any RegisterFB started above has
		// finished.
		locked = false;
	}

	/// <summary>
	/// Posts userID, fbname and fbID with action FBRegister. On "Success" it shows a message for
	/// two seconds, saves the ID, waits for the upload and loads intro_scene. Otherwise it shows
	/// "Register Fail." for two seconds and stays on this scene.
	/// </summary>
	public virtual IEnumerator RegisterFB (int userID, string fbID)
	{
		floatText.SetActive (true);
		floatText.guiText.text = "Registering.";
		WWWForm registerForm = new WWWForm ();
		registerForm.AddField ("userID", userID);
		registerForm.AddField ("FBemail", fbname);
		registerForm.AddField ("FBID", fbID);
		registerForm.AddField ("action", "FBRegister");
		WWW Registerfb = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/registerUser.php", registerForm);
		yield return Registerfb;
		Debug.Log ("Register : " + Registerfb.text);
		floatText.SetActive (false);
		IDictionary fbDict = Json.Deserialize (Registerfb.text) as IDictionary;

        string fbRegisStat = fbDict == null ? Registerfb.error : fbDict ["Status"].ToString ();
		if (fbRegisStat == "Success") {
			floatText.SetActive (true);
			floatText.guiText.text = "Register Success.";
			yield return new WaitForSeconds (2);
			floatText.SetActive (false);	
			//Update userID into xml file
			storeData.userID = userID;
			storeData.Save ();
			//Save XML file into FTP Server
			yield return StartCoroutine (upDownloadFile.UploadCheck ());
			panel.SetActive (false);
			Application.LoadLevel ("intro_scene");
		} else {
			floatText.SetActive (true);
			floatText.guiText.text = "Register Fail.";
			yield return new WaitForSeconds (2);
			floatText.SetActive (false);
		}
	}

	//============================' Facebook End  '======================================

	//============================' Google Play  '======================================
	public virtual void googleCallback(bool success){
		// Either outcome hides the "Login Now." text that LogInGoogle showed. Only a successful
		// authentication goes on to GoogleHandler.
		if(success){
			Debug.Log("Authentication successful");
			string userInfo = "Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id;
			Debug.Log(userInfo);
			floatText.SetActive(false);
			StartCoroutine(GoogleHandler());
		} else {
			Debug.Log("Authentication failed");
			floatText.SetActive (false);
		}
	}

	public virtual void LogInGoogle()
	{
		floatText.SetActive (true);
		floatText.guiText.text = "Login Now.";
		// googleCallback receives the result once the Google Play platform finishes
		// authenticating.
		Social.localUser.Authenticate (googleCallback);
	}
	/// <summary>
	/// Follows the same verify, init and register flow as FbHandler, but sends only
	/// Social.localUser.id with action GoogleLogin.
	/// </summary>
	public virtual IEnumerator GoogleHandler(){
		string googleID = null;
		floatText.SetActive(true);
		floatText.guiText.text = "Authenticating.";
		googleID = Social.localUser.id;
		Debug.Log ("Start with "+googleID);
		WWWForm loginFormGoogle = new WWWForm ();
		loginFormGoogle.AddField ("googleID", googleID);
		loginFormGoogle.AddField ("action", "GoogleLogin");
		WWW googleLogin = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/verifyUser.php", loginFormGoogle);
		yield return googleLogin;
		Debug.Log (googleLogin.text);
		storeData = (GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData);
		upDownloadFile = (GameObject.Find("UploadFile").GetComponent("updownloadFile") as updownloadFile);
		IDictionary googleDict = Json.Deserialize(googleLogin.text) as IDictionary;
		string googleStatus = googleDict == null ? googleLogin.error : googleDict ["Status"].ToString();
		//status log
		Debug.Log("Google Respond: "+googleStatus);
		floatText.SetActive(false);
		if(googleStatus == "Fail"){
			//Check Uesr ID
			if(storeData.userID == 0){
				//Get free id and register
				WWW googleInit = new WWW("http://203.0.113.12/~gameftp/saladinbackend/sld_php/init.php");
				yield return googleInit;
				Debug.Log ("Init : " + googleInit.text);
				IDictionary initDict = Json.Deserialize(googleInit.text) as IDictionary;
				string initStatus = initDict == null ? googleInit.error : initDict["Status"].ToString();
				// The userID is read only when the init reply parsed as JSON. Otherwise freeUserID
				// is null and initStatus holds the error text.
				var freeUserID = initDict == null ? null : initDict["userID"];
                if (initStatus == "Success")
                {
                    StartCoroutine(RegisterGoogle(System.Int32.Parse(freeUserID.ToString())));
                }
                else
                {
                    Debug.Log ("Register init fail : " + googleInit.text);
                }
			}
			else
			{
				StartCoroutine(RegisterGoogle(storeData.userID));
			}
		} else if (googleStatus == "Success") {
			// For example, {"Status":"Success","ID":"7"} saves 7 through StoreData before page is
			// shown.
			userid = System.Int32.Parse(googleDict["ID"].ToString());
			storeData.userID = userid;
			storeData.Save();
			floatText.SetActive(true);
			floatText.guiText.text = "Login Success.";
			page.SetActive(true);
			panel.SetActive(false);
			floatText.SetActive(false);
		}
		locked = false;
	}

	/// <summary>
	/// Sends the Google user name in the Googlemail field along with the Google ID. Unlike
	/// RegisterFB, it saves the ID before showing "Register Success.".
	/// </summary>
	public virtual IEnumerator RegisterGoogle(int userID){
		floatText.SetActive(true);
		floatText.guiText.text = "Registering.";
		string gooname = Social.localUser.userName;
		WWWForm registerForm = new WWWForm();
		registerForm.AddField("userID", userID);
		registerForm.AddField("Googlemail", gooname);
		registerForm.AddField("GoogleID", Social.localUser.id);
		registerForm.AddField("action", "GoogleRegister");
		WWW Registergoo = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/registerUser.php", registerForm);
		yield return Registergoo;
		Debug.Log ("Register : " + Registergoo.text);
		floatText.SetActive (false);
		IDictionary gooDict = Json.Deserialize (Registergoo.text) as IDictionary;

        string gooRegisStat = gooDict == null ? Registergoo.error : gooDict ["Status"].ToString();
		if (gooRegisStat == "Success") {
			//Update userID into xml file
			storeData.userID = userID;
			storeData.Save ();
			floatText.SetActive(true);
			floatText.guiText.text = "Register Success.";
			yield return new WaitForSeconds (2);
			floatText.SetActive(false);
			//Save XML file into FTP Server
			yield return StartCoroutine(upDownloadFile.UploadCheck());
			panel.SetActive (false);
			// LoadLevel runs only after the upload coroutine has finished, the same order as in
			// RegisterFB.
			Application.LoadLevel ("intro_scene");
		} else {
			floatText.SetActive (true);
			floatText.guiText.text = "Register Fail.";
			yield return new WaitForSeconds (2);	
			floatText.SetActive (false);
		}
	}

	//============================' Google Play Login End  '======================================
}
