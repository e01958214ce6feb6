/// <summary>
/// Properties a target animation can change, plus screen sides and a tile type valued 100.
/// </summary>
public enum TargetAnimation {
    NONE,
    MOVE,
    ROTATION,
    SCALE,
    COLOR,
    COLORTEXT,
    DISABLE_OBJECT,
    SPRITE,
    INTERACTABLE,
    ENABLE_OBJECT
}

public enum Sides{
	Bottom,
	Right,
	Left,
	Top
}

public enum tileType
{
    grass =100
}
