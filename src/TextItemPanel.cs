/*
 * Draws one row: an icon on a coloured block, two lines of text beside it, and a bar along the
 * bottom edge. It sends a host command when clicked. On every paint, updateLayout reloads sizes,
 * fonts and brushes from the current screen's EditEvent settings, so values set through those
 * properties are overwritten. Only the texts, icon and action persist. The layout mirrors for
 * right-to-left text.
 */
using System;
using System.Drawing;

public sealed class TextItemPanel : ControlBase {
	private Rectangle mIconPos;
	private Rectangle mSecondaryTextPos;
	private Rectangle mPrimaryTextPos;
	private Rectangle mBarPos;
	private Rectangle mBackgroundPos;

	private StringFormat mTextFormat;

	private bool mAlignRight;
	private int mItemIndex;
	private int mBarHeight;
	private Brush mBarBrush;
	private Brush mBackgroundBrush;
	private string mPrimaryText;
	private string mSecondaryText;
	private Brush mPrimaryBrush;
	private Brush mSecondaryBrush;
	private int mSecondaryTextOffset;
	private int mPrimaryTextOffset;
	private Font mPrimaryFont;
	private Font mSecondaryFont;
	private Bitmap mIcon;
	private int mIconHeight;
	private int mIconWidth;
	private int mIconPadding;
	private int mRightPadding;
	/// <summary>
	/// -1, set in the constructor, means a click sends nothing.
	/// </summary>
	private int mActionCode;
	private object mActionValue;

	public TextItemPanel() {
		ActionCode = -1;
		ActionValue = null;
		AddClick(new EventHandler(panelClick));
	}

	public bool AlignRight {
		get { return mAlignRight; }
		set { mAlignRight = value; }
	}

	public int ItemIndex {
		get { return mItemIndex; }
		set { mItemIndex = value; }
	}

	public int BarHeight {
		get { return mBarHeight; }
		set { mBarHeight = value; }
	}

	public Brush BarBrush {
		get { return mBarBrush; }
		set { mBarBrush = value; }
	}

	public Brush BackgroundBrush {
		get { return mBackgroundBrush; }
		set { mBackgroundBrush = value; }
	}

	public string PrimaryText {
		get { return mPrimaryText; }
		set { mPrimaryText = value; }
	}

	public string SecondaryText {
		get { return mSecondaryText; }
		set { mSecondaryText = value; }
	}

	public Brush PrimaryBrush {
		get { return mPrimaryBrush; }
		set { mPrimaryBrush = value; }
	}

	public Brush SecondaryBrush {
		get { return mSecondaryBrush; }
		set { mSecondaryBrush = value; }
	}

	public int SecondaryTextOffset {
		get { return mSecondaryTextOffset; }
		set { mSecondaryTextOffset = value; }
	}

	public int PrimaryTextOffset {
		get { return mPrimaryTextOffset; }
		set { mPrimaryTextOffset = value; }
	}

	public Font PrimaryFont {
		get { return mPrimaryFont; }
		set { mPrimaryFont = value; }
	}

	public Font SecondaryFont {
		get { return mSecondaryFont; }
		set { mSecondaryFont = value; }
	}

	public Bitmap Icon {
		get { return mIcon; }
		set { mIcon = value; }
	}

	public int IconHeight {
		get { return mIconHeight; }
		set { mIconHeight = value; }
	}

	public int IconWidth {
		get { return mIconWidth; }
		set { mIconWidth = value; }
	}

	public int IconPadding {
		get { return mIconPadding; }
		set { mIconPadding = value; }
	}

	public int RightPadding {
		get { return mRightPadding; }
		set { mRightPadding = value; }
	}

	public int ActionCode {
		get { return mActionCode; }
		set { mActionCode = value; }
	}

	public object ActionValue {
		get { return mActionValue; }
		set { mActionValue = value; }
	}

	protected override void OnPaint(Graphics tGraphics) {
		if (!Visible) {
			return;
		}
		// Recomputes the layout on every paint, even while LayoutValid is true.
		updateLayout();

		tGraphics.FillRectangle(BackgroundBrush, mBackgroundPos);
		tGraphics.DrawImage(Icon, mIconPos.Left, mIconPos.Top);
		tGraphics.DrawString(PrimaryText, PrimaryFont, PrimaryBrush, mPrimaryTextPos, mTextFormat);
		tGraphics.DrawString(SecondaryText, SecondaryFont, SecondaryBrush, mSecondaryTextPos, mTextFormat);
		tGraphics.FillRectangle(BarBrush, mBarPos);
		Dirty = false;
	}

