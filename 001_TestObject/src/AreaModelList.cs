/*
 * Serializable collection of AreaModel entries; all its behaviour comes from WithDictionary.
 */
using System;
using UnityEngine;

[Serializable]
public class AreaModelList : WithDictionary<AreaModel>
{
}
