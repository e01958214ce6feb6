/// <summary>
/// Resource paths of the Spine assets. A monster's skeleton data is loaded from
/// MONSTER_ROOT_DIRECTORY + "mon_007/mon_007_SkeletonData", next to the shared template in
/// "SpineAssets/Template".
/// </summary>
public static class SpineVar
{
    public const string MONSTER_ROOT_DIRECTORY = "SpineAssets/Monsters/";
}
