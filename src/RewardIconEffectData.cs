/*
 * Describes one reward icon effect. getNum picks which count field applies based on iconType.
 */
using UnityEngine;

public class RewardIconEffectData
{
    //奖励类型
    public rewardIconType iconType;
    //英雄id(藏馆)
    public int heroId;
    //卖装备(怒气珠)
    public int weaponNum;
    //skillBook(商店)
    public string skillShopIconKey;
    public int skillShopNum;
    //金币（金币、钻石、神器）
    public int moneyNum;


    //平均数
    public double meanShowNum;

    public RewardIconEffectData()
    {
    }

    public int getNum()
    {
        // For example, a heroWeapon icon with weaponNum 3 returns 3. Any type not listed here
        // returns 0. meanShowNum is never read by this method.
        if (iconType == rewardIconType.relicsSellIcon || iconType == rewardIconType.heroWeapon)
        {
            return weaponNum;
        }
        else if (iconType == rewardIconType.skillShopIcon)
        {
            return skillShopNum;
        }
        else if (iconType == rewardIconType.relicsIcon || iconType == rewardIconType.goldIcon || iconType == rewardIconType.diamondIcon)
        {
            return moneyNum;
        }
        return 0;
    }
}
