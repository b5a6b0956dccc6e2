/*
 * Builds and keeps the table of every passive and active skill, applies saved player data to it,
 * and runs the per-frame timers of active skills. Start builds the table from config, giving
 * passive skills to their heroes and active skills to the player. It also subscribes init to the
 * login-reset and artifact-refresh events, and init then loads levels, remaining cooldowns and
 * shop amounts from the logged-in player. init hooks resetSkillDataHandler to HeroManager's
 * server-data delegate, which restarts timer coroutines and reapplies global passive buffs.
 * clearAllSkillBuff removes those buffs and resets the timers again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using gameRes;
using System;
using System.Linq;

public class SkillManager : MonoBehaviour {

	//####################################################################
	//#### NOTES #########################################################
	
	//SkillManager handles the setup and functions of all skills and hero skills in the game
	//Skills are based on the data that is loaded from the player and held in PlayerManager's currentDataInfo
	
	//####################################################################
	//#### Properties ####################################################
	
	private static SkillManager sharedInstance;
	/// <summary>
	/// Keyed by skill id, holding SkillDataInfo for passive skills and ActiveSkillDataInfo for
	/// active ones; it is null until Start runs InitializeAllSkillInfo.
	/// </summary>
	public Dictionary<int, SkillDataInfo> allSkillInfo { get; private set; }
	
	
	//####################################################################
	//#### Core ##########################################################
	
	void Awake() {
		sharedInstance = this;
	}

	/// <summary>
	/// Removes the two handlers added in Start, so the static events stop calling a destroyed
	/// component.
	/// </summary>
	void OnDestroy()
	{
		GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
		ArtifactManager.artifactRefreshData -= artifactRefreshData;
	}

	void Start () {
		InitializeAllSkillInfo ();

		GameControl.resetLoginDelegate += resetLoginDelegateHandler;
		ArtifactManager.artifactRefreshData += artifactRefreshData;
	}

	private void artifactRefreshData()
	{

		init ();
	}

	/// <summary>
	/// Reloads skill data after a login reset, then notifies ActionManager.updateActiveSkill
	/// listeners if there are any.
	/// </summary>
	void resetLoginDelegateHandler()
	{
		init ();

		if (ActionManager.updateActiveSkill!=null) {

			ActionManager.updateActiveSkill();
						
				}
	}

	/// <summary>
	/// Returns early when no player is logged in. Every saved skillId must already be a key of
	/// allSkillInfo, or the lookup throws.
	/// </summary>
	void init()
	{
				Debug.Log ("skillManager.init");


				LoginProxy userProxy = NetManager.getProxyByName ("loginProxy") as LoginProxy;
				if (userProxy.currentPlayer == null) {
						return;
				}
	
				global::pritanex.game.Player player = userProxy.currentPlayer;
		
	
	
	
				foreach (global::pritanex.game.PlayerSkill ps in player.playerSkills) {
			
			
						SkillDataInfo tmp = allSkillInfo [ps.skillId];
			
						tmp.LoadSave (ps.level);
			
						
						if (tmp.isActive) {
		
								ActiveSkillDataInfo active = tmp as ActiveSkillDataInfo;
			
								active.lastReleaseTime = ps.lastReleaseTime;
			
			

								// Remaining cooldown is the full cooldown minus the time since the
								// last release, clamped at zero. Example: a cooldown of 300
								// released 120 ago leaves 180; released 400 ago it leaves 0.
								double leftCoolDownTimer = active.GetCooldownTime ();
								leftCoolDownTimer -= GameControl.currentTime() - active.lastReleaseTime;

								if (leftCoolDownTimer < 0) {
									leftCoolDownTimer = 0;
								}

								active.SetCooldown(leftCoolDownTimer);
								

						}
									
						// Every saved skill, active or passive, passes its amount on to
						// PowerUpManager.
						PowerUpManager.instance.updateShopSkill ((int)tmp.skillID, ps.amount);

				}			
		
		
				// Removing before adding keeps one subscription of resetSkillDataHandler however
				// often init runs.
				if (HeroManager.instance.readServerDataDelegae != null) {
						HeroManager.instance.readServerDataDelegae -= resetSkillDataHandler;	
				}
		
				HeroManager.instance.readServerDataDelegae += resetSkillDataHandler;
		
		
				if (PlayerManager.instance != null) {
						PlayerManager.instance.currentDataInfo.updatePlayerStats();	
				}
		
    	}//end init model

	//**********************************************
	//  End All skill CD  
	//***********************************************
	public void EndAllActiveSkillCD()
	{

		// Covers ids 902 to 907 inclusive; each must be present and an active skill, or the lookup
		// or the cast throws. Skills not cooling down are left as they are.
		for(int i=902;i<=907;i++)
		{
			ActiveSkillDataInfo asi = (ActiveSkillDataInfo)allSkillInfo[i];
			if(asi.coolDownTimer>0)
			{

				asi.SetCooldown(0d);
				asi.lastReleaseTime = 0;

			}
			
		}

	}

	//from connect
	void resetSkillDataHandler () {
		Debug.Log ("resetSkillDataHandler");
		// Stopping by name ends every instance started under that name, which works because
		// RunActiveSkillTimer starts them by string; each active skill then gets fresh timers.
		StopCoroutine("RunActiveTimer");
		StopCoroutine("RunCooldownTimer");
		foreach (SkillDataInfo skill in allSkillInfo.Values) {
			if (skill.isActive) {
				ActiveSkillDataInfo dataInfo = (ActiveSkillDataInfo)skill;
				RunActiveSkillTimer(dataInfo);
			}
			//if the skill is a global type special skill, add its magnitude to the player's stats
			else if (skill.isUnlocked && skill.isGlobal) {
				//check to see which hero this skill is assigned to
				HeroDataInfo heroDataInfo;
				// A global passive adds its buff only when its owning hero exists, is unlocked and
				// is not dead; clearAllSkillBuff removes the buff under the same test.
				HeroManager.instance.heroDataInfos.TryGetValue(skill.ownerID, out heroDataInfo);
				if (heroDataInfo != null && heroDataInfo.IsUnlocked() && !heroDataInfo.isDead) {
					PlayerManager.instance.AddStatBuff(skill.buffType, skill.GetMagnitude(), true);
				}
			}
		}
	}
	
	//at hero level up
	public void clearAllSkillBuff()
	{
		Debug.Log ("clearAllSkillBuff");

		// Returns quietly before the table exists. Only unlocked skills are touched: global
		// passives lose their bonus, and active skills have their timers reset.
		if (allSkillInfo == null) {
			return;
		}
		foreach (SkillDataInfo skill in allSkillInfo.Values) {
			if (skill.isUnlocked) {
				
				if (!skill.isActive && skill.isGlobal) {
					HeroDataInfo heroDataInfo;
					HeroManager.instance.heroDataInfos.TryGetValue(skill.ownerID,out heroDataInfo);
					if (heroDataInfo != null &&  heroDataInfo.IsUnlocked() && !heroDataInfo.isDead) {
						PlayerManager.instance.RemoveStatBonus(skill.buffType, skill.GetMagnitude(), true);
					}
				}
				if(skill.isActive)
				{
					ActiveSkillDataInfo dataInfo = (ActiveSkillDataInfo)skill;
					dataInfo.ResetTimers();
				}
			}
		}

	}
	
	public int GetEndCDDiamondCost()
	{
		float cost = 0;
		for(int i=902;i<=907;i++)
		{
			ActiveSkillDataInfo asi = (ActiveSkillDataInfo)allSkillInfo[i];
			if(asi.coolDownTimer>0)
			{
				// Each skill still cooling down adds log10(remaining / 60) times
				// skillResetCostMultiplier. Example: 600 remaining adds 1 multiplier and 6000 adds
				// 2; below 60 the term is negative and lowers the sum.
				float tmp = (float)asi.coolDownTimer/60;
				cost += Mathf.Log10(tmp)*GameServerVars.skillResetCostMultiplier;
				
			}
			
		}
		
		// A total at or below zero costs nothing, a total between 0 and 1 becomes 1, and larger
		// totals are truncated by the int cast, so 2.9 becomes 2.
		if(cost<=0)
		{
			cost = 0;
		}

		else if(cost<1)
		{
			cost = 1;			
		}

		return (int)cost;		
	}
	
	/// <summary>
	/// Passive skills are read before active ones, and an id already present is skipped, so a
	/// passive skill keeps an id it shares with an active one. Each buffType string must name a
	/// BuffType member, or Enum.Parse throws.
	/// </summary>
	public void InitializeAllSkillInfo () {
		allSkillInfo = new Dictionary<int, SkillDataInfo>();

		Dictionary<int, PassiveSkillInfo> data = GameConfig.getDatas<PassiveSkillInfo>();

		//initialize passive skill
		foreach(PassiveSkillInfo passiveSkill in data.Values){

			if(!allSkillInfo.ContainsKey(passiveSkill.skillId)){

				BuffType passiveSkillBuffType = (BuffType)((int) System.Enum.Parse(typeof(BuffType),passiveSkill.buffType));
				SkillDataInfo skill = new SkillDataInfo(passiveSkill.skillId, passiveSkill.heroId, passiveSkill.name, passiveSkill.icon, passiveSkillBuffType, passiveSkill.magnitude, passiveSkill.requriedLevel, passiveSkill.unlockCost);
				allSkillInfo.Add((int)skill.skillID, skill);

				// A passive skill goes to its hero only when HeroManager knows that hero id; every
				// active skill is assigned to the player.
				if(HeroManager.instance.heroDataInfos.ContainsKey(passiveSkill.heroId)){

					HeroManager.instance.heroDataInfos[passiveSkill.heroId].AssignHeroSkill(skill);

				}

			}
		}

		Dictionary<int, ActiveSkillsInfo> data2 = GameConfig.getDatas<ActiveSkillsInfo>();

		//initiate active skill
		foreach(ActiveSkillsInfo activeSkill in data2.Values){

			if(!allSkillInfo.ContainsKey(activeSkill.skillId)){

				BuffType activeSkillBuffType = (BuffType)((int) System.Enum.Parse(typeof(BuffType),activeSkill.buffType));
				ActiveSkillDataInfo skill = new ActiveSkillDataInfo(activeSkill.skillId, activeSkill.heroId, activeSkill.name, activeSkillBuffType, activeSkill.baseMagnitude, activeSkill.unlockLevel, activeSkill.unlockCost, activeSkill.activeTime, activeSkill.coolDownTime , activeSkill.upgradeMagnitude,activeSkill.lvlSpacing,activeSkill.des);
				allSkillInfo.Add((int)skill.skillID, skill);
				PlayerManager.instance.currentDataInfo.AssignPlayerSkill(skill);	

			}
		}

	}//end InitializeAllSkillInfo


	public SkillDataInfo getSkillById(int id){
		if(allSkillInfo.ContainsKey(id)){

			return allSkillInfo[id] as SkillDataInfo;

		}
		return null;
	}


	//SKILLS
	// has to be ran in both PlayerManager and HeroManager to lock/unlock skills for both
	public void LockSkill (int skillID) {
		// Unknown ids are ignored. Listeners of SkillStateChangedDelegate are told before the
		// bonus is removed.
		if (!allSkillInfo.ContainsKey(skillID)) {
			return;
		}
		SkillDataInfo skill = allSkillInfo[skillID];
		skill.LockSkill();
		
		if (GameControl.SkillStateChangedDelegate != null) {
			GameControl.SkillStateChangedDelegate(skill);
		}
		
		if (!skill.isActive) {
			//if global powerup, add and remove. This needs to be check after powerupmanager will clear all buffs
			if (skill.isGlobal) {
				PlayerManager.instance.RemoveStatBonus(skill.buffType, skill.GetMagnitude(),true);
			}
			//if non-global, check to see if it belongs to a hero skill. bypass if it belongs to the player.
			else if (skill.ownerID != PlayerManager.instance.id) {
				// Non-global hero skills are removed through HeroManager; a skill owned by the
				// player's id needs no further step.
				HeroManager.instance.HandleRemoveSkill(skill.ownerID, skill);
			}
		}

		//addLevelUpToList
		BattleManager.instance.addLevelUpToList (global::pritanex.game.ModelType.SKILL, skillID, 0, 0);

	}

	/// <summary>
	/// Started by name so that resetSkillDataHandler can stop them with StopCoroutine(string); each
	/// call starts one more pair of coroutines for the skill.
	/// </summary>
	public void RunActiveSkillTimer(ActiveSkillDataInfo skill) {
		StartCoroutine("RunActiveTimer", skill);
		StartCoroutine("RunCooldownTimer", skill);
	}

	IEnumerator RunActiveTimer(ActiveSkillDataInfo skill) {
		// Ticks once per frame after rendering and subtracts Time.deltaTime until the active time
		// reaches zero; WarInstinct pauses while new-player help is running.
		while (skill.activeTimer > 0) {
			yield return new WaitForEndOfFrame();
			bool isAdd = true;
			if (skill.skillID == SkillID.WarInstinct) {
				if (NewPlayerHelpManager.instance.isNewPlayerHelp()) {

					isAdd = false;
				}
				else{

					isAdd = true;
				}

			}


			if (isAdd) {
				skill.DecreaseFromActiveTimer (Time.deltaTime);
			}



		}
	}

	IEnumerator RunCooldownTimer(ActiveSkillDataInfo skill) {
		// The same loop for the cooldown, with the same WarInstinct pause.
		while (skill.coolDownTimer > 0) {
			yield return new WaitForEndOfFrame();

			bool isAdd = true;
			if (skill.skillID == SkillID.WarInstinct) {
				if (NewPlayerHelpManager.instance.isNewPlayerHelp()) {

					isAdd = false;
				}
				else{
                  
					isAdd = true;
				}

			    
			}

			if (isAdd) {
				
			
			
				skill.DecreaseFromCoolDownTimer (Time.deltaTime);
			
			}
			
			
		}
	}
			
	/// <summary>
	/// Returns false for an unknown id or when gold is below cost. On success it reports the new
	/// level to BattleManager before applying the skill's effect.
	/// </summary>
	public bool UnlockSkill (int skillID) {
				
		
		if (!allSkillInfo.ContainsKey (skillID)) {
						return false;
				}

			SkillDataInfo skill = allSkillInfo [skillID];
				
			double cost = 0.0; 
				
			if (PlayerManager.instance.currentDataInfo.gold < cost) {
						return false;
				}
				
				
				skill.UnlockSkill ();
				
				//addLevelUpToList
				BattleManager.instance.addLevelUpToList (global::pritanex.game.ModelType.SKILL, (int)skill.skillID, (int)skill.skillLevel, 0);
				
				
				// Mirrors LockSkill: global passives add the buff and hero passives go to
				// HeroManager, but here listeners are told after the effect is applied.
				if (!skill.isActive) {
						if (skill.isGlobal) {
								PlayerManager.instance.AddStatBuff (skill.buffType, skill.GetMagnitude (), true);
						} else if (skill.ownerID != PlayerManager.instance.id) {
								HeroManager.instance.HandleSkillUnlock (skill.ownerID, skill);
						}
				}
				
				
				if (GameControl.SkillStateChangedDelegate != null) {
						GameControl.SkillStateChangedDelegate (skill);
				}
		
				return true;
		}
		
	
	//使用角色技能
	public void addPlayerSkillToList(int skillId,int level,int lastReleaseTime)
	{

		// Queues one skill use on the proxy and sends it at once.
		UseSkillProxy useSkillProxy = NetManager.getProxyByName ("useSkillProxy") as UseSkillProxy;
		useSkillProxy.addPlayeSkillToList (skillId, level, lastReleaseTime);
		useSkillProxy.sendUseSkill ();

	}

    public void changeActiveSkillInfoActiveTime(int skillId,double time)
    {

        // skillId must be a key holding an active skill, or the indexer or the cast throws; the
        // null check only covers a stored null value.
        ActiveSkillDataInfo tmp = (ActiveSkillDataInfo)allSkillInfo[skillId];

        if (tmp != null)
        {
            tmp.setActiveTime(time);
        }
    

    }


    //####################################################################
    //#### Accessors #####################################################
	public static SkillManager instance {
		get {
			// Falls back to the GameObject named skillManager when no instance is set, and returns
			// null when that is not found either.
			if (sharedInstance == null) {
				var go = GameObject.Find ("skillManager");
				if (go != null) {
					sharedInstance = go.GetComponent<SkillManager> ();
				}
			}
			return sharedInstance;
		}
	}
	
}
