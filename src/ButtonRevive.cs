/*
 * Handles buttons on the revive and game-over popups, chosen by the first true flag among
 * enableRevive, enableCancel, enableOk and enableGameOver. Taps that begin on its GUITexture and
 * mouse presses call TransitionScene, which runs entirely within one call, so spamlock is only set
 * during it. Revive spends gold through StoreData and asks GameControl to revive the player, while
 * cancel and game-over end the game through GameControl.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ButtonRevive : MonoBehaviour
{
	private ChaTopdownController gameController;
	private StoreData storeData;
	private InterfaceManager interfacemanager;
	private SoundManager soundmanager;

	public GameObject parentPopUp;

	public GameObject noPotPopUp;

	public bool enableRevive;

	public bool enableCancel;

	public bool enableOk;

	public bool enableGameOver;

	[NonSerialized]
	public static int revivePotion;

	private bool spamlock;

	public virtual void Start()
	{
		storeData = GameObject.Find("XmlStorage").GetComponent("StoreData") as StoreData;
		interfacemanager = GameObject.Find("InterfaceManager").GetComponent("InterfaceManager") as InterfaceManager;
		soundmanager = GameObject.Find("SoundManager").GetComponent("SoundManager") as SoundManager;
		revivePotion = storeData.pot_revive;
		revivePotion = 0;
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
					TransitionScene();
				}
			}
		}
	}

	public virtual void OnMouseDown()
	{
		TransitionScene();
	}

	public virtual void TransitionScene()
	{
		if (!spamlock)
		{
			spamlock = true;
			if (enableRevive)
			{
				// Revival costs 30000 gold: with 45000 gold the player pays, keeps 15000 and the
				// new total is saved at once; with 29999 the revive popup hides and the no-potion
				// warning shows.
				if (storeData.gold < 30000)
				{
					parentPopUp.SetActive(false);
					interfacemanager.NoRevivePot(true);
					soundmanager.ClickErrorSfx();
					Debug.Log("not enough gold to revive");
				}
				else
				{
					soundmanager.PlayGenericDingSfx();
					storeData.gold = storeData.gold - 30000;
					storeData.Save();
					parentPopUp.SetActive(false);
					GameControl gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
					gamecontrol.RevivePlayer();
					Debug.Log("revive player");
				}
			}
			else if (enableCancel)
			{
				soundmanager.PlayGenericDingSfx();
				parentPopUp.SetActive(false);
				GameControl gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
				gamecontrol.GameOverCalled();
			}
			else if (enableOk)
			{
				// Ok closes the warning and brings the revive popup back, so the player can choose
				// again.
				soundmanager.PlayGenericDingSfx();
				parentPopUp.SetActive(true);
				interfacemanager.NoRevivePot(false);
			}
			else if (enableGameOver)
			{
				// Hides noPotPopUp rather than parentPopUp before ending the game.
				soundmanager.PlayGenericDingSfx();
				noPotPopUp.SetActive(false);
				GameControl gamecontrol = GameObject.Find("GameManager").GetComponent("GameControl") as GameControl;
				gamecontrol.GameOverCalled();
			}
			spamlock = false;
		}
	}

	public virtual void Main()
	{
	}
}
