using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The sheet selector at the top of the calendar pages: the year, month and day of the selected date;
/// a tap sends command 8 with 0, 1 or 2 (year, month or day view).
/// </summary>
public sealed class SoftKeyBar : ControlBase
{
    private const int SheetCount = 3;

    private string shownTexts;

    public SoftKeyBar()
    {
        var header = DisplayManager.GetCurrentScreen().View.Common.Header;
        boundsTop = header.Ypos;
        boundsLeft = header.Xpos;
        boundsWidth = header.Width;
        boundsHeight = header.Height;

        AddMouseClick(new MouseEventHandler(OnMouseClick));
    }

    public void Layout()
    {
        LayoutValid = true;
    }

    /// <summary>
    /// The sheet under the point: 0 year, 1 month, 2 day (mirrored in right-to-left).
    /// </summary>
    private int GetSheetAt(int x)
    {
        int sheet = Math.Min(SheetCount - 1, Math.Max(0, (x - boundsLeft) * SheetCount / boundsWidth));
        return DisplayManager.Config.GetInfo().IsRightToLeft() ? SheetCount - 1 - sheet : sheet;
    }

    private Rectangle GetSheetBounds(int sheet)
    {
        int column = DisplayManager.Config.GetInfo().IsRightToLeft() ? SheetCount - 1 - sheet : sheet;
        int width = boundsWidth / SheetCount;
        return new Rectangle(boundsLeft + width * column, boundsTop, width, boundsHeight);
    }

    protected override void OnPaint(Graphics graphics)
    {
        var titleBar = DisplayManager.GetCurrentScreen().View.Common.TitleBar;
        int shown = GetHost() is CalendarPanel ? 0 : GetHost() is MainMenuPage ? 1 : GetHost() is HomeScreen ? 2 : -1;
        string[] texts = { CalendarState.YearText, CalendarState.MonthNameText, CalendarState.DayText };
        StringFormat format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.NoWrap;

        GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), DisplayManager.GetCurrentScreen().Palette.ShadowGradient);
        for (int sheet = 0; sheet < SheetCount; sheet++)
        {
            if (sheet == shown)
                GraphicsExtensions.FillGradientWithSettings(graphics, GetSheetBounds(sheet), DisplayManager.GetCurrentScreen().Palette.ShadowGradientInverted);
            graphics.DrawString(texts[sheet], titleBar.TitleFont, titleBar.TitleBrush, GetSheetBounds(sheet), format);
        }
        Dirty = false;

        // the pages repaint only their grid when the date changes: show the new texts too
        string joined = string.Join("|", texts);
        if (shownTexts != null && joined != shownTexts)
            GetHost().GetItemView().Invalidate(GetBounds());
        shownTexts = joined;
    }

    private void OnMouseClick(object sender, MouseEventArgs e)
    {
        GetHost().OnCommand(8, GetSheetAt(e.X));
    }
}

/// <summary>
/// A row of buttons, each showing its image and sending its command to the page.
/// </summary>
public sealed class ChoiceItem : ControlBase
{
    private readonly string[] images;
    private readonly int[] commands;
    private readonly List<Rectangle> buttons = new List<Rectangle>();
    private bool expanded;
    private int pressedIndex = -1;

    public ChoiceItem(string[] images, int[] commands)
    {
        this.images = images;
        this.commands = commands;

        var buttonBar = DisplayManager.GetCurrentScreen().View.Common.ButtonBar;
        boundsTop = buttonBar.Ypos;
        boundsLeft = buttonBar.Xpos;
        boundsWidth = buttonBar.Width;
        boundsHeight = buttonBar.Height;

        AddMouseDown(new MouseEventHandler(OnMouseDown));
        AddMouseClick(new MouseEventHandler(OnMouseClick));
        AddMouseLeave(new MouseEventHandler(OnMouseLeave));
    }

    public bool Expanded { set { expanded = value; } }

    public void UpdateLayout()
    {
        if (LayoutValid)
            return;

        buttons.Clear();
        int width = boundsWidth / images.Length;
        for (int i = 0; i < images.Length; i++)
            buttons.Add(new Rectangle(boundsLeft + width * i, boundsTop, width, boundsHeight));
        LayoutValid = true;
    }

