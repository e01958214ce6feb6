/*
 * Holds one area's serialized settings, which Unity fills through the private SerializeField
 * fields, and exposes them through read-only getters. Position is stored as text and parsed on
 * each read. GetId supplies the area id as the WithId key. IsUnlocked decides access from the
 * unlock value and the given user model.
 */
using System;
using System.Globalization;
using UnityEngine;

[Serializable]
public class AreaModel : WithId
{
    [SerializeField]
    private int areaId;
    [SerializeField]
    private string areaName;
    [SerializeField]
    private string areaDescription;
    [SerializeField]
    private string resourceName;
    [SerializeField]
    private string position;
    [SerializeField]
    private int unlock;

    public AreaModel()
    {

    }

    public int AreaId
    {
        get
        {
            return this.areaId;
        }
    }

    public string AreaName
    {
        get
        {
            return this.areaName;
        }
    }

    public string AreaDescription
    {
        get
        {
            return this.areaDescription;
        }
    }

    public string ResourceName
    {
        get
        {
            return this.resourceName;
        }
    }

    public Vector2 Position
    {
        get
        {
            // Expects "x,y", e.g. "120.5,-40" gives (120.5, -40). It is parsed on every read using
            // the invariant culture; extra parts are ignored and fewer than two throws.
            var split = this.position.Split(',');
            return new Vector2(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Returns the area id as text, for example 12 gives "12".
    /// </summary>
    public override string GetId()
    {
        return this.areaId.ToString();
    }

    public int Unlock
    {
        get
        {
            return this.unlock;
        }
    }

    // エリアが解放されているかどうか
    public bool IsUnlocked(UserModel userModel) {
        // An unlock value of 0 means there is no requirement, so the user model is never read and
        // may be null in that case. Any other value is passed to the user model as a stage number.
        if(unlock == 0) {
            return true;
        }
        return userModel.IsStageUnlocked(unlock);
    }
}
