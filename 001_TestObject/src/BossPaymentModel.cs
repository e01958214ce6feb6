/*
 * Serializable payload with a single private string field and no accessors.
 */
using System;
using UnityEngine;

[Serializable]
public class BossPaymentModel
{

	[SerializeField]
	private string q;
	
}
