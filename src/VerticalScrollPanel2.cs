/*
 * Holds scrollable settings content in the screen's SelectEvent region, with only a vertical
 * scroll bar. Before each paint it checks DisplayManager.NeedsRecreate. If the flag is set, the
 * hosting SettingsPage rebuilds its items at the current selection before the base draws them.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 垂直滚动面板
/// </summary>
public sealed class VerticalScrollPanel2 : ContentPanel
{
    #region 构造函数
    /// <summary>
    /// 初始化 VerticalScrollPanel2 实例
    /// </summary>
    public VerticalScrollPanel2()
    {
        //初始化显示区域
        boundsTop = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
        boundsLeft = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
        boundsWidth = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
        boundsHeight = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Height;

        //只显示垂直滚动条
        SetScrollBars(ScrollBars.Vertical);
    }
    #endregion

    #region 重载函数
    /// <summary>
    /// 以指定的图形绘制表面绘制面板。
    /// </summary>
    /// <param name="g">所要绘制的图形绘制表面。</param>
    protected override void OnPaint(Graphics g)
    {
        // The rebuild runs first so this same paint pass draws the new items.
        RebuildIfNeeded();
        base.OnPaint(g);
    }
    #endregion

    #region 私有函数
    /// <summary>
    /// 需要重建时重新生成设置页的内容。
    /// </summary>
    private void RebuildIfNeeded()
    {
        if (DisplayManager.NeedsRecreate)
        {
            (this.GetHost() as SettingsPage).BuildPageItems((this.GetHost() as SettingsPage).GetSelectedIndex());
            // Marking the panel dirty and its layout invalid after the rebuild makes the base
            // recompute the content layout.
            this.Dirty = true;
            this.LayoutValid = false;
        }
    }
    #endregion
}
