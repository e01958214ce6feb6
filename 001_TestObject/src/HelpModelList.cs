/*
 * Help entry collection whose Deserialize parses every entry's layout strings, in list order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class HelpModelList : WithDictionary<HelpModel>
{
	public void Deserialize()
	{
		var list = List;
		foreach (var item in list) {
			item.Deserialize();
		}
	}
}
