using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#region PanelManager class

/// <summary>
/// PanelManager
/// </summary>
public sealed partial class PanelManager
{
    public static FormBase MainForm;
    private static ControlHost calendarPage;
    private static ControlHost settingsPage;
    private static ControlHost timesPage;
    private static ControlHost locationPage;

    private static NavigationTarget currentTarget = NavigationTarget.Menu;

    /// <summary>
    /// The calendar page shown: year view (Calendar), month view (Menu) or day view (Home).
    /// </summary>
    public enum NavigationTarget
    {
        Calendar,
        Menu,
        Home,
        Today = Home,
        DayDetails = Home
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public PanelManager()
    {
    }

    public static void Initialize(FormBase form)
    {
        MainForm = form;
        currentTarget = NavigationTarget.Menu;

        calendarPage = new MainMenuPage(MainForm, StringTable.Get(196012150));
        settingsPage = new SettingsPage(MainForm, StringTable.Get(196012103));
        timesPage = new ClockControl(MainForm, StringTable.Get(196012116));
        locationPage = new EntryPanel(MainForm, StringTable.Get(196013842));

        MainForm.GetPages().Add(calendarPage);
        MainForm.GetPages().Add(settingsPage);
        MainForm.GetPages().Add(timesPage);
        MainForm.GetPages().Add(locationPage);
        MainForm.SelectPage(0);
    }

    public static void ShowCalendarPage()
    {
        PlayTransition(calendarPage, 196012150);
    }

    public static void ShowSettingsPage()
    {
        PlayTransition(settingsPage, 196012103);
    }

    public static void ShowTimesPage()
    {
        RefreshTimesPage();
        PlayTransition(timesPage, 196012116);
    }

    public static void ShowRegistrationDialog()
    {
        Cursor.Current = Cursors.WaitCursor;
        bool accepted = false;

        ActivationForm dialog = new ActivationForm();
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            Codec.Reload();
            accepted = true;
        }

        Cursor.Current = Cursors.Default;

        if (accepted)
        {
            RefreshAll();
        }
    }

    public static void ShowLocationPage()
    {
        PlayTransition(locationPage, 196013842);
    }

    /// <summary>
    /// Shows the page with a fade from the current screen and then navigates to its title.
    /// </summary>
    private static void PlayTransition(ControlHost page, int titleId)
    {
        page.ShowAllItems();

        FadedImageEffect transition = new FadedImageEffect();
        transition.SetDuration(new TimeSpan(0, 0, 0, 0, 350));
        transition.SetEasing(new CosineEasing());
        transition.SetFromBitmap((Bitmap)MainForm.BackBuffer.Clone());
        transition.SetToView(page.GetLayoutNode());

        lock (MainForm)
        {
            using (Graphics graphics = MainForm.CreateGraphics())
            {
                transition.DrawTransition(graphics);
            }
        }

        MainForm.Navigate(StringTable.Get(titleId));
    }

    public static void ShowText(string text)
    {
        MainForm.Navigate(new TextPageCommand(text));
    }

    public static void ShowList(string title, List<TextSettings> items, int selectedIndex, int command)
    {
        SelectionList list = new SelectionList(title, items, command);
        list.SetSelectedIndex(selectedIndex);
        MainForm.Navigate(list);
    }

    public static void ShowMode(int mode)
    {
        NavigationTarget target = NavigationTarget.Menu;

        if (mode == 0)
        {
            target = NavigationTarget.Calendar;
        }
        else if (mode == 1)
        {
            target = NavigationTarget.Menu;
        }
        else if (mode == 2)
        {
            target = NavigationTarget.Home;
        }

        SetMode(target);
    }

    public static void SetMode(NavigationTarget target)
    {
        currentTarget = target;

        if (currentTarget == NavigationTarget.Menu && !(calendarPage is MainMenuPage))
        {
            calendarPage = new MainMenuPage(MainForm, StringTable.Get(196012150));
        }
        else if (currentTarget == NavigationTarget.Calendar && !(calendarPage is CalendarPanel))
        {
            calendarPage = new CalendarPanel(MainForm, StringTable.Get(196012150));
        }
        else if (currentTarget == NavigationTarget.Home && !(calendarPage is HomeScreen))
        {
            calendarPage = new HomeScreen(MainForm, StringTable.Get(196012150));
        }

        MainForm.GetPages().RemoveAt(0);
        MainForm.GetPages().Insert(0, calendarPage);
        ShowCalendarPage();
        GC.Collect();
    }

