/// <summary>
/// A channel SDK as PlatformMessageHandle drives it. Results come back later through
/// handleMessage and ActionManager's platform events.
/// </summary>
public interface IPlatformSDK
{
    void init();
    void login();
    bool isLogined();
    void switchAccount();
    bool isSupportedSwitchAccount();
    void payment(string orderId, string productCode, int rmb);
    string getUID();
    void exit();
    void handleMessage(string data);
    void IAPCallBack(string msg);
}
