/*
 * Edits one data item of a shared list in a dialog. The constructor fixes add or edit mode, the
 * list and the item, and Load fills the three combo boxes and, in edit mode, copies the item's
 * fields into the controls. The data and edit type boxes show Chinese labels, which GetType and
 * GetTypeStr translate to and from the stored codes. On save, Verification checks required fields
 * and the uniqueness of Id and name against the list. btnSave_Click then either appends a new item
 * or overwrites the edited one in place, hands the list back to the main control manager and
 * closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateForWord
{
    public partial class FrmDataItemOperator :SkinForm.FormUI.FrmSkin
    {
        /// <summary>
        /// Set once by the constructor; it picks between the append path and the in-place update
        /// path in Verification and btnSave_Click.
        /// </summary>
        private bool _isAdd = false;//是否添加

        /// <summary>
        /// In edit mode the item is matched by reference against the list entries when saving, so
        /// it must be the same object that _sourceDataItemList holds.
        /// </summary>
        private WELRITEC.BaseModel.DataItems.DataItem _currentDataItem; //当前数据项 Add 模式下为NULL，

        /// <summary>
        /// New items are appended to this list and duplicates are checked against it; the list is
        /// passed back to the main control manager after each save.
        /// </summary>
        private WELRITEC.BaseModel.DataItems.DataItemList _sourceDataItemList;//数据项来源

        /// <summary>
        /// Returns the item given to the constructor; after an add it is unchanged, because the new
        /// item is only appended to the list.
        /// </summary>
        public WELRITEC.BaseModel.DataItems.DataItem CurrentDataItem { get { return _currentDataItem; } }

        /// <summary>
        /// Only builds the controls; mode, list and item keep their default values.
        /// </summary>
        public FrmDataItemOperator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores mode, source list and item for later use and labels the save button 添加 or 修改 to
        /// match the mode; title replaces the designer caption.
        /// </summary>
        public FrmDataItemOperator(bool isAdd,string title, WELRITEC.BaseModel.DataItems.DataItemList sourceDataItemList, WELRITEC.BaseModel.DataItems.DataItem dataItem)
        {
            InitializeComponent();
            _isAdd = isAdd;
            _currentDataItem = dataItem;
            _sourceDataItemList = sourceDataItemList;
            this.Text = title;
            if (isAdd)
                btnSave.Text = "添加";
            else
                btnSave.Text = "修改";
        }

        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            //初始化数据类型
            InitDataItemDataType();

            //初始化编辑类型
            InitDataItemEditType();

            //初始化数据项类型
            InitDataItemType();

            //如果不是新增，则需进行界面初始化
            if (!_isAdd)
            {
                // Edit mode copies each stored field into its control. The DataType and EditType
                // codes go through GetTypeStr so the drop-down lists can select the entry whose
                // shown label matches.
                txtBoxId.Text = _currentDataItem.DataItemId;
                txtBoxName.Text = _currentDataItem.DataItemName;
                // Selecting the data type here raises SelectedIndexChanged, which for 时间日期 fills
                // the format choices before cbFomatString.Text is set below.
                comBoxDataType.Text = GetTypeStr(_currentDataItem.DataType);
                comBoxEditType.Text = GetTypeStr(_currentDataItem.EditType);
                comBoxType.Text = _currentDataItem.DataItemType;
                // Flags are stored as the strings "true" or "false"; any other value, null
                // included, leaves the box unchecked.
                if (_currentDataItem.DataItemReadOnly == "true")
                    chBoxProperty.Checked = true;
                if (_currentDataItem.AllowDefault == "true")
                    chBoxAllowDefault.Checked = true;
                txtBoxDefault.Text = _currentDataItem.DefaultValue;
                txtBoxMaxLength.Text = _currentDataItem.MaxLength;
                txtBoxRemark.Text = _currentDataItem.DataItemRemark;
                txtBoxValue.Text = _currentDataItem.DataItemValue;
                txtBoxOption.Text = _currentDataItem.DataOptions;
                cbFomatString.Text = _currentDataItem.FormatString;
                txtBoxregularExpressions.Text = _currentDataItem.RegularExpressions;
                txtBoxOptionsCodes.Text = _currentDataItem.DataOptionsCodes;
                // A missing or empty IsVisible counts as visible; otherwise only "Y" checks the
                // box, matching the Y/N written on save.
                cbIsVisible.Checked =string.IsNullOrEmpty(_currentDataItem.IsVisible)||_currentDataItem.IsVisible=="Y";
            }
        }

        /// <summary>
        /// Each entry is a ListViewItem whose Text, shown via DisplayMember, is the Chinese label
        /// and whose second subitem holds a code. Saving reads the shown label and maps it with
        /// GetType rather than reading the subitem.
        /// </summary>
        private  void InitDataItemDataType()
        {
            ListViewItem listViewItem1 = new ListViewItem("字符串");
            listViewItem1.SubItems.Add("string");
            comBoxDataType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("整数");
            listViewItem1.SubItems.Add("int");
            comBoxDataType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("浮点数");
            listViewItem1.SubItems.Add("float");
            comBoxDataType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("时间日期");
            listViewItem1.SubItems.Add("dateTime");
            comBoxDataType.Items.Add(listViewItem1);
       }

        /// <summary>
        /// Same label and code layout as the data type list, for the four edit kinds.
        /// </summary>
        private  void InitDataItemEditType()
        {
            ListViewItem listViewItem1 = new ListViewItem("编辑");
            listViewItem1.SubItems.Add("edit");
            comBoxEditType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("下拉");
            listViewItem1.SubItems.Add("dropdownlist");
            comBoxEditType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("日历");
            listViewItem1.SubItems.Add("dateTimePicker");
            comBoxEditType.Items.Add(listViewItem1);

            listViewItem1 = new ListViewItem("多行文本");
            listViewItem1.SubItems.Add("stringArea");
            comBoxEditType.Items.Add(listViewItem1);
        }

        /// <summary>
        /// Offers one entry per item in the grouped list built from the main control's base data
        /// items, using DataItemType as both label and subitem. This box keeps the default editable
        /// style, so a type that is not listed can also be typed.
        /// </summary>
        private void InitDataItemType()
        {
            WELRITEC.BaseModel.DataItems.DataItemList dataItemList = FrmMainControl.FrmMainControlManager().GetBaseDataItems();
            List<WELRITEC.BaseModel.DataItems.DataItem> items = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(dataItemList);
            ListViewItem listViewItem1;
            foreach (WELRITEC.BaseModel.DataItems.DataItem item in items)
            {
                listViewItem1 = new ListViewItem(item.DataItemType);
                listViewItem1.SubItems.Add(item.DataItemType);
                comBoxType.Items.Add(listViewItem1);
            }
        }

        /// <summary>
        /// Maps a shown label to the stored code; for example 整数 gives "int". An unknown or empty
        /// label yields an empty string.
        /// </summary>
        private  string GetType(string typeStr)
        {
            switch (typeStr)
            {
                case "字符串": return "string";
                case "整数": return "int";
                case "浮点数": return "float";
                case "时间日期": return "datetime";

                case "下拉": return "dropdownlist";
                case "编辑": return "edit";
                case "日历": return "dateTimePicker";
                case "多行文本": return "stringArea";
                default: return "";
            }
        }

        /// <summary>
        /// Reverse of GetType, used when loading; an unknown code yields an empty string, which
        /// selects no entry.
        /// </summary>
        private string GetTypeStr(string type)
        {
            switch (type)
            {
                case "string": return "字符串";
                case "int": return "整数";
                case "float": return "浮点数";
                case "datetime": return "时间日期";

                case "dropdownlist": return "下拉";
                case "edit": return "编辑";
                case "dateTimePicker": return "日历";
                case "stringArea": return "多行文本";
                default: return "";
            }
        }

        /// <summary>
        /// Checks, in order, Id, name, data item type, data type and edit type, stopping with a
        /// message at the first failure. Ids and names are compared after trimming. In edit mode a
        /// duplicate is reported only when the value differs from the item's own, so keeping the
        /// old Id or name passes even though it is already in the list.
        /// </summary>
        public bool Verification()
        {
            if(string.IsNullOrEmpty(txtBoxId.Text.Trim()))
            {
                WELRITEC.BaseLibrary.FrmMessage.Show("数据项Id不能为空");
                txtBoxId.Focus();
                return false;
            }
            else
            {
                if (_isAdd)
                {
                    if (_sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == txtBoxId.Text.Trim()) >= 0)
                    {
                        WELRITEC.BaseLibrary.FrmMessage.Show("数据项Id已经存在");
                        txtBoxId.Focus();
                        txtBoxId.SelectAll();
                        return false;
                    }
                }
                else
                {
                    if (txtBoxId.Text.Trim() != _currentDataItem.DataItemId && _sourceDataItemList.ItemList.FindIndex(x => x.DataItemId == txtBoxId.Text.Trim()) >= 0)
                    {
                        WELRITEC.BaseLibrary.FrmMessage.Show("数据项Id已经存在");
                        txtBoxId.Focus();
                        txtBoxId.SelectAll();
                        return false;
                    }
                }

                if (string.IsNullOrEmpty(txtBoxName.Text.Trim()))
                {
                    WELRITEC.BaseLibrary.FrmMessage.Show("数据项名称不能为空");
                    txtBoxName.Focus();
                    return false;
                }
                else
                {
                    if (_isAdd)
                    {
                        if (_sourceDataItemList.ItemList.FindIndex(x => x.DataItemName == txtBoxName.Text.Trim()) >= 0)
                        {
                            WELRITEC.BaseLibrary.FrmMessage.Show("数据项名称已经存在");
                            txtBoxName.Focus();
                            txtBoxName.SelectAll();
                            return false;
                        }
                    }
                    else
                    {
                        if (txtBoxName.Text.Trim() != _currentDataItem.DataItemName && _sourceDataItemList.ItemList.FindIndex(x => x.DataItemName == txtBoxName.Text.Trim()) >= 0)
                        {
                            WELRITEC.BaseLibrary.FrmMessage.Show("数据项名称已经存在");
                            txtBoxName.Focus();
                            txtBoxName.SelectAll();
                            return false;
                        }
                    }

                    if (string.IsNullOrEmpty(comBoxType.Text.Trim()))
                    {
                        WELRITEC.BaseLibrary.FrmMessage.Show("数据项类型不能为空");
                        comBoxType.Focus();
                        return false;
                    }
                    else
                    {
                        // These last two failures show a message but don't move focus.
                        if (string.IsNullOrEmpty(comBoxDataType.Text.Trim()))
                        {
                            WELRITEC.BaseLibrary.FrmMessage.Show("数据类型不能为空");
                            return false;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(comBoxEditType.Text.Trim()))
                            {
                                WELRITEC.BaseLibrary.FrmMessage.Show("编辑类型不能为空");
                                return false;
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                // j counts the entries before the first one whose Id equals the raw, untrimmed
                // text, and reaches Count only when none matches. For example, with three items
                // and no match, j ends at 3 and the new item is appended.
                int j = 0;
                if (_isAdd) //如果是添加
                {
                    j = 0;
                    for (int i = 0; i < _sourceDataItemList.ItemList.Count; i++)
                    {
                        if (_sourceDataItemList.ItemList[i].DataItemId == txtBoxId.Text)
                        {
                            break;
                        }
                        else
                            j++;
                    }
                    if (j == _sourceDataItemList.ItemList.Count)
                    {
                        // New items are always marked non-system. Booleans are saved as lowercase
                        // "true" or "false" so that Load's string comparison recognises them.
                        WELRITEC.BaseModel.DataItems.DataItem dataitem = new WELRITEC.BaseModel.DataItems.DataItem();
                        dataitem.DataItemId = txtBoxId.Text;
                        dataitem.DataItemName = txtBoxName.Text;
                        dataitem.DataItemValue = txtBoxValue.Text;
                        dataitem.DataItemType = comBoxType.Text;

                        dataitem.DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        dataitem.DataItemSystem = "false";
                        dataitem.DataItemRemark = txtBoxRemark.Text;
                        dataitem.DataType = GetType(comBoxDataType.Text);
                        dataitem.EditType = GetType(comBoxEditType.Text);
                        dataitem.MaxLength = txtBoxMaxLength.Text;
                        dataitem.FormatString = cbFomatString.Text;
                        dataitem.DataOptions = txtBoxOption.Text;

                        dataitem.AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();
                        dataitem.DefaultValue = txtBoxDefault.Text;
                        dataitem.DataOptionsCodes = txtBoxOptionsCodes.Text;
                        dataitem.RegularExpressions = txtBoxregularExpressions.Text;
                        dataitem.IsVisible = cbIsVisible.Checked ? "Y" : "N";
                            
                        _sourceDataItemList.ItemList.Add(dataitem);
                        // Hands the whole list back to the main control manager once the new item
                        // is in it.
                        FrmMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                        j = 0;
                    }
                    DialogResult = DialogResult.OK;
                    this.Close();
                }

                j = 0;
                // Finds the edited item by reference, not by Id, because the Id itself may have
                // just been changed. Fields are overwritten in place, so any other holder of the
                // same object sees the new values.
                for (int  i = 0; i < _sourceDataItemList.ItemList.Count; i++)
                {
                    if (_sourceDataItemList.ItemList[i] == _currentDataItem)
                    {
                        _sourceDataItemList.ItemList[i].DataItemId = txtBoxId.Text;
                        _sourceDataItemList.ItemList[i].DataItemName = txtBoxName.Text;
                        _sourceDataItemList.ItemList[i].DataItemValue = txtBoxValue.Text;
                        _sourceDataItemList.ItemList[i].DataItemType = comBoxType.Text;
                        _sourceDataItemList.ItemList[i].DataType = GetType(comBoxDataType.Text);
                        _sourceDataItemList.ItemList[i].EditType = GetType(comBoxEditType.Text) ;
                        _sourceDataItemList.ItemList[i].DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        _sourceDataItemList.ItemList[i].AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();

                        _sourceDataItemList.ItemList[i].MaxLength = txtBoxMaxLength.Text;
                        _sourceDataItemList.ItemList[i].DataOptions = txtBoxOption.Text;
                        _sourceDataItemList.ItemList[i].DefaultValue = txtBoxDefault.Text; 
                        _sourceDataItemList.ItemList[i].FormatString = cbFomatString.Text;
                        _sourceDataItemList.ItemList[i].DataItemRemark = txtBoxRemark.Text;
                        _sourceDataItemList.ItemList[i].RegularExpressions = txtBoxregularExpressions.Text;
                        _sourceDataItemList.ItemList[i].DataOptionsCodes = txtBoxOptionsCodes.Text;
                        _sourceDataItemList.ItemList[i].IsVisible = cbIsVisible.Checked ? "Y" : "N";
                        FrmMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                        DialogResult = DialogResult.OK;
                        break;
                    }
                }
                this.Close();
            }
        }

        private void btnAbolish_Click(object sender, EventArgs e)
        {
            // Leaves the list untouched and reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void comBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the 时间日期 label offers preset date patterns; any other choice empties the list
            // of format choices.
            if (comBoxDataType.Text == "时间日期")
            {
                cbFomatString.Items.Add("yyyy年MM月");
                cbFomatString.Items.Add("yyyy年MM月dd日");
                cbFomatString.Items.Add("yyyy年MM月dd日 HH时mm分");
            }
            else
            {
                cbFomatString.Items.Clear();

            }
        }

        private void txtBoxId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // ASCII letters, digits and backspace pass straight through. Other keys are tested
                // against the character range below, and setting Handled to true drops the
                // keystroke.
                if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else
                {
                    //汉字验证
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^[一-龥\b]$");
                    // The pattern matches exactly one character in the range 一 to 龥, or a
                    // backspace, so a single Chinese character is accepted.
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
                // Any exception is logged and Handled keeps its default of false, so the key is
                // still typed.
                Comm.Library.LogHelper.WriteLog("对输入的数据项ID指进行限制的输入验证错误,异常:" + ex.Message, ex);
            }
        }

    }
}