    public static void RefreshAll()
    {
        RefreshPages(false);
    }

    public static void RefreshPages(bool force)
    {
        RefreshCalendarPageState(force);
        RefreshSettingsPageState(force);
        RefreshTimesPageState(force);
        RefreshLocationPageState(force);
    }

    public static void RefreshCalendarPage()
    {
        RefreshCalendarPageState(false);
    }

    public static void RefreshCalendarPageState(bool force)
    {
        if (calendarPage is MainMenuPage)
        {
            (calendarPage as MainMenuPage).RefreshLayout(force);
            return;
        }

        if (calendarPage is CalendarPanel)
        {
            (calendarPage as CalendarPanel).ApplySettings(force);
            return;
        }

        if (calendarPage is HomeScreen)
        {
            (calendarPage as HomeScreen).UpdateLayout(force);
        }
    }

    public static void RefreshSettingsPage()
    {
        RefreshSettingsPageState(false);
    }

    public static void RefreshSettingsPageState(bool force)
    {
        (settingsPage as SettingsPage).RefreshLayout(force);
    }

    public static void RefreshTimesPage()
    {
        RefreshTimesPageState(false);
    }

    public static void RefreshTimesPageState(bool force)
    {
        (timesPage as ClockControl).RefreshLayout(force);
    }

    public static void RefreshLocationPage()
    {
        RefreshLocationPageState(false);
    }

    public static void RefreshLocationPageState(bool force)
    {
        (locationPage as EntryPanel).ApplyLayout(force);
    }

    public static TextItemPanel CreateButton(int index, string primaryText, string secondaryText, string iconName)
    {
        return CreateButtonWithAction(index, primaryText, secondaryText, iconName, null, -1, null);
    }

    public static TextItemPanel CreateButtonWithAction(int index, string primaryText, string secondaryText, string iconName, ControlHost host, int actionCode, object actionValue)
    {
        TextItemPanel item = new TextItemPanel();
        item.PrimaryText = primaryText;
        item.SecondaryText = secondaryText;
        item.ItemIndex = index;
        item.Icon = AssetCache.GetBitmap(iconName);
        item.SetHost(host);
        item.ActionCode = actionCode;
        item.ActionValue = actionValue;
        item.Height = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetButtonHeight();
        item.BarHeight = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentSize();
        item.BarBrush = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentBrush();
        item.PrimaryFont = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetButtonFont();
        item.PrimaryBrush = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleBrush();
        item.SecondaryTextOffset = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetRowSpacing();
        item.RightPadding = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPadding();
        item.SecondaryFont = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetSubtitleFont();
        item.SecondaryBrush = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetSubtitleBrush();
        item.PrimaryTextOffset = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTextOffset()
            - (DisplayManager.Config.GetInfo().IsRightToLeft()
                ? DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentSize() * 3
                : 0);
        item.IconPadding = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconMargin();
        item.IconWidth = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconWidth();
        item.IconHeight = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconHeight();
        item.BackgroundBrush = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetBackgroundBrush();
        item.AlignRight = DisplayManager.Config.GetInfo().IsRightToLeft();
        return item;
    }

    public static TitleCell CreateItem(int index, string primaryText, string secondaryText, string iconName)
    {
        return CreateItemWithAction(index, primaryText, secondaryText, iconName, null, -1, null);
    }

