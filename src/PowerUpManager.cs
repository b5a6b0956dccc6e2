using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using gameRes;

/// <summary>
/// Keeps the power-up stock and definitions, and pays for power-ups from stock first, then with
/// diamonds.
/// </summary>
public class PowerUpManager : UnityEngine.MonoBehaviour {

    /// <summary>
    /// Delegate used to spawn a perk icon when a new perk is found
    /// </summary>
    public Action<PowerUpID> PowerUpEarnedDelegate;
    /// <summary>
    /// Dictionary containing PowerUpID to count inventory available.  If none, it will use diamonds as a backup
    /// </summary>
    private Dictionary<PowerUpID, int> powerUpInventory;
    /// <summary>
    /// Dictionary that contains the PowerUpID of a power up to the PowerInfos tht we are using to read JSON files
    /// Used by Perk and Fairy Icons to build the game
    /// </summary>
    public Dictionary<PowerUpID, PowerDataInfo> perksPowerUpInfo { get; private set; }
    /// <summary>
    /// Dictionary that contains the PowerUpID of a fariy power up to the PowerInfos tht we are using to read JSON files
    /// Used by Perk and Fairy Icons to build the game
    /// </summary>
    public Dictionary<PowerUpID, PowerDataInfo> fairyPowerUpInfo { get; private set; }
    // singleton
    private static PowerUpManager sharedInstance;
    // singleton
    public static PowerUpManager instance
    {
        get
        {
            if (sharedInstance == null)
            {
                GameObject go = UnityEngine.GameObject.Find("powerUpManager");
                if (go != null) sharedInstance = go.GetComponent<PowerUpManager>();
            }
            return sharedInstance;
        }
    }

    /// <summary>
    /// sets the singleton instance equal to this object and initializes data from json for our drop perks
    /// </summary>
    void Awake()
    {
        sharedInstance = this;

        //Initialize all of our perks data from json
        InitializeAllPowerUplInfo();
        // Created after the info tables, so inventory calls made before Awake throw.
        powerUpInventory = new Dictionary<PowerUpID, int>();
    }

    #region public methods

    // add a bonus cash gold drop to our display
    public void AddBonusCashGold(Vector3 position)
    {
        //if goldDrop is 1... do not use 5 coins... not unles full / big one...
        UseGoldPowerUp(GetPerkBonusCashAmount() / 20d, position);
    }

    // add a bonus cash gold drop to our display for the makeItRain power party effect 
    public void AddBonusCashGoldParty(Vector3 position)
    {
        //if goldDrop is 1... do not use 5 coins... not unles full / big one...
        UseGoldPowerUp(GameServerVars.makeItRainPartyMult * GetPerkBonusCashAmount() / 4d, position);
    }

    /// <summary>
    /// Function to add a new power up to our player
    /// </summary>
    /// <param name="powerUp">the id of the perk we are adding to our player</param>
    /// <param name="count">how many of the perk we are adding</param>
    public void AddPowerUpToInventory(PowerUpID powerUp, int count = 1)
    {
        if (powerUpInventory.ContainsKey(powerUp))
        {
            int currentAmount = powerUpInventory[powerUp];
            // A negative count lowers the stock, and nothing stops it from dropping below zero
            // here.
            powerUpInventory[powerUp] = (currentAmount + count);
        }
        else
        {
            powerUpInventory.Add(powerUp, count);
        }
        //if someone intit... call that function
        if (PowerUpEarnedDelegate != null)
        {
            PowerUpEarnedDelegate(powerUp);
        }
    }
    public void updateShopSkill(int skillId, int amount)
    {
        var powerIds = new PowerUpID[] {PowerUpID.ClearSixSkillsCoolDownTime,PowerUpID.BOMBOM, PowerUpID.GuardianShieldForBig, PowerUpID.BonusCash, PowerUpID.HalfMonsterHP,
		PowerUpID.PowerOfHolding,
		PowerUpID.GuardianShield
		};
        for (int i = 0; i < powerIds.Length; i++)
        {
            PowerDataInfo tempPower = PowerUpManager.instance.GetPerkInfo(powerIds[i]);
            // GetPerkInfo returns null for ids without a perk entry, and this line would then
            // throw.
            if(tempPower.skillID == skillId)
            {
                PowerUpManager.instance.AddPowerUpToInventory(powerIds[i],amount);
            }
        }
     
        
    }

