/*
 * Batches level-up entries queued by addLevelUp and sends them in one MSG_ID_LEVEL_UP message with
 * the local gold, diamond and relic totals, then empties the queue. Also sends hero-revival
 * requests. On a relive reply it applies the server's diamond total, respawns the hero and
 * refreshes the menu list.
 */
using System;
using System.Collections.Generic;
using pritanex.game;

public class LevelUpProxy : Proxy
{
	public const string name = "levelUpProxy";
	private List<LevelUp> list = new List<LevelUp>();

	public LevelUpProxy ()
	{
	}

	protected override string[] getEventTypes()
	{
		string[] str = { MessageType.MSG_ID_LEVEL_UP.ToString () ,MessageType.MSG_ID_RELIVE.ToString()};
		return str;
	}
	
	protected override void receive(EventData eventData)
	{  
		MessageType msgType = (MessageType)Enum.Parse(typeof(MessageType), eventData.type);
		switch (msgType)
		{

		case MessageType.MSG_ID_LEVEL_UP:
			levelUpFun(eventData.data as MessageBody);
			break;
		case MessageType.MSG_ID_RELIVE:
			relive(eventData.data as MessageBody);
			break;
		default:
			break;
		}
	}

	private void relive(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		SCRelive scData = data.scRelive;
		// The reply carries the new diamond total, so the difference must be taken before
		// modifyDiamond. With 500 held and 450 returned, diamond is -50 and a purchase of 50 is
		// logged.
		int diamond=scData.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
		if(diamond<0){
			TalkingDataPlugins.OnPurchase("reliveHero",1,-diamond);
		}
		PlayerManager.instance.currentDataInfo.modifyDiamond (scData.diamond);
		HeroManager.instance.respawnHero(scData.heroId);
		if(menuUI.refreshListHandler!=null){
			menuUI.refreshListHandler();
		}
	}

	private void levelUpFun(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
	}

	public void addLevelUp(ModelType modelType,int id,int level,double amount=0){
		LevelUp data = new LevelUp ();
		data.modelType = modelType;
		data.level = level;
		data.id = id;
		data.amount = amount;
		list.Add (data);
	}

	public void sendLevelUp() {
		if(list==null){
			return;
		}
		// An empty queue sends nothing, so repeated calls with no new entries produce no traffic.
		if(list.Count<=0){
			return;
		}
		MessageBody msg = getMessage(MessageType.MSG_ID_LEVEL_UP);
		CSLevelUp data = new CSLevelUp();
		if(data.levelUps==null){
			return;
		}
		// Entries are copied into the message's own list, so clearing the queue after send leaves
		// the outgoing data intact.
		for(int i=0;i<list.Count;i++){
			data.levelUps.Add(list[i]);
		}
		data.gold=PlayerManager.instance.currentDataInfo.gold;
		data.diamond=(int)PlayerManager.instance.currentDataInfo.diamonds;
		data.artifact=(double)PlayerManager.instance.currentDataInfo.relics;
		msg.csLevelUp = data;

		send(msg);
		// The queue is cleared only after send, so an entry is not sent twice. goldSyncServer is
		// then zeroed and persisted.
		list.Clear();
		Global.goldSyncServer=0;
		GameSetManager.saveGoldSyncServer();
	}

	public void sendRelive(int id,int diamond) {
		MessageBody msg = getMessage(MessageType.MSG_ID_RELIVE);
		CSRelive data = new CSRelive();
		data.heroId = id;
		data.consumeDiamond=diamond;
		msg.csRelive = data;
		send(msg);
	}
}
