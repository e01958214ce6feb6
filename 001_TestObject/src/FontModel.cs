/*
 * Font entry keyed by its i field, holding a color code string that Color parses into a Unity
 * Color.
 */
using System;
using UnityEngine;

[Serializable]
public class FontModel : WithId
{
	[SerializeField]
	private string i;
	[SerializeField]
	private string c;
	
	public Color Color
	{
		get
		{
			Color cl = Color.white;
			// Both branches return cl, so a failed parse yields whatever the call left in its out
			// argument.
			if (ColorUtility.TryParseHtmlString(c, out cl))
			{
				return cl;
			}
			return cl;
		}
	}

	public string ColorCode
	{
		get
		{
			return c;
		}
	}
	public override string GetId()
	{
		return i;
	}
}
