/*
 * Lets the user add an entry to, or edit an entry of, a tender-document structure kept in a
 * caller-owned list of top-level ChapterItem sections. The three-argument constructor opens the
 * dialog in add mode. The two-argument one opens it in edit mode and routes the confirm button to
 * btnModify_Click instead of btnSave_Click. On Load, InitDetailsType builds the business,
 * technology and price type lists from XML before InitDataItemDataType binds the section combo.
 * That combo's change handler binds the detail combo to the matching list. Add mode appends a new
 * item into the shared list and edit mode changes the passed item in place; both end with
 * DialogResult.Yes.
 */
using WELRITEC.FrmMessageBox;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.TenderStructure.Common;
using WELRITEC.TenderStructure.Enums;
using WELRITEC.TenderStructure.Model;
using WELRITEC.TenderStructure.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure
{
    /// <summary>
    /// 投标结构标项操作
    /// </summary>
    public class FrmDataItemOperator : FrmTemplate
    {
        /// <summary>
        /// Holds the caller's index plus one and becomes the new item's Index as a string; for
        /// example, an index of 3 is stored as 4 and saved as "4".
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Set only by the edit constructor. It makes InitDetailsType skip collecting used codes
        /// and makes Load lock both combos.
        /// </summary>
        private bool _isModify = false;
        /// <summary>
        /// In edit mode this is the item being changed in place. In add mode it is null until
        /// btnSave_Click replaces it with the newly built item. It is public so the caller can read
        /// the result after the dialog closes.
        /// </summary>
        public ChapterItem _currentDataItem = null;
        /// <summary>
        /// This is the caller's own list, kept by reference. New items are added into the
        /// SubItemList of its entries, so the caller sees the change without copying anything back.
        /// Verification reads Count on it, so it must not be null when the user confirms.
        /// </summary>
        private List<ChapterItem> _sourceDataItemList = null;
        /// <summary>
        /// Only its ChapterType is read, to preselect a section in cbxType in add mode.
        /// </summary>
        private ChapterItem _addItem = null;

        //已存在的章节类型集合
        List<string> _existBusinessCodes = new List<string>();
        /// <summary>
        /// Filled only in add mode by InitDetailsType. A code in any of these three lists is left
        /// out of the matching detail list unless its XML row is marked multi.
        /// </summary>
        List<string> _existTechnologyCodes = new List<string>();
        List<string> _existPriceCodes = new List<string>();

        private PanelEx pnlExBody;
        public TextBox txtTitle;
        /// <summary>
        /// Its items carry two-digit section codes ("01", "02", and "03" unless prequalification).
        /// Changing it rebinds cbxDetailsType through cbxType_SelectedIndexChanged.
        /// </summary>
        public ComboBox cbxType;
        private PanelEx panel1;
        public Button btnAbolish;
        public Button btnSave;
        private PanelEx panelEx3;
        private PanelEx pnlType;
        private PanelEx pnlTenderStructType;
        private Label label1;
        private PanelEx pnlSubjectPriceType;
        private Label label3;
        private Panel panel4;
        private PanelEx pnlDSOFile;
        private RadioButton rbNotNeedResponse;
        /// <summary>
        /// Checked by default in InitializeComponent; its state becomes IsNeedResponseCheck on save
        /// and on edit.
        /// </summary>
        private RadioButton rbNeedResponse;
        private Label label2;
        private Panel panel3;
        private Panel panel6;
        private PanelEx panelEx4;
        private PanelEx panelEx5;
        /// <summary>
        /// Bound to one of the section lists by cbxType_SelectedIndexChanged; the Value of its
        /// selected item becomes RelChapterType.
        /// </summary>
        public ComboBox cbxDetailsType;
        private Panel panel2;
        private Label label4;
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="index"></param>
        public FrmDataItemOperator(int index, List<ChapterItem> tenderStructList, ChapterItem addChapterItem)
        {
            // This must run first: it creates the controls and wires btnSave.Click to
            // btnSave_Click, Load and both combo change handlers.
            InitializeComponent();
            _addItem = addChapterItem;
            txtTitle.Focus();
            // Example: the caller passes 0 and the new item is saved with Index "1".
            _index = index + 1;
            _sourceDataItemList = tenderStructList;
        }

        /// <summary>
        /// 修改编辑投标结构文档结构
        /// </summary>
        /// <param name="chapterItem"></param>
        /// <param name="tenderStructList"></param>
        public FrmDataItemOperator(ChapterItem chapterItem, List<ChapterItem> tenderStructList)
        {
            InitializeComponent();
            _isModify = true;
            _sourceDataItemList = tenderStructList;
            // The edited object itself is kept, not a copy, so btnModify_Click writes straight
            // into the caller's tree.
            _currentDataItem = chapterItem;
            //事件修改
            btnSave.Click -= btnSave_Click;
            // Swapping the handler means the same button edits the passed item instead of building
            // a new one. Removing the old handler first keeps both from running on one click.
            btnSave.Click += btnModify_Click;

            //界面修改
            this.Text = "修改投标文档结构项";
            btnSave.Text = "修改";
            // The section cannot change while editing; Load also disables the detail combo, so
            // both keep the values Load selects.
            cbxType.Enabled = false;
            // Hides the border drawn around the section combo, since the combo is locked in edit
            // mode.
            pnlType.BorderRenderStyle.LineWidth = 0;
            pnlType.BorderRenderStyle.ShowBottomLine = false;
            pnlType.BorderRenderStyle.ShowLeftLine = false;
            pnlType.BorderRenderStyle.ShowRightLine = false;
            pnlType.BorderRenderStyle.ShowTopLine = false;

            //事件变化
            cbxDetailsType.SelectedIndexChanged -= cbxDetailsType_SelectedIndexChanged;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            // These skin colors replace the colors set in InitializeComponent.
            btnSave.BackColor = Colors.SKIN_BG;
            btnSave.ForeColor = Colors.SKIN_FOREGROUND;

            btnAbolish.BackColor = Colors.CancelBackColor;
            btnAbolish.ForeColor = Colors.CancelForeColor;

            // The combos are still read by btnModify_Click, so their values must come from Load's
            // preselection.
            if (_isModify)
            {
                cbxType.Enabled = false;
                cbxDetailsType.Enabled = false;
                
            }

            // Order matters here. InitDataItemDataType binds cbxType, whose change handler binds
            // cbxDetailsType to the lists that InitDetailsType fills. Reversing the two calls
            // would bind empty lists. In add mode the detail handler is still attached at this
            // point, so the binding also fills txtTitle with the first detail name.
            InitDetailsType();
            InitDataItemDataType();

            cbxDetailsType.SelectedIndexChanged -= cbxDetailsType_SelectedIndexChanged;
            // In add mode _currentDataItem is null, so this block and the one below are skipped
            // and the defaults stay.
            if (_currentDataItem != null && !string.IsNullOrEmpty(_currentDataItem.RelChapterType))
            {
                string chatperType = _currentDataItem.RelChapterType;

                //判断当前节点的类型是否为“OtherTenderFile”开头
                if (chatperType.StartsWith("OtherTenderFile"))
                {
                    //当前是否为“其他文件名_GUID” 
                    string[] arr = chatperType.Split('_');
                    // Saved custom subtypes carry "_" plus a GUID. The last segment is cut so the
                    // value matches a code in the list; a GUID in "N" form has no underscore, so
                    // only the suffix goes. Example: "OtherTenderFile_A_" plus 32 hex digits
                    // splits into 3 parts and becomes "OtherTenderFile_A". A value whose last part
                    // is not such a GUID is kept as it is.
                    Guid suffixGuid;
                    if (arr.Length > 1 && Guid.TryParseExact(arr[arr.Length - 1], "N", out suffixGuid))
                    {
                        //截取原文件类型
                        int lastIndex = chatperType.LastIndexOf("_");
                        chatperType = chatperType.Substring(0, lastIndex);
                    }
                }

                // The stored code is matched against the Value of the detail entries. If no entry
                // has it, SelectedValue comes back null and the first entry is taken. This choice
                // replaces the last-entry fallback made in InitDataItemDataType.
                cbxDetailsType.SelectedValue = chatperType;

                if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                {
                    cbxDetailsType.SelectedIndex = 0;
                }
            }
            txtTitle.Focus();

            // Copies the edited item's title and response flag into the controls; in add mode the
            // default "yes" radio stays checked.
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

            // Attaching the handler only now keeps Load's own selections from overwriting the
            // stored title; afterwards each user change of detail type fills the title.
            cbxDetailsType.SelectedIndexChanged += cbxDetailsType_SelectedIndexChanged;
        }

        /// <summary>
        /// Binds the section combo and preselects a section (and in edit mode a detail type),
        /// logging any exception instead of throwing.
        /// </summary>
        private void InitDataItemDataType()
        {
            try
            {
                //初始化投标文档顺序
                List<KeyValuePairItem> typeList = new List<KeyValuePairItem>();
                KeyValuePairItem keyValueItem = new KeyValuePairItem() { Key = "", Value = "00" };
                keyValueItem = new KeyValuePairItem() { Key = "商务标", Value = "01" };
                typeList.Add(keyValueItem);
                keyValueItem = new KeyValuePairItem() { Key = "技术标", Value = "02" };
                typeList.Add(keyValueItem);
                // The price section "03" is offered only outside prequalification, so
                // prequalification has two sections.
                if (!Consts.IsPrequalification)
                {
                    keyValueItem = new KeyValuePairItem() { Key = "价格标", Value = "03" };
                    typeList.Add(keyValueItem);
                }

                // Binding the data source raises cbxType_SelectedIndexChanged, which binds the
                // detail combo to the list for the first section.
                cbxType.DataSource = typeList;
                cbxType.DisplayMember = "Key";
                cbxType.ValueMember = "Value";

                // Example: an add item with ChapterType "02" selects the technology section, and
                // the change handler rebinds the detail combo to technologyList.
                if (_addItem != null && !string.IsNullOrEmpty(_addItem.ChapterType))
                {
                    cbxType.SelectedValue = _addItem.ChapterType;
                }

                // In edit mode the stored section wins over any add item.
                if (_currentDataItem != null && !string.IsNullOrEmpty(_currentDataItem.ChapterType))
                {
                    cbxType.SelectedValue = _currentDataItem.ChapterType;
                }
                // A custom code stored with its GUID suffix matches no entry here. It falls to the
                // last entry until Load strips the suffix and selects again.
                if (_currentDataItem != null && !string.IsNullOrEmpty(_currentDataItem.RelChapterType))
                {
                    cbxDetailsType.SelectedValue = _currentDataItem.RelChapterType;
                    if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                    {
                        // Count - 1 is the last entry; for example, with 5 entries index 4 is
                        // selected.
                        cbxDetailsType.SelectedIndex = ((List<KeyValuePairItem>)cbxDetailsType.DataSource).Count - 1;
                    }
                }
            }
            catch (Exception err)
            {
                // Only the message is logged; the dialog still opens with whatever was bound
                // before the failure.
                LogHelper.WriteLog(err.Message);
            }
        }

        Dictionary<string, string> dicBusinessDetailsType = new Dictionary<string, string>();
        /// <summary>
        /// Entries from BusinessType.xml, built by InitDetailsType and bound when section "01" is
        /// selected. technologyList and priceTypeList below work the same way for their sections.
        /// </summary>
        private List<KeyValuePairItem> businessTypeList = new List<KeyValuePairItem>();
        private List<KeyValuePairItem> technologyList = new List<KeyValuePairItem>();
        private List<KeyValuePairItem> priceTypeList = new List<KeyValuePairItem>();
        private List<KeyValuePairItem> EQTypeList = new List<KeyValuePairItem>();
        private List<KeyValuePairItem> ATTypeList = new List<KeyValuePairItem>();

        /// <summary>
        /// Collects used detail codes in add mode, then reads the three XML type files into the
        /// per-section lists. Any exception is logged and leaves the remaining lists as built so
        /// far.
        /// </summary>
        private void InitDetailsType()
        {
            try
            {
                #region 获得已存在的章节类型集合
                // In edit mode no codes are collected, so every XML code is listed and the stored
                // code of the edited item can still be found.
                if (!_isModify)
                {
                    if (_sourceDataItemList != null && _sourceDataItemList.Count > 0)
                    {
                        foreach (ChapterItem chapter in _sourceDataItemList)
                        {
                            // The enum value is formatted as two digits, the same form as the
                            // section values bound to cbxType.
                            if (chapter.ChapterType == ((int)ChapterTypesEnum.Business).ToString("00"))
                            {
                                if (chapter.SubItemList != null && chapter.SubItemList.Count > 0)
                                {
                                    foreach (ChapterItem ptype in chapter.SubItemList)
                                    {
                                        //非自定义章节才进行过滤
                                        if (ptype.RelChapterType.ToLower() == "OtherTenderFile".ToLower()) continue;
                                        // A sub-item whose RelChapterType is null throws at the
                                        // comparison above; the catch at the end logs it and the
                                        // XML lists are not built.
                                        _existBusinessCodes.Add(ptype.RelChapterType);
                                    }
                                }
                            }
                            if (chapter.ChapterType == ((int)ChapterTypesEnum.Technology).ToString("00"))
                            {
                                if (chapter.SubItemList != null && chapter.SubItemList.Count > 0)
                                {
                                    foreach (ChapterItem ptype in chapter.SubItemList)
                                    {
                                        //非自定义章节才进行过滤
                                        if (ptype.RelChapterType.ToLower() == "OtherTenderFile".ToLower()) continue;
                                        _existTechnologyCodes.Add(ptype.RelChapterType);
                                    }
                                }
                            }
                            if (chapter.ChapterType == ((int)ChapterTypesEnum.Price).ToString("00"))
                            {
                                if (chapter.SubItemList != null && chapter.SubItemList.Count > 0)
                                {
                                    foreach (ChapterItem ptype in chapter.SubItemList)
                                    {
                                        //非自定义章节才进行过滤
                                        if (ptype.RelChapterType.ToLower() == "OtherTenderFile".ToLower()) continue;
                                        _existPriceCodes.Add(ptype.RelChapterType);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 初始化投标文档类型
                //如果类型为商务标，显示商务标类型对应的XML配置文件的所有结构项，
                using (dsDetailsType = new DataSet())
                {
                    dsDetailsType.Clear();
                    // If the file is missing, the DataSet has no table and Tables[0] below throws.
                    // The catch logs it and this list and the later ones stay empty.
                    string xmlPath = System.IO.Path.Combine(Consts.TenderStructResPath, "BusinessType.xml");
                    if (File.Exists(xmlPath))
                    {
                        dsDetailsType.ReadXml(xmlPath);
                    }
                    // Each row's name is shown to the user and its code is stored as the entry's
                    // value.
                    foreach (DataRowView row in dsDetailsType.Tables[0].DefaultView)
                    {
                        bool Multi = false;
                        // The multi column is optional. If it is "true" in any letter case, the
                        // code stays listed even if already used. Example: code X is used and its
                        // row has multi="TRUE", so X is still offered; without the column it is
                        // hidden.
                        if (row.Row.Table.Columns.Contains("multi")) {
                            Multi = row["multi"].ToString().ToLower()=="true";
                        }
                        if (Multi || !_existBusinessCodes.Contains(row["code"].ToString()))
                        {
                            KeyValuePairItem item = new KeyValuePairItem()
                            {
                                Value = row["code"].ToString(),
                                Key = row["name"].ToString()
                            };
                            businessTypeList.Add(item);
                        }
                    }
                }

                using (dsDetailsType = new DataSet())
                {
                    dsDetailsType.Clear();
                    string xmlPath = System.IO.Path.Combine(Consts.TenderStructResPath, "TechnologyType.xml");
                    // Same rules as the business file, filtered by the used technology codes.
                    if (File.Exists(xmlPath))
                    {
                        dsDetailsType.ReadXml(xmlPath);
                    }
                    foreach (DataRowView row in dsDetailsType.Tables[0].DefaultView)
                    {
                        bool Multi = false;
                        if (row.Row.Table.Columns.Contains("multi"))
                        {
                            Multi = row["multi"].ToString().ToLower() == "true";
                        }
                        if (Multi || !_existTechnologyCodes.Contains(row["code"].ToString()))
                        {
                            KeyValuePairItem item = new KeyValuePairItem()
                            {
                                Value = row["code"].ToString(),
                                Key = row["name"].ToString()
                            };
                            technologyList.Add(item);
                        }
                    }
                }

                using (dsDetailsType = new DataSet())
                {
                    dsDetailsType.Clear();
                    string xmlPath = System.IO.Path.Combine(Consts.TenderStructResPath, "PriceType.xml");
                    // Same rules as the business file, filtered by the used price codes.
                    if (File.Exists(xmlPath))
                    {
                        dsDetailsType.ReadXml(xmlPath);
                    }
                    foreach (DataRowView row in dsDetailsType.Tables[0].DefaultView)
                    {
                        bool Multi = false;
                        if (row.Row.Table.Columns.Contains("multi"))
                        {
                            Multi = row["multi"].ToString().ToLower() == "true";
                        }
                        if (Multi||!_existPriceCodes.Contains(row["code"].ToString()))
                        {
                            KeyValuePairItem item = new KeyValuePairItem()
                            {
                                Value = row["code"].ToString(),
                                Key = row["name"].ToString()
                            };
                            priceTypeList.Add(item);
                        }
                    }
                }
                #endregion
            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message);
            }
        }

        /// <summary>
        /// Reassigned by each of the three blocks in InitDetailsType and disposed when each block
        /// ends.
        /// </summary>
        public DataSet dsDetailsType { get; set; }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public bool Verification()
        {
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
                // Two checks: first against the top-level titles, then against the children of the
                // first top-level entry whose ChapterType equals the chosen section code. Example:
                // "报价表" is rejected under "03" if a child of the "03" entry already has that
                // title.
                if (_sourceDataItemList.Count > 0)
                {
                    if (_sourceDataItemList.Find(x => x.Title == title) != null)
                    {
                        FrmMessage.Show("标题名称已经存在，请重新录入");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return false;
                    }
                    else
                    {
                        ChapterItem chapterItem = _sourceDataItemList.Find(item =>
                        {
                            // The selected section is read inside the predicate, so it is read
                            // again for every entry tested.
                            string chapterType = ((KeyValuePairItem)cbxType.SelectedItem).Value;
                            if (chapterType != item.ChapterType) return false;
                            return true;
                        });
                        if (chapterItem != null)
                        {
                            if (chapterItem.SubItemList.Find(x => x.Title == title) != null)
                            {
                                FrmMessage.Show("标题名称已经存在，请重新录入");
                                txtTitle.Focus();
                                txtTitle.SelectAll();
                                return false;
                            }
                        }
                    }
                }
            }

            // The selected section must have non-blank display text.
            if (string.IsNullOrEmpty(cbxType.Text.Trim()))
            {
                FrmMessage.Show("投标文档类型不能为空", "提示", FrmMessageType.Info);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                // Sections Business, Price and Technology give level 2, EQ and AT give level 3,
                // and any other value keeps the default 2.
                int level = 2;
                // The two-digit value is parsed as a number into the enum; the same parse is
                // repeated for the attach step below.
                ChapterTypesEnum type = (ChapterTypesEnum)Enum.Parse(typeof(ChapterTypesEnum), ((KeyValuePairItem)cbxType.SelectedItem).Value);
                switch (type)
                {
                    case ChapterTypesEnum.Business:
                    case ChapterTypesEnum.Price:
                    case ChapterTypesEnum.Technology:
                        {
                            level = 2;
                            break;
                        }
                    case ChapterTypesEnum.EQ:
                    case ChapterTypesEnum.AT:
                        {
                            level = 3;
                            break;
                        }

                }
                string relChapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value;

                // One GUID serves as the new item's id and as the suffix of custom types. Example:
                // "OtherTenderFile" becomes "OtherTenderFile_" plus 32 hex digits. Load later
                // strips this suffix to find the base code again.
                string GuId = Guid.NewGuid().ToString("N");
                if (relChapterType.StartsWith("OtherTenderFile"))
                {
                    relChapterType = relChapterType + "_" + GuId;
                }

                // The new item replaces _currentDataItem before any step below can return, so the
                // field holds it even if the dialog stays open.
                _currentDataItem = new ChapterItem()
                {
                    CanEditor = "Y",
                    ChapterType = ((KeyValuePairItem)cbxType.SelectedItem).Value,
                    RelChapterType = relChapterType,
                    id = GuId,
                    Index = Convert.ToString(_index),
                    IsNeedResponseCheck = rbNeedResponse.Checked,
                    IsNeedFill = true,
                    Level = level.ToString(),
                    Name = txtTitle.Text.Trim(),
                    TenderSection = ((KeyValuePairItem)cbxType.SelectedItem).Key,
                    Title = txtTitle.Text.Trim(),
                    SubItemList = null,
                    Remarks = string.Empty,
                    fileName = string.Empty,
                    FilePath = string.Empty
                };

                // The two legal-representative types are created with IsNeedFill false; every
                // other type keeps true.
                if (_currentDataItem.RelChapterType == ReplaceChapterType.LegalRepresentativeIdCertificate.ToString() ||
                    _currentDataItem.RelChapterType==ReplaceChapterType.LegalRepresentative.ToString())
                {
                    _currentDataItem.IsNeedFill = false;
                } 

                // The Chapters folder under EditPath and the document edit folder are created if
                // missing before any template copy.
                string tenderStructEditPath = Path.Combine(Consts.EditPath, "Chapters");
                if (!Directory.Exists(tenderStructEditPath))
                {
                    Directory.CreateDirectory(tenderStructEditPath);
                }
                //初始化路径
                tenderStructEditPath = Consts.TenderDocumentEditPath;
                if (!Directory.Exists(tenderStructEditPath))
                {
                    Directory.CreateDirectory(tenderStructEditPath);
                }

                //商务 BusFactorTable,技术 TecFactorTable
                //复制评分统计报表模板
                if (_currentDataItem.RelChapterType == "BusFactorTable")
                { 
                    string filePath = Path.Combine(BaseLibrary.Application.GetApplicationStartupRootPath2(), @"Template\TenderDocument\商务部分评标因素统计表.docx");
                    if (!File.Exists(filePath))
                    {
                        FrmMessage.ShowModal("不存在模板文件：" + filePath);
                        return;
                    }
                     
                    {
                        string _fileName = "商务部分评标因素统计表.docx";

                        string _tendStrutFilePath = Path.Combine(tenderStructEditPath, _fileName);
                        // Overwrite is true, so a second item of the same type replaces the
                        // earlier copy of the file with the same name.
                        File.Copy(filePath, _tendStrutFilePath, true);

                        _currentDataItem.fileName = _fileName;
                        // FilePath is joined by plain concatenation, so TenderDocumentFilePath
                        // must already end with its separator.
                        _currentDataItem.FilePath = Consts.TenderDocumentFilePath + _fileName; 
                    } 
                }

                if (_currentDataItem.RelChapterType == "TecFactorTable")
                {
                    string filePath = Path.Combine(BaseLibrary.Application.GetApplicationStartupRootPath2(), @"Template\TenderDocument\技术部分评标因素统计表.docx");
                    if (!File.Exists(filePath))
                    {
                        FrmMessage.ShowModal("不存在模板文件：" + filePath);
                        return;
                    }


                    {
                        string _fileName = "技术部分评标因素统计表.docx";

                        string _tendStrutFilePath = Path.Combine(tenderStructEditPath, _fileName);
                        File.Copy(filePath, _tendStrutFilePath, true);

                        _currentDataItem.fileName = _fileName;
                        _currentDataItem.FilePath = Consts.TenderDocumentFilePath + _fileName; 
                    } 
                }

                string SelectedValue = ((KeyValuePairItem)cbxType.SelectedItem).Value;
                ChapterTypesEnum CheckedType = (ChapterTypesEnum)Enum.Parse(typeof(ChapterTypesEnum), SelectedValue);
                switch (CheckedType)
                {
                    // The item is added to each top-level entry with a matching section code. If
                    // several match, all hold the same object and ParentNode and ParentId end on
                    // the last one. If none match, nothing is attached but the dialog still
                    // returns Yes.
                    case ChapterTypesEnum.Business:
                        {
                            foreach (var item in _sourceDataItemList)
                            {
                                if (item.ChapterType == ((int)ChapterTypesEnum.Business).ToString("00"))
                                {
                                    if (item.SubItemList == null)
                                    {
                                        item.SubItemList = new List<ChapterItem>();
                                    }
                                    _currentDataItem.ParentNode = item;
                                    _currentDataItem.ParentId = item.id;
                                    item.SubItemList.Add(_currentDataItem);
                                }
                            }
                        }
                        break;
                    case ChapterTypesEnum.Technology:
                        {
                            foreach (var item in _sourceDataItemList)
                            {
                                if (item.ChapterType == ((int)ChapterTypesEnum.Technology).ToString("00"))
                                {
                                    if (item.SubItemList == null)
                                    {
                                        item.SubItemList = new List<ChapterItem>();
                                    }
                                    _currentDataItem.ParentNode = item;
                                    _currentDataItem.ParentId = item.id;
                                    item.SubItemList.Add(_currentDataItem);
                                }
                            }
                        }
                        break;
                    case ChapterTypesEnum.Price:
                        {
                            foreach (var item in _sourceDataItemList)
                            {
                                if (item.ChapterType == ((int)ChapterTypesEnum.Price).ToString("00"))
                                {
                                    if (item.SubItemList == null)
                                    {
                                        item.SubItemList = new List<ChapterItem>();
                                    }
                                    _currentDataItem.ParentNode = item;
                                    _currentDataItem.ParentId = item.id;
                                    item.SubItemList.Add(_currentDataItem);
                                }
                            }
                        }
                        break;
                    // An EQ item is nested under each business child whose RelChapterType is
                    // EnterpriseQualification, one level deeper than section items.
                    case ChapterTypesEnum.EQ:
                        {
                            //企业具备的资质条件
                            foreach (var item in _sourceDataItemList)
                            {
                                if (item.ChapterType == ((int)ChapterTypesEnum.Business).ToString("00"))
                                {
                                    if (item.SubItemList != null && item.SubItemList.Count > 0)
                                    {
                                        foreach (var chapter in item.SubItemList)
                                        {
                                            if (chapter.RelChapterType == ReplaceChapterType.EnterpriseQualification.ToString())
                                            {
                                                if (chapter.SubItemList == null)
                                                {
                                                    chapter.SubItemList = new List<ChapterItem>();
                                                }
                                                _currentDataItem.ParentNode = chapter;
                                                _currentDataItem.ParentId = chapter.id;
                                                chapter.SubItemList.Add(_currentDataItem);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // An AT item is nested under each technology child whose RelChapterType is
                    // AttachmentTable.
                    case ChapterTypesEnum.AT:
                        {
                            foreach (var item in _sourceDataItemList)
                            {
                                if (item.ChapterType == ((int)ChapterTypesEnum.Technology).ToString("00"))
                                {
                                    if (item.SubItemList != null && item.SubItemList.Count > 0)
                                    {
                                        foreach (var chapter in item.SubItemList)
                                        {
                                            if (chapter.RelChapterType == ReplaceChapterType.AttachmentTable.ToString())
                                            {
                                                if (chapter.SubItemList == null)
                                                {
                                                    chapter.SubItemList = new List<ChapterItem>();
                                                }
                                                _currentDataItem.ParentNode = chapter;
                                                _currentDataItem.ParentId = chapter.id;
                                                chapter.SubItemList.Add(_currentDataItem);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
                // Setting DialogResult closes a modal dialog; the caller then reads
                // _currentDataItem.
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        ///  确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                #region 获得需要编辑的结构项
                string id = string.Empty;
                ChapterItem eilementItem = _currentDataItem;

                // Without an item to edit, a message is shown and the dialog stays open.
                if (eilementItem != null)
                {
                    id = eilementItem.id;
                }
                else
                {
                    FrmMessage.ShowModal("保存失败");
                    return;
                }
                #endregion

                #region 检测节点的名称是否跟现有的节点名称重复
                // cbxType is locked in edit mode, so this is the section Load selected, normally
                // the item's own ChapterType.
                string chapterType = ((KeyValuePairItem)cbxType.SelectedItem).Value;

                // Titles are compared among the entry's siblings: the children of the top-level
                // entry that holds it, or the top-level entries otherwise.
                ChapterItem parentItem = _sourceDataItemList.Find(x => x.SubItemList.Contains(eilementItem));
                List<ChapterItem> siblingList = parentItem != null ? parentItem.SubItemList : _sourceDataItemList;
                // A match may be the item itself. Example: keeping the title "A" finds the item
                // and passes the check below. Renaming "A" to "B" while a sibling "B" of the same
                // section exists is rejected.
                if (siblingList.FindIndex(x => x.Title == txtTitle.Text.Trim() && x.ChapterType == chapterType) >= 0)
                {
                    //如果当前节点名称跟存在的节点名称重名
                    if (txtTitle.Text.Trim() != _currentDataItem.Title || chapterType != _currentDataItem.ChapterType)
                    {
                        FrmMessage.Show("标题名称已存在");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return;
                    }
                }
                #endregion

                // These assignments change the caller's object directly, so a later failure leaves
                // the title and section already written.
                _currentDataItem.Title = txtTitle.Text.Trim();
                _currentDataItem.Name = txtTitle.Text.Trim();
                _currentDataItem.IsNeedResponseCheck = rbNeedResponse.Checked;
                _currentDataItem.ChapterType = ((KeyValuePairItem)cbxType.SelectedItem).Value;
                string relChapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value;
                string relChapterTypeChapter = _currentDataItem.RelChapterType;
                //判断是否需要修改GUID
                
                if(relChapterType.StartsWith("OtherTenderFile"))
                {
                    //判断原来的是否已经有GUID
                    if (relChapterTypeChapter.StartsWith("OtherTenderFile"))
                    {

                        // A stored value whose last "_" part is a GUID in "N" form is kept.
                        // Otherwise the chosen code gets a new GUID.
                        string[] arr = relChapterTypeChapter.Split('_');
                        Guid storedGuid;
                        if (arr.Length > 1 && Guid.TryParseExact(arr[arr.Length - 1], "N", out storedGuid))
                        {
                            //有GUID不修改
                        }
                        else
                        {
                            string GuId = Guid.NewGuid().ToString("N");
                            _currentDataItem.RelChapterType = relChapterType + "_" + GuId;
                        }
                    }
                    else
                    {
                        string GuId = Guid.NewGuid().ToString("N");
                        if (relChapterType.StartsWith("OtherTenderFile"))
                        {
                            _currentDataItem.RelChapterType = relChapterType + "_" + GuId;
                        }
                        else
                        {
                            _currentDataItem.RelChapterType = relChapterType;
                        }
                    }
                    
                }
                else
                {
                    _currentDataItem.RelChapterType = relChapterType;
                }
                
                #region 修改子节点的放标响应选择状态
                // With no children the radio choice is used. With children the flag is true only
                // if every child is flagged, and this replaces the value written from the radio
                // above. Example: 3 children with one unflagged gives false.
                var needEdit = true;
                if (eilementItem.SubItemList.Count == 0)
                {
                    needEdit = rbNeedResponse.Checked;
                }
                else
                {
                    foreach (var item in eilementItem.SubItemList)
                    {
                        if (!item.IsNeedResponseCheck)
                        {
                            needEdit = false;
                            break;
                        }
                    }
                }
                eilementItem.IsNeedResponseCheck = needEdit;
                #endregion
                DialogResult = DialogResult.Yes;
            }
            catch (Exception err)
            {
                // Any exception, such as a null SubItemList met while searching for the parent or
                // counting children, is logged and the dialog returns No.
                LogHelper.WriteLog(err.Message);
                DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAbolish_Click(object sender, EventArgs e)
        {
            // Cancel tells the caller that nothing was added or changed in this dialog.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 资格响应类型变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the detail combo to the list for the chosen section. A value with no branch
            // leaves the previous binding. Each rebind raises the detail change, which fills the
            // title when that handler is attached.
            string type = ((KeyValuePairItem)cbxType.SelectedItem).Value;
            if (type == ((int)ChapterTypesEnum.Business).ToString("00"))
            {
                cbxDetailsType.DataSource = businessTypeList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
            }
            else if (type == ((int)ChapterTypesEnum.Technology).ToString("00"))
            {
                cbxDetailsType.DataSource = technologyList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
            }
            else if (type == ((int)ChapterTypesEnum.Price).ToString("00"))
            {
                cbxDetailsType.DataSource = priceTypeList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
            }
            else if (type == ((int)ChapterTypesEnum.EQ).ToString("00"))
            {
                cbxDetailsType.DataSource = EQTypeList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
            }
            else if (type == ((int)ChapterTypesEnum.AT).ToString("00"))
            {
                cbxDetailsType.DataSource = ATTypeList;
                cbxDetailsType.DisplayMember = "Key";
                cbxDetailsType.ValueMember = "Value";
            }
        }

        private void cbxDetailsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "自定义章节" leaves the title as typed. Any other detail type overwrites the title with
            // its own name.
            if (((KeyValuePairItem)cbxDetailsType.SelectedItem).Key != "自定义章节")
            {
                txtTitle.Text = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Key;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The four rows dock to the top of pnlExBody, and the last one added
        /// (the section row) docks first, so rows run section, detail type, title, response. The
        /// button bar docks at the bottom. It also wires btnSave to btnSave_Click, both combo
        /// change handlers and Load. rbNeedResponse starts checked and the title is limited to 100
        /// characters.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle bodyBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle dsoFileBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle subjectPriceTypeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle titleBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle detailsRowBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle detailsTypeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle structTypeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle typeBorderStyle = new TBorderRenderStyle();
            TBorderRenderStyle buttonsBorderStyle = new TBorderRenderStyle();
            this.pnlExBody = new PanelEx();
            this.panel4 = new Panel();
            this.pnlDSOFile = new PanelEx();
            this.rbNotNeedResponse = new RadioButton();
            this.rbNeedResponse = new RadioButton();
            this.label2 = new Label();
            this.pnlSubjectPriceType = new PanelEx();
            this.panel6 = new Panel();
            this.panelEx3 = new PanelEx();
            this.txtTitle = new TextBox();
            this.label3 = new Label();
            this.panelEx4 = new PanelEx();
            this.panelEx5 = new PanelEx();
            this.cbxDetailsType = new ComboBox();
            this.panel2 = new Panel();
            this.label4 = new Label();
            this.pnlTenderStructType = new PanelEx();
            this.pnlType = new PanelEx();
            this.cbxType = new ComboBox();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.panel1 = new PanelEx();
            this.btnAbolish = new Button();
            this.btnSave = new Button();
            this.panelEx1.SuspendLayout();
            this.pnlExBody.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDSOFile.SuspendLayout();
            this.pnlSubjectPriceType.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlTenderStructType.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pnlExBody);
            this.panelEx1.Size = new Size(553, 218);
            // 
            // pnlExBody
            // 
            this.pnlExBody.BackColor = Color.White;
            bodyBorderStyle.LineWidth = 1F;
            bodyBorderStyle.ShowBottomLine = false;
            bodyBorderStyle.ShowLeftLine = false;
            bodyBorderStyle.ShowRightLine = false;
            bodyBorderStyle.ShowTopLine = false;
            this.pnlExBody.BorderRenderStyle = bodyBorderStyle;
            this.pnlExBody.Controls.Add(this.panel4);
            this.pnlExBody.Controls.Add(this.pnlSubjectPriceType);
            this.pnlExBody.Controls.Add(this.panelEx4);
            this.pnlExBody.Controls.Add(this.pnlTenderStructType);
            this.pnlExBody.Dock = DockStyle.Fill;
            this.pnlExBody.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlExBody.Location = new Point(0, 0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new Size(553, 218);
            this.pnlExBody.TabIndex = 52;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.pnlDSOFile);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 125);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(553, 40);
            this.panel4.TabIndex = 28;
            // 
            // pnlDSOFile
            // 
            this.pnlDSOFile.BackColor = Color.White;
            dsoFileBorderStyle.LineColor = Color.LightGray;
            dsoFileBorderStyle.LineWidth = 1F;
            dsoFileBorderStyle.ShowBottomLine = false;
            dsoFileBorderStyle.ShowLeftLine = false;
            dsoFileBorderStyle.ShowRightLine = false;
            dsoFileBorderStyle.ShowTopLine = false;
            this.pnlDSOFile.BorderRenderStyle = dsoFileBorderStyle;
            this.pnlDSOFile.Controls.Add(this.rbNotNeedResponse);
            this.pnlDSOFile.Controls.Add(this.rbNeedResponse);
            this.pnlDSOFile.Location = new Point(139, 2);
            this.pnlDSOFile.Margin = new Padding(3, 4, 3, 4);
            this.pnlDSOFile.Name = "pnlDSOFile";
            this.pnlDSOFile.Size = new Size(384, 35);
            this.pnlDSOFile.TabIndex = 39;
            // 
            // rbNotNeedResponse
            // 
            this.rbNotNeedResponse.AutoSize = true;
            this.rbNotNeedResponse.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbNotNeedResponse.Location = new Point(99, 7);
            this.rbNotNeedResponse.Name = "rbNotNeedResponse";
            this.rbNotNeedResponse.Size = new Size(38, 21);
            this.rbNotNeedResponse.TabIndex = 41;
            this.rbNotNeedResponse.Text = "否";
            this.rbNotNeedResponse.UseVisualStyleBackColor = true;
            // 
            // rbNeedResponse
            // 
            this.rbNeedResponse.AutoSize = true;
            this.rbNeedResponse.Checked = true;
            this.rbNeedResponse.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbNeedResponse.Location = new Point(33, 7);
            this.rbNeedResponse.Name = "rbNeedResponse";
            this.rbNeedResponse.Size = new Size(38, 21);
            this.rbNeedResponse.TabIndex = 41;
            this.rbNeedResponse.TabStop = true;
            this.rbNeedResponse.Text = "是";
            this.rbNeedResponse.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(41, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "是否投标响应：";
            // 
            // pnlSubjectPriceType
            // 
            this.pnlSubjectPriceType.BackColor = Color.White;
            subjectPriceTypeBorderStyle.LineColor = Color.LightGray;
            subjectPriceTypeBorderStyle.LineWidth = 1F;
            subjectPriceTypeBorderStyle.ShowBottomLine = false;
            subjectPriceTypeBorderStyle.ShowLeftLine = false;
            subjectPriceTypeBorderStyle.ShowRightLine = false;
            subjectPriceTypeBorderStyle.ShowTopLine = false;
            this.pnlSubjectPriceType.BorderRenderStyle = subjectPriceTypeBorderStyle;
            this.pnlSubjectPriceType.Controls.Add(this.panel6);
            this.pnlSubjectPriceType.Controls.Add(this.panelEx3);
            this.pnlSubjectPriceType.Controls.Add(this.label3);
            this.pnlSubjectPriceType.Dock = DockStyle.Top;
            this.pnlSubjectPriceType.Location = new Point(0, 80);
            this.pnlSubjectPriceType.Name = "pnlSubjectPriceType";
            this.pnlSubjectPriceType.Size = new Size(553, 45);
            this.pnlSubjectPriceType.TabIndex = 26;
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.FromArgb(226, 231, 235);
            this.panel6.Location = new Point(17, 39);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(518, 1);
            this.panel6.TabIndex = 36;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.White;
            titleBorderStyle.LineColor = Color.LightGray;
            titleBorderStyle.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = titleBorderStyle;
            this.panelEx3.Controls.Add(this.txtTitle);
            this.panelEx3.Location = new Point(139, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(396, 32);
            this.panelEx3.TabIndex = 25;
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = BorderStyle.None;
            this.txtTitle.Location = new Point(3, 8);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(392, 16);
            this.txtTitle.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.Location = new Point(53, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 17);
            this.label3.TabIndex = 34;
            this.label3.Text = "结构项标题：";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = Color.White;
            detailsRowBorderStyle.LineColor = Color.LightGray;
            detailsRowBorderStyle.LineWidth = 0.5F;
            detailsRowBorderStyle.ShowBottomLine = false;
            detailsRowBorderStyle.ShowLeftLine = false;
            detailsRowBorderStyle.ShowRightLine = false;
            detailsRowBorderStyle.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = detailsRowBorderStyle;
            this.panelEx4.Controls.Add(this.panelEx5);
            this.panelEx4.Controls.Add(this.panel2);
            this.panelEx4.Controls.Add(this.label4);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Location = new Point(0, 40);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(553, 40);
            this.panelEx4.TabIndex = 29;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = Color.White;
            detailsTypeBorderStyle.LineColor = Color.LightGray;
            detailsTypeBorderStyle.LineWidth = 0.5F;
            this.panelEx5.BorderRenderStyle = detailsTypeBorderStyle;
            this.panelEx5.Controls.Add(this.cbxDetailsType);
            this.panelEx5.Location = new Point(139, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(276, 32);
            this.panelEx5.TabIndex = 24;
            // 
            // cbxDetailsType
            // 
            this.cbxDetailsType.BackColor = SystemColors.Window;
            this.cbxDetailsType.DisplayMember = "Text";
            this.cbxDetailsType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDetailsType.FlatStyle = FlatStyle.Flat;
            this.cbxDetailsType.FormattingEnabled = true;
            this.cbxDetailsType.Location = new Point(3, 4);
            this.cbxDetailsType.Name = "cbxDetailsType";
            this.cbxDetailsType.Size = new Size(270, 25);
            this.cbxDetailsType.TabIndex = 23;
            this.cbxDetailsType.ValueMember = "Text";
            this.cbxDetailsType.SelectedIndexChanged += new EventHandler(this.cbxDetailsType_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(206, 231, 235);
            this.panel2.Location = new Point(17, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(518, 1);
            this.panel2.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.Location = new Point(29, 12);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 17);
            this.label4.TabIndex = 34;
            this.label4.Text = "结构项类型明细：";
            // 
            // pnlTenderStructType
            // 
            this.pnlTenderStructType.BackColor = Color.White;
            structTypeBorderStyle.LineColor = Color.LightGray;
            structTypeBorderStyle.LineWidth = 0.5F;
            structTypeBorderStyle.ShowBottomLine = false;
            structTypeBorderStyle.ShowLeftLine = false;
            structTypeBorderStyle.ShowRightLine = false;
            structTypeBorderStyle.ShowTopLine = false;
            this.pnlTenderStructType.BorderRenderStyle = structTypeBorderStyle;
            this.pnlTenderStructType.Controls.Add(this.pnlType);
            this.pnlTenderStructType.Controls.Add(this.panel3);
            this.pnlTenderStructType.Controls.Add(this.label1);
            this.pnlTenderStructType.Dock = DockStyle.Top;
            this.pnlTenderStructType.Location = new Point(0, 0);
            this.pnlTenderStructType.Name = "pnlTenderStructType";
            this.pnlTenderStructType.Size = new Size(553, 40);
            this.pnlTenderStructType.TabIndex = 27;
            // 
            // pnlType
            // 
            this.pnlType.BackColor = Color.White;
            typeBorderStyle.LineColor = Color.LightGray;
            typeBorderStyle.LineWidth = 0.5F;
            this.pnlType.BorderRenderStyle = typeBorderStyle;
            this.pnlType.Controls.Add(this.cbxType);
            this.pnlType.Location = new Point(139, 4);
            this.pnlType.Name = "pnlType";
            this.pnlType.Size = new Size(276, 32);
            this.pnlType.TabIndex = 24;
            // 
            // cbxType
            // 
            this.cbxType.BackColor = SystemColors.Window;
            this.cbxType.DisplayMember = "Text";
            this.cbxType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxType.FlatStyle = FlatStyle.Flat;
            this.cbxType.FormattingEnabled = true;
            this.cbxType.Location = new Point(3, 4);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new Size(270, 25);
            this.cbxType.TabIndex = 23;
            this.cbxType.ValueMember = "Text";
            this.cbxType.SelectedIndexChanged += new EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(206, 231, 235);
            this.panel3.Location = new Point(17, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(518, 1);
            this.panel3.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(53, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 17);
            this.label1.TabIndex = 34;
            this.label1.Text = "结构项类型：";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            buttonsBorderStyle.LineColor = Color.LightGray;
            buttonsBorderStyle.LineWidth = 1F;
            buttonsBorderStyle.ShowBottomLine = false;
            buttonsBorderStyle.ShowLeftLine = false;
            buttonsBorderStyle.ShowRightLine = false;
            this.panel1.BorderRenderStyle = buttonsBorderStyle;
            this.panel1.Controls.Add(this.btnAbolish);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(1, 193);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(553, 55);
            this.panel1.TabIndex = 53;
            // 
            // btnAbolish
            // 
            this.btnAbolish.Anchor = AnchorStyles.Bottom;
            this.btnAbolish.BackColor = Color.FromArgb(225, 225, 225);
            this.btnAbolish.Cursor = Cursors.Hand;
            this.btnAbolish.FlatAppearance.BorderSize = 0;
            this.btnAbolish.FlatStyle = FlatStyle.Flat;
            this.btnAbolish.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAbolish.ForeColor = Color.Black;
            this.btnAbolish.Location = new Point(281, 8);
            this.btnAbolish.Name = "btnAbolish";
            this.btnAbolish.Size = new Size(75, 27);
            this.btnAbolish.TabIndex = 1;
            this.btnAbolish.Text = "取消";
            this.btnAbolish.UseVisualStyleBackColor = false;
            this.btnAbolish.Click += new EventHandler(this.btnAbolish_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.BackColor = Color.FromArgb(14, 108, 201);
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(197, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 27);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确认";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmDataItemOperator
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(555, 250);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "FrmDataItemOperator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "新增投标文档结构项";
            this.Load += new EventHandler(this.FrmDataItemOperator_Load);
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panelEx1.ResumeLayout(false);
            this.pnlExBody.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlDSOFile.ResumeLayout(false);
            this.pnlDSOFile.PerformLayout();
            this.pnlSubjectPriceType.ResumeLayout(false);
            this.pnlSubjectPriceType.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.pnlTenderStructType.ResumeLayout(false);
            this.pnlTenderStructType.PerformLayout();
            this.pnlType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
