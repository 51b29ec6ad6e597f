/*
 * Month calendar page made of a soft key bar, a bar showing calendar name, month, year and weekday
 * names, a day grid and a button row. Commands arrive through OnCommand by numeric id and go to
 * month navigation, day selection, the main menu list and its results, or page switches through
 * PanelManager. Calendar data lives in the shared CalendarState. After changing it, the page calls
 * RefreshControls to rebuild the grid and bar texts and invalidates the grid's background
 * rectangle so it repaints. RefreshLayout repositions the four children from the current screen's
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed class MainMenuPage : ControlHost
{
    private SoftKeyBar softKeyBar;

    private OptionBar monthBar;

    private CalendarView dayGrid;

    private ChoiceItem choiceMenu;

    /// <summary>
    /// This constructor creates no child controls; the four fields stay null.
    /// </summary>
    public MainMenuPage(Control container)
        : base(container)
    {
    }

    public MainMenuPage(Control container, string name)
        : base(container, name)
    {
        softKeyBar = new SoftKeyBar();
        monthBar = new OptionBar();
        monthBar.HeaderText = CalendarState.CalendarName;
        monthBar.LeftText = CalendarState.MonthNameText;
        monthBar.RightText = CalendarState.YearText;
        monthBar.Items = CalendarState.WeekdayShortNames.ToList();
        monthBar.HighlightSelection = false;
        dayGrid = new CalendarView();
        // The five button ids are command ids handled in OnCommand: 50 and 51 step the month, 52
        // opens the main menu, 54 opens day details and 53 shows help text.
        choiceMenu = new ChoiceItem(DisplayManager.GetCurrentScreen().View.Menu.Buttons.Labels, new int[5] { 50, 52, 54, 53, 51 });
        choiceMenu.Expanded = false;
        AddItem(softKeyBar);
        AddItem(monthBar);
        AddItem(dayGrid);
        AddItem(choiceMenu);
    }

    public override void OnCommand(int cmdId, object cmdData)
    {
        switch (cmdId)
        {
            case 0:
                HandleMenuResult(0);
                break;
            case 1:
                HandleMenuResult(1);
                break;
            case 2:
                HandleMenuResult(2);
                break;
            case 9:
                // Case 9 takes the chosen index from cmdData; ShowMainMenu passes the same 9 to
                // ShowList.
                HandleMenuResult((int)cmdData);
                break;
            case 50:
                // In a right-to-left layout the two arrow ids swap meaning, so 50 moves forward
                // and 51 back.
                if (DisplayManager.Config.GetInfo().IsRightToLeft())
                {
                    ShowNextMonth();
                }
                else
                {
                    ShowPreviousMonth();
                }
                break;
            case 51:
                if (DisplayManager.Config.GetInfo().IsRightToLeft())
                {
                    ShowPreviousMonth();
                }
                else
                {
                    ShowNextMonth();
                }
                break;
            case 54:
                ShowDayDetails();
                break;
            case 52:
                ShowMainMenu();
                break;
            case 55:
                // cmdData must be a CalendarCell here; any other type throws InvalidCastException.
                SelectDay((CalendarView.CalendarCell)cmdData);
                break;
            case 10:
                RefreshControls();
                break;
            case 8:
                OpenMode((int)cmdData);
                break;
            case 3:
            case 4:
            case 5:
            case 53:
                ShowInfo();
                break;
            case 6:
            case 7:
                break;
        }
    }

    private void GoToToday()
    {
        // If the shown date is already today, the page hands over to the Today navigation target;
        // otherwise it only moves the calendar to today and redraws.
        if (CalendarState.CurrentDate.Date == DateTime.Now.Date)
        {
            PanelManager.SetMode(PanelManager.NavigationTarget.Today);
        }
        else
        {
            CalendarState.SetDate(DateTime.Now);
            RefreshControls();
            GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
        }
    }

    private void ShowNextMonth()
    {
        CalendarState.MoveToNextMonth();
        RefreshControls();
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    private void ShowPreviousMonth()
    {
        CalendarState.MoveToPreviousMonth();
        RefreshControls();
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    private void SelectDay(CalendarView.CalendarCell cell)
    {
        // Tapping the already selected day of the shown month opens its details. Another day in
        // the same month only marks the grid dirty, since month and year texts do not change. A
        // cell from another month changes the month, so the full RefreshControls runs.
        if (cell.Month == CalendarState.SelectedMonth)
        {
            if (cell.Day == CalendarState.SelectedDay)
            {
                ShowDayDetails();
            }
            else
            {
                CalendarState.SetDateParts(cell.Year, cell.Month, cell.Day);
                dayGrid.Dirty = true;
            }
        }
        else
        {
            CalendarState.SetDateParts(cell.Year, cell.Month, cell.Day);
            RefreshControls();
        }
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().View.Common.SelectEvent.BackgroundPanelPanelSize);
    }

    private void ShowDayDetails()
    {
        PanelManager.SetMode(PanelManager.NavigationTarget.DayDetails);
    }

    private void OpenMode(int modeIndex)
    {
        PanelManager.ShowMode(modeIndex);
    }

    private void ShowMainMenu()
    {
        // Base order is Today, Settings, Times, Exit at indices 0 to 3; HandleMenuResult depends
        // on this order.
        var cmdItems = new List<TextSettings>();

        TextSettings item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetToday());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Today);
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetSettings());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Records);
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetTimes());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Reports);
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetExit());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Exit);
        cmdItems.Add(item);

        // When defaults are off, a registration item goes in at index 3, pushing Exit to index 4,
        // which HandleMenuResult maps back.
        if (DisplayManager.UseDefaults == false)
        {
            TextSettings settingsItem = new TextSettings();
            settingsItem.SetTitle(DisplayManager.Config.GetPages().GetRegister().GetTitle());
            settingsItem.SetSubtitle(DisplayManager.GetCurrentScreen().View.Texts.Settings);
            cmdItems.Insert(3, settingsItem);
        }

        PanelManager.ShowList(DisplayManager.Config.GetPages().GetMenu().GetTitle(), cmdItems, 0, 9);
    }

    private void HandleMenuResult(int result)
    {
        // Example with defaults off: index 3 is the registration entry and opens its dialog, and
        // index 4, Exit, is rewritten to 3 so the switch below exits. With defaults on, indices 0
        // to 3 pass straight through.
        if (!DisplayManager.UseDefaults)
        {
            if (result == 3)
            {
                PanelManager.ShowRegistrationDialog();
                return;
            }
            if (result == 4)
            {
                result = 3;
            }
        }
        switch (result)
        {
            case 0:
                GoToToday();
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

    private void ShowInfo()
    {
        PanelManager.ShowText(DisplayManager.Config.GetPages().GetHelp().GetText());
    }

    public void RefreshControls()
    {
        // Both bars are marked dirty and the grid rebuilds its cells from CalendarState before the
        // weekday names are reloaded.
        monthBar.Dirty = true;
        dayGrid.Dirty = true;
        dayGrid.BuildCells();
        monthBar.Items.Clear();
        monthBar.Items.AddRange(CalendarState.WeekdayShortNames);
        // The names are reversed when exactly one of right-to-left layout and text reversal
        // applies; when both or neither hold, they keep CalendarState's order.
        if (DisplayManager.Config.GetInfo().IsRightToLeft() != DisplayManager.Settings.NeedsTextReversal())
        {
            monthBar.Items.Reverse();
        }
        monthBar.HeaderText = CalendarState.CalendarName;
        monthBar.LeftText = CalendarState.MonthNameText;
        monthBar.RightText = CalendarState.YearText;
    }

    public void RefreshLayout(bool relayout)
    {
        // Each child is invalidated and dirtied, then placed in its layout slot and laid out
        // again: soft key bar in Header, month bar in TitleBar, day grid in SelectEvent and button
        // row in ButtonBar.
        if (relayout)
        {
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().Palette.ScreenWidth;
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().Palette.ScreenHeight;
            softKeyBar.LayoutValid = false;
            softKeyBar.Dirty = true;
            softKeyBar.Top = DisplayManager.GetCurrentScreen().View.Common.Header.Ypos;
            softKeyBar.Left = DisplayManager.GetCurrentScreen().View.Common.Header.Xpos;
            softKeyBar.Width = DisplayManager.GetCurrentScreen().View.Common.Header.Width;
            softKeyBar.Height = DisplayManager.GetCurrentScreen().View.Common.Header.Height;
            softKeyBar.Layout();
            monthBar.LayoutValid = false;
            monthBar.Dirty = true;
            monthBar.Top = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Ypos;
            monthBar.Left = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Xpos;
            monthBar.Width = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Width;
            monthBar.Height = DisplayManager.GetCurrentScreen().View.Common.TitleBar.Height;
            monthBar.UpdateLayout();
            dayGrid.LayoutValid = false;
            dayGrid.Dirty = true;
            dayGrid.Top = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
            dayGrid.Left = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
            dayGrid.Width = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
            dayGrid.Height = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Height;
            dayGrid.LayoutGrid();
            choiceMenu.LayoutValid = false;
            choiceMenu.Dirty = true;
            choiceMenu.Top = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Ypos;
            choiceMenu.Left = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Xpos;
            choiceMenu.Width = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Width;
            choiceMenu.Height = DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Height;
            choiceMenu.UpdateLayout();
        }
        // Runs in both cases, so texts and cells follow CalendarState even without a relayout.
        RefreshControls();
    }
}
