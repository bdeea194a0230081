/*
 * Shows a list of certificate records as cards, lets the user add, reference (import) and delete
 * them, and builds a Word document from them. State lives in the shared OperationData members: the
 * record list, the work path and the isChange flag. Every edit rewrites QualificationHBTX.xml
 * under the work path and then calls Upstatus. Upstatus pushes the file name and change flag into
 * the bound BidFileIndexItem and raises QualificationInfoChangeEvent. Init must run first, because
 * it sets the work path, the credentials and the index item that later calls use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using Comm.Library.XML;
namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// The host embeds this page through MainControl, reads EQBidFileIndexItem to learn the output
    /// file, and subscribes to QualificationInfoChangeEvent to hear of edits.
    /// </summary>
    public class QuaHBTXFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// 资质界面实体
        /// </summary>
        private QualificationLayout quaLayout;

        /// <summary>
        /// 资质改变的委托
        /// </summary>
        private EventHandler qualificationInfoChanged = null;

        /// <summary>
        /// Set by Init. Upstatus writes FileName, FileId and IsCombine into it, so it must be
        /// non-null before any path reaches Upstatus.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Kept as a field so the add callback can dispose the dialog in its finally block.
        /// </summary>
        private FrmAddQualification refrm;

        public QuaHBTXFrm()
        {
            InitializeComponent();            
            // UpStatus is reached through the type name, so it is a static event. Removing before
            // adding keeps this form subscribed once, and Dispose removes it again so the static
            // event does not keep a closed form reachable.
            QuaHBTXCard.UpStatus -= new QuaHBTXCard.upDataDelegate(Upstatus);
            QuaHBTXCard.UpStatus += new QuaHBTXCard.upDataDelegate(Upstatus);
            // Record cards are laid out in the FLP flow panel through this wrapper.
            quaLayout = new QualificationLayout(FLP);
        }

        public void LoadIni(List<Qualification> viewList,bool isRefrence)
        {
            try
            {
                // A load failure is reported in a message box and swallowed, so callers continue
                // with whatever was loaded.
                OperationData.LoadQuaHBTX(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows the gold banner above the cards and sizes it to the wrapped text height at the
        /// label's current width.
        /// </summary>
        public void addRelevance(string _content)
        {
            relelbl.Text = _content;
            int height;
            using (Graphics g = CreateGraphics())
            {
                height = g.MeasureString(_content, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            }
            // A measured height of 20 is treated as one line and mapped to the designer height of
            // 25; anything else gets 4 pixels of slack, e.g. a two-line height of 40 gives 44.
            pnlSignUpSummary.Height = height == 20 ? 25 : height + 4;
            pnlSignUpSummary.Visible = true;
        }
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // The reference dialog is opened with the current work path, and loadPath is set
                // to the startup-root Qualifications\QualificationHBTX folder before it opens.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationHBTX");
                QuaHBTXRefrenceFrm Reffrom = new QuaHBTXRefrenceFrm(OperationData.workPath);
                Reffrom.ShowDialog();
                // Only a Yes result loads OperationData.QuaHBTXref into the layout, with
                // isRefrence false, and updates status; any other result just closes.
                if (Reffrom.DialogResult == DialogResult.Yes )
                {
                    LoadIni(OperationData.QuaHBTXref,false);
                    Upstatus();
                }
                Reffrom.Dispose();               
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The order matters: the work path and credentials go into OperationData before LoadIni
        /// reads OperationData.QuaHBTXList with isRefrence true.
        /// </summary>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath,string userId,string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;

            quaNamelb.Text = "     " + (String)eqBidFileIndexItem.Name;                

            this.Text = quaNamelb.Text;

            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;

            // An empty work path only warns; loading continues.
            if (String.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
         
            LoadIni(OperationData.QuaHBTXList,true);
            // Seeding isChange from IsCombine makes the Upstatus call below keep an already set
            // IsCombine.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
        }

        /// <summary>
        /// IsCombine is only ever set to true here, never cleared, and isChange is reset on every
        /// call. A null or empty list gives an empty FileName, which shows the "no data" panel;
        /// otherwise FileName and FileId become QualificationHBTX.xml and the card panel is shown.
        /// Subscribers get null sender and args.
        /// </summary>
        private void Upstatus()
        {
            if(OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            if(OperationData.QuaHBTXList ==null)
                EQBidFileIndexItem.FileName = "";
            else
                EQBidFileIndexItem.FileName = OperationData.QuaHBTXList.Count == 0 ? "" : "QualificationHBTX.xml";
            EQBidFileIndexItem.FileId = EQBidFileIndexItem.FileName;

            if (String.IsNullOrEmpty(EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();
            if (qualificationInfoChanged != null)
                qualificationInfoChanged(null, null);

        }

        /// <summary>
        /// Lock-free add and remove. If another thread replaced qualificationInfoChanged between the read and the
        /// CompareExchange, the loop retries against the new value, so no handler is lost.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add
            {
                EventHandler handler2;
                EventHandler qualificationInfoChangeEvent = this.qualificationInfoChanged;
                do
                {
                    handler2 = qualificationInfoChangeEvent;
                    // When no handler is attached yet, handler2 is null and Combine returns value
                    // alone.
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    qualificationInfoChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.qualificationInfoChanged, handler3, handler2);
                }
                while (qualificationInfoChangeEvent != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler qualificationInfoChangeEvent = this.qualificationInfoChanged;
                do
                {
                    handler2 = qualificationInfoChangeEvent;
                    // Removing a handler that is not attached returns the same list, so the
                    // exchange succeeds once and the loop ends.
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    qualificationInfoChangeEvent = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.qualificationInfoChanged, handler3, handler2);
                }
                while (qualificationInfoChangeEvent != handler2);
            }
        }

        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }

        /// <summary>
        /// Returns the form itself so the host can embed it as a control.
        /// </summary>
        public Form MainControl
        {
            get { return this; }

        }

        /// <summary>
        /// 删除数据
        /// </summary>
        private void dele_Click(object sender, EventArgs e)
        {
            // Nothing selected means nothing happens.
            if (objectListView1.SelectedItem == null)
                return;

            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }
            // The row index is captured before removal so the selection can move to the row above
            // afterwards.
            int index = objectListView1.SelectedItem.Index;
             Qualification qualification = (objectListView1.SelectedItem.RowObject as Qualification);
             // Attachment files are deleted before the list and XML change. A file that cannot be
             // deleted is logged, and the entry is still removed.
             foreach (AttachmentFileWithSign Attachment in qualification.ScanCertificateList)
             {
                 try
                 {
                     File.Delete(Attachment.DownloadUrl);
                 }
                 catch (Exception ex)
                 {
                     Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                 }
             }
             // The record leaves the shared list, and the whole list is serialized again, so the
             // XML file always mirrors the list.
             OperationData.QuaHBTXList.Remove(qualification);
            objectListView1.Items.Remove(objectListView1.SelectedItem);
            XmlSerializerHelper.SerializerToFile(OperationData.QuaHBTXList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationHBTX.xml"));
            OperationData.isChange = true;
            Upstatus();
            // Removing row 3 selects row 2. Removing row 0 leaves no row selected.
            if (index != 0)
                objectListView1.SelectedIndex = index - 1;
            objectListView1.Focus();
        }

        //构建word文档
        public void BuildWordDoc()
        {
            // A license failure is shown through Invoke on the form's UI thread, but generation
            // still goes on.
            if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
            {
                Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权环保体系认证License失败！");
                }));
            }
            string errorMsg = string.Empty;
            var destDoc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out errorMsg);
            // CreateDocument reports success by returning "OK" in errorMsg; any other value throws
            // before the try block.
            if (errorMsg != "OK")
            {
                throw new Exception("创建环保体系认证文档失败！");
            }

            try
            {
                //---------------------文档生成
                //获取文档生成器对象
                var builder = new Aspose.Words.DocumentBuilder(destDoc);
                // A null or empty list still saves a blank QualificationHBTX.docx, so the output
                // file exists either way.
                if (OperationData.QuaHBTXList == null || OperationData.QuaHBTXList.Count == 0)
                {
                    destDoc.Save(Path.Combine(OperationData.workPath, "QualificationHBTX.docx"));
                    return;
                }

                //插入标题，根据格式定义获取标题样式
                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(destDoc, builder, "StyleLevel1", EQBidFileIndexItem.Name);

                //*******插入表格（样式列宽、列宽对齐、列表、行數據）//*************
                var styleHeader = new List<Comm.Library.AsposeHelper.UCellStyle>(); //定义表头样式列表
                // The six headers match the six values added per row below, in the same order.
                // Both style loops index titleWidths by the header count, so a new header needs a
                // width too.
                var titieList = new List<string>() { "证书名称", "企业名称", "证书编号", "发证单位", "发证日期", "有效期至" };
                //证书名称	企业名称  证书编号　发证单位	发证日期　有效期至	//表头
                var titleWidths = new[] { 90, 90, 100, 70, 70, 70 };
                var styleCell = new List<Comm.Library.AsposeHelper.UCellStyle>();    //定义表格样式列表
                var rowDatas = new List<List<string>>();//定义表格数据

                var i = 0;
                for (; i < titieList.Count; i++)
                {
                    var cellSt = new Comm.Library.AsposeHelper.UCellStyle();
                    cellSt.CellWidth = titleWidths[i];
                    cellSt.CellStyle = "StyletTitleCenter";  //表头居中
                    styleHeader.Add(cellSt);
                }
                i = 0;
                for (; i < titieList.Count; i++)
                {
                    var styleCel = new Comm.Library.AsposeHelper.UCellStyle();
                    styleCel.CellWidth = titleWidths[i];
                    styleCel.CellStyle = "styleCellTextLeft";  //单元格靠左
                    styleCell.Add(styleCel);
                }
                foreach (var o in OperationData.QuaHBTXList)
                {
                    var item = o;
                    var rowStrs = new List<string>();
                    rowStrs.Add(item.CertificateName);
                    rowStrs.Add(item.CompanyName);
                    rowStrs.Add(item.CertificateNumber);
                    rowStrs.Add(item.IssueAuthority);
                    rowStrs.Add(item.IssueDateOfDateTime.ToShortDateString());
                    // Perpetual certificates show "长期" in place of an expiry date.
                    rowStrs.Add(item.IsPerpetual ? "长期" : item.PeriodValidityOfDateTime.ToShortDateString());
                    rowDatas.Add(rowStrs);
                }
                //插入表格
                Comm.Library.AsposeHelper.AsposeHelper.InsertTableToDoc(destDoc, builder, styleHeader, styleCell,
                    titieList, rowDatas);


                //插入文档
                Dictionary<string, List<string>> titleDocDic = new Dictionary<string, List<string>>();
                foreach (var o in OperationData.QuaHBTXList)
                {
                    var item = o;
                    // The key adds the record Id to the certificate name. Records with the same
                    // name therefore get different keys, so Dictionary.Add does not throw for
                    // them.
                    var titleKey = item.CertificateName + "-" + item.Id;
                    var paths = new List<string>();
                    foreach (var p in item.ScanCertificateList)
                    {
                        // Each attachment is passed as its stored path and display file name
                        // joined by '*'.
                        paths.Add(p.DownloadUrl + "*" + p.FileName);
                    }
                    titleDocDic.Add(titleKey, paths);
                }
                //添加附件                               
                Comm.Library.AsposeHelper.AsposeHelper.AppendDocOrPicture(destDoc, builder, titleDocDic, true,
                    "StyleLevel2", true, 1);
                destDoc.Save(Path.Combine(OperationData.workPath, "QualificationHBTX.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Failures are logged and passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 添加资质
        /// </summary>
        private void Add_Click(object sender, EventArgs e)         
        {
           // The allowed upload file types for this chapter come from BidFileCategory.xml under
           // the configured work path and are handed to the add dialog.
           string Baseworkpath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
           string uptypes = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_HBTX", Baseworkpath);               
           refrm = new FrmAddQualification("QualificationHBTX", uptypes);
           // New records come back through this event while the dialog is still modal.
           refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
           refrm.ShowDialog();           
           refrm.Dispose();
        }

        /// <summary>
        /// The callback gives the record a fresh Id, copies its attachments into the work folder,
        /// appends it, saves the XML and updates status. An exception at any step is logged and
        /// shown, and the dialog is always disposed.
        /// </summary>
        public void   refrm_EventGetQualification(Qualification Qualification)
        {            
            try
            {
                if (OperationData.QuaHBTXList == null)
                    OperationData.QuaHBTXList = new List<Qualification>();

                // "N" formatting gives 32 hex digits without hyphens. A fresh Id makes the Find
                // below a guard that should not normally match.
                Qualification.Id = System.Guid.NewGuid().ToString("N");
                var ret = OperationData.QuaHBTXList.Find(qua => { if (qua.Id == Qualification.Id)return true; else return false; });
                if (ret == null)
                {
                    string workdir = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(workdir))
                        Directory.CreateDirectory(workdir);
                    // Each attachment is copied to workPath\files under a new GUID name that keeps
                    // the original extension, and DownloadUrl is rewritten to point at the copy.
                    // Later deletes and document builds therefore use the copy, not the user's
                    // source file.
                    foreach (var o in Qualification.ScanCertificateList)
                    {
                        var item = o;
                        var startPath = item.DownloadUrl;
                        var exsd = Path.GetExtension(item.DownloadUrl);
                        item.DownloadUrl = Path.Combine(workdir, System.Guid.NewGuid().ToString("N") + exsd);
                        File.Copy(startPath, item.DownloadUrl);
                    }
                    OperationData.QuaHBTXList.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile(OperationData.QuaHBTXList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationHBTX.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");                
                // Only the new record is passed, with isRefrence false. This also runs after the
                // duplicate-Id message.
                LoadIni(new List<Qualification>() { Qualification },false);              
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The dialog is disposed here as well as in Add_Click after ShowDialog returns.
                refrm.Dispose();                 
                FLP.Focus();
            }                           
        }   

        #region 设计器

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        private ObjectListViewEx.ObjectListView objectListView1;
        private System.Windows.Forms.Label quaNamelb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Refre;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn CertificateName;
        private ObjectListViewEx.OLVColumn CertificateNumber;
        private ObjectListViewEx.OLVColumn IssueAuthority;
        private ObjectListViewEx.OLVColumn IssueDate;
        private ObjectListViewEx.OLVColumn PeriodValidity;
        private System.Windows.Forms.Button dele;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn Operation;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This unsubscribes from the static card event added in the constructor.
                QuaHBTXCard.UpStatus -= new QuaHBTXCard.upDataDelegate(Upstatus);
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelEmp, FLPpanel and objectListView1 share QuaProvePanel under the top button bar.
        /// Upstatus picks which of the first two is in front with BringToFront.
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
            this.label2.Image = WELRITEC.Bid.Struct.Properties.Resources.QualiEmpy;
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
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Up;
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
            this.Refre.Image = WELRITEC.Bid.Struct.Properties.Resources.企业资质_Refrence;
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
            this.Add.Image = WELRITEC.Bid.Struct.Properties.Resources.企业资质_add;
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
            this.dele.Image = WELRITEC.Bid.Struct.Properties.Resources.企业资质_dele;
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
            this.quaNamelb.Image = WELRITEC.Bid.Struct.Properties.Resources.企业资质_title;
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(5);
            this.quaNamelb.Size = new System.Drawing.Size(170, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // headerFormatStyle1
            //
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // QuaHBTXFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaHBTXFrm";

            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
