/*
 * Shows the war drum effect while it exists. It spawns a scene effect under the map layer, which
 * it destroys with itself. Every 5 seconds it flashes a full-screen image black, then white, then
 * back to transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarDrumEffectUI : MonoBehaviour
{
    public Image bgImage;
    
    private int count = 0;
    
    private float intervalDelayTime = 0;
    
    private GameObject tjEffect;
    
    private float time = 0;
    
    private float speed = -5.0f;
    
    Color _color = Color.black;
    
    private float intervalTime = 5.0f;

    void Awake()
    {
        // Passing false keeps the local layout when reparenting under the main UI. The background
        // starts fully transparent.
        gameObject.transform.SetParent(UIManager.MainUI.transform, false);
        _color.a = 0;
        bgImage.color = _color;
    }

    void OnDestroy()
    {
        if (tjEffect != null)
        {
            Destroy(tjEffect);
            tjEffect = null;
        }
    }

    void Start()
    {
        tjEffect = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/warDrumEffect");
        tjEffect.transform.SetParent(GameConst.mapLayer, false);

    }

    void Update()
    {
        intervalDelayTime += Time.deltaTime;
        if (intervalDelayTime >= intervalTime)
        {
            time += Time.deltaTime;
            if (count == 0 && time >= 0.12f)
            {
                count = 1;
                _color = Color.black;
                _color.a = 0.7f;
                bgImage.color = _color;
            }
            if (count == 1 && time >= 0.24f)
            {
                count = 2;
                _color = Color.white;
                _color.a = 0.66f;
                bgImage.color = _color;
            }
            if (count == 2 && time >= 0.36f)
            {
                count = 0;
                time = 0;
                // Subtracting the interval keeps the time spent flashing. For example, the counter
                // reaches 5.0 and the flash takes about 0.36 s, so it ends near 5.36 and drops to
                // 0.36. The next flash starts 4.64 s later, keeping flashes 5 s apart.
                intervalDelayTime -= intervalTime;
                _color.a = 0;
                bgImage.color = _color;
            }
        }
    }
}
