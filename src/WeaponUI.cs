/*
 * Shows the weapon collection panel. On Start it fills the weapon buttons from the hero config,
 * writes the set bonus and progress lines, and selects the first button. Clicking a button calls
 * refreshHeroAndWeapon, which shows that hero's name, portrait, weapon level, attack bonus and
 * weapon sprite, and moves the selection marker onto the button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using gameRes;

public class WeaponUI : UIView
{
    public Image selectedImage;
    public Image weaponImage;
    public Button closeBtn;
    public Text weaponText;
    public Image HeroImage;
    public Text heroNameText;
    public Text atkText;
    public Text proText;
    public Text bottomText;
    public Text titleText;
    public Text desText;
    public WeaponBtn[] btns;

    protected void Awake()
    {
        base.Awake();
        titleText.text = "仙友法宝";
        desText.text = "　　天梯赛可以获得法宝，法宝提供额外的伤害，收集完全部法宝可以获得更多奖励！";
    }

    void Start()
    {
        this.closeBtn.onClick.AddListener(closeFun);
        refreshWeaponList();

        // The marker is placed again after 0.1 seconds, using the first button's position at that
        // time.
        base.Invoke("delayFun", 0.1f);
    }

    void delayFun()
    {
        this.selectedImage.gameObject.transform.position = btns[0].gameObject.transform.position;
    }

    void refreshWeaponList()
    {
        Dictionary<int, gameRes.HeroInfo> dic = GameConfig.getDatas<gameRes.HeroInfo>();
        gameRes.HeroInfo hi;
        WeaponBtn btn;
        HeroInfo firstHi = null;
        List<gameRes.HeroInfo> result = new List<gameRes.HeroInfo>(dic.Values);
        int lv = HeroManager.instance.getWeaponLv();
        // The first config entry is skipped, so entry i fills button i - 1; the heroNum count
        // below also excludes that entry.
        for (int i = 1; i < result.Count; i++)
        {
            hi = result[i];
            btn = btns[i - 1];
            btn.SetData(hi, HeroManager.instance.getWeapon(hi.id), lv);
            btn.callBack = refreshHeroAndWeapon;
            if (i == 1) firstHi = hi;
        }

        int curPro = HeroManager.instance.getCurrentWeaponPro(lv);
        int heroNum = dic.Count - 1;
        string proStr = "您已收集[XXX]套法宝，仙友DPS×[YYY].";
        proStr = proStr.Replace("[XXX]", lv.ToString());
        // The DPS multiplier shown is ten times the set level, with level 0 shown as 1: level 3
        // reads ×30.
        int proNum = lv * 10;
        if (proNum == 0) proNum = 1;
        proStr = proStr.Replace("[YYY]", proNum.ToString());
        this.bottomText.text = proStr;

        int total = HeroManager.instance.getTotalWeaponNum();
        proStr = "第[XXX]套收集进度：[YYY]/[KKK]，法宝总数:[ZZZ]";
        // Progress is for the next set, so level 2 reports on set 3 as curPro out of heroNum.
        proStr = proStr.Replace("[XXX]", (lv + 1).ToString());
        proStr = proStr.Replace("[YYY]", curPro.ToString());
        proStr = proStr.Replace("[KKK]", heroNum.ToString());
        proStr = proStr.Replace("[ZZZ]", total.ToString());
        this.proText.text = proStr;

        // Fills the hero panel for the first filled button at open, which is config entry 1 shown
        // on btns[0].
        refreshHeroAndWeapon(firstHi, btns[0]);
    }

    void refreshHeroAndWeapon(HeroInfo hi, WeaponBtn btn)
    {
        int w = 0;

        w = HeroManager.instance.getWeapon(hi.id);

        this.weaponText.text = "法宝升级:" + w;
        this.heroNameText.text = hi.name;
        this.HeroImage.sprite = SpriteManager.instance.getHeroSpriteByKey(hi.id);
        string str = "+[XXX]%攻击力";
        // The bonus shown is weapon level × per-level bonus × 100 as a percent; level 3 with a
        // bonus of 0.5 shows +150%.
        str = str.Replace("[XXX]", (w * GameServerVars.weaponUpgradeBonusDamage * 100).ToString());
        atkText.text = str;
        Sprite sp = SpriteManager.instance.getHeroWeaponSpriteByKey(hi.id);
        this.weaponImage.sprite = sp;
        this.selectedImage.gameObject.transform.position = btn.gameObject.transform.position;
    }

    void closeFun()
    {
        UIManager.removeUI("ui/weaponUI/weaponUI");
    }
}
