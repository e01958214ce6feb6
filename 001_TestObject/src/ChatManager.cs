/*
 * Drives an in-game chat panel. It keeps a capped set of message rows, sends typed messages to the
 * server, and opens a tooltip on a message for friend search, friend add and player info. The
 * single instance set in Awake backs every static accessor and helper, so calls such as SetupChat,
 * SendBroadcastMessage and ShowTooltip only work after Awake has run. The state switches move the
 * chat button's anchors, colour and parent between the main menu and the battle UI, then hide the
 * panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ChatManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake and dereferenced by every static member, so calling them before Awake
	/// throws.
	/// </summary>
	private static ChatManager instance;

	[SerializeField] private GameObject chatTab;
	[SerializeField] private GameObject tooltipBg;
	[SerializeField] private Transform container;
	[SerializeField] private Transform tooltip;
	[SerializeField] private Button sendButton;
	[SerializeField] private TMP_InputField inputField;
	/// <summary>
	/// Maximum number of row objects; past it the oldest row is reused instead of creating a new
	/// one.
	/// </summary>
	[SerializeField] private int chatLimit = 20;
	/// <summary>
	/// Grows with every message and is emptied only by Clear, so it is not capped by chatLimit.
	/// </summary>
	[SerializeField] private List<ChatModel> chatList = new List<ChatModel>();
	[SerializeField] private List<ChatTab> chatTabs = new List<ChatTab>();

	private string playerKey;
	private string otherKey;
	private string systemKey;
	private string userId;
	/// <summary>
	/// Row whose tooltip is open, set by ShowTooltip; SearchFriend, AddFriend and Info read its
	/// model.
	/// </summary>
	private ChatTab tab;
	private Image sendIcon;
	private LeantweenEditor anim;
	/// <summary>
	/// Row the tooltip is placed against; Set places the tooltip against it again when a message
	/// arrives, because rows shift.
	/// </summary>
	private Transform currentPos;
	private TextMeshProUGUI chatText;
	private GameObject chatNotif;
	private RectTransform chatButton;
	
	private string battleUiKey = "PrefabUIBattle";
	private Color battleColor = new Color(1, 1, 1, 0.4f);
	private Color MainMenuColor = new Color(1, 1, 1, 0.8f);
	private Vector2 battlePosition = new Vector2(-150f, 22f);
	private Vector2 MainMenuPosition = new Vector2(0f, 22f);
	private Vector2 battleAnchorMin = new Vector2(1f, 0f);
	private Vector2 battleAnchorMax = new Vector2(1f, 0f);
	private Vector2 mainMenuAnchorMin = new Vector2(0.5f, 0f);
	private Vector2 mainMenuAnchorMax = new Vector2(0.5f, 0f);

	public static bool isActive;
	[SerializeField]Image dimmer;

	private void Awake() 
	{
		anim = GetComponent<LeantweenEditor>();
		sendIcon = sendButton.transform.GetChild(0).GetComponentInChildren<Image>();
		playerKey = GameData.Instance.UIContent.Get("txt_CHAT_PLAYER").Content;
		otherKey = GameData.Instance.UIContent.Get("txt_CHAT_OTHER").Content;
		systemKey = GameData.Instance.UIContent.Get("txt_CHAT_SYSTEM").Content;
		instance = this;
		sendButton.onClick.AddListener(SendMessage);
		chatButton = MainMenu.ChatButtonObject.GetComponent<RectTransform>();
		chatNotif = MainMenu.ChatNotif;
		chatText = chatButton.GetComponentInChildren<TextMeshProUGUI>();
		// Hides the panel right after setup, so the instance is registered but the panel stays
		// closed; OnEnable then runs on each later open.
		gameObject.SetActive(false);
		
	}

	void OnDisable()
	{
		isActive = false;
		tooltipBg.gameObject.SetActive(false);
		// Restores the full-opacity dimmer that OnEnable lowers when the panel sits under the
		// battle UI.
		dimmer.color = new Color(1f, 1f, 1f, 1f);
	}

	void OnEnable()
	{
		inputField.text = string.Empty;
		userId = SessionManager.CurrentSession.GetUserModel().UserID;
		isActive = true;

		// Compares the parent by name with the battle UI object; under the battle UI the dimmer
		// alpha becomes 0.75.
		if(gameObject.transform.parent.name == UiManager.instance.GetUIObject(battleUiKey).name)
		{
			dimmer.color = new Color(1f, 1f, 1f, 0.75f);
		}
	}

	private void SendMessage()
	{
		if (string.IsNullOrEmpty(inputField.text))
		{
			return;
		}

		if (inputField.text.Length <= 0)
		{
			return;
		}

		// On success the button stays locked and grey for a 5 second cooldown; on failure only
		// interactable is restored.
		sendButton.interactable = false;
		sendIcon.color = Color.grey;

		NetworkRequest SendRequest = new NetworkRequest("o");
		ChatModel data = new ChatModel();
		data.Message = inputField.text;
		// The input is cleared before sending, so the text is not put back if the request fails.
		inputField.text = string.Empty;

		SendRequest.PutModel(data);
		SendRequest.OnSuccess += (res) =>
		{
			// Invoke looks up the method by name, so renaming EnableButton breaks this without a
			// compile error.
			Invoke("EnableButton", 5f);
		};

		SendRequest.OnFailure += (string msg) =>
		{
			sendButton.interactable = true;
		};
		NetworkManager.instance.AssignImportantRequest(SendRequest);
		NetworkManager.Instance.SendRequest(SendRequest);
	}

	public static string PlayerKey { get { return instance.playerKey;}}
	public static string OtherKey  { get { return instance.otherKey;}}
	public static string SystemKey { get { return instance.systemKey;}}
	public static string UserId {get { return instance.userId;}}

	private void EnableButton()
	{
		sendButton.interactable = true;
		sendIcon.color = Color.white;
	}

	private void Set(ChatModel mod)
	{
		chatList.Add(mod);

		// With chatLimit 20, the first 20 messages each instantiate a row. The 21st moves the
		// first child (the oldest) to the last sibling, drops chatTabs[0] and appends that same
		// object, so list order and child order stay oldest first.
		if(chatTabs.Count < chatLimit)
		{
			chatTabs.Add(Instantiate(chatTab, container).GetComponent<ChatTab>());
		}
		else
		{
			container.GetChild(0).transform.SetAsLastSibling();
			chatTabs.RemoveAt(0);
			chatTabs.Add(container.GetChild(container.childCount-1).GetComponent<ChatTab>());
		}

		// After either branch the newest row is last in chatTabs.
		chatTabs[chatTabs.Count-1].Set(mod);

		if(tooltipBg.activeInHierarchy)
		{
			// Uses the same offset as ShowTooltip (+136.3, +50); keep the two in step.
			Vector3 pos = currentPos.position;
			instance.tooltip.position = new Vector3(pos.x + 136.3f, pos.y + 50f , pos.z);
		}
	}

	public void Close()
	{
		AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
		anim.Play(1);
		// The 0.25 s delay lets close animation 1 play before the panel deactivates.
		Invoke("Disable", 0.25f);
	}

	private void Disable()
	{
		gameObject.SetActive(false);
	}

	public static void DisableThis()
	{
		instance.gameObject.SetActive(false);
	}

	public void SearchFriend()
	{
		NetworkRequest SearchFriendRequest = new NetworkRequest("5");
		FriendActionModel data = new FriendActionModel();
		data.Action = FriendAction.SEARCH;
		// The search is keyed by the sender's display name, while AddFriend sends the sender's
		// UserId.
		data.UserId = tab.Model.Name;
		SearchFriendRequest.PutModel(data);

		SearchFriendRequest.OnSuccess += (object ret) =>
		{
			FriendModelList Return = (FriendModelList)ret;
			// Only the first search result is used; AddFriend puts it in the pending list on
			// success.
			AddFriend(Return.List[0]);
			UiManager.instance.HideLoadingNetwork();
		};

		SearchFriendRequest.OnFailure += (string msg) =>
		{
			UiManager.instance.HideLoadingNetwork();
		};
		
		NetworkManager.instance.AssignImportantRequest(SearchFriendRequest);
		// The loading overlay is hidden in both callbacks; AddFriend shows it again for its
		// chained request.
		UiManager.instance.ShowLoadingNetwork();
		NetworkManager.Instance.SendRequest(SearchFriendRequest);
	}

	private void AddFriend(FriendModel mod)
	{
		NetworkRequest AddRequest = new NetworkRequest("5");
		FriendActionModel data = new FriendActionModel();
		data.Action = FriendAction.ADD;
		data.UserId = tab.Model.UserId;
		// The name is captured now, so the success report shows it even if another row is selected
		// before the response.
		string fName = tab.Model.Name;
		AddRequest.PutModel(data);

		AddRequest.OnSuccess += (object ret) =>
		{
			SessionManager.CurrentSession.FriendPendingList.AddFriend(mod);
			tooltipBg.SetActive(false);
			UiManager.instance.ShowReport(GameData.Instance.UIContent.Get("txt_FRIEND_REQUEST_SENT").Content + " " + fName, 0);
			UiManager.instance.HideLoadingNetwork();
		};

		AddRequest.OnFailure += (string msg) =>
		{
			UiManager.instance.HideLoadingNetwork();
		};
		NetworkManager.instance.AssignImportantRequest(AddRequest);
		UiManager.instance.ShowLoadingNetwork();
		NetworkManager.Instance.SendRequest(AddRequest);
	}

	public void Info()
	{
		if (tab != null)
		{
			tab.GetMatchModel(false);
		}
	}

	private void Clear()
	{
		// The null check skips rows that were already destroyed elsewhere.
		foreach (ChatTab tab in chatTabs)
		{
			if (tab != null)
			{
				Destroy(tab.gameObject);
			}
		}

		chatTabs.Clear();
		chatList.Clear();
	}

	private void SetBattlePosition()
	{
		chatButton.anchorMin = battleAnchorMin;
		chatButton.anchorMax = battleAnchorMax;
		chatButton.anchoredPosition = battlePosition;
		chatButton.GetComponent<Image>().color = battleColor;
		chatText.color = battleColor;

		// Reparents only if the chat button is active in the hierarchy; otherwise SetParentBattle
		// retries once after 3 s without checking again.
		if(chatButton.gameObject.activeInHierarchy)
		{
			// Prefers the live UIBattle instance and falls back to the UI object stored under
			// battleUiKey.
			Transform battleUi = UIBattle.instance == null ? UiManager.instance.GetUIObject(battleUiKey).transform : UIBattle.instance.transform;
			chatButton.transform.SetParent(battleUi);
			transform.SetParent(battleUi);
		}
		else
		{
			Invoke("SetParentBattle", 3f);
		}

		// The panel is hidden after every state switch, which runs OnDisable.
		gameObject.SetActive(false);
	}

	private void SetParentBattle()
	{
		Transform battleUi = UIBattle.instance == null ? UiManager.instance.GetUIObject(battleUiKey).transform : UIBattle.instance.transform;
		chatButton.transform.SetParent(battleUi);
		transform.SetParent(battleUi);
	}

	private void SetMainMenuPosition()
	{
		chatButton.anchorMin = mainMenuAnchorMin;
		chatButton.anchorMax = mainMenuAnchorMax;
		chatButton.anchoredPosition = MainMenuPosition;
		chatButton.GetComponent<Image>().color = MainMenuColor;
		chatText.color = MainMenuColor;

		if(chatButton.gameObject.activeInHierarchy)
		{
			chatButton.transform.SetParent(MainMenu.instance.transform);
			transform.SetParent(MainMenu.instance.transform);
		}
		else
		{
			Invoke("SetParentMainMenu", 3f);
		}

		gameObject.SetActive(false);
	}

	private void SetParentMainMenu()
	{
		chatButton.transform.SetParent(MainMenu.instance.transform);
		transform.SetParent(MainMenu.instance.transform);
	}

	#region StaticFuncs

	public static void ShowTooltip(Transform trans, ChatTab _tab)
	{
		// Stores the anchor transform and the selected row so that Set and the tooltip actions can
		// use them later.
		instance.currentPos = trans;
		instance.tab = _tab;
		instance.tooltipBg.SetActive(true);
		Vector3 pos = trans.position;
		instance.tooltip.position = new Vector3(pos.x + 136.3f, pos.y + 50f , pos.z);
	}

	public static void SetupChat(ChatModel mod)
	{
		instance.Set(mod);
	}

	public static void ClearData()
	{
		instance.Clear();
	}

	public static void ShowPlayerInfo(MatchModel match)
	{
		PlayerProfile.instance.SetStat(match);
	}
	
	public static void ShowPlayerInfo(UserModel match)
	{
		PlayerProfile.instance.SetStat(match);
	}

	public static void SendBroadcastMessage(string message)
	{
		ChatModel mod = new ChatModel();
		// Broadcasts use the fixed name "System" and an empty UserId rather than SystemKey from
		// the UI content.
		mod.Name = "System";
		mod.Message = message;
		mod.UserId = string.Empty;
		instance.Set(mod);
	}

	public static void SetChat(Transform go)
	{
		// Moves only the panel; the chat button keeps its current parent.
		instance.gameObject.transform.SetParent(go);
	}

	public static void SetBattleState()
	{
		instance.SetBattlePosition();
	}

	public static void SetMainMenuState()
	{
		instance.SetMainMenuPosition();
	}

	# endregion
}
