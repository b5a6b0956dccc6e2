/*
 * Keeps the screen rectangle registered for each guide button index, plus a table from guide step
 * ids to button names. UI code calls addRect, which overwrites any earlier rect for that index and
 * raises GameControl.newHelpDelegate. Callers should check hasRect before getRect, because getRect
 * returns a default Rect for an unknown index.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 新手引导的按钮位置，只要用这个类来获取计算，现在已停用
/// </summary>
public class NewPlayerHelpBtn {

    /// <summary>
    /// 按钮和任务关系
    /// </summary>
    private Dictionary<int, string> btnHelper = new Dictionary<int, string>();
    /// <summary>
    /// 按钮和区域
    /// </summary>
    private Dictionary<int, Rect> rects = new Dictionary<int, Rect>();
    public NewPlayerHelpBtn() 
    {
        init();
    }
	/// <summary>
	/// 是否有这个按钮
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
    public bool hasRect(int index)
    {
        return rects.ContainsKey(index);
    }
	/// <summary>
	/// 添加按钮和区域
	/// </summary>
	/// <param name="index"></param>
	/// <param name="r"></param>
    public void addRect(int index, Rect r)
    {
        // The indexer replaces an existing rect instead of throwing the way Add would.
        rects[index] = r;
		if(GameControl.newHelpDelegate != null)
		{
        	GameControl.newHelpDelegate();
		}
    }
    /// <summary>
    /// 根据按钮ID获取区域
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Rect getRect(int index)
    {
        Rect r;
        rects.TryGetValue(index,out r);

        return r;
    }
    private void init()
    {
        // Ids are grouped per guide sequence, so one button name, such as closeListBtn, appears
        // under several ids. Add throws if an id repeats.
        btnHelper.Add(1, "playerBtn");
        btnHelper.Add(2, "playerUpgradeBtn");
        btnHelper.Add(3, "closeListBtn");
        //========
        btnHelper.Add(4, "playerBtn");
        btnHelper.Add(5, "skillLearnBtn");
        btnHelper.Add(6, "closeListBtn");
        //=======
        btnHelper.Add(7, "heroBtn");
        btnHelper.Add(8, "heroOneBtn");
        btnHelper.Add(9, "closeListBtn");
        //========
        btnHelper.Add(10, "artifactBtn");
        btnHelper.Add(11, "buyArtifactBtn");
        btnHelper.Add(12, "fristArtifactListCell");
        btnHelper.Add(13, "sellArtifactBtn");
        btnHelper.Add(14, "sellArtifactOkBtn");
        btnHelper.Add(15, "buyArtifactBtn");
        btnHelper.Add(16, "closeListBtn");
		
		//===========
		btnHelper.Add(1001, "angerInfoBtn");
		btnHelper.Add(1002, "angerInfoBtnPanel");
		// Ids 1003 and 1004 map to none; the anger guide logic for these ids sets no UI either.
		btnHelper.Add(1003, "none");
		btnHelper.Add(1004, "none");
		btnHelper.Add(1005, "buySafeTimeBtn");
		btnHelper.Add(1006, "buySafeTimeOkBtn");
    }
}
