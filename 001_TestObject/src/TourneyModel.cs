/*
 * Exposes Unity-serialized fields through read-only properties and unpacks two delimited strings
 * into arrays. DeserializeRewards builds ItemRewards from r, and DeserializeFormation builds
 * MonstersIndex from y. Both arrays stay null until their method runs, so callers must deserialize
 * before reading them.
 */
using System;

[Serializable]
public class TourneyModel
{
	[UnityEngine.SerializeField]
	private string y;
	[UnityEngine.SerializeField]
	private int p;
	[UnityEngine.SerializeField]
	private int t;
	[UnityEngine.SerializeField]
	private long s;
	[UnityEngine.SerializeField]
	private long e;
	[UnityEngine.SerializeField]
	private string r;
	[UnityEngine.SerializeField]
	private string l;
	[UnityEngine.SerializeField]
	private string i;
	[UnityEngine.SerializeField]
	private int b;
	private int[] monstersIndex;
	[UnityEngine.SerializeField]
	private InventoryItemModel[][] itemRewards;

	public int Price
	{
		get
		{
			return this.p;
		}
	}

	public bool IsRegistered
	{
		get
		{
			return this.b == 1;
		}
		set
		{
			this.b = 1;
		}
	}

	public string Info
	{
		get
		{
			return this.i;
		}
	}

	public string Title
	{
		get
		{
			return this.l;
		}
	}

	public TourneyStat State
	{
		get
		{
			return (TourneyStat)this.t;
		}
	}

	public long StartTimestamp
	{
		get
		{
			return this.s;
		}
	}

	public long EndTimestamp
	{
		get
		{
			return this.e;
		}
	}

	public int[] MonstersIndex
	{
		get
		{
			return this.monstersIndex;
		}
	}

	public InventoryItemModel[][] ItemRewards
	{
		get
		{
			return this.itemRewards;
		}
	}

	public TourneyModel()
	{
		this.t = 0;
	}

	/// <summary>
	/// Splits r on '|' into groups and each group on ',' into items. For example, "a;2,b;5|c;1"
	/// yields two groups: one with items built from ("a",2) and ("b",5), and one with ("c",1).
	/// </summary>
	public void DeserializeRewards()
	{
		string[] array = this.r.Split(new char[] { '|' });
		int _size = array.Length;
		this.itemRewards = new InventoryItemModel[_size][];

		for (int i = 0; i < _size; i++)
		{
			string[] array2 = array[i].Split(new char[] { ',' });
			this.itemRewards[i] = new InventoryItemModel[array2.Length];

			for (int j = 0; j < array2.Length; j++)
			{
				this.itemRewards[i][j] = this.DeserializeEachMaterial(array2[j]);
			}
		}
	}

	private InventoryItemModel DeserializeEachMaterial(string mat)
	{
		string[] array = mat.Split(new char[] { ';' });
		// Text after a second ';' is ignored. A missing count or a non-numeric count throws.
		return new InventoryItemModel(array[0], int.Parse(array[1]));
	}

	public void DeserializeFormation()
	{
		// A null or empty y returns early and leaves MonstersIndex as it was.
		if (string.IsNullOrEmpty(this.y))
		{
			return;
		}

		this.monstersIndex = new int[3];

		if (this.y != null)
		{
			// "4X7X2" gives {4,7,2}. Extra parts are ignored, and fewer than three throws
			// IndexOutOfRangeException.
			string[] array = this.y.Split(new char[] { 'X' });
			
			for (int i = 0; i < this.monstersIndex.Length; i++)
			{
				this.monstersIndex[i] = Convert.ToInt32(array[i]);
			}
		}
	}
}
