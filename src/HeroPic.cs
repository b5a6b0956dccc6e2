/*
 * Shows an animated hero in a RawImage by rendering it offscreen. Awake creates an orthographic
 * camera that draws only layer 8 into a RenderTexture sized from the RawImage. setHeroId spawns
 * the hero sprite on layer 8 in front of that camera and plays its attack once. The completion
 * callback switches to a looping stand and lets Update play a random motion every 5 s. OnDestroy
 * destroys the camera, sprite and texture itself, since none of them are children of this object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class HeroPic : MonoBehaviour
{
	public RawImage rawImage;

	protected Camera _camera;
	protected RenderTexture _renderTexture;
	protected HeroSprite hs;
	protected bool startPlayMotion = false;

	protected float count = 0;
	protected float delay = 5;

	protected string[] motions ={ 
		"stand",
		"run",
		"walk",
		"attack"
	};
	/// <summary>
	/// Parallel to motions, with the same index giving the wrap mode, so both arrays must keep the
	/// same length.
	/// </summary>
	protected PlayWrapMode[] wraps ={ 
		PlayWrapMode.Loop,
		PlayWrapMode.Loop,
		PlayWrapMode.Loop,
		PlayWrapMode.Once
	};

	private void Awake ()
	{
		GameObject g = new GameObject ("heroPicCamera");
		_camera = g.AddComponent<Camera> ();

		_camera.orthographic = true;
		_camera.orthographicSize = 120f;
		// The texture size is the RawImage's sizeDelta at Awake, truncated to ints; later resizing
		// is not followed.
		_renderTexture = new RenderTexture ((int)rawImage.rectTransform.sizeDelta.x, (int)rawImage.rectTransform.sizeDelta.y, 0, RenderTextureFormat.ARGB32);
		_camera.targetTexture = _renderTexture;
		_camera.transform.position = new Vector3 (1000f, 1055f, 1000f);
		// 256 is bit 8, so only objects on layer 8 are rendered.
		_camera.cullingMask = 256;//第8层对着摄像机
		rawImage.texture = _renderTexture;
	}

	public void setSize (int size)
	{
		_camera.orthographicSize = size;
	}

	public void setHeroId (int id)
	{
		// Passing the same id keeps the existing sprite and its animation.
		if (hs != null && hs.id == id) {
			return;
		}
		if (hs != null) {
			// Detaching the callback first stops the old sprite from calling playCompleteFun.
			hs.aniPlayComplete = null;
			Destroy (hs.gameObject);
			hs = null;
		}
        GameObject heroPic = new GameObject("heroPic");
		hs = heroPic.AddComponent<HeroSprite> ();
        heroPic.layer = 8;
		heroPic.transform.SetParent(null);
	    heroPic.transform.localScale = Vector3.one;
        // The sprite sits one unit ahead of the camera on z and 55 units below its centre, inside
        // the 120-unit half-height.
        heroPic.transform.position = new Vector3(1000f, 1000f, 1001f);
		hs.id = id;
		hs.loadData ();
		hs.aniPlayComplete += playCompleteFun;
		hs.play ("attack", PlayWrapMode.Once);
	}

	protected virtual void playCompleteFun (string type)
	{
		if (type == "attack" && hs != null) {
			hs.play ("stand", PlayWrapMode.Loop);
			startPlayMotion = true;
		}
	}

	void Update ()
	{
		if (startPlayMotion) {
			count += Time.deltaTime;
			if (count > delay) {
				count = 0;
				if (hs != null) {
					int index = motions.Length;
					// Integer Random.Range excludes the max, so the index is 0 to 3.
					index = UnityEngine.Random.Range (0, index);
					hs.play (motions [index], wraps [index]);
				}
			}
		}
	}

	private void OnDestroy ()
	{
		if (_camera != null) {
			Destroy (_camera.gameObject);
			_camera = null;
		}

		if (hs != null) {
			Destroy (hs.gameObject);
			hs = null;
		}

		if (_renderTexture != null) {
			Destroy (_renderTexture);
			_renderTexture = null;
		}
	}
}
