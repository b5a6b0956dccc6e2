/*
 * Calls a method on the Java singleton returned by a class's static getInstance(). It does nothing
 * on platforms other than Android.
 */
using UnityEngine;

public class PlatformUtil
{
	public static void getJava(string classStr, string method, params object[] args)
	{
		//判断当前运行平台 
		if (Application.platform == RuntimePlatform.Android)
		{
			//调用android原生接口
			using (AndroidJavaClass jc = new AndroidJavaClass (classStr))
			{
				// The using blocks release the Java class and object references after the call.
				using (AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject> ("getInstance"))
				{
					jo.Call(method, args);
				}
			}
		}
	}
}
