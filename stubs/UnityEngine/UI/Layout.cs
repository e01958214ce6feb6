// Stand-in for Unity UI's UnityEngine.UI.LayoutGroup, GridLayoutGroup, HorizontalLayoutGroup and
// CanvasScaler (the host engine is not rebuilt): no layout is computed; they hold padding, cell
// size and scale modes.
namespace UnityEngine.UI
{
    public abstract class LayoutGroup : MonoBehaviour
    {
        [SerializeField]
        private RectOffset paddingValue = new RectOffset();

        public RectOffset padding
        {
            get { return paddingValue; }
            set { paddingValue = value; }
        }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        [field: SerializeField]
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
    }

    public class HorizontalLayoutGroup : LayoutGroup
    {
    }

    public class CanvasScaler : MonoBehaviour
    {
        public enum ScaleMode
        {
            ConstantPixelSize = 0,
            ScaleWithScreenSize = 1,
        }

        public enum ScreenMatchMode
        {
            MatchWidthOrHeight = 0,
        }

        [field: SerializeField]
        public ScaleMode uiScaleMode { get; set; }

        [field: SerializeField]
        public ScreenMatchMode screenMatchMode { get; set; }
    }
}
