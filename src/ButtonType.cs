/*
 * Sets a button's label from AllData when the scene starts. The buttontype chosen in the Inspector
 * selects one of AllData's button strings, and the English font is applied first when EnglishFont
 * is set. The label is set only once, so changing chosen_button later has no effect.
 */
using UnityEngine;

[System.Serializable]
public class ButtonType : MonoBehaviour
{
 	
 private AllData alldata;
 private Font font;
 
 public bool EnglishFont;
 public bool TraditionalFont;
 public bool FantiFont;
 
 
 public GameObject TextObject;
 public buttontype chosen_button;
 
 public void Start ()
 {
 alldata = GameObject.Find("DataReader").GetComponent("AllData") as AllData;
 
 // Without EnglishFont, the text keeps the font it already had.
 if (EnglishFont)
 	TextObject.guiText.font = alldata.EnglishFont;
 		
 	
  if (chosen_button == buttontype.okay)
 	TextObject.guiText.text = alldata.buttonOK;
 else if (chosen_button == buttontype.cancel)
 	TextObject.guiText.text = alldata.buttonCancel;
 else if (chosen_button == buttontype.back)
 	TextObject.guiText.text = alldata.buttonBack;
 else if (chosen_button == buttontype.map)
 	TextObject.guiText.text = alldata.buttonMap;
 else if (chosen_button == buttontype.questlog)
 	TextObject.guiText.text = alldata.buttonQuestLog;
 else if (chosen_button == buttontype.next)
 	TextObject.guiText.text = alldata.buttonNext;
 else if (chosen_button == buttontype.buy)
 	TextObject.guiText.text = alldata.buttonBuy;	
 else if (chosen_button == buttontype.sell)
 	TextObject.guiText.text = alldata.buttonSell;
 else if (chosen_button == buttontype.quit)
 	TextObject.guiText.text = alldata.buttonQuit;
 else if (chosen_button == buttontype.start)
 	TextObject.guiText.text = alldata.buttonStart;
 else if (chosen_button == buttontype.retry)
 	TextObject.guiText.text = alldata.buttonRetry;	
 else if (chosen_button == buttontype.revive)
 	TextObject.guiText.text = alldata.buttonRevive;	
 
		
 }
 
 

 
 public void Update()
 {
 }
 

 
}
/// <summary>
/// Each value maps to one AllData string in Start. A new value needs its own branch there, or its
/// text is left unchanged.
/// </summary>
public enum buttontype { okay, cancel, back, map, questlog, next, buy, sell, quit, start, retry, revive }
