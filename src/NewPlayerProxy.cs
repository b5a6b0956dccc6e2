/*
 * Collects new-player progress ids without duplicates and sends them in one message, along with
 * the sum of their configured diamond rewards. The reply sets the diamond count to the server's
 * total.
 */
using System;
using System.Collections.Generic;
using gameRes;
using pritanex.game;

public class NewPlayerProxy : Proxy  {
	public const string name = "newPlayerProxy";
	private List<int> _data=new List<int>();

	public NewPlayerProxy ()
	{

	}

	protected override string[] getEventTypes(){
		
		string[] str={MessageType.MSG_ID_NEW_PLAYER_PROGRESS.ToString()};
		return str;
	}
	
	protected override void receive(EventData eventData){  
		MessageType msgType = (MessageType)Enum.Parse (typeof(MessageType), eventData.type);
		switch (msgType) {			
			
		case MessageType.MSG_ID_NEW_PLAYER_PROGRESS:
			newPlayerProgressFun(eventData.data as MessageBody);
			break;
		}
	}
	
	private void newPlayerProgressFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		SCNewPlayerProgress scData=data.scNewPlayerProgress;

		PlayerManager.instance.currentDataInfo.modifyDiamond (scData.diamond);
		
	}

	public void addProgress(int id){
		// IndexOf returns -1 only when the id is absent, so each id is queued at most once.
		if(_data.IndexOf(id)==-1){
			_data.Add(id);
		}
	}

	public void sendNewPlayerProgress(){
		int times=0;
		MessageBody msg = getMessage(MessageType.MSG_ID_NEW_PLAYER_PROGRESS);
		CSNewPlayerProgress data = new CSNewPlayerProgress();
		for(int i=0;i<_data.Count;i++){
			// An id with no config entry adds no diamonds but is still sent. Ids worth 10 and 20
			// plus one unknown id give addDiamond 30.
			NewPlayerInfo model=GameConfig.getModel<NewPlayerInfo>(_data[i]);
			if(model!=null){
				times+=model.diamond;
			}
			data.ids.Add(_data[i]);
		}
		data.addDiamond=times;
		msg.csNewPlayerProgress = data;
		send(msg);
		// Cleared after sending, so the next batch starts empty.
		_data.Clear();
	}
}
