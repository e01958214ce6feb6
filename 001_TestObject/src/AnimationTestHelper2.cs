/*
 * Runs a viewer scene that steps through a list of monster prefabs one at a time and records each
 * one's sound clips as a CSV row. Start wires the Next and Prev buttons, then Loading loads the
 * current prefab from Resources, spawns it, and hands its SpineLoader to AnimationController
 * through WaitForOtherComponents. That coroutine appends a row to toprint and re-enables the
 * buttons. While a monster loads, the loading text is enabled and doubles as a busy flag that
 * blocks switching. GetNextMonster and GetPreviousMonster wrap the shared index, destroy the
 * current monster and start the same load path, and SaveCSV writes every collected row to a file.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Text;
using System.IO;

public class AnimationTestHelper2 : MonoBehaviour
{
    public AudioSource bgm;

    /// <summary>
    /// Its enabled flag is also the busy flag: GetNextMonster and GetPreviousMonster do nothing
    /// while it is on, and Loading turns it on until WaitForOtherComponents turns it off.
    /// </summary>
    public TextMeshProUGUI loading;
    public Transform spawnPoint;
    public Transform playerTarget;
    public Transform enemyTarget;
    /// <summary>
    /// Start position used instead of the saved one when forceIndexing is set; Loading resets it to
    /// 0 if it is outside monsterList.
    /// </summary>
    public int indexNumber;
    public bool forceIndexing;

    /// <summary>
    /// When set, Awake replaces the inspector monsterList with the built-in list, so inspector
    /// entries are ignored.
    /// </summary>
    public bool useDefaultMonsterList;
    /// <summary>
    /// The last entry is shown only for monsters whose player data reports different phases, and
    /// every entry is disabled while a monster loads.
    /// </summary>
    public Button[] buttons;
    [Header("List Monster")]
    public string[] monsterList;
    
    private Button next,prev;
    private GameObject monster;
    private SpineLoader loader;
    /// <summary>
    /// Position in monsterList of the monster on screen; it is saved under the LastMonster key on
    /// quit and read back in Awake, so the next run resumes there.
    /// </summary>
    private int index;
    private string[] defaultMonsterList;
    /// <summary>
    /// A monster prefab is loaded from this folder plus its list name, e.g.
    /// Prefabs/Monsters/Draqua_C.
    /// </summary>
    private string monsterPath = "Prefabs/Monsters/";
    private string vfxPath = "Prefabs/VFX/";
    private string pref = "LastMonster";
    private Text monsterName;
    /// <summary>
    /// Holds the header row from Awake plus one nine-cell row per monster load, so revisiting a
    /// monster adds another row for it.
    /// </summary>
    private List<string[]> toprint;

    /// <summary>
    /// Toggles music by checking the bgm field assigned here, while stopping and starting go
    /// through AudioManager's static calls, which play background track 1.
    /// </summary>
    public void MuteBGM() {
        if(bgm.isPlaying) {
            AudioManager.StopBGM();
        }
        else {
            AudioManager.PlayingBGM(1);
        }
    }

    /// <summary>
    /// Copies the rows into an array, joins each row's cells with commas and writes them to
    /// CSV/ListSound.txt under Application.dataPath, replacing any earlier file. The CSV folder
    /// must already exist, since File.CreateText does not create folders.
    /// </summary>
    public void SaveCSV() {
        string[][] output = new string[toprint.Count][];
        
        for(int i = 0; i < output.Length; ++i) {
            output[i]=toprint[i];
        }

        int length = output.GetLength(0);
        string delimiter = ",";

        StringBuilder sb = new StringBuilder();

        for (int index = 0; index < length; index++) 
        sb.AppendLine(string.Join(delimiter, output[index]));


        string filePath = Application.dataPath + "/CSV/" + "ListSound.txt";

        StreamWriter outStream = System.IO.File.CreateText(filePath);
        outStream.WriteLine(sb);
        outStream.Close();
    }

    /// <summary>
    /// Runs the player setup again for the monster already spawned, which also appends another CSV
    /// row for it.
    /// </summary>
    public void FinishLoad() {
        StartCoroutine(WaitForOtherComponents());
    }

    private void Awake()
    {
        // Header row; its nine columns match the cell indices AppendCSV fills, e.g. index 3 is
        // Buff and index 8 is the special column.
        toprint = new List<string[]>();

        string[] data = new string[9];
        data[0] = "Monster Name";
        data[1] = "Attack";
        data[2] = "Skill";
        data[3] = "Buff";
        data[4] = "Hurt";
        data[5] = "Hurt Critical";
        data[6] = "Die";
        data[7] = "Leap";
        data[8] = "Special (Unik tiap monster)";
        toprint.Add(data);

        if (forceIndexing) {
            index = indexNumber;
        } else {
            index = PlayerPrefs.GetInt(pref,0);
        }
        
        if(useDefaultMonsterList) {
            defaultMonsterList = new string[] 
            { "Draqua_C","Lavrago_C","Leavyan_C","Meltoise_C","Rattoile_C","Winfluff_C",
            "Rattoile_B","Winfluff_B","Leavyan_B","Draqua_B","Lavrago_B","Meltoise_B",
            "Rattoile_A","Winfluff_A","Leavyan_A","Draqua_A","Lavrago_A","Meltoise_A",
            "Buffon","Breezeleon","Veerie","Raymond","Frequil","Sabre","Tentadrill",
            "Terracles","Geogale","Coraleef","Vorgon","Arachnea","Petagon","Popo","Toto",
            "Crizzle","Brizzle","Craytor","Shelltor","Mofu","Voidra","Ogrator","Mohi",
            "Shierra","Layria","Quinerie","Synerie","Gori","Gura","Blade","Claw",
            "Polly","Rolly","Fercazard","Jurrac_C","Jurrac_B","Jurrac_A","Leonite",
            "Blacheros_C","Blacheros_B","Blacheros_A","Roggum_C","Roggum_B","Roggum_A" };
            monsterList = defaultMonsterList;
        }
    }

    void OnApplicationQuit() {
        PlayerPrefs.SetInt(pref,index);
    }

    void Start()
    {
        Input.multiTouchEnabled = false;
        if(Application.isEditor) {
            // Keeps the scene running when the editor window loses focus.
            Application.runInBackground = true;
        }
        
        // The buttons and the name Text are found by tag, so the scene needs objects tagged Next,
        // Prev and Player carrying those components.
        next = GameObject.FindGameObjectWithTag("Next").GetComponent<Button>();
        next.onClick.AddListener(GetNextMonster);

        prev = GameObject.FindGameObjectWithTag("Prev").GetComponent<Button>();
        prev.onClick.AddListener(GetPreviousMonster);

        monsterName = GameObject.FindGameObjectWithTag("Player").GetComponent<Text>();
        
        // Targets are set before the first load, because the first monster's setup runs right
        // after.
        AnimationController.instance.SetTarget(playerTarget.position,enemyTarget.position);
        StartCoroutine(InitializeNewMonster());
    }

    private void SetAllButtons(bool state) {
        foreach(Button button in buttons) {
            button.interactable = state;
        }
    }

    /// <summary>
    /// Both the first load in Start and each switch in GetNewMonster go through this same Loading
    /// sequence.
    /// </summary>
    private IEnumerator InitializeNewMonster() {
        
        yield return StartCoroutine(Loading());
        
    }

    private IEnumerator WaitForOtherComponents() {
        // Waits for the controller to set up the player from the spawned monster's loader, then
        // reads its sound effects into a CSV row.
        yield return StartCoroutine(AnimationController.instance.InitializePlayerOnly(loader,"M00001",true));
        AppendCSV(monsterList[index], AnimationController.instance.player);
        if(AnimationController.instance.player.hasDifferentPhases) {
            buttons[buttons.Length - 1].gameObject.SetActive(true);
        }
        else {
            buttons[buttons.Length - 1].gameObject.SetActive(false);
        }
        loading.enabled = false;
        // Turning the loading text off and the buttons on together ends the busy state for both
        // the buttons and the arrow keys.
        SetAllButtons(true);
    }

    private IEnumerator Loading() {
        SetAllButtons(false);
        loading.enabled = true;
        // A saved or forced index can fall outside the current list, e.g. 70 with 62 names, so it
        // falls back to the first monster.
        if(index >= monsterList.Length || index < 0) {
            index = 0;
        }
        monsterName.text = monsterList[index];
        GameObject tempMonster = Resources.Load<GameObject>(monsterPath + monsterList[index]);
        // Each fixed-update wait puts the load, spawn and component lookup in separate physics
        // steps before setup starts.
        yield return new WaitForFixedUpdate();
        // Spawned as a child of spawnPoint; if the name has no prefab in Resources, tempMonster is
        // null and Instantiate throws.
        monster = Instantiate(tempMonster, spawnPoint);
        yield return new WaitForFixedUpdate();
        loader = monster.GetComponent<SpineLoader>();
        yield return new WaitForFixedUpdate();
        yield return StartCoroutine(WaitForOtherComponents());
    }

    private IEnumerator LoadVFX() {
        yield return new WaitForFixedUpdate();
        GameObject biteEarth = Resources.Load<GameObject>(vfxPath + "BiteEarth");
        yield return new WaitForFixedUpdate();
        monster = Instantiate(biteEarth,spawnPoint);
    }

    /// <summary>
    /// Builds one nine-cell row: each sound effect's clip name goes into the column for its event
    /// group, followed by " + ", and events outside the listed groups add nothing.
    /// </summary>
    void AppendCSV(string name, AnimationData character) {
        string[] row = new string[9];
        row[0] = name;
        foreach(SoundEffect sfx in character.soundEffects) {
            switch(sfx.eventId) {
                case EventNumber.OnBuffStart:
                case EventNumber.OnBuffedUp:
                case EventNumber.OnBuffEnd:
                    // Only the part after the first slash is kept, e.g. "Monster/Bite" gives
                    // "Bite" and "a/b/c" gives "b".
                    if (sfx.clipName.Contains("/")) {
                        row[3]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[3]+=sfx.clipName+" + ";
                    }
                    
                    break;
                case EventNumber.OnDeadStart:
                case EventNumber.OnDeadEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[6]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[6]+=sfx.clipName+" + ";
                    }
                    
                    break;
                case EventNumber.OnAttackStart:
                case EventNumber.OnAttackHit:
                case EventNumber.OnAttackEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[1]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[1]+=sfx.clipName+" + ";
                    }

                    break;
                case EventNumber.OnSkillStart:
                case EventNumber.OnSkillHit:
                case EventNumber.OnSkillEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[2]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[2]+=sfx.clipName+" + ";
                    }

                    break;
                case EventNumber.OnHurtStart:
                case EventNumber.OnHurt:
                case EventNumber.OnHurtEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[4]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[4]+=sfx.clipName+" + ";
                    }

                    break;
                case EventNumber.OnHurtCritStart:
                case EventNumber.OnHurtCrit:
                case EventNumber.OnHurtCritEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[5]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[5]+=sfx.clipName+" + ";
                    }

                    break;
                case EventNumber.OnSpecial:
                    if (sfx.clipName.Contains("/")) {
                        row[8]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[8]+=sfx.clipName+" + ";
                    }

                    break;
                case EventNumber.OnLeapStart:
                case EventNumber.OnTakeOff:
                case EventNumber.OnLanding:
                case EventNumber.OnLeapEnd:
                    if (sfx.clipName.Contains("/")) {
                        row[7]+=sfx.clipName.Split('/')[1]+" + ";
                    } else {
                        row[7]+=sfx.clipName+" + ";
                    }

                    break;
            }
        }

        // Cleaning runs after all effects are added, so each column is trimmed once at its end.
        CleanRowData(row);
        toprint.Add(row);
    }
    /// <summary>
    /// Starts at 1 so the name cell is kept. A filled cell loses its last two characters, e.g.
    /// "Bite + Roar + " becomes "Bite + Roar ", and a cell with no clip gets the text Tidak Ada.
    /// </summary>
    private void CleanRowData(string[] doc) {
        for(int i=1; i<doc.Length; ++i) {
            if (doc[i]!=null) {
                string temp = doc[i].Remove(doc[i].Length-2);
                doc[i]=temp;
            } else {
                doc[i]="Tidak Ada";
            }
        }
    }

    /// <summary>
    /// The arrow keys call the same methods as the buttons, so they pass through the same busy
    /// check.
    /// </summary>
    private void Update() {
        if(Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
        if(Input.GetKeyDown(KeyCode.RightArrow)) {
            GetNextMonster();
        }
        else if(Input.GetKeyDown(KeyCode.LeftArrow)) {
            GetPreviousMonster();
        }
        else if(Input.GetKeyDown(KeyCode.R)) {
            AnimationController.instance.SetOpposite(Turn.PLAYER_TURN);
        }
    }

    private void GetNextMonster() {
        if(!loading.enabled) {
            // Wraps past the end, e.g. with 62 names index 61 becomes 0.
            index = index + 1;
            if(index == monsterList.Length) {
                index = 0;
            }
            DisableBuffDebuff();
            StartCoroutine(GetNewMonster());
            
        }
    }

    private void GetPreviousMonster() {
        if(!loading.enabled) {
            // Wraps before the start, so 0 becomes the last index.
            index = index - 1;
            if(index == -1) {
                index = monsterList.Length - 1;
            }
            DisableBuffDebuff();
            StartCoroutine(GetNewMonster());
        }
    }

    private void DisableBuffDebuff() {
        AnimationController.instance.StopBuffEffectPlayer();
        AnimationController.instance.StopStatusEffectPlayer();
    }

    IEnumerator GetNewMonster() {
        // Unity destroys the object at the end of the frame, so the wait lets the old monster go
        // before the next one spawns under spawnPoint.
        Destroy(monster);
        yield return new WaitForFixedUpdate();
        yield return StartCoroutine(InitializeNewMonster());
    }
}
