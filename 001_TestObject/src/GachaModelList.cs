/*
 * Serializable collection of GachaModel entries; all behavior comes from WithDictionary.
 */
using UnityEngine;
using System;

[Serializable]
public class GachaModelList : WithDictionary<GachaModel>
{
}
