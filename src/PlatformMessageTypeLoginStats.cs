/// <summary>
/// Login result of a channel SDK.
/// </summary>
public enum PlatformMessageTypeLoginStats
{
    success,
    fail
}
