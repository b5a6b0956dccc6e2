/*
 * Handles version-check, login, create-player and daily login-reward messages. Replies copy server
 * data into global state: session key, server time, current player, shop settings, daily quests
 * and account binding. Hooks such as loginCallBack or resetLoginDelegate then let other code
 * continue. On a NORMAL version status the loading screen moves to its network step. STOP and
 * UPDATE show a message box whose button quits the app.
 */
using UnityEngine;
using pritanex.game;
using System.Text;
using System;

public class LoginProxy : Proxy {

	public const string name="loginProxy";
	/// <summary>
	/// Set by login and create-player replies. loginRewardFun writes to it, so it must be set
	/// before a reward reply arrives.
	/// </summary>
	public Player currentPlayer;
	/// <summary>
	/// Invoked at the end of a successful login and not cleared afterward. DeletePlayerProxy sets
	/// it to reload the main scene.
	/// </summary>
	public Action loginCallBack;
	/// <summary>
	/// Sent as the name by sendCreatePlayer, so callers fill it before that call.
	/// </summary>
	public string playerName=string.Empty;

	public LoginProxy(){
	}

	protected override string[] getEventTypes(){
		string[] str={MessageType.MSG_ID_LOGIN.ToString(),MessageType.MSG_ID_CREATE_PLAYER.ToString(),MessageType.MSG_ID_LOGIN_REWARD.ToString(),MessageType.MSG_ID_CHECK_VERSION.ToString()};
		return str;
	}

	protected override void receive(EventData eventData){  
		MessageType msgType = (MessageType)Enum.Parse (typeof(MessageType), eventData.type);
		switch (msgType) {
		case MessageType.MSG_ID_LOGIN:
			loginFun(eventData.data as MessageBody);
		break;
		
		case MessageType.MSG_ID_CREATE_PLAYER:
			createPlayerFun(eventData.data as MessageBody);
		break;
		
		case MessageType.MSG_ID_LOGIN_REWARD:
		{
			loginRewardFun(eventData.data as MessageBody);
		}
		break;
		case MessageType.MSG_ID_CHECK_VERSION:
			checkVersionFun(eventData.data as MessageBody);
		break;
		}
	}

