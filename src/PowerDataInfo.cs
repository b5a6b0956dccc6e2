/*
 * Holds one power-up's settings, copied from its resource record into obscured values, plus a
 * countdown that marks it active while above zero.
 */
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using gameRes;

public class PowerDataInfo
{
    public PowerDataInfo(gameRes.PowerUpInfo info)
    {
        this.info = info;
        // Enum.Parse throws if the record's ID string names no PowerUpID member.
        powerUpID = (PowerUpID)System.Enum.Parse(typeof(PowerUpID), this.info.powerUpID);
        skillID = this.info.skillID;
        magnitude = (ObscuredFloat)this.info.magnitude;
        purchaseCost = (ObscuredInt)this.info.purchaseCost;
        activeTime = (ObscuredDouble)this.info.activeTime;
        fairy = (ObscuredBool)this.info.fairy;
        movie = (ObscuredBool)this.info.movie;
        chance = (ObscuredDouble)this.info.chance;
        // Starts at zero, so a new instance is inactive.
        activeTimer = (ObscuredDouble)0.0;
    }

    /// <summary>
    /// Activates power up using the current active time.
    /// </summary>
    /// <returns><c>true</c>, if power up was activated, <c>false</c> otherwise.</returns>
    public bool ActivatePowerUp()
    {
        // An active power-up cannot be restarted, so its remaining time is never extended here.
        if (IsPowerUpActivated())
            return false;

        activeTimer = activeTime;
        PowerUpManager.instance.RunPowerUpManagerTimer(this);
        return true;
    }

    /// <summary>
    /// Reduces the time remaining of the power up via the active timer.
    /// </summary>
    /// <param name="amount">Amount in seconds.</param>
    public void DecreaseFromActiveTimer(double amount)
    {
        // May go below zero; with activeTime 30, three decreases of 10 reach 0, making it inactive
        // and activatable again.
        activeTimer = activeTimer - amount;
    }

    public bool IsPowerUpActivated()
    {
        return activeTimer > 0;
    }

    public gameRes.PowerUpInfo info;
    public PowerUpID powerUpID { get; protected set; }
    public int skillID { get; protected set; }

    public ObscuredFloat magnitude{ get; protected set; }
    public ObscuredInt purchaseCost{ get; protected set; }
    public ObscuredDouble activeTime{ get; protected set; }
    public ObscuredDouble activeTimer{ get; protected set; }


    public ObscuredBool fairy { get; protected set; }
    public ObscuredBool movie { get; protected set; }
    public ObscuredDouble chance { get; protected set; }
}
