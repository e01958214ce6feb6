/*
 * Encyclopedia element screen. Back, hooked only while UiManager exists, plays the editor's tween
 * and sound and returns through ShowUIEncy.
 */
using UnityEngine;

public class EncyclopediaElement : MonoBehaviour
{
    private LeantweenEditor editor;

    [SerializeField]
    private RectTransform[] rectPos;

    void Start(){
        editor = GetComponent<LeantweenEditor>();
    }

    void Back(){
        editor.Play(1);
        editor.PlayUISFX(1);
        // The editor is taken in Start, so a back press before Start has run finds it unset.
        editor.ShowUIEncy();
    }

    void OnEnable(){
        if(UiManager.instance != null){
            UiManager.instance.backClick += Back;
        }
        if(UiManager.isXRes)
            StartCoroutine(UiManager.SetPosRect(rectPos, 50, 0.4f));
    }

    void OnDisable(){
        if(UiManager.instance != null){
            UiManager.instance.backClick -= Back;
        }
    }
}
