/*
 * Adapts the UCGameSdk plugin to the game's IPlatformSDK interface. Outgoing calls such as init,
 * login, payment and exit go straight to the plugin. Results come back as JSON strings through
 * handleMessage, which reads callbackType, code and data and sends each case to a private On…
 * handler. Those handlers update the shared UCConfig.logined flag and raise the ActionManager
 * init, login and pay events that the rest of the game listens to. So login and payment finish
 * only when the matching callback arrives, not when the call returns.
 */
using System;
using LitJson;
using UnityEngine;

public class PlatformUCGameSDK : IPlatformSDK
{
	private long uId;

	private string session = string.Empty;

	/// <summary>
	/// The log level, orientation and login UI switch are set before initSDK. Success is reported
	/// later through the "InitSDK" callback.
	/// </summary>
	public void init(){
		UCGameSdk.setLogLevel (UCConfig.logLevel);

		UCGameSdk.setOrientation (UCConfig.orientation);

		UCGameSdk.setLoginUISwitch (UCConfig.loginUISwitch);

		UCGameSdk.initSDK(UCConfig.debugMode, UCConfig.logLevel,
			UCConfig.cpid, UCConfig.gameid,
			UCConfig.serverid, UCConfig.servername,
			UCConfig.enablePayHistory, UCConfig.enableLogout);
	}


	public void login(){
		UCGameSdk.login(false, String.Empty);
	}

	public void switchAccount(){

	}

	public bool isSupportedSwitchAccount(){
		return false;
	}

	public bool isLogined(){
		return UCConfig.logined;
	}

	/// <summary>
	/// Reads the session id from the plugin on each call. It does not use the uId field.
	/// </summary>
	public string getUID(){
		return UCGameSdk.getSid ();
	}

	public void IAPCallBack(string msg)
	{

	}

	public void payment(string orderId, string productCode, int rmb){
		string serverid = GameControl.playerServerId.ToString ();
		string roleName = PlayerManager.instance.currentDataInfo.name;
		int roleLevel = (int)PlayerManager.instance.currentDataInfo.playerLevel;
		// Sends the amount, the configured server id, the player's server id as a string, role
		// name, level and product code. The outcome arrives through the "Pay" callback.
		UCGameSdk.pay(true, rmb, UCConfig.serverid, serverid, roleName, roleLevel.ToString(), productCode, string.Empty);
	}

	public void exit(){
		UCGameSdk.exitSDK();
	}

	public void submitExtendData(){
		LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;

		// Stays 0 when the login proxy is not registered, so roleCTime is sent as "0".
		int createTime = 0;

		if (loginProxy != null) {
			createTime = loginProxy.currentPlayer.createTime;
		}

		string jsonData = string.Empty;

		JsonData data = new JsonData();

		string serverId = GameControl.playerServerId.ToString();

		data["roleId"] = serverId;

		data["roleName"] = PlayerManager.instance.currentDataInfo.name;

		// Zone id and zone name are fixed values and do not depend on the player.
		data["zoneId"] = "1";

		data["zoneName"] = "1服";

		data["roleCTime"] = createTime.ToString();

		data["roleLevel"] =  PlayerManager.instance.currentDataInfo.playerLevel.ToString();

		jsonData = data.ToJson();

		// Reports the entered role to the plugin under the "loginGameRole" event.
		UCGameSdk.submitExtendData("loginGameRole", jsonData);
	}


	//----------------------------------------------------------------
	//称呼：全局回调消息处理
	//UC SDK包括调用SDK的所有回调消息，都汇总到此处进行处理。
	public void handleMessage(string jsonstr){
		log("UCCallbackMessage - OnUCGameSdkCallback message: jsonstr=" + jsonstr);
		// Every callback must carry callbackType, code and data. The casts below assume each field
		// has the JSON type its handler expects.
		JsonData json = JsonMapper.ToObject(jsonstr);
		string callbackType = (string)json["callbackType"];
		int code = (int)json["code"];
		JsonData data = json["data"];
		switch (callbackType)
		{
		case "InitSDK":
			OnInitResult(code, (string)data);
			break;

		case "Login":
			OnLoginResult(code, (string)data);
			break;
		case "Logout":
			OnLogout(code, (string)data);
			break;

		case "FloatMenu":
			OnFloatMenu(code, (string)data);
			break;

		case "UserCenter":
			OnUserCenter(code, (string)data);
			break;

		case "EnterUI":
			OnEnterUI(code, (string)data);
			break;

		case "Pay":
			// Pay and GetUCVipInfo receive the raw JsonData because their payload is an object.
			// IsUCVip is cast to bool, and every other case to string.
			OnPayCallback(code, data);
			break;

		case "UPointCharge":
			OnUPointCharge(code, (string)data);
			break;

		case "IsUCVip":
			OnIsUCVipResult(code, (bool)data);
			break;

		case "GetUCVipInfo":
			OnGetUCVipInfoResult(code, data);
			break;

		case "ExitSDK":
			OnExitSDK(code, (string)data);
			break;

		default:
			// Unknown callback types are ignored without logging.
			break;
		}
	}

