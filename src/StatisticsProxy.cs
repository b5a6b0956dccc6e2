/*
 * Sends player-name changes and history data to the server and handles the replies. A successful
 * rename sets the diamond total and the name from the reply and then fires
 * ActionManager.changePlayerNameReturnEvent; the history reply is only checked for an error code.
 */
using UnityEngine;
using pritanex.game;

public class StatisticsProxy : Proxy
{
	public const string name = "StatisticsProxy";

    public StatisticsProxy() : base()
	{
	}

	protected override string[] getEventTypes()
	{

        string[] types = {MessageType.MSG_ID_CHANGE_PLAYER_NAME.ToString(),
            MessageType.MSG_ID_UPDATE_HISTORY_DATA.ToString()};
        return types;
	}
	protected override void receive(EventData eventData)
	{
		
		MessageType msgType = (MessageType)System.Enum.Parse(typeof(MessageType), eventData.type);
		switch (msgType)
		{
            case MessageType.MSG_ID_CHANGE_PLAYER_NAME:
                this.changePlayerNameFun((MessageBody)eventData.data);
                break;
            case MessageType.MSG_ID_UPDATE_HISTORY_DATA:
                this.updateHistroyFun((MessageBody)eventData.data);
                break;
		}

	}

    private void changePlayerNameFun(MessageBody data)
    {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
        // msg.diamond is a total, as in the other proxies, so the local count matches the server
        // before the name changes and listeners run.
        SCChangePlayerName msg = data.scChangePlayerName;
        PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond, false, new Vector3());
        PlayerManager.instance.currentDataInfo.modifyName(msg.newPlayerName);
        if (ActionManager.changePlayerNameReturnEvent != null)
            ActionManager.changePlayerNameReturnEvent();
    }
    /// <summary>
    /// Success needs no local change; only a failure shows the prompt.
    /// </summary>
    private void updateHistroyFun(MessageBody data)
    {
        if (data.messageCode != MessageCode.OK)
        {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
            return;
        }
    }

    /// <summary>
    /// Sends the requested name; the local name changes only when the reply's newPlayerName
    /// arrives.
    /// </summary>
    public void sendChangePlayerName(string name)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_CHANGE_PLAYER_NAME);
        CSChangePlayerName msg = new CSChangePlayerName();
        msg.playerName = name;
        messageBody.csChangePlayerName = msg;
        this.send(messageBody);
    }

    /// <summary>
    /// phd is attached as given, with no local bookkeeping.
    /// </summary>
    public void sendUpdateHistroy(PlayerHistoryData phd)
    {
        MessageBody messageBody = getMessage(MessageType.MSG_ID_UPDATE_HISTORY_DATA);
        CSUpdateHistory msg = new CSUpdateHistory();
        msg.playerHistoryData = phd;
        
        messageBody.csUpdateHistory = msg;
        this.send(messageBody);
    }
}
