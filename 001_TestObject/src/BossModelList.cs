/*
 * Serializable collection of BossModel entries; all its behaviour comes from WithDictionary.
 */
using System;

[Serializable]
public class BossModelList : WithDictionary<BossModel>
{
}