	private void updateLayout() {
		var settings = DisplayManager.GetCurrentScreen().View.Common.EditEvent;
		bool isRtl = DisplayManager.Config.GetInfo().IsRightToLeft();

		// updateLayout sets Dirty and OnPaint clears it at the end of painting.
		Dirty = true;
		BarHeight = settings.HeaderTitleLineSize;
		BarBrush = settings.HeaderTitleBrushInfo;
		PrimaryFont = settings.TimeFont;
		PrimaryBrush = settings.HeaderTextSolidBrush;
		SecondaryTextOffset = settings.RowSpacing;
		RightPadding = settings.RepeatTypeColumnWidth;
		SecondaryFont = settings.LabelFont;
		SecondaryBrush = settings.HeaderTextSolidBrushError;
		// Raised by three bar heights in right-to-left layout.
		PrimaryTextOffset = settings.Line1RowHeight - (isRtl ? settings.HeaderTitleLineSize * 3 : 0);
		IconPadding = settings.AlarmButtonWidth;
		IconWidth = settings.DateColumnWidth;
		IconHeight = settings.TimeColumnWidth;
		BackgroundBrush = settings.BackgroundButtonsPanelColor;
		AlignRight = isRtl;

		// Width taken by the icon and its padding plus RightPadding. For example, padding 10, icon
		// 40 and RightPadding 20 give 80. Text then starts 80 in and is boundsWidth - 100 wide.
		int iconArea = IconPadding * 2 + IconHeight + RightPadding;
		mBarPos = new Rectangle(boundsLeft, boundsTop + boundsHeight - BarHeight, boundsWidth, BarHeight);
		if (!AlignRight) {
			// The format is built only while the layout is not yet valid, so the alignment chosen
			// on the first layout is kept while LayoutValid stays true.
			if (!LayoutValid) {
				mTextFormat = new StringFormat();
				mTextFormat.Alignment = StringAlignment.Near;
				mTextFormat.LineAlignment = StringAlignment.Near;
				mTextFormat.FormatFlags = StringFormatFlags.NoWrap;
			}
			// The icon is centred vertically in the space above the bar.
			mIconPos = new Rectangle(boundsLeft + IconPadding, boundsTop + (boundsHeight - IconWidth - BarHeight) / 2, IconWidth, IconHeight);
			// The secondary line is placed at PrimaryTextOffset and the primary line at
			// SecondaryTextOffset.
			mSecondaryTextPos = new Rectangle(boundsLeft + iconArea, boundsTop + PrimaryTextOffset, boundsWidth - iconArea - RightPadding, boundsHeight - PrimaryTextOffset);
			mPrimaryTextPos = new Rectangle(boundsLeft + iconArea, boundsTop + SecondaryTextOffset, boundsWidth - iconArea - RightPadding, boundsHeight - SecondaryTextOffset);
			// Width iconArea - RightPadding covers the padding, icon and padding; in the example
			// above that is 60.
			mBackgroundPos = new Rectangle(boundsLeft, boundsTop, iconArea - RightPadding, boundsHeight);
		} else {
			if (!LayoutValid) {
				mTextFormat = new StringFormat();
				mTextFormat.Alignment = StringAlignment.Far;
				mTextFormat.LineAlignment = StringAlignment.Near;
				mTextFormat.FormatFlags = StringFormatFlags.NoWrap;
			}
			// In right-to-left layout the icon, background block and text are mirrored. The icon
			// sits IconPadding from the right edge, and the text starts RightPadding from the
			// left.
			mIconPos = new Rectangle(boundsLeft + boundsWidth - IconPadding - IconHeight, boundsTop + (boundsHeight - IconWidth - BarHeight) / 2, IconWidth, IconHeight);
			mSecondaryTextPos = new Rectangle(boundsLeft + RightPadding, boundsTop + PrimaryTextOffset, boundsWidth - iconArea - RightPadding, boundsHeight - PrimaryTextOffset);
			mPrimaryTextPos = new Rectangle(boundsLeft + RightPadding, boundsTop + SecondaryTextOffset, boundsWidth - iconArea - RightPadding, boundsHeight - SecondaryTextOffset);
			mBackgroundPos = new Rectangle(boundsLeft + boundsWidth - iconArea + RightPadding, boundsTop, iconArea - RightPadding, boundsHeight);
		}
		LayoutValid = true;
	}

	void panelClick(object sender, EventArgs e) {
		if (ActionCode != -1) {
			GetHost().OnCommand(ActionCode, ActionValue);
		}
	}
}
