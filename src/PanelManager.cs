/*
 * Static navigation hub for the main form, whose shared state is the form and its four page
 * objects. Initialize must run first: it creates the pages, adds them to the form in a fixed order
 * and selects the first. The Show methods refresh or prepare a page, fade to it from the current
 * screen and then navigate by title. SetMode swaps slot 0 for a page that matches the chosen
 * calendar view. The Refresh methods hand off to each page's own layout update. The Create methods
 * build rows, toggles, items and labels styled from the current screen's common edit settings and
 * the right-to-left configuration.
 */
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
    /// <summary>
    /// Set by Initialize, which must run before any other member of this class.
    /// </summary>
    public static FormBase MainForm;
    /// <summary>
    /// Page in slot 0 of the form. SetMode may replace this object, so references taken earlier
    /// keep pointing at the old page.
    /// </summary>
    private static ControlHost calendarPage;
    private static ControlHost settingsPage;
    private static ControlHost timesPage;
    private static ControlHost locationPage;

    /// <summary>
    /// The view last chosen by SetMode; it starts as Menu and Initialize resets it to Menu.
    /// </summary>
    private static NavigationTarget currentTarget = NavigationTarget.Menu;

    /// <summary>
    /// The calendar page shown: year view (Calendar), month view (Menu) or day view (Home).
    /// </summary>
    public enum NavigationTarget
    {
        Calendar,
        Menu,
        Home,
        /// <summary>
        /// Today and DayDetails share Home's value, so comparisons and switches cannot tell the
        /// three apart.
        /// </summary>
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

        // Pages are created and added in slot order. SetMode relies on the calendar page being at
        // index 0.
        calendarPage = new MainMenuPage(MainForm, StringTable.Get(196012150));
        settingsPage = new SettingsPage(MainForm, StringTable.Get(196012103));
        timesPage = new ClockControl(MainForm, StringTable.Get(196012116));
        locationPage = new EntryPanel(MainForm, StringTable.Get(196013842));

        MainForm.GetPages().Add(calendarPage);
        MainForm.GetPages().Add(settingsPage);
        MainForm.GetPages().Add(timesPage);
        MainForm.GetPages().Add(locationPage);
        // Slot 0, the calendar page, is shown first.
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
        // The times page is refreshed before the transition, so the fade leads to its updated
        // content.
        RefreshTimesPage();
        PlayTransition(timesPage, 196012116);
    }

    public static void ShowRegistrationDialog()
    {
        // The wait cursor stays on while the dialog is open. After OK the codec is reloaded, and
        // only after the cursor is restored are all pages refreshed; Cancel refreshes nothing.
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
        // All items are made visible before the page's layout node is handed to the effect as the
        // fade target.
        page.ShowAllItems();

        FadedImageEffect transition = new FadedImageEffect();
        // The fade lasts 350 milliseconds with cosine easing.
        transition.SetDuration(new TimeSpan(0, 0, 0, 0, 350));
        transition.SetEasing(new CosineEasing());
        // The fade source is a clone of the back buffer, so later drawing into the buffer does not
        // change it.
        transition.SetFromBitmap((Bitmap)MainForm.BackBuffer.Clone());
        transition.SetToView(page.GetLayoutNode());

        // The fade is drawn while holding the form's lock, with a Graphics that is disposed
        // afterwards. Navigate runs only after DrawTransition returns.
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
        // The selection is applied before navigation, so the list opens with that entry chosen.
        list.SetSelectedIndex(selectedIndex);
        MainForm.Navigate(list);
    }

    public static void ShowMode(int mode)
    {
        // Maps 0 to Calendar, 1 to Menu and 2 to Home; any other number falls back to Menu.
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

        // A new page is built only when slot 0 holds a page of another type. Choosing Home while a
        // MainMenuPage is shown builds a HomeScreen, while choosing Menu again reuses the existing
        // page.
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

        // Slot 0 is replaced and shown on every call, even when the page object did not change.
        // Removing and inserting at index 0 keeps the other pages at their positions.
        MainForm.GetPages().RemoveAt(0);
        MainForm.GetPages().Insert(0, calendarPage);
        ShowCalendarPage();
        // Forces a garbage collection after the swap, so a replaced page's objects can be
        // reclaimed.
        GC.Collect();
    }

    public static void RefreshAll()
    {
        RefreshPages(false);
    }

    public static void RefreshPages(bool force)
    {
        // All four pages are refreshed in slot order with the same force flag.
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
        // Dispatches on the runtime type of slot 0, because each calendar view exposes a
        // differently named refresh. A page of any other type is left untouched.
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
        // Builds a button with no host, action code -1 and no action value.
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
        item.Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CheckBoxColumnWidth;
        item.BarHeight = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize;
        item.BarBrush = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo;
        item.PrimaryFont = DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeFont;
        item.PrimaryBrush = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush;
        item.SecondaryTextOffset = DisplayManager.GetCurrentScreen().View.Common.EditEvent.RowSpacing;
        item.RightPadding = DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth;
        item.SecondaryFont = DisplayManager.GetCurrentScreen().View.Common.EditEvent.LabelFont;
        item.SecondaryBrush = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrushError;
        // In right-to-left mode the primary text offset drops by three accent line thicknesses.
        // With row height 30 and line size 2, it is 24 right-to-left and 30 left-to-right.
        item.PrimaryTextOffset = DisplayManager.GetCurrentScreen().View.Common.EditEvent.Line1RowHeight
            - (DisplayManager.Config.GetInfo().IsRightToLeft()
                ? DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize * 3
                : 0);
        item.IconPadding = DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth;
        item.IconWidth = DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth;
        item.IconHeight = DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth;
        item.BackgroundBrush = DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor;
        // Alignment follows the right-to-left setting directly.
        item.AlignRight = DisplayManager.Config.GetInfo().IsRightToLeft();
        return item;
    }

    public static TitleCell CreateItem(int index, string primaryText, string secondaryText, string iconName)
    {
        // Builds a cell with no host, action index -1 and no tag.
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
        cell.Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveRowHeight;
        cell.SetAccentThickness(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize);
        cell.SetAccentBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        cell.SetPrimaryFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateFont);
        cell.SetPrimaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush);
        cell.SetRowPadding(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RowSpacing);
        cell.SetRightMargin(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        cell.SetSecondaryFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.LabelFont);
        cell.SetSecondaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrushError);
        cell.SetIconLeftMargin(DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth);
        cell.SetIconWidth(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth);
        cell.SetIconHeight(DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth);
        cell.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor);
        cell.SetRightAligned(DisplayManager.Config.GetInfo().IsRightToLeft());
        return cell;
    }

    public static CalendarHeader CreateToggle(int index, string primaryText, string secondaryText, string iconName)
    {
        // Defaults to no host, action -1, no tag and the off state, so the header shows no press
        // feedback and sends no command.
        return CreateToggleWithState(index, primaryText, secondaryText, iconName, null, -1, null, false);
    }

    public static CalendarHeader CreateToggleWithState(int index, string primaryText, string secondaryText, string iconName, ControlHost host, int actionIndex, object tag, bool isOn)
    {
        // Style values set here are the same screen settings that CalendarHeader.ApplyAppearance
        // loads again on every paint. The pressed brush and pressed gradient are set only by that
        // paint step.
        CalendarHeader toggle = new CalendarHeader();
        toggle.SetPrimaryText(primaryText);
        toggle.SetSecondaryText(secondaryText);
        toggle.SetItemIndex(index);
        toggle.SetIconBitmap(AssetCache.GetBitmap(iconName));
        toggle.SetOn(isOn);
        toggle.SetHost(host);
        toggle.SetActionIndex(actionIndex);
        toggle.SetTag(tag);
        toggle.Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveRowHeight;
        toggle.SetAccentSize(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize);
        toggle.SetAccentBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        toggle.SetPrimaryFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateFont);
        toggle.SetPrimaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush);
        toggle.SetInnerPadding(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        toggle.SetOffFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFontInfo);
        toggle.SetOnFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFont);
        toggle.SetSecondaryTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrushInfo);
        toggle.SetIconMargin(DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth);
        toggle.SetIconWidth(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth);
        toggle.SetIconHeight(DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth);
        toggle.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor);
        toggle.SetRightToLeft(DisplayManager.Config.GetInfo().IsRightToLeft());
        return toggle;
    }

    public static PanelItem CreatePanelItem(ControlHost host, int index, string text, string iconName, bool isChecked, int actionCode, object tag)
    {
        // showState defaults to false.
        return CreatePanelItemWithState(host, index, text, iconName, isChecked, actionCode, tag, false);
    }

    public static PanelItem CreatePanelItemWithState(ControlHost host, int index, string text, string iconName, bool isChecked, int actionCode, object tag, bool showState)
    {
        PanelItem item = new PanelItem();
        item.SetHost(host);
        item.SetText(text);
        item.SetIndex(index);
        item.SetIcon(AssetCache.GetBitmap(iconName));
        // The checked and unchecked icons are looked up by names taken from the current screen's
        // settings.
        item.SetCheckedIcon(AssetCache.GetBitmap(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CommonError));
        item.SetUncheckedIcon(AssetCache.GetBitmap(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CommonErrorInfo));
        item.SetChecked(isChecked);
        item.SetActionCode(actionCode);
        item.SetTag(tag);
        item.Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveRowHeight;
        item.SetAccentSize(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleLineSize);
        item.SetAccentBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrushInfo);
        // showState picks the font: DateFont when the state is shown and TimeFont otherwise.
        item.SetFont(showState
            ? DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateFont
            : DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeFont);
        item.SetTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTextSolidBrush);
        item.SetPadding(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        item.SetIconMargin(DisplayManager.GetCurrentScreen().View.Common.EditEvent.AlarmButtonWidth);
        item.SetIconWidth(DisplayManager.GetCurrentScreen().View.Common.EditEvent.DateColumnWidth);
        item.SetIconHeight(DisplayManager.GetCurrentScreen().View.Common.EditEvent.TimeColumnWidth);
        item.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundButtonsPanelColor);
        item.SetPressedBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveBackgroundColor);
        item.SetPressedGradient(DisplayManager.GetCurrentScreen().View.Common.EditEvent.CancelSaveBackgroundGradient);
        item.SetRightToLeft(DisplayManager.Config.GetInfo().IsRightToLeft());
        item.SetShowState(showState);
        return item;
    }

    public static TextCell CreateLabel(int index, string text)
    {
        // Builds a label that is not highlighted.
        return CreateLabelWithFlag(index, text, false);
    }

    public static TextCell CreateLabelWithFlag(int index, string text, bool highlighted)
    {
        TextCell cell = new TextCell();
        cell.SetText(text);
        cell.SetItemIndex(index);
        cell.Height = DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderRowHeight;
        cell.SetFont(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleFont);
        cell.SetTextBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.HeaderTitleBrush);
        cell.SetPadding(DisplayManager.GetCurrentScreen().View.Common.EditEvent.RepeatTypeColumnWidth);
        cell.SetBackgroundBrush(DisplayManager.GetCurrentScreen().View.Common.EditEvent.BackgroundColor);
        // Left alignment is the inverse of the right-to-left setting, whereas the other builders
        // pass that setting through directly.
        cell.SetLeftAligned(!DisplayManager.Config.GetInfo().IsRightToLeft());
        cell.SetHighlighted(highlighted);
        return cell;
    }
}
#endregion PanelManager class
