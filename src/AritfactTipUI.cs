/*
 * Short-lived popup announcing an artifact. On Start it spins a light image endlessly with iTween.
 * After 2 seconds, delayHandler sets a flag, and Update then lowers the canvas group's alpha by
 * 0.01 each frame. Once alpha is at or below 0.1, the popup removes itself through UIManager.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using pritanex.game;
using gameRes;
using System;
using UnityEngine.UI;

//神器提示面板
public class AritfactTipUI : MonoBehaviour
{
    public Image lightImage;
    public Text nameText;
    public Image headImage;
    public ArtifactStarCellUI starUI;
    public Image starImage;

    public CanvasGroup _group;
    /// <summary>
    /// Set by delayHandler; while it is true, Update fades the popup out.
    /// </summary>
    bool _fadeTo;

    void Awake()
    {
        this.gameObject.transform.SetParent(UIManager.MainUI.transform);
        this.gameObject.transform.localPosition = Vector3.zero;
        this.gameObject.transform.localScale = Vector3.one;

        RectTransform rt = this.gameObject.GetComponent<RectTransform>();
        rt.anchoredPosition = Vector2.zero;
    }

	// Use this for initialization
	void Start ()
    {
        // One full -360° turn on z every 6 seconds, linear and looping.
        iTween.RotateAdd(lightImage.gameObject, iTween.Hash("time", 6f, "easetype", "linear", "z", -360, "looptype", "loop"));

        _fadeTo = false;
        Invoke("delayHandler", 2);
	}

    void delayHandler()
    {
        _fadeTo = true;
    }

    void Update()
    {
        if (_fadeTo)
        {
            _group.alpha -= 0.01f;
            // Starting from alpha 1, the threshold is reached after about 90 frames. The flag is
            // cleared so removeUI is requested only once.
            if (_group.alpha <= 0.1f)
            {
                _fadeTo = false;
                UIManager.removeUI("ui/artifactUI/ArtifactTipUI");
            }
        }
    }

    public void setData(ArtifactDataInfo adi)
    {
        // A null artifact leaves the popup's fields unchanged.
        if (adi == null)
        {
            return;
        }
        nameText.text = adi.info.name;
        headImage.sprite = SpriteManager.instance.getArtifactSpriteByKey((int)adi.id);
        // The frame sprite path comes from the star level: starLevel 3 loads
        // "images/ui/artifact3".
        Sprite sp = ResLoader.load<Sprite>("images/ui/artifact" + adi.info.starLevel);
        if (sp != null)
        {
            starImage.type = Image.Type.Sliced;
            starImage.sprite = sp;
        }
        starUI.setLevel(adi.info.starLevel);
    }
}
