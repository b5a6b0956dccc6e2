/*
 * Shows the server-loading UI only when a wait lasts. show schedules showUI five seconds ahead and
 * restarts any pending timer, and hide cancels the timer and removes the UI. The singleton creates
 * its own GameObject on first access.
 */
using UnityEngine;

public class ServerConnectHelper : MonoBehaviour
{

	// singleton
	private static ServerConnectHelper sharedInstance;
	//singleton
	public static ServerConnectHelper instance
	{
		get
		{
			if (sharedInstance == null)
			{
				// have to attach it to some gameobject - let's make a manager...
				GameObject newInstance = new GameObject();
				newInstance.name = "serverConnectHelper";
				sharedInstance = newInstance.AddComponent<ServerConnectHelper>();
			}
			return sharedInstance;
		}
	}

	void Awake()
	{
		sharedInstance = this;
	}

	public void show()
	{
		CancelInvoke("showUI");
		Invoke("showUI", 5);
	}

	private void showUI()
	{
		UIManager.showUI("ui/serverLoadingUI");
	}

	public void hide()
	{
		CancelInvoke("showUI");
		UIManager.removeUI("ui/serverLoadingUI");
	}

}
