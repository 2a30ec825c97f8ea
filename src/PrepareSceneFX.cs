/*
 * Plays preparation-scene effects on request. It moves the level-up burst or the character-select
 * marker to a pivot object, and shows a warning whose text and background fade through
 * FadingGeneric while a beam plays. Start caches the particle systems, then stops and clears them,
 * so nothing shows until a method asks for it.
 */
using Assets.Scripts;
using System;
using UnityEngine;

[Serializable]
public class PrepareSceneFX : MonoBehaviour {
	public GameObject levelUpFX;
	public GameObject[] levelUpPivot;
	private ParticleSystem lvlup;
	
	public GameObject chaSelectFX;
	public GameObject[] chaSelectPivot;
	
	private FadingGeneric fadingtext;
	private FadingGeneric fadingbg;
	public GameObject warningText;
	public GameObject warningBG;
	public GameObject warningFX;
	private ParticleSystem warningBeam;

	public virtual void Start()
	{
		lvlup = (ParticleSystem)levelUpFX.GetComponent(typeof(ParticleSystem));
		warningBeam = (ParticleSystem)warningFX.GetComponent(typeof(ParticleSystem));
		lvlup.Stop();
		lvlup.Clear();
		warningBeam.Stop();
		warningBeam.Clear();
		
		fadingtext = warningText.GetComponent("FadingGeneric") as FadingGeneric;
		fadingbg = warningBG.GetComponent("FadingGeneric") as FadingGeneric;
	}
	
	/// <summary>
	/// Ids 0 to 2 pick a pivot. Any other id replays the burst at its last position.
	/// </summary>
	public virtual void LevelUpPlay(int id)
	{
		if(id == 0)
			levelUpFX.transform.position = levelUpPivot[0].transform.position;
		else if(id == 1)
			levelUpFX.transform.position = levelUpPivot[1].transform.position;
		else if(id == 2)
			levelUpFX.transform.position = levelUpPivot[2].transform.position;
		
		lvlup.Play();
	}
	
	/// <summary>
	/// Ids 0 to 3 pick a pivot. Any other id leaves the marker where it is.
	/// </summary>
	public virtual void ChaSelectSpot(int id)
	{
		if(id == 0)
			chaSelectFX.transform.position = chaSelectPivot[0].transform.position;
		else if(id == 1)
			chaSelectFX.transform.position = chaSelectPivot[1].transform.position;
		else if(id == 2)
			chaSelectFX.transform.position = chaSelectPivot[2].transform.position;
		else if(id == 3)
			chaSelectFX.transform.position = chaSelectPivot[3].transform.position;
	}
	
	/// <summary>
	/// Resets the text and background to full alpha and enables them before each StartFade, so a
	/// repeat call restarts the fade. The text gets timer 0.8 and the background 0.1.
	/// </summary>
	public virtual void FadingWarning()
	{
		Color textColor = warningText.guiText.color;
		textColor.a = 1;
		warningText.guiText.color = textColor;
		warningText.guiText.enabled = true;
		fadingtext.fadeOff = true;
		fadingtext.timer = 0.8f;
		fadingtext.StartFade();
		
		Color backgroundColor = warningBG.guiTexture.color;
		backgroundColor.a = 1;
		warningBG.guiTexture.color = backgroundColor;
		warningBG.guiTexture.enabled = true;
		fadingbg.fadeOff = true;
		fadingbg.timer = 0.1f;
		fadingbg.StartFade();
		
		warningBeam.Stop();
		warningBeam.Clear();
		warningBeam.Play();
	}
	
	public virtual void HideFx()
	{
		chaSelectFX.SetActive (false);
	}
	
	public virtual void UnHideFx()
	{
		chaSelectFX.SetActive (true);
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void Main()
	{
	}
}
