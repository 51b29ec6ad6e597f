/*
 * Draws one run of text in a chosen font, color and horizontal alignment on a ControlBase surface.
 * Font name, size and style are stored as plain fields. On every paint a new Font is built from
 * them, the text is measured, GetPoint positions it, and it is drawn, after which the font is
 * disposed.
 */
using System.Text;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 自定义元素
/// </summary>
public sealed class TextLabel2 : ControlBase
{
    #region 成员变量

    //背景颜色
    private Color backColor;
    //边框颜色
    private Color borderColor;
    //字体名称
    private string fontName;
    //文本
    private string text;
    //文本对齐方式
    private TextAlignment textAlign;
    //字体大小
    private float fontSize;
    //字体样式
    private FontStyle fontStyle;
    #endregion

    #region 构造函数
    /// <summary>
    /// 初始化新的TextLabel2实例。
    /// </summary>
    public TextLabel2()
        : base()
    {
        //初始化缺省字体样式
        this.fontName = StringTable.Get(196016569);
        this.fontSize = 9;
        this.fontStyle = FontStyle.Regular;

        //初始化文本对齐方式
        this.textAlign = TextAlignment.Left;

        //初始化缺省大小
        this.Width = 50;
        this.Height = 16;

        //初始化颜色
        this.ForeColor = Color.Black;
        this.borderColor = Color.Black;
        this.backColor = Color.Transparent;
    }

    /// <summary>
    /// 初始化新的TextLabel2实例。
    /// </summary>
    /// <param name="text">文本。</param>
    public TextLabel2(string text)
        : this()
    {
        // A null argument leaves text null, and OnPaint then draws nothing.
        if (text != null)
            this.text = text;
    }
    #endregion

    #region 重载函数
    /// <summary>
    /// 以指定的图形绘制表面绘制窗体上的文本。
    /// </summary>
    /// <param name="g">所要绘制的图形绘制表面。</param>
    protected override void OnPaint(Graphics g)
    {
        if (this.GetText() != null)
        {
            //获取文本大小
            Size txtSize = Size.Empty;
            Font font = new Font(this.fontName, this.fontSize, this.fontStyle);

            // The measured size is truncated to whole pixels. Only its width affects placement,
            // through GetPoint.
            SizeF txtSizeF = g.MeasureString(this.GetText(), font);
            txtSize.Width = (int)txtSizeF.Width;
            txtSize.Height = (int)txtSizeF.Height;

            //获取文本显示起始位置
            Point p = GetPoint(this.textAlign, txtSize);

            // The text is laid out inside a rectangle that starts at the computed point and uses
            // the control's size minus one pixel.
            using (Brush b = new SolidBrush(this.ForeColor))
            {
                //创建显示边框，通过边框显示文本
                Rectangle rect = new Rectangle(p.X, p.Y, this.Width - 1, this.Height - 1);

                //绘制文本
                g.DrawString(this.GetText(), font, b, rect);
            }
            font.Dispose();
        }
    }
    #endregion

    #region 私有函数
    /// <summary>
    /// 获取文本显示起始位置。
    /// </summary>
    /// <param name="align">文本对齐方式。</param>
    /// <param name="txtSize">文本大小。</param>
    /// <returns>文本显示起始位置。</returns>
    private Point GetPoint(TextAlignment align, Size txtSize)
    {
        //初始化文本显示起始位置。
        Point p = new Point(this.Left, this.Top);

        //初始化文本边距
        int offset = 2;

        // Alignment is tested as flags with Center checked first, so a value with both bits set
        // centers. Center gives X = half the parent width minus half the text width: parent 200
        // and text 60 give 70. Right gives parent width - text width - 2, which is 138. X is
        // measured from ParentRect's width, not from Left, and Y always stays at Top.
        if ((align & TextAlignment.Center) > 0)
        {
            //如果指定文本居中，则获取Parent的中垂线
            Rectangle rect = this.ParentRect;

            //减去文本宽度并除以2确定X起始位置
            p.X = (rect.Width / 2) - (txtSize.Width / 2);

        }
        else if ((align & TextAlignment.Right) > 0)
        {
            //如果指定文本右对齐，则(Parent的宽度-文本宽度-offset)确定X起始位置
            p.X = this.ParentRect.Width - txtSize.Width - offset;
        }
        return p;
    }
    #endregion

    #region 成员函数
    /// <summary>
    /// 获取要显示的文本。
    /// </summary>
    public string GetText()
    {
        return this.text;
    }

    /// <summary>
    /// 设置要显示的文本。
    /// </summary>
    public void SetText(string value)
    {
        // Only a changed value triggers Redraw. The other setters store their value without
        // redrawing, so those changes appear on the next paint.
        if (this.text != value)
        {
            this.text = value;
            Redraw();
        }
    }

    /// <summary>
    /// 获取文本对齐方式。
    /// </summary>
    public TextAlignment GetAlignment()
    {
        return this.textAlign;
    }

    /// <summary>
    /// 设置文本对齐方式。
    /// </summary>
    public void SetAlignment(TextAlignment value)
    {
        this.textAlign = value;
    }

    /// <summary>
    /// 获取字体名称。
    /// </summary>
    public string GetFontFamily()
    {
        return this.fontName;
    }

    /// <summary>
    /// 设置字体名称。
    /// </summary>
    public void SetFontFamily(string value)
    {
        this.fontName = value;
    }

    /// <summary>
    /// 获取文本大小。
    /// </summary>
    public float GetFontSize()
    {
        return this.fontSize;
    }

    /// <summary>
    /// 设置文本大小。
    /// </summary>
    public void SetFontSize(float value)
    {
        // Height follows the size as (int)size + 6, so 9 gives 15 and 10.5 gives 16, replacing any
        // height set earlier.
        this.fontSize = value;

        //指定Element的高，使能显示完整的文本。
        //+6为文本上下添加边距
        this.Height = (int)this.fontSize + 6;
    }

    /// <summary>
    /// 获取文本显示风格。
    /// </summary>
    public FontStyle GetFontStyle()
    {
        return this.fontStyle;
    }

    /// <summary>
    /// 设置文本显示风格。
    /// </summary>
    public void SetFontStyle(FontStyle value)
    {
        this.fontStyle = value;
    }
    #endregion
}
