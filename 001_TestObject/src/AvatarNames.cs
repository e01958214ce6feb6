/*
 * Maps each of six fixed avatar names to its list position, 0 to 5. An unknown name maps to 0, so
 * "wind" gives 5 and "ice" gives 0, the same as "fire".
 */
using System.Collections.Generic;
public static class AvatarNames{

	static List<string> avatarNames;

	static AvatarNames()
	{
		avatarNames = new List<string>();
		avatarNames.Add("fire");
		avatarNames.Add("earth");
		avatarNames.Add("metal");
		avatarNames.Add("plant");
		avatarNames.Add("water");
		avatarNames.Add("wind");
	}

	public static string AvatarName(int id)
	{
		return avatarNames[id];
	}

	public static int AvatarId(string id)
	{
		if(avatarNames.Contains(id))
		{
			return avatarNames.IndexOf(id);
		}
		else
		{
			return 0;
		}
	}
}
