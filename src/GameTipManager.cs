/*
 * Collects notices into GameTip entries and hands the whole list to the gameTipUI screen, where
 * each entry's play count is checked against the notice's showCount. The manager is a lazily
 * created singleton; once showUI has run, later setData calls reopen the screen with the grown
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameTipManager :MonoBehaviour
{

    private static GameTipManager _instance;
    private List<GameTip> tips = new List< GameTip>();
	/// <summary>
	/// First access builds a GameObject kept across scene loads. Awake also sets _instance, and
	/// OnDestroy clears it so the next access builds a new object.
	/// </summary>
	public static  GameTipManager instance{
		get{
            if (_instance == null){
                GameObject go = new GameObject("GameTipManager");
				DontDestroyOnLoad(go);
                _instance = go.AddComponent<GameTipManager>();
			}
            return _instance;}
	}

	void Awake(){
        _instance = this;
	}

	void OnDestroy(){
        _instance = null;
	}

    private bool _show;

    public void setData(List<pritanex.game.GameNotice> data)
    {
        // An empty list returns early, so it neither adds entries nor reopens the screen.
        if (data.Count == 0)
        {
            return;
        }
        for (int i = 0; i < data.Count; i++){
            pritanex.game.GameNotice gameNotice = data[i];
            GameTip gameTip = new GameTip();
            gameTip.current = 0;
            gameTip.tip = gameNotice;
            tips.Add(gameTip);
        }
        if (_show){
            
            showUI();
        }
    }

    public void showUI(){
        _show = true;

        // With no tips the screen is not opened, but _show stays true.
        if (tips.Count > 0)
        {
            UIManager.showUI("ui/gameTipUI/gameTipUI");
            GameObject go = UIManager.getUI("ui/gameTipUI/gameTipUI");
            if (go != null){
                GameTipUI ui = go.GetComponent<GameTipUI>();
                ui.setPlayData(tips);
            }
        }
    }


	public void Test(){
        List<pritanex.game.GameNotice> data = new List<pritanex.game.GameNotice>();
        for (int i = 0; i < 10;i++){
            pritanex.game.GameNotice notice = new pritanex.game.GameNotice();
            notice.content = "走马灯测试" + i;
            notice.showCount = 1;
            notice.delayTime = 1;
            data.Add(notice);
        }

        setData(data);
}

}

public class GameTip{
    public int current;
    public pritanex.game.GameNotice tip;
    public void play(){
        current ++;
    }
    /// <summary>
    /// A showCount of 1 completes after one play(); a showCount of 0 or less is complete before any
    /// play.
    /// </summary>
    public bool isPlayComplete(){
        if (current >= tip.showCount){
            return true;
        }
        return false;
    }
}
