/*
 * Shows a calendar screen made of four child controls: a soft-key bar, a five-entry year selector,
 * a month grid and a button row. The two-argument constructor creates all four and adds them to
 * the host. OnCommand is the single entry point: it turns numeric command codes into year moves,
 * month selection, menu display and navigation through PanelManager. Every year or date change
 * first updates the shared CalendarState; RefreshLayout then rebuilds the year selector from the
 * new selected year, and the grid area is invalidated. ApplySettings positions the children from
 * the current screen's view regions and then refreshes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// 月历面板
/// </summary>
public sealed class CalendarPanel : ControlHost
{
    #region 成员变量
    /// <summary>
    /// 软键栏
    /// </summary>
    private SoftKeyBar softKeyBar;
    /// <summary>
    /// 年份选择栏
    /// </summary>
    private OptionBar yearBar;
    /// <summary>
    /// 月历网格
    /// </summary>
    private MonthCalendarGrid monthGrid;
    /// <summary>
    /// 选择菜单
    /// </summary>
    private ChoiceItem choiceMenu;
    #endregion

    #region 构造函数
    /// <summary>
    /// 初始化 CalendarPanel 实例
    /// </summary>
    /// <param name="container">要依附的容器</param>
    public CalendarPanel(Control container) : base(container) { }

    /// <summary>
    /// 初始化新的 CalendarPanel 实例。
    /// </summary>
    /// <param name="container">要依附的容器。</param>
    /// <param name="name">名称。</param>
    public CalendarPanel(Control container, string name) : base(container, name)
    {
        // The children exist only when this constructor is used, and RefreshLayout and
        // ApplySettings read these fields directly.
        this.softKeyBar = new SoftKeyBar();

        //初始化年份选择栏
        this.yearBar = new OptionBar
        {
            HeaderText = CalendarState.CalendarName,
            LeftText = CalendarState.YearText,
            RightText = StringTable.Get(196017942),
            HasHeader = true,
            SelectedIndex = 2,
            Items = this.GetYearItems()
        };

        this.monthGrid = new MonthCalendarGrid();

        //初始化选择菜单
        this.choiceMenu = new ChoiceItem(DisplayManager.GetCurrentScreen().View.Menu.Buttons.Labels, new int[] { 50, 52, 54, 53, 51 });
        // The codes given to the button row just above are 50, 52, 54, 53 and 51, the same values
        // OnCommand maps to previous year, menu, home, help and next year. The row starts
        // collapsed.
        this.choiceMenu.Expanded = false;

        this.AddItem(this.softKeyBar);
        this.AddItem(this.yearBar);
        this.AddItem(this.monthGrid);
        this.AddItem(this.choiceMenu);
    }
    #endregion

    #region 重载函数
    /// <summary>
    /// 处理选择命令。
    /// </summary>
    /// <param name="index">命令编号。</param>
    /// <param name="arg">命令参数。</param>
    public override void OnCommand(int index, object arg)
    {
        // Codes 0 to 2 come straight from menu picks and go to SelectMenuItem unchanged. For 9,
        // arg is the chosen menu row. For 3, arg is a year-bar index; for 55, a month; for 8, a
        // view number. Unlisted codes are ignored.
        switch (index)
        {
            case 0:
            case 1:
            case 2:
                this.SelectMenuItem(index);
                break;

            case 9:
                this.SelectMenuItem((int)arg);
                break;

            // In a right-to-left layout the two arrow commands are swapped, so 50 moves forward a
            // year there and back a year otherwise.
            case 50:
                if (DisplayManager.Config.GetInfo().IsRightToLeft())
                    this.NextYear();
                else
                    this.PreviousYear();
                break;

            case 51:
                if (DisplayManager.Config.GetInfo().IsRightToLeft())
                    this.PreviousYear();
                else
                    this.NextYear();
                break;

            case 54:
                this.ShowHome();
                break;

            case 53:
                this.ShowHelp();
                break;

            case 52:
                this.ShowMenu();
                break;

            case 55:
                this.SelectMonth((int)arg);
                break;

            case 10:
                this.RefreshLayout();
                break;

            case 8:
                this.ShowMode((int)arg);
                break;

            // Example: with the five entries centered on year Y, picking index 0 gives an offset
            // of -2 and index 4 gives +2. Index 2 leaves the year unchanged but still refreshes
            // and redraws.
            case 3:
                //选择年份，索引2为当前年份
                this.MoveYears((int)arg - 2);
                break;

            case 4:
            case 5:
                this.ShowHelp();
                break;
        }
    }
    #endregion

    #region 私有函数
    /// <summary>
    /// 选择月份，重复选择当前月份时切换视图。
    /// </summary>
    /// <param name="month">月份。</param>
    private void SelectMonth(int month)
    {
        if (month != CalendarState.SelectedMonth)
        {
            CalendarState.SetDateParts(CalendarState.SelectedYear, month, CalendarState.SelectedDay);
            // The invalidated area is the SelectEvent region's background size, the same view
            // region where ApplySettings places the month grid.
            this.GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
            return;
        }
        this.ShowMode(1);
    }

    /// <summary>
    /// 跳转到今天。
    /// </summary>
    private void GoToToday()
    {
        // When the calendar already shows today's year and month, a second Today request goes to
        // the home view instead of reloading. Otherwise the state jumps to DateTime.Now and the
        // year bar is rebuilt around the new year.
        if (CalendarState.SelectedYear == CalendarState.TodayYear && CalendarState.SelectedMonth == CalendarState.TodayMonth)
        {
            PanelManager.SetMode(PanelManager.NavigationTarget.Home);
            return;
        }
        CalendarState.SetDate(DateTime.Now);
        this.RefreshLayout();
        this.GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    /// <summary>
    /// 下一年。
    /// </summary>
    private void NextYear()
    {
        // Year steps go through CalendarState.MoveByOffset with zero month and day offsets.
        // RefreshLayout then re-centers the year bar on the new year before the grid area is
        // redrawn; without it the bar would still list the old five years.
        CalendarState.MoveByOffset(1, 0, 0);
        this.RefreshLayout();
        this.GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    /// <summary>
    /// 上一年。
    /// </summary>
    private void PreviousYear()
    {
        CalendarState.MoveByOffset(-1, 0, 0);
        this.RefreshLayout();
        this.GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    /// <summary>
    /// 按指定年数移动。
    /// </summary>
    /// <param name="years">年数。</param>
    private void MoveYears(int years)
    {
        // Same sequence as NextYear with any offset; negative values move back.
        CalendarState.MoveByOffset(years, 0, 0);
        this.RefreshLayout();
        this.GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    /// <summary>
    /// 返回主视图。
    /// </summary>
    private void ShowHome()
    {
        PanelManager.SetMode(PanelManager.NavigationTarget.Home);
    }

    /// <summary>
    /// 显示指定视图。
    /// </summary>
    /// <param name="mode">视图编号。</param>
    private void ShowMode(int mode)
    {
        PanelManager.ShowMode(mode);
    }

    /// <summary>
    /// 显示菜单。
    /// </summary>
    private void ShowMenu()
    {
        // The row order fixes the indexes SelectMenuItem expects: today 0, settings 1, times 2,
        // exit 3.
        List<TextSettings> items = new List<TextSettings>();

        TextSettings today = new TextSettings();
        today.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetToday());
        today.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Today);
        items.Add(today);

        TextSettings records = new TextSettings();
        records.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetSettings());
        records.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Records);
        items.Add(records);

        TextSettings reports = new TextSettings();
        reports.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetTimes());
        reports.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Reports);
        items.Add(reports);

        TextSettings exit = new TextSettings();
        exit.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetExit());
        exit.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Exit);
        items.Add(exit);

        //非缺省设置时显示设置项
        if (!DisplayManager.UseDefaults)
        {
            TextSettings settings = new TextSettings();
            settings.SetTitle(DisplayManager.Config.GetPages().GetRegister().GetTitle());
            settings.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Settings);
            // Inserting at 3 pushes exit to index 4. This is why SelectMenuItem treats 3 as
            // registration and remaps 4 to exit when defaults are off.
            items.Insert(3, settings);
        }

        // The last argument, 9, matches the OnCommand case that forwards arg to SelectMenuItem.
        PanelManager.ShowList(DisplayManager.Config.GetPages().GetMenu().GetTitle(), items, 0, 9);
    }

    /// <summary>
    /// 处理菜单选择。
    /// </summary>
    /// <param name="item">菜单项索引。</param>
    private void SelectMenuItem(int item)
    {
        // Example with defaults off: row 3 opens the registration dialog and returns, and row 4
        // becomes 3 and exits the application. With defaults on, rows map directly and any value
        // above 3 does nothing.
        if (!DisplayManager.UseDefaults)
        {
            if (item == 3)
            {
                PanelManager.ShowRegistrationDialog();
                return;
            }
            if (item == 4)
            {
                item = 3;
            }
        }

        switch (item)
        {
            case 0:
                this.GoToToday();
                break;

            case 1:
                PanelManager.ShowSettingsPage();
                break;

            case 2:
                PanelManager.ShowTimesPage();
                break;

            case 3:
                Application.Exit();
                break;
        }
    }

    /// <summary>
    /// 显示帮助。
    /// </summary>
    private void ShowHelp()
    {
        PanelManager.ShowText(DisplayManager.Config.GetPages().GetHelp().GetText());
    }

    /// <summary>
    /// 获取当前年份前后的年份列表。
    /// </summary>
    private List<string> GetYearItems()
    {
        return this.GetYearItems(CalendarState.SelectedYear);
    }

    /// <summary>
    /// 获取指定年份前后各两年的年份列表。
    /// </summary>
    /// <param name="year">年份。</param>
    private List<string> GetYearItems(int year)
    {
        // There are always five entries, year-2 through year+2, so index 2 is the given year. Both
        // SelectedIndex = 2 and the offset in OnCommand case 3 depend on that fixed position.
        List<string> items = new List<string>();
        items.Add(DisplayManager.FormatNumber(year - 2));
        items.Add(DisplayManager.FormatNumber(year - 1));
        items.Add(DisplayManager.FormatNumber(year));
        items.Add(DisplayManager.FormatNumber(year + 1));
        items.Add(DisplayManager.FormatNumber(year + 2));
        return items;
    }
    #endregion

    #region 成员函数
    /// <summary>
    /// 刷新年份选择栏和月历网格。
    /// </summary>
    public void RefreshLayout()
    {
        // Runs after every change to the selected date. The dirty flags make both children redraw,
        // the year list is rebuilt from CalendarState.SelectedYear, and the header texts are read
        // again from CalendarState and the string table.
        this.yearBar.Dirty = true;
        this.monthGrid.Dirty = true;
        this.yearBar.Items.Clear();
        this.yearBar.Items = this.GetYearItems();
        this.yearBar.HeaderText = CalendarState.CalendarName;
        this.yearBar.LeftText = CalendarState.YearText;
        this.yearBar.RightText = StringTable.Get(196017942);
        // Resetting to 2 keeps the highlight on the selected year, the middle of the five entries.
        this.yearBar.SelectedIndex = 2;
    }

    /// <summary>
    /// 应用显示设置。
    /// </summary>
    /// <param name="relayout">是否重新布局。</param>
    public void ApplySettings(bool relayout)
    {
        // With relayout false only the year bar contents are refreshed; positions and sizes stay
        // as they were.
        if (relayout)
        {
            // The host is sized to the full screen. Each child then takes its bounds from a region
            // of the current screen's view: header for the soft-key bar, title bar for the year
            // selector, SelectEvent for the grid and button bar for the button row. Each child is
            // marked layout-invalid and dirty, then its own layout method runs after its four
            // bounds are set.
            this.GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            this.GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;

            //软键栏
            this.softKeyBar.LayoutValid = false;
            this.softKeyBar.Dirty = true;
            this.softKeyBar.Top = DisplayManager.GetCurrentScreen().View.Common.Header.Ypos;
            this.softKeyBar.Left = DisplayManager.GetCurrentScreen().View.Common.Header.Xpos;
            this.softKeyBar.Width = DisplayManager.GetCurrentScreen().View.Common.Header.Width;
            this.softKeyBar.Height = DisplayManager.GetCurrentScreen().View.Common.Header.Height;
            this.softKeyBar.Layout();

            //年份选择栏
            this.yearBar.LayoutValid = false;
            this.yearBar.Dirty = true;
            this.yearBar.Top = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Ypos;
            this.yearBar.Left = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Xpos;
            this.yearBar.Width = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Width;
            this.yearBar.Height = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Height;
            this.yearBar.UpdateLayout();

            //月历网格
            this.monthGrid.LayoutValid = false;
            this.monthGrid.Dirty = true;
            this.monthGrid.Top = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
            this.monthGrid.Left = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
            this.monthGrid.Width = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
            this.monthGrid.Height = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Height;
            this.monthGrid.BuildLayout();

            //选择菜单
            this.choiceMenu.LayoutValid = false;
            this.choiceMenu.Dirty = true;
            this.choiceMenu.Top = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Ypos;
            this.choiceMenu.Left = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Xpos;
            this.choiceMenu.Width = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Width;
            this.choiceMenu.Height = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Height;
            this.choiceMenu.UpdateLayout();
        }
        // Runs whether or not relayout is requested, so the year list reflects the current state
        // after any settings change.
        this.RefreshLayout();
    }
    #endregion
}
