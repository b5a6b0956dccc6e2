/*
 * Tracks the lucky-box panel: the box list, how many boxes have been opened and when the panel was
 * last refreshed. Show and flush replies replace the list and sort it by index. Open replies turn
 * the server's new totals and items into reward icons and apply them to the player. A flush resets
 * the open count, and whether a refresh is free follows from lastFlushTime through getTime.
 */
using UnityEngine;
using System.Collections.Generic;
using pritanex.game;
using System;

public class LuckBoxProxy : Proxy
{
	public const string name = "LuckBoxProxy";
	
	public Action showLuckBoxCallBack;

	/// <summary>
	/// The box list.
	/// </summary>
	public List<LuckBox> boxList;
	
	/// <summary>
	/// The open count.
	/// </summary>
	public int openCount;
	
	/// <summary>
	/// The last flush time.
	/// </summary>
	public int lastFlushTime;

	public LuckBoxProxy()
	{


	}
	
	/// <summary>
	/// A box counts as opened when its index is below openCount. With openCount 2, indices 0 and 1
	/// are open and 2 is not.
	/// </summary>
	public bool checkIsOpen(LuckBox lb)
	{
		if (lb.index < openCount)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns what remains of 86400 after subtracting the time elapsed since lastFlushTime,
	/// clamped at 0. Flushed at 1000 with now at 1600 leaves 86400 - 600 = 85800.
	/// </summary>
	public int getTime()
	{
		int currentTime = GameControl.currentTime();
		currentTime -= lastFlushTime;
		currentTime = 86400 - currentTime;
		if (currentTime < 0)
		{
			return 0;
		}
		return currentTime;
	}
	
	/// <summary>
	/// A flush is free only once getTime reaches 0.
	/// </summary>
	public bool canFreeFlush()
	{
		int time = getTime();
		if (time > 0)
		{
			return false;
		}
		return true;
	}
	
	protected override string[] getEventTypes()
	{
		string[] str = {
						   MessageType.MSG_ID_SHOW_LUCKBOX.ToString(),
						   MessageType.MSG_ID_OPEN_LUCKBOX.ToString(),
						   MessageType.MSG_ID_FLUSH_LUCKBOX.ToString()
					   };
		return str;
	}
	
	protected override void receive(EventData eventData)
	{  
		MessageType msgType = (MessageType)Enum.Parse(typeof(MessageType), eventData.type);
		switch (msgType)
		{
		case MessageType.MSG_ID_SHOW_LUCKBOX:
			showLuckBoxFun(eventData.data as MessageBody);
			break;
		case MessageType.MSG_ID_OPEN_LUCKBOX:
			openLuckBoxFun(eventData.data as MessageBody);
			break;
		case MessageType.MSG_ID_FLUSH_LUCKBOX:
			flushLuckBoxFun(eventData.data as MessageBody);
			break;
		default:
			break;
		}
	}

	private void showLuckBoxFun(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			return;
		}
		SCShowLuckBox scData = data.scShowLuckBox;
		boxList = scData.boxes;
		// Sorting ascending by index keeps the boxes in index order for display and lookup.
		boxList.Sort((LuckBox a, LuckBox b) => {
			if (a.index < b.index)
			{
				return -1;
			}
			else if (a.index > b.index)
			{
				return 1;
			}
			return 0;
		});
		lastFlushTime = scData.lastFlushTime;
		openCount = scData.times;
		// A flush time of 0 is replaced with now, so a box set with no recorded refresh waits the
		// full period before a free flush.
		if (lastFlushTime == 0)
		{
			lastFlushTime = GameControl.currentTime();
		}

		if (showLuckBoxCallBack != null)
		{
			showLuckBoxCallBack();
		}
	}

