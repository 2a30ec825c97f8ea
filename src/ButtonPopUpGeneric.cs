/*
 * Handles a popup button whose action is chosen by the first true flag among enableOpenQuitMenu,
 * enableChangeScene, enableClose and enableVictoryScene. Touches that begin on its GUITexture and
 * mouse presses both start TransitionScene, which plays a ding and then opens or closes the quit
 * menu or loads a scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonPopUpGeneric : MonoBehaviour
{
	private SoundManager soundmanager;
	private InterfaceManager interfacemanager;

	public bool enableOpenQuitMenu;

	public bool enableChangeScene;

	public bool enableClose;

	public bool enableVictoryScene;

	/// <summary>
	/// spamlock keeps a second press out until the button's action is done.
	/// </summary>
	private bool spamlock;

	public virtual void Start()
	{
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;
	}

	public virtual void Update()
	{
		if (GetComponent<GUITexture>().enabled && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
				{
					StartCoroutine(TransitionScene());
				}
			}
		}
	}

	public virtual void OnMouseDown()
	{
		StartCoroutine(TransitionScene());
	}

	/// <summary>
	/// In the victory case, spamlock stays set through the one-second wait while the music fades,
	/// so presses during it are ignored; the other cases finish in the same frame.
	/// </summary>
	public virtual IEnumerator TransitionScene()
	{
		if (!spamlock)
		{
			spamlock = true;
			soundmanager.PlayGenericDingSfx();
			if (enableOpenQuitMenu)
			{
				interfacemanager.OpenQuitMenu();
			}
			else if (enableChangeScene)
			{
				// Always loads the market scene, whatever the current town is.
				Application.LoadLevel("Town01_Market");
			}
			else if (enableClose)
			{
				interfacemanager.CloseQuitMenu();
			}
			else if (enableVictoryScene)
			{
				gameObject.layer = 13;
				ObjectiveManager objectivemanager = GameObject.Find("ObjectiveManager").GetComponent("ObjectiveManager") as ObjectiveManager;
				// A townID from 1 to 7 picks the town scene to load; any other value loads
				// nothing.
				int townID = objectivemanager.townID;
				soundmanager.fadeOut = true;
				yield return new WaitForSeconds(1.0f);
				if (townID == 1)
				{
					Application.LoadLevel("Town01_Market");
				}
				else if (townID == 2)
				{
					Application.LoadLevel("Town02_Dungeon");
				}
				else if (townID == 3)
				{
					Application.LoadLevel("Town03_Desert");
				}
				else if (townID == 4)
				{
					Application.LoadLevel("Town04_Port");
				}
				else if (townID == 5)
				{
					Application.LoadLevel("Town05_Arena");
				}
				else if (townID == 6)
				{
					Application.LoadLevel("Town06_Grave");
				}
				else if (townID == 7)
				{
					Application.LoadLevel("Town07_Castle");
				}
			}
			spamlock = false;
		}
	}

	public virtual void Main()
	{
	}
}
