/*
 * Flashes a UIMovie repeatedly. It plays once right away, then every 5 to 9 whole seconds, an
 * interval picked once in Start, and it hides the movie after each play.
 */
using UnityEngine;
using UnityEngine.UI;
public class LightUI : MonoBehaviour
{
    public UIMovie flashMovie;

    public LightUI()
    {

    }
    // Use this for initialization
    void Awake()
    {
        flashMovie.playOnceCallBack += playOnceCallBack;
    }

    void OnDestroy()
    {
        flashMovie.playOnceCallBack -= playOnceCallBack;

        // Cancelling stops the repeating invoke along with the component.
        CancelInvoke("playFlash");
    }
    void playOnceCallBack()
    {
        flashMovie.gameObject.SetActive(false);
    }

    void Start()
    {
        int rand = Random.Range(5, 10);
        InvokeRepeating("playFlash", 0, rand);
    }

    void playFlash()
    {
        flashMovie.gameObject.SetActive(true);
        flashMovie.play(0);
    }
}
