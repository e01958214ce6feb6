/*
 * Serializable request that stores two enum values as plain integers, so the serialized form
 * carries their numeric values.
 */
using System;
using UnityEngine;

[Serializable]
public class RewardAdsRequestModel
{
    [SerializeField]
    private int q;

    public RewardAdsAction RequestCode {
        // Casting does not check the value, so an integer with no matching named member still
        // comes back as an enum value.
        get { return (RewardAdsAction)q; }
        set { q = (int)value; }
    }

    [SerializeField]
    private int w;

    public RewardAdsId RewardAdsId{
        get {
            return (RewardAdsId)w;
        }
        set {
            w = (int)value;
        }
    }
}
