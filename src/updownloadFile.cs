/*
 * Syncs the local SaveData.xml with a web backend through form posts. UploadCheck posts the file
 * under the user ID and, on success, DatabaseUpdate posts the current time. DownloadCheck reads a
 * JSON reply with Status, Link and FileName, then on success overwrites the local file from the
 * link and has StoreData reload it. Each of these coroutines needs Start to have found XmlStorage.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using Facebook.MiniJSON;

[System.Serializable]
public class updownloadFile : MonoBehaviour 
{
	private StoreData storeData;

	public System.DateTime updateDate;

	private string folder;
	private string fileName;
	private string fullName;
	public const string UPDATEDATE_URL = "http://203.0.113.12/~backenduser/saladinbackend/sld_php/updateData.php";

	public WWWForm loginForm00;
 

	void Start()
	{
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData; 
	}
	
	public IEnumerator DatabaseUpdate()
	{
		WWW updateDate_Response;
		string updateDate_strUrl;
		// The time is kept in updateDate and sent as text in its default ToString form.
		updateDate = System.DateTime.Now;

		Debug.Log("original is : " + updateDate);
		string dateString = updateDate.ToString(); 
		loginForm00 = new WWWForm();
		loginForm00.AddField("userID", storeData.userID);
		loginForm00.AddField("latestUpdate", dateString);
		updateDate_strUrl = string.Format(UPDATEDATE_URL);
		Debug.Log("url = " + updateDate_strUrl);
		updateDate_Response = new WWW(updateDate_strUrl, loginForm00);
		yield return updateDate_Response;
		Debug.Log("JSon New Record Return: " + updateDate_Response.text);
		// A failure is only logged, and the coroutine ends either way.
		if (!string.IsNullOrEmpty(updateDate_Response.error))
			Debug.Log("Error: " + updateDate_Response.error);

	}

	public IEnumerator UploadCheck()
	{
		XmlDocument currentXML = new XmlDocument();
		folder = Application.persistentDataPath;
		fullName = folder + "/SaveData.xml";
		currentXML.Load(fullName);
		// The upload is the parsed document's OuterXml encoded as UTF-8, not the raw file bytes.
		byte[] currentByte = System.Text.Encoding.UTF8.GetBytes(currentXML.OuterXml);
		
		// The server file name is the user ID plus .xml, the same name DownloadCheck asks for.
		fileName = storeData.userID + ".xml";
		WWWForm currentForm = new WWWForm(); 
		currentForm.AddField("action", "Upload");
		currentForm.AddBinaryData("upload", currentByte, fileName, "text/xml");
		currentForm.AddField("userId", storeData.userID);
		WWW currentWeb = new WWW("http://203.0.113.12/~backenduser/saladinbackend/sld_php/uploadFile.php", currentForm);
		yield return currentWeb;
		
		Debug.Log("Upload = " + currentWeb.text);
		if (!string.IsNullOrEmpty(currentWeb.error))
			Debug.Log("Error: " + currentWeb.error);
		else
			yield return StartCoroutine(DatabaseUpdate());
	}
	
	public IEnumerator DownloadCheck()
	{
		WWWForm form = new WWWForm(); 
		fileName = storeData.userID + ".xml";
		form.AddField("name", fileName);
		WWW web = new WWW("http://203.0.113.12/~backenduser/saladinbackend/sld_php/downloadFile.php", form);
		yield return web;
		
		Debug.Log("Download Link = " + web.text);
		IDictionary dict = Json.Deserialize(web.text) as IDictionary;
		// A failed request, or a reply that is not a JSON object, ends the coroutine early.
		if (!string.IsNullOrEmpty(web.error) || dict == null)
		{
			Debug.Log("Error: " + web.error);
			yield break;
		}
		string status = dict["Status"].ToString();
		string link = dict["Link"].ToString();
		string savedFileName = dict["FileName"].ToString();
		Debug.Log("Status = " + status + " Link = " + link + " Name = " + savedFileName);
		
		if (status == "Success")
		{ 
			XmlDocument downloadedXML = new XmlDocument();
			downloadedXML.XmlResolver = null;
			downloadedXML.Load(link);
			byte[] downloadedBytes = System.Text.Encoding.UTF8.GetBytes(downloadedXML.OuterXml); 
			string folder = Application.persistentDataPath;
			string fullName = folder + "/SaveData.xml"; 
			System.IO.File.WriteAllBytes (fullName, downloadedBytes);
			Debug.Log("DOWNLOAD SUCCESS");  
			Debug.Log("Path = " + fullName);
			// The file is written before StoreData reloads, so both calls see the downloaded save.
			storeData.PreLoadGame();
		 	storeData.LoadToScene ();
		}
		else
		{
			Debug.Log("Status = " + status + " Link = " + link + " Name = " + savedFileName);
			// An empty link in a non-success reply is logged as no saved file.
			if (link==string.Empty)
				Debug.Log("No File Exist");
		}
	}

}
