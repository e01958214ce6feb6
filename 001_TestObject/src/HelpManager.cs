/*
 * Shows and closes help overlays. The static ShowHelp logs an analytics event, plays a sound and
 * asks the single instance to show the background and one container. The container is chosen by
 * the HelpOn value, activated with all its children, and closeButton is moved to the caller's
 * position. CheckState then adjusts topic-specific extras from the state of other screens. Close
 * hides every container and the background, and isShowed tracks whether help is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpManager : MonoBehaviour {

	/// <summary>
	/// Set in Awake. The static ShowHelp and Reset both go through it.
	/// </summary>
	private static HelpManager instance;

	[SerializeField] private GameObject[] containers;

	[SerializeField] private GameObject background;

	[SerializeField] private GameObject itemBattle;
	[SerializeField] private GameObject materialEvolve;

	[SerializeField] private Transform closeButton;
	[SerializeField] private Transform level1Stage;
	[SerializeField] private GameObject[] pvpHelp;
	[SerializeField] private GameObject[] progressBar;
	
	public static bool isShowed;

	private void Awake()
	{
		instance = this;
	}

	void Start()
	{
		if(UiManager.isXRes)
		{
			RectTransform tf = containers[0].GetComponent<RectTransform>();
			Vector2 pos = new Vector2(tf.localPosition.x, tf.localPosition.y - 60);
			tf.localPosition = pos;
		}
	}

	public static void ShowHelp(HelpOn on, Vector3 buttonPos)
	{
		Analytic.Instance.Send(AnalyticType.help, on.ToString());

		AudioManager.instance.PlayUISFX(UISFX.SELECT);
		instance.SetupHelp(on, buttonPos);

		isShowed = true;
	}

	void SetupHelp(HelpOn index, Vector3 buttonPos)
	{
		background.SetActive(true);
		// Containers are indexed by the integer value of HelpOn, so their order must match the
		// enum.
		EnableHelp(index, containers[(int)index].transform);
		closeButton.position = buttonPos;
	}

	void EnableHelp(HelpOn index, Transform parent) 
	{
		parent.gameObject.SetActive(true);
		int length = parent.childCount;
		for (int i = 0; i < length; i++)
		{
			parent.GetChild(i).gameObject.SetActive(true);
		}


		CheckState(index);
	}

	void CheckState(HelpOn on)
	{
		switch(on)
		{
			case HelpOn.PvP:
			{
				// Scrolls the PvP list to value 1 when its first tab is visible.
				if (PVP.TabList.Count > 0 && PVP.TabList[0].gameObject.activeInHierarchy)
				{
					PVP.SrollRect.value = 1;
  				}
				if(PVP.TabList.Count > 0)
				{
					int counter = 0;

					int length = PVP.TabList.Count;
					for (int i=0; i < length;i++)
					{
						if (PVP.TabList[i].gameObject.activeInHierarchy)
						{
							counter++;
						}
					}

					// The PvP help pieces are shown only when at least one PvP tab is active.
					foreach(GameObject go in pvpHelp)
					{
						go.SetActive(counter > 0 ? true : false);
					}

				}

				
				
				break;
			}
			case HelpOn.Stage:
			{
				//to ensure player see stage 1
				MenuLevelData.instance.levelScroll.verticalScrollbar.value = 1;
				// The stage help marker is placed on the level 1 button after the scroll.
				level1Stage.position = MenuLevelData.instance.level1.position;

				break;
			}
			case HelpOn.CharacterStat:
			{
				foreach(GameObject go in progressBar)
				{
					// Progress bar help appears only for monsters below grade 3.
					go.SetActive(CharacterManager.Model.MonsterGrade < 3);
				}
				break;
			}
			case HelpOn.CharacterEvolve:
			{				
				foreach(GameObject go in progressBar)
				{
					go.SetActive(CharacterManager.Model.MonsterGrade < 3);
				}

				// The evolve material help appears only when the first material slot exists and is
				// active.
				materialEvolve.SetActive(CharacterManagerEvolve.Materials.Count > 0 
								 && CharacterManagerEvolve.Materials[0].activeInHierarchy);
				break;
			}
			case HelpOn.CharacterSkill:
			{
				foreach(GameObject go in progressBar)
				{
					go.SetActive(CharacterManager.Model.MonsterGrade < 3);
				}
				
				break;
			}
			case HelpOn.Battle:
			{
				itemBattle.SetActive(UIBattle.ItemCount > 0);
				break;
			}
		}
	}
	
	public void Close()
	{
		// Returns early when no help is open, so the close sound never plays without a panel to
		// close.
		if (!background.activeInHierarchy)
		{
			return;
		}
		
		AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);

		foreach(GameObject go in containers)
		{
			go.SetActive(false);
		}

		background.SetActive(false);
		isShowed = false;
	}

	public static void Reset()
	{
		instance.Close();
	}
}
