using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

public sealed class OptionBar : ControlBase {
	private Bitmap mTopBorder = null;
	private Bitmap mBottomBorder = null;

	private Rectangle mCaptionPos;
	private Rectangle mSelBorderPos;
	private Rectangle mSelCaptionPos;
	private Rectangle mBottomBorderPos;
	private Rectangle mBottomTextPos;

	private StringFormat mCaptionFormat;
	private StringFormat mLineFormat0;
	private StringFormat mLineFormat2;

	private bool mIsRtlLayout = false;
	private List<string> mVariantsLines;
	private int mVariantsFocused = 0;
	private int mPressFocused = 0;
	private int mBottomBorderFocused = 0;
	private bool mIsCaption = false;
	private bool mIsActive = false;
	private bool mHighlightSelection = false;
	private string mCaptionText;
	private string mBottomText;
	private string mBottomSmallText;
	private int mVariantsMaxLength = 3;
	private List<Rectangle> mVariantsRects = new List<Rectangle>();
	private List<Rectangle> mSeparatorRects = new List<Rectangle>();

	public OptionBar() {
		AddMouseDown(new System.Windows.Forms.MouseEventHandler(variantsPress));
		AddMouseUp(new System.Windows.Forms.MouseEventHandler(variantsSelect));
		AddMouseMove(new System.Windows.Forms.MouseEventHandler(mouseMove));
		AddMouseLeave(new System.Windows.Forms.MouseEventHandler(mouseLeave));

		mCaptionFormat = new StringFormat();
		mCaptionFormat.Alignment = StringAlignment.Center;
		mCaptionFormat.FormatFlags = StringFormatFlags.NoWrap;
		mCaptionFormat.LineAlignment = StringAlignment.Center;
		mLineFormat0 = new StringFormat();
		mLineFormat0.Alignment = StringAlignment.Near;
		mLineFormat0.FormatFlags = StringFormatFlags.NoWrap;
		mLineFormat0.LineAlignment = StringAlignment.Center;
		mLineFormat2 = new StringFormat();
		mLineFormat2.Alignment = StringAlignment.Far;
		mLineFormat2.FormatFlags = StringFormatFlags.NoWrap;
		mLineFormat2.LineAlignment = StringAlignment.Center;

		var settings = DisplayManager.GetCurrentScreen().Theme.Layout.OptionBarSettings;
		boundsTop = settings.Top;
		boundsLeft = settings.Left;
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
		var settings = screen.Theme.Layout.OptionBarSettings;
		bool isRtl = DisplayManager.Config.GetInfo().IsRightToLeft();

		GraphicsExtensions.FillGradientWithSettings(tGraphics, GetBounds(), screen.Colors.BackgroundGradient);
		tGraphics.FillRectangle(screen.Colors.PanelBrush, mCaptionPos);
		for (int i = 0; i < mVariantsMaxLength - 1; i++) {
			GraphicsExtensions.FillGradientWithSettings(tGraphics, mSeparatorRects[i], settings.SeparatorGradient);
		}

		for (int i = 0; i < mVariantsMaxLength; i++) {
			int num = isRtl ? Items.Count - i - 1 : i;
			if (i == SelectedIndex && HighlightSelection) {
				tGraphics.DrawString(Items[i], settings.ItemFont, settings.SelectedItemBrush, mVariantsRects[num], mCaptionFormat);
			}else {
				tGraphics.DrawString(Items[i], settings.ItemFont, settings.ItemBrush, mVariantsRects[num], mCaptionFormat);
			}
		}

		if (HasHeader) {
			GraphicsExtensions.DrawImageWithColorKey(tGraphics, mTopBorder, mSelBorderPos);
			tGraphics.DrawString(HeaderText, settings.HeaderFont, settings.HeaderBrush, mSelCaptionPos, mCaptionFormat);
		}

		GraphicsExtensions.DrawImageWithColorKey(tGraphics, mBottomBorder, mBottomBorderPos);
		if (HighlightSelection) {
			LeftText = Items[SelectedIndex];
		}
		if (!HasHeader) {
			tGraphics.DrawString(LeftText, settings.FooterFont, settings.FooterBrush, mBottomTextPos, mCaptionFormat);
		}else if (!isRtl) {
			tGraphics.DrawString(LeftText, settings.FooterFont, settings.FooterBrush, mBottomTextPos, mLineFormat0);
			tGraphics.DrawString(RightText, settings.FooterFont, settings.FooterBrush, mBottomTextPos, mLineFormat2);
		}else {
			tGraphics.DrawString(RightText == StringTable.Get(196017942) ? StringTable.Get(195998435) : RightText, settings.FooterFont, settings.FooterBrush, mBottomTextPos, mLineFormat0);
			tGraphics.DrawString(LeftText, settings.FooterFont, settings.FooterBrush, mBottomTextPos, mLineFormat2);
		}
		Dirty = false;
	}

