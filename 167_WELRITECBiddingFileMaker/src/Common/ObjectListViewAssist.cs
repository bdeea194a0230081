/*
 * Supplies the cell editors and row renderers for a tree list whose rows are DataItem objects.
 * EditorCreatorHandle picks an editing control from the row model's type and its DataType and
 * EditType strings. The three renderer classes share one rule: a DataItem whose DataItemList has
 * entries is painted as a parent row, with a plain white background (or the list's highlight
 * colour when selected). ProjectTreeRender and DataItemValueRender also draw a light grey rule
 * across the full list width along the row's bottom edge. Any other row is left to the base
 * renderer.
 */
using System;
using System.Collections.Generic;
using ObjectListViewEx;
using System.Windows.Forms;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BaseModel;
using WELRITEC.BiddingFileMaker.Model;
using System.Drawing;

namespace WELRITEC.BiddingFileMaker.Common
{
    /// <summary>
    /// These are string constants rather than an enum type, so callers compare them with ordinary
    /// string equality.
    /// </summary>
    public class GeneralFileTypeEnum
    {
        public const string gftBulletin = "01";
        public const string gftPreBulletin = "21";
        public const string gftInvitation = "31";
        public const string gftPreInvitation = "32";
        public const string gftPosInvitation = "33";
    }

    public class ObjectListViewAssist
    {
        /// <summary>
        /// Returns the editing control for the clicked cell, or null when nothing applies: a model
        /// that is neither a DataItem nor a PackInfo, or a DataItem whose EditType is not one of
        /// the handled values.
        /// </summary>
        public Control EditorCreatorHandle(object model, OLVColumn column, object value)
        {

            var dataItem = model as DataItem;
            if (dataItem == null)
            {
                var packInfo = model as PackInfo;
                if (packInfo == null) return null;

                // Only the PackInfo editor is sized to the column; the DataItem editors keep their
                // default widths.
                var txt = new TextBox(); txt.Width = column.Width;
                txt.Font = new Font("宋体", 15, FontStyle.Bold, GraphicsUnit.Point, 134);
                return txt;

            }
            else if (dataItem.DataType == "datetime")
            {
                var datePicker = new DateTimePicker();
                datePicker.Font = new Font("宋体", 18, FontStyle.Bold, GraphicsUnit.Point, 134);
                datePicker.Format = DateTimePickerFormat.Custom;
                // An empty or missing FormatString falls back to a date with hours and minutes on
                // a 24-hour clock.
                if (!string.IsNullOrEmpty(dataItem.FormatString))
                    datePicker.CustomFormat = dataItem.FormatString;
                else
                    datePicker.CustomFormat = "yyyy-MM-dd HH:mm";
                return datePicker;
            }
            else
            {
                // A null DataOptions is replaced on the model itself so that Split has a string to
                // work on. Splitting the empty string yields one empty entry, so the drop-down
                // then shows a single blank choice.
                if (dataItem.DataOptions == null) dataItem.DataOptions = "";
                string[] dataOptionList = dataItem.DataOptions.Split(',');
                if (dataItem.EditType == "dropdownlist")
                {
                    ComboBox cb = new ComboBox();
                    cb.Font = new Font("宋体", 16, FontStyle.Bold, GraphicsUnit.Point, 134);
                    cb.DropDownStyle = ComboBoxStyle.DropDownList;
                    List<ComboBoxValueClass> valueList = new List<ComboBoxValueClass>();
                    // Each comma-separated option becomes one entry whose shown text and stored
                    // value are the same string, so "A,B" gives two entries, A/A and B/B.
                    foreach (var str in dataOptionList)
                    {
                        if (str == null)
                        {
                            continue;
                        }
                        ComboBoxValueClass va = new ComboBoxValueClass();
                        va.display = str;
                        va.value = str;
                        valueList.Add(va);
                    }
                    // These names must match the property names of ComboBoxValueClass exactly,
                    // because the binding looks the properties up by name.
                    cb.DisplayMember = "display";
                    cb.ValueMember = "value";
                    cb.DataSource = valueList;

                    return cb;
                }
                else if (dataItem.EditType == "edit" || dataItem.EditType == "PaymentType" || string.IsNullOrEmpty(dataItem.EditType))
                {
                    var tb = new TextBox();
                    tb.Font = new Font("宋体", 15, FontStyle.Bold, GraphicsUnit.Point, 134);
                    return tb;
                }
                else
                    return null;
            }
        }
    }
    /// <summary>
    /// Drop-down list entry; renaming display or value breaks the DisplayMember and ValueMember
    /// bindings in EditorCreatorHandle.
    /// </summary>
    class ComboBoxValueClass
    {
        public string display { get; set; }
        public string value { get; set; }
    }

