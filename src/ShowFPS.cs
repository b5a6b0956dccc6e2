/*
 * Counts frames, and each time more than f_UpdateInterval real seconds pass, sets the rate to
 * frames divided by elapsed time; for example, 30 frames in 0.5 s gives 60. Start deactivates the
 * object, so it runs only once re-enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowFPS : MonoBehaviour {

	public  float f_UpdateInterval = 0.5f;//刷新时间间隔
	
	private float f_LastInterval; //最后时间
	private int i_Frames = 0;
	private float f_Fps;
	public Text text;

	// Use this for initialization
	void Start () {
		f_LastInterval = Time.realtimeSinceStartup;
		i_Frames = 0;
		this.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		i_Frames++;
		if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval)
		{
			f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
			i_Frames = 0;
			f_LastInterval = Time.realtimeSinceStartup;
		}
		text.text = "FPS:" +  f_Fps.ToString("f2");
	}
}
