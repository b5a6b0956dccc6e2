/*
 * One row of the weekly battle ranking. setData stores the player card and shows its rank, name,
 * highest stage and last update day and time. The view button hides the rank screen and opens the
 * artifact viewer with this card's artifact levels and player name.
 */
using pritanex.game;
using UnityEngine;
using UnityEngine.UI;

public class WeekBattleRankCellUI : MonoBehaviour
{
    public Image bg;
    public Text rankText;
    public Text nameText;
    public Text infoText;
    public Button seeBtn;

    private PlayerCard _card;

	// Use this for initialization
	void Start ()
    {
        this.seeBtn.onClick.AddListener(seeFun);
	}
	
    void seeFun()
    {
        GameObject obj = UIManager.getUI("ui/weekBattleUI/weekBattleRankUI");
        if (obj != null)
        {
            obj.SetActive(false);
        }
        UIManager.showUI("ui/artifactUI/ArtifactRemoteUI");
        // The viewer is shown first and then fetched by the same path to get its component.
        GameObject obj1 = UIManager.getUI("ui/artifactUI/ArtifactRemoteUI");
        ArtifactRemoteUI remoteUI = obj1.GetComponent<ArtifactRemoteUI>();
        remoteUI.setData(_card.artifactLevels , _card.playerName);
    }

    public void setData(PlayerCard pc)
    {
        _card = pc;
        this.rankText.text = pc.rank + ".";
        this.nameText.text = pc.playerName;
        System.DateTime dt = GameControl.ConvertIntDateTime(pc.lastUpdateTime);
        // Minutes are not zero-padded, so a card updated on day 14 at 9:05 with stage 120 reads
        // 120关(14日9:5).
        this.infoText.text = pc.maxStage + "关(" + dt.Day + "日" + dt.Hour + ":" + dt.Minute +")";
    }
}
