/*
 * Downloads queued asset bundles one at a time. addPath queues unique paths, and startLoad records
 * the total and starts the first. Each finished download registers every asset name in its bundle
 * with CacheManager, reports percent progress and starts the next. A failed path shows a
 * disconnect message and goes into errorData, which is requeued once the main queue is empty.
 * completeHandler fires only when a pass ends with no errors. loadLocalTextAssets reads a text
 * file and hands its contents to a callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoaderManager :MonoBehaviour
{
	static Queue<string> data=new Queue<string>();
	static Queue<string> errorData=new Queue<string>();

	public static System.Action<int> progressHandler;
	public static System.Action completeHandler;

	static int totalCount=0;

	public static int version=0;

	static bool isLocal=false;
	static LoaderManager _instance;
	/// <summary>
	/// Reuses a scene object named loaderManagerObject if one exists, and otherwise creates it with
	/// this component.
	/// </summary>
	public static LoaderManager instance
	{
		get{
			if(_instance==null)
			{
				GameObject tmp=GameObject.Find("loaderManagerObject");
				if(tmp==null)
				{
					tmp=new GameObject("loaderManagerObject");
					_instance=tmp.AddComponent<LoaderManager>();
				}
				else
				{
					_instance=tmp.GetComponent<LoaderManager>();
				}
			}
			return _instance;
		}
	}

	void Awake()
	{
		_instance=this;
	}
	System.Action<string> localCallBack;

	public static void addPath(string path)
	{
		// Duplicates are skipped by a linear Contains check on the queue.
		if(!data.Contains(path))
		{
			data.Enqueue(path);
		}
	}

	public static void startLoad(bool local=false)
	{
		isLocal=local;
		Debug.Log("加载文件长度: "+data.Count);
		// With an empty queue nothing starts, and completeHandler is not called.
		if(instance!=null&&data.Count>0)
		{
			totalCount=data.Count;
			_instance.loadNext();
		}
	}

	void loadNext()
	{
		if(data.Count>0)
		{
			string s=data.Dequeue();
			StartCoroutine(downloadABFile(s));
		}
	}

	void loadComplete()
	{
		Debug.Log(data.Count);
		if(progressHandler!=null&&totalCount>0)
		{
			// Percent finished; for example, 10 total with 3 still queued gives 70.
			progressHandler.Invoke((totalCount-data.Count)*100/totalCount);
		}
		if(data.Count>0)
		{
			loadNext();
		}
		else
		{
			//检测有无异常
			if(errorData.Count==0)
			{
				data.Clear();
				if(completeHandler!=null)
				{
					completeHandler.Invoke();
				}
			}
			else
			{
				// Failed paths move back into the main queue for another try. totalCount keeps its
				// value from startLoad.
				int len=errorData.Count;
				for(int i=0;i<len;i++)
				{
					data.Enqueue(errorData.Dequeue());
				}
				loadNext();
			}
		}
	}
	
	private IEnumerator downloadABFile(string path)
	{
		WWW download;
		// A non-negative version loads through the cache keyed by that version, and a negative one
		// always downloads. isLocal decides whether the path is used as given or prefixed with
		// RESOURCE_PATH.
		if(version>=0)
		{
			if(isLocal)
			{
				download=WWW.LoadFromCacheOrDownload(path,version);
			}
			else
			{
				download=WWW.LoadFromCacheOrDownload(PathConst.RESOURCE_PATH+path,version);
				Debug.Log("path:"+PathConst.RESOURCE_PATH+path);
			}
		}
		else
		{
			if(isLocal)
			{
				download=new WWW(path);
			}
			else
			{
				download=new WWW(PathConst.RESOURCE_PATH+path);
				Debug.Log("path:"+PathConst.RESOURCE_PATH+path);
			}
		}
		yield return download;
		if(download.error!=null)
		{
			Debug.Log("error:"+download.error);
			UIManager.showMessageBox("提示信息","网络已断开，请退出游戏重新登录！",exitGame,null,false,true);
			errorData.Enqueue(path);
			download.Dispose();
			// This branch does not call loadComplete, so no further download starts from it. The
			// message box's exit handler closes the app.
			yield break;
		}
		Debug.Log(download.assetBundle);
		AssetBundle assetBundle=download.assetBundle;
		string[] tmp=assetBundle.GetAllAssetNames();
		for(int i=0,_i=tmp.Length;i<_i;i++)
		{
			CacheManager.addAB(tmp[i],assetBundle);
		}
		download.Dispose();
		download=null;
		loadComplete();
	}
	private void exitGame(object tmp)
	{
		PluginHelper.instance.closeApp();
	}

	public void loadLocalTextAssets(string path,System.Action<string> callBack)
	{
		localCallBack=callBack;
		StartCoroutine(loadConfig(path));
	}

	IEnumerator loadConfig(string path)
	{
		// The callback is copied at the start so that a later loadLocalTextAssets call replacing
		// localCallBack does not change the callback this load uses.
		System.Action<string> callBack=localCallBack;
		WWW download=new WWW(path);
		yield return download;
		// On error the callback is not invoked.
		if(download.error!=null)
		{
			Debug.Log("error:"+download.error);
			download.Dispose();
			download=null;
			yield break;
		}
		if(callBack!=null)
		{
			callBack.Invoke(download.text);
		}
	}
}
