/*
 * Queues outgoing request bodies and sends them to the server one at a time through HttpUtil, then
 * routes each response to shared handling and to proxies registered by name. send enqueues a body
 * and calls sendToServer only when nothing is in flight. The head of the queue stays in place
 * until HttpUtil reports success to clearSendData, which dequeues it, handles the response and
 * sends the next. A failure resends the same head, and three failures in a row mark the game
 * offline. init must run before getProxyByName or any response handling.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using pritanex.game;
using ProtoBuf;
using System;
using System.Net;

/// <summary>
/// Its signature matches clearSendData and onRequestHandler: an HTTP status plus the decoded
/// message, which is null on failure.
/// </summary>
public delegate void RequestSuccess(HttpStatusCode httpStatusCode, MessageBody msg);

public class NetManager
{
    private static Uri url;

    /// <summary>
    /// True from sendToServer until clearSendData finishes or a retry restarts. It keeps a second
    /// request from starting while one is pending.
    /// </summary>
    private static bool sending = false;

    private static Queue<byte[]> sendDatas = new Queue<byte[]>();

    private static Dictionary<string, Proxy> proxys = new Dictionary<string, Proxy>();

    /// <summary>
    /// Number of consecutive failed attempts; every success resets it to 0.
    /// </summary>
    private static int count = 0;

	private static bool _isInit = false;

	/// <summary>
	/// Pending daily-quest data that sendCommonsMessage attaches to the next message it is given.
	/// </summary>
	public static pritanex.game.CSDailyQuest csDailyQuest;

    public static void init()
    {
		// Dictionary.Add throws on a duplicate key, so a second init would fail without this
		// guard.
		if(_isInit)
		{
			return;
		}
		_isInit = true;
        // Keys are case-sensitive and must match the names passed to getProxyByName.
        proxys.Add("loginProxy", new LoginProxy());
        proxys.Add("battleProxy", new BattleProxy());
        proxys.Add("levelUpProxy", new LevelUpProxy());
        proxys.Add("useSkillProxy", new UseSkillProxy());
        proxys.Add("newGameProxy", new NewGameProxy());
        proxys.Add("artifactProxy", new ArtifactProxy());
        proxys.Add("payProxy", new PayProxy());
        proxys.Add("trophyProxy", new TrophyProxy());
        proxys.Add("rankProxy", new RankProxy());
        proxys.Add("angerProxy", new AngerProxy());
        proxys.Add("weekBattleProxy", new WeekBattleProxy());
        proxys.Add("tapBattleProxy", new TapBattleProxy());
        proxys.Add("bindAccountProxy", new BindAccountProxy());
        proxys.Add("newPlayerProxy", new NewPlayerProxy());
        proxys.Add("DeletePlayerProxy", new DeletePlayerProxy());
        proxys.Add("StatisticsProxy", new StatisticsProxy());
        proxys.Add("LuckBoxProxy", new LuckBoxProxy());		
        proxys.Add("everydayTaskProxy", new EverydayTaskProxy());
        proxys.Add("activeTaskProxy", new ActiveTaskProxy());



        // Raises the per-host connection limit that HttpWebRequest uses.
        ServicePointManager.DefaultConnectionLimit = 200;
    }

    public static Proxy getProxyByName(string str)
    {
        if (proxys.ContainsKey(str))
        {
            return proxys[str];
        }
        // An unknown name gives null. Callers that cast the result and use it directly need that
        // name registered here.
        return null;
    }

    public static void send(byte[] data)
    {
        sendDatas.Enqueue(data);
        if (sending)
            return;
        sendToServer();
    }
	
	public static void sendCommonsMessage(MessageBody mb)
	{
		if(csDailyQuest != null)
		{
			// The pending quest data goes out once and is then cleared, so it rides on exactly one
			// message.
			mb.csDailyQuest = csDailyQuest;
			csDailyQuest = null;
		}  
	}

    private static void sendToServer()
    {
        if (sendDatas.Count == 0)
            return;
        sending = true;
        // Peek rather than Dequeue keeps the body queued, so a failed attempt can resend it.
        byte[] tmp = sendDatas.Peek();
        ServerConnectHelper.instance.show();
        if (url == null)
        {
            url = new Uri(PathConst.SERVER_PATH);
        }
        HttpUtil.send(url, tmp);
    }

    public static void clearSendData(HttpStatusCode code, MessageBody mb)
    {
        ServerConnectHelper.instance.hide();
        // On success the body is dequeued before handling. The finally block then clears sending
        // and starts the next queued body, even if the handler throws.
        if (HttpUtil.isSucceed)
        {
            count = 0;
            sendDatas.Dequeue();
            try
            {
                onRequestHandler(code, mb);
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
                Debug.Log("返回数据处理报错:" + mb.messageType);
            }
            finally
            {
                sending = false;
                sendToServer();
            }
        }
        else
        {
            count++;
            // On the third consecutive failure the user is told the connection is lost, and the
            // confirm callback closes the app; the queue is left as it is. Earlier failures resend
            // the same body at once.
            if (count >= 3)
            {
                Global.offLine = true;
                UIManager.showMessageBox("提示信息", "网络已断开，请退出游戏重新登录！", exitGame, null,false,true);
            }
            else
            {
                resetSendToServer(null);
            }
        }
    }

    private static void exitGame(object tmp)
    {
        PluginHelper.instance.closeApp();
    }

    private static void resetSendToServer(object tmp)
    {
        sending = false;
        sendToServer();
    }

    private static void commonMessage(MessageBody mb)
    {
        // Runs for every HTTP 200 response before any message-specific handling. It refreshes VIP
        // days, week and tap battle status, session expiry and game notices.
        if (mb.vipDaySpecified)
        {
            ShopManager.setVipDay(mb.vipDay);
        }
        WeekBattleProxy proxy = getProxyByName("weekBattleProxy") as WeekBattleProxy;
        proxy.status = mb.weekBattleStatus;
        proxy.remainWeekBattleTime = mb.remainWeekBattleTime;
        proxy.refreshStatus();

        TapBattleProxy proxy1 = getProxyByName("tapBattleProxy") as TapBattleProxy;
        proxy1.status = mb.tapBattleStatus;
        proxy1.tapBattleRemainTime = mb.tapBattleRemainTime;
        proxy1.refreshStatus();
        // On session expiry, the session key from the response is kept and the user is asked to
        // log in again.
        if (mb.messageCode == MessageCode.SESSION_EXPIRE)
        {
            Global.sessionExpire = true;
            GameControl.sessionKey = mb.sessionKey;
            UIManager.showMessageBox("提示信息", "登录已过期，请重新登录！", resetLogin, null,false,true);
        }
        if(mb.scGameNotice != null)
        {
            GameTipManager.instance.setData(mb.scGameNotice.gammeNotices);
        }
    }

    private static void debugMessage(MessageBody mb)
    {
        Debug.Log("消息类型:" + mb.messageType.ToString());
        Debug.Log("消息code:" + mb.messageCode.ToString());
        // An enum's ToString yields 0 only when value 0 has no named member, so this catches an
        // undefined zero code.
        if (mb.messageCode.ToString() == "0")
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
        }
        else if (mb.messageType == MessageType.MSG_ID_PAYMENT)
        {
            // An unpaid order on a payment message starts a repeated server check instead of a
            // prompt.
            if (mb.messageCode == MessageCode.ORDER_NOT_PAYMENT)
            {
                ShopManager.androidLoopCheckServerStats();
            }
        }
        else if (mb.messageCode != MessageCode.OK)
        {
            // Any other non-OK code shows a localized prompt, looked up by the code's name.
            PromptTextEffect.ShowPrompt(UILanguage.getLanguage(mb.messageCode.ToString()));
        }
    }

    //httpcode 处理
    private static void onRequestHandler(HttpStatusCode code, MessageBody mb)
    {
        ServerConnectHelper.instance.hide();
        Debug.Log("httpStatusCode:" + code);
        switch (code)
        {
            case HttpStatusCode.OK:
                {
                    commonMessage(mb);
                    debugMessage(mb);

                    
                    // Only messages with an OK code reach listeners, and the message type name
                    // serves as the event name.
                    if (mb.messageCode == MessageCode.OK)
                    {
                        Proxy.netEventManager.dispatchEvent(mb.messageType.ToString(), mb);
                    }
                }
                break;
            // Every status other than 200 offers a re-login through resetLogin.
            case HttpStatusCode.RequestTimeout:
                UIManager.showMessageBox("提示信息", "连接服务器超时请重新登录！", resetLogin, null,false,true);
                break;
            case HttpStatusCode.InternalServerError:
                UIManager.showMessageBox("提示信息", "连接服务器发生错误请重新登录！", resetLogin, null,false,true);
                break;
            default:
                UIManager.showMessageBox("提示信息", "连接服务器发生错误请重新登录！", resetLogin, null,false,true);
                break;
        }
    }

    public static void testResetLogin()
    {
        resetLogin(null);
    }

    private static void resetLogin(object tmp)
    {
        LoginProxy loginProxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
        // Sets loginComplete as the login callback, then sends a login for the stored account.
        loginProxy.loginCallBack = loginComplete;
        loginProxy.sendLogin(GameControl.gameCenterAccount);
    }

    private static void loginComplete()
    {
        // After the re-login, clears all UI, loads mainScene through the loading UI, and then runs
        // any reset hook that GameControl has set.
        UIManager.removeAll(null);
        Global.nextSceneName = "mainScene";
        UIManager.showUI("ui/loadingUI");
        if (GameControl.resetLoginDelegate != null)
        {
            GameControl.resetLoginDelegate();
        }
    }
}