	//---------------------------------------------------
	//Callback method declares
	//---------------------------------------------------

	private void OnInitResult(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnInitResult: code={0}, msg={1}", code, msg));
		// Only code 0 raises platformSDKInitEvent. Any other code is logged and nothing else
		// happens.
		if (code == 0)
		{
			if (ActionManager.platformSDKInitEvent != null) {
				ActionManager.platformSDKInitEvent ();
			}
		}
		else
		{
			log(string.Format("Failed initing UC game sdk, code={0}, msg={1}", code, msg));
		}
	}

	private void OnLoginResult(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnLoginResult: code={0}, msg={1}", code, msg));
		if (code == 0)
		{
			string sid = UCGameSdk.getSid();
			log("login succeeded");
			// Sets the shared login flag that isLogined returns, and shows the floating menu
			// button at (0, 100).
			UCConfig.logined = true;
			UCGameSdk.createFloatButton ();
			UCGameSdk.showFloatButton (0, 100, true);

			if (ActionManager.platformSDKLoginEvent != null) {
				// Passes the session id and the session field as the payload of the success event.
				ActionManager.platformSDKLoginEvent (PlatformMessageTypeLoginStats.success, new object[] { sid,session });
			}
		}
		else if (code == -600)
		{
			// Code -600 means the player left the login UI. No event is raised, so listeners see
			// neither success nor failure.
			log("login UI exit, back to game UI");
		}
		else
		{
			log(string.Format("Failed login, code={0}, msg={1}", code, msg));

			if (ActionManager.platformSDKLoginEvent != null) {
				ActionManager.platformSDKLoginEvent (PlatformMessageTypeLoginStats.fail);
			}
		}
	}

	private void OnLogout(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnLogout: code={0}, msg={1}", code, msg));
		if (code == 0)
		{
			// The logout steps run in order: clear the login flag, drop the floating button, clear
			// settings, check offline time, destroy every open panel, then reload "loadingScene".
			UCConfig.logined = false;
			UCGameSdk.destroyFloatButton ();
			GameSetManager.clearAll();
			GameControl.checkOffLineTime (true);
			//---移除面板
			UIManager.removeAll();
            AsyncOperation async = Application.LoadLevelAsync("loadingScene");
            async.allowSceneActivation = true;
        }
		else
		{
			log(string.Format("unknown error: code={0}, msg={1}", code, msg));
		}
	}


	private void OnFloatMenu(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnFloatMenu: code={0}, msg={1}", code, msg));
		if (code == -700)
		{
			log("user opened the SDK UI");
		}
		else if (code == -701)
		{
			log("user closed the SDK UI, backed to game UI");
		}
	}

	//----------------------------------------------------------------
	//称呼：支付结果回调
	//---------------------------------------------------

