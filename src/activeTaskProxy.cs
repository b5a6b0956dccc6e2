/*
 * Batches activity-task progress and claims activity rewards. addProgress keeps one entry per task
 * type in _data, with _map giving its index, and sendActiveTaskProgress sends the batch and clears
 * both. sendActiveTaskCollect snapshots gold and the reward type, flushes pending progress, then
 * requests the reward. The reply handler uses the snapshots to work out the gains and applies the
 * server totals. It then grants weapons, fairy time and shop skills and opens the reward UI.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pritanex.game;
using ProtoBuf;

public class ActiveTaskProxy :Proxy
{
	public const string name="activeTaskProxy";

	/// <summary>
	/// Reward type of the last collect request, read when its reply arrives. Type 1 clears
	/// isRefreshWeChatPic for the reward UI.
	/// </summary>
	int _type;
	/// <summary>
	/// Gold held when the last collect request was sent, used to compute the gold gain in the
	/// reply.
	/// </summary>
	double _gold;

	Dictionary<int,int> _map=new Dictionary<int, int>();
	List<ActiveTaskInfoFromServer> _data=new List<ActiveTaskInfoFromServer>();

	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_ACTIVE_TASK_COLLECT.ToString(),
			MessageType.MSG_ID_ACTIVE_TASK_PROGRESS.ToString()
		};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_ACTIVE_TASK_COLLECT:
			activeTaskCollectFun((MessageBody)eventData.data);
			break;
		case MessageType.MSG_ID_ACTIVE_TASK_PROGRESS:
			activeTaskProgressFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}

	void activeTaskProgressFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
	}

	void activeTaskCollectFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
			return;
		}
		ActiveManager.instance.setCollectStatus(_type);
		SCActiveTaskCollect _data=data.scActiveTaskCollect;
		// The gold gain is the server gold plus Global.goldSyncServer minus the snapshot. For
		// example, 500 from the server, 20 unsynced and a 400 snapshot give 120.
		double goldBetween=_data.gold+Global.goldSyncServer-_gold;


		double diamondBetween=_data.diamond-(int)PlayerManager.instance.currentDataInfo.diamonds;
		double relicsBetween=_data.relics-(double)PlayerManager.instance.currentDataInfo.relics;

		

		if(diamondBetween>0)
		{
			TalkingDataPlugins.OnReward(diamondBetween,"activeTaskReward");
		}
		// A diamond gain of exactly 99 is shown as 100, and the total is raised by 1 to match.
		if(diamondBetween==99f)
		{
			diamondBetween=100f;
			_data.diamond+=1;
		}

        // Gold is set directly to the combined total. Diamonds and relics go through the modify
        // calls with the activity button as the effect origin.
        PlayerManager.instance.currentDataInfo.gold = _data.gold+Global.goldSyncServer; 
		PlayerManager.instance.currentDataInfo.modifyDiamond(_data.diamond,true,GameConst.activeTaskBtnPoint);
		PlayerManager.instance.currentDataInfo.modifyRelics(_data.relics,true,GameConst.activeTaskBtnPoint);
		List<int> weaponIds=_data.weaponIds;
        for(int i=0;i<weaponIds.Count;i++)
        {
        	HeroManager.instance.addWeaponOnce(weaponIds[i]);
        }
        HeroManager.instance.refreshWeaponSetBonus();
        if(_data.fairy == 1)
        {
			FairyManager.instance.SetDoubleFairyTime();         
        }
        if(_data.shopSkillId>0)
        {
        	// Each listed power-up whose skillID equals shopSkillId gets one copy added to the
        	// inventory.
        	PowerUpID[] enumArr = new PowerUpID[] {PowerUpID.GuardianShieldForBig,PowerUpID.ClearSixSkillsCoolDownTime,PowerUpID.BOMBOM,PowerUpID.BonusCash,PowerUpID.HalfMonsterHP,PowerUpID.PowerOfHolding,PowerUpID.GuardianShield};
	        for(int i=0;i<enumArr.Length;i++)
	        {
	        	PowerDataInfo info=PowerUpManager.instance.GetPerkInfo (enumArr[i]);
	        	if(info.skillID == _data.shopSkillId)
	        	{
	        		PowerUpManager.instance.AddPowerUpToInventory (enumArr[i],1);   
	        	}
	        }
        }

		bool isRefreshWeChatPic=true;
		if(_type==1)
			isRefreshWeChatPic=false;
		if(GameControl.refreshWeChatPic!=null)
		{
			GameControl.refreshWeChatPic(2,0);
		}
		UIManager.showRewardUI(goldBetween,diamondBetween,relicsBetween,weaponIds.Count,_data.fairy,_data.shopSkillId,isRefreshWeChatPic);

        GameObject ui = UIManager.getUI("ui/rewardUI/rewardUI");
        if (ui != null)
        {
            RewardUI rewardUi = ui.GetComponent<RewardUI>();
			if (rewardUi != null)
            {
                rewardUi.refreshWeChatPic(2,0);
            }
        }
		
	}

	/// <summary>
	/// Progress is replaced with currentNum rather than summed, so only the latest value per type
	/// is sent.
	/// </summary>
	public void addProgress(ActiveDataInfo adi)
	{
		int type=(int)adi.type;
		int index=-1;
		ActiveTaskInfoFromServer ai=null;
		if(_map.ContainsKey(type))
		{
			index=_map[type];
		}
		if(index!=-1)
		{
			ai=_data[index];
		}
		if(ai==null)
		{
			ai=new ActiveTaskInfoFromServer();
			ai.activeTaskId=type;
			// The new entry's index is the list count before the Add, which is its position once
			// added.
			_map.Add(type,_data.Count);
			_data.Add(ai);
		}
		ai.progress=adi.currentNum;
	}

	public void sendActiveTaskCollect(int rewardType)
	{
		_gold=PlayerManager.instance.currentDataInfo.gold;
		// Pending progress is sent before the collect request. _type is stored here for the reply
		// handler.
		sendActiveTaskProgress();
		_type=rewardType;
		MessageBody mb = getMessage (MessageType.MSG_ID_ACTIVE_TASK_COLLECT);
		CSActiveTaskCollect cs=new CSActiveTaskCollect();
		cs.rewardType=rewardType;
		cs.baseGold=PlayerManager.instance.getNormalEnemyGold();
		cs.baseRelics=ArtifactManager.NextArtifactCost;
		mb.csActiveTaskCollect=cs;
		send(mb);
	}

	public void sendActiveTaskProgress()
	{
		if(_data==null)
		{
			return;
		}
		if(_data.Count==0)
		{
			return;
		}
		MessageBody mb = getMessage (MessageType.MSG_ID_ACTIVE_TASK_PROGRESS);
		CSActiveTaskProgress cs=new CSActiveTaskProgress();
		if(cs.activeTaskInfos==null)
		{
			return;
		}
		for(int i=0;i<_data.Count;i++)
		{
			cs.activeTaskInfos.Add(_data[i]);
		}
		mb.csActiveTaskProgress=cs;
		send(mb);
		// Both are cleared together so the indexes in _map stay in step with _data for the next
		// batch.
		_data.Clear();
		_map.Clear();
	}
}
