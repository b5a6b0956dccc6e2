/*
 * Tap hint that destroys itself after three touch-begin events made outside the player-creation
 * screen, or within about 0.3 seconds once GameControl.isCreatePlayer is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewTapUI : MonoBehaviour {
    float delay;

    int _count=3; 

    void Awake()
    {
        TouchManager.touchBeginEvent += tapHandler;
    }

    void OnDestroy()
    {
        TouchManager.touchBeginEvent -= tapHandler;
    }

    void tapHandler(int touchId,Vector3 position)
    {
        // Taps while the createPlayerUI screen is open are not counted.
        if (UIManager.getUI("ui/createUI/createPlayerUI"))
        {
            return;
        }

        _count--;

        if (_count==0)
        {
            Destroy(gameObject);
        }
    }
    
	
	
	void Start () {
	}
	
	void Update () {
        // The flag is checked every 0.3 seconds rather than every frame.
        delay += Time.deltaTime;

        if (delay > 0.3f)
        {
            delay = 0;
            if (!GameControl.isCreatePlayer)
            {
                Destroy(gameObject);
            }
        } 
	}
}
