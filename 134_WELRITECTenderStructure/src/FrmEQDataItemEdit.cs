/*
 * Runs a modal WinForms dialog that adds or edits one enterprise-qualification entry in a tender
 * document structure. Qualification types are read from an XML file whose rows give a type code, a
 * display name and a Word template file name. In add mode, types already present are left out of
 * the list, and saving copies the chosen type's template into the editing folder and appends a new
 * ChapterItem to the caller's list. The ChapterItem constructor selects edit mode: it reroutes the
 * save button to btnModify_Click, which updates that item in place. The caller reads the outcome
 * from DialogResult (Yes, No or Cancel) and from _currentDataItem.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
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
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.TenderStructure
{
    public class FrmEQDataItemEdit : FrmTemplate
    {
        /// <summary>
        /// Set only by the edit constructor; InitDetailsType reads it to decide whether used types
        /// are filtered out.
        /// </summary>
        private bool _isModify = false;
        /// <summary>
        /// One past the position the caller passed; saved as the new item's Index string.
        /// </summary>
        private int _index;
        /// <summary>
        /// In edit mode this is the item being changed in place. In add mode it stays null until a
        /// successful save builds it.
        /// </summary>
        public ChapterItem _currentDataItem;
        /// <summary>
        /// Every title in this list is checked for duplicates, and add mode appends the new item to
        /// it, so the caller sees the change.
        /// </summary>
        private List<ChapterItem> _sourceDataItemList;
        private List<ChapterItem> _existedEQIemList;
        /// <summary>
        /// Type codes already present, filled only in add mode, so each type can be added once.
        /// </summary>
        private List<string> _existEQCodes = new List<string>();
        /// <summary>
        /// Data source of the type combo. Key holds the display name and Value holds the type code.
        /// </summary>
        private List<KeyValuePairItem> EQTypeList = new List<KeyValuePairItem>();
        private Dictionary<string, string> _dicTypeTemplate = new Dictionary<string, string>();
        private System.ComponentModel.IContainer components = null;

        private Comm.Controls.VCL.PanelEx pnlExBody;
        public System.Windows.Forms.TextBox txtTitle;
        private Comm.Controls.VCL.PanelEx panel1;
        public System.Windows.Forms.Button btnAbolish;
        public System.Windows.Forms.Button btnSave;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx pnlSubjectPriceType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;
        private Comm.Controls.VCL.PanelEx pnlDSOFile;
        private System.Windows.Forms.RadioButton rbNotNeedResponse;
        private System.Windows.Forms.RadioButton rbNeedResponse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel6;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx5;
        public System.Windows.Forms.ComboBox cbxDetailsType;
        private Panel panel2;
        private Label label4;

        /// <summary>
        /// Edit mode. It disables the row that holds the type combo and unhooks the type handler,
        /// so loading the item's type does not overwrite its title.
        /// </summary>
        public FrmEQDataItemEdit(ChapterItem chapterItem, List<ChapterItem> tenderStructList, List<ChapterItem> allExistEQList)
        {
            InitializeComponent();
            this._isModify = true;
            this._sourceDataItemList = tenderStructList;
            this._existedEQIemList = allExistEQList;
            this._currentDataItem = chapterItem;

            // Removing the handler wired in InitializeComponent before adding the modify handler
            // leaves exactly one handler on the button.
            btnSave.Click -= btnSave_Click;
            btnSave.Click += btnModify_Click;
            panelEx4.Enabled = false;
            this.Text = "修改投标文档结构项";
            this.btnSave.Text = "修改";
            // This must happen before Load assigns the combo's DataSource, because that assignment
            // raises SelectedIndexChanged.
            this.cbxDetailsType.SelectedIndexChanged -= this.cbxDetailsType_SelectedIndexChanged;
        }

        /// <summary>
        /// Add mode. For example, passing 4 gives the new item an Index of "5".
        /// </summary>
        public FrmEQDataItemEdit(int index, List<ChapterItem> tenderStructList, List<ChapterItem> allExistEQList)
        {
            InitializeComponent();
            this.txtTitle.Focus();
            this._index = index + 1;
            this._sourceDataItemList = tenderStructList;
            this._existedEQIemList = allExistEQList;
        }

        /// <summary>
        /// The combo is filled while the type handler is still attached in add mode. The title
        /// therefore starts as the first type's display name. The handler is detached for the rest
        /// of the setup and reattached at the end, so later user picks refill the title.
        /// </summary>
        private void FrmDataItemOperator_Load(object sender, EventArgs e)
        {
            //初始化界面样式
            this.btnSave.BackColor = GlobalColors.NaviActiveBackColor; 
            this.btnSave.ForeColor = Colors.SKIN_FOREGROUND; 
            this.btnAbolish.BackColor = Colors.CancelBackColor;
            this.btnAbolish.ForeColor = Colors.CancelForeColor;

            //初始化下拉控件数据源
            InitDetailsType();
            //初始化下拉控件选中项
            InitDataItemDataType();
            //重置数据类型改变事件
            cbxDetailsType.SelectedIndexChanged -= this.cbxDetailsType_SelectedIndexChanged;
            //设置数据类型下拉选择
            if (this._currentDataItem != null && !string.IsNullOrEmpty(this._currentDataItem.RelChapterType))
            {
                // If the stored code is not in the list, SelectedValue comes back empty and the
                // first entry is chosen instead.
                this.cbxDetailsType.SelectedValue = this._currentDataItem.RelChapterType;

                if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                {
                    this.cbxDetailsType.SelectedIndex = 0;
                }
            }

            this.txtTitle.Focus();
            // The title and response choice are loaded after the type selection, so the handler
            // cannot replace them.
            if (_currentDataItem != null)
            {
                this.txtTitle.Text = _currentDataItem.Title;
                if (_currentDataItem.IsNeedResponseCheck)
                {
                    this.rbNeedResponse.Checked = true;
                }
                else
                {
                    this.rbNotNeedResponse.Checked = true;
                }
            }

            this.cbxDetailsType.SelectedIndexChanged += this.cbxDetailsType_SelectedIndexChanged;
        }

        /// <summary>
        /// Makes the same selection as Load but falls back to the last entry. Load then repeats the
        /// selection with its own fallback, and that second pass is the one that stays.
        /// </summary>
        private void InitDataItemDataType()
        {
            try
            {
                if (this._currentDataItem != null && !string.IsNullOrEmpty(this._currentDataItem.RelChapterType))
                {
                    this.cbxDetailsType.SelectedValue = this._currentDataItem.RelChapterType;

                    if (string.IsNullOrEmpty((string)cbxDetailsType.SelectedValue))
                    {
                        // If the list is empty this gives -1, which leaves nothing selected.
                        this.cbxDetailsType.SelectedIndex = ((List<KeyValuePairItem>)cbxDetailsType.DataSource).Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 初始化所需数据
        /// </summary>
        private void InitDetailsType()
        {
            try
            {
                // In edit mode nothing is excluded, so the item's own type stays selectable.
                if (!this._isModify)
                {
                    if (this._existedEQIemList != null && this._existedEQIemList.Count > 0)
                    {
                        foreach (var item in this._existedEQIemList)
                        {
                            this._existEQCodes.Add(item.RelChapterType);
                        }
                    }
                }

                _dicTypeTemplate = new Dictionary<string, string>();
                using (DataSet ds = dsDetailsType = new DataSet())
                {
                    dsDetailsType.Clear();
                    string filePath = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification.xml");
                    // If the XML file is missing, the DataSet has no tables, so Tables[0] throws.
                    // The catch logs it and the combo stays empty.
                    if (File.Exists(filePath))
                    {
                        dsDetailsType.ReadXml(filePath);
                    }
                    foreach (DataRowView dr in dsDetailsType.Tables[0].DefaultView)
                    {
                        if (!this._existEQCodes.Contains(dr["key"].ToString()))
                        {
                            // The XML "value" column becomes the display text and the "key" column
                            // becomes the code, matching the DisplayMember and ValueMember set
                            // below.
                            KeyValuePairItem item = new KeyValuePairItem { Value = dr["key"].ToString(), Key = dr["value"].ToString() };
                            // Maps the type code to its Word template's file name. A repeated key in
                            // the XML makes Add throw; the exception is logged and DataSource is never
                            // set, so the combo stays empty.
                            _dicTypeTemplate.Add(dr["key"].ToString(), dr["templateFileName"].ToString());
                            EQTypeList.Add(item);
                        }
                    }
                }
                // Assigning a non-empty list selects its first item and raises
                // SelectedIndexChanged if the handler is attached.
                this.cbxDetailsType.DataSource = EQTypeList;
                this.cbxDetailsType.DisplayMember = "Key";
                this.cbxDetailsType.ValueMember = "Value";

            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Used only by the add path. It compares the trimmed title with every title in the list
        /// using exact, case-sensitive equality, and it stops at the first failed check.
        /// </summary>
        public bool Verification()
        {
            if (string.IsNullOrEmpty(this.txtTitle.Text.Trim()))
            {
                FrmMessage.Show("标题不能为空", "提示", FrmMessageType.Warning);
                this.txtTitle.Focus();
                this.txtTitle.SelectAll();
                return false;
            }

            string title = this.txtTitle.Text.Trim();

            if (this._sourceDataItemList.Count > 0)
            {
                if (this._sourceDataItemList.Find(x => x.Title == title) != null)
                {
                    FrmMessage.Show("标题名称已经存在，请重新录入", "提示", FrmMessageType.Warning);
                    this.txtTitle.Focus();
                    this.txtTitle.SelectAll();
                    return false;
                }
            }

            // Text is empty when the combo has no entries, for example when every type is already
            // used.
            if (string.IsNullOrEmpty(this.cbxDetailsType.Text.Trim()))
            {
                FrmMessage.Show("企业资质类型不能为空", "提示", FrmMessageType.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the input, copies the template, builds the item, appends it and closes the
        /// dialog with Yes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Verification())
            {
                int level = 3;
                string chapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value;

                // CreateDirectory also creates any missing parent folders under Consts.EditPath.
                if (!Directory.Exists(Path.Combine(Consts.EditPath, @"Chapters\资信证明文件")))
                {
                    Directory.CreateDirectory(Path.Combine(Consts.EditPath, @"Chapters\资信证明文件"));
                }
                // Stored relative to Consts.EditPath; the file is a copy of the type's Word template.
                string newPath = @"Chapters\资信证明文件\" + _dicTypeTemplate[chapterType];
                string copyFromPath = Path.Combine(Consts.TenderStructZXTemplatePath, _dicTypeTemplate[chapterType]);
                // If the template is missing, a message is shown, but the item is still created
                // with a FilePath that points to no file.
                if (File.Exists(copyFromPath))
                {
                    // Overwrite is true, so an existing file with the same template name is
                    // replaced.
                    File.Copy(copyFromPath, Path.Combine(Consts.EditPath, newPath), true);
                }
                else
                {
                    MessageBox.Show(copyFromPath + "不存在");
                }
                // Every item added here gets the fixed ChapterType "01", Level "3", the
                // business-section name and IsNeedFill true.
                this._currentDataItem = new ChapterItem()
                {
                    CanEditor = "Y",
                    ChapterType = "01",
                    RelChapterType = chapterType,
                    id = Guid.NewGuid().ToString("N"),
                    Index = Convert.ToString(this._index),
                    IsNeedResponseCheck = this.rbNeedResponse.Checked,
                    IsNeedFill = true,
                    Level = level.ToString(),
                    Name = this.txtTitle.Text.Trim(),
                    TenderSection = "商务标",
                    Title = this.txtTitle.Text.Trim(),
                    SubItemList = null,
                    Remarks = String.Empty,
                    fileName = _dicTypeTemplate[chapterType],
                    FilePath = newPath
                };

                string docType = "01";
                ChapterTypesEnum chapterTypeEnum = (ChapterTypesEnum)Enum.Parse(typeof(ChapterTypesEnum), docType);

                // Appending happens only after the item is fully built.
                _sourceDataItemList.Add(this._currentDataItem);
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Any exception in this method is logged and closes the dialog with No. Changes made
            // before the exception, such as a deleted file or updated fields, are not rolled back.
            try
            {
                string id = string.Empty;
                // This is the edited entry itself.
                ChapterItem parentChapter = _currentDataItem;
                if (parentChapter != null)
                {
                    id = parentChapter.id;
                }
                else
                {
                    FrmMessage.ShowModal("保存失败");
                    return;
                }
                string chapterType = "01";
                // The search also finds the item being edited. The second test blocks the save
                // only when the title or type differs from the current item's. For example,
                // keeping title "A" passes, but renaming "A" to an existing "B" is rejected.
                if (_sourceDataItemList.FindIndex(x => x.Title == txtTitle.Text.Trim()&&x.ChapterType == chapterType) >= 0)
                {
                    if (txtTitle.Text.Trim() != this._currentDataItem.Title || chapterType != _currentDataItem.ChapterType)
                    {
                        FrmMessage.Show("标题名称已存在");
                        txtTitle.Focus();
                        txtTitle.SelectAll();
                        return;
                    }
                }
                // The old document is removed only when the type changes, before the template lookup
                // and copy; any exception after this point is logged and returns No with that file already gone.
                if (((KeyValuePairItem)cbxDetailsType.SelectedItem).Value != _currentDataItem.RelChapterType && File.Exists(Path.Combine(Consts.EditPath, _currentDataItem.FilePath)))
                {
                    File.Delete(Path.Combine(Consts.EditPath, _currentDataItem.FilePath));
                }

                

                // Builds a fresh code-to-template map from the full XML, with no filtering by used
                // types.
                DataSet ds = new DataSet();
                string filePath = Path.Combine(Consts.TenderStructResPath, "EnterpriceQualification.xml");
                if (File.Exists(filePath))
                {
                    ds.ReadXml(filePath);
                }
                System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                foreach (DataRowView dr in ds.Tables[0].DefaultView)
                {
                    // A repeated key in the XML makes Add throw, which ends in the catch with No.
                    dic.Add(dr["key"].ToString(), dr["templateFileName"].ToString());
                }

                // The item is updated in place, so the caller's list reflects the change without
                // being replaced.
                this._currentDataItem.Title = txtTitle.Text.Trim();
                this._currentDataItem.Name = txtTitle.Text.Trim();
                this._currentDataItem.RelChapterType = ((KeyValuePairItem)cbxDetailsType.SelectedItem).Value;
                this._currentDataItem.IsNeedResponseCheck = rbNeedResponse.Checked;
                this._currentDataItem.ChapterType = "01";
                // This branch runs when the type changed (the old file was deleted above) or when
                // the file never existed. It rebuilds the relative path and copies the template
                // from the application's startup template folder.
                if (!File.Exists(Path.Combine(Consts.EditPath, _currentDataItem.FilePath)))
                {
                    this._currentDataItem.FilePath = @"Chapters\资信证明文件\" + dic[_currentDataItem.RelChapterType];
                    string path = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath2(), @"Template\TenderDocument\资质证明文件模板\\" + dic[_currentDataItem.RelChapterType]);
                    File.Copy(path, Path.Combine(Consts.EditPath, _currentDataItem.FilePath), true);
                }
                //更新父对象是否投标响应属性
                bool isAllSubNeedResp = true;
                // True only when every child needs a response; with no children the choice made
                // in the dialog is kept.
                foreach (var childChapter in parentChapter.SubItemList)
                {
                    if (!childChapter.IsNeedResponseCheck)
                    {
                        isAllSubNeedResp = false;
                    }
                }
                if (parentChapter.SubItemList.Count > 0)
                {
                    parentChapter.IsNeedResponseCheck = isAllSubNeedResp;
                }

                // Yes tells the caller the item was updated.
                this.DialogResult = DialogResult.Yes;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// Cancel leaves the caller's list and item untouched.
        /// </summary>
        private void btnAbolish_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region 变量属性区域

        /// <summary>
        /// Set by InitDetailsType to the DataSet it reads the type XML into.
        /// </summary>
        public DataSet dsDetailsType { get; set; }
        #endregion

        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the chosen type's display name into the title. The "投标人填写项" entry instead clears
        /// the title so the user types one.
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

        /// <summary>
        /// Disposes the designer container, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a type row, a title row, a hidden response row and a bottom bar with
        /// the save and cancel buttons. panelEx1 comes from FrmTemplate and hosts the body panel.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExBody = new Comm.Controls.VCL.PanelEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlDSOFile = new Comm.Controls.VCL.PanelEx();
            this.rbNotNeedResponse = new System.Windows.Forms.RadioButton();
            this.rbNeedResponse = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSubjectPriceType = new Comm.Controls.VCL.PanelEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.cbxDetailsType = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new Comm.Controls.VCL.PanelEx();
            this.btnAbolish = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelEx1.SuspendLayout();
            this.pnlExBody.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDSOFile.SuspendLayout();
            this.pnlSubjectPriceType.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.pnlExBody);
            this.panelEx1.Size = new System.Drawing.Size(444, 141);
            // 
            // pnlExBody
            // 
            this.pnlExBody.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExBody.Controls.Add(this.panel4);
            this.pnlExBody.Controls.Add(this.pnlSubjectPriceType);
            this.pnlExBody.Controls.Add(this.panelEx4);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(0, 0);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(444, 141);
            this.pnlExBody.TabIndex = 52;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.pnlDSOFile);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 85);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(444, 40);
            this.panel4.TabIndex = 28;
            this.panel4.Visible = false;
            // 
            // pnlDSOFile
            // 
            this.pnlDSOFile.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlDSOFile.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlDSOFile.Controls.Add(this.rbNotNeedResponse);
            this.pnlDSOFile.Controls.Add(this.rbNeedResponse);
            this.pnlDSOFile.Location = new System.Drawing.Point(139, 2);
            this.pnlDSOFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlDSOFile.Name = "pnlDSOFile";
            this.pnlDSOFile.Size = new System.Drawing.Size(276, 35);
            this.pnlDSOFile.TabIndex = 39;
            // 
            // rbNotNeedResponse
            // 
            this.rbNotNeedResponse.AutoSize = true;
            this.rbNotNeedResponse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbNotNeedResponse.Location = new System.Drawing.Point(99, 7);
            this.rbNotNeedResponse.Name = "rbNotNeedResponse";
            this.rbNotNeedResponse.Size = new System.Drawing.Size(38, 21);
            this.rbNotNeedResponse.TabIndex = 41;
            this.rbNotNeedResponse.Text = "否";
            this.rbNotNeedResponse.UseVisualStyleBackColor = true;
            // 
            // rbNeedResponse
            // 
            this.rbNeedResponse.AutoSize = true;
            this.rbNeedResponse.Checked = true;
            this.rbNeedResponse.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbNeedResponse.Location = new System.Drawing.Point(33, 7);
            this.rbNeedResponse.Name = "rbNeedResponse";
            this.rbNeedResponse.Size = new System.Drawing.Size(38, 21);
            this.rbNeedResponse.TabIndex = 41;
            this.rbNeedResponse.TabStop = true;
            this.rbNeedResponse.Text = "是";
            this.rbNeedResponse.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(41, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "是否投标响应：";
            // 
            // pnlSubjectPriceType
            // 
            this.pnlSubjectPriceType.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlSubjectPriceType.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSubjectPriceType.Controls.Add(this.panel6);
            this.pnlSubjectPriceType.Controls.Add(this.panelEx3);
            this.pnlSubjectPriceType.Controls.Add(this.label3);
            this.pnlSubjectPriceType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubjectPriceType.Location = new System.Drawing.Point(0, 40);
            this.pnlSubjectPriceType.Name = "pnlSubjectPriceType";
            this.pnlSubjectPriceType.Size = new System.Drawing.Size(444, 45);
            this.pnlSubjectPriceType.TabIndex = 26;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel6.Location = new System.Drawing.Point(17, 39);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(518, 1);
            this.panel6.TabIndex = 36;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.txtTitle);
            this.panelEx3.Location = new System.Drawing.Point(139, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(276, 32);
            this.panelEx3.TabIndex = 25;
            // 
            // txtTitle
            // 
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.Location = new System.Drawing.Point(3, 8);
            this.txtTitle.MaxLength = 100;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(270, 16);
            this.txtTitle.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(41, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 17);
            this.label3.TabIndex = 34;
            this.label3.Text = "企业资质名称：";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.panelEx5);
            this.panelEx4.Controls.Add(this.panel2);
            this.panelEx4.Controls.Add(this.label4);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(444, 40);
            this.panelEx4.TabIndex = 29;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx5.Controls.Add(this.cbxDetailsType);
            this.panelEx5.Location = new System.Drawing.Point(139, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(276, 32);
            this.panelEx5.TabIndex = 24;
            // 
            // cbxDetailsType
            // 
            this.cbxDetailsType.BackColor = System.Drawing.SystemColors.Window;
            this.cbxDetailsType.DisplayMember = "Text";
            this.cbxDetailsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDetailsType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDetailsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbxDetailsType.FormattingEnabled = true;
            this.cbxDetailsType.Location = new System.Drawing.Point(3, 4);
            this.cbxDetailsType.Name = "cbxDetailsType";
            this.cbxDetailsType.Size = new System.Drawing.Size(270, 25);
            this.cbxDetailsType.TabIndex = 23;
            this.cbxDetailsType.ValueMember = "Text";
            this.cbxDetailsType.SelectedIndexChanged += new System.EventHandler(this.cbxDetailsType_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(231)))), ((int)(((byte)(235)))));
            this.panel2.Location = new System.Drawing.Point(17, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(518, 1);
            this.panel2.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(41, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 17);
            this.label4.TabIndex = 34;
            this.label4.Text = "企业资质类型：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            this.panel1.BorderRenderStyle = tBorderRenderStyle7;
            this.panel1.Controls.Add(this.btnAbolish);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 116);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 55);
            this.panel1.TabIndex = 53;
            // 
            // btnAbolish
            // 
            this.btnAbolish.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAbolish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.btnAbolish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbolish.FlatAppearance.BorderSize = 0;
            this.btnAbolish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbolish.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAbolish.ForeColor = System.Drawing.Color.Black;
            this.btnAbolish.Location = new System.Drawing.Point(225, 8);
            this.btnAbolish.Name = "btnAbolish";
            this.btnAbolish.Size = new System.Drawing.Size(75, 27);
            this.btnAbolish.TabIndex = 1;
            this.btnAbolish.Text = "取消";
            this.btnAbolish.UseVisualStyleBackColor = false;
            this.btnAbolish.Click += new System.EventHandler(this.btnAbolish_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(108)))), ((int)(((byte)(201)))));
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(141, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "确认";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmEQDataItemEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 173);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmEQDataItemEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "新增企业资质项";
            this.Load += new System.EventHandler(this.FrmDataItemOperator_Load);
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
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
