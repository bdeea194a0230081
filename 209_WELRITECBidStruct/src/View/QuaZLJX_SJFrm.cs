/*
 * Manages a list of qualification entries kept in the static OperationData.QuaZLJXList_SJ, shown
 * as cards through a QualificationLayout over the FLP panel. Init must run first: it stores the
 * index item and the shared work path, user ID and password, and later steps read them from
 * OperationData. Adding copies scan files into the work path's "files" folder, deleting removes
 * them, and both rewrite the whole list to QualificationZLJX_SJ.xml. Every change goes through
 * Upstatus, which updates the index item's file name and combine flag, switches between the empty
 * panel and the card panel, and raises QualificationInfoChangeEvent. BuildWordDoc renders the same
 * list into QualificationZLJX_SJ.docx as a heading, a table and the appended scan files.
 */
namespace WELRITEC.Bid.Struct.View
{
    using Aspose.Words;
    using Comm.Library;
    using Comm.Library.AsposeHelper;
    using Comm.Library.XML;
    using WELRITEC.Bid.Struct.Operation;
    using WELRITEC.Bid.Struct.View.QualificationView;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BidLibrary.View.QualificationView;
    using WELRITEC.QualificationModels.StructBaseModel;
    using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Acts as an IEnterpriseQualiUIController whose MainControl is the form itself, so a host can
    /// embed it and listen for QualificationInfoChangeEvent.
    /// </summary>
    public class QuaZLJX_SJFrm : Form, IEnterpriseQualiUIController
    {
        private IContainer components = null;
        private QualificationLayout quaLayout;
        /// <summary>
        /// Backing delegate for QualificationInfoChangeEvent; Upstatus invokes it with a null
        /// sender and null arguments.
        /// </summary>
        private EventHandler qualificationInfoChangeEvent;
        private Button Add;
        /// <summary>
        /// Set by Init; Upstatus writes FileName, FileId and IsCombine through it, so it must be
        /// assigned before any path reaches Upstatus.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;
        /// <summary>
        /// Holds the most recent add dialog so refrm_EventGetQualification can dispose it in its
        /// finally block.
        /// </summary>
        private FrmAddQualification refrm;
        private Panel QuaProvePanel;
        private Label relelbl;
        private ObjectListViewEx.ObjectListView objectListView1;
        private Label quaNamelb;
        private Panel panel1;
        private Button Refre;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn CertificateName;
        private ObjectListViewEx.OLVColumn CertificateNumber;
        private ObjectListViewEx.OLVColumn IssueAuthority;
        private ObjectListViewEx.OLVColumn IssueDate;
        private ObjectListViewEx.OLVColumn PeriodValidity;
        private Button dele;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn Operation;
        private FlowLayoutPanel FLP;
        private Panel panelEmp;
        private Label label2;
        private Panel FLPpanel;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;

