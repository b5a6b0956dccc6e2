/*
 * Tracks daily quests and their rewards. The flush reply replaces the quest list and stamps
 * lastFlushTime, which drives the 24-hour free-refresh countdown in getTime and canFreeFlush.
 * addProgress raises local progress and queues the quest on NetManager.csDailyQuest for a later
 * sync. sendOverEverydayTask claims a quest, and getRewardFun applies the returned weapons,
 * diamonds, gold and relics, builds fly-in icons for each gain and shows them in the reward effect
 * UI. refreshCallBack and getRewardCallBack let the UI react after the list or the rewards change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using pritanex.game;
using ProtoBuf;

public class EverydayTaskProxy :Proxy
{
	// 每日任务Proxy
	public const string name="everydayTaskProxy";

	public Action refreshCallBack;
	public Action getRewardCallBack;

	public int lastFlushTime;
	public List<DailyQuest> datas;


	/// <summary>
	/// Returns the seconds left until the next free refresh: 86400 minus the time since
	/// lastFlushTime, floored at 0. For example, a flush 3600 seconds ago gives 82800.
	/// </summary>
	public int getTime()
	{
		int flushDelayTime = GameControl.currentTime();
		flushDelayTime-=lastFlushTime;
		flushDelayTime=24*60*60-flushDelayTime;
		if(flushDelayTime<0)
		{
			return 0;
		}
		return flushDelayTime;
	}

	/// <summary>
	/// True only once the countdown from getTime has reached 0.
	/// </summary>
	public bool canFreeFlush()
	{
		int tmpTime=getTime();
		if(tmpTime>0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// True when some unfinished quest's progress has reached the count in its ResDailyQuest
	/// config. Finished quests are skipped, and a null list gives false.
	/// </summary>
	public bool canGetReward()
	{
		if(datas==null)
			return false;

		for(int i=0;i<datas.Count;i++)
		{
			if(datas[i].isOver)
			{
				continue;
			}
			gameRes.ResDailyQuest tmp=GameConfig.getModel<gameRes.ResDailyQuest>(datas[i].questId);
			if(datas[i].progress>=tmp.count)
			{
				return true;
			}
		}
		return false;
	}

	#region override
	protected override string[] getEventTypes()
	{
		string[] eventTypes=new string[]{MessageType.MSG_ID_OVER_DAILYQUEST.ToString(),
			MessageType.MSG_ID_FLUSH_DAILYQUEST.ToString()
		};
		return eventTypes;
	} 

	protected override void receive(EventData eventData)
	{
		MessageType type=(MessageType)Enum.Parse(typeof(MessageType),eventData.type);
		switch(type)
		{
		case MessageType.MSG_ID_OVER_DAILYQUEST:
			getRewardFun((MessageBody)eventData.data);
			break;
		case MessageType.MSG_ID_FLUSH_DAILYQUEST:
			refreshFun((MessageBody)eventData.data);
			break;
		default:break;
		}
	}
	#endregion

	/// <summary>
	/// Linear search by questId that returns null when nothing matches. datas must already have
	/// been set by a flush reply.
	/// </summary>
	DailyQuest getDataById(int taskId)
	{
		DailyQuest quest;
		for(int i=0;i<datas.Count;i++)
		{
			quest=datas[i];
			if(quest.questId==taskId)
			{
				return quest;
			}
		}
		return null;
	}

	void getRewardFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			return;
		}
		SCOverDailyQuest tmp=data.scOverDailyQuest;
		DailyQuest quest=getDataById(tmp.questId);
		// Marking the quest finished makes canGetReward and addProgress skip it from now on.
		quest.isOver=true;
		List<RewardIconEffectData> listReward;
		if(tmp.heroLevels!=null)
		{
			listReward=HeroManager.instance.getWeaponByReward(tmp.heroLevels);
			int refreshDps=HeroManager.instance.refreshHeroWeapon(tmp.heroLevels);
			HeroManager.instance.refreshWeaponSetBonus();
		}
		else
		{
			listReward=new List<RewardIconEffectData>();
		}

		RewardIconEffectData rFlyData;
		if(tmp.diamondSpecified)
		{
			// The reply carries the new diamond total, not a delta, so the gain is taken against
			// the balance before it is overwritten. For example, a total of 120 after holding 100
			// gives a gain of 20 and one icon showing 20.
			double between=tmp.diamond-(int)PlayerManager.instance.currentDataInfo.diamonds;
			PlayerManager.instance.currentDataInfo.modifyDiamond(Convert.ToInt32(tmp.diamond),false,new Vector3());
			if(between>0)
			{
				rFlyData=new RewardIconEffectData();
				rFlyData.iconType=rewardIconType.diamondIcon;
				rFlyData.moneyNum=1;
				rFlyData.meanShowNum=between;
				listReward.Add(rFlyData);
				TalkingDataPlugins.OnReward(between,"DailyQuestRewardDiamond");
			}
			else if(between<0)
			{
				TalkingDataPlugins.OnPurchase("DailyQuestCostDiamond",1,-between);
			}
		}

		// Gold is added as an amount, unlike diamonds and relics, which arrive as totals.
		if(tmp.goldSpecified)
		{
            double between = tmp.gold;
			PlayerManager.instance.currentDataInfo.AddGold (tmp.gold);
            rFlyData=new RewardIconEffectData();
            rFlyData.iconType = rewardIconType.goldIcon;

            // Amounts under 5 fly as one icon showing the whole amount. Larger amounts fly as five
            // icons, each showing a fifth; for example, 50 gold shows five icons of 10.
            if (between / 5 < 1) {
                rFlyData.moneyNum = 1;
                rFlyData.meanShowNum = between;
            }
            else
            {
                rFlyData.moneyNum = 5;
                rFlyData.meanShowNum = between / 5;
            }
			listReward.Add(rFlyData);
		}
        
		if(tmp.taoSpecified)
		{
			// Relics arrive as a new total like diamonds. A shown gain below 1 is raised to 1,
			// which affects only the display.
			double between=tmp.tao-(double)PlayerManager.instance.currentDataInfo.relics;
			PlayerManager.instance.currentDataInfo.modifyRelics(tmp.tao,false,new Vector3());
			rFlyData=new RewardIconEffectData();
			rFlyData.iconType=rewardIconType.relicsIcon;
			if (between/5 < 1)
			{
				rFlyData.moneyNum = 1;
				if (between < 1)
				{
					between = 1;
				}
                rFlyData.meanShowNum = between;
			}
			else
			{
				rFlyData.moneyNum = 5;
				rFlyData.meanShowNum = between/5;
			}
			listReward.Add(rFlyData);
		}
		// The callback runs before the reward UI opens, even when no icons were collected.
		if (getRewardCallBack != null)
		{
			getRewardCallBack();
		}
		
		// The effect UI opens only if at least one icon was added. Its component is set only when
		// getUI returns an object.
		if (listReward.Count>0 )
		{
			UIManager.showUI("ui/payBagUI/rewardIconEffectUI");
			GameObject ui = UIManager.getUI("ui/payBagUI/rewardIconEffectUI");
			if (ui != null)
			{
	            RewardIconEffectUI rUI = ui.GetComponent<RewardIconEffectUI>(); 
	            rUI.setData(listReward,"skillGiftBag");
			}
		}

	}

	void refreshFun(MessageBody data)
	{
		if(data.messageCode!=MessageCode.OK)
		{
			return;
		}
		SCFlushDailyQuest tmp=data.scFlushDailyQuest;
		// canFreeFlush is checked before lastFlushTime is restamped below, so it reflects the
		// state before this refresh.
		bool isFree=canFreeFlush();
		if(!isFree)
		{
			// A paid refresh takes 100 diamonds locally by setting the balance to the current
			// amount minus 100.
			PlayerManager.instance.currentDataInfo.modifyDiamond((int)PlayerManager.instance.currentDataInfo.diamonds-100,false,new Vector3());
			TalkingDataPlugins.OnPurchase("flushDailyQuestDiamond",1,100);
		}

		datas=tmp.quests;
		lastFlushTime=GameControl.currentTime();
		if(refreshCallBack!=null)
		{
			refreshCallBack();
		}
	}

	public void sendOverEverydayTask(int taskId)
	{
		MessageBody mb = getMessage (MessageType.MSG_ID_OVER_DAILYQUEST);
		CSOverDailyQuest cs=new CSOverDailyQuest();
		// The request carries the perk bonus cash amount, the relic value for the highest stage
		// reached, and the quest id.
		cs.baseGold=PowerUpManager.instance.GetPerkBonusCashAmount();
		cs.baseTao=GameControl.GetUnlockedStagePrestigeRelics(BattleManager.instance.maxStage);
		cs.questId=taskId;
		mb.csOverDailyQuest=cs;
		send(mb);
	}

	public void sendFlushEverydayTask()
	{
		MessageBody mb = getMessage (MessageType.MSG_ID_FLUSH_DAILYQUEST);
		CSFlushDailyQuest cs=new CSFlushDailyQuest();
		mb.csFlushDailyQuest=cs;
		send(mb);
	}

	/**累计完成数并同步到服务器**/
	public void addProgress(EverydayTaskType type,int count=1)
	{
		// Quests are looked up by the numeric value of EverydayTaskType, so these enum values must
		// match quest ids. Unknown or finished quests are ignored.
		int taskId=(int)type;
		DailyQuest quest=getDataById(taskId);
		if(quest==null)
		{
			return;
		}
		if(quest.isOver)
		{
			return;
		}
		// The pending sync message is created on first use and shared through NetManager.
		if(NetManager.csDailyQuest==null)
		{
			NetManager.csDailyQuest = new CSDailyQuest ();
		}
		// For angleLv the count is a level reached, so progress keeps the highest value. Other
		// types add the count.
		if(type==EverydayTaskType.angleLv)
		{
			if(quest.progress<count)
			{
				quest.progress=count;
			}
		}
		else
		{
			quest.progress+=count;
		}
		// Each quest object is queued once. Later calls change that same object, so the queued
		// entry stays current.
		if(NetManager.csDailyQuest.quests.IndexOf (quest)==-1)
		{
			NetManager.csDailyQuest.quests.Add(quest);
		}
	}
}
