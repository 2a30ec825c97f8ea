/*
 * Opens the on-screen keyboard from a debug button, starting with userName, and copies the typed
 * text back into userName, which Update shows on testText.
 */
using UnityEngine;

public class TestKeyboard : MonoBehaviour {
	
	private TouchScreenKeyboard keyboard;

	public string userName = "Hello";
	public GameObject testText;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void EnableKeyboard()
	{
		keyboard = TouchScreenKeyboard.Open (userName,TouchScreenKeyboardType.Default);
	}
	
	// Update is called once per frame
	void Update () {
		testText.guiText.text = userName;
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(20,40,60,20),"Test")) EnableKeyboard();
		
		
		if(keyboard != null)
		{
			// Copied on every OnGUI pass while a keyboard exists, so userName follows the typing
			// as it happens.
			userName = keyboard.text;
		}
		
		
	}
	
}
