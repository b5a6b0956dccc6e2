using System;
using UnityEngine;

/// <summary>
/// 引导饿每个任务的数据
/// </summary>
public class NewPlayerDataInfo
{
	private gameRes.NewPlayerInfo _info;
	/// <summary>
	/// 任务需要覆盖的范围
	/// </summary>
	public Rect rect;
	/// <summary>
	/// 箭头和文本显示方向
	/// </summary>
	public ArrowDir dir;
	/// <summary>
	/// 提示信息
	/// </summary>
	public string talkStr;
	/// <summary>
	/// 提示面板偏移量
	/// </summary>
	public Vector2 talkPos;
	/// <summary>
	/// 开启当前任务的条件
	/// </summary>
	public NewPlayerCondition conditon;
	/// <summary>
	/// 完成当前卡片的条件
	/// </summary>
	public bool isFinish;
	/// <summary>
	/// 是否第一次开启
	/// </summary>
	public bool isStart;
	/// <summary>
	/// 是否最后一张卡片
	/// </summary>
	public bool isEnd;
	/// <summary>
	/// 卡片编号
	/// </summary>
	public int id;
	/// <summary>
	/// 卡片额外的功能
	/// </summary>
	public NewHelpExtraLogic extraLogic;
	/// <summary>
	/// 解锁的卡片
	/// </summary>
	public int nextId = -1;
	/// <summary>
	/// 前置任务
	/// </summary>
	public int prevId = -1;
	
	public NewPlayerDataInfo()
	{
	}

	public NewPlayerDataInfo(gameRes.NewPlayerInfo info)
	{
		_info = info;
		id = _info.id;
		
		// The rect is "x,y,width,height". Fewer than four parts, or non-integers, make this throw.
		string str = _info.rect;
		string[] strs = str.Split(new char[]{','});
		rect = new Rect();
		rect.x = Convert.ToInt32(strs[0]);
		rect.y = Convert.ToInt32(strs[1]);
		rect.width = Convert.ToInt32(strs[2]);
		rect.height = Convert.ToInt32(strs[3]);
		
		str = _info.arrowDir;
		dir = (ArrowDir)Enum.Parse(typeof(ArrowDir),str);
		
		// The talk field is "x,y#text". A missing '#' throws, and a literal "\n" in the text
		// becomes a newline.
		str = _info.talk;
		strs = str.Split(new char[]{'#'});
		str = strs[0];
		talkStr = strs[1];
		talkStr = talkStr.Replace("\\n","\n");
		strs = str.Split(new char[]{','});
		talkPos = new Vector2();
		talkPos.x = Convert.ToInt32(strs[0]);
		talkPos.y = Convert.ToInt32(strs[1]);
		
		isStart = _info.isFirst;
		nextId = _info.nextOpenId;
		prevId = _info.prevId;

		// The condition keeps a back reference so it can check the previous card's finish state.
		conditon = new NewPlayerCondition(_info.openCondition,this);
		
		// A nextId of -1 marks the last card in its chain.
		if(nextId == -1)
		{
			isEnd = true;
		}
	}
}