	private void openLuckBoxFun(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			return;
		}
		SCOpenLuckBox scData = data.scOpenLuckBox;
		// The open count is raised locally rather than read from the reply.
		openCount++;
		TalkingDataPlugins.OnUse ("luckBoxCount", openCount);
		List<RewardIconEffectData> rewordList;
		if(scData.heroLevels !=null ){
			rewordList = HeroManager.instance.getWeaponByReward(scData.heroLevels);
			HeroManager.instance.refreshHeroWeapon(scData.heroLevels);
			HeroManager.instance.refreshWeaponSetBonus();
		}else{
			rewordList = new List<RewardIconEffectData>();
		}
		RewardIconEffectData reward;
		if(scData.diamondSpecified){
			// Diamond arrives as a total, so the change is taken before modifyDiamond. A gain adds
			// an icon and logs a reward, a loss logs a purchase, and no change does neither.
			double diamond=scData.diamond - (int)PlayerManager.instance.currentDataInfo.diamonds;
			PlayerManager.instance.currentDataInfo.modifyDiamond(scData.diamond);
			if(diamond>0){
				reward= new RewardIconEffectData();
				reward.iconType = rewardIconType.diamondIcon;
				reward.moneyNum = 1 ;
				reward.meanShowNum = diamond;
				rewordList.Add(reward);
				TalkingDataPlugins.OnReward(diamond,"luckBoxDiamond");
			}else if(diamond<0){
				TalkingDataPlugins.OnPurchase("luckBoxDiamond",1,-diamond);
			}
		}
		
		if(scData.goldSpecified){
			double gold = scData.gold;
			PlayerManager.instance.currentDataInfo.AddGold(scData.gold);
			reward = new RewardIconEffectData();
			reward.iconType = rewardIconType.goldIcon;
			// Gold is shown as one icon for amounts under 5, otherwise as five icons each worth a
			// fifth. An amount of 3 gives one icon of 3; 20 gives five icons of 4.
			if(gold/5 <1)
			{
				reward.moneyNum = 1;
				reward.meanShowNum = gold;

			}else{
				reward.moneyNum = 5;
				reward.meanShowNum = gold/5;
			}
			rewordList.Add(reward);
		}

		if(scData.taoSpecified){
			// Relics also arrive as a total. The gain is shown like gold but never below 1, so a
			// gain of 0.4 displays as one icon of 1.
			double tao = scData.tao -(double)PlayerManager.instance.currentDataInfo.relics;
			PlayerManager.instance.currentDataInfo.modifyRelics(scData.tao);
			reward = new RewardIconEffectData();
			reward.iconType = rewardIconType.relicsIcon;
			if(tao/5 <1)
			{
				reward.moneyNum = 1;
				if(tao<1){
					tao=1;
				}
				reward.meanShowNum = tao;
			}else{
				reward.moneyNum = 5;
				reward.meanShowNum = tao/5;
			}
			rewordList.Add(reward);
		}

		if(scData.skill!=null){
			PlayerSkill playerSkill=scData.skill;
			SkillDataInfo info=SkillManager.instance.allSkillInfo[playerSkill.skillId];
			info.LoadSave(playerSkill.level);
			if(info.isActive){
				ActiveSkillDataInfo activeInfo = info as ActiveSkillDataInfo;
				activeInfo.lastReleaseTime = playerSkill.lastReleaseTime;
				double coolTime=activeInfo.GetCooldownTime();
				// Remaining cooldown is the full cooldown minus the time since the last release,
				// floored at 0. A cooldown of 600 released 200 ago leaves 400.
				coolTime -= GameControl.currentTime() - activeInfo.lastReleaseTime;
				if(coolTime<0){
					coolTime=0;
				}
				activeInfo.SetCooldown(coolTime);
			}
			// For each power-up whose perk uses the rewarded skill, the gain is the skill amount
			// minus the current inventory count. That difference is both shown as an icon and
			// added to the inventory.
			PowerUpID[] keys=new PowerUpID[]{PowerUpID.GuardianShieldForBig,PowerUpID.ClearSixSkillsCoolDownTime,PowerUpID.BOMBOM,PowerUpID.BonusCash,PowerUpID.HalfMonsterHP,PowerUpID.PowerOfHolding,PowerUpID.GuardianShield};
			for(int i=0;i<keys.Length;i++){
				PowerDataInfo pi=PowerUpManager.instance.GetPerkInfo(keys[i]);
				if(pi.skillID==playerSkill.skillId){
					int num=PowerUpManager.instance.GetPowerUpInventoryCount(keys[i]);
					num=playerSkill.amount-num;
					reward = new RewardIconEffectData();
					reward.iconType = rewardIconType.skillShopIcon;
					reward.skillShopIconKey = pi.powerUpID.ToString();
					reward.skillShopNum = num;
					reward.meanShowNum=1;
					rewordList.Add(reward);
					PowerUpManager.instance.AddPowerUpToInventory(keys[i],num);
				}
			}

		}

