/*
 * Level button that shows one icon per area id and greys that icon when the button is not
 * interactable. It also fills its star images from a per-difficulty count.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUI : Button
{
    [SerializeField]
    public Image[] stars;
    [HideInInspector]
    public int starValue;
    [SerializeField]
    private Image[] levelIconImage;
    [SerializeField]
    private GameObject[] levelIconObject;
    private int idArea;

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// idArea also picks the icon that SetInteractable tints, so levelIconObject and levelIconImage
    /// share indexing and this call should come first.
    /// </summary>
    public void SetAreaId(int id)
    {
        idArea = id;
        Disable();
        levelIconObject[idArea].SetActive(true);
    }

    public void SetBackgroundImage(Sprite sprite, bool isInteractable)
    {
        image.sprite = sprite;
        SetInteractable(isInteractable);
    }

    private void Disable()
    {
        foreach (GameObject obj in levelIconObject)
        {
            obj.SetActive(false);
        }
    }

    public void SetInteractable(bool isInteractable)
    {
        interactable = isInteractable;
        levelIconImage[idArea].color = isInteractable ? Color.white : Color.grey;
    }

    /// <summary>
    /// Resets every star to sprites[0], then sets the first value[difficulty] stars to sprites[1].
    /// With value {3,1,0} and difficulty 1, one star fills and starValue ends at 1. A count above
    /// stars.Length throws.
    /// </summary>
    public void UpdateStar(int difficulty, int[] value, Sprite[] sprites)
    {
        starValue = 0;

        foreach (Image image in stars)
        {
            image.sprite = sprites[0];
        }

        int starCap = value[difficulty];
        for (int i = 0; i < starCap; i++)
        {
            starValue++;
            stars[i].sprite = sprites[1];
        }
    }
}
