/*
 * Buys anger safe time or five anger levels with diamonds. sendBuyAngerTime records which purchase
 * is pending in isBuyFiveLevel and sends the diamond cost. The reply sets the diamond balance from
 * the server total and applies the five-level upgrade when flagged. It then logs purchase and use
 * analytics and calls buySafeTimeCallBack in both cases.
 */
using UnityEngine;
using System;
using pritanex.game;
using ProtoBuf;

public class AngerProxy :Proxy
{
	public const string name="angerProxy";
	private bool isBuyFiveLevel = false;

	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_BUY_ANGER_TIME.ToString()};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_BUY_ANGER_TIME:
			buyAngerFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}

	void buyAngerFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		SCBuyAngerTime tmpData=data.scBuyAngerTime;
		// The reply gives the new total, so the change is the difference from the current balance.
		// For example, 150 after holding 200 gives -50, which is logged as a cost of 50.
		int diamondBetween=tmpData.diamond-(int)PlayerManager.instance.currentDataInfo.diamonds;	
		PlayerManager.instance.currentDataInfo.modifyDiamond(tmpData.diamond,false,new Vector3());

		if(isBuyFiveLevel)
		{
			AngerManager.instance.newHelpLvUpFive();
			TalkingDataPlugins.OnPurchase("angerFiveLevel",1,-diamondBetween);
			TalkingDataPlugins.OnUse("angerFiveLevel",1);
		}
		else
		{
			TalkingDataPlugins.OnPurchase("angerSafeTime",1,-diamondBetween);
			TalkingDataPlugins.OnUse("angerSafeTime",1);
		}
		AngerManager.instance.buySafeTimeCallBack();
	}

	public void sendBuyAngerTime(int diamond, bool isBuyLevel = false)
	{
		// The flag is read when the reply arrives, so only one pending purchase type is tracked at
		// a time.
		isBuyFiveLevel = isBuyLevel;
		MessageBody mb = getMessage (MessageType.MSG_ID_BUY_ANGER_TIME);
		CSBuyAngerTime cs=new CSBuyAngerTime();
		cs.costDiamond=diamond;
		mb.csBuyAngerTime=cs;
		send(mb);
	}
}
