/*
 * Builds and filters a scrolling grid of encyclopedia monster entries. On first enable
 * SpawnAllMonster instantiates one prefab per model in GameData's monster list, one per physics
 * step, and sorts each entry into grade lists (3, 2, 1) and an enemy list for the BOSS or CREEP
 * roles; later enables only show the built entries again. Rank buttons (lastRankIndex 0 all, 1 A,
 * 2 B, 3 C, 4 enemy) point activeMonsters at one list, and element buttons (lastIndex 0 all, 1
 * fire, 2 earth, 3 wind, 4 metal, 5 plant, 6 water) filter that list into activeElementMonsters.
 * Opening a monster's popup records the filters and scroll position, and returning replays them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EncyclopediaMonsterIndex : MonoBehaviour
{
	/// <summary>
	/// Static handle that ActiveMonsters reads; Awake must have run before that property is used.
	/// </summary>
	public static EncyclopediaMonsterIndex instance;
	/// <summary>
	/// mohiEmpty is shown when an element filter matches no monster.
	/// </summary>
	[SerializeField] GameObject mohiEmpty , prefabMonster;
	[SerializeField] LeantweenEditor anim;
	[SerializeField] Transform monsterContainer;
	[SerializeField] Scrollbar scrollBar;
	[SerializeField] Button[] buttonsElement;
	[SerializeField] ButtonText3[] buttonsRank;
	MonsterModelList listMonster;

	[SerializeField] private RectTransform[] rectPos;
	/// <summary>
	/// time is the delay passed to SpawnAllMonster on the first enable.
	/// </summary>
	private float time; private int timer;
	private Color maskingColor;
	/// <summary>
	/// These lists share the same instantiated objects, and a monster can be in a grade list and in
	/// monsterEnemy at once. activeMonsters has no objects of its own: it is reassigned to point at
	/// allMonster or at one of the rank lists.
	/// </summary>
	private List<GameObject> monsterEnemy = new List<GameObject>();
	private List<GameObject> monsterRankA = new List<GameObject>();
	private List<GameObject> monsterRankB = new List<GameObject>();
	private List<GameObject> monsterRankC = new List<GameObject>();
	private List<GameObject> activeMonsters = new List<GameObject>();
	private List<GameObject> activeElementMonsters = new List<GameObject>();
	private List<GameObject> allMonster = new List<GameObject>();
	/// <summary>
	/// The popup's next and previous arrows cycle through this, so they follow the last filter
	/// applied: the element-filtered list while an element menu is open, otherwise the current rank
	/// list.
	/// </summary>
	public static List<GameObject> ActiveMonsters
    {
		get
        {
			if (instance.isOnElementMenu)
				return instance.activeElementMonsters;
			else
				return instance.activeMonsters;
        }
    }
	private EncyclopediaMonster[] encyMonster;
	private MonsterModel[] mModel;
	/// <summary>
	/// lastIndex and lastRankIndex remember the chosen element and rank buttons; indexElementBefore
	/// and indexRankBefore remember which button is currently locked, with -1 meaning none yet.
	/// </summary>
	private int indexElementBefore = -1, indexRankBefore = -1, lastIndex , lastRankIndex;
	private bool isInitialized, isOnInfo, isFromInfo, isOnElementMenu;
	private Coroutine inputRoutine;
	/// <summary>
	/// lastValue is the scrollbar value saved when a popup opens; timeScrolling is the lerp speed
	/// used to scroll back to it.
	/// </summary>
	private float timeScrolling = 6f, lastValue = 1f;

	void Awake ()
	{
		instance                = this;
		listMonster             = GameData.Instance.Monsters;
		maskingColor            = new Color(1f, 1f, 1f, 0.01f);
		
		this.mohiEmpty.SetActive(false);
	}

	/// <summary>
	/// Stopping every coroutine first keeps an unfinished spawn loop from re-showing entries after
	/// they are hidden. Every filter entry point calls this before it starts its own coroutine.
	/// </summary>
	void DisableAllMonster ()
	{
		StopAllCoroutines();

		int count = allMonster.Count;
		for (int i = 0; i < count; i++)
		{
			allMonster[i].SetActive(false);
		}
	}

	public void OnEnable ()
	{
		if (UiManager.isXRes)
			StartCoroutine(UiManager.SetPosRect(rectPos, 50f, 0.4f));

		UiManager.instance.backClick += Back;

		// The buttons stay locked until Reset, SpawnAllMonster or PlayLastRankMenu unlocks them.
		DisableAllButton(false);
		System.Array.Resize(ref encyMonster, 0);
		System.Array.Resize(ref mModel, 0);

		// isInitialized is set only at the end of SpawnAllMonster, so a panel disabled during the
		// build takes the else branch next time and rebuilds from scratch.
		if (isInitialized)
		{
			// Returning from the popup restores the earlier rank and element filters instead of
			// resetting to all monsters.
			if (isOnInfo)
			{
				PlayLastRankMenu();
                isOnInfo = false;
				return;
			}

			this.anim.Play("in");
			StartCoroutine(Reset());


			StartCoroutine(CallAllMonster(0.1f));
		}
		else
		{
			// Destroys what an interrupted build left behind, so that allMonster[i] again matches
			// model i when SpawnAllMonster refills it.
			int length = allMonster.Count;
			if (length > 0)
            {
				for (int i = 0; i < length; i++)
				{
					Destroy(allMonster[i]);
				}
				allMonster.Clear();
				monsterEnemy.Clear();
				monsterRankA.Clear();
				monsterRankB.Clear();
				monsterRankC.Clear();
				activeMonsters.Clear();
            }

			StartCoroutine(SpawnAllMonster(time));
		}
	}

	private IEnumerator CallAllMonster(float delay)
    {
		this.mohiEmpty.SetActive(false);
		yield return new WaitForSeconds(delay);

		yield return StartCoroutine(EnableAllMonster(0));

	}

	void OnDisable ()
	{
		StopAllCoroutines();
		DisableAllMonster();
		timer = 0;
		gameObject.SetActive(false);

		CancelInvoke();
		UiManager.instance.backClick -= Back;

	}

	/// <summary>
	/// true unlocks every element and rank button and false locks them all; SetButtonElement and
	/// SetButtonRank then lock the selected one.
	/// </summary>
	private void DisableAllButton(bool action)
    {
		foreach (Button buttonEle in buttonsElement)
			buttonEle.interactable = action;

		foreach (ButtonText3 buttonRank in buttonsRank)
		        buttonRank.MyInteractable = action;
	}

	/// <summary>
	/// Entries are appended as they are created, so allMonster[i] matches model i of the list. The
	/// loading overlay stays on until the loop ends.
	/// </summary>
	private IEnumerator SpawnAllMonster (float delay)
	{
		UiManager.SetLoadingOn();
		yield return new WaitForSeconds(delay);
		DisableAllButton(true);
		SetButtonElement(0);
		SetButtonRank(0);

		int count               = listMonster.GetCount();
		System.Array.Resize(ref encyMonster , count);
		System.Array.Resize(ref mModel , count);

		for (int i = 0 ; i < count ; i++)
		{
			this.allMonster.Add(Instantiate(this.prefabMonster , this.monsterContainer));
			this.allMonster[i].SetActive(true);

			this.encyMonster[i]     = this.allMonster[i].GetComponent<EncyclopediaMonster>();
			this.encyMonster[i].model = listMonster.Get(i);
			this.StartCoroutine(this.encyMonster[i].vSetStatus());

			mModel[i] = listMonster.Get(i);
			int MG                  = mModel[i].MonsterGrade;

			if (mModel[i].Role == MonsterRole.BOSS || mModel[i].Role == MonsterRole.CREEP)
				monsterEnemy.Add(this.allMonster[i]);

			// Grades other than 1, 2 or 3 go into no rank list and appear only under the all
			// filter.
			switch (MG)
			{
				case 3:
					monsterRankA.Add(this.allMonster[i]);
					break;
				case 2:
					monsterRankB.Add(this.allMonster[i]);
					break;
				case 1:
					monsterRankC.Add(this.allMonster[i]);
					break;
			}

			// Creates one entry per fixed update, so 100 models take 100 physics steps to build.
			yield return new WaitForFixedUpdate();
		}
		StartCoroutine(Reset());
		UiManager.SetLoadingOff();
        isInitialized = true;
    }
	/// <summary>
	/// Points activeMonsters back at allMonster and selects button 0 in both rows.
	/// </summary>
	private IEnumerator Reset()
    {
		this.activeMonsters = allMonster;
		DisableAllButton(true);
		SetButtonElement(0);
		SetButtonRank(0);
		yield return null;
    }

	/// <summary>
	/// Ignored until the grid is built. Clears every remembered filter and the scroll position, so
	/// the next visit opens on all monsters with the scrollbar at 1.
	/// </summary>
	public void Back()
	{
		if (!isInitialized)
			return;

		lastRankIndex = 0;
		lastValue = 1f;
		lastIndex = 0;
		isOnElementMenu = false;
		isFromInfo = false;
		isOnInfo = false;
        UiManager.instance.ShowUI("Encyclopedia");

        UiManager.ResetHomeAction();
	}

	public void EnableAllMonster2(int index)
	{
		this.DisableAllMonster();

		StartCoroutine(EnableAllMonster(index));

		lastRankIndex = index;
	}

	/// <summary>
	/// Shows all monsters and selects button index in both rows; the callers pass 0.
	/// </summary>
	public IEnumerator EnableAllMonster(int index)
	{
		lastRankIndex = index;
		lastIndex = 0;
		SetButtonRank(index);
		SetButtonElement(index);

		this.activeMonsters = this.allMonster;

		this.mohiEmpty.SetActive(false);
		yield return StartCoroutine(SpawnMonsterRank(allMonster));
	}

	/// <summary>
	/// Walks the current rank list, showing entries whose model ElementIcon equals typeElement and
	/// hiding the rest. It yields only after a match, so non-matching entries are hidden without
	/// waiting. It sets isOnElementMenu, so ActiveMonsters returns the filtered list.
	/// </summary>
	private IEnumerator SpawnMonsterElement(string typeElement)
    {
        int length = this.activeMonsters.Count;
		int exist = 0;
		isOnElementMenu = true;
		activeElementMonsters.Clear();
		for (int i = 0; i < length; i++)
		{
			if (this.activeMonsters[i].GetComponent<EncyclopediaMonster>().model.ElementIcon == typeElement)
			{
				this.activeMonsters[i].SetActive(true);
				activeElementMonsters.Add(activeMonsters[i]);
				exist++;
				yield return new WaitForFixedUpdate();
			}
			else
			{
				this.activeMonsters[i].SetActive(false);
			}
		}
		// After a return from the popup, scrolls back to the saved position once the entries have
		// been shown.
		if (isFromInfo)
        {
			StartCoroutine(CountingScrollValue());
			isFromInfo = false;
        }

		if (exist <= 0)
			mohiEmpty.SetActive(true);
		else
			mohiEmpty.SetActive(false);

		yield return new WaitForFixedUpdate();
	}

	/// <summary>
	/// Shows the given objects one per fixed update; anything not in the list stays hidden from the
	/// earlier DisableAllMonster call. Clears isOnElementMenu.
	/// </summary>
	private IEnumerator SpawnMonsterRank(List<GameObject> objects)
	{
		int length = objects.Count;
		isOnElementMenu = false;
		for (int i = 0; i < length; i++)
		{
			objects[i].SetActive(true);
			yield return new WaitForFixedUpdate();
		}

		if (isFromInfo)
		{
			StartCoroutine(CountingScrollValue());
			isFromInfo = false;
		}
		yield return new WaitForFixedUpdate();
	}

	public void EnableAllMonsterInActiveRank(int index)
	{
		this.mohiEmpty.SetActive(false);
		this.DisableAllMonster();

		StartCoroutine(EnableAllMonsterInActiveRankCor(index));

	}

	private IEnumerator EnableAllMonsterInActiveRankCor(int index)
	{
		yield return new WaitForEndOfFrame();
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterRank(activeMonsters));
	}

	/// <summary>
	/// Each Delay variant waits 0.25 s before running its filter; PlayLastMenu starts them.
	/// </summary>
	private IEnumerator EnableAllMonsterInActiveRankCorDelay(int index)
    {
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(EnableAllMonsterInActiveRankCor(index));

	}

	/// <summary>
	/// Ignored until the grid is built. Saves the scroll position and sets isOnInfo, so OnEnable
	/// replays the filters when this panel is shown again.
	/// </summary>
	public void SetMonsterInfo(MonsterModel model)
	{
		if (!isInitialized)
			return;

		lastValue = scrollBar.value;

		UiManager.instance.ShowUI("EncyclopediaPopupMonster");

		EncyclopediaPopUpMonsterIndex.instance.Model = model;
		isOnInfo = true;
	}

	public void SpawnMonsterElementEarth(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementEarthCor(index));
	}

	private IEnumerator SpawnMonsterElementEarthCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.EARTH));
	}
	private IEnumerator SpawnMonsterElementEarthCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementEarthCor(index));
	}

	public void SpawnMonsterElementFire(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementFireCor(index));
	}
	private IEnumerator SpawnMonsterElementFireCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.FIRE));
	}
	private IEnumerator SpawnMonsterElementFireCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementFireCor(index));
	}

	public void SpawnMonsterElementMetal(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementMetalCor(index));
	}
	private IEnumerator SpawnMonsterElementMetalCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.METAL));
	}
	private IEnumerator SpawnMonsterElementMetalCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementMetalCor(index));
	}

	public void SpawnMonsterElementPlant(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementPlantCor(index));
	}
	private IEnumerator SpawnMonsterElementPlantCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.PLANT));
	}
	private IEnumerator SpawnMonsterElementPlantCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementPlantCor(index));
	}

	public void SpawnMonsterElementWater(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementWaterCor(index));
	}
	private IEnumerator SpawnMonsterElementWaterCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.WATER));
	}
	private IEnumerator SpawnMonsterElementWaterCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementWaterCor(index));
	}

	public void SpawnMonsterElementWind(int index)
	{
		this.DisableAllMonster();
		StartCoroutine(SpawnMonsterElementWindCor(index));
	}
	private IEnumerator SpawnMonsterElementWindCor(int index)
	{
		SetButtonElement(index);
		lastIndex = index;
		yield return StartCoroutine(SpawnMonsterElement(Element.WIND));
	}
	private IEnumerator SpawnMonsterElementWindCorDelay(int index)
	{
		yield return new WaitForSeconds(0.25f);
		StartCoroutine(SpawnMonsterElementWindCor(index));
	}


	/// <summary>
	/// Also assigns activeMonsters, so later element filters run over rank A only; the element row
	/// resets to button 0.
	/// </summary>
	public void SpawnMonsterRankA(int index)
	{
		DisableAllMonster();
		SetButtonRank(index);
		SetButtonElement(0);
		lastIndex = 0;
		StartCoroutine(SpawnMonsterRank(monsterRankA));
		activeMonsters = monsterRankA;
		lastRankIndex = index;
	}
	public void SpawnMonsterRankB(int index)
	{
		DisableAllMonster();
		SetButtonRank(index);
		SetButtonElement(0);
		lastIndex = 0;
		StartCoroutine(SpawnMonsterRank(monsterRankB));
		activeMonsters = monsterRankB;
		lastRankIndex = index;
    }
	public void SpawnMonsterRankC(int index)
	{
		DisableAllMonster();
		SetButtonRank(index);
		SetButtonElement(0);
		lastIndex = 0;
		StartCoroutine(SpawnMonsterRank(monsterRankC));
		activeMonsters = monsterRankC;
		lastRankIndex = index;
	}
	public void SpawnMonsterEnemy(int index)
	{
		DisableAllMonster();
		SetButtonRank(index);
		SetButtonElement(0);
		lastIndex = 0;
		activeMonsters = monsterEnemy;
		StartCoroutine(SpawnMonsterRank(monsterEnemy));
		lastRankIndex = index;

	}

	/// <summary>
	/// Unlocks the previously selected button and locks the new one, so exactly one rank button
	/// shows as selected; index must be within buttonsRank.
	/// </summary>
	void SetButtonRank(int index)
	{
		if(indexRankBefore >= 0)
			buttonsRank[indexRankBefore].MyInteractable = true;

		buttonsRank[index].MyInteractable = false;
		indexRankBefore = index;
	}
	void SetButtonElement(int index)
	{
		if (indexElementBefore >= 0)
			buttonsElement[indexElementBefore].interactable = true;

		buttonsElement[index].interactable = false;
		indexElementBefore = index;
	}

	/// <summary>
	/// Maps lastIndex back to the element filter it stands for and replays it after the 0.25 s wait
	/// of the matching Delay coroutine; index 0 re-shows the whole current rank list.
	/// </summary>
	private IEnumerator PlayLastMenu()
    {
		StopAllCoroutines();
		switch (lastIndex)
		{
			case 0:
				yield return StartCoroutine(EnableAllMonsterInActiveRankCorDelay(lastIndex));
				break;
			case 1:
				yield return StartCoroutine(SpawnMonsterElementFireCorDelay(lastIndex));
				break;
			case 2:
				yield return StartCoroutine(SpawnMonsterElementEarthCorDelay(lastIndex));
				break;
			case 3:
				yield return StartCoroutine(SpawnMonsterElementWindCorDelay(lastIndex));
				break;
			case 4:
				yield return StartCoroutine(SpawnMonsterElementMetalCorDelay(lastIndex));
				break;
			case 5:
				yield return StartCoroutine(SpawnMonsterElementPlantCorDelay(lastIndex));
				break;
			case 6:
				yield return StartCoroutine(SpawnMonsterElementWaterCorDelay(lastIndex));
				break;

        }
    }

	/// <summary>
	/// Scrolls only toward smaller values. Each step moves scrollBar.value by the fraction
	/// timeScrolling * deltaTime of the way to lastValue, until it is within 0.05 above it.
	/// Example: value 1, lastValue 0.4 and deltaTime 0.02 give a fraction of 0.12 and a next value
	/// of 0.928.
	/// </summary>
	private IEnumerator CountingScrollValue()
	{
		while (scrollBar.value > lastValue + 0.05f)
		{
			scrollBar.value = Mathf.Lerp(scrollBar.value , lastValue , timeScrolling * Time.deltaTime);
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// The rank call runs for its side effects: it selects the rank button, points activeMonsters
	/// at the rank list and resets lastIndex to 0.
	/// </summary>
	void PlayLastRankMenu()
	{
		DisableAllButton(true);

		isFromInfo = true;
		int elementIndex = lastIndex;
		switch (lastRankIndex)
		{
			case 0:
				EnableAllMonster2(lastRankIndex);
				break;
			case 1:
				SpawnMonsterRankA(lastRankIndex);
				break;
			case 2:
				SpawnMonsterRankB(lastRankIndex);
				break;
			case 3:
				SpawnMonsterRankC(lastRankIndex);
				break;
			case 4:
				SpawnMonsterEnemy(lastRankIndex);
				break;

        }
		// Restores the element index that the rank call overwrote. It then hides everything and
		// stops that rank spawn, so that PlayLastMenu can apply the element filter instead.
		lastIndex = elementIndex;
		DisableAllMonster();
		StartCoroutine(PlayLastMenu());

	}
}
