/*
 * Test-scene wiring that, on Start, binds each UI button to the matching command on up to two
 * AnimationManagers, so one click drives both characters. An unassigned manager is skipped. When a
 * manager is set, all eight buttons must be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationTestHelper : MonoBehaviour {

	public AnimationManager animationManager1;
	public AnimationManager animationManager2;
	[Header("List of Button")]
	public Button attack;
	public Button hurt;
	public Button die;
	public Button healthy;
	public Button nearDead;
	public Button hurtCrit;
	public Button skill;
	public Button buff;

	// Use this for initialization
	void Start () {
		if (animationManager1 != null)
        {
			attack.onClick.AddListener(animationManager1.DoAttack);
			hurt.onClick.AddListener(animationManager1.SetHurt);
			die.onClick.AddListener(animationManager1.SetDead);
			healthy.onClick.AddListener(animationManager1.SetHealthy);
			nearDead.onClick.AddListener(animationManager1.SetDying);
			hurtCrit.onClick.AddListener(animationManager1.SetHurtCrit);
			skill.onClick.AddListener(animationManager1.DoSkill);
			buff.onClick.AddListener(animationManager1.DoBuff);
		}
		// Listeners run in the order added, so on a click manager 1's command runs before manager
		// 2's.
		if (animationManager2 != null)
		{
			attack.onClick.AddListener(animationManager2.DoAttack);
			hurt.onClick.AddListener(animationManager2.SetHurt);
			die.onClick.AddListener(animationManager2.SetDead);
			healthy.onClick.AddListener(animationManager2.SetHealthy);
			nearDead.onClick.AddListener(animationManager2.SetDying);
			hurtCrit.onClick.AddListener(animationManager2.SetHurtCrit);
			skill.onClick.AddListener(animationManager2.DoSkill);
			buff.onClick.AddListener(animationManager2.DoBuff);
		}
	}
}
