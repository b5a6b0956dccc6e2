/*
 * Sends a new-game request and, on a successful reply, applies the server's diamond total and
 * prestiges. isDiamond is stored at send time and read on the reply. It chooses whether prestige
 * uses the current max stage or stage 0.
 */
using UnityEngine;
using pritanex.game;
using System;

public class NewGameProxy : Proxy {
	public const string name="newGameProxy";
	//是否是钻石重生
	private bool isDiamond=false;

	public NewGameProxy(){
	}

	protected override string[] getEventTypes(){
		string[] str={MessageType.MSG_ID_NEW_GAME.ToString()};
		return str;
	}

	protected override void receive(EventData eventData){  
		MessageType msgType = (MessageType)Enum.Parse (typeof(MessageType), eventData.type);
		switch (msgType) {

		case MessageType.MSG_ID_NEW_GAME:
			newGameFun(eventData.data as MessageBody);
			break;
		}
	}

	private void newGameFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		SCNewGame scData=data.scNewGame;
		// A state of 0 shows an account prompt and skips both the diamond update and the prestige.
		if(scData.state==0){
			PromptTextEffect.ShowPrompt("账号异常，请重新登录！");
			return;
		}
		PlayerManager.instance.currentDataInfo.modifyDiamond (scData.diamond);
		if(isDiamond){
			GameControl.DoPrestige(BattleManager.instance.maxStage);
		}else{
			GameControl.DoPrestige(0);
		}
	}


	public void sendNewGame(bool value=false){
		isDiamond=value;
		MessageBody msg = getMessage(MessageType.MSG_ID_NEW_GAME);
		CSNewGame data = new CSNewGame(); 
		if(isDiamond){
			// The diamond path logs a fixed purchase of 1000 and reports relics plus the prestige
			// count for the max stage. Otherwise the count for stage 0 is added instead.
			TalkingDataPlugins.OnPurchase("NewGameConstDiamond",1,1000d);
			data.artifactCount=(double)PlayerManager.instance.currentDataInfo.relics+GameControl.GetPrestigeRelicCount(BattleManager.instance.maxStage);
		}else{
			data.artifactCount=(double)PlayerManager.instance.currentDataInfo.relics+GameControl.GetPrestigeRelicCount(0);
		}
		data.isDiamond=isDiamond;
		msg.csNewGame = data;
		send(msg);
	}
}
