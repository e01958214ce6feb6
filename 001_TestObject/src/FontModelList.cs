/*
 * Serializable collection of FontModel entries; all behavior comes from WithDictionary.
 */
using System;

[Serializable]
public class FontModelList : WithDictionary<FontModel>
{
}
