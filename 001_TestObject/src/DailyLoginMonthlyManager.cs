/*
 * Builds and shows the monthly daily-login grid. LoadSelf first creates one DailyLoginTab per
 * reward from GameData, one per frame. It then marks the session user's login streak: earlier days
 * are grayed and checked, and the current day is checked and kept as selectedTransform. When the
 * UI is enabled, particles spawn on that selected tab. Back clears the looping particle before
 * returning to the main menu.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DailyLoginMonthlyManager : IUIObject {
	public static DailyLoginMonthlyManager instance;

	[SerializeField] GameObject content;
	[SerializeField] GameObject dailyLoginTab;
	[SerializeField] GameObject particleStart;
	[SerializeField] GameObject particleLoop;
	[SerializeField] DailyLoginTab[] dailyLoginMonthlyTabArray;

	DailyLoginModelList dailyItemList;

	GameObject particleSpawned;
	GameObject particleStartSpawned;
	LeantweenHelper lH;

	Transform selectedTransform;
	Coroutine inputRoutine;

	[SerializeField] GridLayoutGroup grid;

	public override IEnumerator LoadSelf() {
		yield return this.StartCoroutine(this.Initiate());
		yield return this.StartCoroutine(this.SetDailyLogin(SessionManager.CurrentSession.GetUserModel().LoginStreak));
	}

	void Awake() {
		// Only one instance lives at a time: a newer one destroys the older one's game object.
		if (instance != null) {
			Destroy(instance.gameObject);
		}

		instance = this;
		lH = GetComponent<LeantweenHelper>();
		dailyItemList = GameData.Instance.DailyLogins;
	}

	void Start() {
		if (UiManager.isXRes) {
			Vector2 cellSize = new Vector2(94, 94);
			grid.cellSize = cellSize;
			grid.padding.left = 16;
		}
	}

	public IEnumerator SetDailyLogin(int theIndex) {
        if (dailyLoginMonthlyTabArray.Length == 0) {
            yield break;
        }

		// The loop always runs 28 times, so the tab array must hold at least 28 entries. For
		// example, a streak of 3 grays days 0 to 2, selects day 3 and leaves later tabs untouched.
		for (int i = 0; i < 28; i++) {
			dailyLoginMonthlyTabArray[i].gameObject.SetActive(true);
	
			if (i < theIndex) {
				dailyLoginMonthlyTabArray[i].Disable(true);
			} 
			else if (i == theIndex) {
				selectedTransform = dailyLoginMonthlyTabArray[i].transform;
				dailyLoginMonthlyTabArray[i].EnableCheckmark();
			}
			
			yield return new WaitForFixedUpdate();
		}

		yield return new WaitForEndOfFrame();
	}

	public override void OnEnableUI() {
		if (this.selectedTransform != null) {
			this.StartCoroutine(this.SpawnParticle());
		}
	}

	/// <summary>
	/// The start particle is destroyed 1 s after it is made, so its reference is null again on the
	/// next enable and it is recreated. The loop particle is created only if none exists and lives
	/// until Back destroys it.
	/// </summary>
	IEnumerator SpawnParticle() {
		yield return new WaitForSeconds(0.5f);

		if (particleStartSpawned == null) {
			particleStartSpawned = Instantiate(particleStart, this.selectedTransform);
		}

		particleStartSpawned.transform.position = this.selectedTransform.position;
		Destroy(particleStartSpawned, 1f);
			
		yield return new WaitForSeconds(1f);

		if (particleSpawned == null) {
			particleSpawned = Instantiate(particleLoop, this.selectedTransform);
		}
		
		particleSpawned.transform.position = this.selectedTransform.position;
			
	}

	IEnumerator Initiate() {
		int itemTabCount = dailyItemList.GetCount();
		// Replaces whatever tabs were assigned in the inspector with freshly instantiated ones.
		dailyLoginMonthlyTabArray = new DailyLoginTab[itemTabCount];

		for (int i = 0; i < itemTabCount; i++) {
			DailyLoginTab theTab = Instantiate(dailyLoginTab, content.transform).GetComponent<DailyLoginTab>();
			dailyLoginMonthlyTabArray[i] = theTab;
			dailyLoginMonthlyTabArray[i].Set(i, dailyItemList.GetDailyLoginModel(i));
			dailyLoginMonthlyTabArray[i].gameObject.SetActive(true);

			yield return new WaitForEndOfFrame();
		}

		FontManager.instance.SetupFont(this.transform);
		yield return new WaitForEndOfFrame();
	}

    public void Back(){
        Destroy(this.particleSpawned);
        UiManager.instance.ShowUI("Main Menu UI");
    }

    void OnEnable() {
        UiManager.instance.backClick += Back;
    }

    void OnDisable() {
        UiManager.instance.backClick -= Back;
    }
}
