/*
 * Encyclopedia hub with buttons for the monster, skill and element screens, shown through
 * UiManager. The tween helper stays disabled until one physics step after enabling. On the high
 * resolution layout the rectPos rects are then adjusted through UiManager.SetPosRect. The back key
 * is hooked while enabled, and Back plays the exit tween before returning to the main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Encyclopedia : MonoBehaviour
{
    public static Encyclopedia instance;
	private LeantweenHelper helper;

    [SerializeField]
    private RectTransform[] rectPos;
    
    void Awake(){
		helper = GetComponent<LeantweenHelper>();
		helper.enabled = false;
        instance = this;
    }

    public void SetMonsterIndex(){
        UiManager.instance.ShowUI("Encyclopedia Monster index");
    }

    public void SetSkillIndex(){
        UiManager.instance.ShowUI("EncyclopediaSkillIndex");
    }

    public void SetElement(){
        UiManager.instance.ShowUI("EncyclopediaElement");
    }


    public void Back()
	{
		helper.Play("Out Encyclopedia");

		AudioManager.instance.PlayUISFX(UISFX.BACK);
        UiManager.instance.ShowUI("Main Menu UI", 0);
    }

    void OnEnable(){
        UiManager.instance.backClick += Back;
        StartCoroutine(WhileEnable());
    }

	IEnumerator WhileEnable(){
        yield return new WaitForFixedUpdate();
		helper.enabled = true;
        if (UiManager.isXRes)
            yield return StartCoroutine(UiManager.SetPosRect(rectPos, 50, 0.4f));
    }

    void OnDisable(){
        UiManager.instance.backClick -= Back;
        helper.enabled = false;
    }

}
