/*
 * Loads one URL with WWW and returns the result through callbacks. SingleLoadFileType decides
 * whether it comes back as text, asset bundle, audio clip, bytes or texture. loader stores the
 * type and callbacks and starts a coroutine, which copies them at once so a later call does not
 * change a download in progress.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class SingleLoader :MonoBehaviour
{
	public enum SingleLoadFileType : int
	{
		text = 0,
		assetBundle,
		audioClip,
		bytes,
		texture
	}

	static SingleLoader _instance;
	public static SingleLoader instance
	{
		get{
			
			// Creates a new GameObject with the component when none is registered. Awake registers
			// the instance, and OnDestroy clears it so the next access creates a fresh one.
			if(_instance==null)
			{
				GameObject tmp=new GameObject("SingleLoader");
				_instance=tmp.AddComponent<SingleLoader>();
			}
			return _instance;
		}
	}

	System.Action<object> loadComplete;
	System.Action<string> loadError;
	SingleLoadFileType fileType;

	void Awake()
	{
		_instance=this;
	}

	void OnDestroy()
	{
		_instance=null;
		loadComplete=null;
		loadError=null;
	}

	public void dispose()
	{
		// Destroy(this) removes only this component, which runs OnDestroy.
		Destroy(this);
	}

	public void loader(string url,SingleLoadFileType fType,System.Action<object> complete,System.Action<string> error)
	{
		fileType=fType;
		loadComplete=complete;
		loadError=error;
		StartCoroutine(loadFile(url));
	}
	
	IEnumerator loadFile(string url)
	{
		SingleLoadFileType type=fileType;
		System.Action<object> onComplete=loadComplete;
		System.Action<string> onError=loadError;
		WWW download=new WWW(url);
		yield return download;
		if(download.error!=null)
		{
			string error=download.error;
			Debug.Log("error:"+error);
			download.Dispose();
			download=null;
			// On failure only the error callback runs, with the error text; the complete callback
			// is skipped.
			if(onError!=null)
			{
				onError.Invoke(error);
			}
			yield break;
		}
		// Text is the default and is returned for SingleLoadFileType.text, since that value has no
		// branch below.
		object obj=download.text;
		if(type==SingleLoadFileType.assetBundle)
		{
			obj=download.assetBundle;
		}
		else if(type==SingleLoadFileType.audioClip)
		{
			obj=download.audioClip;
		}
		else if(type==SingleLoadFileType.bytes)
		{
			obj=download.bytes;
		}
		else if(type==SingleLoadFileType.texture)
		{
			obj=download.texture;
		}
		download.Dispose();
		download=null;
		if(onComplete!=null)
		{
			onComplete.Invoke(obj);
		}
	}
}
