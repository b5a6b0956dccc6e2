/*
 * Is one tile of the lucky box board. Update fades the highlight in over one second and out over
 * the next, then stops. lightEffect replays that fade only while the tile is closed. openStats
 * hides every part, then shows the icon, amount or multiplier for the box type and places them at
 * fixed offsets. A click passes the tile's index to clickCell.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System;
public class LuckBoxCell : MonoBehaviour, IPointerClickHandler
{
    public Image lightImage;
    public Image openImage;
    public Image iconImage;
    public Text numText;
    public Image yilingqu;
    public Image numTextBg;
    public Text rateText;

    private Color lightColor;

    [HideInInspector]
    public int index = -1;
    /// <summary>
    /// Starts true, so each tile plays one fade when it first appears.
    /// </summary>
    private bool light = true;
    private float delay;
    /// <summary>
    /// Length of each half of the fade, in seconds.
    /// </summary>
    private float total = 1f;

    /// <summary>
    /// False while fading in, true while fading out.
    /// </summary>
    private bool reversal;

    public Action<int> clickCell;

    void Start()
    {
        lightColor = lightImage.color;
    }

    void Update()
    {
        if (light)
        {
            delay += Time.deltaTime;
            if (delay >= total)
            {
                // The fade stops at the end of the fade-out. The same frame resets delay, so alpha
                // is written as 0.
                if (reversal)
                {
                    light = false;
                }
                delay = 0f;
                reversal = !reversal;
            }

            lightColor = lightImage.color;
            if (reversal)
            {
                // Alpha goes 1 to 0. Halfway through, delay 0.5 gives 0.5.
                lightColor.a = Mathf.Lerp(0f, 1f, 1 - (delay / total));
            }
            else
            {
                lightColor.a = Mathf.Lerp(0f, 1f, delay / total);
            }

            lightImage.color = lightColor;
        }
    }

    /// <summary>
    /// 点亮
    /// </summary>
    public void lightEffect()
    {
        // Open tiles are never highlighted.
        if (openImage.gameObject.activeSelf)
            return;

        lightImage.gameObject.SetActive(true);
        // Only the direction and flag are reset, so delay keeps whatever value it held.
        reversal = false;
        light = true;
    }

    /// <summary>
    /// 抽奖界面时关闭格子状态
    /// </summary>
    public void closeStats()
    {
        hideUI();
    }

    private void hideUI()
    {
        lightImage.gameObject.SetActive(false);
        openImage.gameObject.SetActive(false);
        iconImage.gameObject.SetActive(false);
        numText.gameObject.SetActive(false);
        yilingqu.gameObject.SetActive(false);
        numTextBg.gameObject.SetActive(false);
        rateText.gameObject.SetActive(false);
    }

    /// <summary>
    /// 打开格子
    /// </summary>
    public void openStats(pritanex.game.LuckBox data, bool seeStats = false)
    {
        // Everything is hidden first so parts left over from a previous type don't show.
        hideUI();

        // Ends any highlight fade in progress.
        light = false;
        openImage.gameObject.SetActive(true);
        if (data.type == pritanex.game.LuckBoxType.luck_diamond)
        {
            numText.text = data.count.ToString();
            iconImage.sprite = SpriteManager.instance.diamondSprite;
            iconImage.SetNativeSize();

            iconImage.gameObject.SetActive(true);
            numText.gameObject.SetActive(true);
            numTextBg.gameObject.SetActive(true);

            iconImage.rectTransform.anchoredPosition = new Vector2(0, -21.0f);
            numTextBg.rectTransform.anchoredPosition = new Vector2(0, 31.0f);
        }
        else if (data.type == pritanex.game.LuckBoxType.luck_gold)
        {
            double goldRate = PowerUpManager.instance.GetPerkBonusCashAmount();
            // The shown gold is count times the perk cash bonus, in short notation.
            numText.text = StringUtil.ShowDoubleInShortString(data.count * goldRate);
            iconImage.sprite = SpriteManager.instance.goldSprite;
            iconImage.SetNativeSize();

            iconImage.gameObject.SetActive(true);
            numText.gameObject.SetActive(true);
            numTextBg.gameObject.SetActive(true);

            iconImage.rectTransform.anchoredPosition = new Vector2(0, -21.0f);
            numTextBg.rectTransform.anchoredPosition = new Vector2(0, 31.0f);
        }
        else if (data.type == pritanex.game.LuckBoxType.luck_tao)
        {
            double prestigeRelicTotal = GameControl.GetUnlockedStagePrestigeRelics(BattleManager.instance.maxStage);
            // Count scales the relic amount for the highest stage, and the amount is floored at 1.
            // For example, count 0.5 with 1 gives 0.5, which becomes 1.
            prestigeRelicTotal = data.count * prestigeRelicTotal;
            if (prestigeRelicTotal < 1)
            {
                prestigeRelicTotal = 1;
            }
            numText.text = StringUtil.ShowDoubleInShortString(prestigeRelicTotal);
            iconImage.sprite = SpriteManager.instance.relicsSprite;
            iconImage.SetNativeSize();

            iconImage.gameObject.SetActive(true);
            numText.gameObject.SetActive(true);
            numTextBg.gameObject.SetActive(true);

            iconImage.rectTransform.anchoredPosition = new Vector2(0, -21.0f);
            numTextBg.rectTransform.anchoredPosition = new Vector2(0, 31.0f);
        }
        else if (data.type == pritanex.game.LuckBoxType.luck_multiple)
        {
            // A multiplier tile shows only the "*count" text, with no icon.
            rateText.text = string.Format("{0}{1}", "*", data.count);
            rateText.gameObject.SetActive(true);

            rateText.rectTransform.anchoredPosition = new Vector2(0, -15.0f);
        }
        else if (data.type == pritanex.game.LuckBoxType.luck_skill)
        {
            // Skill tiles read their icon and name from the skill config row given by itemId.
            gameRes.ActiveSkillsInfo skillData = GameConfig.getModel<gameRes.ActiveSkillsInfo>(data.itemId);

            iconImage.sprite = SpriteManager.instance.getShopSpriteByKey(skillData.buffType);
            // A fixed size replaces SetNativeSize, so every skill icon has the same dimensions.
            iconImage.rectTransform.sizeDelta = new Vector2(90f, 90f);
            iconImage.rectTransform.anchoredPosition = new Vector2(0, 12f);
            iconImage.gameObject.SetActive(true);

            numText.text = skillData.name;
            numText.gameObject.SetActive(true);
            numTextBg.gameObject.SetActive(true);

            numTextBg.rectTransform.anchoredPosition = new Vector2(0, -55f);
        }
        else if (data.type == pritanex.game.LuckBoxType.luck_weapon)
        {
            iconImage.sprite = SpriteManager.instance.weaponSprite;
            iconImage.SetNativeSize();

            rateText.text = string.Format("{0}{1}", "*", data.count);

            // Half-scale count text beside the icon on the left.
            rateText.rectTransform.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
            rateText.rectTransform.anchoredPosition = new Vector2(20.2f, -2.7f);
            iconImage.rectTransform.anchoredPosition = new Vector2(-35.2f, 0f);

            iconImage.gameObject.SetActive(true);
            rateText.gameObject.SetActive(true);

            numText.text = "仙友法宝";
            numText.gameObject.SetActive(true);
            numTextBg.gameObject.SetActive(true);

            numTextBg.rectTransform.anchoredPosition = new Vector2(0, -55f);
        } 
        
        // The claimed marker is shown when seeStats is true.
        yilingqu.gameObject.SetActive(seeStats);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (clickCell != null)
        {
            clickCell(index);
        }
    }
}
