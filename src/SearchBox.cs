/*
 * City search box at the top of the SelectEvent region, above its host EntryPanel's list. Each key
 * press edits the search text and restarts a one-second timer. When the timer fires, any running
 * search is stopped, the host's entries are cleared, and a below-normal-priority thread scans a
 * city list inside a zip archive. That thread adds matches to the host's entries and updates a
 * progress bar. The search and UI threads share the searching, stop and progress fields:
 * StopSearch raises the stop flag and waits for searching to clear, and repaint requests from the
 * thread go through InvalidateOwner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Globalization;

public sealed partial class SearchBox : ControlBase
{
    /// <summary>
    /// Border strips rebuilt by LayoutBounds: one under the header row and one along the bottom
    /// edge of the box.
    /// </summary>
    private List<Rectangle> separators = new List<Rectangle>();

    private System.Drawing.StringFormat stringformat_draw_city;

    private Rectangle rect_highlight;

    private Rectangle rect_header;

    private Rectangle rect_content;

    private bool citysearch_issearching;

    private bool citysearch_stop;

    /// <summary>
    /// Percentage from 0 to 100, written by the search thread and read by OnPaint; 0 hides the
    /// progress overlay.
    /// </summary>
    private int citysearch_progress;

    private string citysearch_text;

    private string citysearch_data1;

    private string citysearch_data2;

    private string citysearch_data3;

    private string citysearch_data4;

    private System.Windows.Forms.Timer citysearch_timer;

    public SearchBox()
    {
        AddMouseDown(MouseMove);
        AddMouseMove(MouseDown);
        AddMouseClick(MouseUp);
        AddMouseUp(MouseDoubleClick);
        AddKeyPress(OnKeyPress);
        // The box is as tall as a popup title plus its button row; LayoutBounds splits that height
        // into the header and content rows.
        int citysearch_titleheight = DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight + DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.ButtonHeight;
        boundsTop = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Ypos;
        boundsLeft = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Xpos;
        boundsWidth = DisplayManager.GetCurrentScreen().View.Common.SelectEvent.Width;
        boundsHeight = citysearch_titleheight;
        citysearch_text = string.Empty;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        // With a 1000 ms interval the search starts one second after the last key press, because
        // each press disables and re-enables the timer.
        timer.Interval = 1000;
        timer.Enabled = false;
        citysearch_timer = timer;
        GetSearchTimer().Tick += citysearch_timer_Tick;
    }

    public void SetSearchText(string value)
    {
        citysearch_text = value;
    }

    public string GetSearchText()
    {
        return citysearch_text;
    }

    public void SetPressedLabel(string value)
    {
        citysearch_data1 = value;
    }

    public string GetPressedLabel()
    {
        return citysearch_data1;
    }

    public void SetReleasedLabel(string value)
    {
        citysearch_data2 = value;
    }

    public string GetReleasedLabel()
    {
        return citysearch_data2;
    }

    public void SetHoverLabel(string value)
    {
        citysearch_data3 = value;
    }

    public string GetHoverLabel()
    {
        return citysearch_data3;
    }

    protected override void OnPaint(Graphics gfx)
    {
        SearchBox.GraphicsContext context = new SearchBox.GraphicsContext();
        context.graphics = gfx;
        if (!Visible)
        {
            return;
        }
        // Rectangles are recomputed only when LayoutValid is false, so the ones used below match
        // the current bounds.
        LayoutBounds();
        context.graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.BackgroundBrush, GetBounds());
        GraphicsExtensions.FillGradientWithSettings(context.graphics, rect_header, DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderGradient);
        context.graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderTextBrush, rect_content);
        if (citysearch_progress > 0)
        {
            // The overlay width scales the control Width by the percentage; for example, a
            // 320-pixel box at 25% gets an 80-pixel green bar over both rows.
            int width = (int)(Width * citysearch_progress / 100d);
            Rectangle rectangle = new Rectangle(rect_header.Left, rect_header.Top, width, rect_header.Height);
            Rectangle rect = new Rectangle(rect_content.Left, rect_content.Top, width, rect_content.Height);
            GraphicsExtensions.FillGradientWithSettings(context.graphics, rectangle, DisplayManager.GetCurrentScreen().View.EventList.Style.GreenGradient);
            context.graphics.FillRectangle(DisplayManager.GetCurrentScreen().View.EventList.Style.GreenBackgroundBrush, rect);
        }
        context.graphics.DrawString(DisplayManager.Config.GetPages().GetLocation().GetSearchHeader(), DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderFont, DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush, rect_header, stringformat_draw_city);
        if (GetSearchText() != string.Empty)
        {
            context.graphics.DrawString(GetSearchText(), DisplayManager.GetCurrentScreen().View.Popup.Message.Text.TextFont, DisplayManager.GetCurrentScreen().View.EventList.Style.InfoBrush, rect_content, stringformat_draw_city);
        }
        else
        {
            context.graphics.DrawString(DisplayManager.Config.GetPages().GetLocation().GetSearchHint(), DisplayManager.GetCurrentScreen().View.Popup.Message.Text.TitleFont, DisplayManager.GetCurrentScreen().View.EventList.Style.HeaderInfoBrush, rect_content, stringformat_draw_city);
        }
        separators.ForEach(new Action<Rectangle>(context.DrawBorder));
        // Cleared last, so the box is not repainted again until a key press or search progress
        // marks it dirty.
        Dirty = false;
    }

    public void LayoutBounds()
    {
        if (LayoutValid)
        {
            return;
        }
        StringFormat stringFormat = new StringFormat();
        stringFormat.Alignment = StringAlignment.Center;
        stringFormat.FormatFlags = StringFormatFlags.NoWrap;
        stringFormat.LineAlignment = StringAlignment.Center;
        stringformat_draw_city = stringFormat;
        // Example with TitleHeight 20, ButtonHeight 30, BorderSize 1 and top 85: the whole box
        // spans 85 to 135, the header 85 to 105 and the content 105 to 135, with separators at y
        // 105 and y 134.
        rect_highlight = new Rectangle(boundsLeft, boundsTop, boundsWidth, DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight + DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.ButtonHeight);
        rect_header = new Rectangle(boundsLeft, boundsTop, boundsWidth, DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.TitleHeight);
        rect_content = new Rectangle(boundsLeft, boundsTop + rect_header.Height, boundsWidth, rect_highlight.Height - rect_header.Height);
        separators.Clear();
        int separatorHeight = DisplayManager.GetCurrentScreen().View.Popup.Message.Frame.BorderSize;
        separators.Add(new Rectangle(rect_header.Left, rect_header.Top + rect_header.Height, boundsWidth, separatorHeight));
        separators.Add(new Rectangle(rect_highlight.Left, rect_highlight.Top + rect_highlight.Height - separatorHeight, boundsWidth, separatorHeight));
        LayoutValid = true;
    }

    private void MouseDown(object sender, MouseEventArgs e)
    {
        // Only the whole-box rectangle is hit-tested, and the result is just reported to
        // Diagnostics.
        if (rect_highlight.Contains(e.X, e.Y))
        {
            Diagnostics.ReportHit();
            return;
        }
        Diagnostics.ReportMiss();
    }

    private void MouseMove(object sender, MouseEventArgs e)
    {
        MouseUp(sender, e);
    }

    private void MouseUp(object sender, MouseEventArgs e)
    {
    }

    private void MouseDoubleClick(object sender, MouseEventArgs e)
    {
    }

    private void OnKeyPress(object sender, KeyPressEventArgs e)
    {
        // Once the text is longer than 25 characters, only Backspace (8), Escape (27) and Enter
        // are accepted, so at most 26 characters can be typed.
        if (GetSearchText().Length > 25 && e.KeyChar != 8 && e.KeyChar != 27 && e.KeyChar != '\r')
        {
            return;
        }
        // Backspace on empty text, a leading space and a second consecutive space are all ignored;
        // the first check also keeps the Substring below from getting a negative length.
        if (GetSearchText().Length == 0 && e.KeyChar == 8)
        {
            return;
        }
        if (GetSearchText().Length == 0 && e.KeyChar == ' ')
        {
            return;
        }
        if (GetSearchText().Length > 0 && e.KeyChar == ' ' && GetSearchText()[GetSearchText().Length - 1] == ' ')
        {
            return;
        }
        // Enter does not start a search; it only stops any running one.
        if (e.KeyChar == '\r')
        {
            StopSearch();
            return;
        }
        if (e.KeyChar == 8)
        {
            SetSearchText(GetSearchText().Substring(0, GetSearchText().Length - 1));
        }
        else if (e.KeyChar == 27)
        {
            SetSearchText(string.Empty);
        }
        else
        {
            SetSearchText(GetSearchText() + e.KeyChar);
        }
        // Disabling and then re-enabling the timer restarts its one-second count, so quick typing
        // keeps delaying the search. Empty text triggers the tick at once, which clears the list
        // and starts a thread that finds nothing and refreshes the host's entries.
        GetSearchTimer().Enabled = false;
        Dirty = true;
        Redraw();
        if (GetSearchText().Length == 0)
        {
            citysearch_timer_Tick(this, new EventArgs());
            return;
        }
        GetSearchTimer().Enabled = true;
    }

    public void SetSearchTimer(System.Windows.Forms.Timer value)
    {
        citysearch_timer = value;
    }

    public System.Windows.Forms.Timer GetSearchTimer()
    {
        return citysearch_timer;
    }

    private void citysearch_timer_Tick(object sender, EventArgs e)
    {
        // The previous search is stopped before the list is cleared so an old thread does not keep
        // adding matches to the fresh list; RefreshEntries is called with a fixed mode of 1.
        GetSearchTimer().Enabled = false;
        StopSearch();
        (GetHost() as EntryPanel).entries.Clear();
        (GetHost() as EntryPanel).RefreshEntries(1);
        InvalidateOwner();
        var citysearchthread = new System.Threading.Thread(SearchFile);
        citysearchthread.Priority = System.Threading.ThreadPriority.BelowNormal;
        citysearchthread.Start();
    }

    public void SearchFile()
    {
        // Set first so that StopSearch, polled from another thread, waits for this run; it is
        // cleared only by the cleanup at the end.
        citysearch_issearching = true;
        try
        {
            citysearch_progress = 0;
            if (GetSearchText() != string.Empty)
            {
                string lower = GetSearchText().ToLower();
                using (ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(AssetCache.GetAppDirectory() + StringTable.Get(196000940))))
                {
                    zipStream.Password = StringTable.Get(196000908);
                    ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                    while ((entry = zipStream.GetNextEntry()) != null)
                    {
                        string FileName = System.IO.Path.GetFileName(entry.Name);
                        // Only the archive entry whose file name equals the string-table name is
                        // read, and the breaks after reading it end the entry loop, so a single
                        // matching entry is scanned.
                        if (!(FileName != StringTable.Get(196013407)))
                        {
                            // open file from the ZIP-package
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(zipStream))
                            {
                                // stop searching?
                                if (citysearch_stop)
                                {
                                    break;
                                }

                                // read lines
                                string line = string.Empty;
                                // Progress is estimated by counting each character as two bytes
                                // plus a two-character line end, against the stream's Length.
                                // Example: a 48-character line adds 100, and against 10000 that
                                // ratio of 0.01 gives 1 + 1 = 2%. The added 1 shows progress from
                                // the first line, and values over 100 are capped.
                                double currentBytes = 0;
                                double maxBytes = zipStream.Length;
                                while ((line = sr.ReadLine()) != null)
                                {
                                    // stop searching?
                                    if (citysearch_stop)
                                    {
                                        break;
                                    }

                                    // count bytes
                                    currentBytes += (line.Length + 2) * 2; // characters + \r\n

                                    // show progress
                                    double percentage = currentBytes / maxBytes;
                                    int percent = (int)(percentage * 100) + 1;
                                    if (percent > 100)
                                    {
                                        percent = 100;
                                    }
                                    // Repaint requests go out only when the whole percentage
                                    // changes, not on every line.
                                    if (citysearch_progress != percent)
                                    {
                                        citysearch_progress = percent;
                                        Dirty = true;
                                        InvalidateOwner();
                                    }

                                    // handle line
                                    string[] data = line.Split(',');
                                    // Lines are comma-separated as country, province, city,
                                    // latitude, longitude and UTC offset, and only the city column
                                    // is matched, case-insensitively as a substring. A line too
                                    // short for the columns it reaches throws, and the catch below
                                    // ends the search with the matches found so far.
                                    if (data[2].ToLower().Contains(lower))
                                    {
                                        // found
                                        EntryRecord record = new EntryRecord();
                                        record.SetCountry(data[0]);
                                        record.SetProvince(data[1]);
                                        record.SetCity(data[2]);
                                        record.SetLatitude(ParseDouble(data[3]));
                                        record.SetLongitude(ParseDouble(data[4]));
                                        record.SetUtcOffset(ParseTime(data[5]));
                                        lock ((GetHost() as EntryPanel).entries)
                                        {
                                            (GetHost() as EntryPanel).entries.Add(record);
                                        }
                                        (GetHost() as EntryPanel).RefreshSelection();
                                        InvalidateOwner();
                                        // stop searching?
                                        if ((GetHost() as EntryPanel).entries.Count >= 50)
                                        {
                                            break;
                                        }
                                    }
                                } // while
                                break;
                            } // using
                        }
                    } // while
                } // ziped file
            } // text found for search
        }
        catch
        {
        }

        // Reached on completion, on a stop request or after any exception: the shared fields are
        // reset and the host's entries are refreshed for its current mode.
        citysearch_progress = 0;
        citysearch_issearching = false;
        citysearch_stop = false;
        (GetHost() as EntryPanel).RefreshEntries((GetHost() as EntryPanel).GetMode());
        Dirty = true;
        InvalidateOwner();
    }

    public bool IsSearching()
    {
        return citysearch_issearching;
    }

    public void StopSearch()
    {
        int counter = 0;
        // Polls every 100 ms, setting the stop flag each time; after 1001 polls, about 100
        // seconds, it returns without resetting the stop flag or progress.
        while (citysearch_issearching)
        {
            counter++;
            citysearch_stop = true;
            System.Threading.Thread.Sleep(100);
            if (counter > 1000)
            {
                return;
            }
        }

        citysearch_stop = false;
        citysearch_progress = 0;
        InvalidateOwner();
    }

    private void InvalidateOwner()
    {
        // From the search thread the call is posted to the UI thread with BeginInvoke; RepaintPage
        // then calls back here, where InvokeRequired is false, and invalidates the host view.
        if ((GetHost() as EntryPanel).GetItemView().InvokeRequired)
        {
            (GetHost() as EntryPanel).GetItemView().BeginInvoke(new Action(RepaintPage));
            return;
        }

        (GetHost() as EntryPanel).GetItemView().Invalidate();
    }

    private TimeSpan ParseTime(string value)
    {
        // Accepts only hours:minutes, so "5:30" gives 5 h 30 min and "-3:00" gives -3 h; any other
        // shape or a non-numeric part gives zero.
        TimeSpan time = new TimeSpan();
        try
        {
            string[] array = value.Split(':');
            if (array.Length == 2)
            {
                time = new TimeSpan(Convert.ToInt32(array[0]), Convert.ToInt32(array[1]), 0);
            }
        }
        catch
        {
        }

        return time;
    }

    private double ParseDouble(string value)
    {
        double number = 0.0;
        try
        {
            // Invariant culture makes a dot decimal separator parse the same under every device
            // locale; unparsable text gives 0.
            number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
        catch
        {
        }

        return number;
    }

    private void RepaintPage()
    {
        InvalidateOwner();
    }

    private sealed partial class GraphicsContext
    {
        public Graphics graphics;
    }
}
