// Stand-in for DevExpress.Utils (the control suite can't be had): only the members 019, 132, 140 and 191 use.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>
    /// How an editor shows its value: a .NET format string. Changed tells the editor to show its value again.
    /// </summary>
    public class FormatInfo
    {
        private string _formatString = "";

        public event EventHandler Changed;

        public string FormatString
        {
            get { return _formatString; }
            set
            {
                _formatString = value ?? "";
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>
    /// Colours and font of an editor; the editor takes the ones whose Use* option is set.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return _options; } }

        /// <summary>
        /// Draws the text in the bounds with this appearance's font and colour (the control's default font when none).
        /// </summary>
        public void DrawString(DevExpress.Utils.Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
            {
                cache.Graphics.DrawString(text, Font ?? System.Drawing.SystemFonts.DefaultFont, brush, bounds);
            }
        }
    }

    public class BaseToolTipItem
    {
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
    }

    /// <summary>
    /// A tooltip of several lines: the heading and the description are its items.
    /// </summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection _items = new ToolTipItemCollection();

        public ToolTipItemCollection Items { get { return _items; } }
    }
}
