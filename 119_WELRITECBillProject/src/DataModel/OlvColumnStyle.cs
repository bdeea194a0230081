/*
 * Holds one column's display and data settings as plain mutable values (caption, field name and
 * type, format, width, alignment, visibility, editability, query text and a fill-space flag) with
 * no validation.
 */
using System;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// Serializable, so serializers that honour this attribute store every field, including
    /// auto-property backing fields; renaming a private field changes that stored form.
    /// </summary>
    [Serializable]
    public class OlvColumnStyle
    {
        private string title;

        private string fieldName;

        private string fieldType;

        private int colWidth;

        /// <summary>
        /// Alignment is free text, so any string, including null, is stored as given.
        /// </summary>
        private string colAlign;

        /// <summary>
        /// Both flags default to false, so a new instance is hidden and read-only until set.
        /// </summary>
        private bool isVisible;

        private bool isEditable;

        /// <summary>
        /// Query text is only stored here; this class never runs or checks it.
        /// </summary>
        private string sql;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        ///字段名   
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>
        ///字段类型
        /// </summary>
        public string FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        /// <summary>
        /// 格式
        /// </summary>
        public string FieldFormart { get; set; } //格式
        /// <summary>
        /// 宽度
        /// </summary>
        public int ColWidth
        {
            get { return colWidth; }
            set { colWidth = value; }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public string ColAlign
        {
            get { return colAlign; }
            set { colAlign = value; }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public bool IsEditable
        {
            get { return isEditable; }
            set { isEditable = value; }
        }


        /// <summary>
        /// 查询SQL
        /// </summary>
        public string Sql
        {
            get { return sql; }
            set { sql = value; }
        }


        /// <summary>
        /// 是否填充
        /// </summary>
        public bool FillsFreeSpace { get; set; }



    }
}
