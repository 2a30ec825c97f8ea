/*
 * Runs one page of the login panel against a web backend. Text fields fill username, password and
 * repassword, and buttons start the two coroutines. submitHandler and registerHandler post a form,
 * read the JSON reply with MiniJSON, and on Status "Success" record the user in StoreData through
 * KeepUser. Start must run first, since both handlers use the StoreData and updownloadFile it
 * looks up. Every message goes through ShowText, and each handler waits for its two seconds before
 * going on.
 */
using UnityEngine;
using System.Collections;
using Facebook.MiniJSON;

/// <summary>
/// A page of the login panel (LoginPage, RegisterPage, LoadPage). Its text fields write username, password
/// and repassword; its buttons cancel, submit (login, or login and load the cloud save), register, and
/// show or hide the register page. A successful login shows the start button.
/// </summary>
[System.Serializable]
public class LoginScript : MonoBehaviour
{
	public string username;
	public string password;
	public string repassword;
	public GameObject panel;
	public GameObject registerPage;
	public GameObject floatText;
	public GameObject startButton;
	public bool loadSaved;
	private StoreData storeData;
	private updownloadFile upDownloadFile;

	public virtual void Start ()
	{
		// Both objects are found by name, so the scene must hold objects named "XmlStorage" and
		// "UploadFile".
		storeData = GameObject.Find ("XmlStorage").GetComponent ("StoreData") as StoreData;
		upDownloadFile = GameObject.Find ("UploadFile").GetComponent ("updownloadFile") as updownloadFile;
	}

	public virtual void cancelHandler ()
	{
		gameObject.SetActive (false);
		panel.SetActive (true);
	}

	public virtual void UnhideRegisterPage ()
	{
		registerPage.SetActive (true);
	}

	public virtual void HideRegisterPage ()
	{
		gameObject.SetActive (false);
	}

	public virtual IEnumerator submitHandler ()
	{
		WWWForm loginForm = new WWWForm ();
		loginForm.AddField ("email", username);
		loginForm.AddField ("password", password);
		loginForm.AddField ("action", "EmailLogin");
		WWW login = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/verifyUser.php", loginForm);
		yield return login;
		Debug.Log ("DB ID : " + login.text);
		IDictionary dict = Json.Deserialize (login.text) as IDictionary;
		// A reply that is not JSON deserializes to null and ends in "Login Fail.". On success, ID
		// is parsed as an int.
		if (dict != null && dict ["Status"].ToString () == "Success") {
			KeepUser (System.Int32.Parse (dict ["ID"].ToString ()));
			// Only LoadPage sets loadSaved, and the download finishes before the success message
			// appears.
			if (loadSaved)
				yield return StartCoroutine (upDownloadFile.DownloadCheck ());
			yield return StartCoroutine (ShowText ("Login Success."));
			// The start button appears only after the two-second message has ended.
			startButton.SetActive (true);
			gameObject.SetActive (false);
		} else {
			yield return StartCoroutine (ShowText ("Login Fail."));
		}
	}

	public virtual IEnumerator registerHandler ()
	{
		// The match is checked before any request, so a mismatch sends nothing.
		if (password != repassword) {
			yield return StartCoroutine (ShowText ("Password Not Match."));
			yield break;
		}
		int userID = storeData.userID;
		// A userID of 0 in the save counts as none. Any other value is reused as it is.
		if (userID == 0) {
			//Get free id
			WWW init = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/init.php");
			yield return init;
			Debug.Log ("Init : " + init.text);
			IDictionary dictCheck = Json.Deserialize (init.text) as IDictionary;
			if (dictCheck == null || dictCheck ["Status"].ToString () != "Success") {
				Debug.Log ("Register init fail : " + init.text);
				yield break;
			}
			userID = System.Int32.Parse (dictCheck ["userID"].ToString ());
		}
		WWWForm registerForm = new WWWForm ();
		registerForm.AddField ("userID", userID);
		registerForm.AddField ("email", username);
		registerForm.AddField ("password", password);
		registerForm.AddField ("action", "EmailRegister");
		WWW register = new WWW ("http://203.0.113.12/~gameftp/saladinbackend/sld_php/registerUser.php", registerForm);
		yield return register;
		Debug.Log ("Register : " + register.text);
		IDictionary dict = Json.Deserialize (register.text) as IDictionary;
		if (dict != null && dict ["Status"].ToString () == "Success") {
			yield return StartCoroutine (ShowText ("Register Success."));
			// The save is written with the new id and email before the upload begins.
			KeepUser (userID);
			//Save XML file into FTP Server
			yield return StartCoroutine (upDownloadFile.UploadCheck ());
			// A new registration goes to the intro scene instead of showing the start button.
			Application.LoadLevel ("intro_scene");
		} else {
			yield return StartCoroutine (ShowText ("Register Fail."));
		}
	}

	// Keeps the user's id and email in the save; the password stays in memory, as Save writes none.
	void KeepUser (int userID)
	{
		storeData.userID = userID;
		storeData.useremail = username;
		storeData.userpassword = password;
		storeData.Save ();
	}

	IEnumerator ShowText (string text)
	{
		// Each message replaces the text of the one floatText shared with the panel's buttons.
		floatText.SetActive (true);
		floatText.guiText.text = text;
		yield return new WaitForSeconds (2);
		floatText.SetActive (false);
	}
}