    /// <summary>
    /// Function used to determine how much damage a doom perk will give us based on the setting from Game Server
    /// </summary>
    /// <returns></returns>
    public double GetDoomDamage()
    {
        return GetDoomHalfMonsterHPDamage();
    }

    public double GetDoomHalfMonsterHPDamage()
    {
        double minimumDamage = 0;
        if (BattleManager.instance.currentEnemy != null)
        {
            // Example: currentHP 1000 with a doomMaxPercentage of 0.5 gives 500; with no enemy the
            // damage is 0.
            minimumDamage = BattleManager.instance.currentEnemy.currentHP * GameServerVars.doomMaxPercentage;
        }
        return minimumDamage;
    }

    public double GetFairyGoldBonus(PowerDataInfo powerDataInfo)
    {
        if (powerDataInfo.powerUpID != PowerUpID.FairyGold && powerDataInfo.powerUpID != PowerUpID.FairyGoldMonster)
        {
            return 0;
        }
        // Example: magnitude 2, base gold 100 and both bonuses 0.1 give 2*100*1.1*1.1 = 242.
        double minimumDamage = (float)powerDataInfo.magnitude * BattleManager.instance.GetStageBaseGold((int)BattleManager.instance.unlockedStage);
        minimumDamage = minimumDamage * (1 + PlayerManager.instance.GetStatBonus(BuffType.GoldMinion));
        return minimumDamage * (1 + PlayerManager.instance.GetStatBonus(BuffType.GoldOnline));
    }

    public PowerDataInfo GetFairyPowerUpfo(PowerUpID powerUp)
    {
        if (fairyPowerUpInfo.ContainsKey(powerUp))
        {
            return fairyPowerUpInfo[powerUp];
        }
        return null;
    }

    /// <summary>
    /// Function to determine how much gold will a perk give us based on magniture of perk (+ current stage)
    /// </summary>
    /// <returns></returns>
    public double GetPerkBonusCashAmount()
    {
        return (GameServerVars.bonusCashMonsterCount) * BattleManager.instance.GetStageBaseGold((int)BattleManager.instance.unlockedStage);
    }

    public PowerDataInfo GetPerkInfo(PowerUpID powerUp)
    {
        if (!perksPowerUpInfo.ContainsKey(powerUp))
        {
            return null;
        }
        return perksPowerUpInfo[powerUp];
    }

    /// <summary>
    /// Function that returns the count that we currenly have of each perk
    /// </summary>
    /// <param name="powerUp">the id of the perk</param>
    /// <returns></returns>
    public int GetPowerUpInventoryCount(PowerUpID powerUp)
    {
        if (powerUpInventory.ContainsKey(powerUp))
            return powerUpInventory[powerUp];
        return 0;
    }


    public void InitializeAllPowerUplInfo()
    {
        perksPowerUpInfo = new Dictionary<PowerUpID, PowerDataInfo>();
        fairyPowerUpInfo = new Dictionary<PowerUpID, PowerDataInfo>();
        Dictionary<int,PowerUpInfo> powerUps = GameConfig.getDatas<PowerUpInfo>();
        PowerDataInfo info;
        foreach (PowerUpInfo pInfo in powerUps.Values)
        {
            info = new PowerDataInfo(pInfo);
            // A fairy id seen a second time falls through to the perk table; only the first entry
            // per id is kept in each table.
            if (info.fairy && !fairyPowerUpInfo.ContainsKey(info.powerUpID))
            {
                fairyPowerUpInfo.Add(info.powerUpID, info);
            }
            else 
            {
                if(!perksPowerUpInfo.ContainsKey(info.powerUpID))
                 perksPowerUpInfo.Add(info.powerUpID, info);
            }
        }
    }

    /// <summary>
    /// Main function for Perk Manager class.  This function is called as soon as we activate a perk and it decides what perk
    /// wants to apply effects on our player.  Example ClearSkillsCoolDown for coolDownPerks and DoomPerk for instant monster kill
    /// </summary>
    /// <param name="powerDataInfo">the perk that was activated</param>
    public void PowerUpActivated(PowerDataInfo powerDataInfo)
    {
        PowerUpActivated(powerDataInfo, Vector3.zero);
    }

