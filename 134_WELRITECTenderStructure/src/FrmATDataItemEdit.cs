/*
 * Dialog for adding or editing one attachment-table item (a ChapterItem) in a tender structure
 * list. The user picks a type from a combo box filled from an XML file plus a free-entry option,
 * enters a title, and chooses whether a bid response is needed. The constructor taking an index
 * sets up adding, while the one taking an item sets up editing by swapping the save button's
 * handler to btnModify_Click. On Load, InitDetailsType fills the combo box, then the current
 * item's type, title and response flag are shown. Adding appends a new item to the caller's list,
 * editing changes the passed item in place, and both set DialogResult.Yes on success.
 */
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Models;

namespace WELRITEC.TenderStructure
{

    public partial class FrmATDataItemEdit : FrmTemplate
    {
        /// <summary>
        /// Position for a new item, kept one above the index given to the add constructor; for
        /// example, index 4 is written to ChapterItem.Index as "5".
        /// </summary>
        private int _index;
        /// <summary>
        /// In edit mode this is the item being changed; after a successful add it holds the newly
        /// created item, so callers can read it once DialogResult is Yes.
        /// </summary>
        public ChapterItem _currentDataItem;
        /// <summary>
        /// This is the caller's own list: adding appends to it, and Verification checks titles
        /// against it.
        /// </summary>
        private List<ChapterItem> _sourceDataItemList;
        private bool _isModify = false;
        /// <summary>
        /// Relation types already used in the list, filled only in add mode so that those types are
        /// left out of the combo box.
        /// </summary>
        private List<string> _existATCodes = new List<string>();
        /// <summary>
        /// Data source of the combo box: the free-entry item first, then one entry for each unused
        /// row of the XML file.
        /// </summary>
        List<KeyValuePairItem> ATTypeList = new List<KeyValuePairItem>();

        public FrmATDataItemEdit(ChapterItem chapterItem,List<ChapterItem> tenderStructList)
        {
            InitializeComponent();
            _isModify = true;
            _sourceDataItemList = tenderStructList;
            _currentDataItem = chapterItem;
            // Edit mode reuses the save button, so its add handler is replaced by btnModify_Click.
            btnSave.Click -= btnSave_Click;
            btnSave.Click += new EventHandler(this.btnModify_Click);
            this.Text = "修改投标文档结构项";
            btnSave.Text = "修改";
            // Detached so that binding the data source during Load does not overwrite the item's
            // title; Load attaches it again at the end.
            cbxDetailsType.SelectedIndexChanged -= cbxDetailsType_SelectedIndexChanged;
        }
        

        public FrmATDataItemEdit(int index, List<ChapterItem> tenderStructList)
        {
            InitializeComponent();
            txtTitle.Focus();
            _index = index+1;
            _sourceDataItemList = tenderStructList;
        }

        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            btnSave.BackColor = GlobalColors.NaviActiveBackColor;
            InitDetailsType();
            InitDataItemDataType();
            cbxDetailsType.SelectedIndexChanged -= cbxDetailsType_SelectedIndexChanged;
            // An item made with the free-entry type stores a GUID that the freshly built list
            // cannot contain, so SelectedValue comes back empty and the first entry is chosen.
            if (_currentDataItem != null && !string.IsNullOrEmpty(_currentDataItem.RelChapterType))
            {
                cbxDetailsType.SelectedValue = _currentDataItem.RelChapterType;
                if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                {
                    cbxDetailsType.SelectedIndex = 0;
                }
            }
            txtTitle.Focus();
            
            if(_currentDataItem != null)
            {
                // Set after the type selection, while the handler is detached, so the stored title
                // is kept rather than replaced by the type name.
                txtTitle.Text = _currentDataItem.Title;
                if(_currentDataItem.IsNeedResponseCheck)
                {
                    rbNeedResponse.Checked = true;
                }
                else
                {
                    rbNotNeedResponse.Checked = true;
                }
            }
            // From here on, picking a type rewrites the title in both modes.
            cbxDetailsType.SelectedIndexChanged += cbxDetailsType_SelectedIndexChanged;
        }


