/*
 * Shows one tier of active tasks, 1 or 2. setData fills each row and the reward strip, then sets
 * the claim button from ActiveManager's status. A click sends a collect request for the stored
 * type through the proxy fetched in Start, and closes the active UI.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ActiveTaskPanelUI : MonoBehaviour {

	public Sprite getRewardSprite1;
	public Sprite getRewardSprite2;

	public Button getRewardBtn;
	public ActiveTaskInfoUI[] taskInfoUIs;
	public ActiveTaskRewardInfoUI rewardUI;

	private ActiveTaskProxy _atp;
	private int _type=1;
	// Use this for initialization
	void Start () {
		_atp=NetManager.getProxyByName("activeTaskProxy") as ActiveTaskProxy;
		getRewardBtn.onClick.AddListener (getRewardFun);
	}

	public void setData(int type){
		_type=type;
		List<ActiveDataInfo> al = ActiveManager.instance.getActiveDataInfoByType (type);
		ActiveTaskInfoUI infoUI;

		// The loop runs over the UI rows, so the list for this type needs at least
		// taskInfoUIs.Length entries.
		for (int i=0; i<taskInfoUIs.Length; i++) {
			infoUI=taskInfoUIs[i];
			ActiveDataInfo adi=al[i];
			infoUI.setData(adi);
		}
		rewardUI.setData (type);

		int _result = ActiveManager.instance.checkGetRewardStatus(type);
		// Only status 3 enables the button. Status 1 or 2 picks which disabled sprite the locked
		// button shows.
		if(_result!=3){//不能领取
			SpriteState ss=getRewardBtn.spriteState;
			if(_result==1){
				ss.disabledSprite=getRewardSprite1;
			}else if(_result==2){
				ss.disabledSprite=getRewardSprite2;
			}
			getRewardBtn.spriteState=ss;
			getRewardBtn.interactable=false;

		}else{//可领
			getRewardBtn.interactable=true;
		}


	}

	private void getRewardFun(){
		_atp.sendActiveTaskCollect (_type);
		UIManager.removeUI("ui/activeUI/activeUI");
	}
}
