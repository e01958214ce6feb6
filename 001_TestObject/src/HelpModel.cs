/*
 * Describes one help overlay. Serialized strings lay out highlight squares, boxes, arrows and a
 * close button, and Deserialize parses them into arrays of Vector2, float and int values that the
 * getters return. Squares, boxes and arrows each hold entries separated by ':', each entry holds
 * parts separated by ';', and each part is an 'x,y' pair whose meaning comes from its position.
 * The close button is one entry without the ':' level. HelpModelList runs Deserialize on each
 * entry; Keys stays raw text and is not parsed here.
 */
using UnityEngine;
using System;
using System.Globalization;

[Serializable]
public class HelpModel : WithId
{
	[SerializeField]
	private string id;

	[SerializeField]
	private string key;

	[SerializeField]
	private string square;

	[SerializeField]
	private string arrow;

	[SerializeField]
	private string box;

	[SerializeField]
	private string close;

	/// <summary>
	/// Close-button geometry filled from the close string; any part that string omits stays
	/// Vector2.zero.
	/// </summary>
	private Vector2 posClose;
	private Vector2 sizeClose;
	private Vector2 minClose;
	private Vector2 maxClose;

	/// <summary>
	/// Index i in each Square array belongs to the i-th ':'-separated entry of square, so once
	/// parsed the four arrays share one length. An entry with fewer parts keeps Vector2.zero in the
	/// rest.
	/// </summary>
	private Vector2[] posSquare = new Vector2[0];
	private Vector2[] sizeSquare = new Vector2[0];
	private Vector2[] minSquare = new Vector2[0];
	private Vector2[] maxSquare = new Vector2[0];

	private Vector2[] posBox = new Vector2[0];
	private Vector2[] sizeBox = new Vector2[0];
	private Vector2[] minBox = new Vector2[0];
	private Vector2[] maxBox = new Vector2[0];

	/// <summary>
	/// Arrow arrays use the same indexing, plus one rotation, one scale and one zero-based id per
	/// entry.
	/// </summary>
	private Vector2[] posArrow = new Vector2[0];
	private Vector2[] sizeArrow = new Vector2[0];
	private Vector2[] minArrow = new Vector2[0];
	private Vector2[] maxArrow = new Vector2[0];
	private float[] rotationArrow = new float[0];
	private float[] scaleArrow = new float[0];
	private int[] idArrow = new int[0];

	public HelpModel()
	{
	}

	public string Id
	{
		get {
			return id;
		}
		set {
			id = value;
		}
	}

	public string Square
	{
		get {
			return square;
		}
		set {
			square = value;
		}
	}
	
	public string Keys
	{
		get {
			return key;
		}
		set {
			key = value;
		}
	}

	public string Arrow
	{
		get {
			return arrow;
		}
		set {
			arrow = value;
		}
	}

	public string Box
	{
		get {
			return box;
		}
		set {
			box = value;
		}
	}

	public string Close
	{
		get
		{
			return close;
		}
		set {
			close = value;
		}
	}

	public Vector2[] SquarePosition
	{
		get {
			return posSquare;
		}
	}

	public Vector2[] SquareSize
	{
		get {
			return sizeSquare;
		}
	}

	public Vector2[] SquareMin
	{
		get {
			return minSquare;
		}
	}

	public Vector2[] SquareMax
	{
		get {
			return maxSquare;
		}
	}

	public Vector2 ClosePosition
	{
		get {
			return posClose;
		}
	}
	
	public Vector2 CloseSize
	{
		get {
			return sizeClose;
		}
	}
	
	public Vector2 CloseMin
	{
		get {
			return minClose;
		}
	}
	
	public Vector2 CloseMax
	{
		get {
			return maxClose;
		}
	}

	public Vector2[] BoxPosition
	{
		get {
			return posBox;
		}
	}

	public Vector2[] BoxSize
	{
		get {
			return sizeBox;
		}
	}

	public Vector2[] BoxMin
	{
		get {
			return minBox;
		}
	}

	public Vector2[] BoxMax
	{
		get {
			return maxBox;
		}
	}

	public Vector2[] ArrowPosition
	{
		get {
			return posArrow;
		}
	}

	public Vector2[] ArrowSize
	{
		get {
			return sizeArrow;
		}
	}

