using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Drawing;

/// <summary>
/// A pop-up list to pick one item.
/// </summary>
public sealed class SelectionList : OverlayPanel
{
    StringFormat itemFormat; // text format of the items
    List<TextSettings> items;            // items of the list
    int selectedIndex;                  // selected item
    int iconSize;               // size of the icons
    int acceptCommand; // command reported to the host with the chosen item
    int laidOutTop; // top of the panel the item rectangles were computed for

    List<Rectangle> itemBounds = new List<Rectangle>(); // rectangle list of the items
    List<Rectangle> textBounds = new List<Rectangle>(); // rectangle list of the text
    List<Rectangle> iconBounds = new List<Rectangle>(); // rectangle list of the icons
    List<IImage> icons = new List<IImage>();

    /// <summary>
    /// Initializes a SelectionList.
    /// </summary>
    /// <param name="caption">caption</param>
    /// <param name="list">items of the list</param>
    /// <param name="acceptCommand">command reported to the host with the chosen item</param>
    public SelectionList(string caption, List<TextSettings> list, int acceptCommand)
    {
        ApplyStyle();
        SetBackColor(Color.White);
        SetCaption(caption);
        SetConfirmCommand(6);
        SetDismissCommand(10);

        AddMouseDown(new MouseEventHandler(OnItemMouseDown));
        AddMouseMove(new MouseEventHandler(OnItemMouseMove));
        AddMouseClick(new MouseEventHandler(OnItemClick));
        AddMouseUp(new MouseEventHandler(OnItemMouseUp));

        SetItems(list);
        SetAcceptCommand(acceptCommand);
    }

    /// <summary>
    /// Update elements.
    /// </summary>
    private void ApplyStyle()
    {
        SetPadding(DisplayManager.GetCurrentScreen().View.GetListDialog().GetPadding());
        SetIconSize(DisplayManager.GetCurrentScreen().View.GetListDialog().GetIconSize());
        SetBarHeight(DisplayManager.GetCurrentScreen().View.GetListDialog().GetBarHeight());
        SetBarBrush(DisplayManager.GetCurrentScreen().View.GetListDialog().GetBarBrush());
        SetCornerRadius(DisplayManager.GetCurrentScreen().View.GetListDialog().GetCornerRadius());
        SetButtonGradient(DisplayManager.GetCurrentScreen().View.GetListDialog().GetButtonGradient());
        SetPressedGradient(DisplayManager.GetCurrentScreen().View.GetListDialog().GetPressedGradient());
        SetButtonHeight(DisplayManager.GetCurrentScreen().View.Common.ButtonBar.Height);
        SetCaptionFont(DisplayManager.GetCurrentScreen().View.GetFonts().GetCaptionFont());
        SetCaptionBrush(DisplayManager.GetCurrentScreen().View.GetFonts().GetCaptionBrush());
    }

    /// <summary>
    /// Gets or sets the items.
    /// </summary>
    /// <returns>The items.</returns>
    /// <param name="value">list of items</param>
    public void SetItems(List<TextSettings> value) { items = value; }
    public List<TextSettings> GetItems() { return items; }

    /// <summary>
    /// Gets or sets the index of the selected.
    /// </summary>
    /// <returns>The index of the selected.</returns>
    /// <param name="value">index</param>
    public void SetSelectedIndex(int value) { selectedIndex = value; }
    public int GetSelectedIndex() { return selectedIndex; }

    public void SetIconSize(int value) { iconSize = value; }
    public int GetIconSize() { return iconSize; }

    public void SetAcceptCommand(int value) { acceptCommand = value; }
    public int GetAcceptCommand() { return acceptCommand; }

    /// <summary>
    /// Method that show the Items
    /// </summary>
    /// <param name="g">Graphics Interface</param>
    protected override void OnPaint(Graphics g)
    {
        RefreshStyle();
        LayoutItems();
        base.OnPaint(g);

        // while the panel slides, its items move with it
        int slide = boundsTop - laidOutTop;
        for (int i = 0; i < itemBounds.Count; i++)
        {
            if (i == GetSelectedIndex())
            {
                g.FillRectangle(DisplayManager.GetCurrentScreen().View.GetListDialog().GetSelectedItemBrush(), Slide(itemBounds[i], slide));
            }
            else
            {
                g.FillRectangle(DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemBrush(), Slide(itemBounds[i], slide));
            }

            g.DrawString(GetItems()[i].GetTitle(),
                         DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemFont(),
                         DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemTextBrush(),
                         Slide(textBounds[i], slide), itemFormat);
            GraphicsExtensions.DrawImageInRect(g, icons[i], Slide(iconBounds[i], slide));
        }
    }

