/*
 * Runs the war drum overlay while the drum skill is active. Awake parents it under the effect
 * layer and caches the perk cash bonus. Start starts the drum animation, a looping voice coroutine
 * and a companion effect UI. Update closes the drum UI once the skill cooldown reaches zero. Taps
 * on two named drum objects each play a voice movie and a throttled drum sound. One drum also
 * drops coins, and the other makes a tap attack. OnDestroy removes the effect UI and stops the
 * voice loop.
 */
using System.Collections;
using System.Collections.Generic;
using pritanex;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WarDrumUI : MonoBehaviour, IPointerClickHandler
{
    public Animator animator;
    public UIMovie goldVoiceMovie;
    public UIMovie critVoiceMovie;

    /// <summary>
    /// Cash bonus read once in Awake; each coin tap pays a fixed share of it.
    /// </summary>
    private double _totalGold = 0;

    /// <summary>
    /// Counts voice lines played so far; its parity picks between the two sounds.
    /// </summary>
    private int index =0;
    /// <summary>
    /// Set in OnDestroy so the voice coroutine exits after its current wait.
    /// </summary>
    private bool isDestroy = false;

	void Awake ()
	{
		this.goldVoiceMovie.stop();
		this.critVoiceMovie.stop();
		//set parent
		this.gameObject.transform.SetParent(UIManager.EffectUI.transform, false);

		//compute total gold
		this._totalGold = PowerUpManager.instance.GetPerkBonusCashAmount();
	}

    void OnDestroy()
    {
        UIManager.removeUI("ui/warDrum/warDrumEffectUI");
        this.isDestroy = true;
        // The coroutine is started and stopped by name, and the two strings must match for this
        // stop to take effect.
        this.StopCoroutine("playDrumSoundEffect");
    }

	void Start ()
	{
		//begin animation
		this.animator.SetBool("play", true);

	    //play sound effect
	    this.StartCoroutine("playDrumSoundEffect");
        UIManager.showUI("ui/warDrum/warDrumEffectUI");
	}

    /// <summary>
    /// The first voice plays 0.8 seconds after Start, then one plays every 2.33 seconds,
    /// alternating huo on even counts and ha on odd counts.
    /// </summary>
    IEnumerator playDrumSoundEffect()
    {
        const float eachDelay = 2.33f;
        float delay = 0.8f;
        while (true)
        {
            yield return new WaitForSeconds(delay);
            if (this.isDestroy)
            {
                break;
            }
            if (this.index%2 == 0)
            {
                SoundManager.instance.PlaySound(SoundEnum.huo);
            }
            else
            {
                SoundManager.instance.PlaySound(SoundEnum.ha);
            }
            delay = eachDelay;
            ++this.index;
        }
    }

    void Update ()
    {
        double remainTime = PowerUpManager.instance.getWarDrumSkillCoolDownTime();
        if (remainTime <= 0)
        {
            UIManager.removeUI("ui/warDrum/warDrumUI");
        }
	}

    //点击事件
    private bool playGoldDrumSound = true;
    private bool playCritDrumSound = true;

    IEnumerator canPlayGoldDrum()
    {
        yield return new WaitForSeconds(0.1f);
        this.playGoldDrumSound = true;
    }

    IEnumerator canPlayCritDrum()
    {
        yield return new WaitForSeconds(0.1f);
        this.playCritDrumSound = true;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // The tapped drum is told apart by the name of the object under the pointer; taps on any
        // other name do nothing.
        if (eventData.pointerEnter.name == "cirtDrum")
        {
            if (!this.critVoiceMovie.gameObject.activeSelf)
            {
                this.critVoiceMovie.gameObject.SetActive(true);
            }
            this.critVoiceMovie.play();
            if (this.playGoldDrumSound)
            {
                this.playGoldDrumSound = false;
                SoundManager.instance.PlaySound(SoundEnum.goldDrum, false, true);
                this.StartCoroutine("canPlayGoldDrum");
            }

            // Every tap on this drum spawns coins worth 1/120 of the cached bonus, so a 6000 bonus
            // gives 50 per tap.
            double singleGoldValue = this._totalGold/120;
            CoinItem.ShowCoin(singleGoldValue, GameConst.coinSpawnPoint);
        }
        else if (eventData.pointerEnter.name == "goldDrum")
        {
            if (!this.goldVoiceMovie.gameObject.activeSelf)
            {
                this.goldVoiceMovie.gameObject.SetActive(true);
            }
            this.goldVoiceMovie.play();
            if (this.playCritDrumSound)
            {
                this.playCritDrumSound = false;
                SoundManager.instance.PlaySound(SoundEnum.critDrum, false, true);
                this.StartCoroutine("canPlayCritDrum");
            }
            Vector3 pos = eventData.pressPosition;
            // The attack lands at the screen position where the press began.
            PlayerManager.instance.doTapAttack(pos, true);
        }
    }
}
