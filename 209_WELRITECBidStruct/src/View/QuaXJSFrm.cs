/*
 * Lists a set of qualification certificates and lets the user add them, delete them, import them
 * by reference and export them to Word. The list itself lives in the shared
 * OperationData.QuaXJSList and is saved to QualificationXJS.xml under OperationData.workPath. Init
 * must be called first: it copies the work path and credentials into OperationData, loads the list
 * into the card layout and then calls Upstatus. Each add, delete or import ends in Upstatus, which
 * updates the index item's file fields, chooses between the empty panel and the card panel, and
 * raises QualificationInfoChangeEvent. Cards reach back into this form through the static
 * QuaXJSCard.UpStatus event, which the constructor subscribes and Dispose removes.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View.QualificationView;
using ObjectListViewEx;

#endregion

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    ///     资质证书列表窗体
    /// </summary>
    public class QuaXJSFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Card layout built over the FLP flow panel; LoadIni hands it to OperationData.LoadQuaXJS
        /// so the certificates appear as cards.
        /// </summary>
        private QualificationLayout quaLayout;

        /// <summary>
        ///组织数据发生变化事件
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        ///     界面数据
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Add dialog opened by Add_Click; it is kept as a field because the dialog's callback,
        /// refrm_EventGetQualification, disposes it in its finally block.
        /// </summary>
        private FrmAddQualification refrm;

        #region 主要区域

        /// <summary>
        /// </summary>
        public QuaXJSFrm()
        {
            

            InitializeComponent();
            // UpStatus is a static event, so removing the handler before adding it stops the same
            // form from being subscribed twice; Dispose removes it again so the static event no
            // longer holds the form.
            QuaXJSCard.UpStatus -= new QuaXJSCard.upDataDelegate(Upstatus);
            QuaXJSCard.UpStatus += new QuaXJSCard.upDataDelegate(Upstatus);

            // Has to come after InitializeComponent, because FLP is created there.
            quaLayout = new QualificationLayout(FLP);

        }
        /// <summary>
        /// Errors are reported in a message box and not rethrown, so callers such as Init still go
        /// on to Upstatus. Init passes the whole list with isRefrence true; importing and adding
        /// pass false with only the new items.
        /// </summary>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            try
            {
                OperationData.LoadQuaXJS(quaLayout, viewList, isRefrence);
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  "+ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
         

            
        }

        /// <summary>
        /// 显示关联提示
        /// </summary>
        /// <param name="_content">提示内容</param>
        public void addRelevance(string _content)
        {
            relelbl.Text = _content;
            int height;
            // Measures the wrapped text height at the label's width. A one-line result of 20 maps
            // to 25 (the designer height of the panel); any other height gets 4 pixels of padding,
            // for example 40 becomes 44.
            using (Graphics g = CreateGraphics())
                height = g.MeasureString(_content, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            pnlSignUpSummary.Height = height == 20 ? 25 : height + 4;
            pnlSignUpSummary.Visible = true;
        }

        /// <summary>
        /// 隐藏关联提示
        /// </summary>
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the source folder for referenced data (startup
                // root\Qualifications\QualificationXJS) before the dialog opens; the dialog itself
                // receives the work path.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationXJS");
                var f = new QuaXJSRefrenceFrm(OperationData.workPath);
                f.ShowDialog();
                // Only a Yes result loads the imported items from OperationData.QuaXJSref, as
                // non-reference items, and refreshes the status; the dialog is disposed on either
                // outcome.
                if (f.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaXJSref, false);
                    Upstatus();
                }
                f.Dispose();
                FLP.Focus();
            }
            catch (Exception er)
            {
                Comm.Library.LogHelper.WriteLog(er.Message, er);
                MessageBox.Show("引用数据异常！", "提示！"+er.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
             
            }


        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="eqBidFileIndexItem">数据实体</param>
        /// <param name="workPath">工作路径</param>
        /// <param name="userId">用户ID</param>
        /// <param name="passWord">用户密码</param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // Work path, user id and password go into the static OperationData, where the delete,
            // add and Word export paths read workPath. An empty path only shows a warning, and
            // loading still goes ahead.
            _eqBidFileIndexItem = eqBidFileIndexItem;
           
            quaNamelb.Text = "     " + eqBidFileIndexItem.Name;
            Text = quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;

            if (string.IsNullOrEmpty(OperationData.workPath)) MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
             LoadIni(OperationData.QuaXJSList, true);

            // Copying IsCombine into isChange means that Upstatus keeps IsCombine true if it was
            // already true; Upstatus then clears the flag.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
             Upstatus();
        }
        /// <summary>
        /// 更新状态
        /// </summary>
        private void Upstatus()
        {
            // isChange can only set IsCombine to true, never false, and it is reset at once so
            // that the next call starts clean.
            if (OperationData.isChange) EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // FileName becomes empty when the list is null or has no items, and
            // "QualificationXJS.xml" otherwise; FileId mirrors it, and the empty case brings
            // panelEmp to the front.
            if (OperationData.QuaXJSList == null)
                EQBidFileIndexItem.FileName="";
            else
                EQBidFileIndexItem.FileName = OperationData.QuaXJSList.Count == 0 ? "" : "QualificationXJS.xml";
            EQBidFileIndexItem.FileId = EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty(EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();
            // Raised with a null sender and null arguments, so listeners must not depend on
            // either.
            if (QualificationInfoChangeEvent != null) QualificationInfoChangeEvent(null, null);
        }

        #endregion

        #region IEnterpriseQualiUIController 成员

        /// <summary>
        ///     数据实体
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
        {
            set
            {
                _eqBidFileIndexItem = value;
            }
            get { return _eqBidFileIndexItem; }
        }

        /// <summary>
        ///     本身
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }




        #endregion


        private void dele_Click(object sender, EventArgs e)
        {

            // Works on the selection in objectListView1; with nothing selected it does nothing,
            // and Cancel returns focus to the list.
            if (objectListView1.SelectedItem == null) return;
            
           
            if ( MessageBox.Show("确定要删除当前选择数据？", "删除提示！",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }

            // The row index is saved before removal so that selection can move to the previous
            // row; after the first row is removed, no row is reselected.
            int idInt = objectListView1.SelectedItem.Index;
            Qualification qua= objectListView1.SelectedItem.RowObject as Qualification;
            // Each scan file is deleted from disk; a failed delete is logged and skipped, so the
            // record is still removed.
            foreach (AttachmentFileWithSign fileWithSign in qua.ScanCertificateList)
            {
                try
                {
                    File.Delete(fileWithSign.DownloadUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                }
            }
            OperationData.QuaXJSList.Remove(qua);
            objectListView1.Items.Remove(objectListView1.SelectedItem);


            // The whole remaining list is written back to QualificationXJS.xml with root
            // "Qualifications", replacing the file.
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaXJSList, "Qualifications",
                                                                      Path.Combine(OperationData.workPath,
                                                                      "QualificationXJS.xml"));
            OperationData.isChange = true;
            Upstatus();
            if (idInt != 0) objectListView1.SelectedIndex = idInt - 1;
            objectListView1.Focus();

        }
        /// <summary>
        /// 生成Word
        /// </summary>
        public void BuildWordDoc()
        {
            string strError = string.Empty;
            // A licence failure only shows a message, marshalled onto the UI thread through
            // Invoke; document creation still goes ahead.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权新技术License失败！");

                }));
            }
            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out strError);
            // CreateDocument reports its status through the out string, and any value other than
            // "OK" aborts the export.
            if (strError != "OK")
            {
                throw new Exception("创建新技术文档失败！");
            }
            try
            {
                var builder = new Aspose.Words.DocumentBuilder(doc);
                // A null or empty list still saves a blank QualificationXJS.docx, so the file
                // exists after every successful call.
                if (OperationData.QuaXJSList == null || OperationData.QuaXJSList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationXJS.docx"));
                    return;
                }
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", (string) EQBidFileIndexItem.Name);
                var stylectclc = new List<UCellStyle>();
                var title = new List<string>
                                {
                                    "证书名称" ,
                                    "企业名称" ,
                                    "证书编号" ,
                                    "发证单位" ,
                                    "发证日期" ,
                                    "有效期至"
                                };
                // Column widths, matched by index to the six titles; the same widths are used for
                // the centred header styles and the left-aligned body styles.
                var temp = new[] {90, 90, 100, 70, 70, 70};
                var ctStyleList = new List<UCellStyle>();
                var ctList = new List<List<string>>();
                for (int i = 0; i < title.Count; i++)
                {
                    var cellstyle = new UCellStyle();
                    cellstyle.CellWidth = temp[i];
                    cellstyle.CellStyle = "StyletTitleCenter";
                    stylectclc.Add(cellstyle);

                }
               
                for (int i = 0; i < title.Count; i++)
                {
                    var cellstyle = new UCellStyle();
                    cellstyle.CellWidth = temp[i];
                    cellstyle.CellStyle = "styleCellTextLeft";
                    ctStyleList.Add(cellstyle);

                }
               foreach (Qualification qualification in OperationData.QuaXJSList)
                    {
                        Qualification qua = qualification;
                        var datalist = new List<string>();
                        datalist.Add(qua.CertificateName);
                        datalist.Add(qua.CompanyName);
                        datalist.Add(qua.CertificateNumber);
                        datalist.Add(qua.IssueAuthority);
                        datalist.Add(qua.IssueDateOfDateTime.ToShortDateString());
                        // Perpetual certificates show "长期" in place of the expiry date.
                        datalist.Add(qua.IsPerpetual
                                         ? "长期"
                                         : qua.PeriodValidityOfDateTime.
                                               ToShortDateString());

                        ctList.Add(datalist);

                    }
               
                AsposeHelper.InsertTableToDoc(doc, builder, stylectclc, ctStyleList, title, ctList);
                var imgDic = new Dictionary<string, List<string>>();
                foreach (Qualification qualification in OperationData.QuaXJSList)
                {
                    Qualification qua = qualification;
                    // Each key is the certificate name plus "-" plus its Id; Dictionary.Add throws
                    // on a repeated key, and the catch logs that and rethrows.
                    string name = qua.CertificateName + "-" + qua.Id;
                    var path = new List<string>();
                    foreach (AttachmentFileWithSign fileWithSign in qua.ScanCertificateList)
                    {
                        AttachmentFileWithSign atta = fileWithSign;
                        // Each entry is the attachment path and its display name, joined by "*".
                        path.Add(atta.DownloadUrl + "*" + atta.FileName);
                    }
                    imgDic.Add(name, path);

                }
                AsposeHelper.AppendDocOrPicture(doc, builder, imgDic, true, "StyleLevel2", true, 1);
                doc.Save(Path.Combine(OperationData.workPath, "QualificationXJS.docx"));

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Only the message is logged before rethrowing; failures before this try block
                // reach the caller without being logged here.
                throw ex;
            }


        }

        /// <summary>
        /// 添加事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            //读取配置文件的证书类别
            string fullPath =Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), @"Qualifications\BidFileCategory.xml");
            // Reads the allowed upload file types for chapter "EQ_Qualification_XJS" from
            // BidFileCategory.xml under the configured work path and passes them to the dialog.
            string fileStr = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_XJS", fullPath);

             refrm = new FrmAddQualification("QualificationXJS", fileStr);
            // The dialog returns its result through EventReturnQualification; the handler disposes
            // refrm, and it is disposed again here after ShowDialog returns.
            refrm.EventReturnQualification += refrm_EventGetQualification;
            refrm.ShowDialog();
            refrm.Dispose();
        }

        /// <summary>
        /// 局部刷新
        /// </summary>
        /// <param name="Qualification"></param>
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                // Creates the shared list on first use, so adding works even when nothing was
                // loaded.
                if(OperationData.QuaXJSList==null) OperationData.QuaXJSList=new List<Qualification>();
                // Every incoming item gets a new 32-character hex GUID (format "N"), which
                // overwrites any Id it had; the Find below therefore only detects a collision with
                // an existing Id.
                Qualification.Id = Guid.NewGuid().ToString("N");
                Qualification qua = OperationData.QuaXJSList.Find(qq => qq.Id == Qualification.Id);
                if (qua == null)
                {
                    //拷贝文件进入
                    string filePath = Path.Combine(OperationData.workPath,"files");
                    if(!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);
                    // Each scan is copied into workPath\files under a new GUID name that keeps its
                    // extension, and DownloadUrl is rewritten to point at the copy; for example,
                    // a.jpg becomes files\<32 hex>.jpg.
                    foreach (AttachmentFileWithSign fileWithSign in Qualification.ScanCertificateList)
                    {
                        AttachmentFileWithSign atta = fileWithSign;
                      string oldPath=  atta.DownloadUrl;
                      string extension = Path.GetExtension(atta.DownloadUrl);
                      atta.DownloadUrl = Path.Combine(filePath, Guid.NewGuid().ToString("N") + extension);
                      File.Copy(oldPath, atta.DownloadUrl);
                    }

                    OperationData.QuaXJSList.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaXJSList,
                                                                      "Qualifications",
                                                                      Path.Combine(OperationData.workPath,
                                                                                   "QualificationXJS.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                {
                    MessageBox.Show("GUID 重复~！");
                }
                // Only the new item is pushed to the layout; this runs in the duplicate branch as
                // well.
                LoadIni(new List<Qualification>() { Qualification }, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
            finally
            {
                // Runs on success and on failure, disposing the dialog and returning focus to the
                // card panel.
                refrm.Dispose();

                FLP.Focus();
            }

           
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the static card event so that cards stop calling Upstatus on a disposed
                // form.
                QuaXJSCard.UpStatus -= new QuaXJSCard.upDataDelegate(Upstatus);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// QuaProvePanel stacks panelEmp, FLPpanel, the list view and the panel1 toolbar; Upstatus
        /// chooses whether panelEmp or FLPpanel is in front.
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
            ((ISupportInitialize)(this.objectListView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.Controls.Add(this.panelEmp);
            this.QuaProvePanel.Controls.Add(this.FLPpanel);
            this.QuaProvePanel.Controls.Add(this.objectListView1);
            this.QuaProvePanel.Controls.Add(this.panel1);
            this.QuaProvePanel.Dock = DockStyle.Fill;
            this.QuaProvePanel.Location = new Point(0, 0);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new Size(852, 604);
            this.QuaProvePanel.TabIndex = 1;
            // 
            // panelEmp
            // 
            this.panelEmp.Anchor = AnchorStyles.None;
            this.panelEmp.BackgroundImageLayout = ImageLayout.Center;
            this.panelEmp.Controls.Add(this.label2);
            this.panelEmp.Location = new Point(102, 221);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new Size(620, 164);
            this.panelEmp.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = Color.WhiteSmoke;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new Font("Microsoft YaHei", 20F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = SystemColors.AppWorkspace;
            this.label2.Image = Properties.Resources.QualiEmpy;
            this.label2.ImageAlign = ContentAlignment.TopCenter;
            this.label2.Location = new Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(620, 164);
            this.label2.TabIndex = 0;
            this.label2.Text = "暂无数据";
            this.label2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // FLPpanel
            // 
            this.FLPpanel.BackColor = SystemColors.Control;
            this.FLPpanel.Controls.Add(this.FLP);
            this.FLPpanel.Controls.Add(this.pnlSignUpSummary);
            this.FLPpanel.Dock = DockStyle.Fill;
            this.FLPpanel.Location = new Point(0, 35);
            this.FLPpanel.Name = "FLPpanel";
            this.FLPpanel.Size = new Size(852, 569);
            this.FLPpanel.TabIndex = 0;
            // 
            // FLP
            // 
            this.FLP.AutoScroll = true;
            this.FLP.BackColor = Color.WhiteSmoke;
            this.FLP.Dock = DockStyle.Fill;
            this.FLP.Location = new Point(0, 25);
            this.FLP.Margin = new Padding(0);
            this.FLP.Name = "FLP";
            this.FLP.Padding = new Padding(11);
            this.FLP.Size = new Size(852, 544);
            this.FLP.TabIndex = 6;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = Color.Transparent;
            this.pnlSignUpSummary.BorderColor = Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.relelbl);
            this.pnlSignUpSummary.Dock = DockStyle.Top;
            this.pnlSignUpSummary.Location = new Point(0, 0);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new Padding(6, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new Size(852, 25);
            this.pnlSignUpSummary.TabIndex = 121;
            // 
            // relelbl
            // 
            this.relelbl.AutoEllipsis = true;
            this.relelbl.BackColor = Color.Transparent;
            this.relelbl.Dock = DockStyle.Fill;
            this.relelbl.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.relelbl.ForeColor = Color.FromArgb(203, 152, 83);
            this.relelbl.Location = new Point(6, 0);
            this.relelbl.Name = "relelbl";
            this.relelbl.Size = new Size(846, 25);
            this.relelbl.TabIndex = 120;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = Color.WhiteSmoke;
            this.objectListView1.BackColor = SystemColors.Window;
            this.objectListView1.BorderStyle = BorderStyle.None;
            this.objectListView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.CertificateName,
            this.CertificateNumber,
            this.IssueAuthority,
            this.IssueDate,
            this.PeriodValidity,
            this.Operation});
            this.objectListView1.Dock = DockStyle.Fill;
            this.objectListView1.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.HasTopLine = false;
            this.objectListView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.Location = new Point(0, 35);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 25;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.Size = new Size(852, 569);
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
            this.CertificateName.HeaderTextAlign = HorizontalAlignment.Center;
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
            this.IssueDate.HeaderTextAlign = HorizontalAlignment.Center;
            this.IssueDate.Text = "发证日期";
            this.IssueDate.TextAlign = HorizontalAlignment.Center;
            this.IssueDate.Width = 100;
            // 
            // PeriodValidity
            // 
            this.PeriodValidity.AspectName = "PeriodValidityOfDateTime";
            this.PeriodValidity.AspectToStringFormat = "yyyy-MM-dd";
            this.PeriodValidity.CellPadding = null;
            this.PeriodValidity.HeaderTextAlign = HorizontalAlignment.Center;
            this.PeriodValidity.Text = "有效期至";
            this.PeriodValidity.TextAlign = HorizontalAlignment.Center;
            this.PeriodValidity.Width = 100;
            // 
            // Operation
            // 
            this.Operation.AspectName = "";
            this.Operation.CellPadding = null;
            this.Operation.HeaderTextAlign = HorizontalAlignment.Center;
            this.Operation.Sortable = false;
            this.Operation.Text = "操作";
            this.Operation.TextAlign = HorizontalAlignment.Center;
            this.Operation.Width = 80;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(207, 228, 249);
            this.panel1.Controls.Add(this.Refre);
            this.panel1.Controls.Add(this.Add);
            this.panel1.Controls.Add(this.dele);
            this.panel1.Controls.Add(this.quaNamelb);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(852, 35);
            this.panel1.TabIndex = 3;
            // 
            // Refre
            // 
            this.Refre.Cursor = Cursors.Hand;
            this.Refre.Dock = DockStyle.Right;
            this.Refre.FlatAppearance.BorderSize = 0;
            this.Refre.FlatStyle = FlatStyle.Flat;
            this.Refre.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Refre.ForeColor = Color.Black;
            this.Refre.Image = Properties.Resources.企业资质_Refrence;
            this.Refre.ImageAlign = ContentAlignment.MiddleLeft;
            this.Refre.Location = new Point(687, 0);
            this.Refre.Name = "Refre";
            this.Refre.Size = new Size(55, 35);
            this.Refre.TabIndex = 3;
            this.Refre.Text = "引用";
            this.Refre.TextAlign = ContentAlignment.MiddleRight;
            this.Refre.UseVisualStyleBackColor = true;
            this.Refre.Click += new EventHandler(this.Refre_Click);
            // 
            // Add
            // 
            this.Add.Cursor = Cursors.Hand;
            this.Add.Dock = DockStyle.Right;
            this.Add.FlatAppearance.BorderSize = 0;
            this.Add.FlatStyle = FlatStyle.Flat;
            this.Add.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Add.ForeColor = Color.Black;
            this.Add.Image = Properties.Resources.企业资质_add;
            this.Add.ImageAlign = ContentAlignment.MiddleLeft;
            this.Add.Location = new Point(742, 0);
            this.Add.Name = "Add";
            this.Add.Size = new Size(55, 35);
            this.Add.TabIndex = 2;
            this.Add.Text = "添加";
            this.Add.TextAlign = ContentAlignment.MiddleRight;
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new EventHandler(this.Add_Click);
            // 
            // dele
            // 
            this.dele.Cursor = Cursors.Hand;
            this.dele.Dock = DockStyle.Right;
            this.dele.FlatAppearance.BorderSize = 0;
            this.dele.FlatStyle = FlatStyle.Flat;
            this.dele.ForeColor = Color.Black;
            this.dele.Image = Properties.Resources.企业资质_dele;
            this.dele.ImageAlign = ContentAlignment.MiddleLeft;
            this.dele.Location = new Point(797, 0);
            this.dele.Name = "dele";
            this.dele.Size = new Size(55, 35);
            this.dele.TabIndex = 5;
            this.dele.Text = "删除";
            this.dele.TextAlign = ContentAlignment.MiddleRight;
            this.dele.UseVisualStyleBackColor = true;
            this.dele.Visible = false;
            this.dele.Click += new EventHandler(this.dele_Click);
            // 
            // quaNamelb
            // 
            this.quaNamelb.Dock = DockStyle.Left;
            this.quaNamelb.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.quaNamelb.Image = Properties.Resources.企业资质_title;
            this.quaNamelb.ImageAlign = ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new Padding(5);
            this.quaNamelb.Size = new Size(125, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // QuaXJSFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "QuaXJSFrm";
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        /// <summary>
        /// Columns bind to Qualification properties through AspectName, with dates shown as
        /// yyyy-MM-dd; dele_Click reads the selected row.
        /// </summary>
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
        /// <summary>
        /// Hosts the certificate cards that quaLayout places.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
    }
}
