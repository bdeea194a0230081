// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the column
// that reads its cells from the model objects, written from its callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 从模型对象取值的列：AspectGetter 优先，否则按 AspectName（可用 "A.B" 路径）取属性、字段或无参方法
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        private bool isVisible = true;

        public OLVColumn()
        {
        }

        public OLVColumn(string title, string aspectName) : this()
        {
            this.Text = title;
            this.AspectName = aspectName;
        }

        #region 取值

        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectPutterDelegate AspectPutter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public string AspectToStringFormat { get; set; }
        public string ImageAspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }
        public GroupKeyToTitleConverterDelegate GroupKeyToTitleConverter { get; set; }

        /// <summary>取模型在本列的值</summary>
        public object GetValue(object rowObject)
        {
            if (rowObject == null)
                return null;
            if (this.AspectGetter != null)
                return this.AspectGetter(rowObject);
            return GetAspect(rowObject, this.AspectName);
        }

        /// <summary>取模型在本列显示的文本</summary>
        internal string GetStringValue(object rowObject)
        {
            return this.ValueToString(this.GetValue(rowObject));
        }

        /// <summary>值转为显示文本</summary>
        internal string ValueToString(object value)
        {
            if (this.AspectToStringConverter != null)
                return this.AspectToStringConverter(value) ?? string.Empty;
            if (value == null || value == DBNull.Value)
                return string.Empty;
            // A format with no "{0...}" placeholder (as "yyyy-MM-dd") is the value's own format.
            if (!string.IsNullOrEmpty(this.AspectToStringFormat) && !this.AspectToStringFormat.Contains("{") && value is IFormattable)
                return ((IFormattable)value).ToString(this.AspectToStringFormat, null);
            if (!string.IsNullOrEmpty(this.AspectToStringFormat))
                return string.Format(this.AspectToStringFormat, value);
            return value.ToString();
        }

        /// <summary>编辑后把值写回模型</summary>
        internal void PutValue(object rowObject, object newValue)
        {
            if (this.AspectPutter != null)
                this.AspectPutter(rowObject, newValue);
            else
                PutAspect(rowObject, this.AspectName, newValue);
        }

        /// <summary>取本列单元格的图片（下标、键或 Image）</summary>
        internal object GetImage(object rowObject)
        {
            if (rowObject == null)
                return null;
            if (this.ImageGetter != null)
                return this.ImageGetter(rowObject);
            if (!string.IsNullOrEmpty(this.ImageAspectName))
                return GetAspect(rowObject, this.ImageAspectName);
            return null;
        }

        /// <summary>取分组键</summary>
        internal object GetGroupKey(object rowObject)
        {
            if (this.GroupKeyGetter != null)
                return this.GroupKeyGetter(rowObject);
            object key = this.GetValue(rowObject);
            if (this.UseInitialLetterForGroup)
            {
                string s = this.ValueToString(key);
                return s.Length > 0 ? s.Substring(0, 1).ToUpperInvariant() : s;
            }
            return key;
        }

        /// <summary>分组键转为标题</summary>
        internal string ConvertGroupKeyToTitle(object groupKey)
        {
            if (this.GroupKeyToTitleConverter != null)
                return this.GroupKeyToTitleConverter(groupKey);
            return groupKey == null ? string.Empty : this.ValueToString(groupKey);
        }

        /// <summary>按名称（可带 "." 路径）从对象取值</summary>
        internal static object GetAspect(object target, string aspectName)
        {
            if (string.IsNullOrEmpty(aspectName))
                return null;
            foreach (string part in aspectName.Split('.'))
            {
                if (target == null)
                    return null;
                target = GetMember(target, part);
            }
            return target;
        }

        private static object GetMember(object target, string name)
        {
            DataRowView rowView = target as DataRowView;
            if (rowView != null)
                return rowView.Row.Table.Columns.Contains(name) ? rowView[name] : null;
            DataRow row = target as DataRow;
            if (row != null)
                return row.Table.Columns.Contains(name) ? row[name] : null;
            IDictionary dict = target as IDictionary;
            if (dict != null)
                return dict.Contains(name) ? dict[name] : null;

            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            Type type = target.GetType();
            PropertyInfo pi = type.GetProperty(name, flags);
            if (pi != null && pi.GetIndexParameters().Length == 0)
                return pi.GetValue(target, null);
            FieldInfo fi = type.GetField(name, flags);
            if (fi != null)
                return fi.GetValue(target);
            MethodInfo mi = type.GetMethod(name, flags, null, Type.EmptyTypes, null);
            if (mi != null)
                return mi.Invoke(target, null);
            return null;
        }

        /// <summary>按名称把值写入对象（类型不同时转换）</summary>
        internal static void PutAspect(object target, string aspectName, object value)
        {
            if (target == null || string.IsNullOrEmpty(aspectName))
                return;
            string[] parts = aspectName.Split('.');
            for (int i = 0; i < parts.Length - 1 && target != null; i++)
                target = GetMember(target, parts[i]);
            if (target == null)
                return;
            string name = parts[parts.Length - 1];

            DataRowView rowView = target as DataRowView;
            if (rowView != null)
            {
                rowView[name] = value ?? DBNull.Value;
                return;
            }
            IDictionary dict = target as IDictionary;
            if (dict != null)
            {
                dict[name] = value;
                return;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            PropertyInfo pi = target.GetType().GetProperty(name, flags);
            if (pi != null && pi.CanWrite)
            {
                pi.SetValue(target, ConvertTo(value, pi.PropertyType), null);
                return;
            }
            FieldInfo fi = target.GetType().GetField(name, flags);
            if (fi != null)
                fi.SetValue(target, ConvertTo(value, fi.FieldType));
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (value is string && ((string)value).Length == 0 && underlying != typeof(string))
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (underlying.IsEnum)
                return Enum.Parse(underlying, value.ToString());
            // A type of the program's own with an implicit conversion from the edited value (a text into CData).
            MethodInfo implicitFrom = underlying.GetMethod("op_Implicit", new[] { value.GetType() });
            if (implicitFrom != null)
                return implicitFrom.Invoke(null, new[] { value });
            return Convert.ChangeType(value, underlying);
        }

        #endregion

        #region 显示

        public IRenderer Renderer { get; set; }
        public bool IsVisible
        {
            get { return this.isVisible; }
            set { this.isVisible = value; }
        }
        public bool FillsFreeSpace { get; set; }
        public int MinimumWidth { get; set; } = -1;
        public int MaximumWidth { get; set; } = -1;
        public bool WordWrap { get; set; }
        public Rectangle? CellPadding { get; set; }
        public StringAlignment? CellVerticalAlignment { get; set; }
        public Color ForeColor { get; set; }
        public bool Hyperlink { get; set; }
        public bool IsButton { get; set; }
        public bool IsTileViewColumn { get; set; }
        public string ToolTipText { get; set; }
        public bool CheckBoxes { get; set; }
        public bool TriStateCheckBoxes { get; set; }
        /// <summary>本列值的类型</summary>
        public Type DataType { get; set; }

        #endregion

        #region 表头

        public HeaderDrawingDelegate HeaderDrawing { get; set; }
        public Font HeaderFont { get; set; }
        public Color HeaderForeColor { get; set; }
        public HeaderFormatStyle HeaderFormatStyle { get; set; }
        public string HeaderImageKey { get; set; }
        public HorizontalAlignment? HeaderTextAlign { get; set; }
        public bool IsHeaderVertical { get; set; }
        public bool ShowTextInHeader { get; set; } = true;

        #endregion

        #region 编辑、排序、分组

        public bool IsEditable { get; set; } = true;
        public bool? CellEditUseWholeCell { get; set; }
        public bool AutoCompleteEditor { get; set; } = true;
        public AutoCompleteMode AutoCompleteEditorMode { get; set; } = AutoCompleteMode.Append;
        public bool Sortable { get; set; } = true;
        public bool Groupable { get; set; } = true;
        public bool UseInitialLetterForGroup { get; set; }

        #endregion

        /// <summary>所在列表</summary>
        [Browsable(false)]
        public new ObjectListView ListView
        {
            get { return base.ListView as ObjectListView; }
        }
    }
}