    public void PowerUpActivated(PowerDataInfo powerDataInfo, Vector3 position)
    {
        if (powerDataInfo != null)
        {
            FairyIcon fairyIcon = null;
            // BonusCash spawns no icon, so every other branch expects fairyIcon to be set.
            if (powerDataInfo.powerUpID != PowerUpID.BonusCash)
            {
                GameObject fairyIconPrefab = ResLoader.loadAndInstantiate("ui/effect/fairyIcon");
                fairyIcon = fairyIconPrefab.GetComponent<FairyIcon>();
            }
            if (powerDataInfo.powerUpID == PowerUpID.FairyGold)
            {
                fairyIcon.setData(powerDataInfo);
                double goldDrop = GetFairyGoldBonus(powerDataInfo);
                UseGoldPowerUp(goldDrop, position, 15);
            }
            else if (powerDataInfo.powerUpID == PowerUpID.FairyGoldMonster)
            {
                fairyIcon.setData(powerDataInfo);
                double goldDrop = GetFairyGoldBonus(powerDataInfo);
                UseGoldPowerUp(goldDrop, position, 30);
            }
            else if (powerDataInfo.powerUpID == PowerUpID.FairyDiamond || powerDataInfo.powerUpID == PowerUpID.FairyDiamondPlus)
            {
                fairyIcon.setData(powerDataInfo);
                UseDiamondPowerUp((double)powerDataInfo.magnitude, position);
            }
            else if (powerDataInfo.powerUpID == PowerUpID.BonusCash)
            {
                FairyManager.instance.ActivateBonusGold();
            }
            else
            {
                fairyIcon.setData(powerDataInfo);
                PlayerManager.instance.ActivateActiveSkill(powerDataInfo.skillID, true, false);
            }
        }
    }


    /// <summary>
    /// Function used toget the gem cost of any perk power up
    /// </summary>
    /// <param name="powerUp">the id of the perk</param>
    public int PowerUpCost(PowerUpID powerUp)
    {

        if (powerUp == PowerUpID.GuardianShield)
        {
            int unlockedStage = (int)BattleManager.instance.unlockedStage;
            // Example: base 10, base stage 50, slope 0.2 at stage 60 gives 10 + 10*0.2 = 12
            // diamonds.
            double ticketPrice = GameServerVars.guardianShieldBaseCost + (unlockedStage <= GameServerVars.guardianShieldBaseStage ? 0 : (unlockedStage - GameServerVars.guardianShieldBaseStage) * GameServerVars.guardianShieldBaseSlope);
            return (int)ticketPrice;
        }
        else if (powerUp == PowerUpID.HalfMonsterHP)
        {
            // Indexes the table directly, so HalfMonsterHP must have a perk entry or this throws.
            return (int)((int)perksPowerUpInfo[powerUp].purchaseCost * GameServerVars.doomCostMultiplier);
        }

        if (perksPowerUpInfo.ContainsKey(powerUp))
            return (int)perksPowerUpInfo[powerUp].purchaseCost;

        // -1 marks a power-up with no known cost; trySpendPowerUp then refuses the spend.
        return -1;
    }

    /// <summary>
    /// Class used to start the power up manager timers.
    /// </summary>
    /// <param name="powerUp">the perk whose timer is run</param>
    public void RunPowerUpManagerTimer(PowerDataInfo powerUp)
    {
        StartCoroutine(RunPowerUpTimer(powerUp));
    }

    IEnumerator RunPowerUpTimer(PowerDataInfo powerUp)
    {
        // Counts the timer down one frame at a time until it runs out.
        while (powerUp.activeTimer > 0)
        {
            powerUp.DecreaseFromActiveTimer(Time.deltaTime);
            yield return null;
        }
    }

    public double getGuardianShieldTypeCoolDown()
    {
      var skill =  (ActiveSkillDataInfo)  SkillManager.instance.allSkillInfo[PowerUpManager.instance.perksPowerUpInfo[PowerUpID.GuardianShield].skillID];
        if (skill.coolDownTimer > 0)
        {
            return skill.coolDownTimer;
        }
        var skill2 = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[PowerUpManager.instance.perksPowerUpInfo[PowerUpID.GuardianShieldForBig].skillID];
        if (skill2.coolDownTimer > 0)
        {
            return skill2.coolDownTimer;
        }
        return 0;
    }

