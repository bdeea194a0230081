// Stand-in for the grid library (SourceGrid.Cells.Views): how a cell is drawn - background,
// border, padding, image and text (plain, check box or RTF). Written from the callers; it draws
// with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;
using SourceGrid.Conditions;
using ContentAlignment = DevAge.Drawing.ContentAlignment;
using Padding = DevAge.Drawing.Padding;

namespace SourceGrid.Cells.Views
{
    /// <summary>
    /// 单元格外观
    /// </summary>
    public interface IView
    {
        Color BackColor { get; set; }

        Color ForeColor { get; set; }

        /// <summary>
        /// 为 null 时用表格的字体
        /// </summary>
        Font Font { get; set; }

        IBorder Border { get; set; }

        Padding Padding { get; set; }

        ContentAlignment TextAlignment { get; set; }

        bool WordWrap { get; set; }

        /// <summary>
        /// 在 area 中画单元格
        /// </summary>
        void DrawCell(CellContext context, Graphics graphics, Rectangle area);

        /// <summary>
        /// 内容需要的大小
        /// </summary>
        Size Measure(CellContext context, Size maxLayoutArea);
    }

    /// <summary>
    /// 普通单元格外观：背景、边框、图片和文本
    /// </summary>
    public class Cell : IView
    {
        private static readonly BorderLine GridLine = new BorderLine(Color.LightGray, 1);

        public Color BackColor { get; set; } = Color.White;

        public Color ForeColor { get; set; } = Color.Black;

        public Font Font { get; set; }

        public IBorder Border { get; set; } = new RectangleBorder(GridLine, GridLine);

        public Padding Padding { get; set; } = new Padding(2, 2, 2, 2);

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public bool WordWrap { get; set; }

        internal static Cell CreateHeaderView()
        {
            return new Cell
            {
                BackColor = Color.FromArgb(240, 240, 240),
                Border = RectangleBorder.CreateInsetBorder(1, Color.White, Color.DarkGray),
                TextAlignment = ContentAlignment.MiddleCenter
            };
        }

        public void DrawCell(CellContext context, Graphics graphics, Rectangle area)
        {
            if (BackColor.A > 0)
            {
                using (var brush = new SolidBrush(BackColor))
                    graphics.FillRectangle(brush, area);
            }
            RectangleF content = area;
            if (Border != null)
            {
                Border.Draw(graphics, area);
                content = Border.GetContentRectangle(content);
            }
            content = Padding.Shrink(content);
            Image image = context.Cell == null ? null : context.Cell.Image;
            if (image != null)
            {
                float height = Math.Min(image.Height, content.Height);
                float width = image.Height == 0 ? 0 : image.Width * height / image.Height;
                bool alone = string.IsNullOrEmpty(context.DisplayText);
                float x = alone ? content.X + (content.Width - width) / 2 : content.X;
                graphics.DrawImage(image, x, content.Y + (content.Height - height) / 2, width, height);
                if (!alone)
                    content = new RectangleF(content.X + width + 2, content.Y, Math.Max(0, content.Width - width - 2), content.Height);
            }
            DrawContent(context, graphics, content);
        }

        /// <summary>
        /// 画单元格内容（文本）
        /// </summary>
        protected virtual void DrawContent(CellContext context, Graphics graphics, RectangleF content)
        {
            string text = context.DisplayText;
            if (string.IsNullOrEmpty(text))
                return;
            using (var brush = new SolidBrush(ForeColor))
            using (StringFormat format = CreateFormat())
            {
                graphics.DrawString(text, GetFont(context), brush, content, format);
            }
        }

        public virtual Size Measure(CellContext context, Size maxLayoutArea)
        {
            Size size = MeasureContent(context, maxLayoutArea);
            Image image = context.Cell == null ? null : context.Cell.Image;
            if (image != null)
                size = new Size(size.Width + image.Width + 2, Math.Max(size.Height, image.Height));
            RectangleF outer = new RectangleF(0, 0, 1000, 1000);
            RectangleF inner = Padding.Shrink(Border == null ? outer : Border.GetContentRectangle(outer));
            return new Size(size.Width + (int)Math.Ceiling(outer.Width - inner.Width),
                size.Height + (int)Math.Ceiling(outer.Height - inner.Height));
        }

        protected virtual Size MeasureContent(CellContext context, Size maxLayoutArea)
        {
            string text = context.DisplayText;
            if (string.IsNullOrEmpty(text))
                return Size.Empty;
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (StringFormat format = CreateFormat())
            {
                int width = WordWrap && maxLayoutArea.Width > 0 ? maxLayoutArea.Width : int.MaxValue;
                SizeF size = graphics.MeasureString(text, GetFont(context), width, format);
                return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
            }
        }

        protected Font GetFont(CellContext context)
        {
            if (Font != null)
                return Font;
            return context.Grid != null ? context.Grid.Font : Control.DefaultFont;
        }

        private StringFormat CreateFormat()
        {
            var format = new StringFormat();
            int value = (int)TextAlignment;
            format.Alignment = (value & 0x111) != 0 ? StringAlignment.Near : (value & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            format.LineAlignment = value < 0x10 ? StringAlignment.Near : value < 0x100 ? StringAlignment.Center : StringAlignment.Far;
            if (!WordWrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
                format.Trimming = StringTrimming.EllipsisCharacter;
            }
            return format;
        }

        internal static void AlignBlock(ContentAlignment alignment, RectangleF content, SizeF block, out float x, out float y)
        {
            int value = (int)alignment;
            x = (value & 0x111) != 0 ? content.X : (value & 0x222) != 0 ? content.X + (content.Width - block.Width) / 2 : content.Right - block.Width;
            y = value < 0x10 ? content.Y : value < 0x100 ? content.Y + (content.Height - block.Height) / 2 : content.Bottom - block.Height;
        }
    }

