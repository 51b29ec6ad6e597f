using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed class MainMenuPage : ControlHost
{
    private SoftKeyBar contextmenus_calendarsheetselection;

    private OptionBar contextmenus_calendaroptions;

    private CalendarView contextmenus_calendarpagedays;

    private ChoiceItem contextmenus_calendarpagemodes;

    public MainMenuPage(Control ctr)
        : base(ctr)
    {
    }

    public MainMenuPage(Control ctr, string id)
        : base(ctr, id)
    {
        contextmenus_calendarsheetselection = new SoftKeyBar();
        MainMenuPage mainMenuPage = this;
        OptionBar optionBar = new OptionBar();
        optionBar.HeaderText = CalendarState.CalendarName;
        optionBar.LeftText = CalendarState.MonthNameText;
        optionBar.RightText = CalendarState.YearText;
        optionBar.Items = (from item in CalendarState.WeekdayShortNames
                select item).ToList<string>();
        optionBar.HighlightSelection = false;
        mainMenuPage.contextmenus_calendaroptions = optionBar;
        contextmenus_calendarpagedays = new CalendarView();
        contextmenus_calendarpagemodes = new ChoiceItem(DisplayManager.GetCurrentScreen().dep().dfi().dft().cbu(), new int[5] { 50, 52, 54, 53, 51 });
        contextmenus_calendarpagemodes.aks(false);
        AddItem(contextmenus_calendarsheetselection);
        AddItem(contextmenus_calendaroptions);
        AddItem(contextmenus_calendarpagedays);
        AddItem(contextmenus_calendarpagemodes);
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
                HandleMenuResult((int)cmdData);
                break;
            case 50:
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
        if (CalendarState.CurrentDate.Date == DateTime.Now.Date)
        {
            PanelManager.SetMode(PanelManager.NavigationTarget.Today);
        }
        else
        {
            CalendarState.SetDate(DateTime.Now);
            RefreshControls();
            GetItemView().Invalidate(DisplayManager.GetCurrentScreen().dep().btp().dfq().dgz());
        }
    }

    private void ShowNextMonth()
    {
        CalendarState.MoveToNextMonth();
        RefreshControls();
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().dep().btp().dfq().dgz());
    }

    private void ShowPreviousMonth()
    {
        CalendarState.MoveToPreviousMonth();
        RefreshControls();
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().dep().btp().dfq().dgz());
    }

    private void SelectDay(CalendarView.CalendarCell data)
    {
        if (data.bhi() == CalendarState.SelectedMonth)
        {
            if (data.dbz() == CalendarState.SelectedDay)
            {
                ShowDayDetails();
            }
            else
            {
                CalendarState.SetDateParts(data.bhj(), data.bhi(), data.dbz());
                contextmenus_calendarpagedays.Dirty = true;
            }
        }
        else
        {
            CalendarState.SetDateParts(data.bhj(), data.bhi(), data.dbz());
            RefreshControls();
        }
        GetItemView().Invalidate(DisplayManager.GetCurrentScreen().dep().btp().dfq().dgz());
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
        var cmdItems = new List<TextSettings>();

        TextSettings item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetToday());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().dep().dfh().buk());
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetSettings());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().dep().dfh().bul());
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetTimes());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().dep().dfh().bun());
        cmdItems.Add(item);

        item = new TextSettings();
        item.SetTitle(DisplayManager.Config.GetPages().GetMenu().GetExit());
        item.SetSubtitle(DisplayManager.GetCurrentScreen().dep().dfh().buo());
        cmdItems.Add(item);

        if (DisplayManager.UseDefaults == false)
        {
            TextSettings settingsItem = new TextSettings();
            settingsItem.SetTitle(DisplayManager.Config.GetPages().GetRegister().GetTitle());
            settingsItem.SetSubtitle(DisplayManager.GetCurrentScreen().dep().dfh().bum());
            cmdItems.Insert(3, settingsItem);
        }

        PanelManager.ShowList(DisplayManager.Config.GetPages().GetMenu().GetTitle(), cmdItems, 0, 9);
    }

    private void HandleMenuResult(int result)
    {
        if (!DisplayManager.UseDefaults)
        {
            if (result == 3)
            {
                PanelManager.ShowSettingsDialog();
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
                PanelManager.ShowRecordPage();
                break;
            case 2:
                PanelManager.ShowReportPage();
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
        contextmenus_calendaroptions.Dirty = true;
        contextmenus_calendarpagedays.Dirty = true;
        contextmenus_calendarpagedays.BuildCells();
        contextmenus_calendaroptions.Items.Clear();
        contextmenus_calendaroptions.Items.AddRange(CalendarState.WeekdayShortNames);
        if (DisplayManager.Config.GetInfo().IsRightToLeft() != DisplayManager.Settings.NeedsTextReversal())
        {
            contextmenus_calendaroptions.Items.Reverse();
        }
        contextmenus_calendaroptions.HeaderText = CalendarState.CalendarName;
        contextmenus_calendaroptions.LeftText = CalendarState.MonthNameText;
        contextmenus_calendaroptions.RightText = CalendarState.YearText;
    }

    public void RefreshLayout(bool bUpdateOnThread)
    {
        if (bUpdateOnThread)
        {
            GetLayoutNode().Width = DisplayManager.GetCurrentScreen().deo().btc();
            GetLayoutNode().Height = DisplayManager.GetCurrentScreen().deo().btd();
            contextmenus_calendarsheetselection.LayoutValid = false;
            contextmenus_calendarsheetselection.Dirty = true;
            contextmenus_calendarsheetselection.Top = DisplayManager.GetCurrentScreen().dep().btp().btw().bwh();
            contextmenus_calendarsheetselection.Left = DisplayManager.GetCurrentScreen().dep().btp().btw().bwi();
            contextmenus_calendarsheetselection.Width = DisplayManager.GetCurrentScreen().dep().btp().btw().bwj();
            contextmenus_calendarsheetselection.Height = DisplayManager.GetCurrentScreen().dep().btp().btw().bwk();
            contextmenus_calendarsheetselection.Layout();
            contextmenus_calendaroptions.LayoutValid = false;
            contextmenus_calendaroptions.Dirty = true;
            contextmenus_calendaroptions.Top = DisplayManager.GetCurrentScreen().dep().btp().dfo().bxc();
            contextmenus_calendaroptions.Left = DisplayManager.GetCurrentScreen().dep().btp().dfo().bxd();
            contextmenus_calendaroptions.Width = DisplayManager.GetCurrentScreen().dep().btp().dfo().bxe();
            contextmenus_calendaroptions.Height = DisplayManager.GetCurrentScreen().dep().btp().dfo().bxf();
            contextmenus_calendaroptions.UpdateLayout();
            contextmenus_calendarpagedays.LayoutValid = false;
            contextmenus_calendarpagedays.Dirty = true;
            contextmenus_calendarpagedays.Top = DisplayManager.GetCurrentScreen().dep().btp().dfq().bza();
            contextmenus_calendarpagedays.Left = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzb();
            contextmenus_calendarpagedays.Width = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzc();
            contextmenus_calendarpagedays.Height = DisplayManager.GetCurrentScreen().dep().btp().dfq().bzd();
            contextmenus_calendarpagedays.LayoutGrid();
            contextmenus_calendarpagemodes.LayoutValid = false;
            contextmenus_calendarpagemodes.Dirty = true;
            contextmenus_calendarpagemodes.Top = DisplayManager.GetCurrentScreen().dep().btp().dfp().bxq();
            contextmenus_calendarpagemodes.Left = DisplayManager.GetCurrentScreen().dep().btp().dfp().bxr();
            contextmenus_calendarpagemodes.Width = DisplayManager.GetCurrentScreen().dep().btp().dfp().bxs();
            contextmenus_calendarpagemodes.Height = DisplayManager.GetCurrentScreen().dep().btp().dfp().bxp();
            contextmenus_calendarpagemodes.aks();
        }
        RefreshControls();
    }
}
