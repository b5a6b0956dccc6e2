/*
 * Adapts a Java plugin to IPlatformSDK. Calls go out through PlatformUtil.getJava. Results come
 * back to handleMessage as comma-separated strings whose first field names a PlatformMessageType.
 * Login results set uId, session and _isLogined, and all results raise the matching ActionManager
 * events.
 */
using System;
using UnityEngine;

public class PlatformXiaoMiSdk : IPlatformSDK
{
	private long uId;
	
	private bool _isLogined;

	public string appId = "YOUR_XIAOMI_APP_ID";

	public string appKey = "YOUR_XIAOMI_APP_KEY";

	private string classStr = "cn.pritanex.killer.mi.xiaomi.XiaoMiPlugin";

	private string session = string.Empty;

	public void init(){
		PlatformUtil.getJava(classStr, "init", appId,appKey);
	}


	public void login(){
		PlatformUtil.getJava(classStr, "login");
	}

	public void switchAccount(){

	}

	public void IAPCallBack(string msg)
	{
		
	}

	public bool isSupportedSwitchAccount(){
		return false;
	}

	public bool isLogined(){
		return _isLogined;
	}

	public string getUID(){
		return uId.ToString ();
	}




	public void payment(string orderId, string productCode, int rmb){

		string serverId = GameControl.playerServerId.ToString();
		string roleName = PlayerManager.instance.currentDataInfo.name;
		int roleLevel = (int)PlayerManager.instance.currentDataInfo.playerLevel;
		PlatformUtil.getJava (classStr, "pay", orderId, productCode, rmb, serverId, roleName, roleLevel);
	}


	public void exit(){
		PlatformUtil.getJava (classStr, "exit");
	}

	public void handleMessage(string data){
		// Example: "login,success,123,abc" splits into the type "login", the status "success", the
		// uid "123" and the session "abc". A message with no comma fails at result[1].
		string[] result = data.Split (new char[]{ ',' });
		string type = result [0];
		string jsonStr = result [1];

		// Enum.Parse throws if the first field is not a PlatformMessageType name. Types without a
		// case here are ignored.
		PlatformMessageType Typers = (PlatformMessageType)Enum.Parse (typeof(PlatformMessageType), type);
			
		switch (Typers) { 
		case PlatformMessageType.init:
			{
				Debug.Log ("小米sdk初始化："+jsonStr);

				if (ActionManager.platformSDKInitEvent != null) {
					ActionManager.platformSDKInitEvent ();
				}

			}
			break;

		case PlatformMessageType.login:
			{
				Debug.Log ("小米sdk登录："+jsonStr);
				loginStatsHandle (result);
			}
			break;

		case PlatformMessageType.pay:
			{

				Debug.Log ("小米sdk支付："+jsonStr);
				payStatsHandle (result);
			}
			break;

		case PlatformMessageType.exit:
			{

				Debug.Log ("小米sdk退出："+jsonStr+"_"+result[2]);

				// For exit, the third field must be "10001" for the application to quit.
				if (result [2] == "10001") {
					
					Application.Quit ();
				}

			}
			break;
		}
	}



	private void loginStatsHandle(string[] msg){
		PlatformMessageType type = (PlatformMessageType)Enum.Parse (typeof(PlatformMessageType), msg [0]);
		// The second field must name a PlatformMessageTypeLoginStats value, for example "success"
		// or "fail".
		PlatformMessageTypeLoginStats stats = (PlatformMessageTypeLoginStats)Enum.Parse (typeof(PlatformMessageTypeLoginStats), msg [1]);

		if (stats == PlatformMessageTypeLoginStats.success) {
			// Convert.ToInt64 throws if the uid field is not a number. In that case the login
			// state is left unchanged.
			uId = Convert.ToInt64 (msg [2]);
			session = msg [3];
			_isLogined = true;
			if (ActionManager.platformSDKLoginEvent != null) {
				ActionManager.platformSDKLoginEvent (stats,new object[]{ uId, session });
			}
		} else {
			// Any status other than success clears the login flag and raises the event without a
			// payload.
			_isLogined = false;
			if (ActionManager.platformSDKLoginEvent != null) {
				ActionManager.platformSDKLoginEvent (stats);
			}
		}

	}

	private void payStatsHandle(string[] msg){
		PlatformMessageType type = (PlatformMessageType)Enum.Parse (typeof(PlatformMessageType), msg [0]);
		PlatformMessageTypePayStats stats = (PlatformMessageTypePayStats)Enum.Parse (typeof(PlatformMessageTypePayStats), msg [1]);

		if (ActionManager.platformSDKPayEvent != null) {
			ActionManager.platformSDKPayEvent (stats);
		}
	}


}
