/*
 * Describes one display column as plain properties: its title, bound field name and type, width,
 * alignment, visibility, editability and an Sql string, with no logic to apply them.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    [Serializable]
    public class OlvColumnStyle
    {
        private string title;
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string fieldName;
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>
        /// FieldType and ColAlign are strings rather than enums, so any text is accepted and stored
        /// unchecked.
        /// </summary>
        private string fieldType;
        public string FieldType
        {
            get { return fieldType; }
            set { fieldType = value; }
        }

        private int colWidth;
        public int ColWidth
        {
            get { return colWidth; }
            set { colWidth = value; }
        }

        private string colAlign;
        public string ColAlign
        {
            get { return colAlign; }
            set { colAlign = value; }
        }

        /// <summary>
        /// IsVisible and IsEditable default to false and ColWidth to 0, so a style left unset
        /// reports not visible, not editable and width 0.
        /// </summary>
        private bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        private bool isEditable;
        public bool IsEditable
        {
            get { return isEditable; }
            set { isEditable = value; }
        }

        private string sql;
        public string Sql
        {
            get { return sql; }
            set { sql = value; }
        }
    }
}
