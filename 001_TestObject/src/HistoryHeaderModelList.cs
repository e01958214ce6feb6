/*
 * Wraps a serialized list of history headers. ListModel returns the field itself, which stays null
 * until data fills it because the constructor creates no list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class HistoryHeaderModelList
{
	[SerializeField]
	private List<HistoryHeaderModel> l;
	
	public HistoryHeaderModelList()
	{
	}

	public List<HistoryHeaderModel> ListModel
	{
		get {
			return this.l;
		}
	}
	
}
