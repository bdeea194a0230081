/*
 * Adds or edits one qualification item in a tender structure list, choosing its type from the
 * entries read from an XML resource file. The index constructor runs the add path: Load fills the
 * type combo, hiding any type code already used by the items passed in, and btnSave_Click
 * validates the input, copies the type's template file into the edit folder and appends a new
 * ChapterItem to the caller's list. The other constructor edits the given item in place: it
 * rewires the save button to btnModify_Click and disables the type panel. Load sets the combo and
 * title with the type handler detached so that loading does not overwrite the title. Either path
 * reports success by setting DialogResult to Yes, and the caller can then read _currentDataItem.
 */
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Models;

namespace WELRITEC.TenderStructure
{
    public partial class FrmHonorDataItemEdit : FrmTemplate
    {
        #region variables
        //序号
        int _index;

        //是否修改
        private bool _isModify = false;

        //当前节点
        public ChapterItem _currentDataItem;

        //节点列表
        List<ChapterItem> _sourceDataItemList;
        /// <summary>
        /// Items already in the document; in add mode their RelChapterType codes go into
        /// _existEQCodes so each type code is offered only while unused.
        /// </summary>
        List<ChapterItem> _existedEQIemList;
        private List<string> _existEQCodes = new List<string>();

        /// <summary>
        /// Combo data source. Key holds the display text, taken from the XML "value" column, and
        /// Value holds the type code, taken from the "key" column.
        /// </summary>
        List<KeyValuePairItem> EQTypeList = new List<KeyValuePairItem>();

        /// <summary>
        /// Maps type code to template file name. It only holds codes offered in the combo, which is
        /// the set the add path looks up.
        /// </summary>
        private Dictionary<string, string> _dicTypeTemplate = new Dictionary<string, string>();
        #endregion

        #region 修改
        /// <summary>
        /// Edit mode: the item is changed in place, and the list and index are used only for
        /// duplicate-title checks.
        /// </summary>
        public FrmHonorDataItemEdit(ChapterItem chapterItem, List<ChapterItem> tenderStructList, List<ChapterItem> allExistEQList)
        {
            InitializeComponent();
            _isModify = true;
            this._sourceDataItemList = tenderStructList;
            this._existedEQIemList = allExistEQList;
            this._currentDataItem = chapterItem;

            // The designer wired btnSave_Click. Removing it first means a click runs only the edit
            // path and never appends a second item.
            this.btnSave.Click -= new System.EventHandler(this.btnSave_Click);
            this.btnSave.Click += new System.EventHandler(this.btnModify_Click);
            this.panelEx4.Enabled = false;
            this.Text = "修改投标文档结构项";
            btnSave.Text = "修改";

            this.cbxDetailsType.SelectedIndexChanged -= new System.EventHandler(this.cbxDetailsType_SelectedIndexChanged);
        }
        #endregion

        #region 新增
        /// <summary>
        /// Add mode: the new item's Index is one past the given index, e.g. 4 gives "5". _isModify
        /// stays false, so used types are filtered out of the combo.
        /// </summary>
        public FrmHonorDataItemEdit(int index, List<ChapterItem> tenderStructList, List<ChapterItem> allExistEQList)
        {
            InitializeComponent();

            this.txtTitle.Focus();
            _index = index + 1;

            this._sourceDataItemList = tenderStructList;
            this._existedEQIemList = allExistEQList;
        }
        #endregion
        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            #region set default value
            btnSave.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
            btnSave.ForeColor = WELRITEC.BaseLibrary.Colors.SKIN_FOREGROUND;
            btnAbolish.BackColor = WELRITEC.BaseLibrary.Colors.CancelBackColor;
            btnAbolish.ForeColor = WELRITEC.BaseLibrary.Colors.CancelForeColor;
            #endregion 

            // The combo must be bound before any SelectedValue is assigned, because the value is
            // matched against the bound list.
            InitDetailsType();