	private void checkVersionFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			return;
		}
		SCCheckVersion scData=data.scCheckVersion;
		if(scData.versionStatus==VersionStatus.STOP){
			UIManager.showMessageBox("提示信息","服务器暂停，请稍后在尝试登录！",new System.Action<object>(exit),null,false,true);
		}else if(scData.versionStatus==VersionStatus.UPDATE){
			string url=scData.clientUrl;
			UIManager.showMessageBox("提示信息","请点击“确定”，前往更新应用程序版本！",new System.Action<object>(openUrl),url,false,true);
		}else if(scData.versionStatus==VersionStatus.NORMAL){
			// Marks the check as passed. sendCheckVersion clears it before each request.
			GameControl.checkVersion=true;
			GameObject noticeUI=UIManager.getUI("ui/noticeUI/noticeUI");
			// If a notice window is open, moving the loading screen is deferred to the notice's
			// closeAction, so it happens only once the notice closes. Otherwise it happens at
			// once.
			if(noticeUI!=null){
				NoticeUI script=noticeUI.GetComponent<NoticeUI>();
				script.closeAction=()=>{
					changeLoadingUIStats();
				};	
			}else{
				changeLoadingUIStats();
			}
		}
	}

	private void changeLoadingUIStats(){
		GameObject loadingUI=UIManager.getUI("ui/loadingUI");
		if(loadingUI!=null){
			LoadingUI script=loadingUI.GetComponent<LoadingUI>();
			script.changeStats(LoadingUI.LoadingChangeStats.connectNet);
		}
	}

	private void loginRewardFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			return;
		}
		SCLoginReward scData=data.scLoginReward;
		if(scData.diamondSpecified){
			// Diamond is a new total, so the gain is the difference from the local count, taken
			// before it is overwritten. With 80 held and 130 returned, a reward of 50 is logged. A
			// drop logs nothing.
			int diamond=scData.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
			if(diamond>0){
				
				TalkingDataPlugins.OnReward(diamond,"loginReward");
			}
			PlayerManager.instance.currentDataInfo.modifyDiamond (scData.diamond);
		}
		if(scData.reliceSpecified){
			PlayerManager.instance.currentDataInfo.modifyRelics(scData.relice);
		}
		if(scData.heroLevels!=null && scData.heroLevels.Count>0){
			HeroManager.instance.refreshHeroWeapon(scData.heroLevels);
			HeroManager.instance.refreshWeaponSetBonus();
		}
		// Records the claim time locally, then notifies any listener.
		currentPlayer.lastLoginRewardTime = GameControl.currentTime();
		if(ActionManager.updateLoginReward!=null){
			ActionManager.updateLoginReward();
		}
	}

	private void createPlayerFun(MessageBody data){
		if(data.messageCode!=MessageCode.OK){
			return;
		}
		UIManager.removeUI("ui/createUI/createPlayerUI");
		GameControl.isFirstPlayer=true;
		Global.sessionExpire=false;
		
		GameSetManager.clearAll();
		GameControl.sessionKey=data.sessionKey;
		SCCreatePlayer scData=data.scCreatePlayer;
		currentPlayer=scData.player;
		EverydayTaskProxy everydayTaskProxy=NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
		if(scData.dailyQuest!=null){
			everydayTaskProxy.datas=scData.dailyQuest;
		}
		if(scData.lastFlushDailyTimeSpecified){
			everydayTaskProxy.lastFlushTime=scData.lastFlushDailyTime;
		}
		TalkingDataPlugins.setAccount(currentPlayer.playerId.ToString(),currentPlayer.playerName,currentPlayer.newGameCount);
		GameControl.clearOfflineTime();
		GameControl.playerServerId=currentPlayer.playerId;
		GameControl.gameCenterAccount=string.Empty;
		GameSetManager.killInWave=0;
		GameSetManager.saveValue();
		Global.goldSyncServer=0;
		GameSetManager.saveGoldSyncServer();
		// Binds the platform account only when one is known and switchAccoutNum is below 1.
		if(GameCenterHelper.account!=string.Empty && GameCenterHelper.switchAccoutNum<1){
			BindAccountProxy proxy=NetManager.getProxyByName("bindAccountProxy") as BindAccountProxy;
			proxy.sendBindAccount(GameCenterHelper.account);
		}
		LocalNotificationsManager.send();	

		// Create-player replies end with resetLoginDelegate rather than loginCallBack.
		if (GameControl.resetLoginDelegate != null)
		{
			GameControl.resetLoginDelegate();
		}
	}

	private void loginFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK){
			return;
		}
		GameControl.sessionKey=data.sessionKey;
		SCLogin scData=data.scLogin;
		GameControl.serverTime=scData.serverTime;
		// The server time is paired with the local realtime clock read at the moment the reply is
		// handled.
		GameControl.startServerTime=Time.realtimeSinceStartup;
		Global.sessionExpire=false;
		ShopManager.isShow=scData.isShow;
		ShopManager.isShowVersion=scData.isShowVersion;
		EverydayTaskProxy everydayTaskProxy=NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
		if(scData.dailyQuest!=null){
			everydayTaskProxy.datas=scData.dailyQuest;
		}
		if(scData.lastFlushDailyTimeSpecified){
			everydayTaskProxy.lastFlushTime=scData.lastFlushDailyTime;
		}
		// For a new player, the reply's player is replaced with an empty Player whose id is 1, and
		// isCreatePlayer is set. The analytics, shop and account calls below then use this
		// placeholder.
		if(scData.isNewPlayer){
			GameControl.isShowMovie=true;
			if(GameControl.isShowMovie){
				Debug.Log("播放视频");
				GameControl.isShowMovie=false;
			}
			GameControl.isCreatePlayer=true;
			scData.player=new Player();
			scData.player.playerId=1;
			Global.goldSyncServer=0;
		}else{
			GameControl.isCreatePlayer=false;	
		}
		TalkingDataPlugins.setAccount(scData.player.playerId.ToString(),scData.player.playerName,scData.player.newGameCount);
		currentPlayer=scData.player;

		ShopManager.setTotalPaymentRewardList(currentPlayer.totalPaymengRewardIds);
		ShopManager.setVipDay(currentPlayer.vipDay);
		ShopManager.setLastReciveVipTime(currentPlayer.lastReciveVipTime);
		ShopManager.resetProduct(currentPlayer.productIds);
		GameControl.playerServerId=scData.player.playerId;
		if(scData.player.account==null){
			GameControl.gameCenterAccount=string.Empty;		
		}else{
			GameControl.gameCenterAccount=scData.player.account;
		}
		// isFirstPlayer is only raised here, not reset to false. A player at level 20 or below
		// with no new games qualifies, for example level 15 with newGameCount 0.
		if(currentPlayer.level<=20 && currentPlayer.newGameCount==0){
			GameControl.isFirstPlayer=true;
		}

		GameSetManager.saveValue();
		LocalNotificationsManager.send();	
		if(scData.player.phd!=null){
			StatisticsManager.setPlayerHistroyData(scData.player.phd);
		}
		UIManager.removeUI("ui/resetLoading2");

		logPlayer(currentPlayer);

		// Runs last, after all player and shop state is stored, so the callback sees the new
		// player.
		if (loginCallBack != null)
		{
			loginCallBack();
		}
	}

	private void exit(object tmp){
		Application.Quit();
	}
	private void openUrl(object url){
		var link=url as string;
		Application.OpenURL(link);
		Application.Quit();
	}

	private void logPlayer(Player player){
		StringBuilder sb = new StringBuilder();
		sb.Append("name:");
		sb.Append(player.playerName);
		sb.Append("\n id:");
		sb.Append(player.playerId);
		sb.Append("\n currentStage:");
		sb.Append(player.currentStage);
		sb.Append("\n account:");
		sb.Append(player.account);
		sb.Append("\n diamond:");
		sb.Append(player.diamond);
		sb.Append("\n gold:");
		sb.Append(player.gold);
		sb.Append("\n level:");
		sb.Append(player.level);
		sb.Append("\n maxStage:");
		sb.Append(player.maxStage);
		
		Debug.Log(sb.ToString());
	}
	/// <summary>
	/// platformUid defaults to an empty string, the same default sendCreatePlayer uses.
	/// </summary>
	public void sendLogin(string platformUid = ""){
		
		MessageBody msg = getMessage(MessageType.MSG_ID_LOGIN);
		CSLogin data = new CSLogin();
		data.platformType = GameControl.currentPlatform;
		data.deviceType=SystemInfo.deviceModel;
		data.platformUid = platformUid;
		msg.csLogin = data;
		send(msg);	
	}

	public void sendCreatePlayer(string platformUid = "")
	{

		MessageBody msg = getMessage(MessageType.MSG_ID_CREATE_PLAYER);
		CSCreatePlayer data = new CSCreatePlayer();
		data.playerName = playerName;
		data.deviceType=SystemInfo.deviceModel;
		data.platformType = GameControl.currentPlatform;
		data.platformUid = platformUid;
		// The IDFA is read only on iPhone builds. Other platforms leave the field unset.
		if(Application.platform==RuntimePlatform.IPhonePlayer){
			data.idfa=PluginHelper.instance.getIDFAString();
			Debug.Log(data.idfa);
		}
		msg.csCreatePlayer = data;
		send(msg);
	}

	public void sendGetLoginReward(double gold,double relice){
		// Gold is added locally first and the new total is sent. 100 held plus a 50 reward sends
		// 150. relice is sent as the reward amount itself.
		PlayerManager.instance.currentDataInfo.gold+=gold;
		MessageBody msg = getMessage(MessageType.MSG_ID_LOGIN_REWARD);
		CSLoginReward data = new CSLoginReward();
		data.gold = PlayerManager.instance.currentDataInfo.gold;
		data.relice = relice;
		msg.csLoginReward = data;

		send(msg);
	}

	public void sendCheckVersion(){
	
		// Cleared before sending, so checkVersion stays false until a NORMAL reply arrives.
		GameControl.checkVersion=false;
		MessageBody msg = getMessage(MessageType.MSG_ID_CHECK_VERSION);
		CSCheckVersion data = new CSCheckVersion();
		data.platformType = GameControl.currentPlatform;
		Debug.Log("checkVersion:"+GameControl.versionCode);
		data.version=GameControl.versionCode;
		msg.csCheckVersion = data;
		send(msg);
	}
}
