/*
 * Handles the player-deletion round trip. sendDeletePlayerID posts the stored server id. An OK
 * reply opens the white screen and hooks showCreateUI to its callBack. That handler shows the
 * create-player UI and points LoginProxy.loginCallBack at loading, so the next successful login
 * clears all UI and loads the main scene.
 */
using UnityEngine;
using pritanex.game;
using System;

public class DeletePlayerProxy : Proxy {
	public const string name="DeletePlayerProxy";
	public DeletePlayerProxy(){
	}

	protected override string[] getEventTypes(){
		string[] str={MessageType.MSG_ID_DELETE_PLAYER_ID.ToString()};
		return str;
	}

	protected override void receive(EventData eventData){  
		MessageType msgType = (MessageType)Enum.Parse (typeof(MessageType), eventData.type);
		MessageType tmp = msgType;
		switch (tmp) {
		case MessageType.MSG_ID_DELETE_PLAYER_ID:
			deleteFun(eventData.data as MessageBody);
		break;
		}
	}

	private void deleteFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			return;
		}
		UIManager.showUI("ui/createUI/whiteScreenUI");
		GameObject ui=UIManager.getUI("ui/createUI/whiteScreenUI");
		WhiteScreenUI script=ui.GetComponent<WhiteScreenUI>();
		// This uses +=, so each OK reply appends another handler to the same screen's callback
		// instead of replacing it.
		script.callBack+=showCreateUI;
	}

	private void showCreateUI(){
		HeroManager.instance.stopAllHeroAttak ();
		LoginProxy proxy=NetManager.getProxyByName(LoginProxy.name) as LoginProxy;
		// The assignment replaces any earlier login callback. LoginProxy.loginFun invokes it only
		// after the new player's state has been stored.
		proxy.loginCallBack =loading;
		UIManager.showUI("ui/createUI/createPlayerUI");
	}

	private void loading(){
        UIManager.removeAll(null);
		Global.nextSceneName="mainScene";
        UIManager.showUI("ui/loadingUI");
    }
    
    public void sendDeletePlayerID(){
	
		MessageBody msg = getMessage(MessageType.MSG_ID_DELETE_PLAYER_ID);
		CSDeletePlayerID data = new CSDeletePlayerID();
		data.id=GameControl.playerServerId;
		msg.csDeletePlayerID = data;
		send(msg);
	}
}
