/*
 * Moves a 2D camera over the world map in three ways, and LateUpdate picks one each frame: easing
 * toward the player, easing toward a point set by SetTarget, or one-finger drag panning. Every
 * move clamps x to minX..maxX and y to minY..maxY, keeps the camera's own z, and copies the result
 * onto cameraSecondary so the two move together. SetPlayer must store the player before
 * ResetPositionToPlayer is used. MapManager calls SetPlayer once its map has loaded.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
    public Transform cameraSecondary;
    /// <summary>
    /// Multiplied by Time.deltaTime to give the Lerp fraction. At 5 and 0.02 s per frame, the
    /// camera covers 10% of the remaining distance each frame. Any product of 1 or more snaps
    /// straight to the goal, because Vector3.Lerp clamps the fraction.
    /// </summary>
    public float moveSmoother;
    /// <summary>
    /// Scales the viewport-space drag delta into world movement for one frame.
    /// </summary>
    public float dragSmoother;
    [Header("Constraint")]
    public float minX;
    public float maxX;
    public float minY;
    public float maxY;

    private Transform playerPosition;
    private Vector2 touchOrigin;
    private Vector3 mouseOrigin;
    /// <summary>
    /// Holds the clamped goal from SetTarget, including the camera's z at the time of that call,
    /// which the arrival check also compares.
    /// </summary>
    private Vector3 targetPosition;

    private bool isPanning = false;
    /// <summary>
    /// While this is true and the player is not walking, LateUpdate runs MovePositionToTarget
    /// instead of input handling or player follow.
    /// </summary>
    private bool isMovingToTarget = false;
    private bool isLevelSelected = false;

    private Camera cam;

    // Start is called before the first frame update
    private void Start()
    {
        // Replaces any inspector value with the second child of the UiManager instance.
        cameraSecondary = UiManager.instance.transform.GetChild(1);
        cam = GetComponent<Camera>();
    }

    /// <summary>
    /// Stores the player and snaps the camera onto it at once, with no smoothing.
    /// </summary>
    public void SetPlayer(Transform player)
    {
        playerPosition = player;
        transform.position = new Vector3(Mathf.Clamp(playerPosition.position.x, minX, maxX),
                                    Mathf.Clamp(playerPosition.position.y, minY, maxY),
                                    transform.position.z);
        cameraSecondary.position = transform.position;
    }

    /// <summary>
    /// Performs the same snap as SetPlayer on the stored player, so SetPlayer must have run first.
    /// </summary>
    public void ResetPositionToPlayer()
    {
        transform.position = new Vector3(Mathf.Clamp(playerPosition.position.x, minX, maxX),
                                    Mathf.Clamp(playerPosition.position.y, minY, maxY),
                                    transform.position.z);
        cameraSecondary.position = transform.position;
    }

    public void SetTarget(Vector2 target)
    {
        targetPosition = new Vector3(Mathf.Clamp(target.x, minX, maxX),
                                    Mathf.Clamp(target.y, minY, maxY),
                                    transform.position.z);
        // Clamping here makes the easing stop at the edge of the box even when the target lies
        // outside it.
        isMovingToTarget = true;
    }

    public void MovePositionToPlayer()
    {
        if(playerPosition != null)
        {
            Vector3 target = new Vector3(playerPosition.position.x, playerPosition.position.y, transform.position.z);
            target.x = Mathf.Clamp(target.x, minX, maxX);
            target.y = Mathf.Clamp(target.y, minY, maxY);

            transform.position = Vector3.Lerp(transform.position,
            target,
            moveSmoother * Time.deltaTime);

            cameraSecondary.position = transform.position;
        }
    }

    public void MovePositionToTarget()
    {
        // Unity's Vector3 == is approximate, so the Lerp, which only closes part of the gap each
        // frame, still reaches a match and ends the move.
        if(transform.position == targetPosition)
        {
            isMovingToTarget = false;
            return;
        }

        Vector3 target = new Vector3(targetPosition.x, targetPosition.y, transform.position.z);
        target.x = Mathf.Clamp(target.x, minX, maxX);
        target.y = Mathf.Clamp(target.y, minY, maxY);

        transform.position = Vector3.Lerp(transform.position,
        target,
        moveSmoother * Time.deltaTime);

        cameraSecondary.position = transform.position;
    }

    public void HandleTouchInput()
    {
        // Only single-finger gestures pan. With zero or several touches nothing happens this
        // frame, and isPanning keeps its value.
        int touchCount = Input.touchCount;
        if (touchCount != 1)
        {
            return;
        }

        Touch touch = Input.GetTouch(0);
        switch (touch.phase)
        {
            case TouchPhase.Began:
                touchOrigin = touch.position;
                isPanning = true;
                break;
            case TouchPhase.Moved:
                if(isPanning == true)
                {
                    // While the tutorial is on, dragging is ignored but isPanning stays set.
                    if (UiManager.instance.isTutorialOn) return;
                    // ScreenToViewportPoint on a pixel difference gives the drag as a fraction of
                    // the view. For a camera filling a 1000-pixel-wide screen, a 100-pixel drag to
                    // the right gives 0.1.
                    Vector3 convertedVector = cam.ScreenToViewportPoint(touch.position - touchOrigin);
                    // The delta is negated so the map follows the finger: a drag to the right
                    // moves the camera left. With dragSmoother 50 and 0.02 s per frame, the 0.1
                    // above moves the camera by 0.1 units.
                    Vector3 delta = new Vector3(-convertedVector.x * dragSmoother * Time.deltaTime, -convertedVector.y * dragSmoother * Time.deltaTime, 0);

                    // Translate moves in the camera's local space, and the next line clamps the
                    // result back inside the bounds.
                    transform.Translate(delta);
                    transform.position = new Vector3(Mathf.Clamp(transform.position.x, minX, maxX),
                    Mathf.Clamp(transform.position.y, minY, maxY),
                    transform.position.z);

                    cameraSecondary.position = transform.position;

                    // Resetting the origin on each Moved frame makes every delta relative to the
                    // last frame's finger position rather than the start of the drag.
                    touchOrigin = touch.position;
                }

                break;
            case TouchPhase.Ended:
            case TouchPhase.Canceled:
                // If isLevelSelected is set, a release only clears it and isPanning stays set. A
                // later release then ends the pan.
                if(isLevelSelected)
                {
                    isLevelSelected = false;
                }
                else if(isPanning)
                {
                    isPanning = false;
                }
                break;
        }
    }

    /// <summary>
    /// This is the mouse counterpart of the touch handler. The press frame only records the origin,
    /// and releasing the button ends panning. Unlike the touch path, mouseOrigin is not reset after
    /// each step, so the pan speed follows the distance from the press point and continues while
    /// the mouse is held still.
    /// </summary>
    public void HandleMouseInput()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mouseOrigin = Input.mousePosition;
            isPanning = true;
            return;
        }

        if(Input.GetMouseButton(0) == false)
        {
            isPanning = false;
            return; 
        }

        if (isPanning)
        {
            if (UiManager.instance.isTutorialOn) return;
            Vector3 convertedVector = cam.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
            Vector3 delta = new Vector3(-convertedVector.x * dragSmoother * Time.deltaTime, -convertedVector.y * dragSmoother * Time.deltaTime, 0);

            transform.Translate(delta);
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, minX, maxX),
            Mathf.Clamp(transform.position.y, minY, maxY),
            transform.position.z);

            cameraSecondary.position = transform.position;
        }
    }

    /// <summary>
    /// LateUpdate runs after Update and after coroutines resumed by yield return null, so it
    /// follows the player position that MapManager's walk coroutine set this frame. While the
    /// player walks, the camera always follows the player. Otherwise a pending target wins, then
    /// touch panning when no popup, warning or open menu blocks it and the map is draggable. In
    /// every other case the camera eases back to the player.
    /// </summary>
    private void LateUpdate()
    {
        if(MapManager.instance.IsPlayerWalking == false)
        {
            if(isMovingToTarget)
            {
                MovePositionToTarget();
            }
            else if(!MapManager.instance.IsHeroPrepActive && !WorldMap.instance.isWarningOn && WorldMap.instance.isDraggable && !DropDownTopMenu.instance.IsOpen)
            {
                HandleTouchInput();
            }
            else
            {
                MovePositionToPlayer();
            }
        }
        else
        {
            MovePositionToPlayer();
        }
    }
}
