using UnityEngine;

public class TrophyLightUI : MonoBehaviour {

    public UIMovie m;
    private int count = 0;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Every fifth frame, the glow is shown only while a new trophy exists.
        count++;
        if (count == 5)
        {
            count = 0;
            bool isShow = TrophyManager.instance.NewTrophy();
            m.gameObject.SetActive(isShow);
        }
	}
}
