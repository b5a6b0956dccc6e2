/*
 * Decides whether a guide card may open. The constructor parses a '#'-separated list of
 * underscore-split conditions into thresholds. checkStatus tests those thresholds against live
 * player, stage, hero and skill state. The check on the earlier card runs first; after it, a
 * condition string of "0" passes, and any threshold left at zero is skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 新手引导条件
/// </summary>
public class NewPlayerCondition
{
	private double _gold;
	private int _playerLv;
	private int _diamond;
	private double _relics;
	private int _heroId;
	private int _heroLv;
	private int _stage;
	private bool _playerSkillLvZero;
	private bool _isInvalid;
	
	private NewPlayerDataInfo _newPlayerDataInfo;
	
	public NewPlayerCondition(string str, NewPlayerDataInfo p)
	{
		_newPlayerDataInfo = p;
		parseCondition(str);
	}
	
	/// <summary>
	/// 检查是否满足条件
	/// </summary>
	/// <returns></returns>
	public bool checkStatus()
	{
        NewPlayerDataInfo prevNewPlayerDataInfo = NewPlayerHelpManager.instance.getNewPlayerDataInfoById(_newPlayerDataInfo.prevId);
        // Blocks the card while its earlier card is unfinished, unless this card is already marked
        // as started.
        if (prevNewPlayerDataInfo != null && _newPlayerDataInfo.isStart == false && prevNewPlayerDataInfo.isFinish == false)
        {
            return false;
        }		
		if(_isInvalid)
		{
			return true;
		}
		if(_gold > 0)
		{
				if(PlayerManager.instance.currentDataInfo.gold < _gold)
				{
					return false;
				}
		}
		
		if(_relics > 0)
		{
				if(PlayerManager.instance.currentDataInfo.relics < _relics)
				{
					return false;
				}
		}
		
		if(_diamond > 0)
		{
				if(PlayerManager.instance.currentDataInfo.diamonds < _diamond)
				{
					return false;
				}
		}
		
		
		if(_playerLv > 0)
		{
				if(PlayerManager.instance.currentDataInfo.playerLevel < _playerLv)
				{
					return false;
				}
		}
		
		if(_stage > 0)
		{
			if(_stage != BattleManager.instance.currentStage)
			{
				return false;
			}
		}
		
		// When there is no hero info, the check fails only if a level above 0 is required.
		// Otherwise the level must match exactly, so hero_3_0 passes when hero 3 is absent.
		if(_heroId > 0)
		{
			HeroDataInfo info = HeroManager.instance.getHeroDataInfo(_heroId);
			if(info == null)
			{
				if(_heroLv > 0)
				{
					return false;
				}
			}
			else{
				if(info.heroLevel != _heroLv)
				{
					return false;
				}
			}
			
		}
		
		if(_playerSkillLvZero)
		{
			List<int> skills = PlayerManager.instance.currentDataInfo.heroSkills;
			SkillDataInfo info;
			// Fails if any listed skill has a level above 0. Skill ids that SkillManager does not
			// return are ignored.
			for(int i=0;i<skills.Count;i++)
			{
				info = SkillManager.instance.getSkillById(skills[i]);
				if(info != null && info.skillLevel > 0)
				{
					return false;
				}
			}
		}
		
		return true;
	}

	private void parseCondition(string str)
	{
		if(str == "0")
		{
			_isInvalid = true;
			return;
		}
		// For example, gold_100#playerLv_5 yields two entries, and each is handed to
		// parseConditionType.
		string[] strs = str.Split(new char[]{'#'});
		for(int i =0;i<strs.Length;i++)
		{
			str = strs[i];
			parseConditionType(str);
		}
	}
	
	private void parseConditionType(string str)
	{
		string[] strs = str.Split(new char[]{'_'});
		// Enum.Parse throws on an unknown name, and Convert throws on a non-numeric value. A type
		// given twice keeps its last value.
		ConditionType type = (ConditionType)Enum.Parse(typeof(ConditionType),strs[0]);
		switch(type)
		{
		case ConditionType.gold:
			_gold = Convert.ToDouble(strs[1]);
			break;
		case ConditionType.diamond:
			_diamond = Convert.ToInt32(strs[1]);
			break;
		case ConditionType.relics:
			_relics = Convert.ToDouble(strs[1]);
			break;
		case ConditionType.playerLv:
			_playerLv = Convert.ToInt32(strs[1]);
			break;
		case ConditionType.hero:
			_heroId = Convert.ToInt32(strs[1]);
			_heroLv = Convert.ToInt32(strs[2]);
			break;
		case ConditionType.stage:
			_stage = Convert.ToInt32(strs[1]);
			break;
		case ConditionType.playerskillallzero:
			_playerSkillLvZero = true;
			break;
		}
	}
}
