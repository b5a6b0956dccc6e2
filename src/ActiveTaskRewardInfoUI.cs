/*
 * Builds the reward strip for tier 1 (base fields) or tier 2 (extra fields) of ActiveManager's
 * current ActiveTaskInfo; any other type makes no cells. Gold and relic rewards are multipliers,
 * scaled by normal-enemy gold and the next artifact cost; the other rewards are used as given.
 * Each positive reward becomes a clone of the hidden template cell, and the clones are placed side
 * by side.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveTaskRewardInfoUI : MonoBehaviour {
	public ActiveTaskRewardCellUI cellObject;

	void Awake(){
		// The template only serves as the source for clones.
		cellObject.gameObject.SetActive (false);
	}

	public void setData(int type){
		gameRes.ActiveTaskInfo _ati = ActiveManager.instance.currentActiveTaskInfo;
		Dictionary<RewardType,double> _Dic=new Dictionary<RewardType, double> ();

		double _gold = PlayerManager.instance.getNormalEnemyGold ();
		double _relicesCost=ArtifactManager.NextArtifactCost;
		double _goldValue=_ati.gold*_gold;

		double _relicesValue=_ati.relices*_relicesCost;

		// Rounds small relic values: below 0.6 gives none, and 0.6 up to 1 gives 1; values of 1 or
		// more are kept. For example, 0.75 becomes 1 and 0.5 becomes 0.
		if(_relicesValue<0.6){
			_relicesValue=0;
		}else if(_relicesValue>=0.6 && _relicesValue<1){
			_relicesValue=1;
		}

		if (type == 1) {
			if(_goldValue>0){
				_Dic.Add (RewardType.gold, _goldValue);
			}
			if(_ati.diamond>0){
				_Dic.Add (RewardType.diamond, _ati.diamond);
			}
			if(_relicesValue>0){
				_Dic.Add (RewardType.relics, _relicesValue);
			}
			if(_ati.weapon>0){
				_Dic.Add (RewardType.weapon, _ati.weapon);
			}
			if(_ati.fairy>0){
				_Dic.Add (RewardType.fairy, _ati.fairy);
			}
			if (_ati.shopSkillId > 0) {
				_Dic.Add (RewardType.shopSkill,_ati.shopSkillId);
			}
		}
		else if (type == 2) {
			// Tier 2 recomputes gold and relics from the extra fields, replacing the tier 1 values
			// computed above.
			_goldValue=_ati.extraGold*_gold;
			_relicesValue=_ati.extraRelices*_relicesCost;
			if(_relicesValue<0.6){
				_relicesValue=0;
			}else if(_relicesValue>=0.6 && _relicesValue<1){
				_relicesValue=1;
			}

			if(_goldValue>0){
				_Dic.Add (RewardType.gold, _goldValue);
			}
			if(_ati.extraDiamond>0){
				_Dic.Add (RewardType.diamond, _ati.extraDiamond);
			}
			if(_relicesValue>0){
				_Dic.Add (RewardType.relics, _relicesValue);
			}
			if(_ati.extraWeapon>0){
				_Dic.Add (RewardType.weapon, _ati.extraWeapon);
			}
			if(_ati.extraFairy>0){
				_Dic.Add (RewardType.fairy, _ati.extraFairy);
			}
			if (_ati.extraShopSkillId > 0) {
				_Dic.Add (RewardType.shopSkill,_ati.extraShopSkillId);
			}
		}

		float cellPoor=0;
		int _i=0;
		foreach(RewardType _rt in _Dic.Keys){
			double _value=_Dic[_rt];
			GameObject _cell = GameObject.Instantiate(cellObject.gameObject) as GameObject;
			_cell.SetActive(true);
			_cell.transform.SetParent(cellObject.transform.parent);
			_cell.transform.localScale = Vector3.one;
			_cell.transform.localPosition = Vector3.zero;
			RectTransform cellR=_cell.GetComponent<RectTransform>();
			Vector2 pos=cellR.anchoredPosition;
			// The left margin comes from the first clone: (parent width − cell width × reward
			// count) / 2. For example, a parent 600 wide, cells 100 wide and 3 rewards give 150,
			// so the cells sit at x 150, 250 and 350.
			if(cellPoor==0){
				cellPoor=cellR.sizeDelta.x*_Dic.Count;
				RectTransform parentR=cellR.parent as RectTransform;
				cellPoor=parentR.sizeDelta.x-cellPoor;
				cellPoor/=2;
			}
			pos.x= cellR.sizeDelta.x*_i+cellPoor;
			cellR.anchoredPosition=pos;
			ActiveTaskRewardCellUI rCell=_cell.GetComponent<ActiveTaskRewardCellUI>();
			rCell.setData(_rt,_value);
			_i++;
		}


	}

}
