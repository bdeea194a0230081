// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the cell
// renderers that the parts set on their columns, written from their callers. A renderer draws a
// cell when the list is owner drawn, and tells the hit test which part of the cell is under the
// mouse (HitTest.UserData).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 渲染器
    /// </summary>
    public interface IRenderer
    {
        /// <summary>绘制整行；返回 false 时由列表按单元格绘制</summary>
        bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, object rowObject);

        /// <summary>绘制一个单元格；返回 false 时按默认方式绘制</summary>
        bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject);

        /// <summary>细分命中点（可写 UserData、Rectangle）</summary>
        void HitTest(OlvListViewHitTestInfo hti, Rectangle cellBounds, int x, int y);
    }

    /// <summary>
    /// 什么都不画的渲染器
    /// </summary>
    [ToolboxItem(false)]
    public class AbstractRenderer : Component, IRenderer
    {
        public virtual bool RenderItem(DrawListViewItemEventArgs e, Graphics g, Rectangle itemBounds, object rowObject)
        {
            return false;
        }

        public virtual bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject)
        {
            return false;
        }

        public virtual void HitTest(OlvListViewHitTestInfo hti, Rectangle cellBounds, int x, int y)
        {
        }

        /// <summary>圆角矩形路径</summary>
        protected GraphicsPath GetRoundedRect(RectangleF rect, float diameter)
        {
            GraphicsPath path = new GraphicsPath();
            if (diameter <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            diameter = Math.Min(diameter, Math.Min(rect.Width, rect.Height));
            RectangleF arc = new RectangleF(rect.X, rect.Y, diameter, diameter);
            path.AddArc(arc, 180, 90);
            arc.X = rect.Right - diameter;
            path.AddArc(arc, 270, 90);
            arc.Y = rect.Bottom - diameter;
            path.AddArc(arc, 0, 90);
            arc.X = rect.Left;
            path.AddArc(arc, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>
    /// 默认单元格渲染器：背景、网格线、复选框、图片、文字；子类可改其中每一步
    /// </summary>
    public class BaseRenderer : AbstractRenderer
    {
        private Font font;

        #region 当前单元格（每次绘制前设好）

        [Browsable(false)]
        public ObjectListView ListView { get; set; }
        [Browsable(false)]
        public OLVListItem ListItem { get; set; }
        [Browsable(false)]
        public OLVListSubItem SubItem { get; set; }
        [Browsable(false)]
        public OLVColumn Column { get; set; }
        [Browsable(false)]
        public object RowObject { get; set; }
        [Browsable(false)]
        public Rectangle Bounds { get; set; }
        [Browsable(false)]
        public DrawListViewSubItemEventArgs Event { get; set; }

        /// <summary>单元格的值</summary>
        [Browsable(false)]
        public object Aspect
        {
            get { return this.SubItem != null ? this.SubItem.ModelValue : this.Column == null ? null : this.Column.GetValue(this.RowObject); }
        }

        /// <summary>行是否选中</summary>
        [Browsable(false)]
        public bool IsItemSelected
        {
            get { return this.ListItem != null && this.ListItem.Selected; }
        }

        #endregion

        #region 设置

        /// <summary>字体；未设时用单元格或列表的字体</summary>
        public Font Font
        {
            get
            {
                if (this.font != null) return this.font;
                if (this.SubItem != null && this.ListItem != null && !this.ListItem.UseItemStyleForSubItems && this.SubItem.Font != null) return this.SubItem.Font;
                if (this.ListItem != null && this.ListItem.Font != null) return this.ListItem.Font;
                return this.ListView == null ? Control.DefaultFont : this.ListView.Font;
            }
            set { this.font = value; }
        }

        public bool CanWrap { get; set; }
        public Rectangle? CellPadding { get; set; }
        public StringAlignment? CellVerticalAlignment { get; set; }
        public HorizontalAlignment? CellHorizontalAlignment { get; set; }
        public Size Offset { get; set; }
        public int Spacing { get; set; } = 1;
        public ImageList ImageList { get; set; }
        public bool UseGdiTextRendering { get; set; } = true;

        #endregion

        public override bool RenderSubItem(DrawListViewSubItemEventArgs e, Graphics g, Rectangle cellBounds, object rowObject)
        {
            this.Event = e;
            this.ListItem = e.Item as OLVListItem;
            this.ListView = this.ListItem == null ? null : this.ListItem.ListView;
            this.SubItem = this.ListItem == null ? null : this.ListItem.GetSubItem(e.ColumnIndex);
            this.Column = this.ListView == null ? null : this.ListView.GetColumn(e.ColumnIndex);
            this.RowObject = rowObject;
            this.Bounds = cellBounds;
            if (this.ListView == null)
                return false;
            g.SmoothingMode = ObjectListView.SmoothingMode;
            this.Render(g, cellBounds);
            return true;
        }

        /// <summary>设好命中所在单元格，再交给 HitTest(g, hti, x, y)</summary>
        public override void HitTest(OlvListViewHitTestInfo hti, Rectangle cellBounds, int x, int y)
        {
            this.ListItem = hti.Item;
            this.ListView = hti.ListView;
            this.SubItem = hti.SubItem;
            this.Column = hti.Column;
            this.RowObject = hti.RowObject;
            this.Bounds = cellBounds;
            using (Graphics g = hti.ListView.CreateGraphics())
                this.HitTest(g, hti, x, y);
        }

        /// <summary>在单元格里分出图片与文字</summary>
        protected virtual void HitTest(Graphics g, OlvListViewHitTestInfo hti, int x, int y)
        {
            Rectangle r = this.ApplyCellPadding(this.Bounds);
            int imageWidth = this.GetImageWidth(this.GetImageSelector());
            if (imageWidth > 0 && x < r.X + imageWidth)
            {
                hti.HitTestLocation = HitTestLocation.Image;
                hti.Location = ListViewHitTestLocations.Image;
            }
            else
                hti.HitTestLocation = HitTestLocation.Text;
        }

        /// <summary>绘制一个单元格</summary>
        public virtual void Render(Graphics g, Rectangle r)
        {
            this.DrawBackground(g, r);
            r = this.ApplyCellPadding(r);
            this.DrawAlignedImageAndText(g, r);
        }

        protected Rectangle ApplyCellPadding(Rectangle r)
        {
            Rectangle? padding = this.CellPadding ?? (this.Column == null ? null : this.Column.CellPadding) ?? (this.ListView == null ? null : this.ListView.CellPadding);
            if (!padding.HasValue)
                return r;
            Rectangle p = padding.Value;
            return new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Left - p.Width), Math.Max(0, r.Height - p.Top - p.Height));
        }

        #region 颜色

        /// <summary>背景色：选中、热点、单元格各自的</summary>
        public virtual Color GetBackgroundColor()
        {
            ObjectListView lv = this.ListView;
            if (this.IsItemSelected && (lv.FullRowSelect || this.Column == null || this.Column.Index == 0))
            {
                if (!this.ListItem.SelectedBackColor.IsEmpty)
                    return this.ListItem.SelectedBackColor;
                if (lv.Focused || lv.ContainsFocus || !lv.HideSelection || lv.UnfocusedHighlightBackgroundColor.IsEmpty && lv.UnfocusedSelectedBackColor.IsEmpty)
                    return lv.HighlightBackgroundColorOrDefault;
                return !lv.UnfocusedHighlightBackgroundColor.IsEmpty ? lv.UnfocusedHighlightBackgroundColor : lv.UnfocusedSelectedBackColor;
            }
            if (lv.UseHotItem && lv.HotItemStyle != null && !lv.HotItemStyle.BackColor.IsEmpty && this.ListItem.Index == lv.HotRowIndex)
                return lv.HotItemStyle.BackColor;
            Color back = this.SubItem != null && !this.ListItem.UseItemStyleForSubItems ? this.SubItem.BackColor : this.ListItem.BackColor;
            return back.IsEmpty ? lv.BackColor : back;
        }

        /// <summary>文字颜色</summary>
        public virtual Color GetForegroundColor()
        {
            ObjectListView lv = this.ListView;
            if (this.IsItemSelected && (lv.FullRowSelect || this.Column == null || this.Column.Index == 0))
            {
                if (!this.ListItem.SelectedForeColor.IsEmpty)
                    return this.ListItem.SelectedForeColor;
                if (lv.Focused || lv.ContainsFocus || lv.UnfocusedHighlightForegroundColor.IsEmpty && lv.UnfocusedSelectedForeColor.IsEmpty)
                    return lv.HighlightForegroundColorOrDefault;
                return !lv.UnfocusedHighlightForegroundColor.IsEmpty ? lv.UnfocusedHighlightForegroundColor : lv.UnfocusedSelectedForeColor;
            }
            if (lv.UseHotItem && lv.HotItemStyle != null && !lv.HotItemStyle.ForeColor.IsEmpty && this.ListItem.Index == lv.HotRowIndex)
                return lv.HotItemStyle.ForeColor;
            if (this.Column != null && this.Column.Hyperlink && lv.UseHyperlinks && lv.HyperlinkStyle != null)
            {
                CellStyle style = this.IsHotCell ? lv.HyperlinkStyle.Over : lv.HyperlinkStyle.Normal;
                if (style != null && !style.ForeColor.IsEmpty) return style.ForeColor;
            }
            Color fore = this.SubItem != null && !this.ListItem.UseItemStyleForSubItems ? this.SubItem.ForeColor : this.ListItem.ForeColor;
            if ((fore.IsEmpty || fore == lv.ForeColor) && this.Column != null && !this.Column.ForeColor.IsEmpty)
                return this.Column.ForeColor;
            return fore.IsEmpty ? lv.ForeColor : fore;
        }

        private bool IsHotCell
        {
            get { return this.ListItem != null && this.ListItem.Index == this.ListView.HotRowIndex && this.Column != null && this.Column.Index == this.ListView.HotColumnIndex; }
        }

        #endregion

        #region 绘制步骤

        /// <summary>背景与网格线</summary>
        protected virtual void DrawBackground(Graphics g, Rectangle r)
        {
            Color back = this.ListView.BeforePaintBackColor(this.GetBackgroundColor(), this.Column);
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, r);
            if (this.ListView.GridLineStyle != null)
                this.ListView.GridLineStyle.Draw(g, r);
        }

        /// <summary>复选框、图片、文字依次排开</summary>
        protected virtual void DrawAlignedImageAndText(Graphics g, Rectangle r)
        {
            if (this.Column != null && this.Column.CheckBoxes && this.SubItem != null)
            {
                // A check-box column (column 0 of a list with CheckBoxes too) shows its value as its box only, not as text.
                this.DrawCheckBox(g, r, ObjectListView.ToCheckState(this.Column.GetValue(this.RowObject)));
                return;
            }
            if (this.ListItem != null && this.ListView.CheckBoxes && this.Column != null && this.Column.Index == 0)
                r = this.DrawCheckBox(g, r, this.ListItem.CheckState);
            int imageWidth = this.DrawImage(g, r, this.GetImageSelector());
            if (imageWidth > 0)
                r = new Rectangle(r.X + imageWidth + 2, r.Y, Math.Max(0, r.Width - imageWidth - 2), r.Height);
            string text = this.GetText();
            if (!string.IsNullOrEmpty(text))
                this.DrawText(g, r, text);
        }

        protected Rectangle DrawCheckBox(Graphics g, Rectangle r, CheckState state)
        {
            const int size = 13;
            Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - size) / 2, size, size);
            ButtonState bs = state == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
            ControlPaint.DrawCheckBox(g, box, bs | ButtonState.Flat);
            return new Rectangle(r.X + size + 4, r.Y, Math.Max(0, r.Width - size - 4), r.Height);
        }

        /// <summary>单元格的图片（下标、键或 Image）</summary>
        protected virtual object GetImageSelector()
        {
            if (this.SubItem != null && this.SubItem.ImageSelector != null)
                return this.SubItem.ImageSelector;
            if (this.Column != null && this.Column.Index == 0 && this.ListItem != null)
            {
                if (this.ListItem.ImageIndex >= 0) return this.ListItem.ImageIndex;
                if (!string.IsNullOrEmpty(this.ListItem.ImageKey)) return this.ListItem.ImageKey;
            }
            return null;
        }

        protected Image GetImage(object selector)
        {
            if (selector == null)
                return null;
            Image image = selector as Image;
            if (image != null)
                return image;
            ImageList list = this.ImageList ?? (this.ListView == null ? null : this.ListView.SmallImageList);
            if (list == null)
                return null;
            if (selector is int)
            {
                int index = (int)selector;
                return index >= 0 && index < list.Images.Count ? list.Images[index] : null;
            }
            string key = selector as string;
            return key != null && list.Images.ContainsKey(key) ? list.Images[key] : null;
        }

        protected int GetImageWidth(object selector)
        {
            Image image = this.GetImage(selector);
            return image == null ? 0 : image.Width;
        }

        /// <summary>画图片，返回所占宽度</summary>
        protected virtual int DrawImage(Graphics g, Rectangle r, object imageSelector)
        {
            Image image = this.GetImage(imageSelector);
            if (image == null)
                return 0;
            int y = this.AlignVertically(r, image.Height);
            g.DrawImage(image, r.X, y, image.Width, image.Height);
            return image.Width;
        }

        protected int AlignVertically(Rectangle r, int height)
        {
            StringAlignment align = this.CellVerticalAlignment ?? (this.Column == null ? null : this.Column.CellVerticalAlignment) ?? StringAlignment.Center;
            if (align == StringAlignment.Near) return r.Y;
            if (align == StringAlignment.Far) return r.Bottom - height;
            return r.Y + (r.Height - height) / 2;
        }

        /// <summary>单元格文字</summary>
        protected virtual string GetText()
        {
            if (this.SubItem != null)
                return this.SubItem.Text;
            return this.Column == null ? string.Empty : this.Column.GetStringValue(this.RowObject);
        }

        protected virtual void DrawText(Graphics g, Rectangle r, string txt)
        {
            if (this.UseGdiTextRendering)
                this.DrawTextGdi(g, r, txt);
            else
                this.DrawTextGdiPlus(g, r, txt);
        }

        protected HorizontalAlignment TextAlignment
        {
            get { return this.CellHorizontalAlignment ?? (this.Column == null ? HorizontalAlignment.Left : this.Column.TextAlign); }
        }

        protected virtual void DrawTextGdi(Graphics g, Rectangle r, string txt)
        {
            TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsTranslateTransform;
            HorizontalAlignment align = this.TextAlignment;
            flags |= align == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : align == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left;
            StringAlignment valign = this.CellVerticalAlignment ?? (this.Column == null ? null : this.Column.CellVerticalAlignment) ?? StringAlignment.Center;
            flags |= valign == StringAlignment.Near ? TextFormatFlags.Top : valign == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            bool wrap = this.CanWrap || (this.Column != null && this.Column.WordWrap);
            flags |= wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, txt, this.GetCellFont(), r, this.GetForegroundColor(), flags);
        }

        protected virtual void DrawTextGdiPlus(Graphics g, Rectangle r, string txt)
        {
            using (StringFormat fmt = new StringFormat())
            using (SolidBrush brush = new SolidBrush(this.GetForegroundColor()))
            {
                HorizontalAlignment align = this.TextAlignment;
                fmt.Alignment = align == HorizontalAlignment.Center ? StringAlignment.Center : align == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                fmt.LineAlignment = this.CellVerticalAlignment ?? (this.Column == null ? null : this.Column.CellVerticalAlignment) ?? StringAlignment.Center;
                fmt.Trimming = StringTrimming.EllipsisCharacter;
                if (!this.CanWrap && (this.Column == null || !this.Column.WordWrap))
                    fmt.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(txt, this.GetCellFont(), brush, r, fmt);
            }
        }

        /// <summary>文字字体：超链接列按超链接样式</summary>
        private Font GetCellFont()
        {
            Font f = this.Font;
            ObjectListView lv = this.ListView;
            if (lv != null && this.Column != null && this.Column.Hyperlink && lv.UseHyperlinks && lv.HyperlinkStyle != null)
            {
                CellStyle style = this.IsHotCell ? lv.HyperlinkStyle.Over : lv.HyperlinkStyle.Normal;
                if (style != null && style.Font != null) return style.Font;
            }
            return f;
        }

        #endregion
    }

    /// <summary>
    /// 按 Add 的顺序，为单元格值中含有的每一项画图片和文字（操作列）；命中时 UserData 为该项
    /// </summary>
    public class FlagRendererEx : BaseRenderer, IEnumerable
    {
        /// <summary>画某一项之前；handled 设为 true 时跳过默认绘制</summary>
        public delegate void FlagRendering(object RowObject, object column, Graphics g, Rectangle r, ref bool handled);

        public event FlagRendering OnFlagRendering;

        private sealed class Flag
        {
            public object Key;
            public object Image;
            public string Text;
            public Color Color;
        }

        private readonly List<Flag> flags = new List<Flag>();

        public void Add(object key, Image image, string text, Color color)
        {
            this.flags.Add(new Flag { Key = key, Image = image, Text = text, Color = color });
        }

        public void Add(object key, Image image, string text)
        {
            this.Add(key, image, text, Color.Empty);
        }

        /// <summary>图片取自 ImageList 的键</summary>
        public void Add(object key, string imageKey, string text)
        {
            this.flags.Add(new Flag { Key = key, Image = imageKey, Text = text, Color = Color.Empty });
        }

        public void Add(object key, string imageKey, string text, Color color)
        {
            this.flags.Add(new Flag { Key = key, Image = imageKey, Text = text, Color = color });
        }

        /// <summary>已加的各项的键</summary>
        public IEnumerator GetEnumerator()
        {
            foreach (Flag f in this.flags)
                yield return f.Key;
        }

        /// <summary>值是否含有某项：枚举、整数按位，其余按相等</summary>
        private static bool HasFlag(object value, object key)
        {
            if (value == null || key == null)
                return false;
            if (value.Equals(key))
                return true;
            if ((value is Enum || IsInteger(value)) && (key is Enum || IsInteger(key)))
            {
                long v = Convert.ToInt64(value), k = Convert.ToInt64(key);
                return k != 0 && (v & k) == k;
            }
            return value.ToString() == key.ToString();
        }

        private static bool IsInteger(object o)
        {
            return o is int || o is long || o is short || o is byte || o is uint || o is ulong || o is ushort || o is sbyte;
        }

        /// <summary>值中各项及其区域</summary>
        private List<KeyValuePair<Flag, Rectangle>> Layout(Rectangle r)
        {
            List<KeyValuePair<Flag, Rectangle>> result = new List<KeyValuePair<Flag, Rectangle>>();
            object value = this.Aspect;
            List<Flag> shown = this.flags.FindAll(f => HasFlag(value, f.Key));
            List<Size> sizes = new List<Size>();
            int total = 0;
            foreach (Flag f in shown)
            {
                Image image = this.GetImage(f.Image);
                int w = image == null ? 0 : image.Width;
                int textWidth = string.IsNullOrEmpty(f.Text) ? 0 : TextRenderer.MeasureText(f.Text, this.Font).Width;
                if (w > 0 && textWidth > 0) w += 2;
                w += textWidth;
                int h = Math.Max(image == null ? 0 : image.Height, this.Font.Height);
                sizes.Add(new Size(w, h));
                total += w;
            }
            total += Math.Max(0, shown.Count - 1) * 6;
            HorizontalAlignment align = this.TextAlignment;
            int x = align == HorizontalAlignment.Center ? r.X + (r.Width - total) / 2 : align == HorizontalAlignment.Right ? r.Right - total : r.X;
            for (int i = 0; i < shown.Count; i++)
            {
                int y = this.AlignVertically(r, sizes[i].Height);
                result.Add(new KeyValuePair<Flag, Rectangle>(shown[i], new Rectangle(x, y, sizes[i].Width, sizes[i].Height)));
                x += sizes[i].Width + 6;
            }
            return result;
        }

        public override void Render(Graphics g, Rectangle r)
        {
            this.DrawBackground(g, r);
            r = this.ApplyCellPadding(r);
            foreach (KeyValuePair<Flag, Rectangle> pair in this.Layout(r))
            {
                bool handled = false;
                if (this.OnFlagRendering != null)
                    this.OnFlagRendering(this.RowObject, this.Column, g, pair.Value, ref handled);
                if (handled)
                    continue;
                Flag f = pair.Key;
                Rectangle fr = pair.Value;
                int imageWidth = this.DrawImage(g, fr, f.Image);
                if (!string.IsNullOrEmpty(f.Text))
                {
                    Rectangle tr = new Rectangle(fr.X + (imageWidth > 0 ? imageWidth + 2 : 0), fr.Y, fr.Width - (imageWidth > 0 ? imageWidth + 2 : 0), fr.Height);
                    Color color = this.IsItemSelected || f.Color.IsEmpty ? this.GetForegroundColor() : f.Color;
                    TextRenderer.DrawText(g, f.Text, this.Font, tr, color, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
            }
        }

        protected override void HitTest(Graphics g, OlvListViewHitTestInfo hti, int x, int y)
        {
            foreach (KeyValuePair<Flag, Rectangle> pair in this.Layout(this.ApplyCellPadding(this.Bounds)))
            {
                if (pair.Value.Contains(x, y))
                {
                    hti.UserData = pair.Key.Key;
                    hti.Rectangle = pair.Value;
                    hti.HitTestLocation = HitTestLocation.UserDefined;
                    return;
                }
            }
            hti.HitTestLocation = HitTestLocation.InCell;
        }
    }

    /// <summary>
    /// 按值对照图片的渲染器：构造参数为 键, 图片, 键, 图片 …
    /// </summary>
    public class MappedImageRenderer : BaseRenderer
    {
        private readonly Hashtable map = new Hashtable();

        public MappedImageRenderer(params object[] keysAndImages)
        {
            for (int i = 0; i + 1 < keysAndImages.Length; i += 2)
                this.map[keysAndImages[i]] = keysAndImages[i + 1];
        }

        protected override object GetImageSelector()
        {
            object value = this.Aspect;
            return value == null ? null : this.map[value];
        }

        protected override string GetText()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 标题加说明两行文字（说明取 DescriptionAspectName）
    /// </summary>
    public class DescribedTaskRenderer : BaseRenderer
    {
        public string DescriptionAspectName { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleColor { get; set; }
        public Font DescriptionFont { get; set; }
        public Color DescriptionColor { get; set; }
        public int TitleDescriptionSpace { get; set; } = 2;

        public override void Render(Graphics g, Rectangle r)
        {
            this.DrawBackground(g, r);
            r = this.ApplyCellPadding(r);
            int imageWidth = this.DrawImage(g, r, this.GetImageSelector());
            if (imageWidth > 0)
                r = new Rectangle(r.X + imageWidth + 4, r.Y, Math.Max(0, r.Width - imageWidth - 4), r.Height);
            Font titleFont = this.TitleFont ?? this.Font;
            Font descFont = this.DescriptionFont ?? this.Font;
            string desc = Convert.ToString(OLVColumn.GetAspect(this.RowObject, this.DescriptionAspectName));
            int height = titleFont.Height + (string.IsNullOrEmpty(desc) ? 0 : this.TitleDescriptionSpace + descFont.Height);
            int y = this.AlignVertically(r, height);
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            Color title = this.IsItemSelected || this.TitleColor.IsEmpty ? this.GetForegroundColor() : this.TitleColor;
            TextRenderer.DrawText(g, this.GetText(), titleFont, new Rectangle(r.X, y, r.Width, titleFont.Height), title, flags);
            if (!string.IsNullOrEmpty(desc))
            {
                Color color = this.IsItemSelected || this.DescriptionColor.IsEmpty ? this.GetForegroundColor() : this.DescriptionColor;
                Rectangle dr = new Rectangle(r.X, y + titleFont.Height + this.TitleDescriptionSpace, r.Width, Math.Max(descFont.Height, r.Bottom - y - titleFont.Height - this.TitleDescriptionSpace));
                TextRenderer.DrawText(g, desc, descFont, dr, color, this.CanWrap ? TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak : flags);
            }
        }
    }

    /// <summary>
    /// 标题、说明和次要说明
    /// </summary>
    public class DescribedTaskRendererEx : DescribedTaskRenderer
    {
        public string MinorDescriptionAspectName { get; set; }
        public int DescriptionSpacing
        {
            get { return this.TitleDescriptionSpace; }
            set { this.TitleDescriptionSpace = value; }
        }
    }

    /// <summary>
    /// 数值画成进度条（0 到 MaximumValue）
    /// </summary>
    public class BarRenderer : BaseRenderer
    {
        public int MaximumValue { get; set; } = 100;
        public Color BackgroundColor { get; set; }
        public Color FillColor { get; set; } = Color.BlueViolet;
        public Color FrameColor { get; set; } = Color.Black;
        public float FrameWidth { get; set; } = 1f;
        public Color GradientStartColor { get; set; }
        public Color GradientEndColor { get; set; }

        public override void Render(Graphics g, Rectangle r)
        {
            this.DrawBackground(g, r);
            double value;
            if (!double.TryParse(Convert.ToString(this.Aspect), out value))
                return;
            Rectangle frame = Rectangle.Inflate(r, -2, -Math.Max(2, r.Height / 4));
            if (frame.Width <= 0 || frame.Height <= 0)
                return;
            if (!this.BackgroundColor.IsEmpty && this.BackgroundColor != Color.Transparent)
                using (SolidBrush b = new SolidBrush(this.BackgroundColor)) g.FillRectangle(b, frame);
            int width = (int)(frame.Width * Math.Max(0, Math.Min(1, value / Math.Max(1, this.MaximumValue))));
            if (width > 0)
            {
                Rectangle fill = new Rectangle(frame.X, frame.Y, width, frame.Height);
                if (!this.GradientStartColor.IsEmpty && !this.GradientEndColor.IsEmpty)
                    using (LinearGradientBrush b = new LinearGradientBrush(frame, this.GradientStartColor, this.GradientEndColor, 0f)) g.FillRectangle(b, fill);
                else
                    using (SolidBrush b = new SolidBrush(this.FillColor)) g.FillRectangle(b, fill);
            }
            if (this.FrameWidth > 0)
                using (Pen p = new Pen(this.FrameColor, this.FrameWidth)) g.DrawRectangle(p, frame);
        }
    }

    /// <summary>
    /// 单元格文字画成按钮（点击时列表发 ButtonClick）
    /// </summary>
    public class ColumnButtonRenderer : BaseRenderer
    {
        public Size? ButtonSize { get; set; }
        public Size? ButtonPadding { get; set; }

        public override void Render(Graphics g, Rectangle r)
        {
            this.DrawBackground(g, r);
            string text = this.GetText();
            if (string.IsNullOrEmpty(text))
                return;
            Rectangle button = this.ButtonBounds(r, text);
            ButtonRenderer.DrawButton(g, button, text, this.Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        private Rectangle ButtonBounds(Rectangle r, string text)
        {
            Size textSize = TextRenderer.MeasureText(text, this.Font);
            Size pad = this.ButtonPadding ?? new Size(10, 4);
            Size size = this.ButtonSize ?? new Size(textSize.Width + pad.Width, textSize.Height + pad.Height);
            size = new Size(Math.Min(size.Width, r.Width), Math.Min(size.Height, r.Height));
            return new Rectangle(r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
        }

        protected override void HitTest(Graphics g, OlvListViewHitTestInfo hti, int x, int y)
        {
            string text = this.GetText();
            if (!string.IsNullOrEmpty(text) && this.ButtonBounds(this.Bounds, text).Contains(x, y))
                hti.HitTestLocation = HitTestLocation.Button;
        }
    }

    /// <summary>
    /// 把与过滤词相符的文字加底色
    /// </summary>
    public class HighlightTextRenderer : BaseRenderer
    {
        public HighlightTextRenderer(TextMatchFilter filter)
        {
            this.Filter = filter;
        }

        public TextMatchFilter Filter { get; set; }
        public Color FillColor { get; set; } = Color.FromArgb(255, 242, 0);

        protected override void DrawTextGdi(Graphics g, Rectangle r, string txt)
        {
            if (this.Filter != null && !this.IsItemSelected)
            {
                foreach (string word in this.Filter.Texts)
                {
                    int at = string.IsNullOrEmpty(word) ? -1 : txt.IndexOf(word, StringComparison.CurrentCultureIgnoreCase);
                    if (at < 0) continue;
                    TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding;
                    int before = at == 0 ? 0 : TextRenderer.MeasureText(g, txt.Substring(0, at), this.Font, r.Size, flags).Width;
                    int width = TextRenderer.MeasureText(g, txt.Substring(at, word.Length), this.Font, r.Size, flags).Width;
                    int height = this.Font.Height;
                    using (SolidBrush b = new SolidBrush(this.FillColor))
                        g.FillRectangle(b, r.X + before + 3, r.Y + (r.Height - height) / 2, width, height);
                }
            }
            base.DrawTextGdi(g, r, txt);
        }
    }
}
