/*
 * Formats one reward tier as "NO.n" for a single rank, "a-b" for a range, or "a+" when endRank is
 * int.MaxValue, plus its diamond amount.
 */
using UnityEngine;
using UnityEngine.UI;
using gameRes;

public class RankInfoUI : MonoBehaviour {
    public Text rankText;
    public Text diamondText;

	void Awake () {
	}

    public void setData(RankInfo ri)
    {
        string str = string.Empty;
        if (ri.startRank == ri.endRank)
        {
            str = "NO." + ri.startRank.ToString();
        }else{
            str = ri.startRank+"-"+ri.endRank;
            if (ri.endRank == int.MaxValue)
            {
                str = ri.startRank + "+";
            }
        }
        rankText.text =str;
        diamondText.text = ri.diamond+"元宝";
    }
}
