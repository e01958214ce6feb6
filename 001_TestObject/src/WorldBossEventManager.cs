/*
 * Runs the world boss event screen as a single surviving instance, exposing its update model, boss
 * model, time text, time span and boss total through static properties. Each enable requests the
 * boss list. SetTabs then hands one boss per tab per fixed update, after which SetUpdate requests
 * update data and SetTabs2 passes it to the same tabs in order. Tabs beyond a returned count are
 * marked not available. The back hook is attached on enable and removed on disable, when the tabs'
 * positions are also reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

public class WorldBossEventManager : MonoBehaviour
{
	public static WorldBossEventManager instance;
	[SerializeField]
	private BossEventTab[] tabs;
	[SerializeField]
	private BossModelList list;
	[SerializeField]
	private BossUpdateModel updateModel;
	/// <summary>
	/// These static accessors read and write the current instance's fields, so they need Awake to
	/// have run first.
	/// </summary>
	public static BossUpdateModel Model { get { return instance.updateModel; } set { instance.updateModel = value; } }
	[SerializeField]
	private BossModel bossModel;
	public static BossModel ModelOfBoss { get { return instance.bossModel; } set { instance.bossModel = value; } }
	private bool initialized;

	private string timeLeft;

	public static string TimeLeft { get { return instance.timeLeft; } set { instance.timeLeft = value; } }

	private TimeSpan time;
	public static TimeSpan Time { get { return instance.time; } set { instance.time = value; } }
	private int total;
	public static int TotalBoss { get { return instance.total; } set { instance.total = value; } }

	private LeantweenEditor anim;
	private void Awake()
	{
		anim = GetComponent<LeantweenEditor>();
		// The first instance is kept; a later duplicate destroys its own GameObject.
		if (instance == null)
		{
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
			return;
		}
	}
	private void OnEnable()
	{
		RequestBossList();
		if (UiManager.isXRes)
		{
			StartCoroutine(UiManager.SetPosRect(posRect, 50, 0.5f));
		}
		// Paired with the removal in OnDisable, so Back is subscribed only once and only while
		// this screen is enabled.
		UiManager.instance.backClick += Back;
	}
	private void OnDisable()
	{
		UiManager.instance.backClick -= Back;
		foreach (var a in tabs)
		{
			// Resets each tab to anchored position (-650, 0) before its next showing.
			a.GetComponent<RectTransform>().anchoredPosition = new Vector2(-650f, 0);
		}
	}
	private void RequestBossList()
	{
		UiManager.SetLoadingOn();
		NetworkRequest r = new NetworkRequest("F");
		r.OnSuccess += (object o) => {
			list = (BossModelList)o;
			StartCoroutine(SetTabs());
			UiManager.SetLoadingOff();
		};
		r.OnFailure += (string msg) => {
			UiManager.SetLoadingOff();
		};
		NetworkManager.instance.AssignImportantRequest(r);
		NetworkManager.instance.SendRequest(r);
	}
	public void Check()
	{
		// Example: with 3 bosses listed, loading is switched off once total reaches 3.
		if (total >= list.List.Count)
		{
			UiManager.SetLoadingOff();
		}
	}
	System.Collections.IEnumerator SetTabs()
	{
		int count = tabs.Length;
		// Loading is switched off later by SetUpdate's callbacks or by Check.
		UiManager.SetLoadingOn();
		for (int i = 0; i < count; i++)
		{
			// Example: 5 tabs and 3 bosses fill tabs 0 to 2 and mark tabs 3 and 4 not available.
			if (i < list.List.Count)
			{
				// Each tab's Set runs as its own coroutine and is not awaited before moving on.
				StartCoroutine(tabs[i].Set(list.List[i]));
			}
			else
			{
				tabs[i].NotAvailable();
			}
			yield return new WaitForFixedUpdate();
		}
		// Update data is requested only after every tab has been handled.
		SetUpdate();
	}
	private void SetUpdate()
	{
		UiManager.SetLoadingOn();
		NetworkRequest r = new NetworkRequest("N");
		r.OnSuccess += (object o) => {
			var r2 = (BossUpdateModelList)o;
			UiManager.SetLoadingOff();
			StartCoroutine(SetTabs2(r2));
		};
		r.OnFailure += (string msg) => {
			UiManager.SetLoadingOff();
		};
		NetworkManager.instance.AssignImportantRequest(r);
		NetworkManager.instance.SendRequest(r);
	}
	System.Collections.IEnumerator SetTabs2(BossUpdateModelList l)
	{
		int count = tabs.Length;
		for (int i = 0; i < count; i++)
		{
			// This uses the update list's own count, so a tab given a boss above can still be
			// marked not available here.
			if (i < l.l.Count)
			{
				StartCoroutine(tabs[i].Set(l.l[i]));
			}
			else
			{
				tabs[i].NotAvailable();
			}
			yield return new WaitForFixedUpdate();
		}
		initialized = true;
	}
	public void PlayUISFX(int index)
	{
		AudioManager.instance.PlayUISFX(index);
	}
	public void ResetAnim()
	{
		anim.Play(1);
	}
	public void Back()
	{
		anim.Play(2);
		// Starts animation 2 and asks UiManager to show the Event UI, passing 0.2.
		UiManager.instance.ShowUI("Event", 0.2f);
	}
	[SerializeField]
	private RectTransform[] posRect;
}