        public QuaZLJX_SJFrm()
        {
            this.InitializeComponent();
            // Removing before adding keeps this instance's handler on the static card event at
            // most once; Dispose removes it again so the static event does not keep a closed form
            // reachable.
            QuaZLJXCard_SJ.UpStatus -= new QuaZLJXCard_SJ.upDataDelegate(this.Upstatus);
            QuaZLJXCard_SJ.UpStatus += new QuaZLJXCard_SJ.upDataDelegate(this.Upstatus);
            this.quaLayout = new QualificationLayout(this.FLP);
        }

        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            try
            {
                // Errors are shown in a message box and not rethrown, so a failed load leaves the
                // form open with whatever cards were already laid out.
                OperationData.LoadQuaZLJX_SJ(this.quaLayout, viewList, isRefrence);
            }
            catch (Exception exception)
            {
                MessageBox.Show("加载数据发生错误！  " + exception.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sizes the banner to the wrapped height of the name at the label's width.
        /// </summary>
        public void addRelevance(string name)
        {
            this.relelbl.Text = name;

            int pnlheight;
            using (Graphics g = this.CreateGraphics())
            {
                pnlheight = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            }
            // A measured height of exactly 20 becomes the designed banner height of 25; any other
            // height gets 4 pixels added, so text measuring 40 gives a 44-pixel banner.
            int pnlheight2 = (pnlheight == 20 ? 25 : pnlheight + 4);
            this.pnlSignUpSummary.Height = pnlheight2;

            this.pnlSignUpSummary.Visible = true;
        }

        /// <summary>
        /// Only hides the banner; the label keeps its last text for the next addRelevance call.
        /// </summary>
        public void delRelevance()
        {
            this.pnlSignUpSummary.Visible = false;
        }
               

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // loadPath points at the Qualifications\QualificationZLJX_SJ folder under the
                // application root before the reference dialog opens, while the dialog itself
                // receives the project work path.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationZLJX_SJ");
                QuaZLJX_SJRefrenceFrm frm = new QuaZLJX_SJRefrenceFrm(OperationData.workPath);
                frm.ShowDialog();

                // Only a Yes result loads OperationData.QuaZLJX_SJref into the layout, with
                // isRefrence false, and refreshes status; any other result just disposes the
                // dialog.
                if (frm.DialogResult == DialogResult.Yes)
                {
                    this.LoadIni(OperationData.QuaZLJX_SJref, false);
                    this.Upstatus();
                }

                frm.Dispose();
                this.FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


      
        

        /// <summary>
        /// Fills the shared OperationData fields that the add, delete and Word paths read later. An
        /// empty work path is reported but does not stop loading.
        /// </summary>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            this._eqBidFileIndexItem = eqBidFileIndexItem;
            this.quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
            this.Text = this.quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath))
            {
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // The initial load passes isRefrence as true, unlike the reference and add paths,
            // which pass false.
            this.LoadIni(OperationData.QuaZLJXList_SJ,true);
            // Seeding isChange from IsCombine lets Upstatus keep an item that is already combined
            // marked as combined.
            OperationData.isChange = this._eqBidFileIndexItem.IsCombine;
            this.Upstatus();
        }

        /// <summary>
        /// IsCombine only moves from false to true here and is never cleared, and isChange is reset
        /// after each call. FileName is "QualificationZLJX_SJ.xml" only for a non-null, non-empty
        /// list and is otherwise empty; FileId copies it, and the empty case brings the placeholder
        /// panel to the front.
        /// </summary>
        private void Upstatus()
        {
            if (OperationData.isChange)
            {
                this.EQBidFileIndexItem.IsCombine = true;
            }
            OperationData.isChange = false;
            if (OperationData.QuaZLJXList_SJ == null)
            {
                this.EQBidFileIndexItem.FileName = (CData)"";
            }
            else
            {
                this.EQBidFileIndexItem.FileName = (CData)((OperationData.QuaZLJXList_SJ.Count == 0) ? "" : "QualificationZLJX_SJ.xml");
            }
            this.EQBidFileIndexItem.FileId = (string)this.EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty((string)this.EQBidFileIndexItem.FileName))
            {
                this.panelEmp.BringToFront();
            }
            else
            {
                this.FLPpanel.BringToFront();
            }
            if (this.qualificationInfoChangeEvent != null)
            {
                this.qualificationInfoChangeEvent(null, null);
            }
        }

        /// <summary>
        /// The add and remove accessors retry a compare-exchange until no other thread has replaced
        /// the delegate between the read and the swap. Removing a handler that is not subscribed
        /// leaves the list unchanged.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add
            {
                EventHandler handler2;
                EventHandler qualificationInfoChangeEvent = this.qualificationInfoChangeEvent;
                do
                {
                    handler2 = qualificationInfoChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Combine(handler2, value);
                    qualificationInfoChangeEvent = Interlocked.CompareExchange<EventHandler>(ref this.qualificationInfoChangeEvent, handler3, handler2);
                }
                while (qualificationInfoChangeEvent != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler qualificationInfoChangeEvent = this.qualificationInfoChangeEvent;
                do
                {
                    handler2 = qualificationInfoChangeEvent;
                    EventHandler handler3 = (EventHandler) Delegate.Remove(handler2, value);
                    qualificationInfoChangeEvent = Interlocked.CompareExchange<EventHandler>(ref this.qualificationInfoChangeEvent, handler3, handler2);
                }
                while (qualificationInfoChangeEvent != handler2);
            }
        }

        public BidFileIndexItem EQBidFileIndexItem
        {
            get
            {
                return this._eqBidFileIndexItem;
            }
            set
            {
                this._eqBidFileIndexItem = value;
            }
        }

