/*
 * Sets up the battle backdrop: it shows a region's stage sprite and spawns that stage's effect and
 * prop prefabs, then removes them again. Start records itself in a static field, stores the tile
 * count unless in edit mode, caches the SpriteRenderer and raises isStarted. SetRefEnvi waits for
 * that flag, then fills five sprite arrays of ten stages each from SpriteManager. ListenArea reads
 * the area and arena from BattleMaster and picks a Region and index, and initImage starts setReg.
 * setReg shows the sprite, hands the renderer to AnimationController and runs SetParticleObj.
 * ClearingObject empties the sprite arrays, destroys what was spawned and hands control back to
 * BattleMaster by mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TileInfo : MonoBehaviour {
	//variables
	private static TileInfo sInstance;
	/// <summary>
	/// Set by GetTile to the length of tiles; in edit mode GetTile is skipped, so the inspector
	/// value stays.
	/// </summary>
	public 	int 	tileSize;
	[SerializeField]
	private	bool	editMode = false;
	[SerializeField] 
	private GameObject[] tiles;
	public GameObject[] Tiles { get { return tiles;} }
	[SerializeField] 
	private GameObject[] tilesEnemy;
	public GameObject[] TilesEnemy { get { return tilesEnemy;} }
	[SerializeField] 
	private GameObject[] tilesPlayer;
	public GameObject[] TilesPlayer { get { return tilesPlayer;} }

	//new stuff
	[Header("Battle Arena")]
	[SerializeField]
	private Region			reg	= Region.AREA01;
	[SerializeField]
	private int				enviIdx	= 0;
	[SerializeField]
	private Sprite[] 		environmentHuDiNgin;
	[SerializeField]
	private Sprite[] 		environmentAarde;
	[SerializeField]
	private Sprite[] 		environmentFerumopoli;
	[SerializeField]
	private Sprite[] 		environmentTanhu;
	[SerializeField]
	private Sprite[] 		environmentMaan;
	[SerializeField]
	private Sprite			Active;
	[SerializeField]
	private GameObject		goObjectImage;
	[SerializeField]
	private SpriteRenderer	objectImage;
	[SerializeField]
	private GameObject[]	go;

	[Header("PREFABS COLLECTIONS")]
	[SerializeField]
	private GameObject[]	prefabCollections;
	/// <summary>
	/// The one spawned prop instance, destroyed by ClearingObject when non-null. AREA02 sets it to
	/// null on every stage but 7, and AREA04 leaves it as it was.
	/// </summary>
	public 	GameObject		goObj;

	[Header("VFX Prefabs")]
	[SerializeField]
	private	GameObject[]	vfxPrefabs;
	[SerializeField]
	private	Vector3[]		vfxPosition;
	[SerializeField]
	private	GameObject[]	vfxGo;

	/// <summary>
	/// Gate for SetRefEnvi, which polls it each fixed step.
	/// </summary>
	private bool isStarted = false;

	//unity funcs
	void Start()
	{
		sInstance = this;
		if (!editMode)
			GetTile();
		// Requires goObjectImage to be assigned in the inspector; the renderer found here is what
		// setImageEnvironment draws to.
		objectImage = goObjectImage.GetComponent<SpriteRenderer>();
		// Raised last, so SetRefEnvi waits until both GetTile and the renderer lookup have run.
		isStarted = true;
	}

	//functions
	public	int	ReadEnvi()
	{
		return enviIdx;
	}
	public	int	SetEnvi(int a)
	{
		// Returns the value just assigned, so SetEnvi(4) returns 4; SetIdx does the same.
		return enviIdx = a; 
	}
	/// <summary>
	/// Polls each fixed step until Start has run. Array.Resize keeps up to ten existing inspector
	/// entries and pads with null, then every slot is overwritten. Sprite names are 1-based: slot 0
	/// gets "stage_aarde_1" and slot 9 gets "stage_aarde_10". One yield per stage spreads the
	/// lookups over ten fixed steps.
	/// </summary>
	public IEnumerator SetRefEnvi()
	{
		while (!isStarted)
			yield return new WaitForFixedUpdate();
		System.Array.Resize(ref environmentHuDiNgin, 10);
		System.Array.Resize(ref environmentAarde, 10);
		System.Array.Resize(ref environmentFerumopoli, 10);
		System.Array.Resize(ref environmentTanhu, 10);
		System.Array.Resize(ref environmentMaan, 10);
		for (int i = 0; i < 10; i++)
		{
			environmentHuDiNgin[i] = SpriteManager.GetSprite("stage_hu_ding_in_" + (i + 1));
			environmentAarde[i] = SpriteManager.GetSprite("stage_aarde_" + (i + 1));
			environmentFerumopoli[i] = SpriteManager.GetSprite("stage_ferumopoli_" + (i + 1));
			environmentTanhu[i] = SpriteManager.GetSprite("tanhu_stage_" + (i + 1));
			environmentMaan[i] = SpriteManager.GetSprite("stage_maan_" + (i + 1));
			yield return new WaitForFixedUpdate();
		}
	}
	private void GetTile()
	{
		// Records how many tile prefabs the inspector holds.
		tileSize = tiles.Length;
		for (int i = 0; i < tileSize; i++){
		}
	}
	/// <summary>
	/// index must lie inside spr. The same renderer is shared with AnimationController.instance so
	/// both work on one background object.
	/// </summary>
	void setImageEnvironment(Sprite[] spr, int index)
	{
		Active = spr[index];
		objectImage.sprite = Active;
		AnimationController.instance.background = objectImage;
	}
	public void initImage()
	{
		// A failure caught here only resets enviIdx to 0; no image is shown in that case.
		try
		{
			StartCoroutine(setReg());
		}
		catch
		{
			enviIdx = 0;
		}
	}
	public int SetIdx(int index)
	{
		enviIdx = index;
		return enviIdx;
	}
	/// <summary>
	/// Each case shows the sprite at once and then yields on SetParticleObj, so setReg completes
	/// only after the props are spawned and any TurnManager wait has ended. A reg outside the five
	/// values does nothing.
	/// </summary>
	IEnumerator	setReg()
	{
		switch (reg)
		{
			case Region.AREA01:	//"HU DIN GIN":
			{
				setImageEnvironment(environmentHuDiNgin, enviIdx);
				yield return StartCoroutine(SetParticleObj(reg, enviIdx));
				break;
			}
			case Region.AREA02:	//"AARDE":
			{
				setImageEnvironment(environmentAarde, enviIdx);
				yield return StartCoroutine(SetParticleObj(reg, enviIdx));
				break;
			}
			case Region.AREA03:	//"FERUMOPOLI":
			{
				setImageEnvironment(environmentFerumopoli, enviIdx);
				yield return StartCoroutine(SetParticleObj(reg, enviIdx));
				break;
			}
			case Region.AREA04:	//"TANHU":
			{
				setImageEnvironment(environmentTanhu, enviIdx);
				yield return StartCoroutine(SetParticleObj(reg, enviIdx));
				break;
			}
			case Region.AREA05:	//"MAAN":
			{
				setImageEnvironment(environmentMaan, enviIdx);
				yield return StartCoroutine(SetParticleObj(reg, enviIdx));
				break;
			}
		}
	}

	public void		ListenArea()
	{		//this part is for singleplayer instance.
		// The arena is read first so that enviIdx is set before initImage starts setReg.
		SetIdx(BattleMaster.GetMaster().GetArena());
		// Area numbers 1 to 5 map to AREA01 to AREA05, whose enum values are one lower. Area 3
		// gives AREA03 and the Ferumopoli sprites. Any other area leaves reg unchanged and shows
		// nothing.
		switch (BattleMaster.GetMaster().GetArea()){
			case 1:
				reg = Region.AREA01;
				initImage();
				break;
			case 2:
				reg = Region.AREA02;
				initImage();
				break;
			case 3:
				reg = Region.AREA03;
				initImage();
				break;
			case 4:
				reg = Region.AREA04;
				initImage();
				break;
			case 5:
				reg = Region.AREA05;
				initImage();
				break;
		}
	}

	/// <summary>
	/// The reg parameter hides the field of the same name. AREA01 spawns three effects plus
	/// prefabCollections[index]; AREA02 spawns two effects and a prop only at stage 7; AREA04
	/// spawns the same three effects as AREA01 without a prop. AREA03, AREA05 and indices outside 0
	/// to 9 spawn nothing but still reach the TurnManager wait. The cases differ only in where the
	/// fixed-step yields fall between instantiations.
	/// </summary>
	IEnumerator SetParticleObj(Region reg, int index)
	{
		switch (reg)
		{
			case Region.AREA01:	//"HU DIN GIN":
			{
				switch (index)
				{
					case 0:
					{
						// Three slots for the effect prefabs 1 and 3 at position 0 and prefab 4 at
						// position 1. With index 4, for example, the prop that follows comes from
						// prefabCollections[4].
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[0]);
						yield return new WaitForFixedUpdate();
						break;
					}
					case 1:	//Dubi tower
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[1]);
						break;
					}
					case 2:	//Pedastarl Gin
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[2]);
						yield return new WaitForFixedUpdate();
						break;
					}
					case 3:	//BING BING
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[3]);
						yield return new WaitForFixedUpdate();
						break;
					}
					case 4:	//Option 5
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[4]);
						yield return new WaitForFixedUpdate();
						break;
					}
					case 5:
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[5]);
						break;
					}
					case 6:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[6]);
						break;
					}
					case 7:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[7]);
						break;
					}
					case 8:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[8]);
						yield return new WaitForFixedUpdate();
						break;
					}
					case 9:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						goObj = Instantiate(prefabCollections[9]);
						break;
					}
				}
				break;
			}
			case Region.AREA02:	//"AARDE":
			{
				switch (index)
				{
					case 0:
					{
						// Stages without a prop clear the reference so ClearingObject has nothing
						// to destroy for this region.
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 1:
					{
						goObj = null;
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 2:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 3:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 4:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 5:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 6:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						break;
					}
					case 7:
					{
						// The only AREA02 stage with a prop; it is spawned before the effects,
						// unlike AREA01 where the prop comes last.
						goObj = Instantiate(prefabCollections[11]);
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 8:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
					case 9:
					{
						goObj = null;
						yield return new WaitForFixedUpdate();
						ResizeVfx (2);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[0], vfxPosition[0], Quaternion.identity);		//propWater
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[2], vfxPosition[0], Quaternion.identity);		//propManual
						yield return new WaitForFixedUpdate();
						break;
					}
				}	break;
			}
			case Region.AREA04:	//"TANHU":
			{
				switch (index)
				{
					case 0:
					{
						// Same effect layout as AREA01 but no prop, so goObj keeps whatever it
						// held before.
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 1:
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 2:
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 3:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 4:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 5:
					{
						ResizeVfx(3);
						yield return new WaitForFixedUpdate();
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 6:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 7:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 8:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
					case 9:
					{
						ResizeVfx(3);
						vfxGo[0] = Instantiate(vfxPrefabs[1], vfxPosition[0], Quaternion.identity);		//propSheet
						yield return new WaitForFixedUpdate();
						vfxGo[1] = Instantiate(vfxPrefabs[3], vfxPosition[0], Quaternion.identity);		//propStar
						yield return new WaitForFixedUpdate();
						vfxGo[2] = Instantiate(vfxPrefabs[4], vfxPosition[1], Quaternion.identity);		//propWheel
						yield return new WaitForFixedUpdate();
						break;
					}
				}
				break;
			}
		}
		// The wait happens only when a BattleMaster exists and edit mode is off; otherwise the
		// coroutine ends as soon as spawning is done.
		if (BattleMaster.GetMaster() != null)
		{
			if (!editMode)
				yield return StartCoroutine(TurnManager.instance.WaitingOnStartEnd());
		}
	}
	
	/// <summary>
	/// Array.Resize keeps existing references up to the new size and fills new slots with null.
	/// </summary>
	private void ResizeVfx(int size)
	{
		System.Array.Resize(ref vfxGo, size);
	}

	/// <summary>
	/// DestroyImmediate removes each object during the call rather than at the end of the frame,
	/// and the array is then emptied so repeated calls do nothing.
	/// </summary>
	public void ClearObjPart()
	{
		if (go.Length != 0)
		{
			for (int i = 0; i < go.Length; i++)
				DestroyImmediate(go[i]);
			System.Array.Resize(ref go, 0);
		}
	}
	/// <summary>
	/// Only acts in edit mode, and mode 3 matches no callback case, which ClearingObject skips in
	/// edit mode anyway.
	/// </summary>
	public void ClearObj()
	{
		if (editMode)
			StartCoroutine(ClearingObject(3));
	}
	/// <summary>
	/// Order: sprite arrays emptied, prop destroyed, each non-null effect destroyed with one
	/// fixed-step wait after it, effect array emptied, then the callback. Mode 0 continues with
	/// ContInitEnd, mode 1 with ContRetry, and any other value ends without a callback.
	/// </summary>
	public IEnumerator ClearingObject(byte mode)
	{
		System.Array.Resize(ref environmentHuDiNgin, 0);
		System.Array.Resize(ref environmentAarde, 0);
		System.Array.Resize(ref environmentFerumopoli, 0);
		System.Array.Resize(ref environmentTanhu, 0);
		System.Array.Resize(ref environmentMaan, 0);
		// Unity's comparison with null is also true for an object already destroyed, so a second
		// clear does not destroy it twice.
		if (goObj != null)
		{
			Destroy(goObj);
			yield return new WaitForFixedUpdate();
		}
		if (vfxGo.Length > 0)
		{
			for (int i = 0; i < vfxGo.Length; i++)
			{
				if (vfxGo[i] != null)
				{
					Destroy(vfxGo[i]);
					yield return new WaitForFixedUpdate();
				}
			}
		}
		System.Array.Resize(ref vfxGo, 0);
		if (!editMode)
		{
			switch (mode)
			{
				case 0:
				{
					yield return StartCoroutine(BattleMaster.GetMaster().ContInitEnd());
					break;
				}
				case 1:
				{
					yield return StartCoroutine(BattleMaster.GetMaster().ContRetry());
					break;
				}
			}
		}
	}

	[SerializeField]
	private enum Region
	{
		AREA01 = 0,
		AREA02 = 1,
		AREA03 = 2,
		AREA04 = 3,
		AREA05 = 4,
	}
}
