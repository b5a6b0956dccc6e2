using UnityEngine;

/// <summary>
/// Attaches itself under the main UI canvas as soon as it is created.
/// </summary>
public class FirstSceneCanvas : MonoBehaviour
{

	public FirstSceneCanvas ()
	{
	}

	// Use this for initialization
	void Awake ()
	{
		// Passing false keeps the local layout values set on the object.
		transform.SetParent (UIManager.MainUI.transform, false);
	}
}
