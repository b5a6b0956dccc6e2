/*
 * Runs the drum input for the tap battle. It listens to three static TapBattleManager events:
 * start greys both drums, each QTE refresh lights the drum or drums to hit, and finish hides
 * everything. A tap counts only if it lands on a lit drum. Each counted tap adds score, plays the
 * drum movie and sound, spawns coins and deals the player's current damage to the enemy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TapBattleQteUI : MonoBehaviour, IPointerClickHandler
{
    private RectTransform _rt;
    public Image goldDrumImage;
    public Image critDrumImage;

    public RectTransform goldParentRT;
    public RectTransform critParentRT;

    public UIMovie goldVoiceMovie;
    public UIMovie critVoiceMovie;
    public Animator goldAnimator;
    public Animator critAnimator;

    public Text numText;

    private double gold;
    private bool _startShowDrum = false;
    private bool _leftOrRight = true;

    void Awake()
    {
        numText.text = string.Empty;
        goldParentRT.gameObject.SetActive(false);
        critParentRT.gameObject.SetActive(false);
        _rt = gameObject.GetComponent<RectTransform>();
        goldVoiceMovie.stop();
        critVoiceMovie.stop();
        // The coin value shown per tap is read once here, so later changes to normal enemy gold do
        // not affect it.
        gold = PlayerManager.instance.getNormalEnemyGold();
    }

    /// <summary>
    /// The events are static and keep handlers alive, so they must be removed here. Without that, a
    /// destroyed panel would still receive start, refresh and finish calls.
    /// </summary>
    void OnDestroy()
    {
        TapBattleManager.refreshQteCallBack -= refreshQteFun;
        TapBattleManager.finishTapBattle -= finishFun;
        TapBattleManager.startTapBattleAction -= startTapBattleFun;
    }

    // Use this for initialization
    void Start()
    {
        TapBattleManager.refreshQteCallBack += refreshQteFun;
        TapBattleManager.finishTapBattle += finishFun;
        TapBattleManager.startTapBattleAction += startTapBattleFun;
    }

    /// <summary>
    /// Both drums become visible but grey with animators off. Taps are still ignored until the
    /// first refresh sets _startShowDrum.
    /// </summary>
    void startTapBattleFun()
    {
        goldParentRT.gameObject.SetActive(true);
        critParentRT.gameObject.SetActive(true);

        goldDrumImage.material = GameObjectUtil.grayMaterial;
        critDrumImage.material = GameObjectUtil.grayMaterial;
        critAnimator.enabled = false;
        goldAnimator.enabled = false;
    }

    void finishFun()
    {
        _startShowDrum = false;
        numText.text = string.Empty;
        goldParentRT.gameObject.SetActive(false);
        critParentRT.gameObject.SetActive(false);
        goldAnimator.enabled = false;
        critAnimator.enabled = false;
    }

    /// <summary>
    /// With one drum, true lights the gold drum and false lights the crit drum, greying the other.
    /// With two drums, both are lit and the argument is only remembered.
    /// </summary>
    void refreshQteFun(bool leftOrRight)
    {
        _startShowDrum = true;

        goldParentRT.gameObject.SetActive(true);
        critParentRT.gameObject.SetActive(true);

        _leftOrRight = leftOrRight;
        if (TapBattleManager.instance.showTowDrum == false)
        {
            if (leftOrRight)
            {
                goldDrumImage.material = null;
                critDrumImage.material = GameObjectUtil.grayMaterial;
                goldAnimator.enabled = true;
                critAnimator.enabled = false;
            }
            else
            {
                goldDrumImage.material = GameObjectUtil.grayMaterial;
                critDrumImage.material = null;
                goldAnimator.enabled = false;
                critAnimator.enabled = true;
            }
        }
        else
        {
            goldDrumImage.material = null;
            goldAnimator.enabled = true;

            critDrumImage.material = null;
            critAnimator.enabled = true;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Taps before the first refresh, or after finish, are ignored. So are taps that did not
        // enter any object.
        if (!_startShowDrum)
        {
            return;
        }

        if (eventData.pointerEnter == null)
        {
            return;
        }

        bool clickTrue = false;
        bool leftOrRight = _leftOrRight;
        // In two-drum mode the expected side comes from the drum that was hit, so either drum
        // counts. In one-drum mode the side stays _leftOrRight. For example, if _leftOrRight is
        // false and "goldDrum" is tapped, neither branch below matches and nothing is scored.
        if (TapBattleManager.instance.showTowDrum)
        {
            if (eventData.pointerEnter.name == "goldDrum")
            {
                leftOrRight = true;
            }
            else if (eventData.pointerEnter.name == "cirtDrum")
            {
                leftOrRight = false;
            }
        }

        if (leftOrRight && eventData.pointerEnter.name == "goldDrum")
        {
            clickTrue = true;
            if (goldVoiceMovie.gameObject.activeSelf == false)
            {
                goldVoiceMovie.gameObject.SetActive(true);
            }
            goldVoiceMovie.play(0);
        }
        else if (leftOrRight == false && eventData.pointerEnter.name == "cirtDrum")
        {
            clickTrue = true;
            if (critVoiceMovie.gameObject.activeSelf == false)
            {
                critVoiceMovie.gameObject.SetActive(true);
            }
            critVoiceMovie.play(0);
        }

        if (clickTrue)
        {
            // The number shown is read before addScore runs.
            numText.text = TapBattleManager.instance.currentQteScore.ToString();

            TapBattleManager.instance.addScore();
            SoundManager.instance.PlaySound(SoundEnum.goldDrum, false, true, SoundType.effect);
            // Coins use the cached gold value, while damage uses the player's current damage read
            // at tap time.
            double value = gold;
            CoinItem.ShowCoin(value, GameConst.coinSpawnPoint);
            value = PlayerManager.instance.currentDataInfo.currentDamage;
            EnemyManager.instance.currentEnemySprite.playSameMotion("hit", PlayWrapMode.Once);
            PlayerManager.instance.currentSprite.stopQueue("stand");
            PlayerManager.instance.currentSprite.play("attack1", PlayWrapMode.Once);
            BattleManager.instance.damageCurrentEnemy(value, true, true, PlayerManager.instance.GetDamageSpawnPos(), 1.5f, true);
            CameraShake.instance.shake();
        }
    }
}
