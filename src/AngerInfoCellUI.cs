/*
 * Fills one row of the anger information table from an AngerInfo. Each template's [XXX]
 * placeholder is replaced with a level or a percentage.
 */
using UnityEngine;
using gameRes;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

//怒气信息面板每行
public class AngerInfoCellUI : MonoBehaviour
{

    public Text lvText;
    public Text damgeText;
    public Text critText;
    public Text goldText;

    public void setData(AngerInfo ai)
    { 
        //怒气等级 <color=#FFEF2D>[XXX]</color> 级
        string str = "怒气等级 <color=#FFEF2D>[XXX]</color> 级";
        str = str.Replace("[XXX]", ai.level.ToString());
        lvText.text = str;
        //攻击力<color=#9D1112>+[XXX]%</color>
        str = "攻击力<color=#9D1112>+[XXX]%</color>";
        // The fraction is scaled to a percent, so a damageValue of 0.5 becomes "+50%".
        str = str.Replace("[XXX]", (ai.damageValue * 100).ToString());
        damgeText.text = str;

        //QTE几率<color=#9D1112>[XXX]%</color>
        str = "QTE几率<color=#9D1112>[XXX]%</color>";
        // The rate is fixed to two decimals: a tapRate of 0.015 gives "1.50%".
        str = str.Replace("[XXX]", (ai.tapRate * 100).ToString("0.00"));
        critText.text = str;

        //铜钱获得<color=#9D1112>+[XXX]%</color>
        str = "铜钱获得<color=#9D1112>+[XXX]%</color>";
        str = str.Replace("[XXX]", (ai.goldValue * 100).ToString());
        goldText.text = str;

    }
}