    public static TitleCell CreateItemWithAction(int index, string primaryText, string secondaryText, string iconName, ControlHost host, int actionIndex, object actionTag)
    {
        TitleCell cell = new TitleCell();
        cell.SetPrimaryText(primaryText);
        cell.SetSecondaryText(secondaryText);
        cell.SetItemIndex(index);
        cell.SetIcon(AssetCache.GetBitmap(iconName));
        cell.SetHost(host);
        cell.SetActionIndex(actionIndex);
        cell.SetActionTag(actionTag);
        cell.Height = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetItemHeight();
        cell.SetAccentThickness(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentSize());
        cell.SetAccentBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentBrush());
        cell.SetPrimaryFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleFont());
        cell.SetPrimaryTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleBrush());
        cell.SetRowPadding(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetRowSpacing());
        cell.SetRightMargin(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPadding());
        cell.SetSecondaryFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetSubtitleFont());
        cell.SetSecondaryTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetSubtitleBrush());
        cell.SetIconLeftMargin(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconMargin());
        cell.SetIconWidth(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconWidth());
        cell.SetIconHeight(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconHeight());
        cell.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetBackgroundBrush());
        cell.SetRightAligned(DisplayManager.Config.GetInfo().IsRightToLeft());
        return cell;
    }

    public static CalendarHeader CreateToggle(int index, string primaryText, string secondaryText, string iconName)
    {
        return CreateToggleWithState(index, primaryText, secondaryText, iconName, null, -1, null, false);
    }

    public static CalendarHeader CreateToggleWithState(int index, string primaryText, string secondaryText, string iconName, ControlHost host, int actionIndex, object tag, bool isOn)
    {
        CalendarHeader toggle = new CalendarHeader();
        toggle.SetPrimaryText(primaryText);
        toggle.SetSecondaryText(secondaryText);
        toggle.SetItemIndex(index);
        toggle.SetIconBitmap(AssetCache.GetBitmap(iconName));
        toggle.SetOn(isOn);
        toggle.SetHost(host);
        toggle.SetActionIndex(actionIndex);
        toggle.SetTag(tag);
        toggle.Height = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetItemHeight();
        toggle.SetAccentSize(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentSize());
        toggle.SetAccentBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentBrush());
        toggle.SetPrimaryFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleFont());
        toggle.SetPrimaryTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleBrush());
        toggle.SetInnerPadding(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPadding());
        toggle.SetOffFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetToggleOffFont());
        toggle.SetOnFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetToggleOnFont());
        toggle.SetSecondaryTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetToggleTextBrush());
        toggle.SetIconMargin(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconMargin());
        toggle.SetIconWidth(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconWidth());
        toggle.SetIconHeight(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconHeight());
        toggle.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetBackgroundBrush());
        toggle.SetRightToLeft(DisplayManager.Config.GetInfo().IsRightToLeft());
        return toggle;
    }

    public static PanelItem CreatePanelItem(ControlHost host, int index, string text, string iconName, bool isChecked, int actionCode, object tag)
    {
        return CreatePanelItemWithState(host, index, text, iconName, isChecked, actionCode, tag, false);
    }

    public static PanelItem CreatePanelItemWithState(ControlHost host, int index, string text, string iconName, bool isChecked, int actionCode, object tag, bool showState)
    {
        PanelItem item = new PanelItem();
        item.SetHost(host);
        item.SetText(text);
        item.SetIndex(index);
        item.SetIcon(AssetCache.GetBitmap(iconName));
        item.SetCheckedIcon(AssetCache.GetBitmap(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetCheckedIconName()));
        item.SetUncheckedIcon(AssetCache.GetBitmap(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetUncheckedIconName()));
        item.SetChecked(isChecked);
        item.SetActionCode(actionCode);
        item.SetTag(tag);
        item.Height = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetItemHeight();
        item.SetAccentSize(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentSize());
        item.SetAccentBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetAccentBrush());
        item.SetFont(showState
            ? DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleFont()
            : DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetButtonFont());
        item.SetTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetTitleBrush());
        item.SetPadding(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPadding());
        item.SetIconMargin(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconMargin());
        item.SetIconWidth(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconWidth());
        item.SetIconHeight(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetIconHeight());
        item.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetBackgroundBrush());
        item.SetPressedBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPressedBrush());
        item.SetPressedGradient(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPressedGradient());
        item.SetRightToLeft(DisplayManager.Config.GetInfo().IsRightToLeft());
        item.SetShowState(showState);
        return item;
    }

    public static TextCell CreateLabel(int index, string text)
    {
        return CreateLabelWithFlag(index, text, false);
    }

    public static TextCell CreateLabelWithFlag(int index, string text, bool highlighted)
    {
        TextCell cell = new TextCell();
        cell.SetText(text);
        cell.SetItemIndex(index);
        cell.Height = DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetLabelHeight();
        cell.SetFont(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetLabelFont());
        cell.SetTextBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetLabelBrush());
        cell.SetPadding(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetPadding());
        cell.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.GetMenuStyles().GetItemStyle().GetLabelBackBrush());
        cell.SetLeftAligned(!DisplayManager.Config.GetInfo().IsRightToLeft());
        cell.SetHighlighted(highlighted);
        return cell;
    }
}
#endregion PanelManager class
