/*
 * A single weapon button in the weapon collection screen. SetData shows a hero's weapon sprite and
 * owned count. It greys the icon when none is owned and loops a highlight effect once the count
 * reaches the current set level plus one. Clicking hands the hero and the button to whatever
 * callback the owning screen assigned.
 */
using gameRes;
using UnityEngine;
using UnityEngine.UI;

public class WeaponBtn : MonoBehaviour
{
    public Button btn;
    public Text numText;
    /// <summary>
    /// Assigned by the owning screen after SetData; a null callback makes clicks do nothing.
    /// </summary>
    public System.Action<HeroInfo, WeaponBtn> callBack;
    public UIMovie effect;

    private HeroInfo _hi;
    private Image image;

	// Use this for initialization
    void Awake()
    {
        this.image = this.gameObject.GetComponent<Image>();
    }

    void Start()
    {
        this.btn.onClick.AddListener(btnFun);
    }

    public void SetData(HeroInfo hi, int num, int lv)
    {
        _hi = hi;
        this.numText.text = num.ToString();
        Sprite sp = SpriteManager.instance.getHeroWeaponSpriteByKey(hi.id);
        this.image.sprite = sp;
        if (num == 0)
        {
            this.image.color = Color.gray;
        }
        else
        {
            this.image.color = Color.white;
        }

        // The effect shows once the count reaches lv + 1: with lv 2, a count of 3 loops the effect
        // and a count of 2 stops and hides it.
        if (num < lv + 1)
        {
            this.effect.stop();
            this.effect.gameObject.SetActive(false);
        }
        else
        {
            this.effect.gameObject.SetActive(true);
            // Random start frames stop several lit buttons from animating in step.
            this.effect.isRandomFrame = true;
            this.effect.playType = PlayType.loop;
            this.effect.play();
        }
    }

    private void btnFun()
    {
        if (callBack != null)
        {
            callBack(_hi, this);
        }
    }
}
