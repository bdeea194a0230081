/*
 * Shows, edits and exports the list of Qualification records kept in the static
 * OperationData.QuaZLJXList, storing it as QualificationZLJX.xml under OperationData.workPath.
 * Init must run first. It stores the index item, the paths and the credentials in OperationData,
 * loads the cards into the flow layout, and then calls Upstatus. Upstatus syncs the index item's
 * FileName, FileId and IsCombine with the list and raises QualificationInfoChangeEvent. The add
 * and delete paths change the list, rewrite the XML, set OperationData.isChange and call Upstatus.
 * Cards signal through the static QuaZLJXCard.UpStatus event, which the constructor subscribes to
 * and Dispose unsubscribes from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.Bid.Struct.Properties;
using Comm.Library.XML;
using Comm.Library.AsposeHelper;
using Aspose.Words;
using Comm.Library;
using Comm.Controls.VCL;
using ObjectListViewEx;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// Implements IEnterpriseQualiUIController so a host can reach the form through MainControl,
    /// read or replace the index item, and listen for QualificationInfoChangeEvent.
    /// </summary>
    public class QuaZLJXFrm : Form , IEnterpriseQualiUIController
    {
        /// <summary>
        /// Wraps FLP; LoadIni passes it to OperationData.LoadQuaZLJX, which fills it with cards.
        /// </summary>
        private QualificationView.QualificationLayout quaLayout;
        /// <summary>
        /// Backing delegate for QualificationInfoChangeEvent; Upstatus invokes it with a null
        /// sender and null args.
        /// </summary>
        private EventHandler _QualificationInfoChange;
        /// <summary>
        /// Upstatus rewrites this item's FileName, FileId and IsCombine.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;
        /// <summary>
        /// Kept as a field so that refrm_EventGetQualification's finally block can dispose it.
        /// </summary>
        private FrmAddQualification refrm;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        private ObjectListView objectListView1;
        private System.Windows.Forms.Label quaNamelb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Refre;
        private OLVColumn columnHeader1;
        private OLVColumn CertificateName;
        private OLVColumn CertificateNumber;
        private OLVColumn IssueAuthority;
        private OLVColumn IssueDate;
        private OLVColumn PeriodValidity;
        private System.Windows.Forms.Button dele;
        private HeaderFormatStyle headerFormatStyle1;
        private OLVColumn Operation;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;
        private System.ComponentModel.IContainer components = null;

        public QuaZLJXFrm()
        {
            InitializeComponent();
            // The handler is removed before it is added, so this instance is never subscribed
            // twice to the static event. The static event holds the form until Dispose removes the
            // handler.
            QuaZLJXCard.UpStatus -= new QuaZLJXCard.upDataDelegate(Upstatus);
            QuaZLJXCard.UpStatus += new QuaZLJXCard.upDataDelegate(Upstatus);  
            // Built after InitializeComponent, because FLP exists only after that call.
            quaLayout = new QualificationView.QualificationLayout(FLP);
        }
        /// <summary>
        /// 装载数据
        /// </summary>
        public void LoadIni(List<Qualification> viewList,bool isRefrence)
        {
            // Errors are shown rather than rethrown, so callers such as Init still go on to
            // Upstatus.
            try
            {
                // Init passes the full list with isRefrence true; the reference and add paths pass
                // false.
                OperationData.LoadQuaZLJX( quaLayout, viewList, isRefrence);
            }
            catch (Exception e)
            {
                MessageBox.Show("加载数据发生错误！  " + e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 设置关联关系
        /// </summary>
        /// <param name="name"></param>
        public void addRelevance(string name)
        {
            this.relelbl.Text = name;
            int hi;
            // Measures the wrapped height of the name at the label's width. A single line
            // measuring 20 px gives the designer height of 25. Otherwise the panel is the text
            // height plus 4, so 40 px gives 44.
            using (Graphics g = this.CreateGraphics())
                hi = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            pnlSignUpSummary.Height = hi == 20 ? 25 : hi + 4;
            pnlSignUpSummary.Visible = true;
        }
        /// <summary>
        /// 取消关联关系
        /// </summary>
        public void delRelevance()
        {
            this.pnlSignUpSummary.Visible = false;
        }
        /// <summary>
        /// 引用
        /// </summary>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // loadPath is set before the reference dialog opens; the dialog itself receives
                // workPath.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationZLJX");
                QuaZLJXRefrenceFrm refrFrm = new QuaZLJXRefrenceFrm(OperationData.workPath);
                refrFrm.ShowDialog();
                // Only a Yes result loads OperationData.QuaZLJXref into the layout and refreshes
                // the status.
                if (refrFrm.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaZLJXref, false);
                    Upstatus();
                }
                refrFrm.Dispose();
                FLP.Focus();
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(ee.Message, ee);
                MessageBox.Show("引用数据异常！", "提示！" + ee.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="eqBidFileIndexItem">文件对象</param>
        /// <param name="workPath">工作路径</param>
        /// <param name="userId">登录用户</param>
        /// <param name="passWord">登录密码</param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath,string userId, string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;
            quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;
            // These values are stored in the static OperationData, so they are shared with any
            // other code that reads them.
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // The full list is loaded before IsCombine is read, and the status is updated after
            // it.
            LoadIni(OperationData.QuaZLJXList,true);
            // Seeding isChange from IsCombine means Upstatus keeps IsCombine true if it was
            // already set.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
        }
        /// <summary>
        /// 更新状态
        /// </summary>
        private void Upstatus()
        {
            // IsCombine is only ever raised here, never cleared. isChange is consumed, meaning
            // reset, on every call.
            if (OperationData.isChange)
                this.EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // FileName becomes "QualificationZLJX.xml" only when the list is non-null and
            // non-empty, otherwise "". FileId mirrors it.
            if (OperationData.QuaZLJXList == null)
                EQBidFileIndexItem.FileName = (CData)"";
            else
                 EQBidFileIndexItem.FileName = (CData)((OperationData.QuaZLJXList.Count == 0) ? "" : "QualificationZLJX.xml");
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName ;
            // An empty FileName shows the panelEmp placeholder in front of the card panel;
            // otherwise FLPpanel comes to the front.
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();
            // Listeners are notified on every call, whether or not anything changed.
            if (_QualificationInfoChange != null)
                _QualificationInfoChange(null, null);
        }

        #region IEnterpriseQualiUIController Members
        /// <summary>
        /// 委托事件
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add { this._QualificationInfoChange += value; }
            remove { this._QualificationInfoChange -= value; }
        }
        /// <summary>
        /// 文件对象
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }
        /// <summary>
        /// 窗体对象
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }
        #endregion

        private void dele_Click(object sender, EventArgs e)
        {
            // Returns silently when nothing is selected.
            if (objectListView1.SelectedItem == null)
                return;
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                this.objectListView1.Focus();
                return;
            }
            int lvItemIndex = this.objectListView1.SelectedItem.Index;
            Qualification data = this.objectListView1.SelectedItem.RowObject as Qualification;
            // Each scanned file is deleted on its own. A failure is logged and the loop continues,
            // so the record is still removed.
            foreach (var v in data.ScanCertificateList)
            {
                try
                {
                    File.Delete(v.DownloadUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                }
            }
            // The record is removed from both the list and the view, and then the whole remaining
            // list is rewritten to the XML file.
            OperationData.QuaZLJXList.Remove(data);
            this.objectListView1.Items.Remove(this.objectListView1.SelectedItem as ListViewItem);
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZLJXList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZLJX.xml"));
            OperationData.isChange = true;
            Upstatus();
        }
        /// <summary>
        /// 生成WORD文档
        /// </summary>
        public void BuildWordDoc( )
        {
            string errInfo = string.Empty;            
            // A licence failure only shows a message and generation continues. Invoke marshals the
            // message onto the form's UI thread, so the method can be called from another thread.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权质量奖项License失败！");
                }));
            }
            //创建文件
            Document document = AsposeHelper.CreateDocument(out errInfo);
            // CreateDocument reports success through errInfo equal to "OK"; anything else throws
            // before any file is written.
            if (errInfo != "OK")
            {
                throw new Exception("创建质量奖项文档失败！");
            }
            try
            {
                //创建文本生成对象
                DocumentBuilder dbuilder = new DocumentBuilder(document);

                //数据
                if (OperationData.QuaZLJXList == null || OperationData.QuaZLJXList.Count == 0)
                {
                    // A null or empty list still saves an empty document under the same file name.
                    document.Save(Path.Combine(OperationData.workPath, "QualificationZLJX.docx"));
                    return;
                }
                // The document opens with a level-1 heading holding the index item's name.
                AsposeHelper.InsertTextToDoc(document, dbuilder, "StyleLevel1", (string)EQBidFileIndexItem.Name); 
                #region 第二级标题 

                // sWidth gives one width per title, so index i sets both the header and body width
                // of column i. The loops run 5 times to match the five titles.
                List<UCellStyle> sStyle = new List<UCellStyle>();
                List<string> strListTitle = new List<string> { "证书名称", "企业名称", "证书编号", "发证单位", "发证日期" };
                int[] sWidth = { 80,120, 110, 80, 80 };
                List<UCellStyle> bStyle = new List<UCellStyle>();
                List<List<string>> buffList = new List<List<string>>();            
                for (int i = 0; i < 5; i++)
                {
                    UCellStyle sst = new UCellStyle();
                    sst.CellWidth = sWidth[i];
                    sst.CellStyle = "StyletTitleCenter";
                    sStyle.Add(sst);
                }
                for (int i = 0; i < 5; i++)
                {
                    UCellStyle bst = new UCellStyle();
                    bst.CellWidth = sWidth[i]; 
                    bst.CellStyle = "styleCellTextLeft";
                    bStyle.Add(bst);
                }
                #endregion
                #region 数据
                // Adds one row per record in list order. The columns follow strListTitle, and the
                // date uses ToShortDateString in the current culture, unlike the yyyy-MM-dd list
                // column.
                foreach (var v in OperationData.QuaZLJXList)
                {
                    var data = v as Qualification;
                    var str = new List<string>();
                    str.Add(data.CertificateName);
                    str.Add(data.CompanyName);
                    str.Add(data.CertificateNumber);
                    str.Add(data.IssueAuthority);
                    str.Add(data.IssueDateOfDateTime.ToShortDateString());                    
                    buffList.Add(str);
                }

                
                #endregion              
                AsposeHelper.InsertTableToDoc(document, dbuilder, sStyle, bStyle, strListTitle, buffList);


                #region 扫描件
                Dictionary<string, List<string>> defaultBuffList = new Dictionary<string, List<string>>();
                foreach (Qualification q in OperationData.QuaZLJXList)
                {
                    var data = q as Qualification;
                    // The key is CertificateName + "-" + Id. Dictionary.Add throws on a repeated
                    // key, which the catch below logs and rethrows.
                    var guidStr = data.CertificateName + "-" + data.Id;
                    var buffs = new List<string>();  
                    foreach (AttachmentFileWithSign a in data.ScanCertificateList)
                    {
                        // Each attachment is encoded as path, "*", then the file name, for example
                        // files\ab.jpg*scan.jpg.
                        buffs.Add(a.DownloadUrl + "*" + a.FileName);
                    }
                    defaultBuffList.Add(guidStr, buffs);
                }
                
                    // All records' attachment lists go to AppendDocOrPicture together, with the
                    // style name StyleLevel2.
                    AsposeHelper.AppendDocOrPicture(document, dbuilder, defaultBuffList,   true,
                                                    "StyleLevel2", true, 1);
                #endregion
                document.Save(Path.Combine(OperationData.workPath, "QualificationZLJX.docx"));     
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // The allowed upload types come from BidFileCategory.xml under the system work path,
            // for the chapter type EQ_Qualification_ZLJX.
            string xmlPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
            string uploadType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_ZLJX", xmlPath);
            refrm = new FrmAddQualification("QualificationZLJX",uploadType);
            // The finished record comes back through this event while the dialog is still open.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }
        /// <summary>
        /// 从编辑窗体中返回的事件
        /// </summary>
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            //将生成好的编辑窗体中的Qualification对象添加到集合中
            try
            {
                // Creates the list lazily the first time a record is added.
                if (OperationData.QuaZLJXList == null)
                    OperationData.QuaZLJXList = new List<Qualification>();
                // Any incoming Id is replaced by a new GUID in "N" format, which is 32 hex digits
                // with no hyphens. Find then checks it against the existing Ids.
                Qualification.Id = Guid.NewGuid().ToString("N");
                Qualification qua = OperationData.QuaZLJXList.Find(qu =>
                    {
                       
                        if (qu.Id == Qualification.Id)
                            return true;
                        else
                            return false;
                    });
                if (qua == null)
                {
                    // Attachments are copied into workPath\files under new GUID names that keep
                    // the extension. DownloadUrl is rewritten to the copy, so later deletes and
                    // exports use the copy. If a copy throws, the record is not added, but earlier
                    // copies stay on disk.
                    var df = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(df))
                    {
                        Directory.CreateDirectory(df);
                    }
                    foreach (AttachmentFileWithSign f in Qualification.ScanCertificateList)
                    {
                        var sourcePath = f.DownloadUrl;
                        var extension = Path.GetExtension(f.DownloadUrl);
                        f.DownloadUrl = Path.Combine(df, Guid.NewGuid().ToString("N")+extension);
                        File.Copy(sourcePath, f.DownloadUrl);
                    }

                    // The record is added, the whole list is rewritten, the change is flagged and
                    // the status is refreshed, in that order.
                    OperationData.QuaZLJXList.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZLJXList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZLJX.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");
                // Runs on both branches, so the record is shown as a single new card even after
                // the duplicate-GUID message.
                LoadIni(new List<Qualification>() { Qualification }, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Always disposes the add form; Add_Click disposes it again after ShowDialog
                // returns.
                refrm.Dispose();
                FLP.Focus();
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from the static card event so that it no longer keeps this form alive or
            // calls Upstatus on it.
            if (disposing)
                QuaZLJXCard.UpStatus -= new QuaZLJXCard.upDataDelegate(Upstatus);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places panelEmp, FLPpanel and objectListView1 in the same filled panel, and Upstatus
        /// picks which one is in front. The first list column has width 0, and the delete button
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.FLPpanel = new System.Windows.Forms.Panel();
            this.FLP = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlSignUpSummary = new PanelRound();
            this.relelbl = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListView();
            this.columnHeader1 = new OLVColumn();
            this.CertificateName = new OLVColumn();
            this.CertificateNumber = new OLVColumn();
            this.IssueAuthority = new OLVColumn();
            this.IssueDate = new OLVColumn();
            this.PeriodValidity = new OLVColumn();
            this.Operation = new OLVColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Refre = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.dele = new System.Windows.Forms.Button();
            this.quaNamelb = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new HeaderFormatStyle();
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
            this.pnlSignUpSummary.RoundeStyle = PanelRound.RoundStyle.All;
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
            // QuaZLJXFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaZLJXFrm";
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
