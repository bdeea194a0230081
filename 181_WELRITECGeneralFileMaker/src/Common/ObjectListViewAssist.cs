/*
 * Creates the in-place editor control for an ObjectListView cell, choosing it from the row object
 * and, for data items, from their data type and edit type. A PackSupplierInfo row gets a text box.
 * A DataItem gets a date picker, a fixed drop-down list, an editable combo box or a text box. Any
 * other row gets null. Combo items are ComboBoxValueClass objects whose display and value are both
 * the option text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectListViewEx;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Model;
using System.Drawing;

namespace WELRITEC.GeneralFileMaker.Common
{
    /// <summary>
    /// OBJ数据项配置帮助类
    /// </summary>
    public class ObjectListViewAssist
    {
        /// <summary>
        /// DataActioonItem数据配置项添加
        /// </summary>
        /// <param name="model"></param>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public Control EditorCreatorHandle(object model, OLVColumn column, object value)
        {
            DataItem dataItem = model as DataItem;
            if (dataItem == null)
            {
                // A row that is not a data item is edited only when it is a PackSupplierInfo.
                WELRITEC.GeneralFileService.Model.PackSupplierInfo entity = model as WELRITEC.GeneralFileService.Model.PackSupplierInfo;
                if (entity == null)
                {
                    return null;
                }

                TextBox textBox = new TextBox();
                (textBox as TextBox).Font = new Font("宋体", 17F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                return textBox;
            }
            else
            {
                // DataType is checked before EditType, so a datetime item always gets a date
                // picker whatever its EditType. The match ignores case, so "DateTime" also
                // qualifies.
                if (dataItem.DataType.ToLower().Equals("datetime"))
                {
                    DateTimePicker dpk = new DateTimePicker();
                    dpk.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    dpk.Format = DateTimePickerFormat.Custom;
                    if (!string.IsNullOrEmpty(dataItem.FormatString))
                    {
                        dpk.CustomFormat = dataItem.FormatString;
                    }
                    else
                    {
                        // Used when the item has no FormatString: the date plus a 24-hour time
                        // without seconds.
                        dpk.CustomFormat = "yyyy-MM-dd HH:mm";
                    }
                    return dpk;
                }

                if (dataItem.DataOptions == null)
                {
                    // Writes back to the model so that the Split below always has a string to
                    // split. An empty string splits into a single empty option.
                    dataItem.DataOptions = "";
                }

                string[] DataOptions = dataItem.DataOptions.Split(',');
                if (dataItem.EditType == "dropdownlist")
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.Font = new Font("宋体", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    List<ComboBoxValueClass> dataSource = new List<ComboBoxValueClass>();
                    // Empty entries are kept in this list, so options "a,,b" give three items with
                    // a blank one in the middle.
                    foreach (var option in DataOptions)
                    {
                        if (option == null) { continue; }
                        ComboBoxValueClass item = new ComboBoxValueClass();
                        item.display = option;
                        item.value = option;
                        dataSource.Add(item);
                    }
                    comboBox.DisplayMember = "display";
                    comboBox.ValueMember = "value";
                    comboBox.DataSource = dataSource;
                    return comboBox;
                }
                else if (dataItem.EditType == "editorDropdownlist")
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.Font = new Font("宋体", 17F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    // DropDown lets the user type text that is not in the list. The blank first
                    // item lets the value be cleared, and empty options are skipped, unlike in the
                    // fixed list above.
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                    comboBox.Items.Add(new ComboBoxValueClass());
                    foreach (var option in DataOptions)
                    {
                        if (string.IsNullOrEmpty(option)) { continue; }
                        ComboBoxValueClass item = new ComboBoxValueClass();
                        item.display = option;
                        item.value = option;
                        comboBox.Items.Add(item);
                    }
                    comboBox.DisplayMember = "display";
                    comboBox.ValueMember = "value";
                    // Shows the cell's current value as text; a null value shows nothing.
                    comboBox.SelectedText = value == null ? string.Empty : value.ToString();
                    return comboBox;
                }
                else if (dataItem.EditType == "edit" || dataItem.EditType == "PaymentType" || string.IsNullOrEmpty(dataItem.EditType))
                {
                    // Used for edit, PaymentType, or a null or empty EditType. Any other EditType
                    // falls through to return null.
                    TextBox textBox = new TextBox();
                    (textBox as TextBox).Font = new Font("宋体", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                    return textBox;
                }
            }


            return null;
        }

    }

    /// <summary>
    /// DisplayMember and ValueMember name these properties as strings, so renaming display or value
    /// breaks the combo binding.
    /// </summary>
    class ComboBoxValueClass
    {
        public string display { get; set; }

        public string value { get; set; }
    }
}
