/*
 * Spawns test prefabs and loads Spine skeleton data when IMGUI buttons are clicked. Load and
 * loadSP instantiate entries of Momon under CollectionsPlace and share count: only Load advances
 * it, and both read it to pick a position. loadSP loads a skeleton binary and an atlas from
 * Resources one fixed update at a time. It then drives an incremental parse through Run, which
 * re-yields every step of an inner enumerator and hands the last value to a callback. The
 * TestObject namespace holds plain data classes for the JSON that the LOAD_M4 button parses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Spine.Unity;
using SharpJson;
using Spine; 
using TestObject;
using UnityEngine;
using Object = UnityEngine.Object;
using AnimationState = Spine.AnimationState;
using Debug = UnityEngine.Debug;


public class LoaderObs : MonoBehaviour
{
	/// <summary>
	/// Cached result of the Instance lookup; it stays null until a LoaderObs is found.
	/// </summary>
	private static LoaderObs instance = null;

	/// <summary>
	/// Prefabs picked by index: loadAll uses 0 to 4, LOAD_M7 uses 4 and loadSP uses 7, so loadSP
	/// needs at least eight entries.
	/// </summary>
	[SerializeField]
	private GameObject[] Momon;
	
	[SerializeField]
	private GameObject[] Vfx;

	/// <summary>
	/// Parent transform for every instance created by Load and loadSP.
	/// </summary>
	[SerializeField]
	private GameObject CollectionsPlace;

	/// <summary>
	/// Number of Load calls so far, which picks the row and column of the next spawn; it is
	/// serialized, so the Inspector can set a starting value.
	/// </summary>
	[SerializeField]
	private int count = 0;

	/// <summary>
	/// ta, aa and sd are filled in by loadSP with the skeleton bytes, the atlas asset and the
	/// parsed result.
	/// </summary>
	public TextAsset ta;

	public AtlasAsset aa;

	public SkeletonData sd;

	/// <summary>
	/// Instantiates Momon[index] and renames the clone to the prefab's name, which drops the
	/// "(Clone)" suffix that Instantiate adds.
	/// </summary>
	public void Load (int index)
	{
		var go = Instantiate(Momon[index]);
		go.name = Momon[index].name;
		// Counts 10 or below lie on row y = 0 at x = count*3 (count 4 gives (12, 0)), and negative
		// counts land here as well.
		if (count <= 10)
		{
			go.transform.position = new Vector3(count*3, 0);
		}
		else if (count > 10 && count <= 30)
		{
			// Counts 11 to 30 go to row 10, shifted left by 20 slots, so count 15 gives (-15, 10).
			go.transform.position = new Vector3((count-20)*3, 10);
		}	
		else if (count > 30 && count <= 40)
		{
			// Counts 31 to 40 use row 20 with x = (count-40)*3, and 41 to 60 use the same row with
			// x = (count-50)*3, so count 35 and count 45 both land at (-15, 20).
			go.transform.position = new Vector3((count-40)*3, 20);
		}
		else if (count > 40 && count <= 60)
		{
			go.transform.position = new Vector3((count-50)*3, 20);
		}	
		// Any count above 60 matches no branch, and the clone keeps the position it was
		// instantiated with. Setting transform.parent keeps the world position chosen above.
		go.transform.parent = CollectionsPlace.transform;
		// Incremented after placement, so the next call takes the next slot.
		count++;
	}


	/// <summary>
	/// Waits one fixed update before each spawn, so N effects appear over N fixed steps, each
	/// parented to the given transform.
	/// </summary>
	IEnumerator SpawnVfx (Transform parent)
	{
		for (int i = 0; i < Vfx.Length; i++)
		{
			yield return new WaitForFixedUpdate();
			var goVfx = Instantiate(Vfx[i]);
			goVfx.name = Vfx[i].name;
			goVfx.transform.parent = parent;
		}
	}
	
	
	/// <summary>
	/// Spawns Momon[0] to Momon[4], one per fixed step, which advances count by five.
	/// </summary>
	IEnumerator loadAll()
	{
		for (var i = 0; i < 5; i++)
		{
			Load(i);
			yield return new WaitForFixedUpdate();
		}
	}
	/// <summary>
	/// GUI.Button returns true only for the click event, so each press acts once even though OnGUI
	/// runs several times a frame.
	/// </summary>
	private void OnGUI()
	{
		if(GUI.Button(new Rect(0, 40, 100, 30), "LOAD_M1"))
		{
			// Each click starts another coroutine; repeated clicks run side by side and keep
			// advancing count.
			StartCoroutine(loadAll());
		}
		
		if(GUI.Button(new Rect(0, 160, 100, 30), "LOAD_M4"))
		{
			// Resources.Load returns null when no asset named "tt" exists, and reading .text then
			// throws.
			var text = Resources.Load<TextAsset>("tt");
			string jsonString = text.text;

			var t2 = new JsonDecoder();
			t2.parseNumbersAsFloat = true;
			// The deserialized object lives only in this local.
			var test2 = JsonUtility.FromJson<RootObject>(jsonString);

			
		}
		
		if(GUI.Button(new Rect(0, 200, 100, 30), "LOAD_M5"))
		{
			StartCoroutine(loadSP());
		}

		if(GUI.Button(new Rect(0, 240, 100, 30), "LOAD_M7"))
		{
			Load(4);
		}
	}

	/// <summary>
	/// Spreads the loading over fixed updates: the skeleton bytes, the atlas, the reader setup and
	/// then an incremental parse whose result lands in sd. It then spawns Momon[7], gives its
	/// SkeletonAnimation a newly created data asset and calls InitializeNoValid.
	/// </summary>
	IEnumerator loadSP()
	{
		yield return new WaitForFixedUpdate();
		// Resources paths leave out the file's final extension, so ".skel" here is part of the
		// asset name.
		ta = Resources.Load<TextAsset>("Monster-Binary/Sabre-Fast/sabre.skel");
		yield return new WaitForFixedUpdate();
		aa = Resources.Load<AtlasAsset>("Monster-Binary/Sabre-Fast/sabre_Atlas");
		yield return new WaitForFixedUpdate();
		// Attachments are resolved against this single atlas taken from aa.
		var aal = new AtlasAttachmentLoader(new[] {aa.GetAtlas()});
		var input = new MemoryStream(ta.bytes);
		// Scale 0.1 shrinks the skeleton's coordinates tenfold as they are read, so a 100-unit
		// bone becomes 10.
		var binary = new SkeletonBinary(aal) { Scale = 0.1f};
		yield return new WaitForFixedUpdate();

		var startTime = DateTime.Now.Second;
		// Run hands each value that ReadSkeletonDataIE yields to the coroutine scheduler, so the
		// parse spreads over frames. After the inner enumerator ends, its last yielded value is
		// cast to SkeletonData and stored in sd.
		yield return Run<SkeletonData>(binary.ReadSkeletonDataIE(input), output =>
		{
			sd = output;
		});
		
		var go = Instantiate(Momon[7]);
		go.name = Momon[7].name;
		// Only a count of 10 or below moves the clone, to (-4, 0). A count of 11 to 30 just waits
		// one more step, and count is never incremented here.
		if (count <= 10)
		{
			go.transform.position = new Vector3(-4f, 0);
		}
		else if (count > 10 && count <= 30)
		{
			yield return new WaitForFixedUpdate();
			 
		}	
		go.transform.parent = CollectionsPlace.transform;
		
		yield return new WaitForFixedUpdate();
		// GetComponent returns null if the prefab has no SkeletonAnimation, and the next
		// assignment then throws.
		var sa = go.GetComponent<SkeletonAnimation>();
		yield return new WaitForFixedUpdate();
		// The component gets a fresh SkeletonDataAsset created at runtime, not one loaded from
		// Resources.
		sa.skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
		yield return new WaitForFixedUpdate();
		yield return new WaitForFixedUpdate();
		sa.InitializeNoValid();
		yield return new WaitForFixedUpdate();
	}
	
	
	/// <summary>
	/// Yields a single value, a list of five strings, so wrapping it in
	/// Run&lt;List&lt;string&gt;&gt; would deliver that list to the callback.
	/// </summary>
	IEnumerator returnList()
	{
		List<string> lists = new List<string>();
		lists.Add("mati");
		lists.Add("kutu");
		lists.Add("buku");
		lists.Add("lama");
		lists.Add("banget");
		yield return lists;
	}
	
	

	/// <summary>
	/// Passes through every value the target yields, remembering only the latest. When the target
	/// finishes, that value goes to output. If the target yields nothing, output gets (T)null: null
	/// for a reference type, and a NullReferenceException for a value type. A last value of another
	/// type throws InvalidCastException.
	/// </summary>
	public static IEnumerator Run<T>(IEnumerator target, Action<T> output)
	{
		object result = null;
		while (target.MoveNext())
		{
			result = target.Current;
			yield return result;
		}

		// This runs only after the target is exhausted, so the callback sees the final value and
		// never the intermediate ones.
		output((T)result);
	}
	
	/// <summary>
	/// The first access searches the scene for a LoaderObs and caches it. Later accesses that hit
	/// the cache call DontDestroyOnLoad on its GameObject, so that happens from the second access
	/// on. Unity's == treats a destroyed object as null, so a destroyed instance triggers a new
	/// search. If none is found, null is returned and the search repeats next time.
	/// </summary>
	public static LoaderObs Instance {
		get {
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(LoaderObs)) as LoaderObs;
				if (instance != null)
				{
					return instance;
				}	
			}
			else
			{
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
	
	
	/// <summary>
	/// Parses the bytes in one call, the synchronous counterpart of loadSP's incremental parse,
	/// with every coordinate multiplied by scale.
	/// </summary>
	public static SkeletonData LoadSDA (byte[] bytes, AttachmentLoader attachmentLoader, float scale) {
		var input = new MemoryStream(bytes);
		var binary = new SkeletonBinary(attachmentLoader) { Scale = scale };
		return binary.ReadSkeletonData(input);
	}

}





namespace TestObject
{
    /// <summary>
    /// Plain auto-property holders with no behavior, whose property names match the JSON keys they
    /// receive, underscores included.
    /// </summary>
    public class Skeleton
    {
        public string hash { get; set; }
        public string spine { get; set; }
        public double width { get; set; }
        public double height { get; set; }
        public int fps { get; set; }
        public string images { get; set; }
    }

    public class Bone
    {
        public string name { get; set; }
        public string parent { get; set; }
        /// <summary>
        /// The nullable doubles let a key absent from the JSON stay null rather than read as zero.
        /// </summary>
        public double? length { get; set; }
        public double? rotation { get; set; }
        public double? x { get; set; }
        public double? y { get; set; }
        public string color { get; set; }
        public double? scaleX { get; set; }
        public double? scaleY { get; set; }
    }

    public class Slot
    {
        public string name { get; set; }
        public string bone { get; set; }
        public string attachment { get; set; }
        public string color { get; set; }
        public string dark { get; set; }
    }

    public class Ik
    {
        public string name { get; set; }
        public int order { get; set; }
        public List<string> bones { get; set; }
        public string target { get; set; }
        public bool bendPositive { get; set; }
    }

    /// <summary>
    /// Each part uses an outer class with one property named after the attachment key, holding a
    /// second class of region fields: position, rotation and size.
    /// </summary>
    public class ArmorBackLegL2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class ArmorBackLegL
    {
        public ArmorBackLegL2 armor_back_leg_l { get; set; }
    }

    /// <summary>
    /// Body2 and the other classes with uvs, triangles, vertices, hull and edges hold mesh
    /// attachment data instead of region fields.
    /// </summary>
    public class Body2
    {
        public string type { get; set; }
        public List<double> uvs { get; set; }
        public List<int> triangles { get; set; }
        public List<double> vertices { get; set; }
        public int hull { get; set; }
        public List<int> edges { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Body
    {
        public Body2 body { get; set; }
    }

    public class Canine2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Canine
    {
        public Canine2 canine { get; set; }
    }

    public class Ear2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Ear
    {
        public Ear2 ear { get; set; }
    }

    public class FxWoosh
    {
        public FxWoosh2 fx_woosh { get; set; }
    }

    public class FxWoosh22
    {
        public FxWoosh23 fx_woosh2 { get; set; }
    }

    public class FxWoosh3
    {
        public FxWoosh24 fx_woosh2 { get; set; }
    }

    public class FxWoosh4
    {
        public FxWoosh25 fx_woosh2 { get; set; }
    }

    public class FxWoosh5
    {
        public FxWoosh26 fx_woosh2 { get; set; }
    }

    public class FxWoosh6
    {
        public FxWoosh27 fx_woosh2 { get; set; }
    }

    public class FxWoosh7
    {
        public FxWoosh28 fx_woosh2 { get; set; }
    }

    public class FxWoosh8
    {
        public FxWoosh29 fx_woosh2 { get; set; }
    }

    public class HeadArmor2
    {
        public string type { get; set; }
        public List<double> uvs { get; set; }
        public List<int> triangles { get; set; }
        public List<double> vertices { get; set; }
        public int hull { get; set; }
        public List<int> edges { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class HeadArmor
    {
        public HeadArmor2 head_armor { get; set; }
    }

    public class Jaw2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Jaw
    {
        public Jaw2 jaw { get; set; }
    }

    public class LegBackLowerL
    {
        public LegBackLowerL2 leg_back_lower_l { get; set; }
    }

    public class LegBackLowerR
    {
        public LegBackLowerR2 leg_back_lower_r { get; set; }
    }

    public class LegBackMiddleL2
    {
        public string type { get; set; }
        public List<double> uvs { get; set; }
        public List<int> triangles { get; set; }
        public List<double> vertices { get; set; }
        public int hull { get; set; }
        public List<int> edges { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegBackMiddleL
    {
        public LegBackMiddleL2 leg_back_middle_l { get; set; }
    }

    public class LegBackMiddleR2
    {
        public string type { get; set; }
        public List<double> uvs { get; set; }
        public List<int> triangles { get; set; }
        public List<double> vertices { get; set; }
        public int hull { get; set; }
        public List<int> edges { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegBackMiddleR
    {
        public LegBackMiddleR2 leg_back_middle_r { get; set; }
    }

    public class LegBackUpperR2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegBackUpperR
    {
        public LegBackUpperR2 leg_back_upper_r { get; set; }
    }

    public class LegFrontLowerL
    {
        public LegFrontLowerL2 leg_front_lower_l { get; set; }
    }

    public class LegFrontLowerR
    {
        public LegFrontLowerR2 leg_front_lower_r { get; set; }
    }

    public class LegFrontMiddleL2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegFrontMiddleL
    {
        public LegFrontMiddleL2 leg_front_middle_l { get; set; }
    }

    public class LegFrontMiddleR2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegFrontMiddleR
    {
        public LegFrontMiddleR2 leg_front_middle_r { get; set; }
    }

    public class LegFrontUpperL2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegFrontUpperL
    {
        public LegFrontUpperL2 leg_front_upper_l { get; set; }
    }

    public class LegFrontUpperR2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class LegFrontUpperR
    {
        public LegFrontUpperR2 leg_front_upper_r { get; set; }
    }

    public class Neck2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Neck
    {
        public Neck2 neck { get; set; }
    }

    /// <summary>
    /// Unlike the other region classes, this one carries scale and size but no position or
    /// rotation.
    /// </summary>
    public class RankCShadow2
    {
        public double scaleX { get; set; }
        public double scaleY { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class RankCShadow
    {
        public RankCShadow2 rank_c_shadow { get; set; }
    }

    public class Tail2
    {
        public string type { get; set; }
        public List<double> uvs { get; set; }
        public List<int> triangles { get; set; }
        public List<double> vertices { get; set; }
        public int hull { get; set; }
        public List<int> edges { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }

    public class Tail
    {
        public Tail2 tail { get; set; }
    }

    /// <summary>
    /// One property per attachment key in the default skin.
    /// </summary>
    public class Default
    {
        public ArmorBackLegL armor_back_leg_l { get; set; }
        public Body body { get; set; }
        public Canine canine { get; set; }
        public Ear ear { get; set; }
        public FxWoosh fx_woosh { get; set; }
        public FxWoosh22 fx_woosh2 { get; set; }
        public FxWoosh3 fx_woosh3 { get; set; }
        public FxWoosh4 fx_woosh4 { get; set; }
        public FxWoosh5 fx_woosh5 { get; set; }
        public FxWoosh6 fx_woosh6 { get; set; }
        public FxWoosh7 fx_woosh7 { get; set; }
        public FxWoosh8 fx_woosh8 { get; set; }
        public HeadArmor head_armor { get; set; }
        public Jaw jaw { get; set; }
        public LegBackLowerL leg_back_lower_l { get; set; }
        public LegBackLowerR leg_back_lower_r { get; set; }
        public LegBackMiddleL leg_back_middle_l { get; set; }
        public LegBackMiddleR leg_back_middle_r { get; set; }
        public LegBackUpperR leg_back_upper_r { get; set; }
        public LegFrontLowerL leg_front_lower_l { get; set; }
        public LegFrontLowerR leg_front_lower_r { get; set; }
        public LegFrontMiddleL leg_front_middle_l { get; set; }
        public LegFrontMiddleR leg_front_middle_r { get; set; }
        public LegFrontUpperL leg_front_upper_l { get; set; }
        public LegFrontUpperR leg_front_upper_r { get; set; }
        public Neck neck { get; set; }
        public RankCShadow rank_c_shadow { get; set; }
        public Tail tail { get; set; }
    }

    public class Skins
    {
        /// <summary>
        /// The @ prefix lets the property be named after the C# keyword default, matching the JSON
        /// key.
        /// </summary>
        public Default @default { get; set; }
    }

    /// <summary>
    /// These classes have no properties, so deserializing into them keeps none of the object's
    /// contents.
    /// </summary>
    public class AttackHit
    {
    }

    public class BuffOn
    {
    }

    public class End
    {
    }

    public class HurtBlink
    {
    }

    public class LeapEnd
    {
    }

    public class LeapStart
    {
    }

    public class Sfx
    {
    }

    public class SkillHit
    {
    }

    public class SkillHitClaw45
    {
    }

    public class SkillHitClaw452
    {
    }

    public class SkillHitClawHorizontal
    {
    }

    public class SkillHitClawHorizontal2
    {
    }

    public class SkillHitClawHorizontal3
    {
    }

    public class Start
    {
    }
}