        public Form MainControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Does nothing without a selection, and Cancel only refocuses the list. The designer
        /// creates this button hidden.
        /// </summary>
        private void dele_Click(object sender, EventArgs e)
        {
            if (this.objectListView1.SelectedItem == null)
            {
                return;
            }
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                this.objectListView1.Focus();
            }
            else
            {
                int index = this.objectListView1.SelectedItem.Index;
                Qualification rowObject = this.objectListView1.SelectedItem.RowObject as Qualification;

                // File.Delete ignores a missing file. A file that cannot be deleted is logged, and
                // the entry is still removed.
                foreach (var aa in rowObject.ScanCertificateList)
                {
                    try
                    {
                        File.Delete(aa.DownloadUrl);
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                    }
                }

                // Removes the same object that is bound to the selected row, then rewrites the
                // whole remaining list to XML under the root name "Qualifications".
                OperationData.QuaZLJXList_SJ.Remove(rowObject);
                this.objectListView1.Items.Remove(this.objectListView1.SelectedItem);
                XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZLJXList_SJ, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZLJX_SJ.xml"));
                OperationData.isChange = true;
                this.Upstatus();

            }
        }

        /// <summary>
        /// A failed license check is only shown through Invoke, so the form's handle must already
        /// exist, and generation continues. CreateDocument must report "OK" through its out string
        /// or the method throws.
        /// </summary>
        public void BuildWordDoc()
        {
            string tipMsg = string.Empty;
            if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
            {
                Invoke(new MethodInvoker(delegate () { FrmMessage.ShowModal("授权省级质量奖项License失败！"); }));
            }

            //新建docment
            Document doc = AsposeHelper.CreateDocument(out tipMsg);
            if (tipMsg != "OK")
            {
                throw new Exception("创建省级质量奖项文档失败！");
            }

            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);

                //如果没有省级质量奖项 保存Word文档文档
                if (OperationData.QuaZLJXList_SJ == null || OperationData.QuaZLJXList_SJ.Count == 0)
                {
                    //保存Word
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationZLJX_SJ.docx"));
                    return;
                }
               
                AsposeHelper.InsertTextToDoc(doc, builder,"StyleLevel1", (string)EQBidFileIndexItem.Name);

                #region 插入表格

                //设置表格标题
                var titleList = new List<UCellStyle>();
                var header = new List<string>() { "证书名称", "企业名称", "证书编号", "发证单位", "发证日期"};
                //列宽
                var columnWidth = new int[] {80,120,110,80,80 };
                // All five header cells share one style and take their widths from columnWidth in
                // order: 80, 120, 110, 80, 80.
                for (int i = 0; i < 3; i++)
                {
                    titleList.Add(new UCellStyle()
                    {
                        CellWidth = columnWidth[i],
                        CellStyle = "StyletTitleCenter"
                    });
                }
                titleList.Add(new UCellStyle()
                {
                    CellWidth = columnWidth[3],
                    CellStyle = "StyletTitleCenter"
                });
                titleList.Add(new UCellStyle()
                {
                    CellWidth = columnWidth[4],
                    CellStyle = "StyletTitleCenter"
                });

                //设置table表格内容样式
                var cell = new List<UCellStyle>();
                var rows = new List<List<string>>();
                // Body cells use the same five widths as the header, left-aligned.
                for (int i = 0; i < 5; i++)
                {
                    cell.Add(new UCellStyle()
                    {
                        CellWidth = columnWidth[i],
                        CellStyle = "styleCellTextLeft"
                    });
                }

                // 表格内容
                foreach (var item in OperationData.QuaZLJXList_SJ)
                {
                    var quaZLJXItem = item;
                    List<String> rowContent = new List<string>();
                    //行内容
                    rowContent.Add(quaZLJXItem.CertificateName);
                    rowContent.Add(quaZLJXItem.CompanyName);
                    rowContent.Add(quaZLJXItem.CertificateNumber);
                    rowContent.Add(quaZLJXItem.IssueAuthority);
                    // ToShortDateString follows the current culture, while the list view column
                    // formats the same date as yyyy-MM-dd.
                    rowContent.Add(quaZLJXItem.IssueDateOfDateTime.ToShortDateString());
                    rows.Add(rowContent);
                }

                //表格
                AsposeHelper.InsertTableToDoc(doc, builder, titleList, cell, header, rows);
                #endregion
                                               
                //插入扫描件文件及其内容
                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                foreach (var item in OperationData.QuaZLJXList_SJ)
                {
                    var quaZLJXItem = item;
                    // The key joins the certificate name and Id with "-"; Dictionary.Add throws if
                    // two entries produce the same key, which the catch logs and rethrows.
                    string key = quaZLJXItem.CertificateName + "-" + quaZLJXItem.Id;
                    List<string> alist = new List<string>();
                    foreach (var aa in quaZLJXItem.ScanCertificateList)
                    {
                        // Each scan becomes "path*filename", joined with '*', for
                        // AppendDocOrPicture.
                        alist.Add(aa.DownloadUrl + "*" + aa.FileName);
                    }
                    dic.Add(key, alist);
                }

                AsposeHelper.AppendDocOrPicture(doc, builder, dic, true, "StyleLevel2", true, 1);
                
                //保存Word
                doc.Save(Path.Combine(OperationData.workPath, "QualificationZLJX_SJ.docx"));
            }
            catch (Exception ex)
            {
                // Failures are logged with the message only and then passed on to the caller.
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }
        
        private void Add_Click(object sender, EventArgs e)
        {
            // The category file is read from the configured system work path, not from
            // OperationData.workPath.
            string filePath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");

            string uploadType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_ZLJX_SJ", filePath);

            this.refrm = new FrmAddQualification("QualificationZLJX_SJ", uploadType);
            // A new dialog and handler are created on each click. The dialog is disposed once it
            // closes, whether or not an entry was returned.
            this.refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(this.refrm_EventGetQualification);
            this.refrm.ShowDialog();
            this.refrm.Dispose();
        }

        /// <summary>
        /// Runs when the add dialog returns an entry. The list is created if it is null, the entry
        /// gets a new 32-hex-digit GUID in "N" format, and the entry is rejected only if that Id is
        /// already in the list.
        /// </summary>
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                if (OperationData.QuaZLJXList_SJ == null)
                {
                    OperationData.QuaZLJXList_SJ = new List<Qualification>();
                }
                Qualification.Id = Guid.NewGuid().ToString("N");
                Qualification qualification = OperationData.QuaZLJXList_SJ.Find(delegate (Qualification qua) {
                    return qua.Id == Qualification.Id;
                });
                if (qualification == null)
                {
                   
                    
                    var filesDir = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(filesDir))
                        Directory.CreateDirectory(filesDir);
                    foreach (var agg in Qualification.ScanCertificateList)
                    {
                        string sourcePath = agg.DownloadUrl;
                        string ext = Path.GetExtension(agg.DownloadUrl);
                        // Each scan is copied under a fresh GUID name that keeps the source
                        // extension, and DownloadUrl is rewritten to the copy, so the saved XML
                        // points into the work path's files folder.
                        agg.DownloadUrl = Path.Combine(filesDir, Guid.NewGuid().ToString("N") + ext);//目标文件保存路径
                        // If any copy throws, the entry is neither added nor saved, files copied
                        // before it stay in the folder, and the catch below reports the error.
                        File.Copy(sourcePath, agg.DownloadUrl);//如果目标文件名在指定目录已存在则报错
                    }

                    OperationData.QuaZLJXList_SJ.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZLJXList_SJ, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZLJX_SJ.xml"));
                    OperationData.isChange = true;
                    this.Upstatus();
                }
                else
                {
                    MessageBox.Show("GUID 重复~！");
                }

                // Passes only the new entry to LoadIni; this line runs in both branches of the
                // duplicate check.
                this.LoadIni(new List<Qualification> { Qualification}, false);
                
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Disposes the dialog from inside its own return event whether the add succeeded
                // or failed; Add_Click disposes it again after ShowDialog returns.
                this.refrm.Dispose();
                this.FLP.Focus();
            }
        }

        /// <summary>
        /// Besides the designer components, this detaches the static card handler attached in the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                QuaZLJXCard_SJ.UpStatus -= new QuaZLJXCard_SJ.upDataDelegate(this.Upstatus);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelEmp, FLPpanel and objectListView1 share the fill area of QuaProvePanel, and
        /// Upstatus picks which one is visible with BringToFront. The list columns bind to entry
        /// properties through AspectName, and the first column has width 0.
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle hot = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle normal = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle pressed = new ObjectListViewEx.HeaderStateStyle();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FLPpanel = new System.Windows.Forms.Panel();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.relelbl = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.CertificateName = new ObjectListViewEx.OLVColumn();
            this.CertificateNumber = new ObjectListViewEx.OLVColumn();
            this.IssueAuthority = new ObjectListViewEx.OLVColumn();
            this.IssueDate = new ObjectListViewEx.OLVColumn();
            this.PeriodValidity = new ObjectListViewEx.OLVColumn();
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
            this.panelEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmp.Controls.Add(this.label2);
            this.panelEmp.Location = new System.Drawing.Point(102, 221);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new System.Drawing.Size(620, 164);
            this.panelEmp.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Image = global::WELRITEC.Bid.Struct.Properties.Resources.QualiEmpy;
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
            this.FLPpanel.BackColor = System.Drawing.SystemColors.Control;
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
            this.FLP.TabIndex = 6;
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
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Left;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(852, 25);
            this.pnlSignUpSummary.TabIndex = 121;
            // 
            // relelbl
            // 
            this.relelbl.AutoEllipsis = true;
            this.relelbl.BackColor = System.Drawing.Color.Transparent;
            this.relelbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.relelbl.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.relelbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(152)))), ((int)(((byte)(83)))));
            this.relelbl.Location = new System.Drawing.Point(6, 0);
            this.relelbl.Name = "relelbl";
            this.relelbl.Size = new System.Drawing.Size(846, 25);
            this.relelbl.TabIndex = 120;
      
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = System.Drawing.Color.WhiteSmoke;
            this.objectListView1.BackColor = System.Drawing.SystemColors.Window;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.CertificateName,
            this.CertificateNumber,
            this.IssueAuthority,
            this.IssueDate,
            this.PeriodValidity,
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
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // CertificateName
            // 
            this.CertificateName.AspectName = "CertificateName";
            this.CertificateName.CellPadding = null;
            this.CertificateName.FillsFreeSpace = true;
            this.CertificateName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CertificateName.Text = "证书名称";
            this.CertificateName.Width = 200;
            // 
            // CertificateNumber
            // 
            this.CertificateNumber.AspectName = "CertificateNumber";
            this.CertificateNumber.CellPadding = null;
            this.CertificateNumber.Text = "证书编号";
            this.CertificateNumber.Width = 250;
            // 
            // IssueAuthority
            // 
            this.IssueAuthority.AspectName = "IssueAuthority";
            this.IssueAuthority.CellPadding = null;
            this.IssueAuthority.Text = "发证单位";
            this.IssueAuthority.Width = 300;
            // 
            // IssueDate
            // 
            this.IssueDate.AspectName = "IssueDateOfDateTime";
            this.IssueDate.AspectToStringFormat = "yyyy-MM-dd";
            this.IssueDate.CellPadding = null;
            this.IssueDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Text = "发证日期";
            this.IssueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Width = 100;
            // 
            // PeriodValidity
            // 
            this.PeriodValidity.AspectName = "PeriodValidityOfDateTime";
            this.PeriodValidity.AspectToStringFormat = "yyyy-MM-dd";
            this.PeriodValidity.CellPadding = null;
            this.PeriodValidity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PeriodValidity.Text = "有效期至";
            this.PeriodValidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PeriodValidity.Width = 100;
            // 
            // Operation
            // 
            this.Operation.AspectName = "";
            this.Operation.CellPadding = null;
            this.Operation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Sortable = false;
            this.Operation.Text = "操作";
            this.Operation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Operation.Width = 80;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(228)))), ((int)(((byte)(249)))));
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
            this.Refre.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_Refrence;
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
            this.Add.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_add;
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
            this.dele.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_dele;
            this.dele.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dele.Location = new System.Drawing.Point(797, 0);
            this.dele.Name = "dele";
            this.dele.Size = new System.Drawing.Size(55, 35);
            this.dele.TabIndex = 5;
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
            this.quaNamelb.Image = global::WELRITEC.Bid.Struct.Properties.Resources.企业资质_title;
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(5);
            this.quaNamelb.Size = new System.Drawing.Size(163, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = hot;
            this.headerFormatStyle1.Normal = normal;
            this.headerFormatStyle1.Pressed = pressed;
            // 
            // QuaZLJX_SJFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaZLJX_SJFrm";
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