            InitDataItemDataType();
            // Detached so the programmatic selections below do not replace the title with the
            // type's display text; it is reattached at the end, after the title has been loaded.
            this.cbxDetailsType.SelectedIndexChanged -= new System.EventHandler(this.cbxDetailsType_SelectedIndexChanged);
            if (_currentDataItem != null)
            {
                if (!string.IsNullOrEmpty(_currentDataItem.RelChapterType))
                {
                    this.cbxDetailsType.SelectedValue = _currentDataItem.RelChapterType;
                    // If the stored code is not among the entries, the first entry is used
                    // instead.
                    if (string.IsNullOrEmpty((string)this.cbxDetailsType.SelectedValue))
                    {
                        this.cbxDetailsType.SelectedIndex = 0;
                    }
                }
            }
            txtTitle.Focus();
            if (_currentDataItem != null)
            {
                txtTitle.Text = _currentDataItem.Title;
                if (_currentDataItem.IsNeedResponseCheck)
                {
                    rbNeedResponse.Checked = true;
                }
                else
                {
                    rbNotNeedResponse.Checked = true;
                }
            }
            this.cbxDetailsType.SelectedIndexChanged += new System.EventHandler(this.cbxDetailsType_SelectedIndexChanged);
        }
        /// <summary>
        /// Selects the edited item's type. If the stored code yields no selected value, the last
        /// entry is used. A null DataSource makes the cast throw, and the error is only logged.
        /// </summary>
        private void InitDataItemDataType()
        {
            try
            {
                if (_currentDataItem != null)
                {
                    if (!string.IsNullOrEmpty(_currentDataItem.RelChapterType))
                    {
                        this.cbxDetailsType.SelectedValue = _currentDataItem.RelChapterType;

                        if (string.IsNullOrEmpty((string)this.cbxDetailsType.SelectedValue))
                        {
                            this.cbxDetailsType.SelectedIndex = ((List<KeyValuePairItem>)cbxDetailsType.DataSource).Count - 1;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Comm.Library.LogHelper.WriteLog(e.Message);
            }
        }
        /// <summary>
        /// 初始化评审明细方式
        /// </summary>
        private void InitDetailsType()
        {
            // Reads rows with key, value and templateFileName columns. A missing file leaves no
            // table, so Tables[0] throws; a duplicate key makes Dictionary.Add throw. In both
            // cases the error is logged and the binding at the end is skipped, which leaves the
            // combo empty.
            try
            {
                if (!this._isModify)
                {
                    if (this._existedEQIemList != null && this._existedEQIemList.Count > 0)
                    {
                        foreach (ChapterItem item in this._existedEQIemList)
                        {
                            this._existEQCodes.Add(item.RelChapterType);
                        }
                    }
                }
                _dicTypeTemplate = new Dictionary<string, string>();

                // The dsDetailsType property is set to this same DataSet, which the using block
                // disposes on exit.
                using (DataSet ds = dsDetailsType = new DataSet())
                {
                    ds.Clear();
                    string path = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification_honor.xml");
                    if (File.Exists(path))
                    {
                        ds.ReadXml(path);
                    }
                    foreach (DataRowView dr in ds.Tables[0].DefaultView)
                    {
                        // Skipping used codes also keeps them out of _dicTypeTemplate, so the add
                        // path can only look up codes that are present.
                        if (!this._existEQCodes.Contains(dr["key"].ToString()))
                        {
                            KeyValuePairItem kv = new KeyValuePairItem
                            {
                                Value = dr["key"].ToString(),
                                Key = dr["value"].ToString()
                            };
                            _dicTypeTemplate.Add(dr["key"].ToString(), dr["templateFileName"].ToString());
                            EQTypeList.Add(kv);
                        }
                    }
                }
                // DisplayMember and ValueMember are set here to override the designer's "Text",
                // matching the swapped Key/Value fields.
                this.cbxDetailsType.DataSource = EQTypeList;
                this.cbxDetailsType.DisplayMember = "Key";
                this.cbxDetailsType.ValueMember = "Value";
            }
            catch (Exception e)
            {
                Comm.Library.LogHelper.WriteLog(e.Message);
            }
        }
        public DataSet dsDetailsType { get; set; }
        #region 验证输入信息
        /// <summary>
        /// 验证输入信息
        /// </summary>
        /// <returns></returns>
        public bool Verification()
        {
            #region 章节名称

            // Title must be non-empty after trimming and must not equal, case-sensitively, the
            // Title of any item in _sourceDataItemList. Only the add path calls this method.
            if (string.IsNullOrEmpty(txtTitle.Text.Trim()))
            {
                FrmMessage.Show("标题不能为空", "提示", FrmMessageType.OK);
                txtTitle.Focus();
                txtTitle.SelectAll();
                return false;
            }
            string title = this.txtTitle.Text.Trim();//大标题
            if (_sourceDataItemList.Count > 0)
            {
                if (_sourceDataItemList.Find(x => x.Title == title) != null)
                {
                    FrmMessage.Show("标题名称已经存在，请重新录入", "提示", FrmMessageType.OK);
                    txtTitle.Focus();
                    txtTitle.SelectAll();
                    return false;
                }
            }

            #endregion
            #region 评审明细类别
            // With DropDownList style the Text is empty when nothing is selected, e.g. when every
            // type is already in use.
            if (string.IsNullOrEmpty(this.cbxDetailsType.Text.Trim()))
            {
                FrmMessage.Show("企业资质类型不能为空", "提示", FrmMessageType.OK);
                return false;

            }
            #endregion
            return true;
        }
        #endregion

        #region 确认
        /// <summary>
        /// 确认
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.Verification())
            {
                int level = 3;
                // The type code is used as the lookup key for the template file name.
                string key = ((KeyValuePairItem)this.cbxDetailsType.SelectedItem).Value;
                //拷贝文件到章节资料中
                if (!Directory.Exists(Path.Combine(Consts.EditPath, "Chapters\\资信证明文件")))
                {
                    Directory.CreateDirectory(Path.Combine(Consts.EditPath, "Chapters\\资信证明文件"));
                }
                // The item stores the path relative to EditPath. The copy overwrites any existing
                // file, and a missing template only shows a warning; the item is still created and
                // added.
                string filePath = @"Chapters\资信证明文件\" + this._dicTypeTemplate[key];
                string copyToPath = Path.Combine(Consts.EditPath, @"Chapters\资信证明文件\" + this._dicTypeTemplate[key]);
                string copyFromPath = Path.Combine(Consts.TenderStructZXTemplatePath, this._dicTypeTemplate[key]);
                if (File.Exists(copyFromPath))
                {
                    File.Copy(copyFromPath, copyToPath, true);
                }
                else
                {
                    MessageBox.Show(copyFromPath + "不存在");
                }
                // Name and Title both take the trimmed title text. The id is a GUID in "N" format,
                // i.e. 32 hex digits with no hyphens.
                _currentDataItem = new ChapterItem
                {
                    CanEditor = "Y",
                    ChapterType = "01",
                    RelChapterType = key,
                    id = System.Guid.NewGuid().ToString("N"),
                    Index = this._index.ToString(),
                    IsNeedResponseCheck = this.rbNeedResponse.Checked,
                    IsNeedFill = true,
                    Level = level.ToString(),
                    Name = this.txtTitle.Text.Trim(),
                    TenderSection = "商务标".ToString(),
                    Title = this.txtTitle.Text.Trim(),
                    SubItemList = null,
                    Remarks = string.Empty,
                    fileName = this._dicTypeTemplate[key],
                    FilePath = filePath
                };

                string chapterType = "01";
                ChapterTypesEnum CheckChapter = (ChapterTypesEnum)System.Enum.Parse(typeof(ChapterTypesEnum), chapterType, false);


                // The new item is appended to the caller's list itself, so the caller sees it
                // after the dialog closes with Yes.
                _sourceDataItemList.Add(_currentDataItem);
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Any exception, including one from a missing template or XML row, is logged and turns
            // the result into No.
            try
            {
                string id = string.Empty;
                ChapterItem parentNode = _currentDataItem;
                if (parentNode != null)
                {
                    id = parentNode.id;
                }
                else
                {
                    FrmMessage.ShowModal("保存失败");
                    return;
                }
                string chapterType = "01";
                // Sibling items in the structure list are compared as well.
                if ((parentNode.SubItemList.FindIndex(x => (x.Title == this.txtTitle.Text.Trim() && x.ChapterType == chapterType)) >= 0)
                    || _sourceDataItemList.FindIndex(x => (x != _currentDataItem && x.Title == this.txtTitle.Text.Trim() && x.ChapterType == chapterType)) >= 0)
                {
                    // The clash is rejected only if the title or chapter type actually changed.
                    // For example, saving "A" unchanged passes even when another item is also
                    // titled "A".
                    if (this.txtTitle.Text.Trim() != _currentDataItem.Title
                        || chapterType != _currentDataItem.ChapterType)
                    {
                        FrmMessage.Show("标题名称已存在");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return;
                    }
                }

                #region 编辑节点

                //记录原章节文件
                string oldFilePath = _currentDataItem.FilePath;

                //拷贝文件到章节资料中
                DataSet ds = new DataSet();
                // Builds a full code-to-template map from the XML with no filtering; a duplicate
                // key throws into the catch.
                string path = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification_honor.xml");
                if (File.Exists(path))
                {
                    ds.ReadXml(path);
                }
                Dictionary<string, string> dicTypeTemplate = new Dictionary<string, string>();

                foreach (DataRowView dr in ds.Tables[0].DefaultView)
                {
                    dicTypeTemplate.Add(dr["key"].ToString(), dr["templateFileName"].ToString());
                }

                _currentDataItem.Title = this.txtTitle.Text.Trim();
                _currentDataItem.Name = this.txtTitle.Text.Trim();
                _currentDataItem.RelChapterType = ((KeyValuePairItem)this.cbxDetailsType.SelectedItem).Value;
                _currentDataItem.IsNeedResponseCheck = this.rbNeedResponse.Checked;
                _currentDataItem.ChapterType = "01";
                // The file path is derived from the type code. For example, a code mapped to
                // "a.docx" gives "Chapters\资信证明文件\a.docx".
                _currentDataItem.FilePath = @"Chapters\资信证明文件\" + dicTypeTemplate[_currentDataItem.RelChapterType];

                // The source folder is under the application startup root. File.Copy throws if the
                // template is absent, and the catch returns No. A file already there is kept.
                if (!File.Exists(Path.Combine(Consts.EditPath, _currentDataItem.FilePath)))
                {
                    // If the template file is absent, File.Copy throws, and the catch returns No
                    // before the old file is deleted.
                    string templatePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), "Template\\TenderDocument\\资质证明文件模板\\\\" + dicTypeTemplate[_currentDataItem.RelChapterType]);
                    File.Copy(templatePath, Path.Combine(Consts.EditPath, _currentDataItem.FilePath), true);
                }

                //删掉原章节文件
                if (!string.Equals(oldFilePath, _currentDataItem.FilePath, StringComparison.OrdinalIgnoreCase)
                    && File.Exists(Path.Combine(Consts.EditPath, oldFilePath)))
                {
                    File.Delete(Path.Combine(Consts.EditPath, oldFilePath));
                }

                //所有子项均需响应时，父项才为必须响应项
                bool isAllNeedResponse = true;
                // parentNode is the edited item itself. When it has children, this AND over their
                // flags replaces the value set from the radio button. For example, children true
                // and false give false; with no children the radio value stands.
                foreach (ChapterItem item in parentNode.SubItemList)
                {
                    if (!item.IsNeedResponseCheck)
                    {
                        isAllNeedResponse = false;
                    }
                }
                if (parentNode.SubItemList.Count > 0)
                {
                    parentNode.IsNeedResponseCheck = isAllNeedResponse;
                }


                DialogResult = System.Windows.Forms.DialogResult.Yes;

                #endregion
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
        }


        #endregion

        #region  取消
        /// <summary>
        /// 取消
        /// </summary>
        private void btnAbolish_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell an abandoned edit apart from Yes and No.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Fills the title with the chosen type's display text, except for the "投标人填写项" entry,
        /// which clears it so the user types a title.
        /// </summary>
        private void cbxDetailsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((KeyValuePairItem)this.cbxDetailsType.SelectedItem).Key != "投标人填写项")
            {
                this.txtTitle.Text = ((KeyValuePairItem)this.cbxDetailsType.SelectedItem).Key;
            }
            else
            {
                this.txtTitle.Text = string.Empty;
            }
        }
    }
}
