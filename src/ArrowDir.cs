/// <summary>
/// Names four arrow directions with implicit values, from left 0 to bottom 3.
/// </summary>
public enum ArrowDir
{
    left,
    right,
    top,
    bottom
}
