/*
 * Lets the user add a new data item to a DataItemList or edit an existing one, then saves the
 * whole list back through the main control manager. The constructor stores the mode, the list, the
 * item and the data file. The Load handler fills the data-type and group combos and, in edit mode,
 * copies the item's fields into the controls. Changing the data type rebuilds the edit-type
 * choices and shows or hides the date-format and option panels. Saving runs Verification, then
 * appends a new DataItem or updates the matching list entry in place, persists the list, and rolls
 * back an appended item if anything throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.MaterialsManagerForChoice
{
    public partial class FrmDataItemOperator : SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Selects the add or edit path in Load, Verification and btnSave_Click; set only by the
        /// full constructor.
        /// </summary>
        private bool _isAdd = false;
        /// <summary>
        /// In edit mode, the item whose DataItemId locates the list entry to update; in add mode
        /// only its DataItemType is read, to prefill the group. Load reads it in both modes, so it
        /// must not be null. After a successful save it holds the saved item.
        /// </summary>
        private DataItem _currentDataItem;
        /// <summary>
        /// Edited in place: new items are appended and edited items are changed directly, then the
        /// whole list is passed to SaveBaseDataItems.
        /// </summary>
        private DataItemList _sourceDataItemList;
        /// <summary>
        /// Passed to both GetBaseDataItem, when filling the group combo, and SaveBaseDataItems; it
        /// defaults to an empty string.
        /// </summary>
        private string _dataFile;

        /// <summary>
        /// Lets the caller read the added or edited item after the dialog returns OK.
        /// </summary>
        public DataItem CurrentDataItem
        {
            get { return _currentDataItem; }
        }

        /// <summary>
        /// Only builds the controls; the data fields stay at their defaults, and the Load handler
        /// reads _currentDataItem, so the other constructor is the one that prepares the form for
        /// use.
        /// </summary>
        public FrmDataItemOperator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// dataItem must be non-null in both modes, because the Load handler reads its DataItemType
        /// even when adding.
        /// </summary>
        public FrmDataItemOperator(bool isAdd, string title, DataItemList sourceDataItemList, DataItem dataItem, string dataFile = "")
        {
            InitializeComponent();
            _isAdd = isAdd;
            _currentDataItem = dataItem;
            _sourceDataItemList = sourceDataItemList;
            _dataFile = dataFile;
            this.Text = title;
            if (isAdd)
                btnSave.Text = "添加";
            else
                btnSave.Text = "修改";
        }

        /// <summary>
        /// Fills the data-type and group lists before assigning any Text, so that each assignment
        /// can match an existing entry.
        /// </summary>
        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            InitDataItemDataType();
            InitDataItemType();
            if (!_isAdd)
            {
                txtBoxId.Text = _currentDataItem.DataItemId;
                txtBoxName.Text = _currentDataItem.DataItemName;
                // Because the combo is a drop-down list, setting Text selects the entry with that
                // label, which raises comBoxDataType_SelectedIndexChanged and rebuilds the
                // edit-type list; that is why the edit type is assigned only after this line. A
                // code that GetTypeStr does not know becomes "" and selects nothing.
                comBoxDataType.Text = GetTypeStr(_currentDataItem.DataType);
                comBoxEditType.Text = GetTypeStr(_currentDataItem.EditType);
                comBoxType.Text = _currentDataItem.DataItemType;
                // Flags are stored as the lowercase strings "true" and "false"; any other value
                // leaves the box unchecked.
                if (_currentDataItem.DataItemReadOnly == "true")
                    chBoxProperty.Checked = true;
                if (_currentDataItem.AllowDefault == "true")
                    chBoxAllowDefault.Checked = true;
                txtBoxDefault.Text = _currentDataItem.DefaultValue;
                txtBoxMaxLength.Text = _currentDataItem.MaxLength;
                txtBoxRemark.Text = _currentDataItem.DataItemRemark;
                txtBoxValue.Text = _currentDataItem.DataItemValue;
                txtBoxOption.Text = _currentDataItem.DataOptions;
                // Comes after the data type, because the format entries exist only once the data
                // type has switched to 时间日期.
                cbFomatString.Text = _currentDataItem.FormatString;
                txtBoxregularExpressions.Text = _currentDataItem.RegularExpressions;
                txtBoxOptionsCodes.Text = _currentDataItem.DataOptionsCodes;
                // A missing or empty flag counts as visible; otherwise only "Y" checks the box, so
                // an old item without the field shows as visible.
                cbIsVisible.Checked = string.IsNullOrEmpty(_currentDataItem.IsVisible) ||
                                      _currentDataItem.IsVisible == "Y";
            }
            else
            {
                comBoxType.Text = _currentDataItem.DataItemType;
            }
        }

        /// <summary>
        /// Each entry is a ListViewItem whose label is shown through DisplayMember "Text". Saving
        /// does not read the sub-item code; it maps the label through GetType.
        /// </summary>
        private void InitDataItemDataType()
        {
            ListViewItem item = new ListViewItem("文本");
            item.SubItems.Add("string");
            comBoxDataType.Items.Add(item);

            item = new ListViewItem("时间日期");
            item.SubItems.Add("dateTime");
            comBoxDataType.Items.Add(item);

            item = new ListViewItem("图片");
            item.SubItems.Add("image");
            comBoxDataType.Items.Add(item);

            item = new ListViewItem("附件");
            item.SubItems.Add("attachment");
            comBoxDataType.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the edit-type choices from the current data-type label. "文本", "图片" and "附件"
        /// have their own branches, and any other label, including 时间日期, falls through to the
        /// single calendar entry.
        /// </summary>
        private void InitDataItemEditType()
        {
            comBoxEditType.Items.Clear();

            // Placeholder only; every branch replaces it before adding.
            ListViewItem item = new ListViewItem();
            if (comBoxDataType.Text == "文本")
            {
                item = new ListViewItem("编辑");
                item.SubItems.Add("edit");
                comBoxEditType.Items.Add(item);

                item = new ListViewItem("下拉");
                item.SubItems.Add("dropdownlist");
                comBoxEditType.Items.Add(item);
            }
            else if (comBoxDataType.Text == "图片")
            {
                item = new ListViewItem("图片");
                item.SubItems.Add("image");
                comBoxEditType.Items.Add(item);

                item = new ListViewItem("身份证复印件");
                item.SubItems.Add("idCardImage");
                comBoxEditType.Items.Add(item);
            }
            else if (comBoxDataType.Text == "附件")
            {
                item = new ListViewItem("附件");
                item.SubItems.Add("attachment");
                comBoxEditType.Items.Add(item);
            }
            else
            {
                item = new ListViewItem("日历");
                item.SubItems.Add("dateTimePicker");
                comBoxEditType.Items.Add(item);
                comBoxEditType.Text = "日历";
            }

            // Selects the first entry in every branch and raises
            // comBoxEditType_SelectedIndexChanged. For example, choosing 文本 selects 编辑, which
            // hides the option panel until 下拉 is chosen.
            comBoxEditType.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the base data items from _dataFile, groups them through the manager, and adds one
        /// entry per returned item, using its DataItemType as both label and sub-item.
        /// </summary>
        private void InitDataItemType()
        {
            DataItemList dataItemList = FrmForWordMainControl.FrmMainControlManager().GetBaseDataItem(_dataFile);
            List<DataItem> re = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(dataItemList);

            foreach (var dataItem in re)
            {
                ListViewItem item = new ListViewItem(dataItem.DataItemType);
                item.SubItems.Add(dataItem.DataItemType);
                comBoxType.Items.Add(item);
            }
        }

        /// <summary>
        /// Maps a display label to the code that is stored, for example "日历" to "dateTimePicker".
        /// Unknown labels, including an empty selection, return "".
        /// </summary>
        private string GetType(string typeStr)
        {
            switch (typeStr)
            {
                case "文本":
                    return "string";
                case "整数":
                    return "int";
                case "浮点数":
                    return "float";
                case "时间日期":
                    return "datetime";
                case "下拉":
                    return "dropdownlist";
                case "可编辑下拉":
                    return "editorDropdownlist";
                case "编辑":
                    return "edit";
                case "日历":
                    return "dateTimePicker";
                case "多行文本":
                    return "stringArea";
                case "图片":
                    return "image";
                case "身份证复印件":
                    return "idCardImage";
                case "附件":
                    return "attachment";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of GetType, used when loading an item for editing. A null or unknown code falls
        /// to the default and returns "", for example "idCardImage" to "身份证复印件".
        /// </summary>
        private string GetTypeStr(string type)
        {
            switch (type)
            {
                case "string":
                    return "文本";
                case "int":
                    return "整数";
                case "float":
                    return "浮点数";
                case "datetime":
                    return "时间日期";
                case "dropdownlist":
                    return "下拉";
                case "editorDropdownlist":
                    return "可编辑下拉";
                case "edit":
                    return "编辑";
                case "dateTimePicker":
                    return "日历";
                case "stringArea":
                    return "多行文本";
                case "image":
                    return "图片";
                case "idCardImage":
                    return "身份证复印件";
                case "attachment":
                    return "附件";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, showing a message and
        /// usually focusing the field at fault. The Id is trimmed first, so only inner spaces fail
        /// the space check.
        /// </summary>
        public bool Verification()
        {
            if (string.IsNullOrEmpty(txtBoxId.Text.Trim()))
            {
                FrmMessage.Show("数据项Id不能为空");
                txtBoxId.Focus();
                return false;
            }

            if (txtBoxId.Text.Trim().Contains("-"))
            {
                FrmMessage.Show("数据项Id中不能包含字符“-”");
                txtBoxId.Focus();
                txtBoxId.SelectAll();
                return false;
            }

            if (txtBoxId.Text.Trim().Contains(" "))
            {
                FrmMessage.Show("数据项Id中不能包含空格");
                txtBoxId.Focus();
                txtBoxId.SelectAll();
                return false;
            }
            // When adding, any existing Id collides. When editing, the lookup runs only if the Id
            // changed, so an item keeping its own Id does not match itself; renaming "A" to "B"
            // fails if "B" already exists.
            if (_isAdd)
            {
                int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == txtBoxId.Text.Trim());
                if (index >= 0)
                {
                    FrmMessage.Show("数据项Id已经存在");
                    txtBoxId.Focus();
                    txtBoxId.SelectAll();
                    return false;
                }
            }
            else
            {
                if (txtBoxId.Text.Trim() != _currentDataItem.DataItemId)
                {
                    int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == txtBoxId.Text.Trim());
                    if (index >= 0)
                    {
                        FrmMessage.Show("数据项Id已经存在");
                        txtBoxId.Focus();
                        txtBoxId.SelectAll();
                        return false;
                    }
                }
            }

            if (string.IsNullOrEmpty(txtBoxName.Text.Trim()))
            {
                FrmMessage.Show("数据项名称不能为空");
                txtBoxName.Focus();
                return false;
            }
            // Names follow the same rule as Ids: unique across the list, with the edited item's
            // unchanged name exempt.
            if (_isAdd)
            {
                int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemName == txtBoxName.Text.Trim());
                if (index >= 0)
                {
                    FrmMessage.Show("数据项名称已经存在");
                    txtBoxName.Focus();
                    txtBoxName.SelectAll();
                    return false;
                }
            }
            else
            {
                if (txtBoxName.Text.Trim() != _currentDataItem.DataItemName)
                {
                    int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemName == txtBoxName.Text.Trim());
                    if (index >= 0)
                    {
                        FrmMessage.Show("数据项名称已经存在");
                        txtBoxName.Focus();
                        txtBoxName.SelectAll();
                        return false;
                    }
                }
            }

            if (string.IsNullOrEmpty(comBoxType.Text.Trim()))
            {
                FrmMessage.Show("数据项类型不能为空");
                comBoxType.Focus();
                return false;
            }

            // These two checks show a message but move no focus.
            if (string.IsNullOrEmpty(comBoxDataType.Text.Trim()))
            {
                FrmMessage.Show("数据类型不能为空");
                return false;
            }

            if (string.IsNullOrEmpty(comBoxEditType.Text.Trim()))
            {
                FrmMessage.Show("编辑类型不能为空");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs only after Verification passes. The list is saved and DialogResult set only if no
        /// step throws.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                // Holds the appended item so that the catch block can remove it again if saving
                // fails.
                DataItem addedItem = null;
                try
                {
                    if (_isAdd)
                    {
                        DataItem dataItem = new DataItem();
                        dataItem.DataItemId = txtBoxId.Text.Trim();
                        dataItem.DataItemName = txtBoxName.Text.Trim();
                        dataItem.DataItemValue = txtBoxValue.Text.Trim();
                        dataItem.DataItemType = comBoxType.Text.Trim();
                        // bool.ToString gives "True" or "False"; lowering it gives the "true" or
                        // "false" strings that the Load handler compares against.
                        dataItem.DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        // New items always get "false" here; the edit path never touches this
                        // field, so an existing value stays as it was.
                        dataItem.DataItemSystem = "false";
                        dataItem.DataItemRemark = txtBoxRemark.Text.Trim();
                        // The stored codes come from the displayed labels; for example, "时间日期"
                        // becomes "datetime".
                        dataItem.DataType = GetType(comBoxDataType.Text);
                        dataItem.EditType = GetType(comBoxEditType.Text);
                        dataItem.MaxLength = txtBoxMaxLength.Text.Trim();
                        dataItem.FormatString = cbFomatString.Text.Trim();
                        dataItem.DataOptions = txtBoxOption.Text.Trim();
                        dataItem.AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();
                        dataItem.DefaultValue = txtBoxDefault.Text.Trim();
                        dataItem.DataOptionsCodes = txtBoxOptionsCodes.Text.Trim();
                        dataItem.RegularExpressions = txtBoxregularExpressions.Text.Trim();
                        dataItem.IsVisible = cbIsVisible.Checked ? "Y" : "N";
                        _currentDataItem = dataItem;
                        _sourceDataItemList.ItemList.Add(dataItem);
                        addedItem = dataItem;
                        FrmMessage.Show("增加数据项成功");
                    }
                    else
                    {
                        // Looks up the entry by the Id the item had when the form opened, because
                        // the next line may overwrite that Id with a new one.
                        int index = _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == _currentDataItem.DataItemId);
                        _sourceDataItemList.ItemList[index].DataItemId = txtBoxId.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataItemName = txtBoxName.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataItemValue = txtBoxValue.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataItemType = comBoxType.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataType = GetType(comBoxDataType.Text);
                        _sourceDataItemList.ItemList[index].EditType = GetType(comBoxEditType.Text);
                        _sourceDataItemList.ItemList[index].DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        _sourceDataItemList.ItemList[index].AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();
                        _sourceDataItemList.ItemList[index].MaxLength = txtBoxMaxLength.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataOptions = txtBoxOption.Text.Trim();
                        _sourceDataItemList.ItemList[index].DefaultValue = txtBoxDefault.Text.Trim();
                        _sourceDataItemList.ItemList[index].FormatString = cbFomatString.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataItemRemark = txtBoxRemark.Text.Trim();
                        _sourceDataItemList.ItemList[index].RegularExpressions = txtBoxregularExpressions.Text.Trim();
                        _sourceDataItemList.ItemList[index].DataOptionsCodes = txtBoxOptionsCodes.Text.Trim();
                        _sourceDataItemList.ItemList[index].IsVisible = cbIsVisible.Checked ? "Y" : "N";
                        // Points at the list entry just changed, so CurrentDataItem shows the
                        // updated values.
                        _currentDataItem = _sourceDataItemList.ItemList[index];

                        FrmMessage.Show("编辑数据项成功");
                    }
                    // Persists the whole list, not only the changed item; an exception here is
                    // handled by the catch below.
                    FrmForWordMainControl.FrmMainControlManager().SaveBaseDataItems(_sourceDataItemList, _dataFile);
                    // Setting DialogResult on a modal dialog closes it and returns OK to the
                    // caller.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception exception)
                {
                    // Logs the error, then removes an item appended by this save so that the list
                    // does not keep an entry that failed to persist.
                    LogHelper.WriteLog(exception.Message);
                    if (addedItem != null)
                        _sourceDataItemList.ItemList.Remove(addedItem);
                    if (_isAdd)
                        FrmMessage.Show("增加数据项失败，原因：" + exception.Message);
                    else
                        FrmMessage.Show("编辑数据项失败，原因：" + exception.Message);
                }
            }
        }

        private void btnAbolish_Click(object sender, EventArgs e)
        {
            // Returns Cancel; the list has not been touched on this path.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Rebuilds the edit types first, then, for dates, hides the edit-type picker and offers
        /// six format patterns with the first one selected. Any other data type clears the
        /// patterns, so switching back to dates refills the list from empty.
        /// </summary>
        private void comBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitDataItemEditType();
            if (comBoxDataType.Text == "时间日期")
            {
                lblEditTypeTitle.Visible = false;
                pnlEditTypeContainer.Visible = false;
                pnlDateFormatTypeContainer.Visible = true;
                cbFomatString.Items.Add("yyyy年");
                cbFomatString.Items.Add("yyyy年MM月");
                cbFomatString.Items.Add("yyyy年MM月dd日");
                cbFomatString.Items.Add("yyyy年MM月dd日 HH时");
                cbFomatString.Items.Add("yyyy年MM月dd日 HH时mm分");
                cbFomatString.Items.Add("yyyy年MM月dd日 HH时mm分ss秒");

                cbFomatString.SelectedIndex = 0;
            }
            else
            {
                lblEditTypeTitle.Visible = true;
                pnlEditTypeContainer.Visible = true;
                pnlDateFormatTypeContainer.Visible = false;
                cbFomatString.Items.Clear();
            }
        }

        private void comBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the option panel for any edit-type label containing "下拉", such as 下拉; other
            // labels hide it.
            pnlOptionListContainer.Visible = comBoxEditType.Text.Contains("下拉");
        }

        /// <summary>
        /// Filters typed characters only. ASCII letters, digits and backspace are let through; the
        /// rest go to the regex check.
        /// </summary>
        private void txtBoxId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else
                {
                    //汉字验证
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[一-龥\b]$");
                    // The pattern matches a single character in the 一 to 龥 range or a backspace.
                    // Setting Handled to true drops any other keystroke.
                    if (reg.IsMatch(e.KeyChar.ToString()))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows any error, leaving Handled as it was, so the key is not
                // blocked.
                Comm.Library.LogHelper.WriteLog("对输入的数据项ID指进行限制的输入验证错误,异常:" + ex.Message, ex);
            }
        }
    }
}
