/*
 * Lets the player drag the BattlePreparation panel vertically and, on release, animates it either
 * to the bottom, then returns to level select and hides it, or back to the half or fully open
 * position.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class BattlePreparationSlideDown : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    [SerializeField] Vector2 bottomPos;
    [SerializeField] Vector2 halfPos;
    [SerializeField] float speed;

    Transform thisParent;

    Vector2 startPos;
    Vector2 defaultPosition;

    float deltaY;
    float dynamicY;

    bool isHalf = false;

    bool hasToHalf;

    float limit;

    private void Start()
    {
        thisParent = BattlePreparation.instance.transform;
    }

    public void OnBeginDrag(PointerEventData pointer)
    {
        startPos = pointer.position;

        defaultPosition = thisParent.localPosition;

        // A starting y below -405 means the panel was half open when the drag began.
        isHalf = defaultPosition.y < -405;

        // Stops any slide still running so it cannot fight the drag.
        StopAllCoroutines();
    }

    public void OnDrag(PointerEventData pointer)
    {
        deltaY = pointer.position.y - startPos.y;

        limit = defaultPosition.y;

        thisParent.localPosition = new Vector2(thisParent.localPosition.x, limit + deltaY);

        dynamicY = thisParent.localPosition.y;

        // The new y is the start y plus finger travel, kept within -1024 to 10; for example, start
        // -500 and travel -600 give -1100, which is clamped to -1024.
        dynamicY = Mathf.Clamp(dynamicY, -1024f, 10f);

        thisParent.localPosition = new Vector2(thisParent.localPosition.x, dynamicY);
    }

    public void OnEndDrag(PointerEventData pointer)
    {
        // Closing needs a downward drag past 120 units from half open, or 200 from fully open.
        var triggerDistance = isHalf ? -120 : -200;

        if (deltaY < triggerDistance) {
            StartCoroutine(LerpPosition(bottomPos, false));
        } else {
            // A half-open panel pushed up by less than 150 returns to halfPos; anything else goes
            // to the origin.
            hasToHalf = isHalf && deltaY < 150;

            var positionHalf = hasToHalf ? halfPos : Vector2.zero;

            StartCoroutine(LerpPosition(positionHalf, true));
        }
    }

    /// <summary>
    /// Each step waits 0.03 seconds, moves at most speed units and starts a fresh coroutine for the
    /// next step; the restore path runs until y matches exactly, the closing path until y is within
    /// 1 above the target.
    /// </summary>
    IEnumerator LerpPosition(Vector2 target, bool restore)
    {
        yield return new WaitForSeconds(0.03f);

        thisParent.localPosition = Vector2.MoveTowards(thisParent.localPosition, target, speed);

        if (restore) {
            if (System.Math.Abs(thisParent.localPosition.y - target.y) > 0) {
                StartCoroutine(LerpPosition(target, restore));
            } else {
                if (!hasToHalf) {
                    MenuLevelData.instance.BackToLevelSelect();
                }

                StopAllCoroutines();
            }
        } else {
            if (thisParent.localPosition.y > (target.y + 1)) {
                StartCoroutine(LerpPosition(target, restore));
            } else {
                StopAllCoroutines();

                MenuLevelData.instance.BackToLevelSelect();
                thisParent.gameObject.SetActive(false);
            }
        }
    }
}
