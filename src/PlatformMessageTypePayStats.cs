/// <summary>
/// Payment result of a channel SDK; Server asks the game server to verify the order.
/// </summary>
public enum PlatformMessageTypePayStats
{
    success,
    fail,
    cancel,
    Server
}
