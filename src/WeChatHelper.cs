/*
 * Bridges to a native chat-sharing API on Android through the current activity. Awake stores the
 * instance and sends init with the app id. sendImage forwards an image path, and the native side
 * reports back through wxCallBack with a numeric result code. The iPhone branches do nothing.
 */
using UnityEngine;
using System;

public class WeChatHelper : MonoBehaviour {

    /// <summary>
    /// Result codes that wxCallBack receives as decimal strings. Zero means success and negative
    /// values are errors.
    /// </summary>
    public enum ErrCode
    {

        ERR_OK = 0,        // 成功
        ERR_COMM = -1,      // 普通错误类型
        ERR_USER_CANCEL = -2,  // 用户点击取消并返回
        ERR_SENT_FAILED = -3,  // 发送失败
        ERR_AUTH_DENIED = -4,  // 授权失败
        ERR_UNSUPPORT = -5 // 微信不支持
    }
    private static WeChatHelper _instance;
	private string appId = "YOUR_WECHAT_APP_ID";

    void Awake()
    {
        _instance = this;

        // Any exception from the Java call is caught and logged, so Awake still completes.
        try
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                getJava("init",appId);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {

            }
        }
        catch (Exception)
        {
            Debug.Log("微信初始化错误！");
        }
    }
    /// <summary>
    /// 实例
    /// </summary>
    public static WeChatHelper instance
    {
        // Returns null until some WeChatHelper's Awake has run. Unlike AdmobSdkHelper, it creates
        // nothing.
        get
        {
            return _instance;
        }
    }

	public void sendImage(string path,string thumbPath)
	{
		if (Application.platform == RuntimePlatform.Android) {
			
			getJava("sendImage",path);
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {

		}
	}
		





    //获取android 接口
    void getJava(string method, params object[] args)
    {
        //判断当前运行平台 
        if (Application.platform == RuntimePlatform.Android)
        {
            //调用android原生接口
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                // Calls the method on the current Unity activity rather than on a plugin
                // singleton.
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(method, args);
                }
            }
        }
    }

   public void wxCallBack(string code) {
        // Convert.ToInt32 throws on a non-numeric string. A number outside the enum still casts
        // and reaches the default branch.
        int value = Convert.ToInt32(code);
        ErrCode errCode = (ErrCode)value;
        switch (errCode) { 
            case ErrCode.ERR_OK: 
			break;
            case ErrCode.ERR_COMM: 
			break;
            case ErrCode.ERR_USER_CANCEL: 
			break;
            case ErrCode.ERR_SENT_FAILED: 
			break;
            case ErrCode.ERR_AUTH_DENIED: 
			break;
            case ErrCode.ERR_UNSUPPORT: 
			break;
            default:
			break;
        }

    }


	// Update is called once per frame
	void Update () {
	
	}


}