	private void variantsSelect(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (!IsActive) {
			return;
		}
		if (HoverState > 0) {
			bottomBorderPress(HoverState == 2);
		}else {
			selectVariant();
		}

		Dirty = true;
		Redraw();
	}

	private void variantsPress(object sender, System.Windows.Forms.MouseEventArgs e) {
		if (!IsActive) {
			return;
		}
		mPressFocused = SelectedIndex;

		for (int i = 0; i < mVariantsMaxLength; i++) {
			if (mVariantsRects[i].Contains(e.X, e.Y)) {
				int num = DisplayManager.Config.GetInfo().IsRightToLeft() ? Items.Count - i - 1 : i;
				SelectedIndex = num;
				HoverState = 0;
				break;
			}
		}
		if (mSelBorderPos.Contains(e.X, e.Y)) {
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
		for (int i = 0; i < mVariantsMaxLength; i++) {
			if (mVariantsRects[i].Contains(e.X, e.Y)) {
				int num = DisplayManager.Config.GetInfo().IsRightToLeft() ? Items.Count - i - 1 : i;
				if (SelectedIndex == num) {
					break;
				}
				Dirty = true;
				SelectedIndex = num;
				HoverState = 0;
				Redraw();
				break;
			}
		}

		if (mSelBorderPos.Contains(e.X, e.Y) && HoverState != 1) {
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
		SelectedIndex = mPressFocused;
		HoverState = 0;
		Dirty = true;
		Redraw();
	}

	public List<string> Items {
		get { return mVariantsLines; }
		set { mVariantsLines = value; }
	}

	public int SelectedIndex {
		get { return mVariantsFocused; }
		set { mVariantsFocused = value; }
	}

	public int HoverState {
		get { return mBottomBorderFocused; }
		set { mBottomBorderFocused = value; }
	}

	public bool HasHeader {
		get { return mIsCaption; }
		set { mIsCaption = value; }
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
		get { return mCaptionText; }
		set { mCaptionText = value; }
	}

	public string LeftText {
		get { return mBottomText; }
		set { mBottomText = value; }
	}

	public string RightText {
		get { return mBottomSmallText; }
		set { mBottomSmallText = value; }
	}

	public void UpdateLayout() {
		bool isRtl = DisplayManager.Config.GetInfo().IsRightToLeft();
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

		var settings = DisplayManager.GetCurrentScreen().Theme.Layout.OptionBarSettings;
		int num = boundsHeight - settings.HeaderHeight;
		mCaptionPos = new Rectangle(boundsLeft, boundsTop + num, boundsWidth, settings.HeaderHeight);
		mVariantsMaxLength = Items.Count();
		int itemWidth = boundsWidth / mVariantsMaxLength;

		int separatorHeight = (num - mTopBorder.Height) * 4 / 5;
		mSeparatorRects.Clear();
		for (int i = 1; i < mVariantsMaxLength; i++) {
			mSeparatorRects.Add(new Rectangle(boundsLeft + itemWidth * i, boundsTop + num - separatorHeight, settings.SeparatorWidth, separatorHeight));
		}

		int rtlOffset = mIsRtlLayout ? settings.HeaderHeight : 0;
		int itemHeight = (num - mTopBorder.Height) * 4 / 5;
		mVariantsRects.Clear();
		for (int i = 0; i < mVariantsMaxLength; i++) {
			mVariantsRects.Add(new Rectangle(boundsLeft + itemWidth * i, boundsTop + num - itemHeight - rtlOffset, itemWidth, itemHeight));
		}

		int margin = (mTopBorder.Height - mBottomBorder.Height) / 2;
		if (!mIsRtlLayout) {
			mSelBorderPos = new Rectangle(boundsLeft, boundsTop, mTopBorder.Width, mTopBorder.Height);
			mSelCaptionPos = new Rectangle(boundsLeft + margin, boundsTop - settings.HeaderHeight, mTopBorder.Width - margin * 6, mTopBorder.Height);
		} else {
			mSelBorderPos = new Rectangle(boundsLeft + boundsWidth - mTopBorder.Width, boundsTop, mTopBorder.Width, mTopBorder.Height);
			mSelCaptionPos = new Rectangle(boundsLeft + boundsWidth - mTopBorder.Width + margin * 5, boundsTop - settings.HeaderHeight, mTopBorder.Width - margin * 6, mTopBorder.Height);
		}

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

	private void selectVariant() {
		GetHost().OnCommand(3, SelectedIndex);
	}

	private void bottomBorderPress(bool isOk) {
		if (isOk) {
			GetHost().OnCommand(5, null);
		} else {
			GetHost().OnCommand(4, null);
		}

		HoverState = 0;
	}
}
