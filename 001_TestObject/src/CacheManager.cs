/*
 * Holds a GameObject array in the scene instance and exposes it through a static property, with
 * instance set to whichever CacheManager ran Start last. Start registers the instance and resizes
 * the array to momonLength (3), padding with nulls or truncating. GetMomonNow fills each slot from
 * MonsterSpawner.GetMomon, so it must run after Start, because instance is null before then.
 */
using UnityEngine;

public class CacheManager : MonoBehaviour
{
    protected static CacheManager instance;
    [SerializeField] private GameObject[] MomonChar;
    protected int momonLength = 3;

    public static GameObject[] momonObject {
        get { return instance.MomonChar; } 
    }

    private void Start()
    {
        instance = this;
        ResizeMomonChar();
    }

    private void ResizeMomonChar()
    {
        System.Array.Resize(ref MomonChar,momonLength);
    }

    private void GetMomon()
    {
        for (int i = 0; i < momonLength; i++)
        {
            MomonChar[i] = MonsterSpawner.GetMomon(i);
        }
    }

    public static void GetMomonNow()
    {
        instance.GetMomon();
    }

}
