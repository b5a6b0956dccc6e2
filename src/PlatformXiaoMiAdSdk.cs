/*
 * Forwards the ad position id and play requests to the Java ad plugin through
 * PlatformUtil.getJava.
 */
using UnityEngine;

public class PlatformXiaoMiAdSdk
{

	private string positonId = "YOUR_XIAOMI_AD_POSITION_ID";

	private string classStr = "cn.pritanex.killer.mi.xiaomi.XiaoMiAdPlugin";
	
	public PlatformXiaoMiAdSdk ()
	{
		
	}


	/// <summary>
	/// 加载广告
	/// </summary>
	public void init ()
	{
		PlatformUtil.getJava(classStr,"init", positonId);
	}

	/// <summary>
	/// 播放
	/// </summary>
	public void playVideo ()
	{
		PlatformUtil.getJava(classStr, "playVideo");
	}



}
