/*
 * Sends an account-binding request and handles its reply. sendBindAccount builds the message with
 * the account and the current platform. The base Proxy routes the server's MSG_ID_BIND_ACCOUNT
 * reply through receive to bindAccountFun. A successful bind records the account in GameControl,
 * and a data-replace status switches game data using the reply's player name and artifact count.
 */
using UnityEngine;
using System;
using pritanex.game;
using ProtoBuf;

public class BindAccountProxy :Proxy
{
	public const string name="bindAccountProxy";

	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_BIND_ACCOUNT.ToString()};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		// eventData.type holds the enum name produced by ToString in getEventTypes, so Enum.Parse
		// turns it back into the MessageType.
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_BIND_ACCOUNT:
			bindAccountFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}

	void bindAccountFun(MessageBody data)
	{
		// A non-OK reply code shows an error prompt and stops before the binding status is read.
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		SCBindAccount tmp=data.scBindAccount;
		Debug.Log("bindAccountR:"+tmp.status);
		// Any status other than these two changes nothing beyond the log line.
		if(tmp.status==BindAccountStatusCode.BIND_SUCCESS)
		{
			GameControl.gameCenterAccount=GameCenterHelper.account;
		}
		else if(tmp.status==BindAccountStatusCode.INDEX_DATA_REPLACE)
		{
			GameCenterHelper.switchAccountGameData(tmp.playerName,tmp.artifactCount);
		}
	}

	public void sendBindAccount(string account)
	{
		MessageBody mb = getMessage (MessageType.MSG_ID_BIND_ACCOUNT);
		CSBindAccount cs=new CSBindAccount();
		cs.account=account;
		cs.platformType=GameControl.currentPlatform;
		mb.csBindAccount=cs;
		send(mb);
	}
}
