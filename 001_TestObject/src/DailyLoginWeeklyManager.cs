/*
 * Shows the current seven-day slice of the daily-login rewards. Awake fills the week from the
 * session user's login streak. OnEnable replaces the looping particle on the current day. Back
 * routes to the login event or the main menu, then deactivates this object.
 */
using System.Collections;
using UnityEngine;

public class DailyLoginWeeklyManager : MonoBehaviour {
	public static DailyLoginWeeklyManager instance;

	[SerializeField] DailyLoginTab[] dailyLoginWeeklyTabArray;
	[SerializeField] GameObject particleStart;
	[SerializeField] GameObject particleLoop;

	DailyLoginModelList dailyItemList;

	GameObject particleSpawned;
	GameObject particleStartSpawned;
	LeantweenHelper lH;

	Transform selectedTransform;

	void Awake() {
		if (instance != null) {
			Destroy(instance.gameObject);
		}

		instance = this;
		lH = GetComponent<LeantweenHelper>();
		dailyItemList = GameData.Instance.DailyLogins;

		if (dailyItemList != null) {
			SetDailyLogin(SessionManager.CurrentSession.GetUserModel().LoginStreak);
		}
	}

	void OnEnable() {
		if (this.particleSpawned != null) {
			Destroy(this.particleSpawned);
		}

		this.StartCoroutine(SpawnParticle());
		UiManager.instance.backClick += Back;
	}

	void OnDisable() {
		UiManager.instance.backClick -= Back;
	}

	public void SetDailyLogin(int theIndex) {
		// Every tab is reactivated first, so gray states from an earlier call do not remain.
		Reset();

		// The week starts at the last multiple of 7 at or below the streak. For example, a streak
		// of 10 gives dayInWeek 3 and dayToSet 7: the tabs show days 8 to 14, the first three are
		// grayed and checked, and the fourth is selected.
		int dayInWeek       = theIndex % 7;
		int iterationIndex  = 0;
		int dayToSet        = theIndex - dayInWeek;

		while (iterationIndex < 7) {
			dailyLoginWeeklyTabArray[iterationIndex].Set(dayToSet, dailyItemList.GetDailyLoginModel(dayToSet));
	
			if (iterationIndex < dayInWeek) {
				dailyLoginWeeklyTabArray[iterationIndex].Disable(false);
			} 
			else if (iterationIndex == dayInWeek) {
				selectedTransform = dailyLoginWeeklyTabArray[iterationIndex].transform;
				dailyLoginWeeklyTabArray[iterationIndex].EnableCheckmark();
			}
			
			iterationIndex++;
			dayToSet++;
		}
	}

	private IEnumerator SpawnParticle() {
		yield return new WaitForSeconds(1f);

		// Relies on selectedTransform set by SetDailyLogin; the start particle sits at the tab's
		// local origin and is destroyed after 1 s.
		particleStartSpawned = Instantiate(particleStart, selectedTransform);
		particleStartSpawned.transform.localPosition = Vector2.zero;
		Destroy(particleStartSpawned, 1f);
			
		yield return new WaitForSeconds(1f);

		particleSpawned = Instantiate(particleLoop, selectedTransform);
		particleSpawned.transform.position = selectedTransform.position;
	}

	void Reset() {
		for (int i = 0; i < 7; i++) {
			dailyLoginWeeklyTabArray[i].Activate();
		}
	}

	public void Back() {
		if (UiManager.eventLogin) {
			UiManager.instance.ShowUI("LoginEvent", 0.3f);
		} else {
			UiManager.instance.ShowUI("Main Menu UI");
			MainMenu.instance.FunctCheck();

			if (UiManager.instance.isTutorialOn) {
				UiManager.instance.tutorial.SetState(SessionManager.CurrentSession.GetUserModel().TutorialState);
				UiManager.instance.tutorial.gameObject.SetActive(true);
			} else {
				// Without the tutorial, news opens 1 s after the menu is shown.
				this.Invoke("ShowNews", 1f);
			} 
		}

		this.gameObject.SetActive(false);
	}

	void ShowNews() {
		NewsManager.OpenNews();
	}
}
