/// <summary>
/// Text color presets, where DEFAULT has the value 0 and TITLE has the value 1.
/// </summary>
public enum TextColor {
    DEFAULT,
    TITLE
}
