/*
 * Describes one visual effect, such as a hit, damage, buff or status effect, in two shapes that
 * hold the same thirteen settings. VisualEffectData has public, editable fields. VisualEffect
 * keeps private serialized fields behind get-only properties. Each class has a constructor that
 * takes the other and copies every setting one member at a time, so values can move from an
 * editable form to a read-only one and back. Adding a setting means changing both classes and both
 * constructors, or the new value is silently lost when converting.
 */
using System;
using UnityEngine;

/// <summary>
/// ヒットエフェクトのみを保持するクラス
/// </summary>
[Serializable]
public class VisualEffectData
{

    // ヒットエフェクトのPrefabの名前
    [SerializeField]
    public string prefabName;

    // 初期アニメーション
    [SerializeField]
    public string initialAnimation;

    // ヒットエフェクトのイベントの数値ID
    [SerializeField]
    public EventNumber eventId;

    // ヒットエフェクトのイベントの名前
    [SerializeField]
    public string eventName;

    // ヒットエフェクトの位置
    [SerializeField]
    public Vector2 position;

    // 回転角度
    [SerializeField]
    public Vector3 rotation;

    // 各軸に対しての大きさ
    [SerializeField]
    public Vector3 scale;

    // イベントを発生させるまでの時間（ヒットエフェクトで使用している）
    [SerializeField]
    public float delay;

    // 複数生成するかどうか（ヒットエフェクトで使用している）
    [SerializeField]
    public bool isMultiple;

    // 被ダメージのエフェクト
    [SerializeField]
    public HurtEffect hurtEffect;

    // バフのエフェクト
    [SerializeField]
    public BuffType buffType;

    // 各種ステータス変動のエフェクト
    [SerializeField]
    public StatusEffect statusType;

    // エフェクトのボーンオフセット
    [SerializeField]
    public Vector2 boneOffset;

    /// <summary>
    /// Builds the editable form from a read-only effect by reading each property once. A null
    /// effect throws NullReferenceException on the first read. The Vector2 and Vector3 values are
    /// structs, so they are copied by value. The other members are assigned as they are.
    /// </summary>
    public VisualEffectData(VisualEffect effect)
    {
        this.prefabName = effect.prefabName;
        this.initialAnimation = effect.initialAnimation;
        this.eventId = effect.eventId;
        this.eventName = effect.eventName;
        this.position = effect.position;
        this.rotation = effect.rotation;
        this.scale = effect.scale;
        this.delay = effect.delay;
        this.isMultiple = effect.isMultiple;
        this.hurtEffect = effect.hurtEffect;
        this.buffType = effect.buffType;
        this.statusType = effect.statusType;
        this.boneOffset = effect.boneOffset;
    }
}

/// <summary>
/// ヒットエフェクトの情報を読み取り専用で保持するクラス
/// </summary>
[Serializable]
public class VisualEffect
{

    // ヒットエフェクトのPrefabの名前
    [SerializeField]
    private string _prefabName;

    // 初期アニメーション
    [SerializeField]
    private string _initialAnimation;

    // ヒットエフェクトのイベントの数値ID
    [SerializeField]
    private EventNumber _eventId;

    // ヒットエフェクトのイベントの名前
    [SerializeField]
    private string _eventName;

    // ヒットエフェクトの位置
    [SerializeField]
    private Vector2 _position;

    // 回転角度
    [SerializeField]
    private Vector3 _rotation;

    // 各軸に対しての大きさ
    [SerializeField]
    private Vector3 _scale;

    // イベントを発生させるまでの時間（ヒットエフェクトで使用している）
    [SerializeField]
    private float _delay;

    // 複数生成するかどうか（ヒットエフェクトで使用している）
    [SerializeField]
    private bool _isMultiple;

    // 被ダメージのエフェクト
    [SerializeField]
    private HurtEffect _hurtEffect;

    // バフのエフェクト
    [SerializeField]
    private BuffType _buffType;

    // 各種ステータス変動のエフェクト
    [SerializeField]
    private StatusEffect _statusType;

    // エフェクトのボーンオフセット
    [SerializeField]
    private Vector2 _boneOffset;

    /// <summary>
    /// Mirrors the VisualEffectData constructor field for field, so converting VisualEffectData to
    /// VisualEffect and back gives the same values. A null argument throws on the first field
    /// access.
    /// </summary>
    public VisualEffect (VisualEffectData data)
    {
        this._prefabName = data.prefabName;
        this._initialAnimation = data.initialAnimation;
        this._eventId = data.eventId;
        this._eventName = data.eventName;
        this._position = data.position;
        this._rotation = data.rotation;
        this._scale = data.scale;
        this._delay = data.delay;
        this._isMultiple = data.isMultiple;
        this._hurtEffect = data.hurtEffect;
        this._buffType = data.buffType;
        this._statusType = data.statusType;
        this._boneOffset = data.boneOffset;
    }

    /// <summary>
    /// The property names match VisualEffectData's field names, so code reading either class uses
    /// the same member names. There are no setters, so after construction the values change only
    /// through Unity serialization.
    /// </summary>
    public string prefabName { 
        get{
            return this._prefabName;
        }
    }

    public string initialAnimation { 
        get{
            return this._initialAnimation;
        }
    }

    public EventNumber eventId { 
        get{
            return this._eventId;
        }
    }

    public string eventName { 
        get{
            return this._eventName;
        }
    }

    /// <summary>
    /// A two-dimensional offset, while rotation and scale are three-dimensional. Because it is a
    /// struct, changing the returned copy does not change the stored value.
    /// </summary>
    public Vector2 position { 
        get{
            return this._position;
        }
    }
    
    public Vector3 rotation { 
        get{
            return this._rotation;
        }
    }

    public Vector3 scale { 
        get{
            return this._scale;
        }
    }

    public float delay { 
        get{
            return this._delay;
        }
    }
    public bool isMultiple { 
        get{
            return this._isMultiple;
        }
    }
    public HurtEffect hurtEffect { 
        get{
            return this._hurtEffect;
        }
    }
    public BuffType buffType { 
        get{
            return this._buffType;
        }
    }
    public StatusEffect statusType { 
        get{
            return this._statusType;
        }
    }
    /// <summary>
    /// Also a struct returned by value. It is the last setting, and the two constructors copy it
    /// too.
    /// </summary>
    public Vector2 boneOffset { 
        get{
            return this._boneOffset;
        }
    }
}
