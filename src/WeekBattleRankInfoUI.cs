/*
 * Fills one row of the reward tier table from a WeekBattleInfo entry: the rank label, diamond
 * amount and weapon count.
 */
using gameRes;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleRankInfoUI : MonoBehaviour
{
    public Text rankText;
    public Text diamondText;
    public Text relicsText;


    void Awake()
    {

    }

    public void setData(WeekBattleInfo ri)
    {
        string rankStr = string.Empty;
        // A single-rank tier reads NO.1 and a range reads 4-10. An end of int.MaxValue marks an
        // open tier and reads 11+.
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
        this.rankText.text = rankStr;
        this.diamondText.text = ri.diamond.ToString();
        this.relicsText.text = ri.weapons.ToString();
    }
}
