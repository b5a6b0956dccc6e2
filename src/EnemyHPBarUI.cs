using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The current enemy's HP bar and number, the boss's time left, and the 挑战妖王 button left of the
/// bar that calls the boss again once the wave is full, or leaves the boss being fought.
/// </summary>
public class EnemyHPBarUI : MonoBehaviour {
	public Slider bar;
	public Text hpText;
	public Text bossTimeText;

	public Button bossBtn;
	public Text bossText;

	void Awake () {
		BattleManager.enemySpawnedDelegate += refreshHP;
		BattleManager.enemyDamagedDelegate += refreshHP;
	}

	void OnDestroy () {
		BattleManager.enemySpawnedDelegate -= refreshHP;
		BattleManager.enemyDamagedDelegate -= refreshHP;
	}

	void Start () {
		bossBtn.onClick.AddListener (bossFun);
		if (BattleManager.instance.currentEnemy != null) {
			refreshHP (BattleManager.instance.currentEnemy);
		}
	}

	private void refreshHP (EnemyDataInfo edInfo) {
		bar.value = (float)(edInfo.currentHP / edInfo.maxHP);
		hpText.text = StringUtil.ShowDoubleInShortString (edInfo.currentHP);
	}

	// Update is called once per frame
	void Update () {
		BattleManager bm = BattleManager.instance;
		bool bossOn = bm.IsBossOn ();

		bossTimeText.gameObject.SetActive (bossOn);
		if (bossOn) {
			bossTimeText.text = StringUtil.ShowTimeMMSS (Mathf.CeilToInt (bm.killTimeLeft));
			bossText.text = "离开战斗";
		} else {
			bossText.text = "挑战妖王";
		}

		// Shown after a timeout or a leave: the wave is full but no boss comes until enterBattle.
		bossBtn.gameObject.SetActive (bossOn || (bm.WaveComplete && !bm.isBossDead));
	}

	private void bossFun () {
		if (BattleManager.instance.IsBossOn ()) {
			BattleManager.instance.leaveBattle ();
		} else {
			BattleManager.instance.enterBattle ();
		}
	}
}