        private void InitDataItemDataType()
        {
            try
            {
                if (_currentDataItem != null && !string.IsNullOrEmpty(_currentDataItem.RelChapterType))
                {
                    cbxDetailsType.SelectedValue = _currentDataItem.RelChapterType;
                    if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                    {
                        // Falls back to the last entry; Load repeats this selection right
                        // afterwards and falls back to index 0 instead, which is the choice that
                        // remains.
                        cbxDetailsType.SelectedIndex = ((List<KeyValuePairItem>)cbxDetailsType.DataSource).Count - 1;
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        private void InitDetailsType()
        {
            try
            {
                //重复的排除掉
                if (!_isModify)
                {
                    // In edit mode nothing is excluded, so the item's own type stays selectable.
                    if(_sourceDataItemList != null && _sourceDataItemList.Count>0)
                    {
                        foreach(var item in _sourceDataItemList)
                        {
                            _existATCodes.Add(item.RelChapterType);
                        }
                    }
                }



                using (DataSet ds = dsDetailsType = new DataSet())
                {
                    dsDetailsType.Clear();
                    // The free-entry option gets a fresh GUID as its value on each load, so every
                    // item created with it has its own relation type that never equals a code from
                    // the XML file.
                    var item1 = new KeyValuePairItem() { Value = Guid.NewGuid().ToString("N"), Key = "投标人填写项" };
                    ATTypeList.Add(item1);
                    string path = Path.Combine(Consts.TenderStructResPath, "AttchmentTableType.xml");
                    // If the file is missing, the DataSet has no table, Tables[0] throws, and the
                    // catch logs it before the combo box gets a data source, leaving the box
                    // empty.
                    if (File.Exists(path))
                    {
                        dsDetailsType.ReadXml(path);
                    }
                    // Rows need "code" and "name" columns; code becomes the value and name the
                    // displayed text.
                    foreach (DataRowView dr in dsDetailsType.Tables[0].DefaultView)
                    {
                        if (!_existATCodes.Contains(dr["code"].ToString()))
                        {
                            KeyValuePairItem item = new KeyValuePairItem() { Value = dr["code"].ToString(), Key = dr["name"].ToString() };
                            ATTypeList.Add(item);
                        }
                    }
                }
                
                // Setting the data source selects the first entry; in add mode the handler is
                // still attached at this point, so the title is cleared.
                cbxDetailsType.DataSource = ATTypeList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
                
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// Used by the add path only: it requires a non-blank title that no item in the list
        /// already has (exact match after trimming the input) and a non-empty type.
        /// </summary>
        public bool Verification()
        {

            //数据校验
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                FrmMessage.Show("标题不能为空");
                txtTitle.Focus();
                txtTitle.SelectAll();
                return false;
            }
            else
            {
                string title = txtTitle.Text.Trim();
                if (_sourceDataItemList.Count > 0)
                {
                    if (_sourceDataItemList.Find(x => x.Title == title) != null)
                    {
                        FrmMessage.Show("标题名称已经存在，请重新录入");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return false;
                    }
                }


                
                // An empty combo box fails here, so btnSave_Click never casts a null SelectedItem.
                if (string.IsNullOrEmpty(cbxDetailsType.Text.Trim()))
                {
                    FrmMessage.Show("投标文档类型不能为空", "提示", FrmMessageType.OK);
                    
                    return false;
                }
                return true;

            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                // New items are level 3, type "02", editable and fill-required, with no sub items
                // and no file attached.
                _currentDataItem = new ChapterItem()
                {
                    CanEditor = "Y",
                    ChapterType = "02",
                    RelChapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value,//关联类型
                    id = Guid.NewGuid().ToString("N"),
                    Index = Convert.ToString(_index),
                    IsNeedResponseCheck = rbNeedResponse.Checked,
                    IsNeedFill = true,
                    Level = "3",
                    Name = txtTitle.Text.Trim(),
                    TenderSection = "附表附图",
                    Title = txtTitle.Text.Trim(),
                    SubItemList = null,
                    Remarks = string.Empty,
                    fileName = string.Empty,
                    FilePath = string.Empty

                };
                // Appends to the caller's list before closing, so the list has already changed by
                // the time the caller sees DialogResult.Yes.
                _sourceDataItemList.Add(_currentDataItem);

                DialogResult = DialogResult.Yes;
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                string parentId = string.Empty;
                //父级的id
                ChapterItem item = _currentDataItem;
                if (item != null)
                {
                    parentId = item.id;
                }
                else
                {
                    FrmMessage.ShowModal("保存失败");
                    return;
                }

                //先判断修改后的内容是否已经存在了
                //验证指标名称
                string chapterType = "01";
                // A null SubItemList, as set by btnSave_Click for new items, throws here and ends
                // in the catch below.
                var subItemListNew = item.SubItemList;
                // Only sub items of type "01" are compared. A match is rejected unless the title
                // is unchanged and the edited item is itself type "01"; for example, an unchanged
                // title "A" on a "02" item is still blocked by a sub item "A" of type "01".
                if (subItemListNew.FindIndex(x => x.Title == txtTitle.Text.Trim() && x.ChapterType == chapterType) >= 0)//修改名字相同但类型不同是允许的
                {
                    //本身不需要做判断
                    if (txtTitle.Text.Trim() != _currentDataItem.Title || chapterType != _currentDataItem.ChapterType)
                    {
                        FrmMessage.Show("标题名称已存在");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return;
                    }
                }


                //修改存在的
                _currentDataItem.Title = txtTitle.Text.Trim();
                _currentDataItem.Name = txtTitle.Text.Trim();
                _currentDataItem.RelChapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value;//关联类型
                _currentDataItem.IsNeedResponseCheck = rbNeedResponse.Checked;
                // This default comes after the check above, so an item with an empty type and a
                // matching sub item is already rejected there, since "01" differs from the empty
                // string.
                _currentDataItem.ChapterType = string.IsNullOrEmpty(_currentDataItem.ChapterType) ? "01" : _currentDataItem.ChapterType;

                bool isNeedParentItem = true;//是否投标响应,如果子项点击为否的时候，父级要设置为不需要投标响应，如果有一项为否的时候则需要注意
                foreach (var tender in item.SubItemList)
                {
                    if (tender.IsNeedResponseCheck == false)
                    {
                        isNeedParentItem = false;
                    }
                }
                // Any sub item with false gives false, otherwise true. item is the same object as
                // _currentDataItem, so this replaces the value set from rbNeedResponse. With no
                // sub items the value set from rbNeedResponse is kept.
                if (item.SubItemList.Count > 0)
                {
                    item.IsNeedResponseCheck = isNeedParentItem;
                }

                DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Any failure closes the dialog with No.
                DialogResult = DialogResult.No;
            }
        }
        
        private void btnAbolish_Click(object sender, EventArgs e)
        {
            // Nothing has been written to the item or the list on this path.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 文档类型
        /// </summary>
        public DataSet dsDetailsType{get;set;}

        /// <summary>
        /// 修改信息
        /// 标题名称跟随着
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxDetailsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The free-entry item is recognised by its display text because its value is a new
            // GUID on each load; every other type copies its name into the title.
            if (((KeyValuePairItem)cbxDetailsType.SelectedItem).Key != "投标人填写项")
            {
                txtTitle.Text = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Key;
            }
            else
            {
                txtTitle.Text = string.Empty;
            }
            
        }

    }
}
