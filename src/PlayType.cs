/// <summary>
/// How a UI movie plays: once and stop, or looping.
/// </summary>
public enum PlayType
{
    once,
    loop
}