	private void OnPayCallback(int code, JsonData jsonOrder)
	{
		log(string.Format("UCCallbackMessage - OnPayCallback: code={0}", code));
		if (code == 0)
		{
            string orderId = (string)jsonOrder["orderId"];
            int payWayId = (int)jsonOrder["payWayId"];
            string payWayName = (string)jsonOrder["payWayName"];
            float orderAmount = 0.0f;
            // orderAmount may arrive as an int, a double or a numeric string. All three are turned
            // into a float, which is used only in the log line below. An unparsable value leaves
            // it at 0.
            JsonData orderAmountJson = jsonOrder["orderAmount"];
            switch (orderAmountJson.GetJsonType())
            {
                case JsonType.Int:
                    orderAmount = (int)orderAmountJson;
                    break;
                case JsonType.Double:
                    orderAmount = (float)(double)orderAmountJson;
                    break;
                case JsonType.String:
                    try
                    {
                        orderAmount = (float)Convert.ToDouble((string)orderAmountJson);
                    }
                    catch (Exception)
                    {
                        log("order amount is not a valid number");
                    }
                    break;
                default:
                    log("order amount is not a valid json number");
                    break;
            }

			log(string.Format("UCCallbackMessage - received order info: code={0}, orderId={1}, orderAmount={2:0.00}, payWayId={3}, payWayName={4}", code, orderId, orderAmount, payWayId, payWayName));

			// Stores the order id on the message handler before raising the success event, so
			// listeners can read it.
			PlatformMessageHandle.current.orderId = orderId;

			if (ActionManager.platformSDKPayEvent != null) {
				ActionManager.platformSDKPayEvent (PlatformMessageTypePayStats.success);
			}

        }
		else if (code == -500)
		{

			// Code -500 is reported as a cancel. Every other non-zero code is reported as a
			// failure.
			if (ActionManager.platformSDKPayEvent != null) {
				ActionManager.platformSDKPayEvent (PlatformMessageTypePayStats.cancel);
			}

        }
        else
        {
			if (ActionManager.platformSDKPayEvent != null) {
				ActionManager.platformSDKPayEvent (PlatformMessageTypePayStats.fail);
			}
        }
    }

	private void OnUserCenter(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnUserCenter: code={0}, msg={1}", code, msg));
		if (code == 0)
		{
			log("user closed the user center UI, backed to game UI");
		} else {
			log(string.Format("unknown error: code={0}, msg={1}", code, msg));
		}
	}

	private void OnUPointCharge(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnUPointCharge: code={0}, msg={1}", code, msg));
		// Each known code is only logged. No event is raised for a U-point charge.
		if (code == -701)
		{
			log("user closed the user center UI, backed to game UI");
		}
		else if (code == -10)
		{
			log("not inited");
		}
		else if (code == -11)
		{
			log("not logined");
		} else {
			log(string.Format("unknown error: code={0}, msg={1}", code, msg));
		}
	}

	private void OnEnterUI(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnEnterUI: code={0}, msg={1}", code, msg));
	}


	private void OnIsUCVipResult(int code, bool isUCVip)
	{
		log(string.Format("UCCallbackMessage - OnIsUCVipResult: code={0}, isUCVip={1}", code, isUCVip));
		if (code == 0)
		{
		}
		else
		{
			log(string.Format("failed get whether or not current user is a UC VIP member: code={0}", code));
		}
	}

	private void OnGetUCVipInfoResult(int code, JsonData jsonUCVipInfo)
	{
		log(string.Format("UCCallbackMessage - OnGetUCVipInfoResult: code={0}, data={1}", code, jsonUCVipInfo.ToJson()));
		if (code == 0)
		{
			int status = (int)jsonUCVipInfo["status"];
			int grade = (int)jsonUCVipInfo["grade"];
			string validFrom = (string)jsonUCVipInfo["validFrom"];
			string validTo = (string)jsonUCVipInfo["validTo"];

			log(string.Format("status={0}, grade={1}, validFrom={2}, validTo={3}", status, grade, validFrom, validTo));

			//parse privilege list
			JsonData jsonPrivilegeList = jsonUCVipInfo["privilegeList"];
			// The privilege entries are only logged, and only when privilegeList is an array.
			if (jsonPrivilegeList.IsArray)
			{
				int max = jsonPrivilegeList.Count;
				JsonData jsnPrivilege;
				int enjoy = 0;
				int pId = 0;
				for (int i = 0; i < max; i++)
				{
					jsnPrivilege = jsonPrivilegeList[i];
					enjoy = (int)jsnPrivilege["enjoy"];
					pId = (int)jsnPrivilege["pId"];
					log(string.Format("privilege list[{0}]: enjoy={1}, pId={2}", i, enjoy, pId));
				}
			}
		}
		else
		{
			log(string.Format("failed get current user's UC VIP member info: code={0}", code));
		}
	}

	private void OnExitSDK(int code, string msg)
	{
		log(string.Format("UCCallbackMessage - OnExitSDK: code={0}, msg={1}", code, msg));
		// Only code -702 quits the application. Any other exit result leaves the game running.
		if (code == -702)
		{
			Application.Quit ();

			//退游戏
		}
		else
		{
			//游戏继续
		}
	}

	/// <summary>
	/// Every message in this class goes through this single logging point.
	/// </summary>
	private void log(string msg){
		Debug.Log (msg);
	}

}