    /// <summary>
    /// 复选框单元格的外观：方框和文字
    /// </summary>
    internal class CheckBoxView : Cell
    {
        public CheckBoxView()
        {
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        protected override void DrawContent(CellContext context, Graphics graphics, RectangleF content)
        {
            const int box = CheckBoxElement.Size;
            string caption = context.DisplayText;
            bool hasCaption = !string.IsNullOrEmpty(caption);
            SizeF textSize = hasCaption ? graphics.MeasureString(caption, GetFont(context)) : SizeF.Empty;
            float x, y;
            AlignBlock(TextAlignment, content, new SizeF(box + (hasCaption ? textSize.Width + 3 : 0), Math.Max(box, textSize.Height)), out x, out y);
            bool isChecked = context.Value is bool && (bool)context.Value;
            bool enabled = EditCondition.IsEditable(context.Cell.Editor);
            CheckBoxElement.Draw(graphics, (int)x, (int)(content.Y + (content.Height - box) / 2), isChecked, enabled);
            if (hasCaption)
            {
                using (var brush = new SolidBrush(ForeColor))
                    graphics.DrawString(caption, GetFont(context), brush, x + box + 3, content.Y + (content.Height - textSize.Height) / 2);
            }
        }

        protected override Size MeasureContent(CellContext context, Size maxLayoutArea)
        {
            Size text = base.MeasureContent(context, maxLayoutArea);
            return new Size(CheckBoxElement.Size + (text.Width > 0 ? text.Width + 3 : 0), Math.Max(CheckBoxElement.Size, text.Height));
        }
    }

    /// <summary>
    /// RTF 单元格的外观：按 RTF 中每段文字的颜色和字体画出
    /// </summary>
    public class RichTextBox : Cell
    {
        private struct Run
        {
            public string Text;
            public Color Color;
            public Font Font;
        }

        private static readonly Dictionary<string, List<List<Run>>> Cache = new Dictionary<string, List<List<Run>>>();

        protected override void DrawContent(CellContext context, Graphics graphics, RectangleF content)
        {
            List<List<Run>> lines = GetLines(context);
            if (lines == null)
                return;
            SizeF block = MeasureLines(graphics, lines);
            float x, y;
            AlignBlock(TextAlignment, content, block, out x, out y);
            foreach (List<Run> line in lines)
            {
                SizeF lineSize = MeasureLine(graphics, line);
                float lineX = x;
                if (((int)TextAlignment & 0x222) != 0)
                    lineX += (block.Width - lineSize.Width) / 2;
                else if (((int)TextAlignment & 0x444) != 0)
                    lineX += block.Width - lineSize.Width;
                foreach (Run run in line)
                {
                    SizeF size = graphics.MeasureString(run.Text, run.Font, PointF.Empty, StringFormat.GenericTypographic);
                    using (var brush = new SolidBrush(run.Color))
                        graphics.DrawString(run.Text, run.Font, brush, lineX, y + (lineSize.Height - size.Height), StringFormat.GenericTypographic);
                    lineX += size.Width;
                }
                y += lineSize.Height;
            }
        }

        protected override Size MeasureContent(CellContext context, Size maxLayoutArea)
        {
            List<List<Run>> lines = GetLines(context);
            if (lines == null)
                return Size.Empty;
            using (var bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                SizeF size = MeasureLines(graphics, lines);
                return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(size.Height));
            }
        }

        private static SizeF MeasureLines(Graphics graphics, List<List<Run>> lines)
        {
            float width = 0, height = 0;
            foreach (List<Run> line in lines)
            {
                SizeF size = MeasureLine(graphics, line);
                width = Math.Max(width, size.Width);
                height += size.Height;
            }
            return new SizeF(width, height);
        }

        private static SizeF MeasureLine(Graphics graphics, List<Run> line)
        {
            float width = 0, height = 0;
            foreach (Run run in line)
            {
                SizeF size = graphics.MeasureString(run.Text, run.Font, PointF.Empty, StringFormat.GenericTypographic);
                width += size.Width;
                height = Math.Max(height, size.Height);
            }
            return new SizeF(width, height);
        }

        /// <summary>
        /// 把 RTF 拆成行，每行是颜色、字体相同的文字段
        /// </summary>
        private List<List<Run>> GetLines(CellContext context)
        {
            var rich = context.Value as DevAge.Windows.Forms.RichText;
            if (rich == null || string.IsNullOrEmpty(rich.Rtf))
                return null;
            List<List<Run>> lines;
            if (Cache.TryGetValue(rich.Rtf, out lines))
                return lines;
            lines = new List<List<Run>>();
            using (var box = new System.Windows.Forms.RichTextBox())
            {
                box.Rtf = rich.Rtf;
                string text = box.Text;
                var line = new List<Run>();
                int start = 0;
                while (start <= text.Length)
                {
                    if (start == text.Length || text[start] == '\n')
                    {
                        lines.Add(line);
                        line = new List<Run>();
                        start++;
                        continue;
                    }
                    box.Select(start, 1);
                    Color color = box.SelectionColor;
                    Font font = box.SelectionFont ?? GetFont(context);
                    int end = start + 1;
                    while (end < text.Length && text[end] != '\n')
                    {
                        box.Select(end, 1);
                        if (box.SelectionColor != color || !Equals(box.SelectionFont, font))
                            break;
                        end++;
                    }
                    line.Add(new Run { Text = text.Substring(start, end - start), Color = color, Font = (Font)font.Clone() });
                    start = end;
                }
            }
            if (Cache.Count > 500)
                Cache.Clear();
            Cache[rich.Rtf] = lines;
            return lines;
        }
    }
}
