/*
 * Fills one tournament bracket entry. The two SetModel coroutines write avatar, rank title icon
 * and name from a TourneyBracketModel or a UserModel, yielding a frame between steps. Unknown
 * shows a placeholder, and Lose marks the entry with a skull and the grey material. isLose is read
 * at the end of the bracket overload, so a loss flagged beforehand is applied once filling
 * finishes.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PvpParticipant: MonoBehaviour {
	[SerializeField]
	private Image avatarIcon;
	[SerializeField]
	private Image titleIcon;
	[SerializeField]
	private GameObject skull;
	[SerializeField]
	private TextMeshProUGUI nameText;
	[SerializeField]
	private TourneyBracketModel model;

	public bool isLose;

	public IEnumerator SetModel (TourneyBracketModel mod) {
		model = mod;

		// A null bracket model reports txt_MODEL_NULL and stops; the UserModel overload stops
		// silently.
		if (model == null) {
			PvpTournamentRegister.SetErrorInfo ("txt_MODEL_NULL");
			yield break;
		}
		yield return new WaitForEndOfFrame ();
		avatarIcon.sprite = SpriteManager.GetSprite ("avatar_" + model.Avatar);
		// Clearing the material undoes Lose's grey shader when the entry is reused.
		avatarIcon.material = null;
		Sprite s = null;
		yield return new WaitForEndOfFrame ();
		string title = RatingPoint.GetTitle (model.PVPPoint, out s);
		yield return new WaitForEndOfFrame ();
		titleIcon.sprite = s;
		nameText.text = model.UserName;
		// Only this overload guards against a missing skull; Unknown and Lose use it directly.
		if (skull != null) {
			skull.SetActive (false);
		}
		yield return new WaitForEndOfFrame ();
		if (isLose) {
			Lose ();
		}
	}

	public IEnumerator SetModel (UserModel mod) {
		if (mod == null) {
			yield break;
		}
		yield return new WaitForEndOfFrame ();
		avatarIcon.sprite = SpriteManager.GetSprite ("avatar_" + mod.Avatar);
		avatarIcon.material = null;
		Sprite s = null;
		yield return new WaitForEndOfFrame ();
		string title = RatingPoint.GetTitle (mod.PVPPoint, out s);
		yield return new WaitForEndOfFrame ();
		titleIcon.sprite = s;
		nameText.text = mod.UserName;
		yield return new WaitForEndOfFrame ();
	}

	/// <summary>
	/// Hides the title icon, and neither SetModel overload reactivates it.
	/// </summary>
	public void Unknown () {
		skull.SetActive (false);
		titleIcon.gameObject.SetActive (false);
		avatarIcon.sprite = SpriteManager.GetSprite ("avatar_unknown");
		nameText.text = string.Empty;
	}

	public void Lose () {
		skull.SetActive (true);
		avatarIcon.material = MainMenu.GreyShader;
	}
}
