/*
 * Whether a tween runs from a start value or only toward a target.
 */
namespace DentedPixel.LTEditor {
    public enum LeanTweenBetween
    {
        FromTo,
        To,
    }
}
