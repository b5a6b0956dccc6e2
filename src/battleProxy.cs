/*
 * Reports stage progress to the server. sendBattleStage copies the stage, wave kills, gold,
 * diamonds, relics and any killed hero with its respawn time into a request. It then resets the
 * killed-hero marker and the pending gold sync counter. The reply handler only checks the response
 * code.
 */
using UnityEngine;
using System;
using pritanex.game;
using ProtoBuf;

public class BattleProxy :Proxy
{
	public const string name="battleProxy";

	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_PassStage.ToString()};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_PassStage:
			battleFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}

	void battleFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
	}

	public void sendBattleStage()
	{
		MessageBody mb = getMessage (MessageType.MSG_ID_PassStage);
		CSPassStage cs = new CSPassStage ();
		cs.stage=(int)BattleManager.instance.currentStage;

		cs.gold=PlayerManager.instance.currentDataInfo.gold;
		cs.diamond=(int)PlayerManager.instance.currentDataInfo.diamonds;
		cs.artifact=(double)PlayerManager.instance.currentDataInfo.relics;
		cs.killedHeroId=BattleManager.instance.killHeroId;
		cs.subStage=(int)BattleManager.instance.killsInWave;
		// A killedHeroId of -1 means no hero was killed, so the respawn time is 0. Otherwise the
		// hero's respawnTime is converted with GameControl.ConvertDateTimeInt.
		if(cs.killedHeroId==-1)
		{
			cs.respawnTime=0;
		}
		else
		{
			HeroDataInfo tmp=HeroManager.instance.heroDataInfos[cs.killedHeroId];
			cs.respawnTime=Convert.ToInt32(GameControl.ConvertDateTimeInt (tmp.respawnTime));
		}
		// Reset after copying so the same kill is not reported in the next request.
		BattleManager.instance.killHeroId=-1;

		mb.csPassStage=cs;
		send(mb);
        //gold请求重置
        Global.goldSyncServer = 0;
		// The cleared gold sync counter is saved right after the request has carried the current
		// gold.
		GameSetManager.saveGoldSyncServer ();
	}
}
