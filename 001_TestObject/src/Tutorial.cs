using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial overlay ("Tutorial"). It resumes at the user's stored TutorialState (37 is finished).
/// Each state before Finish has its steps in dialogues; a step places the box, the button and the
/// pointer and shows the character's expression, and goes on once its task is done: the battle is
/// ready (OPEN_ADVENTURE) or won (WAIT_BATTLE), the skill (UPGRADE_SKILL) or the monster
/// (UPGRADE_MONSTER) is upgraded, which the game reports through the setters below; any other task
/// is done when the player taps the button. After a state's last step the next state is stored on
/// the server and in the user model; at Finish the tutorial is over and hides itself.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    // The states in order; dialogues holds the steps of each state before Finish, in this order.
    private static readonly TutorialState[] states = {
        TutorialState.MonsterPick, TutorialState.LevelSelection, TutorialState.HeroMenu,
        TutorialState.HeroUpgrading, TutorialState.Finish };

    [SerializeField]
    private DialogueElements[] dialogues;
    [SerializeField]
    private RectTransform box;
    [SerializeField]
    private Button button;
    [SerializeField]
    private Animator pointer;
    [SerializeField]
    private Image character;
    // One sprite per expression number.
    [SerializeField]
    private Sprite[] expressions;

    [SerializeField]
    private int state;
    [SerializeField]
    private bool battleReady, battleSuccessful, upgradeSuccessful, upgradeMonsterSuccessful;
    private int step;
    private bool tapped;

    private void Awake()
    {
        instance = this;
        button.onClick.AddListener(Tap);
    }

    private void OnEnable()
    {
        ShowStep();
    }

    private void OnApplicationQuit()
    {
        if (UiManager.instance.isTutorialOn)
        {
            UIDCheckTutorial uid = new UIDCheckTutorial();
            uid.uid = SessionManager.CurrentSession.GetUserModel().UserID;
            uid.checkpoint_tutorial = ((TutorialState)state).ToString();
            Analytic.Instance.Send(AnalyticType.tutorial_exit, uid);
        }
    }

    /// <summary>
    /// Starts the state's steps from the first.
    /// </summary>
    public void SetState(int state)
    {
        this.state = state;
        step = 0;
        tapped = false;
        if (gameObject.activeInHierarchy)
        {
            ShowStep();
        }
    }

    public void SetBattleReady(bool value)
    {
        battleReady = value;
        GoOnIfDone();
    }

    public void SetBattleSuccessful(bool value)
    {
        battleSuccessful = value;
        GoOnIfDone();
    }

    public void SetUpgradeSuccessful(bool value)
    {
        upgradeSuccessful = value;
        GoOnIfDone();
    }

    public void SetUpgradeMonsterSuccessful(bool value)
    {
        upgradeMonsterSuccessful = value;
        GoOnIfDone();
    }

    public void Tap()
    {
        tapped = true;
        GoOnIfDone();
    }

    private DialogueElements Steps
    {
        get { return dialogues[Array.IndexOf(states, (TutorialState)state)]; }
    }

    private void ShowStep()
    {
        DialogueElement element = Steps[step];
        box.sizeDelta = element.boxSize;
        box.anchoredPosition = element.boxPosition;
        box.localEulerAngles = new Vector3(element.boxRotation.x, element.boxRotation.y, 0f);
        ((RectTransform)button.transform).anchoredPosition = element.buttonPosition;
        character.sprite = expressions[element.expression];
        pointer.gameObject.SetActive(element.isPointerUp);
        if (element.isPointerUp)
        {
            ((RectTransform)pointer.transform).anchoredPosition = element.pointerPosition;
            pointer.Play(element.pointerAnimation);
        }
    }

    private bool IsDone(TutorialEvent task)
    {
        switch (task)
        {
            case TutorialEvent.OPEN_ADVENTURE:
                return battleReady;
            case TutorialEvent.WAIT_BATTLE:
                return battleSuccessful;
            case TutorialEvent.UPGRADE_SKILL:
                return upgradeSuccessful;
            case TutorialEvent.UPGRADE_MONSTER:
                return upgradeMonsterSuccessful;
            default:
                return tapped;
        }
    }

    private void GoOnIfDone()
    {
        TutorialEvent task = Steps[step].taskToDo;
        if (!IsDone(task))
        {
            return;
        }

        tapped = false;
        if (task == TutorialEvent.CHOOSE_MOMON)
        {
            Analytic.Instance.Send(AnalyticType.tutorial_choose_momon);
        }

        if (step + 1 < Steps.elements.Length)
        {
            step++;
            ShowStep();
        }
        else
        {
            Reach(states[Array.IndexOf(states, (TutorialState)state) + 1]);
        }
    }

    /// <summary>
    /// Stores the state reached on the server ("I") and in the user model, then shows its first
    /// step, or ends the tutorial at Finish.
    /// </summary>
    private void Reach(TutorialState reached)
    {
        SessionManager.CurrentSession.GetUserModel().TutorialState = (int)reached;
        TutorialModel model = new TutorialModel();
        model.tutorialStep = (int)reached;
        NetworkRequest request = new NetworkRequest(RequestCode.TUTORIAL);
        request.PutModel(model);
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);

        if (reached == TutorialState.Finish)
        {
            state = (int)reached;
            UiManager.instance.isTutorialOn = false;
            Analytic.Instance.Send(AnalyticType.tutorial_completed);
            gameObject.SetActive(false);
        }
        else
        {
            SetState((int)reached);
        }
    }
}
