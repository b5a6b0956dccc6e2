/*
 * Shows the live tap battle HUD: countdown, score, score bar and the current reward tier image.
 * Every frame it asks TapBattleManager for the reward id and swaps the visible tier image when
 * that id changes. While time remains it updates the score, bar and time text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TapBattleUI : MonoBehaviour
{

    public Slider scoreBar;
    public Text timeText;
    public Text scoreText;

    public Image lv3Image;
    public Image lv2Image;
    public Image lv1Image;
    public Image lvMaxImage;

    private Image[] _lvs;
    private Image _selectImage;

    void Awake()
    {
        gameObject.transform.SetParent(UIManager.EffectUI.transform);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        RectTransform rt = gameObject.GetComponent<RectTransform>();
        Vector2 v2;
        v2 = new Vector2();
        v2.x = 0;
        v2.y = -108;
        rt.anchoredPosition = v2;

        // The array order maps reward id 1 to lv3Image up to id 4 to lvMaxImage. The first tier is
        // shown at start.
        _lvs = new Image[] { lv3Image, lv2Image, lv1Image, lvMaxImage };
        _selectImage = _lvs[0];

        for (int i = 0; i < _lvs.Length; i++)
        {
            _lvs[i].gameObject.SetActive(false);
        }
        _selectImage.gameObject.SetActive(true);
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        int lv = TapBattleManager.instance.getRewardId();
        // getRewardId must return 1 to 4. Any other value indexes outside _lvs.
        Image lvImage = _lvs[lv - 1];
        if (lvImage != _selectImage)
        {
            _selectImage.gameObject.SetActive(false);
            _selectImage = lvImage;
            _selectImage.gameObject.SetActive(true);
        }

        if (TapBattleManager.instance.time > 0)
        {
            scoreText.text = TapBattleManager.instance.currentQteScore.ToString();
            // The bar is the score as a fraction of the configured maximum. For example, 30 of 120
            // gives 0.25.
            scoreBar.value = (float)TapBattleManager.instance.currentQteScore / (float)GameConfig.tapBattleQteMaxScore;
            timeText.text = string.Format("{0}{1}", TapBattleManager.instance.time.ToString("0.0"), "s");
        }
    }
}
