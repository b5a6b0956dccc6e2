/// <summary>
/// How a GameSprite motion ends: Loop starts it again, Once stops and reports completion, Stop
/// stays on the last frame.
/// </summary>
public enum PlayWrapMode
{
    Loop,
    Once,
    Stop
}
