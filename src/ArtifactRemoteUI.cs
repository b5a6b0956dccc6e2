/*
 * Shows another player's artifact list. setData receives that player's artifact levels and a
 * display name. It turns each entry into an ArtifactDataInfo carrying the remote level and relics
 * spent, and feeds the list. On destroy it reactivates the rank and week-battle rank screens if
 * either is still loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using gameRes;

//查看其他玩家神器Ui
public class ArtifactRemoteUI : MonoBehaviour
{
    public List list;
    public Button closeBtn;
    public Text tileText;
    public Text typeText;

    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

        RectTransform rt = this.gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;
    }

    void OnDestroy()
    {
        // UIManager.getUI returns null for a screen that is not loaded, so only existing rank
        // screens are reactivated.
        GameObject go = UIManager.getUI("ui/rankUI/rankUI");
        if (go != null)
        {
            go.SetActive(true);
        }

        GameObject go1 = UIManager.getUI("ui/weekBattleUI/weekBattleRankUI");
        if (go1 != null)
        {
            go1.SetActive(true);
        }
    }

	// Use this for initialization
	void Start ()
    {
        closeBtn.onClick.AddListener(closeFun);
    }

    public void setData(List<ArtifactLevel> alList,string name)
    {
        // The title is the player's name followed by "的资料".
        tileText.text =name+ "的资料";
        List<ArtifactDataInfo> dataList = new List<ArtifactDataInfo>();

        for (int j = 0; j < alList.Count; ++j)
        {
            ArtifactLevel al = alList[j];
            // Each artifact's static data is looked up by id. Level and relics spent are then
            // overridden from the remote record, so the values are the other player's, not the
            // local player's.
            ArtifactsInfo ai = GameConfig.getModel<ArtifactsInfo>(al.artifactId);

            ArtifactDataInfo di = new ArtifactDataInfo(ai);
            di.lv = al.level;
            di.relicsSpent = al.relicsSpent;

            dataList.Add(di);
        }

        list.Data(dataList);
    }

    void closeFun()
    {
        UIManager.removeUI("ui/artifactUI/ArtifactRemoteUI");
    }

}