    class ProjectTreeRender : ObjectListViewEx.TreeListView.TreeRenderer
    {
        public static int PIXELS_PER_HEAD = 17;
        public bool IsExpanded = false;

        public ProjectTreeRender()
            : base()
        {

        }

        /// <summary>
        /// The cast requires every row object to be a DataItem with a non-null DataItemList. Any
        /// other row object throws here. The fill is widened by one pixel up and left so that the
        /// cell border is covered too.
        /// </summary>
        protected override void DrawBackground(Graphics g, Rectangle r)
        {
            Object a = ListItem.RowObject;
            DataItem item = (DataItem)a;
            if (item.DataItemList.Count > 0)
            {
                Color bg = Color.White;
                if (ListItem.Selected)
                {
                    bg = TreeListView.HighlightBackgroundColorOrDefault;
                }
                using (Brush brush = new SolidBrush(bg))
                {
                    g.FillRectangle(brush, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
                }
                g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1), new Point(ListView.Width, r.Y + r.Height - 1));
            }
            else
                base.DrawBackground(g, r);
        }

        /// <summary>
        /// Parent rows get black text on a transparent background, or the highlight foreground
        /// colour when selected. Text is kept to one line unless the renderer allows wrapping.
        /// </summary>
        protected override void DrawTextGdi(Graphics g, Rectangle r, String txt)
        {
            Object a = ListItem.RowObject;
            DataItem item = (DataItem)a;
            if (item.DataItemList.Count > 0)
            {
                Color br = Color.Transparent;
                Color fr = Color.Black;
                if (ListItem.Selected)
                {
                    fr = TreeListView.HighlightForegroundColorOrDefault;
                }
                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform;
                if (!CanWrap)
                    flags |= TextFormatFlags.SingleLine;
                TextRenderer.DrawText(g, txt, Font, r, fr, br, flags);
            }
            else
                base.DrawTextGdi(g, r, txt);
        }
    }

    /// <summary>
    /// Does the same parent-row painting as ProjectTreeRender, for columns that are not the tree
    /// column; the fill reaches two pixels further left.
    /// </summary>
    class DataItemValueRender : ObjectListViewEx.BaseRenderer
    {
        private Color backgroundColor = System.Drawing.Color.White;


        public bool IsExpanded = false;

        public DataItemValueRender()
            : base()
        {

        }

        protected override void DrawBackground(Graphics g, Rectangle r)
        {
            Object a = ListItem.RowObject;
            DataItem item = (DataItem)a;
            if (item.DataItemList.Count > 0)
            {
                Color bg = Color.White;
                if (ListItem.Selected)
                {
                    bg = base.ListView.HighlightBackgroundColorOrDefault;
                }
                using (Brush brush = new SolidBrush(bg))
                {
                    g.FillRectangle(brush, r.X - 2, r.Y - 1, r.Width + 2, r.Height + 1);
                }
                g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1), new Point(ListView.Width, r.Y + r.Height - 1));
            }
            else
                base.DrawBackground(g, r);
        }
    }

    class RowRenderer : ObjectListViewEx.BaseRenderer
    {
        private Color backgroundColor = System.Drawing.Color.White;

        public RowRenderer()
            : base()
        {

        }

        /// <summary>
        /// The base background is drawn first, and parent rows are then painted over it at the
        /// row's exact height. This renderer draws no bottom rule.
        /// </summary>
        protected override void DrawBackground(Graphics g, Rectangle r)
        {
            base.DrawBackground(g, r);
            Object a = ListItem.RowObject;
            DataItem item = (DataItem)a;
            if (item.DataItemList.Count > 0)
            {
                Color bg = Color.White;
                if (ListItem.Selected)
                {
                    bg = base.ListView.HighlightBackgroundColorOrDefault;
                }
                using (Brush brush = new SolidBrush(bg))
                {
                    g.FillRectangle(brush, r.Left - 2, r.Y, r.Width + 2, r.Height);
                }
            }
        }
    }

}
