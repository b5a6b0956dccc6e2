/*
 * One row of the rank list. setData shows a PlayerCard's name, max stage and rank, and picks
 * selfSprite when the card's playerId equals GameControl.playerServerId. The check button hides
 * the rank window and opens ArtifactRemoteUI with that card's artifact levels and name.
 */
using UnityEngine;
using UnityEngine.UI;
using pritanex.game;

public class RankCellUI : MonoBehaviour {
    public Image bg;
    public Sprite selfSprite;
    public Sprite cellSprite;
    public Text nameText;
    public Text stageText;
    public Text rankText;
    public Button checkBtn;

    PlayerCard _card;
    void Awake()
    {
    }

	void Start () {
        checkBtn.onClick.AddListener(checkRewardFun);
	}

    public void setData(PlayerCard playerCard)
    {
        _card = playerCard;
        nameText.text = _card.playerName;
        stageText.text = _card.maxStage.ToString();
        rankText.text = _card.rank.ToString();

        if (_card.playerId == GameControl.playerServerId)
        {
            bg.sprite = selfSprite;
        }else{
            bg.sprite = cellSprite;
        }
    }


    void checkRewardFun()
    {
        GameObject rankUI = UIManager.getUI("ui/rankUI/rankUI");
        if (rankUI != null) rankUI.SetActive(false);

        UIManager.showUI("ui/artifactUI/ArtifactRemoteUI");
        GameObject newUI = UIManager.getUI("ui/artifactUI/ArtifactRemoteUI");
        ArtifactRemoteUI dcUI = newUI.GetComponent<ArtifactRemoteUI>();
        dcUI.setData(_card.artifactLevels, _card.playerName);
    }
}
