/// <summary>
/// The first field of a channel SDK callback message.
/// </summary>
public enum PlatformMessageType
{
    init,
    login,
    pay,
    exit
}