		// Only the first box whose index matches the reply gets its showIndex and the open
		// callback.
		for (int k = 0; k < boxList.Count; k++)
		{
			if (boxList[k].index == scData.index)
			{
				boxList[k].showIndex = scData.showIndex;
				if (ActionManager.openBoxCallBack != null)
				{
					ActionManager.openBoxCallBack(boxList[k]);
				}
				break;
			}
		}
		// The reward effect opens only when at least one icon was built.
		if (rewordList.Count > 0)
		{
			UIManager.showUI("ui/payBagUI/rewardIconEffectUI");
			GameObject gameobj=UIManager.getUI("ui/payBagUI/rewardIconEffectUI");
			if (gameobj!= null)
			{
				RewardIconEffectUI rewardIconEffectUI=gameobj.GetComponent<RewardIconEffectUI>();
				rewardIconEffectUI.setData(rewordList,"skillGiftBag");	
			}
		}
	}

	private void flushLuckBoxFun(MessageBody data)
	{
		if (data.messageCode != MessageCode.OK)
		{
			return;
		}
		SCFlushLuckBox resultData = data.scFlushLuckBox;
		boxList = resultData.boxes;
		boxList.Sort((LuckBox a, LuckBox b) => {
			if (a.index < b.index)
			{
				return -1;
			}
			else if (a.index > b.index)
			{
				return 1;
			}
			return 0;
		});		
		// This check must run before lastFlushTime is reset below, because it reads the old time.
		// A paid flush takes 100 diamonds from the local count and logs the purchase.
		bool isFree = canFreeFlush();
		if (!isFree)
		{
			PlayerManager.instance.currentDataInfo.modifyDiamond((int)PlayerManager.instance.currentDataInfo.diamonds - 100);
			TalkingDataPlugins.OnPurchase("flushluckBoxDiamond", 1, 100d);
		}
		openCount = 0;
		lastFlushTime = GameControl.currentTime();
		if (ActionManager.refreshLuckBoxData != null)
		{
			ActionManager.refreshLuckBoxData();
		}
	}
	
	public void sendShowLuckBox()
	{
		MessageBody msg = getMessage(MessageType.MSG_ID_SHOW_LUCKBOX);
		CSShowLuckBox msgBody = new CSShowLuckBox();
		msg.csShowLuckBox = msgBody;
		send(msg);
	}
	
	public void sendOpenLuckBox(int showIndex)
	{
		MessageBody msg = getMessage(MessageType.MSG_ID_OPEN_LUCKBOX);
		CSOpenLuckBox msgBody = new CSOpenLuckBox();
		// The request carries locally computed base gold and relic amounts along with the chosen
		// showIndex.
		msgBody.baseGold = PowerUpManager.instance.GetPerkBonusCashAmount();
		msgBody.baseTao = GameControl.GetUnlockedStagePrestigeRelics(BattleManager.instance.maxStage);
		msgBody.showIndex = showIndex;
		msg.csOpenLuckBox = msgBody;
		send(msg);
	}
	
	public void sendFlushLuckBox()
	{
		MessageBody msg = getMessage(MessageType.MSG_ID_FLUSH_LUCKBOX);
		CSFlushLuckBox msgBody = new CSFlushLuckBox();
		msg.csFlushLuckBox = msgBody;
		send(msg);
	}
	
}
