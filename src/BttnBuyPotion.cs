/*
 * A press button for DragUIObject. A touch beginning on its GUITexture or a mouse click starts
 * ButtonClick. ButtonClick shows activatebutton[1] for 0.1 s, restores activatebutton[0], then
 * buys a potion or upgrades a skill.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class BttnBuyPotion : MonoBehaviour
{
	private DragUIObject draguiobject;
	public GameObject mainObject;
	public Boolean potionMode;
	public Boolean skillMode;
	public Texture[] activatebutton;
	/// <summary>
	/// Set while ButtonClick runs, so new presses are ignored until it finishes.
	/// </summary>
	private Boolean isClick;
	
	public BttnBuyPotion(){ potionMode=true; }
	
	public virtual void Start()
	{
		draguiobject=mainObject.GetComponent("DragUIObject") as DragUIObject;
	}
	
	public virtual void Update()
	{
		Boolean tap=true;
		if(guiTexture.enabled==tap){
			if(Input.touchCount>0){
				for(var i=0;i<Input.touchCount;i++){
					var touch=Input.GetTouch(i);
					if(touch.phase==TouchPhase.Began && guiTexture.HitTest(touch.position) && !isClick){
						StartCoroutine(ButtonClick());
					}
				}
			}
		}
	}
	
	public virtual void OnMouseDown()
	{
		if(!isClick)
			StartCoroutine(ButtonClick());
	}
	
	public virtual IEnumerator ButtonClick()
	{
		isClick=true;
		gameObject.guiTexture.texture=activatebutton[1];
		yield return new WaitForSeconds(0.1f);
		gameObject.guiTexture.texture=activatebutton[0];
		// potionMode wins when both flags are set; serialized data can override the true set in
		// the constructor.
		if(potionMode)draguiobject.BuyPotion();
		else if(skillMode)draguiobject.UpgradeSkill();
		isClick=false;
	}
	
	public virtual void Main(){}
}
