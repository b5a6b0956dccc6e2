/*
 * Gives lazily created access to one helper component that survives scene loads; closeApp quits
 * the application on Android only and does nothing elsewhere, and getIDFAString returns
 * string.Empty on every platform.
 */
using UnityEngine;

public class PluginHelper : MonoBehaviour
{
	static PluginHelper _instance;
	public static PluginHelper instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject obj = new GameObject("pluginHelper");
                      // Without this the helper would be destroyed with the scene, and the next
                      // access would build a new one.
                      DontDestroyOnLoad(obj);
				_instance = obj.AddComponent<PluginHelper>();
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance = this;
	}

	public void closeApp()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			Application.Quit();
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		}
	}

	public string getIDFAString()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			return string.Empty;
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return string.Empty;
		}
		return string.Empty;
	}
}
