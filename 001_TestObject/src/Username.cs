/*
 * Drives a username entry panel: while the user types, the warning text turns red unless the name
 * is 6 to 16 characters long. The confirm action runs CheckAvailability, which rejects the name
 * locally for length or forbidden characters and otherwise sends an availability request. When
 * that request succeeds it chains into CreateUsername, which sends a second request. On success,
 * CreateUsername stores the name in the session, clears the result objects and hides this object.
 * countClick blocks repeat submissions while an attempt is running and is reset when each attempt
 * ends.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Username : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake to the latest instance woken, with no duplicate check.
	/// </summary>
	public static Username instance;
	[SerializeField]
	private GameObject[] result;
	[SerializeField]
	private TMP_InputField textUsername;
	[SerializeField]
	private Button confirmButton;
	[SerializeField]
	private TextMeshProUGUI textWarning;
	public const string CHECK_USERNAME = "Y";
	private int rand;
	private Color defaultColor;
	private bool validate;
	private bool isInfoActive;
	private Forbid fWord;
	private int countClick;
	public string savedUsername = string.Empty;
	/// <summary>
	/// Any of these substrings, space included, rejects the name before a request is sent.
	/// </summary>
	private string[] specialCharacter = {
		"/", ",", ".", "!", "'", "@", "#", "$", "%", "^", "&", "*", "(", ")",
		"-", "_", "=", "+", "<", ">", "?", "`", "~", ";", ":", "}", "{", "]", "[", "|", " "
	};

	private void Awake()
	{
		instance = this;
		// The inspector colour is saved before being forced to red, so CheckUsername can restore
		// it once the length is valid.
		defaultColor = textWarning.color;
		textUsername.onValueChanged.AddListener(CheckUsername);
		textWarning.color = Color.red;
	}
	private void OnEnable()
	{
	}
	private void CheckUsername(string s)
	{
		// Example: "abcde" (5) stays red, "abcdef" (6) gets the default colour, and 17 characters
		// turns it red again.
		if (s.Length < 6 || s.Length > 16)
		{
			textWarning.color = Color.red;
		}
		else
		{
			textWarning.color = defaultColor;
		}
	}
	public void CreateUsername()
	{
		UiManager.instance.ShowLoadingNetwork();
		UserNameModel m = new UserNameModel();
		// Captured before sending, so the success callback stores the name that was sent even if
		// the field changes meanwhile.
		string userName = textUsername.text;
		m.UserName = userName;
		NetworkRequest req = new NetworkRequest("y");
		req.PutModel(m);
		req.OnSuccess += (object s) => {
			savedUsername = userName;
			SessionManager.CurrentSession.GetUserModel().UserName = userName;
			SessionManager.SaveSession();
			SessionManager.CurrentSession.GetUserModel().UserName = savedUsername;
			UiManager.instance.SetCurrency();
			UiManager.instance.nameExist = true;
			textUsername.text = string.Empty;
			result[0].SetActive(false);
			result[1].SetActive(false);
			result[2].SetActive(false);
			// Allows the next CheckAvailability call to proceed.
			countClick = 0;
			CloseUserName();
			UiManager.instance.HideLoadingNetwork();
		};
		req.OnFailure += (string msg) => {
			UiManager.instance.HideLoadingNetwork();
			countClick = 0;
		};

		NetworkManager.instance.AssignImportantRequest(req);
		NetworkManager.Instance.SendRequest(req);
	}
	public void PlayUISfx(int index)
	{
		AudioManager.instance.PlayUISFX(index);
	}
	public void CheckAvailability()
	{
		// Only the first click since the last reset gets past this; later clicks return until a
		// result path sets countClick back to 0.
		countClick++;
		if (countClick > 1)
			return;
		string userName = textUsername.text;
		// name is too short
		if (userName.Length <= 5)
		{
			textWarning.color = Color.red;
			countClick = 0;
			return;
		}
		for (int i = 0; i < specialCharacter.Length; i++)
		{
			// contain prohibited characters
			if (userName.Contains(specialCharacter[i]))
			{
				textWarning.color = Color.red;
				EnableResult(2);
				countClick = 0;
				return;
			}
		}
		UiManager.instance.ShowLoadingNetwork();
		// check username availability here	
		UserNameModel m = new UserNameModel();
		m.UserName = textUsername.text;
		NetworkRequest req = new NetworkRequest("Y");
		req.PutModel(m);
		req.OnSuccess += (object s) => {
			// The loading indicator and countClick are left as they are, so they stay in place
			// until CreateUsername's own request finishes.
			CreateUsername();
		};
		req.OnFailure += (string msg) => {
			UiManager.instance.HideLoadingNetwork();
			int index = 0;
			// A non-numeric message changes no result object.
			if(int.TryParse(msg, out index))
			{
				EnableResult(index);
			}
			countClick = 0;
		};
		NetworkManager.instance.AssignImportantRequest(req);
		NetworkManager.Instance.SendRequest(req);
	}
	private void EnableResult(int index)
	{
		// An index at or past the array length is ignored.
		if (index >= result.Length)
		{
			return;
		}
		// Hides every indicator first, so only one is visible.
		DisableInfo();
		result[index].SetActive(true);
		isInfoActive = true;
	}
	private void DisableInfo()
	{
		foreach (var a in result)
		{
			a.SetActive(false);
		}
		isInfoActive = false;
	}
	private void CloseUserName()
	{
		gameObject.SetActive(false);
	}
}
