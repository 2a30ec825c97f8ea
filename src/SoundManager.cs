/*
 * Holds the game's audio clips and plays them. One-shot effects go through
 * AudioSource.PlayClipAtPoint at this object's position. Music plays on the AudioSource of
 * map_music, and Update ramps its volume toward 0 or up to 0.6 while fadeOut or fadeIn is set.
 * Awake keeps the object alive across scene loads and names it SoundManager. The intro coroutines
 * play a sting, wait half its length, then start map or battle music with a fade-in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SoundManager : MonoBehaviour {

public AudioClip GenericDing;
public AudioClip npc_click;
public AudioClip next_ding;
public AudioClip close_buzz;
public AudioClip error_buzz;
public AudioClip confirm_ding;
public AudioClip reward_kaching;
public AudioClip intro_swoosh;
public AudioClip battle_intro;
public AudioClip victory_music;
public AudioClip gameover_music;
/// <summary>
/// theme_music is indexed by mapID - 1, and battle_music needs three or more clips because
/// PlayBattleMapMusic picks index 0, 1 or 2.
/// </summary>
public AudioClip[] theme_music;
public AudioClip[] battle_music;
/// <summary>
/// Must carry an AudioSource, since all music and volume fades go through it.
/// </summary>
public GameObject map_music;
public GameObject map_ambience;
public AudioClip mainpage_music;
public AudioClip reward_sound;
public AudioClip accept_sound;
public AudioClip useitem_ding;
public AudioClip useskill_ding;
public AudioClip cooldown_alert;
public AudioClip uplevel_ding;
public AudioClip slot_ding;
public AudioClip dead_sound;
public AudioClip revive_sound;
/// <summary>
/// Update reads these flags and clears each one when its target volume is reached.
/// </summary>
public bool fadeOut;
public bool fadeIn;
/// <summary>
/// Volume change per second; at 1.0, a fade from 0.6 down to 0 takes 0.6 seconds.
/// </summary>
public float fadeSpeed;

	public virtual void  Awake (){
		DontDestroyOnLoad(transform.gameObject);
		gameObject.name = "SoundManager";
	}
	
	public virtual void  Start (){
		
	}
	
	/// <summary>
	/// Gives fadeSpeed a default of 1.0; a serialized inspector value replaces it.
	/// </summary>
	public SoundManager (){
		fadeSpeed = 1.0f;
	}
	
	public virtual void  Update (){
		if (fadeOut) {
			// The step scales with frame time, so at 60 fps and fadeSpeed 1 the volume drops about
			// 0.017 each frame.
			map_music.audio.volume -= Time.deltaTime* fadeSpeed;
			if (map_music.audio.volume <= 0){
				fadeOut = false;
				map_music.audio.volume = 0;
			} 
		}
		
		if (fadeIn) {
			map_music.audio.volume += Time.deltaTime * fadeSpeed;
			// Fade-in stops at 0.6 rather than full volume, and the overshoot is clamped back to
			// 0.6.
			if (map_music.audio.volume >= 0.6f){
				fadeIn = false;
				map_music.audio.volume = 0.6f;
			}
		}
	}
	
	public virtual void  PlayMainMusic (){
		map_music.audio.clip = mainpage_music;
		map_music.audio.Play();
	}
	
	public virtual void  UpLevelSfx (){
		AudioSource.PlayClipAtPoint(uplevel_ding, transform.position);
	}
	
	public virtual void  SlotSfx (){
		AudioSource.PlayClipAtPoint(slot_ding, transform.position);
	}
	
	public virtual void  CooldownSfx (){
		AudioSource.PlayClipAtPoint(cooldown_alert, transform.position);
	}
	
	public virtual void  UseItemSfx (){
		AudioSource.PlayClipAtPoint(useitem_ding, transform.position);
	}
	
	public virtual void  UseSkillSfx (){
		AudioSource.PlayClipAtPoint(useskill_ding, transform.position);
	}
	
	public virtual void  ShutAmbience (){
		map_ambience.SetActive(false);
	}
	
	/// <summary>
	/// mapID is 1-based, so map 1 plays theme_music[0]. The fade-in starts from whatever volume is
	/// current, because nothing resets it to 0 here.
	/// </summary>
	public virtual void  PlayMapMusic ( int mapID  ){
		fadeIn = true;
		map_music.audio.clip = theme_music[mapID - 1];
		map_music.audio.Play();
		map_ambience.SetActive(true);
	}
	
	public virtual IEnumerator  PlayIntroPlateSfx ( int mapID  ){
		AudioSource.PlayClipAtPoint(intro_swoosh, transform.position);
		// Music starts halfway through the sting, so the two overlap.
		yield return new WaitForSeconds (intro_swoosh.length*0.5f);
		PlayMapMusic(mapID);
	}
	
	public virtual void  PlayBattleMapMusic (){
		fadeIn = true;
		
		int track;
		// With int arguments the upper bound is excluded, so track is 0, 1 or 2.
		track = Random.Range (0,3);
		map_music.audio.clip = battle_music[track];
		map_music.audio.Play();
		map_ambience.SetActive(false);
	}
	
	public virtual IEnumerator  PlayBattleIntroSfx (){
		AudioSource.PlayClipAtPoint(battle_intro, transform.position);
		yield return new WaitForSeconds (battle_intro.length*0.5f);
		PlayBattleMapMusic();
	}
	
	public virtual void  PlayRewardKachingSfx (){
		AudioSource.PlayClipAtPoint(reward_kaching, transform.position);
	}
	
	public virtual void  PlayGenericDingSfx (){
		AudioSource.PlayClipAtPoint(GenericDing, transform.position);
	}
	
	public virtual void  ClickNpcSfx (){
		AudioSource.PlayClipAtPoint(npc_click, transform.position);
	}
	
	public virtual void  ClickNextSfx (){
		AudioSource.PlayClipAtPoint(next_ding, transform.position);
	}
	
	public virtual void  ClickConfirmSfx (){
		AudioSource.PlayClipAtPoint(confirm_ding, transform.position);
	}
	
	public virtual void  ClickCloseSfx (){
		AudioSource.PlayClipAtPoint(close_buzz, transform.position);
	}
	
	public virtual void  RewardPlateSfx (){
		AudioSource.PlayClipAtPoint(reward_sound, transform.position);
	}
	
	public virtual void  ClickErrorSfx (){
		AudioSource.PlayClipAtPoint(error_buzz, transform.position);
	}
	
	public virtual void  DeadSfx (){
		AudioSource.PlayClipAtPoint(dead_sound, transform.position);
	}
	
	public virtual void  ReviveSfx (){
		AudioSource.PlayClipAtPoint(revive_sound, transform.position);
	}
	
	public virtual void  AcceptQuestSfx (){
		AudioSource.PlayClipAtPoint(accept_sound, transform.position);
	}
	
	/// <summary>
	/// Swaps the clip at the current volume with no fade; PlayGameOverSfx does the same.
	/// </summary>
	public virtual void  PlayVictorySfx (){
		map_music.audio.Stop();
		map_music.audio.clip = victory_music;
		map_music.audio.Play();
	}
	
	public virtual void  PlayGameOverSfx (){
		map_music.audio.Stop();
		map_music.audio.clip = gameover_music;
		map_music.audio.Play();
	}
	
	public void Main() {}

}