	public Vector2[] ArrowMin
	{
		get {
			return minArrow;
		}
	}

	public Vector2[] ArrowMax
	{
		get {
			return maxArrow;
		}
	}
	
	public float[] ArrowRotation
	{
		get {
			return rotationArrow;
		}
	}
	
	public float[] ArrowScale
	{
		get {
			return scaleArrow;
		}
	}
	
	public int[] IdArrow
	{
		get {
			return idArrow;
		}
	}

	/// <summary>
	/// Must run before any Position, Size, Min, Max or Arrow array is read; until then they are
	/// empty arrays. A null square, box, arrow or close field throws, and float.Parse uses the
	/// invariant culture.
	/// </summary>
	public void Deserialize()
	{
		// Example: "10,20;30,40;0,0;1,1:5,5;2,2" gives two squares. The first has position
		// (10,20), size (30,40), min (0,0) and max (1,1); the second has position (5,5), size
		// (2,2) and zero min and max.
		var s = square.Split(':');
		int l = s.Length;
		// New arrays replace the old ones on each call, so running Deserialize again rebuilds the
		// result instead of appending to it.
		posSquare = new Vector2[l]; 
		sizeSquare = new Vector2[l];
		minSquare = new Vector2[l];
		maxSquare = new Vector2[l];
		for (int i = 0; i < l; i++)
		{
			var a = s[i].Split(';');
			int n = a.Length;
			// Part order fixes the meaning, and parts after the fourth are ignored.
			for (int j = 0; j < n; j++)
			{
				// Only the first two comma values are read; a part holding a single value throws
				// on xy[1], and extra values are ignored.
				var xy = a[j].Split(',');
				switch (j)
				{
				case 0:
					posSquare[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 1:
					sizeSquare[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 2:
					minSquare[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 3:
					maxSquare[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				}
			}
		}
		
		// Boxes use exactly the square layout: position, size, min, max.
		s = box.Split(':');
		l = s.Length;
		posBox = new Vector2[l]; 
		sizeBox = new Vector2[l];
		minBox = new Vector2[l];
		maxBox = new Vector2[l];
		for (int i = 0; i < l; i++)
		{
			var a = s[i].Split(';');
			int n = a.Length;
			for (int j = 0; j < n; j++)
			{
				var xy = a[j].Split(',');
				switch (j)
				{
				case 0:
					posBox[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 1:
					sizeBox[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 2:
					minBox[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 3:
					maxBox[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				}
			}
		}
		
		// Arrow entries take seven parts, in this order: id, position, size, min, max, rotation,
		// scale.
		s = arrow.Split(':');
		l = s.Length;
		posArrow = new Vector2[l]; 
		sizeArrow = new Vector2[l];
		minArrow = new Vector2[l];
		maxArrow = new Vector2[l];
		rotationArrow = new float[l];
		scaleArrow = new float[l];
		idArrow = new int[l];
		for (int i = 0; i < l; i++)
		{
			var a = s[i].Split(';');
			int n = a.Length;
			for (int j = 0; j < n; j++)
			{
				var xy = a[j].Split(',');
				switch (j)
				{
				case 0:
					// The id text is one-based and stored one lower, so "3" becomes 2. This
					// int.Parse gets no culture argument, unlike the float parses.
					idArrow[i] = int.Parse(xy[0])-1;
					break;
				case 1:
					posArrow[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 2:
					sizeArrow[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 3:
					minArrow[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 4:
					maxArrow[i] = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case 5:
					// Rotation and scale parts are single numbers; only xy[0] is read.
					rotationArrow[i] = float.Parse(xy[0], CultureInfo.InvariantCulture);
					break;
				case 6:
					scaleArrow[i] = float.Parse(xy[0], CultureInfo.InvariantCulture);
					break;
				}
			}
		}

		// With no ':' level, parts are split on ';' directly: "0,0;50,50" sets position (0,0) and
		// size (50,50), leaving min and max at zero.
		var b = close.Split(';');
		int m = b.Length;
		for (int j = 0; j < m; j++)
		{
			var xy = b[j].Split(',');
			switch (j)
			{
			case 0:
				posClose = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			case 1:
				sizeClose = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			case 2:
				minClose = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			case 3:
				maxClose = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			}
		}
	}

	public override string GetId()
	{
		return id;
	}
}