    private static Rectangle Slide(Rectangle rect, int offset)
    {
        rect.Offset(0, offset);
        return rect;
    }

    protected override void Measure()
    {
        LayoutValid = false;
        LayoutItems();
    }

    /// <summary>
    /// Reloads the style when the display was recreated.
    /// </summary>
    private void RefreshStyle()
    {
        if (DisplayManager.NeedsRecreate)
        {
            ApplyStyle();
            LayoutValid = false;
        }
    }

    private void OnItemMouseDown(object sender, MouseEventArgs e)
    {
        OnItemMouseMove(sender, e);
    }

    private void OnItemClick(object sender, MouseEventArgs e)
    {
        Accept();
    }

    /// <summary>
    /// Selects the item under the pointer.
    /// </summary>
    private void OnItemMouseMove(object sender, MouseEventArgs e)
    {
        for (int i = 0; i < itemBounds.Count; i++)
        {
            if (itemBounds[i].Contains(e.X, e.Y) && i != GetSelectedIndex())
            {
                SetSelectedIndex(i);
                Redraw();
            }
        }
    }

    private void OnItemMouseUp(object sender, MouseEventArgs e)
    {
        OnItemClick(sender, e);
    }

    /// <summary>
    /// Method that computes the list content
    /// </summary>
    public void LayoutItems()
    {
        if (LayoutValid)
        {
            return;
        }

        boundsHeight = GetButtonHeight() + GetBarHeight() + DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing();
        if (GetItems() != null)
        {
            boundsHeight += GetItems().Count *
                (DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemHeight() + DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing());
        }
        boundsTop = GetHost().GetItemView().Height - boundsHeight;
        laidOutTop = boundsTop;

        ControlBounds = GetBounds();

        StringFormat format = new StringFormat();
        format.Alignment = DisplayManager.Config.GetInfo().IsRightToLeft() ? StringAlignment.Far : StringAlignment.Near;
        format.LineAlignment = StringAlignment.Center;
        format.FormatFlags = StringFormatFlags.NoWrap;
        itemFormat = format;
        StringFormat captionFormat = new StringFormat();
        captionFormat.Alignment = StringAlignment.Center;
        captionFormat.LineAlignment = StringAlignment.Center;
        captionFormat.FormatFlags = StringFormatFlags.NoWrap;
        SetCaptionFormat(captionFormat);

        itemBounds.Clear();
        textBounds.Clear();
        iconBounds.Clear();
        icons.Clear();

        int left = boundsLeft + GetPadding();
        int textLeft = left + GetIconSize() + GetPadding() * 2;
        int iconLeft = left + DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing();
        int itemWidth = boundsWidth - DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing() * 2;
        int textWidth = itemWidth - (GetIconSize() + GetPadding() * 2);

        if (DisplayManager.Config.GetInfo().IsRightToLeft())
        {
            textLeft = left;
            iconLeft += textWidth;
        }

        for (int i = 0; GetItems() != null && i < GetItems().Count; i++)
        {
            int top = boundsTop +
                DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing() +
                GetBarHeight() +
                (DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemHeight() +
                DisplayManager.GetCurrentScreen().View.GetListDialog().GetSpacing()) * i;

            itemBounds.Add(new Rectangle(left, top, itemWidth,
                DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemHeight()));

            textBounds.Add(new Rectangle(textLeft, top, textWidth,
                DisplayManager.GetCurrentScreen().View.GetListDialog().GetItemHeight()));

            top = itemBounds[i].Top + (itemBounds[i].Height - GetIconSize()) / 2;
            icons.Add(AssetCache.GetImage(GetItems()[i].GetSubtitle()));
            iconBounds.Add(new Rectangle(iconLeft, top, GetIconSize(), GetIconSize()));
        }
        LayoutValid = true;
    }

    /// <summary>
    /// Reports the selected item to the host and hides the list.
    /// </summary>
    private void Accept()
    {
        if (GetHost() == null || IsDismissing())
        {
            return;
        }

        GetHost().OnCommand(GetAcceptCommand(), GetSelectedIndex());
        Dismiss();
    }
}