    protected override void OnPaint(Graphics graphics)
    {
        UpdateLayout();

        var buttonBar = DisplayManager.GetCurrentScreen().View.Common.ButtonBar;
        GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), DisplayManager.GetCurrentScreen().View.Common.TitleBar.BackgroundGradient);
        for (int i = 0; i < buttons.Count; i++)
        {
            if (i == pressedIndex)
                GraphicsExtensions.FillGradientWithSettings(graphics, buttons[i], DisplayManager.GetCurrentScreen().Palette.ShadowGradient);

            Rectangle icon = new Rectangle(buttons[i].Left + (buttons[i].Width - buttonBar.IconWidth) / 2,
                                           buttons[i].Top + (buttons[i].Height - buttonBar.IconHeight) / 2,
                                           buttonBar.IconWidth, buttonBar.IconHeight);
            GraphicsExtensions.DrawImageWithColorKey(graphics, AssetCache.GetBitmap(images[i]), icon);
        }
        Dirty = false;
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        pressedIndex = buttons.FindIndex(button => button.Contains(e.X, e.Y));
        Redraw();
    }

    private void OnMouseLeave(object sender, MouseEventArgs e)
    {
        pressedIndex = -1;
        Redraw();
    }

    private void OnMouseClick(object sender, MouseEventArgs e)
    {
        int index = pressedIndex;
        OnMouseLeave(sender, e);
        if (index >= 0 && buttons[index].Contains(e.X, e.Y))
            GetHost().OnCommand(commands[index], null);
    }
}

/// <summary>
/// A list row with an icon, a text and a checked / unchecked mark; a tap sends its action code.
/// </summary>
public sealed class PanelItem : ControlBase
{
    private string text;
    private int index;
    private Bitmap icon;
    private Bitmap checkedIcon;
    private Bitmap uncheckedIcon;
    private bool isChecked;
    private int actionCode = -1;
    private object tag;
    private int accentSize;
    private Brush accentBrush;
    private Font font;
    private Brush textBrush;
    private int padding;
    private int iconMargin;
    private int iconWidth;
    private int iconHeight;
    private Brush backgroundBrush;
    private Brush pressedBrush;
    private ColorGradient pressedGradient;
    private bool rightToLeft;
    private bool showState;
    private bool pressed;

    public PanelItem()
    {
        AddMouseDown(new MouseEventHandler(OnMouseDown));
        AddMouseUp(new MouseEventHandler(OnMouseUp));
        AddMouseLeave(new MouseEventHandler(OnMouseUp));
        AddClick(new EventHandler(OnClick));
    }

    public void SetText(string value)                       { text = value;            }
    public void SetIndex(int value)                         { index = value;           }
    public void SetIcon(Bitmap value)                       { icon = value;            }
    public void SetCheckedIcon(Bitmap value)                { checkedIcon = value;     }
    public void SetUncheckedIcon(Bitmap value)              { uncheckedIcon = value;   }
    public void SetChecked(bool value)                      { isChecked = value;       }
    public void SetActionCode(int value)                    { actionCode = value;      }
    public void SetTag(object value)                        { tag = value;             }
    public void SetAccentSize(int value)                    { accentSize = value;      }
    public void SetAccentBrush(Brush value)                 { accentBrush = value;     }
    public void SetFont(Font value)                         { font = value;            }
    public void SetTextBrush(Brush value)                   { textBrush = value;       }
    public void SetPadding(int value)                       { padding = value;         }
    public void SetIconMargin(int value)                    { iconMargin = value;      }
    public void SetIconWidth(int value)                     { iconWidth = value;       }
    public void SetIconHeight(int value)                    { iconHeight = value;      }
    public void SetBackgroundBrush(Brush value)             { backgroundBrush = value; }
    public void SetPressedBrush(Brush value)                { pressedBrush = value;    }
    public void SetPressedGradient(ColorGradient value)     { pressedGradient = value; }
    public void SetRightToLeft(bool value)                  { rightToLeft = value;     }
    public void SetShowState(bool value)                    { showState = value;       }

    protected override void OnPaint(Graphics graphics)
    {
        int iconArea = iconMargin * 2 + iconWidth;
        int iconTop = boundsTop + (boundsHeight - accentSize - iconHeight) / 2;
        Rectangle iconColumn = Mirror(new Rectangle(boundsLeft, boundsTop, iconArea, boundsHeight - accentSize));
        Rectangle iconRect = Mirror(new Rectangle(boundsLeft + iconMargin, iconTop, iconWidth, iconHeight));
        Rectangle stateRect = Mirror(new Rectangle(boundsLeft + boundsWidth - iconMargin - iconWidth, iconTop, iconWidth, iconHeight));
        Rectangle textRect = Mirror(new Rectangle(boundsLeft + iconArea + padding, boundsTop, boundsWidth - iconArea * 2 - padding, boundsHeight - accentSize));
        StringFormat format = new StringFormat();
        format.Alignment = rightToLeft ? StringAlignment.Far : StringAlignment.Near;
        format.LineAlignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.NoWrap;

        if (pressed)
            GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), pressedGradient);
        else
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.WhiteBrush, GetBounds());
        graphics.FillRectangle(pressed ? pressedBrush : backgroundBrush, iconColumn);
        GraphicsExtensions.DrawImageWithColorKey(graphics, icon, iconRect);
        GraphicsExtensions.DrawImageWithColorKey(graphics, isChecked ? checkedIcon : uncheckedIcon, stateRect);
        graphics.DrawString(text, font, textBrush, textRect, format);
        graphics.FillRectangle(accentBrush, new Rectangle(boundsLeft, boundsTop + boundsHeight - accentSize, boundsWidth, accentSize));
        Dirty = false;
    }

    private Rectangle Mirror(Rectangle rect)
    {
        if (rightToLeft)
            rect.X = boundsLeft * 2 + boundsWidth - rect.Right;
        return rect;
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {
        pressed = true;
        Redraw();
    }

    private void OnMouseUp(object sender, MouseEventArgs e)
    {
        pressed = false;
        Redraw();
    }

    private void OnClick(object sender, EventArgs e)
    {
        if (actionCode != -1)
            GetHost().OnCommand(actionCode, tag);
    }
}

