/*
 * Serializable pairing of a monster id with a list of material items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EvolutionModel
{
    public string MonsterId;

    public List<InventoryItemModel> Materials;
}
