/*
 * Edits one data item in a modal dialog, either appending a new entry to a shared DataItemList or
 * rewriting an existing entry in place. The constructor records the mode, the list and the item.
 * On Load the three combo boxes are filled and, when editing, each control is populated from the
 * item. Stored type codes and the Chinese labels shown to the user are converted by GetType on
 * save and by GetTypeStr on load. Saving validates the required fields, changes the list, hands it
 * back through SetBaseDataItems and, on success, closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmDataItemOperator : Form
    {
        /// <summary>
        /// Chosen at construction: true appends a new item on save, false rewrites the matching
        /// entry of the list.
        /// </summary>
        private bool _isAdd;
        /// <summary>
        /// The item being edited; in edit mode its list entry has its fields overwritten in place
        /// when saving.
        /// </summary>
        private DataItem _currentDataItem;
        /// <summary>
        /// The caller's list itself, changed directly and then passed to SetBaseDataItems, so the
        /// caller's reference already holds the change when the dialog returns.
        /// </summary>
        private DataItemList _sourceDataItemList;

        /// <summary>
        /// Returns the item given to the constructor; a newly added item is placed only in the
        /// list, not here.
        /// </summary>
        public DataItem CurrentDataItem
        {
            get { return _currentDataItem; }
        }

        /// <summary>
        /// Leaves all three fields at their defaults: edit mode, with no list and no item.
        /// </summary>
        public FrmDataItemOperator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title becomes the window caption, and the save button is labelled for adding or
        /// modifying according to isAdd.
        /// </summary>
        public FrmDataItemOperator(bool isAdd, string title, DataItemList sourceDataItemList, DataItem dataItem)
        {
            InitializeComponent();

            _isAdd = isAdd;
            _currentDataItem = dataItem;
            _sourceDataItemList = sourceDataItemList;

            Text = title;

            if (isAdd)
                btnSave.Text = "添加";
            else
                btnSave.Text = "修改";
        }

        /// <summary>
        /// The three Init calls must run before the controls are filled, because assigning a combo
        /// box's Text selects the item with that text, which must already be present.
        /// </summary>
        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            InitDataItemDataType();
            InitDataItemEditType();
            InitDataItemType();

            if (_isAdd == false)
            {
                txtBoxId.Text = _currentDataItem.DataItemId;
                txtBoxName.Text = _currentDataItem.DataItemName;
                // Setting this raises comBoxDataType_SelectedIndexChanged, so for the date type
                // the format list is filled before cbFomatString.Text is assigned further down.
                comBoxDataType.Text = GetTypeStr(_currentDataItem.DataType);
                comBoxEditType.Text = GetTypeStr(_currentDataItem.EditType);
                comBoxType.Text = _currentDataItem.DataItemType;
                // Only the exact lowercase "true" checks these boxes, matching what btnSave_Click
                // writes; any other value leaves them unchecked.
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
                // A missing or empty flag counts as visible; only a value other than "Y", such as
                // "N", unchecks the box.
                cbIsVisible.Checked = string.IsNullOrEmpty(_currentDataItem.IsVisible) || _currentDataItem.IsVisible == "Y";
            }
        }

        /// <summary>
        /// Each entry is a ListViewItem whose Text is the shown label, picked up by DisplayMember
        /// "Text"; the added sub-item code is not read in this form, since saving converts the
        /// label with GetType instead.
        /// </summary>
        private void InitDataItemDataType()
        {
            var lvItem = new ListViewItem("字符串");
            lvItem.SubItems.Add("string");

            comBoxDataType.Items.Add(lvItem);

            lvItem = new ListViewItem("整数");
            lvItem.SubItems.Add("int");

            comBoxDataType.Items.Add(lvItem);

            lvItem = new ListViewItem("浮点数");
            lvItem.SubItems.Add("float");

            comBoxDataType.Items.Add(lvItem);

            lvItem = new ListViewItem("时间日期");
            lvItem.SubItems.Add("dateTime");

            comBoxDataType.Items.Add(lvItem);
        }

        /// <summary>
        /// Same pattern as the data types, filling the edit-type combo with four labelled entries.
        /// </summary>
        private void InitDataItemEditType()
        {
            var lvItem = new ListViewItem("编辑");
            lvItem.SubItems.Add("edit");

            comBoxEditType.Items.Add(lvItem);

            lvItem = new ListViewItem("下拉");
            lvItem.SubItems.Add("dropdownlist");

            comBoxEditType.Items.Add(lvItem);

            lvItem = new ListViewItem("日历");
            lvItem.SubItems.Add("dateTimePicker");

            comBoxEditType.Items.Add(lvItem);

            lvItem = new ListViewItem("多行文本");
            lvItem.SubItems.Add("stringArea");

            comBoxEditType.Items.Add(lvItem);
        }

        /// <summary>
        /// Offers one entry per item returned by CreateGroupDataItemList over the base data items,
        /// labelled with its DataItemType. The box is an editable drop-down, so a type not in the
        /// list can also be typed and is saved exactly as entered.
        /// </summary>
        private void InitDataItemType()
        {
            var dataItemList = FrmMainControl.FrmMainControlManager().GetBaseDataItems();
            var projectInfoDataItemList = FrmMainControl.FrmMainControlManager().CreateGroupDataItemList(dataItemList);

            foreach (var dataItem in projectInfoDataItemList)
            {
                var lvItem = new ListViewItem(dataItem.DataItemType);
                lvItem.SubItems.Add(dataItem.DataItemType);

                comBoxType.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Turns a displayed label back into the stored code; data-type and edit-type labels share
        /// one switch because no label belongs to both. Anything unrecognised yields an empty
        /// string: "字符串" gives "string", "abc" gives "".
        /// </summary>
        private string GetType(string typeStr)
        {
            switch (typeStr)
            {
                case "字符串":
                    return "string";

                case "整数":
                    return "int";

                case "浮点数":
                    return "float";

                case "时间日期":
                    return "datetime";

                case "下拉":
                    return "dropdownlist";

                case "编辑":
                    return "edit";

                case "日历":
                    return "dateTimePicker";

                case "多行文本":
                    return "stringArea";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of GetType, used when loading; a known code round-trips, e.g. "datetime" gives
        /// "时间日期" and GetType turns that back into "datetime". Unknown codes give an empty string.
        /// </summary>
        private string GetTypeStr(string type)
        {
            switch (type)
            {
                case "string":
                    return "字符串";

                case "int":
                    return "整数";

                case "float":
                    return "浮点数";

                case "datetime":
                    return "时间日期";

                case "dropdownlist":
                    return "下拉";

                case "edit":
                    return "编辑";

                case "dateTimePicker":
                    return "日历";

                case "stringArea":
                    return "多行文本";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Checks Id, name, item type, data type and edit type in that order, showing a message
        /// only for the first that is empty or whitespace and returning false. The values are
        /// trimmed only for this test; saving uses them untrimmed.
        /// </summary>
        public bool Verification()
        {
            if (string.IsNullOrEmpty(txtBoxId.Text.Trim()))
            {
                FrmMessage.Show("数据项Id不能为空", "提示", FrmMessageType.Info);
                return false;
            }
            if (string.IsNullOrEmpty(txtBoxName.Text.Trim()))
            {
                FrmMessage.Show("数据项名称不能为空", "提示", FrmMessageType.Info);
                return false;
            }
            if (string.IsNullOrEmpty(comBoxType.Text.Trim()))
            {
                FrmMessage.Show("数据项类型不能为空", "提示", FrmMessageType.Info);
                return false;
            }
            if (string.IsNullOrEmpty(comBoxDataType.Text.Trim()))
            {
                FrmMessage.Show("数据类型不能为空", "提示", FrmMessageType.Info);
                return false;
            }
            if (string.IsNullOrEmpty(comBoxEditType.Text.Trim()))
            {
                FrmMessage.Show("编辑类型不能为空", "提示", FrmMessageType.Info);
                return false;
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                int i;
                int j;

                if (_isAdd)
                {
                    // i counts the entries before the first one whose Id equals the typed Id
                    // exactly, so it reaches Count only when nothing matches. With three entries
                    // and a match at index 1, i stops at 1 and the Id is rejected; an empty list
                    // gives 0 == 0 and the item is added.
                    i = 0;
                    for (j = 0; j < _sourceDataItemList.ItemList.Count; j++)
                    {
                        if (_sourceDataItemList.ItemList[j].DataItemId == txtBoxId.Text)
                        {
                            break;
                        }
                        i++;
                    }
                    if (i == _sourceDataItemList.ItemList.Count)
                    {
                        var da = new DataItem();
                        da.DataItemId = txtBoxId.Text;
                        da.DataItemName = txtBoxName.Text;
                        da.DataItemValue = txtBoxValue.Text;
                        da.DataItemType = comBoxType.Text;
                        // bool.ToString gives "True" or "False"; lowering it yields "true" or
                        // "false", the exact form FrmDataItemOperator_Load compares against.
                        da.DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        // Items created in this dialog are always stored as non-system.
                        da.DataItemSystem = "false";
                        da.DataItemRemark = txtBoxRemark.Text;
                        da.DataType = GetType(comBoxDataType.Text);
                        da.EditType = GetType(comBoxEditType.Text);
                        da.MaxLength = txtBoxMaxLength.Text;
                        da.FormatString = cbFomatString.Text;
                        da.DataOptions = txtBoxOption.Text;
                        da.AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();
                        da.DefaultValue = txtBoxDefault.Text;
                        da.DataOptionsCodes = txtBoxOptionsCodes.Text;
                        da.RegularExpressions = txtBoxregularExpressions.Text;
                        // Visibility is stored as "Y" or "N", which Load reads back, treating an
                        // empty value as "Y".
                        da.IsVisible = cbIsVisible.Checked ? "Y" : "N";
                        _sourceDataItemList.ItemList.Add(da);
                        // The whole list, now including the new item, is handed back to the main
                        // control.
                        FrmMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);
                        i = 0;
                    }
                    else
                    {
                        FrmMessage.Show("数据项Id已存在", "提示", FrmMessageType.Info);
                        return;
                    }

                    DialogResult = DialogResult.OK;
                    Close();
                }

                // Finds the entry that is == to _currentDataItem and overwrites its fields from
                // the controls, so when it is the same instance the caller's object changes too.
                for (j = 0; j < _sourceDataItemList.ItemList.Count; j++)
                {
                    if (_sourceDataItemList.ItemList[j] == _currentDataItem)
                    {
                        _sourceDataItemList.ItemList[j].DataItemId = txtBoxId.Text;
                        _sourceDataItemList.ItemList[j].DataItemName = txtBoxName.Text;
                        _sourceDataItemList.ItemList[j].DataItemValue = txtBoxValue.Text;
                        _sourceDataItemList.ItemList[j].DataItemType = comBoxType.Text;
                        _sourceDataItemList.ItemList[j].DataType = GetType(comBoxDataType.Text);
                        _sourceDataItemList.ItemList[j].EditType = GetType(comBoxEditType.Text);
                        _sourceDataItemList.ItemList[j].DataItemReadOnly = chBoxProperty.Checked.ToString().ToLower();
                        _sourceDataItemList.ItemList[j].AllowDefault = chBoxAllowDefault.Checked.ToString().ToLower();
                        _sourceDataItemList.ItemList[j].MaxLength = txtBoxMaxLength.Text;
                        _sourceDataItemList.ItemList[j].DataOptions = txtBoxOption.Text;
                        _sourceDataItemList.ItemList[j].DefaultValue = txtBoxDefault.Text;
                        _sourceDataItemList.ItemList[j].FormatString = cbFomatString.Text;
                        _sourceDataItemList.ItemList[j].DataItemRemark = txtBoxRemark.Text;
                        _sourceDataItemList.ItemList[j].RegularExpressions =
                            txtBoxregularExpressions.Text;
                        _sourceDataItemList.ItemList[j].DataOptionsCodes =
                            txtBoxOptionsCodes.Text;
                        _sourceDataItemList.ItemList[j].IsVisible = cbIsVisible.Checked ? "Y" : "N";
                        FrmMainControl.FrmMainControlManager().SetBaseDataItems(_sourceDataItemList);

                        // OK is set only when a matching entry is found; otherwise the dialog
                        // closes below without it.
                        DialogResult = DialogResult.OK;
                        break;
                    }
                }
                Close();
            }
        }

        /// <summary>
        /// Closes with Cancel and leaves the list and the item untouched.
        /// </summary>
        private void btnAbolish_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Choosing the date type adds three date format patterns to the format box; any other type
        /// empties its list. The format box also accepts typed text, so these are only suggestions.
        /// </summary>
        private void comBoxDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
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
    }
}
