/*
 * Artifact catalog screen listing every configured artifact. Start wraps each ArtifactsInfo from
 * config in an ArtifactDataInfo at level 1. It sorts the list by star level, highest first, with
 * ascending id as the tie-break, and hands it to the list component. Each row is drawn by the
 * list's cells.
 */
using System.Collections.Generic;
using UnityEngine;
using pritanex.game;
using UnityEngine.UI;
using gameRes;

//神器册封界面
public class ArtifactPicUI : MonoBehaviour
{
    public List list;
    public Button closeBtn;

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
        closeBtn.onClick.AddListener(closeFun);

        Dictionary<int, ArtifactsInfo> dic = GameConfig.getDatas<ArtifactsInfo>();
        List<ArtifactDataInfo> lis = new List<ArtifactDataInfo>();
        foreach (ArtifactsInfo ai in dic.Values)
        {
            ArtifactDataInfo adi = new ArtifactDataInfo(ai);
            // Level 1 makes every entry show its base bonus values, whether or not the player owns
            // it.
            adi.lv = 1;
            lis.Add(adi);
        }

		// For example, star 5 with id 3 sorts before star 4 with id 1. Within the same star level,
		// id 2 sorts before id 7.
		lis.Sort(delegate(ArtifactDataInfo a,ArtifactDataInfo b) {
			if (a.info.starLevel > b.info.starLevel) {
				return -1;
			} else if (a.info.starLevel < b.info.starLevel) {
				return 1;
			} else {
				if (a.id < b.id) {
					return -1;
				} else if (a.id > b.id) {
					return 1;
				} else {
					return 0;
				}
			}
		});


        list.Data(lis);
	}

    void closeFun()
    {
        UIManager.removeUI("ui/artifactUI/ArtifactPicUI");
    }
}
