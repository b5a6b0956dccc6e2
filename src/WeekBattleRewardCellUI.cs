/*
 * Shows one reward tier: the rank label and the diamond and weapon amounts.
 */
using gameRes;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleRewardCellUI : MonoBehaviour
{
    public Text tileLable;
    public Text diamondText;
    public Text weaponText;

    public void setData(WeekBattleInfo ri)
    {
        string rankStr = string.Empty;
        // One rank reads NO.1 and a range reads 4-10. An end of int.MaxValue reads 11+; both
        // amounts are prefixed with *, as in *50.
        if (ri.startRank == ri.endRank)
        {
            rankStr = "NO." + ri.startRank;
        }
        else
        {
            rankStr = ri.startRank + "-" + ri.endRank;
            if (ri.endRank == int.MaxValue)
            {
                rankStr = ri.startRank + "+";
            }
        }
        this.tileLable.text = rankStr;
        this.diamondText.text = "*" + ri.diamond;
        this.weaponText.text = "*" + ri.weapons;
    }
}
