/*
 * Claims trophy rewards and collects local trophy progress into a batch for upload. addProgress
 * keeps one entry per trophy id in _data and uses _map from id to list index, so repeated updates
 * overwrite the entry instead of appending. sendTrophyProgress sends the whole batch and then
 * clears both collections, as clearProgress does. A collect reply marks the local trophy as
 * collected, sets the diamond total and fires callBack.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;

public class TrophyProxy : Proxy
{
	public const string name = "trophyProxy";
	public System.Action callBack;

	// 存储 trophy Progress数据
	// 为了提高搜索速度，创建哈希表，
	private Dictionary<int, int> _map = new Dictionary<int, int>();
	/// <summary>
	/// The values in _map index this list, so the two collections must always be cleared together.
	/// </summary>
	private List<TrophyInfoFromServer> _data = new List<TrophyInfoFromServer>();
	

	public TrophyProxy() : base()
	{
	}

	protected override string[] getEventTypes()
	{

		string[] types = {
			MessageType.MSG_ID_TROPHY_COLLECT.ToString(), 
			MessageType.MSG_ID_TROPHY_PROGRESS.ToString()};
		return types;
	}
	protected override void receive(EventData eventData)
	{
		
		MessageType msgType = (MessageType)System.Enum.Parse(typeof(MessageType), eventData.type);
		switch (msgType)
        {
            // 领取trophy奖励
            case MessageType.MSG_ID_TROPHY_COLLECT:
				this.trophyCollectFun((MessageBody)eventData.data);
				break;
			// 汇报最新的trophy状态
			case MessageType.MSG_ID_TROPHY_PROGRESS:
				this.trophyProgressFun((MessageBody)eventData.data);
				break;
        }

	}
	
	private void trophyCollectFun(MessageBody data)
	{
		// A failure returns without a prompt, and the local trophy stays uncollected.
		if (data.messageCode != MessageCode.OK)
		{
			return ;
		}
		
		SCTrophyCollect msg = data.scTrophyCollect;
		
		// trophyId is cast directly to TrophyType to find the local trophy.
		TrophyType trophyType = (TrophyType) msg.trophyId;
		TrophyDataInfo trophyDataInfo = TrophyManager.instance.GetTrophyDataInfo(trophyType);
		
		// 改变本地奖杯的数据
		trophyDataInfo.CollectTrophy();
		
		// The gain is clamped at 0 before the total is overwritten: 120 from the server against
		// 100 locally reports 20.
		int dDiamonds = msg.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
		dDiamonds = Mathf.Max(0, dDiamonds);
		if(dDiamonds > 0)
		{
			TalkingDataPlugins.OnReward(dDiamonds, "trophyReward");
		}
		
		PlayerManager.instance.currentDataInfo.modifyDiamond(msg.diamond , false, GameConst.trophyBtnPoint);

		if(callBack != null)
		{
			callBack();
		}
	}
	
	private void trophyProgressFun(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！", null);
			return;
		}
	}
	
	/**
	 * 清除progress数据
	 */
	public void clearProgress()
	{
		// Clearing only one of the two would leave _map pointing at indexes that no longer exist.
		_data.Clear();
		_map.Clear();
	}
	
	/**
	 * 添加
	 */
	public void addProgress(TrophyDataInfo tdi)
	{
		// On an empty batch, the first call for id 5 stores index 0 in _map and appends a new
		// entry; a second call for 5 finds index 0 and overwrites progress, goalComplete and
		// rewardCollect in place.
		int id = (int) tdi.trophyID;
		int dataIndex = -1;
		TrophyInfoFromServer data = null;
		
		if(_map.ContainsKey(id))
		{
			dataIndex = _map[id];
		}
		
		if(dataIndex != -1)
		{
			data = _data[dataIndex];
		}

		if(data == null)
		{
			data = new TrophyInfoFromServer();
			data.trophyId = id;
			_map.Add(id, _data.Count);
			_data.Add(data);
		}

		data.progress = tdi.currentProgress;
		data.goalComplete = tdi.goalsCompleted;
		data.rewardCollect = tdi.goalsCollected;
	}
	
	/**
	 * 发送trophy领奖请求
	 */
	public void sendCollectTrophy(int id, int diamond, int goalCollect, int goalComplete)
	{
		// diamond goes out as rewardDiamond and goalCollect as rewardCollect; trophyCollectFun
		// handles the reply.
		MessageBody messageBody = getMessage(MessageType.MSG_ID_TROPHY_COLLECT);
		CSTrophyCollect msg = new CSTrophyCollect();
		msg.trophyId = id;
		msg.rewardDiamond = diamond;
		msg.rewardCollect = goalCollect;
		msg.goalComplete = goalComplete;
		messageBody.csTrophyCollect = msg;
		this.send(messageBody);
	}
	
	/**
	 * 发送trophy进度
	 */
	public void sendTrophyProgress()
	{
		// An empty batch sends nothing.
		if(_data == null)
		{
			return ;
		}
		if(_data.Count == 0)
		{
			return ;
		}

		MessageBody messageBody = getMessage(MessageType.MSG_ID_TROPHY_PROGRESS);
		CSTrophyProgress msg = new CSTrophyProgress();
		if(msg.trophyInfos == null)
		{
			return ;
		}
		for(int i = 0;i < _data.Count;i++)
		{
			TrophyInfoFromServer data = _data[i];
			msg.trophyInfos.Add(data);
		}
		messageBody.csTrophyProgress = msg;
		this.send(messageBody);
		// Clearing after the send means each entry goes out once, and later updates start a new
		// batch.
		_data.Clear();
		_map.Clear();
	}
}
