/*
 * Inbox screen with one live instance. Initiate builds maxMailCount hidden MailTab rows under
 * mailContent ahead of time. SetMail reads the session inbox and fills rows newest first: row j
 * shows inbox entry count-1-j. Claims and deletions go to the server through ProcessMails. On
 * success the transaction is applied, the entries are removed locally and SetMail rebuilds the
 * list. Row sibling indexes turn back into inbox indexes as count - sibling - 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class MailManager : IUIObject {
	public static MailManager instance;
	public InboxModelList playerInbox;

	[SerializeField]
	private int maxMailCount = 100;

	public GameObject mailTabPrefab;

	[SerializeField]
	private GameObject mailContent;

	[SerializeField]
	private GameObject sadMascot;

	[SerializeField]
	private ButtonText2 deleteButton;

	[SerializeField]
	private ButtonText2 claimButton;

	[SerializeField]
	private LeantweenHelper leantween;

	public int selectedIndex;
	public string origin;
	private Coroutine routine;
	private List<MailTab> mailTabList = new List<MailTab>();
	private LeantweenHelper lH;
	private bool init;
	[SerializeField]
	private RectTransform lblMail;
	[SerializeField]
	private RectTransform goBack;

	public override System.Collections.IEnumerator LoadSelf(){
		yield return StartCoroutine (Initiate ());
	}

	public override void OnEnableUI(){
		if (mailTabList.Count != 0) {
			SetMail ();
		}
	}

	private void Awake()
	{
		// Destroys any earlier screen, so instance always points at the newest one.
		if (instance != null)
			Destroy(instance.gameObject);

		instance = this;

		lH = GetComponentInChildren<LeantweenHelper>();
	}

	private IEnumerator Reposition(){
		yield return new WaitForSeconds (0.5f);
		// After half a second, on the isXRes layout, moves the title label and back button down by
		// 40 units. Each run moves them again, and OnEnable starts it every time.
		if(UiManager.isXRes){
			Vector2 v2 = new Vector2 (lblMail.localPosition.x, (lblMail.localPosition.y)-40);
			lblMail.localPosition = v2;
			v2 = new Vector2 (goBack.localPosition.x, (goBack.localPosition.y)-40);
			goBack.localPosition = v2;
		}
	}

	void LoadMail()
	{
		playerInbox = SessionManager.CurrentSession.GetInbox ();
	}

	public void SetMail()
	{
		// alreadyLoaded is inherited, so calls made before loading finishes do nothing.
		if (!alreadyLoaded)
			return;

		// Hides every row first, so rows for mail that is gone do not stay on screen.
		Reset ();

		LoadMail ();
		List<int> forDeletion = new List<int>();
		int numberOfMail = playerInbox.GetTotalMessage ();
		deleteButton.MyInteractable = (numberOfMail != 0);
		claimButton.MyInteractable = (numberOfMail != 0);
		if (numberOfMail == 0) {
			sadMascot.SetActive (true);
			return;
		}

		sadMascot.SetActive (false);

		// Checks expiry from the newest entry down and skips entries whose Expiration is 0. The
		// first entry with ExpirationDeadline of -1 or lower is sent for deletion, and the method
		// returns. The success handler then calls SetMail again, so expired mail is cleared one
		// entry per round trip.
		for (int i = numberOfMail - 1, j = 0; i >= 0; i--, j++) {

			InboxModel inboxContent = playerInbox.Get(i);
			if(inboxContent.Expiration == 0)
				continue;

			if (inboxContent.ExpirationDeadline <= -1)
			{
				forDeletion.Add(i);
			}
			if(forDeletion.Count != 0){
				ProcessMails (forDeletion, InboxAction.DELETE);
				return;
			}
		}

		// With 3 mails, row 0 shows entry 2, row 1 shows entry 1 and row 2 shows entry 0. The mail
		// count must not be larger than the number of rows Initiate created.
		for (int i = numberOfMail - 1, j = 0; i >= 0; i--, j++) {

			InboxModel inboxContent = playerInbox.Get(i);
            mailTabList[j].gameObject.SetActive(true);
			MailTab inboxItem = mailTabList[j].GetComponent<MailTab>();
			inboxItem.SetMail(inboxContent);
		}
	}

	public void Reset(){
		foreach (Transform child in mailContent.transform)
		{
			child.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Waits one frame, then creates rows ten per frame to spread the instantiation cost.
	/// </summary>
	IEnumerator Initiate(){
		yield return null;

		int count = 0;
		for(int i = 0; i < maxMailCount; i++){
			count++;
			var theTab = Instantiate(mailTabPrefab, mailContent.transform);
			var theMailTab = theTab.GetComponent<MailTab>();
			mailTabList.Add(theMailTab);

			theTab.SetActive(false);
            if (count >= 10)
            {
                yield return null;
                count = 0;
            }
		}
        
	}

	public void Back()
	{
        lH.Play("Out Mail");
        // A stored origin other than "Mail" sends the player back to that screen and clears
        // origin. The world map also gets its back handler registered again. Any other case opens
        // the main menu.
        if (origin != string.Empty && origin != "Mail"){
            AudioManager.instance.PlayUISFX(UISFX.BACK);
            UiManager.instance.ShowUI(origin, 0.21f);
			if(origin == "Worldmap"){
				UiManager.instance.backClick += WorldMap.instance.Back;
            }
			WorldMap.SetDraggable(true);
			origin = "";
        }
		else{
			AudioManager.instance.PlayUISFX(UISFX.BACK);
			UiManager.instance.ShowUI ("Main Menu UI", 0.21f);
		}
	}
    public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }
    public string selectedItem;
	/// <summary>
	/// itsIndex is the row's sibling index. For example, with 5 mails, sibling 0 becomes inbox
	/// index 4, the newest entry.
	/// </summary>
	public void ClaimSelected(int itsIndex, string nm){
		selectedItem = nm;
		List<int> _selectedIndex = new List<int> ();
		int numberOfMail = playerInbox.GetTotalMessage ();
		_selectedIndex.Add (numberOfMail - itsIndex - 1);
		if (_selectedIndex.Count == 0) {
			return;
		}
		ProcessMails (_selectedIndex, InboxAction.REDEEM);
		_selectedIndex = null;
	}

	public void DeleteAllClicked()
    {
		if (mailTabList[0].gameObject.activeSelf)
        {
			UiManager.instance.OneOptionPopup(GameData.Instance.UIContent.Get("pop_DELETE_ALL_EMAILS").Content, GameData.Instance.UIContent.Get("txt_OK").Content, null);
        }
    }

	/// <summary>
	/// Gathers the inbox index of every visible row, using the same formula as ClaimSelected.
	/// </summary>
	public void ClaimAll()
	{
		List<int> availableIndexes = new List<int>();
		var count = mailTabList.Count;
		for (int i = 0; i < count; i++)
		{
			if (mailTabList[i].gameObject.activeSelf) {
				int numberOfMail = playerInbox.GetTotalMessage ();
				int itsIndex = mailTabList [i].transform.GetSiblingIndex ();
				availableIndexes.Add (numberOfMail - itsIndex - 1);
			}
		}
		CheckMailCount ();
		if (availableIndexes.Count == 0) {
			return;
		}
		ProcessMails(availableIndexes, InboxAction.REDEEM);
		availableIndexes = null;
	}
	
	/// <summary>
	/// Sends request "4" with the chosen indexes and action. The loading indicator shows until the
	/// success handler hides it.
	/// </summary>
	private void ProcessMails(List<int> _selectedIndex, InboxAction inboxAction)
	{
		var request = new NetworkRequest ("4");
		var selected = new InboxRequestModel ();
		var theCount = _selectedIndex.Count;
		for (int i = 0; i < theCount; i++)
		{
			selected.AddIndex (_selectedIndex [i]);
		}
		selected.Action = inboxAction;
		request.PutModel (selected);
		request.OnSuccess += m => {
			var r = (TransactionModel)m;
			SessionManager.CurrentSession.DoTransaction (r);

			// RemoveAt runs in list order, so the indexes must fall from high to low or later ones
			// would point at shifted entries. ClaimAll reads rows by rising sibling index, which
			// gives falling inbox indexes.
			for (int i = 0; i < theCount; i++) {
				DeleteMail (_selectedIndex [i]);
			}
			SetMail ();

			UiManager.instance.HideLoadingNetwork ();
			if (inboxAction == InboxAction.REDEEM) {
				// A single claim names the item kept in selectedItem. Several claims use the
				// general claim-all text.
				if(_selectedIndex.Count == 1)
					UiManager.instance.ShowReport (Util.GetFormattedString (GameData.Instance.UIContent.Get ("txt_CLAIM_SUCCESS").Content, selectedItem), 0);
				else
					UiManager.instance.ShowReport (Util.GetFormattedString (GameData.Instance.UIContent.Get ("txt_CLAIM_ALL").Content), 0);
			}

			StaminaTimer.RefreshStamina ();
			CheckMailCount ();
		};
		request.OnFailure += msg => { };
		NetworkManager.Instance.AssignImportantRequest (request);
		UiManager.instance.ShowLoadingNetwork ();
		NetworkManager.Instance.SendRequest (request);
	}

	public void DeleteMail(int theIndex){
		playerInbox.List.RemoveAt (theIndex);
	}

	/// <summary>
	/// Only hides the mail and dropdown notification markers; it never shows them.
	/// </summary>
	void CheckMailCount(){
		if (SessionManager.CurrentSession.GetInbox ().GetCount () <= 0) {
			UiManager.instance.mailNotification.SetActive (false);
            UiManager.instance.dropDownNotification.SetActive(false);            
        }
	}

	void OnEnable(){

		// Paired with the removal in OnDisable, so Back is registered only while the screen is
		// active.
		UiManager.instance.backClick += Back;

		HelpManager.Reset ();
        Invoke("Animate", 0.1f);
        StartCoroutine(Reposition());
    }

    void Animate()
    {
        leantween.enabled = true;
        leantween.Play("In Mail");
    }

	void OnDisable()
    {
        leantween.enabled = false;
		UiManager.instance.backClick -= Back;
    }
}
