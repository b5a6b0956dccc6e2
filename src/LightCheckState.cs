/*
 * Shows the light object while RankProxy.checkGetReward reports a claimable rank reward, checking
 * at Start and then on every 20th frame.
 */
using UnityEngine;

public class LightCheckState : MonoBehaviour {
    public GameObject light;
    RankProxy _rankProxy;
    int _count = 0;
    void Start () {
        _rankProxy = NetManager.getProxyByName("rankProxy") as RankProxy;

        bool isTrue = _rankProxy.checkGetReward();
        light.SetActive(isTrue);
    }

    void Update()
    {
        _count = _count+1;
        // The poll is counted in frames, not seconds, so its rate follows the frame rate.
        if(_count == 20)
        {
            _count = 0;
            bool isTrue = _rankProxy.checkGetReward();
            light.SetActive(isTrue);
        }
    }
}