/// <summary>
/// The months of the selected year; a tap sends command 55 with the month.
/// </summary>
public sealed class MonthCalendarGrid : ControlBase
{
    private const int ColumnCount = 3;
    private const int RowCount = 4;

    private readonly List<Rectangle> cells = new List<Rectangle>();
    private StringFormat format;

    public MonthCalendarGrid()
    {
        var grid = DisplayManager.GetCurrentScreen().View.Common.SelectEvent;
        boundsTop = grid.Ypos;
        boundsLeft = grid.Xpos;
        boundsWidth = grid.Width;
        boundsHeight = grid.Height;

        AddMouseClick(new MouseEventHandler(OnMouseClick));
    }

    public void BuildLayout()
    {
        if (LayoutValid)
            return;

        cells.Clear();
        int cellWidth = boundsWidth / ColumnCount;
        int cellHeight = boundsHeight / RowCount;
        for (int i = 0; i < ColumnCount * RowCount; i++)
        {
            int column = DisplayManager.Settings.NeedsTextReversal() ? ColumnCount - 1 - i % ColumnCount : i % ColumnCount;
            cells.Add(new Rectangle(boundsLeft + cellWidth * column, boundsTop + cellHeight * (i / ColumnCount), cellWidth, cellHeight));
        }

        format = new StringFormat();
        format.Alignment = StringAlignment.Center;
        format.LineAlignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.NoWrap;
        LayoutValid = true;
    }

    protected override void OnPaint(Graphics graphics)
    {
        BuildLayout();

        var style = DisplayManager.GetCurrentScreen().View.Menu.Style;
        GraphicsExtensions.FillGradientWithSettings(graphics, GetBounds(), style.WhiteGradient);
        for (int i = 0; i < cells.Count; i++)
        {
            bool selected = i + 1 == CalendarState.SelectedMonth;
            if (selected)
                GraphicsExtensions.FillGradientWithSettings(graphics, cells[i], style.OrangeGradient);
            graphics.DrawString(GetMonthNames().GetName(i + 1), DisplayManager.GetCurrentScreen().View.Agenda.Style.SmallFont, selected ? style.OrangeTextBrush : style.WhiteTextBrush, cells[i], format);
        }
        Dirty = false;
    }

    /// <summary>
    /// The month names of the shown calendar.
    /// </summary>
    private static MonthNames GetMonthNames()
    {
        MonthTexts months = DisplayManager.Config.GetDates().GetMonths();
        switch (DisplayManager.Settings.GetGeneral().GetViewMode())
        {
            case SettingsBundle.ViewMode.Convenient:
                return months.GetGregorian();
            case SettingsBundle.ViewMode.Strict:
                return months.GetHijri();
            default:
                return months.GetPersian();
        }
    }

    private void OnMouseClick(object sender, MouseEventArgs e)
    {
        int month = cells.FindIndex(cell => cell.Contains(e.X, e.Y)) + 1;
        if (month > 0)
            GetHost().OnCommand(55, month);
    }
}

public sealed partial class SearchBox
{
    private sealed partial class GraphicsContext
    {
        /// <summary>
        /// Fills a separator line.
        /// </summary>
        public void DrawBorder(Rectangle rect)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.BackgroundBrush, rect);
        }
    }
}

public sealed partial class DateRangeBox
{
    private sealed partial class DrawContext
    {
        /// <summary>
        /// Fills a separator line.
        /// </summary>
        public void DrawBorder(Rectangle rect)
        {
            graphics.FillRectangle(DisplayManager.GetCurrentScreen().Palette.BackgroundBrush, rect);
        }
    }
}
