/*
 * Draws a title bar that holds a row of selectable text items, an optional header border with a
 * title, and a bottom border with info text, and turns pointer input into host commands.
 * UpdateLayout caches every rectangle and rebuilds them when the layout is invalid or the
 * right-to-left setting has changed. OnPaint calls it first, then draws using those rectangles.
 * Mouse handlers move the selection and a hover state between the item rectangles and the two
 * borders. Releasing the pointer sends command 3 with the selected index, or command 4 or 5 for
 * the top or bottom border.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public sealed class OptionBar : ControlBase {
	private Bitmap mTopBorder = null;
	private Bitmap mBottomBorder = null;

	/// <summary>
	/// Caption strip along the bottom of the bounds, Margin pixels high, filled with the palette
	/// background.
	/// </summary>
	private Rectangle mCaptionPos;
	private Rectangle mTopBorderPos;
	private Rectangle mHeaderTextPos;
	private Rectangle mBottomBorderPos;
	private Rectangle mBottomTextPos;

	private StringFormat mCaptionFormat;
	private StringFormat mNearFormat;
	private StringFormat mFarFormat;

	/// <summary>
	/// Direction the cached rectangles were built for; UpdateLayout compares it with the current
	/// setting to decide whether to rebuild.
	/// </summary>
	private bool mIsRtlLayout = false;
	private List<string> mItems;
	/// <summary>
	/// Index into Items, not a screen column; in right-to-left layout item i sits in column
	/// Items.Count - i - 1.
	/// </summary>
	private int mSelectedIndex = 0;
	/// <summary>
	/// Selection captured at the last press, restored by mouseLeave so hover-only changes are
	/// undone.
	/// </summary>
	private int mPressedIndex = 0;
	private int mHoverState = 0;
	private bool mHasHeader = false;
	private bool mIsActive = false;
	private bool mHighlightSelection = false;
	private string mHeaderText;
	private string mLeftText;
	private string mRightText;
	/// <summary>
	/// Holds 3 until UpdateLayout replaces it with Items.Count.
	/// </summary>
	private int mItemCount = 3;
	/// <summary>
	/// Indexed by screen column from left to right, so in right-to-left layout the index is
	/// reversed against Items.
	/// </summary>
	private List<Rectangle> mItemRects = new List<Rectangle>();
	private List<Rectangle> mSeparatorRects = new List<Rectangle>();

	/// <summary>
	/// Bounds come from the current screen's TitleBar settings. Items must be assigned before the
	/// first paint, because UpdateLayout counts them.
	/// </summary>
	public OptionBar() {
		AddMouseDown(new System.Windows.Forms.MouseEventHandler(mouseDown));
		AddMouseUp(new System.Windows.Forms.MouseEventHandler(mouseUp));
		AddMouseMove(new System.Windows.Forms.MouseEventHandler(mouseMove));
		AddMouseLeave(new System.Windows.Forms.MouseEventHandler(mouseLeave));

		// All three formats are single-line and vertically centred; they differ only in horizontal
		// alignment.
		mCaptionFormat = new StringFormat();
		mCaptionFormat.Alignment = StringAlignment.Center;
		mCaptionFormat.FormatFlags = StringFormatFlags.NoWrap;
		mCaptionFormat.LineAlignment = StringAlignment.Center;
		mNearFormat = new StringFormat();
		mNearFormat.Alignment = StringAlignment.Near;
		mNearFormat.FormatFlags = StringFormatFlags.NoWrap;
		mNearFormat.LineAlignment = StringAlignment.Center;
		mFarFormat = new StringFormat();
		mFarFormat.Alignment = StringAlignment.Far;
		mFarFormat.FormatFlags = StringFormatFlags.NoWrap;
		mFarFormat.LineAlignment = StringAlignment.Center;

		var settings = DisplayManager.GetCurrentScreen().View.Common.TitleBar;
		boundsTop = settings.Ypos;
		boundsLeft = settings.Xpos;
		boundsWidth = settings.Width;
		boundsHeight = settings.Height;

		HasHeader = true;
		IsActive = true;
		HighlightSelection = true;
		SelectedIndex = 0;
		HoverState = 0;
	}

	protected override void OnPaint(Graphics tGraphics) {
		if (!Visible) {
			return;
		}

		UpdateLayout();

		var screen = DisplayManager.GetCurrentScreen();
		var settings = screen.View.Common.TitleBar;
		bool isRtl = DisplayManager.Config.GetInfo().IsRightToLeft();

		// Paint order matters: background layers first, then separators and labels, then borders
		// and the texts drawn over them.
		GraphicsExtensions.FillGradientWithSettings(tGraphics, GetBounds(), screen.Palette.PanelGradient);
		tGraphics.FillRectangle(screen.Palette.BackgroundBrush, mCaptionPos);
		for (int i = 0; i < mItemCount - 1; i++) {
			GraphicsExtensions.FillGradientWithSettings(tGraphics, mSeparatorRects[i], settings.BackgroundGradient);
		}

		for (int i = 0; i < mItemCount; i++) {
			// Maps item i to its column. With 3 items in right-to-left layout, item 0 goes to
			// column 2.
			int column = isRtl ? Items.Count - i - 1 : i;
			if (i == SelectedIndex && HighlightSelection) {
				tGraphics.DrawString(Items[i], settings.SubtitleFont, settings.CounterBrush, mItemRects[column], mCaptionFormat);
			}else {
				tGraphics.DrawString(Items[i], settings.SubtitleFont, settings.SubtitleBrush, mItemRects[column], mCaptionFormat);
			}
		}

		if (HasHeader) {
			GraphicsExtensions.DrawImageWithColorKey(tGraphics, mTopBorder, mTopBorderPos);
			tGraphics.DrawString(HeaderText, settings.TitleFont, settings.TitleBrush, mHeaderTextPos, mCaptionFormat);
		}

		GraphicsExtensions.DrawImageWithColorKey(tGraphics, mBottomBorder, mBottomBorderPos);
		if (HighlightSelection) {
			// With HighlightSelection on, LeftText is replaced on every paint by the selected
			// item's label, so a value set from outside is lost.
			LeftText = Items[SelectedIndex];
		}
		// Without a header the info text is centred on the bottom border. With one, LeftText and
		// RightText sit at opposite ends and swap sides in right-to-left layout.
		if (!HasHeader) {
			tGraphics.DrawString(LeftText, settings.InfoFont, settings.InfoBrush, mBottomTextPos, mCaptionFormat);
		}else if (!isRtl) {
			tGraphics.DrawString(LeftText, settings.InfoFont, settings.InfoBrush, mBottomTextPos, mNearFormat);
			tGraphics.DrawString(RightText, settings.InfoFont, settings.InfoBrush, mBottomTextPos, mFarFormat);
		}else {
			// When RightText equals one table string, a different table string is drawn in its
			// place.
			tGraphics.DrawString(RightText == StringTable.Get(196017942) ? StringTable.Get(195998435) : RightText, settings.InfoFont, settings.InfoBrush, mBottomTextPos, mNearFormat);
			tGraphics.DrawString(LeftText, settings.InfoFont, settings.InfoBrush, mBottomTextPos, mFarFormat);
		}
		Dirty = false;
	}

	private void mouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (!IsActive) {
			return;
		}
		// HoverState 1 is the top border and 2 the bottom border; any other value counts as a
		// release over the items.
		if (HoverState > 0) {
			borderPress(HoverState == 2);
		}else {
			selectItem();
		}

		Dirty = true;
		Redraw();
	}

	private void mouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (!IsActive) {
			return;
		}
		// Recorded before the loop changes SelectedIndex, so it keeps the selection from before
		// this press.
		mPressedIndex = SelectedIndex;

		for (int i = 0; i < mItemCount; i++) {
			if (mItemRects[i].Contains(e.X, e.Y)) {
				int index = DisplayManager.Config.GetInfo().IsRightToLeft() ? Items.Count - i - 1 : i;
				SelectedIndex = index;
				HoverState = 0;
				break;
			}
		}
		// Runs after the item loop, so the border test decides HoverState.
		if (mTopBorderPos.Contains(e.X, e.Y)) {
			HoverState = 1;
		} else if (mBottomBorderPos.Contains(e.X, e.Y)) {
			HoverState = 2;
		} else {
			HoverState = 0;
		}

		Dirty = true;
		Redraw();
	}

	private void mouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (!IsActive) {
			return;
		}
		// The selection follows the pointer across items. HoverState is cleared only when the
		// pointer reaches an item other than the selected one.
		for (int i = 0; i < mItemCount; i++) {
			if (mItemRects[i].Contains(e.X, e.Y)) {
				int index = DisplayManager.Config.GetInfo().IsRightToLeft() ? Items.Count - i - 1 : i;
				if (SelectedIndex == index) {
					break;
				}
				Dirty = true;
				SelectedIndex = index;
				HoverState = 0;
				Redraw();
				break;
			}
		}

		// The return skips the bottom-border test once the top border has been entered.
		if (mTopBorderPos.Contains(e.X, e.Y) && HoverState != 1) {
			HoverState = 1;
			Redraw();
			return;
		}
		if (mBottomBorderPos.Contains(e.X, e.Y) && HoverState != 2) {
			HoverState = 2;
			Redraw();
		}
	}

	private void mouseLeave(object sender, System.Windows.Forms.MouseEventArgs e) {
		SelectedIndex = mPressedIndex;
		HoverState = 0;
		Dirty = true;
		Redraw();
	}

	public List<string> Items {
		get { return mItems; }
		set { mItems = value; }
	}

	public int SelectedIndex {
		get { return mSelectedIndex; }
		set { mSelectedIndex = value; }
	}

	public int HoverState {
		get { return mHoverState; }
		set { mHoverState = value; }
	}

	public bool HasHeader {
		get { return mHasHeader; }
		set { mHasHeader = value; }
	}

	public bool IsActive {
		get { return mIsActive; }
		set { mIsActive = value; }
	}

	public bool HighlightSelection {
		get { return mHighlightSelection; }
		set { mHighlightSelection = value; }
	}

	public string HeaderText {
		get { return mHeaderText; }
		set { mHeaderText = value; }
	}

	public string LeftText {
		get { return mLeftText; }
		set { mLeftText = value; }
	}

	public string RightText {
		get { return mRightText; }
		set { mRightText = value; }
	}

	public void UpdateLayout() {
		bool isRtl = DisplayManager.Config.GetInfo().IsRightToLeft();
		// Skips the rebuild unless the layout was invalidated or the text direction changed since
		// the last build.
		if (LayoutValid && mIsRtlLayout == isRtl) {
			return;
		}
		mIsRtlLayout = isRtl;
		if (!mIsRtlLayout) {
			mTopBorder = AssetCache.GetBitmap(StringTable.Get(195998459));
		} else {
			mTopBorder = AssetCache.GetBitmap(StringTable.Get(195998411));
		}
		mBottomBorder = AssetCache.GetBitmap(StringTable.Get(195998426));

		var settings = DisplayManager.GetCurrentScreen().View.Common.TitleBar;
		int upperHeight = boundsHeight - settings.Margin;
		mCaptionPos = new Rectangle(boundsLeft, boundsTop + upperHeight, boundsWidth, settings.Margin);
		mItemCount = Items.Count();
		// Integer division, e.g. width 480 with 3 items gives 160 per item, and separators at
		// left+160 and left+320.
		int itemWidth = boundsWidth / mItemCount;

		// Separators and items share this height, e.g. upperHeight 100 and top border height 40
		// give 48. Both are bottom-aligned to the caption strip.
		int separatorHeight = (upperHeight - mTopBorder.Height) * 4 / 5;
		mSeparatorRects.Clear();
		for (int i = 1; i < mItemCount; i++) {
			mSeparatorRects.Add(new Rectangle(boundsLeft + itemWidth * i, boundsTop + upperHeight - separatorHeight, settings.LineSize, separatorHeight));
		}

		// In right-to-left layout, items are raised by Margin above the caption strip.
		int rtlOffset = mIsRtlLayout ? settings.Margin : 0;
		int itemHeight = (upperHeight - mTopBorder.Height) * 4 / 5;
		mItemRects.Clear();
		for (int i = 0; i < mItemCount; i++) {
			mItemRects.Add(new Rectangle(boundsLeft + itemWidth * i, boundsTop + upperHeight - itemHeight - rtlOffset, itemWidth, itemHeight));
		}

		// Half the height difference between the borders, e.g. 40 and 24 give 8. It serves as
		// padding for the border and text rectangles.
		int margin = (mTopBorder.Height - mBottomBorder.Height) / 2;
		if (!mIsRtlLayout) {
			mTopBorderPos = new Rectangle(boundsLeft, boundsTop, mTopBorder.Width, mTopBorder.Height);
			mHeaderTextPos = new Rectangle(boundsLeft + margin, boundsTop - settings.Margin, mTopBorder.Width - margin * 6, mTopBorder.Height);
		} else {
			// In right-to-left layout the top border is right-aligned. The header text is inset
			// 5*margin from the border's left edge so it keeps the same width as in left-to-right
			// layout.
			mTopBorderPos = new Rectangle(boundsLeft + boundsWidth - mTopBorder.Width, boundsTop, mTopBorder.Width, mTopBorder.Height);
			mHeaderTextPos = new Rectangle(boundsLeft + boundsWidth - mTopBorder.Width + margin * 5, boundsTop - settings.Margin, mTopBorder.Width - margin * 6, mTopBorder.Height);
		}

		// With no header, the bottom border is centred horizontally. With a header, it follows the
		// top border, overlapping it by margin, or sits at the left edge in right-to-left layout.
		if (!HasHeader) {
			mBottomBorderPos = new Rectangle(boundsLeft + (boundsWidth - mBottomBorder.Width) / 2, boundsTop + margin * 4 / 3, mBottomBorder.Width, mBottomBorder.Height);
			mBottomTextPos = new Rectangle(mBottomBorderPos.Left + margin, mBottomBorderPos.Top, mBottomBorderPos.Width - margin * 2, mBottomBorderPos.Height);
		} else if (!mIsRtlLayout) {
			mBottomBorderPos = new Rectangle(boundsLeft + mTopBorder.Width - margin, boundsTop + margin, mBottomBorder.Width, mBottomBorder.Height);
			mBottomTextPos = new Rectangle(boundsLeft + mTopBorder.Width, boundsTop + margin, mBottomBorder.Width - margin * 2, mBottomBorder.Height);
		} else {
			mBottomBorderPos = new Rectangle(boundsLeft + margin, boundsTop + margin, mBottomBorder.Width, mBottomBorder.Height);
			mBottomTextPos = new Rectangle(boundsLeft + margin * 2, boundsTop + margin, mBottomBorder.Width - margin * 2, mBottomBorder.Height);
		}

		LayoutValid = true;
	}

	/// <summary>
	/// Sends command 3 with the current SelectedIndex to the host.
	/// </summary>
	private void selectItem() {
		GetHost().OnCommand(3, SelectedIndex);
	}

	/// <summary>
	/// Sends command 5 for the bottom border or 4 for the top border, then clears the hover state.
	/// </summary>
	private void borderPress(bool bottom) {
		if (bottom) {
			GetHost().OnCommand(5, null);
		} else {
			GetHost().OnCommand(4, null);
		}

		HoverState = 0;
	}
}
