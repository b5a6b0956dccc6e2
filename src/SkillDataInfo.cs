/*
 * Holds one skill's fixed definition and its unlock state, with the gameplay values kept in the
 * anti-cheat library's obscured types. A skill starts locked at level 0. UnlockSkill sets level 1,
 * LoadSave restores a saved level, and LockSkill returns the skill to its starting state. Its text
 * comes from a localized template filled with the magnitude.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class SkillDataInfo {
    public BuffType buffType { get; protected set; }

    public int iconSpriteID { get; protected set; }

    public ObscuredBool isActive { get; protected set; }

    public ObscuredBool isGlobal { get; protected set; }

    public ObscuredBool isUnlocked { get; protected set; }

    public int ownerID { get; protected set; }

    public ObscuredInt requiredLevel { get; protected set; }

    public ObscuredInt skillID { get; protected set; }

    public ObscuredInt skillLevel { get; protected set; }

    protected ObscuredFloat magnitude;

    private string name;

    private ObscuredDouble unlockCost;

    public SkillDataInfo(int skillID, int ownerID, string name, int iconSpriteID, BuffType bonusType, float magnitude, int requiredLevel, double unlockCost) {
        this.isActive = false;

        this.skillID = skillID;//人物的ID*100+1,num,基础技能类型
        this.ownerID = ownerID;
        this.name = name;//基础技能的固定名称,char,肾击,通知输出
        this.iconSpriteID = iconSpriteID;//基础技能头像ICON

        this.buffType = bonusType;//基础技能的类型,char,根据DamageModifierPowers的不同枚举状态去做判断

        this.magnitude = magnitude;//基础技能的ATK系数

        // Only ThisHeroDamage skills are local; every other buff type is marked global.
        if (bonusType == BuffType.ThisHeroDamage) {
            this.isGlobal = false;//全局
        } else {
            this.isGlobal = true;//全局
        }

        this.requiredLevel = requiredLevel;//技能释放要求等级,技能该人物的等级要求
        this.unlockCost = unlockCost;//技能释放要求花费总金额

        this.isUnlocked = false;
        this.skillLevel = 0;//技能的等级是0
    }

    public virtual string GetDescription() {
        string resultStr = string.Empty;
        string key = this.buffType.ToString() + "_DESCRIPTION";
        // The key is the buff type name plus "_DESCRIPTION", such as ThisHeroDamage_DESCRIPTION.
        resultStr = UILanguage.getLanguage(key);

        // The magnitude is shown as a percentage: 0.25 fills [XXX] with 25.
        return resultStr.Replace("[XXX]", (this.GetMagnitude() * 100) + string.Empty);//依次获取传进来的相应的数值替代[XXX]的
    }

    public virtual string GetLocalizedName() {
        return this.name;
    }

    /// <summary>
    /// GetDescription reads the value through this virtual method, so an override also changes the
    /// shown text.
    /// </summary>
    public virtual float GetMagnitude() {
        return (float)this.magnitude;
    }

    public void LoadSave(int iSkillLevel) {
        // A saved level of 0 or below leaves the skill as it is rather than locking it.
        if (iSkillLevel > 0) {
            this.isUnlocked = true;
            this.skillLevel = iSkillLevel;
        }
    }

    public void LockSkill() {
        this.isUnlocked = false;
        this.skillLevel = 0;
    }

    public override string ToString() {
        return this.name + ", unlocked:" + this.isUnlocked + ", mag:" + this.magnitude + ",type:" + this.buffType;
    }

    public void UnlockSkill() {
        this.isUnlocked = true;
        this.skillLevel = 1;
    }
}
