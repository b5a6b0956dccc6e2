/*
 * Sells an artifact for diamonds. sendSell remembers the id and sends it with the diamond cost. On
 * an OK reply the remembered artifact is salvaged and any diamond decrease is logged as a
 * purchase. The server's diamond and relic totals are then applied with effects at the artifact
 * spawn point.
 */
using UnityEngine;
using System;
using pritanex.game;
using ProtoBuf;

public class ArtifactProxy :Proxy
{
	public const string name="artifactProxy";

	/// <summary>
	/// Id from the last sell request, read when the reply arrives; only one sale is tracked at a
	/// time.
	/// </summary>
	private int id = 0;

	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_SELL_ARTIFACT.ToString()};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_SELL_ARTIFACT:
			sellFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}

	void sellFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}

		// Salvage happens only after the server accepts, so an error reply leaves the artifact in
		// place.
		ArtifactManager.Salvage(this.id);

		SCSellArtifact tmp=data.scSellArtifact;
		// A negative difference between the server total and the current balance is the diamond
		// cost of the sale.
		int diamondBetween=tmp.diamond-(int)PlayerManager.instance.currentDataInfo.diamonds;	
		if(diamondBetween<0)
		{
			TalkingDataPlugins.OnPurchase("sellArtifact",1,-diamondBetween);
		}
		PlayerManager.instance.currentDataInfo.modifyDiamond(tmp.diamond,true,GameConst.artifactSpawnPoint);
		PlayerManager.instance.currentDataInfo.modifyRelics(tmp.artifactCount,true,GameConst.artifactSpawnPoint);
	}

	public void sendSell(int id,int diamond)
	{
		this.id = id;
		MessageBody mb = getMessage (MessageType.MSG_ID_SELL_ARTIFACT);
		CSSellArtifact cs=new CSSellArtifact();
		cs.id=id;
		cs.consumeDiamond=diamond;
		mb.csSellArtifact=cs;
		send(mb);
	}
}