    public double getWarDrumSkillCoolDownTime()
    {
        var skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[PowerUpManager.instance.perksPowerUpInfo[PowerUpID.BOMBOM].skillID];
        if (skill != null && skill.coolDownTimer > 0)
        {
            return skill.coolDownTimer;
        }
        return 0;
    }

    public bool trySpendPowerUp(PowerUpID powerUp)
    {
        // Both shield kinds are blocked while either shield skill is still cooling down.
        if (powerUp == PowerUpID.GuardianShield || powerUp == PowerUpID.GuardianShieldForBig)
        {
            var skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[PowerUpManager.instance.perksPowerUpInfo[PowerUpID.GuardianShield].skillID];

            if (skill.coolDownTimer > 0)
            {
                return false;
            }
            var skill2 = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[PowerUpManager.instance.perksPowerUpInfo[PowerUpID.GuardianShieldForBig].skillID];
            if (skill2.coolDownTimer > 0)
            {
                return false;
            }
        }
        if (SkillManager.instance.allSkillInfo.ContainsKey(perksPowerUpInfo[powerUp].skillID))
        {
            var skill = (ActiveSkillDataInfo)SkillManager.instance.allSkillInfo[perksPowerUpInfo[powerUp].skillID];
            if (skill.coolDownTimer > 0)
            {
                return false;
            }
        }
        ActiveSkillDataInfo skillDataInfo = SkillManager.instance.getSkillById(perksPowerUpInfo[powerUp].skillID) as ActiveSkillDataInfo;
        // Stock is used before diamonds; one use takes exactly one item.
        if (powerUpInventory.ContainsKey(powerUp) && powerUpInventory[powerUp] > 0)
        {
            int currentAmount = powerUpInventory[powerUp];
            powerUpInventory[powerUp] = (currentAmount - 1);
            TalkingDataPlugins.OnUse(skillDataInfo.GetLocalizedName(), 1);
            return true;
        }
        int powerCost = PowerUpCost(powerUp);
        if (powerCost < 0)
        {
            return false;
        }
        // When diamonds are short the pay box is opened and false is returned with nothing
        // charged.
        bool success = PlayerManager.instance.currentDataInfo.CheckIfEnoughDiamond(powerCost, "PowerUp." + powerUp);
        if (success)
        {
            TalkingDataPlugins.OnPurchase(skillDataInfo.GetLocalizedName(), 1, powerCost);
            PlayerManager.instance.currentDataInfo.AddDiamond(-powerCost);
        }
        else
        {
            UIManager.showUI("ui/mallUI/PayBoxUI");
        }
        return success;
    }

    /// <summary>
    /// Function for Diamond perks used ot reward us with a diamond drop from the monster
    /// </summary>
    /// <param name="diamondDrop">the amount of diamonds we will get</param>
    /// <param name="position">where the diamonds are shown</param>
    public void UseDiamondPowerUp(double diamondDrop, Vector3 position)
    {
        // Example: 2.5 shows three diamonds, since the loop runs while i < 2.5.
        for (int i = 0; i < diamondDrop; i++)
        {
            DiamondEffect.ShowDiamond(1, position);
        }
        TalkingDataPlugins.OnReward(diamondDrop, "fairyReward");
    }

    /// <summary>
    /// Function for Gold perks used to reward the player with gold.  Already takes into account stage and time of last login
    /// </summary>
    /// <param name="goldDrop">the amount of gold we will get</param>
    /// <param name="position">where the coins are shown</param>
    /// <param name="coinsToSpawn">how many coins the gold is split into</param>
    public void UseGoldPowerUp(double goldDrop, Vector3 position, int coinsToSpawn = 5)
    {
        bool hiddenCoins = false;
        // Small drops are rounded to a count of one-gold coins, so 2.4 gives two coins and 0.4
        // gives none.
        if (goldDrop <= 5)
        {
            coinsToSpawn = (int)Math.Round(goldDrop);
            hiddenCoins = true;
        }
        for (int i = 0; i < coinsToSpawn; i++)
        {
            if (hiddenCoins)
            {
                CoinItem.ShowCoin(1, position);
            }
            else
            {
                // Example: 100 gold over 5 coins shows five coins worth 20 each.
                CoinItem.ShowCoin(goldDrop / coinsToSpawn, position);
            }
        }
    }

    #endregion
}
