/*
 * Maintains a company's list of annual financial records (audit reports) for one bid file entry
 * and shows them as cards in a flow panel, with an empty-state panel when there are none. Init
 * stores the entry and the work path, user and password in the shared OperationData members, then
 * loads the records and the card layout through LoadIni. Init must run first, because adding,
 * referencing and building the Word document all rely on OperationData.workPath and FrmInfo.
 * Adding and deleting rewrite Finance.xml in the work path and set OperationData.isChange.
 * UpStatus then syncs the entry's FileName, FileId and IsCombine and raises
 * QualificationInfoChangeEvent. BuildWordDoc turns the same list into Finance.docx, with a table
 * followed by the scanned attachments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Properties;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.BidLibrary;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.BidLibrary.View;
using WELRITEC.Bid.Struct.Operation;
using Comm.Library;
using WELRITEC.BaseModel;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using Aspose.Words;
using WELRITEC.Bid.Struct.View.FinanceView;
using OperationData = WELRITEC.Bid.Struct.Operation.OperationData;

namespace WELRITEC.Bid.Struct.View
{
    public class FinanceFrm : System.Windows.Forms.Form, WELRITEC.Bid.Struct.Operation.IEnterpriseQualiUIController
    {
        /// <summary>
        /// Card layout bound to the FLP flow panel; LoadIni fills it with one card per record.
        /// </summary>
        private FinanceView.FinanceLayout finaLayout;
        /// <summary>
        /// Form description read from FinanceFrm.xml by LoadIni; stays null until Init or a
        /// reference succeeds, and BuildWordDoc and Refre_Click read its column lists.
        /// </summary>
        private FormInfos FrmInfo = null;
        /// <summary>
        /// Add dialog kept as a field so refrm_EventGetFinance, which runs while the dialog is
        /// open, can dispose it in its finally block.
        /// </summary>
        private FrmAddF refrm;

        /// <summary>
        /// FinanceLayout.UpStatus is reached through the type, so it is a static event; removing
        /// the handler before adding it keeps one subscription per form, and Dispose removes it
        /// again.
        /// </summary>
        public FinanceFrm()
        {
            InitializeComponent();
            FinanceLayout.UpStatus -= UpStatus;
            FinanceLayout.UpStatus += UpStatus;
            finaLayout = new FinanceLayout(this.FLP);
        }
        /// <summary>
        /// Re-entry guard for objectListView1_CellClick, so a click that arrives while attachments
        /// are still opening is ignored.
        /// </summary>
        private bool openOver = false;

        private void SetStyle()
        {
            // Styles the list headers light gray with thin gray frames and makes the Operation
            // column draw a single View flag with the 查看 icon for every row.
            headerFormatStyle1.SetBackColor(Color.LightGray);
            headerFormatStyle1.SetFont(new System.Drawing.Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel));
            foreach (OLVColumn column in objectListView1.Columns)
            {
                column.HeaderFormatStyle = headerFormatStyle1;
                column.HeaderTextAlign = HorizontalAlignment.Center;
                column.HeaderDrawing = (Graphics g, Rectangle r, int columnIndex, OLVColumn column1, bool isPressed, HeaderStateStyle stateStyle) =>
                {
                    stateStyle.FrameWidth = 0.4f;
                    stateStyle.FrameColor = Color.Gray;
                    return true;
                };
            }
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(OperTypes.View, Resources.查看, "查看", Color.DarkBlue);
            Operation.Renderer = flagRender;
            Operation.AspectGetter = delegate(object data)
            {
                return OperTypes.View;
            };
        }

        /// <summary>
        /// 加载文件
        /// </summary>
        /// <param name="viewList"></param>
        /// <param name="isRefrence"></param>
        private void LoadIni(List<WELRITEC.QualificationModels.StructBaseModel.Finance> viewList, bool isRefrence)
        {
            try
            {
                // The layout file comes from SettingConfig's work path, not from
                // OperationData.workPath, which holds the bid data.
                string filePath = System.IO.Path.Combine(
                SettingConfig.SystemConfigManager().GetWorkPath(), @"Qualifications\Finance\FinanceFrm.xml");
                FrmInfo = WELRITEC.BidLibrary.OperationData.GetQualificationFormInfos(filePath);

                // Init and Refre_Click call this with a whole list and true; refrm_EventGetFinance
                // calls it with a one-item list holding the new record and false.
                OperationData.LoadFinance(finaLayout, viewList, isRefrence, FrmInfo.CardControllist);
            }
            catch (Exception ex)
            {
                // Any failure in reading the layout or building the cards is shown to the user and
                // not rethrown.
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 是否关联
        /// </summary>
        /// <param name="name"></param>
        public void addRelevance(string name)
        {
            relelbl.Text = name;
            Size size;
            using (Graphics g = this.CreateGraphics())
                size = g.MeasureString(name, relelbl.Font, relelbl.Width).ToSize();
            // Sizes the banner to the wrapped text height at the label's width: a measured height
            // of 38 gives 42, while a height of exactly 20 is raised to 25.
            pnlSignUpSummary.Height = size.Height != 20 ? size.Height + 4 : 25;
            pnlSignUpSummary.Visible = true;
        }
        /// <summary>
        /// 清除关联
        /// </summary>
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// 检查工作目录的所有文件
        /// </summary>
        /// <param name="workPath">工作目录</param>
        /// <returns></returns>
        private bool CheckWorkFile(string workPath)
        {
            // Returns true when a required file is missing, not when all files are present; the
            // loop stops at the first missing name.
            bool anyMissing = false;
            String[] filelist = { "Finance.xml" };
            foreach (string fileName in filelist)
            {
                string filepath = System.IO.Path.Combine(workPath, fileName);
                if (!System.IO.File.Exists(filepath))
                {
                    anyMissing = true;
                    break;
                }
            }
            return anyMissing;
        }

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="eqBidFileIndexItem"></param>
        /// <param name="workPath">工作目录</param>
        /// <param name="userId"></param>
        /// <param name="passWord"></param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // Shared OperationData members are set before LoadIni, because loading and later file
            // writes read the work path from them.
            _eqBidFileIndexItem = eqBidFileIndexItem;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            // Leading spaces push the name to the right of the title image, which is aligned
            // middle-left in quaNamelb.
            quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
            // An empty work path is only reported; loading still goes on.
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadIni(OperationData.FinanceListSTC, true);
            // Seeds isChange from the entry so that UpStatus keeps IsCombine true when it already
            // was; UpStatus never sets it back to false.
            OperationData.isChange = this._eqBidFileIndexItem.IsCombine;
            UpStatus();

        }

        private void UpStatus()
        {
            // A pending change marks the entry as needing recombination, and the flag is consumed
            // so that the next call does not repeat it.
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // FileName is "Finance.xml" only when at least one record exists; with a null or empty
            // list it is "", which brings the empty-state panel to the front.
            if (OperationData.FinanceListSTC == null)
                EQBidFileIndexItem.FileName = "";
            else
                EQBidFileIndexItem.FileName = OperationData.FinanceListSTC.Count == 0 ? "" : "Finance.xml";
            // FileId mirrors FileName, so it is also empty when there are no records.
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty(EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();
            // Both sender and args are null; listeners must re-read EQBidFileIndexItem themselves.
            if (QualificationInfoChangeEvent != null)
                QualificationInfoChangeEvent(null, null);
        }

        /// <summary>
        ///文件信息改变事件
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        private BidFileIndexItem _eqBidFileIndexItem;
        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }

        /// <summary>
        /// Returns this form as the control a host embeds, as the IEnterpriseQualiUIController
        /// interface requires.
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }

        /// <summary>
        /// 引用数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the reference dialog's source folder, under the application root, before
                // the dialog is created.
                OperationData.loadPath = System.IO.Path.Combine(
                WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), @"Qualifications\Finance");
                // This local dialog hides the refrm field; FrmInfo must already be loaded by Init,
                // or FrmInfo.ColumnList throws and the catch shows the error.
                FinanceRefrenceFrm refrm = new FinanceRefrenceFrm(OperationData.workPath, FrmInfo.ColumnList);
                refrm.ShowDialog();
                if (refrm.DialogResult == DialogResult.Yes)
                {
                    // Only a Yes result reloads the cards, from the referenced list
                    // FinanceListSTCref.
                    LoadIni(OperationData.FinanceListSTCref, true);
                    UpStatus();
                }
                refrm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null)
                return;
            // Cancel leaves both the data and the files untouched.
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }
            int index = objectListView1.SelectedItem.Index;
            WELRITEC.QualificationModels.StructBaseModel.Finance finance = objectListView1.SelectedItem.RowObject as WELRITEC.QualificationModels.StructBaseModel.Finance;
            // Copied attachment files in the work folder are deleted before the record itself is
            // removed.
            foreach (AttachmentFileWithSign item in finance.ScanCertificateList)
            {
                File.Delete(item.DownloadUrl);
            }
            OperationData.FinanceListSTC.Remove(finance);
            objectListView1.Items.Remove(objectListView1.SelectedItem);
            // The remaining list is written back to Finance.xml with the root element "Finances",
            // the same format refrm_EventGetFinance writes.
            XmlSerializerHelper.SerializerToFile(OperationData.FinanceListSTC, "Finances", System.IO.Path.Combine(OperationData.workPath, "Finance.xml"));
            OperationData.isChange = true;
            UpStatus();
            // Moves the selection to the previous row: deleting row 3 selects row 2, while
            // deleting row 0 leaves nothing selected.
            if (index != 0)
                objectListView1.SelectedIndex = index - 1;
            objectListView1.Focus();
        }

        public void BuildWordDoc()
        {
            string errinfo = string.Empty;
            // A license failure only shows a message, marshalled to the UI thread through Invoke;
            // building continues without stopping.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    FrmMessage.ShowModal("授权财务资质License失败！");
                });
            }
            Document doc = AsposeHelper.CreateDocument(out errinfo);
            // CreateDocument signals success by setting errinfo to exactly "OK"; any other text
            // aborts with an exception.
            if (errinfo != "OK")
            {
                throw new Exception("创建财务文档失败！");
            }
            try
            {
                DocumentBuilder doc_bui = new DocumentBuilder(doc);
                #region 插入财务资质
                // With no records, an empty Finance.docx is still saved so that the file exists.
                if (OperationData.FinanceListSTC == null || OperationData.FinanceListSTC.Count == 0)
                {

                    doc.Save(Path.Combine(OperationData.workPath, "Finance.docx"));
                    return;
                }
                AsposeHelper.InsertTextToDoc(doc, doc_bui, "StyleLevel1", (string)EQBidFileIndexItem.Name);
                List<string> header_list = new List<string>();
                List<string> Model_list = new List<string>();
                List<UCellStyle> header_cellstyle = new List<UCellStyle>();
                List<UCellStyle> row_cellstyle = new List<UCellStyle>();
                List<List<string>> colValueList = new List<List<string>>();
                // Each TitleColumn gives one table column: header text, the property name to read,
                // and a width shared by header and body cells; a width that does not parse becomes
                // 0.
                foreach (WELRITEC.QualificationModels.BidFile.ViewModel.TitleColumn item in FrmInfo.TitleColumnlist)
                {
                    int width = 0;
                    int.TryParse(item.CellWidth, out width);
                    UCellStyle Hstyle = new UCellStyle();
                    Hstyle.CellWidth = width;
                    Hstyle.CellStyle = item.HeaderStyle;
                    header_cellstyle.Add(Hstyle);
                    UCellStyle Rstyle = new UCellStyle();
                    Rstyle.CellWidth = width;
                    Rstyle.CellStyle = item.CellStyle;
                    row_cellstyle.Add(Rstyle);
                    header_list.Add(item.TitleText);
                    Model_list.Add(item.ModelName);
                }
                foreach (WELRITEC.QualificationModels.StructBaseModel.Finance finance in OperationData.FinanceListSTC)
                {
                    List<string> rowlist = new List<string>();
                    foreach (string mo in Model_list)
                    {
                        // Row values follow the TitleColumn order, so each record's cells line up
                        // with header_list.
                        rowlist.Add(GetValue(mo, finance).ToString());
                    }
                    colValueList.Add(rowlist);
                }
                AsposeHelper.InsertTableToDoc(doc, doc_bui, header_cellstyle, row_cellstyle, header_list, colValueList);

                #endregion

                #region 插入扫描件
                Dictionary<string, List<string>> picturelistcatalog = new Dictionary<string, List<string>>();
                foreach (WELRITEC.QualificationModels.StructBaseModel.Finance finance in OperationData.FinanceListSTC)
                {
                    // The catalog key is the year plus the record Id, for example
                    // "2020年度的审计报告-<Id>"; Dictionary.Add throws if two records produce the same
                    // key.
                    string catalogstr = finance.Annual + "年度的审计报告-" + finance.Id;
                    List<string> picpath = new List<string>();
                    foreach (AttachmentFileWithSign pathstr in finance.ScanCertificateList)
                    {
                        // Each attachment is passed as "path*name", with '*' separating the stored
                        // file path from its display name.
                        picpath.Add(pathstr.DownloadUrl + "*" + pathstr.FileName);
                    }
                    picturelistcatalog.Add(catalogstr, picpath);
                }
                AsposeHelper.AppendDocOrPicture(doc, doc_bui, picturelistcatalog, true, "StyleLevel2", true, 1);
                doc.Save(Path.Combine(OperationData.workPath, "Finance.docx"));
                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown to the caller.
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }

        public object GetValue(string propertyName, WELRITEC.QualificationModels.StructBaseModel.Finance item)
        {
            // Reads a property by name through reflection; an unknown name makes GetProperty
            // return null, so the call throws NullReferenceException, and a null value comes back
            // as "".
            object _value = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (_value != null)
                return _value;
            return "";
        }

        #region 添加资质文件
        /// <summary>
        /// 添加资质文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            // The upload file type for the dialog is looked up in BidFileCategory.xml under the
            // category "EQ_FinancialReport".
            string xmlPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(),
                                          @"Qualifications\BidFileCategory.xml");
            string token = OperationData.GetUpLoadFileTypeByChapterType("EQ_FinancialReport", xmlPath);
            refrm = new FrmAddF(token);
            // The dialog raises EventReturnFinance on confirm; the handler saves the record while
            // the dialog is still open.
            refrm.EventReturnFinance += refrm_EventGetFinance;
            refrm.ShowDialog();
            refrm.Dispose();
        }
        /// <summary>
        /// 添加证书确认事件
        /// </summary>
        /// <param name="Finance"></param>
        private void refrm_EventGetFinance(WELRITEC.QualificationModels.StructBaseModel.Finance Finance)
        {
            try
            {
                #region 添加
                // The list can be null before the first record, so it is created here.
                if (OperationData.FinanceListSTC == null)
                    OperationData.FinanceListSTC = new List<WELRITEC.QualificationModels.StructBaseModel.Finance>();
                // Each new record gets a fresh 32-character GUID Id; on a match with an existing
                // Id, the record is not added.
                Finance.Id = System.Guid.NewGuid().ToString("N");
                var entity = OperationData.FinanceListSTC.Find(qua => qua.Id == Finance.Id);
                if (entity == null)
                {
                    string copyPath = Path.Combine(OperationData.workPath, @"files");
                    if (!Directory.Exists(copyPath))
                        Directory.CreateDirectory(copyPath);
                    foreach (AttachmentFileWithSign item in Finance.ScanCertificateList)
                    {
                        string oldpath = item.DownloadUrl;
                        string extension = Path.GetExtension(item.DownloadUrl);
                        // Each attachment is copied into workPath\files under a new GUID name that
                        // keeps the original extension, and DownloadUrl is then changed to point
                        // at the copy.
                        item.DownloadUrl = Path.Combine(copyPath, System.Guid.NewGuid().ToString("N") + extension);                        
                        File.Copy(oldpath, item.DownloadUrl);
                    }
                    OperationData.FinanceListSTC.Add(Finance);
                    XmlSerializerHelper.SerializerToFile(OperationData.FinanceListSTC, "Finances", Path.Combine(OperationData.workPath, "Finance.xml"));
                    OperationData.isChange = true;
                    UpStatus();
                    // Only the new record is passed in, with false, instead of reloading the whole
                    // list.
                    this.LoadIni(new List<WELRITEC.QualificationModels.StructBaseModel.Finance> { Finance }, false);
                }
                else
                {
                    MessageBox.Show("GUID 重复~！", "提示");
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether the add succeeds or fails.
                refrm.Dispose();
                FLP.Focus();
            }
        }
        #endregion

        /// <summary>
        /// 单元格点击触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objectListView1_CellClick(object sender, CellClickEventArgs e)
        {

            // Only clicks in the column titled "操作" open files; a click outside any column has a
            // null Column.
            if (e.Column == null || !e.Column.Text.Equals("操作")) return;
            if (openOver) return;
            openOver = true;
            List<AttachmentFileWithSign> paths = (e.Model as WELRITEC.QualificationModels.StructBaseModel.Finance).ScanCertificateList;
            foreach (AttachmentFileWithSign item in paths)
            {
                // Each attachment that still exists on disk is opened with its associated program;
                // missing files are skipped without a message.
                if (File.Exists(item.DownloadUrl))
                    System.Diagnostics.Process.Start(item.DownloadUrl);
            }
            openOver = false;

        }

        /// <summary>
        /// Flag value drawn by the Operation column renderer that SetStyle sets up; View is the
        /// only member.
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            ///<summary>查看</summary>
            View = 1,
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                FinanceLayout.UpStatus -= UpStatus;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// QuaProvePanel stacks panelEmp, FLPpanel and objectListView1 under the toolbar panel1,
        /// and UpStatus brings either panelEmp or FLPpanel to the front. The first list column has
        /// zero width, and the delete button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FLPpanel = new System.Windows.Forms.Panel();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.relelbl = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.Annual = new ObjectListViewEx.OLVColumn();
            this.Total = new ObjectListViewEx.OLVColumn();
            this.Liabilities = new ObjectListViewEx.OLVColumn();
            this.Income = new ObjectListViewEx.OLVColumn();
            this.Profit = new ObjectListViewEx.OLVColumn();
            this.LiabilitiesRate = new ObjectListViewEx.OLVColumn();
            this.CurrentAssets = new ObjectListViewEx.OLVColumn();
            this.CurrentLiabilities = new ObjectListViewEx.OLVColumn();
            this.CurrentRate = new ObjectListViewEx.OLVColumn();
            this.Operation = new ObjectListViewEx.OLVColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Refre = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.dele = new System.Windows.Forms.Button();
            this.quaNamelb = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.QuaProvePanel.SuspendLayout();
            this.panelEmp.SuspendLayout();
            this.FLPpanel.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.Controls.Add(this.panelEmp);
            this.QuaProvePanel.Controls.Add(this.FLPpanel);
            this.QuaProvePanel.Controls.Add(this.objectListView1);
            this.QuaProvePanel.Controls.Add(this.panel1);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 0);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(852, 604);
            this.QuaProvePanel.TabIndex = 1;
            // 
            // panelEmp
            // 
            this.panelEmp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEmp.Controls.Add(this.label2);
            this.panelEmp.Location = new System.Drawing.Point(102, 221);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new System.Drawing.Size(620, 164);
            this.panelEmp.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Image = Resources.QualiEmpy;
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(620, 164);
            this.label2.TabIndex = 0;
            this.label2.Text = "暂无数据";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FLPpanel
            // 
            this.FLPpanel.Controls.Add(this.FLP);
            this.FLPpanel.Controls.Add(this.pnlSignUpSummary);
            this.FLPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPpanel.Location = new System.Drawing.Point(0, 35);
            this.FLPpanel.Name = "FLPpanel";
            this.FLPpanel.Size = new System.Drawing.Size(852, 569);
            this.FLPpanel.TabIndex = 0;
            // 
            // FLP
            // 
            this.FLP.AutoScroll = true;
            this.FLP.BackColor = System.Drawing.Color.WhiteSmoke;
            this.FLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLP.Location = new System.Drawing.Point(0, 25);
            this.FLP.Margin = new System.Windows.Forms.Padding(0);
            this.FLP.Name = "FLP";
            this.FLP.Padding = new System.Windows.Forms.Padding(11);
            this.FLP.Size = new System.Drawing.Size(852, 544);
            this.FLP.TabIndex = 4;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.relelbl);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(852, 25);
            this.pnlSignUpSummary.TabIndex = 122;
            // 
            // relelbl
            // 
            this.relelbl.AutoEllipsis = true;
            this.relelbl.BackColor = System.Drawing.Color.Transparent;
            this.relelbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relelbl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.relelbl.ForeColor = System.Drawing.Color.FromArgb(203, 152, 83);
            this.relelbl.Location = new System.Drawing.Point(6, 0);
            this.relelbl.Name = "relelbl";
            this.relelbl.Size = new System.Drawing.Size(846, 25);
            this.relelbl.TabIndex = 120;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.Annual,
            this.Total,
            this.Liabilities,
            this.Income,
            this.Profit,
            this.LiabilitiesRate,
            this.CurrentAssets,
            this.CurrentLiabilities,
            this.CurrentRate,
            this.Operation});
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.HasTopLine = false;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.Location = new System.Drawing.Point(0, 35);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 25;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.Size = new System.Drawing.Size(852, 569);
            this.objectListView1.TabIndex = 1;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListView1_CellClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // Annual
            // 
            this.Annual.AspectName = "Annual";
            this.Annual.CellPadding = null;
            this.Annual.FillsFreeSpace = true;
            this.Annual.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Annual.Text = "年度";
            this.Annual.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Annual.Width = 100;
            // 
            // Total
            // 
            this.Total.AspectName = "Total";
            this.Total.CellPadding = null;
            this.Total.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Total.Text = "资产总计(万元)";
            this.Total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Total.Width = 100;
            // 
            // Liabilities
            // 
            this.Liabilities.AspectName = "Liabilities";
            this.Liabilities.CellPadding = null;
            this.Liabilities.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Liabilities.Text = "负债总计(万元)";
            this.Liabilities.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Liabilities.Width = 100;
            // 
            // Income
            // 
            this.Income.AspectName = "Income";
            this.Income.CellPadding = null;
            this.Income.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Income.Text = "营业收入(万元)";
            this.Income.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Income.Width = 100;
            // 
            // Profit
            // 
            this.Profit.AspectName = "Profit";
            this.Profit.CellPadding = null;
            this.Profit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Profit.Text = "利润总额(万元)";
            this.Profit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Profit.Width = 100;
            // 
            // LiabilitiesRate
            // 
            this.LiabilitiesRate.AspectName = "LiabilitiesRate";
            this.LiabilitiesRate.CellPadding = null;
            this.LiabilitiesRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LiabilitiesRate.Text = "资产负债率(%)";
            this.LiabilitiesRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LiabilitiesRate.Width = 100;
            // 
            // CurrentAssets
            // 
            this.CurrentAssets.AspectName = "CurrentAssets";
            this.CurrentAssets.CellPadding = null;
            this.CurrentAssets.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CurrentAssets.Text = "流动资产总计(万元)";
            this.CurrentAssets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentAssets.Width = 120;
            // 
            // CurrentLiabilities
            // 
            this.CurrentLiabilities.AspectName = "CurrentLiabilities";
            this.CurrentLiabilities.CellPadding = null;
            this.CurrentLiabilities.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CurrentLiabilities.Text = "流动负债总计(万元)";
            this.CurrentLiabilities.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentLiabilities.Width = 120;
            // 
            // CurrentRate
            // 
            this.CurrentRate.AspectName = "CurrentRate";
            this.CurrentRate.CellPadding = null;
            this.CurrentRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CurrentRate.Text = "流动比率(%)";
            this.CurrentRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CurrentRate.Width = 100;
            // 
            // Operation
            // 
            this.Operation.CellPadding = null;
            this.Operation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Text = "操作";
            this.Operation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Width = 80;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(207, 228, 249);
            this.panel1.Controls.Add(this.Refre);
            this.panel1.Controls.Add(this.Add);
            this.panel1.Controls.Add(this.dele);
            this.panel1.Controls.Add(this.quaNamelb);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 35);
            this.panel1.TabIndex = 3;
            // 
            // Refre
            // 
            this.Refre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Refre.Dock = System.Windows.Forms.DockStyle.Right;
            this.Refre.FlatAppearance.BorderSize = 0;
            this.Refre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Refre.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Refre.ForeColor = System.Drawing.Color.Black;
            this.Refre.Image = Resources.企业资质_Refrence;
            this.Refre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Refre.Location = new System.Drawing.Point(687, 0);
            this.Refre.Name = "Refre";
            this.Refre.Size = new System.Drawing.Size(55, 35);
            this.Refre.TabIndex = 3;
            this.Refre.Text = "引用";
            this.Refre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Refre.UseVisualStyleBackColor = true;
            this.Refre.Click += new System.EventHandler(this.Refre_Click);
            // 
            // Add
            // 
            this.Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Add.Dock = System.Windows.Forms.DockStyle.Right;
            this.Add.FlatAppearance.BorderSize = 0;
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Add.ForeColor = System.Drawing.Color.Black;
            this.Add.Image = Resources.企业资质_add;
            this.Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.Location = new System.Drawing.Point(742, 0);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(55, 35);
            this.Add.TabIndex = 2;
            this.Add.Text = "添加";
            this.Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // dele
            // 
            this.dele.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dele.Dock = System.Windows.Forms.DockStyle.Right;
            this.dele.FlatAppearance.BorderSize = 0;
            this.dele.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dele.ForeColor = System.Drawing.Color.Black;
            this.dele.Image = Resources.企业资质_dele;
            this.dele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dele.Location = new System.Drawing.Point(797, 0);
            this.dele.Name = "dele";
            this.dele.Size = new System.Drawing.Size(55, 35);
            this.dele.TabIndex = 4;
            this.dele.Text = "删除";
            this.dele.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dele.UseVisualStyleBackColor = true;
            this.dele.Visible = false;
            this.dele.Click += new System.EventHandler(this.dele_Click);
            // 
            // quaNamelb
            // 
            this.quaNamelb.Dock = System.Windows.Forms.DockStyle.Left;
            this.quaNamelb.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.quaNamelb.Image = Resources.企业资质_title;
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(5);
            this.quaNamelb.Size = new System.Drawing.Size(115, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FinanceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FinanceFrm";
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        private ObjectListViewEx.ObjectListView objectListView1;
        private System.Windows.Forms.Label quaNamelb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Refre;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn Annual;
        private ObjectListViewEx.OLVColumn Total;
        private ObjectListViewEx.OLVColumn Liabilities;
        private ObjectListViewEx.OLVColumn Income;
        private ObjectListViewEx.OLVColumn Profit;
        private ObjectListViewEx.OLVColumn LiabilitiesRate;
        private ObjectListViewEx.OLVColumn CurrentAssets;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private ObjectListViewEx.OLVColumn CurrentLiabilities;
        private ObjectListViewEx.OLVColumn CurrentRate;
        private System.Windows.Forms.Button dele;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn Operation;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;
    }

}
