/*
 * Keeps the qualification records of one document index item in the shared
 * OperationData.QuaZXDJList and shows them as cards in FLP through OperationData.LoadQuaZXDJ. Adds
 * and deletes rewrite QualificationZXDJ.xml under the work path, and BuildWordDoc turns the list
 * into QualificationZXDJ.docx. Init must run before anything else, since it stores the index item,
 * work path and credentials the other methods read. Init, a successful add, a delete and an
 * accepted reference import all end in Upstatus. Upstatus converts the shared isChange flag into
 * IsCombine, derives FileName/FileId from whether the list is empty, shows the empty or card panel
 * and raises QualificationInfoChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.Bid.Struct.Operation;
using ObjectListViewEx;
using WELRITEC.BaseLibrary;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using Comm.Library.XML;
using System.IO;
using Comm.Library;
using Comm.Library.AsposeHelper;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.Bid.Struct.View.QualificationView;
using Aspose.Words;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// 资信等级
    /// </summary>
    public class QuaZXDJFrm : Form, Operation.IEnterpriseQualiUIController
    {
        
        /// <summary>
        /// Layout over FLP, created after InitializeComponent and passed to every LoadIni call.
        /// </summary>
        private QualificationLayout quaLayout;
        /// <summary>
        /// 1009: Lock-free add. When another thread replaced qualificationInfoChanged after it was read, CompareExchange
        /// hands back that newer value and the loop tries again, so no subscriber is dropped.
        /// </summary>
        private EventHandler qualificationInfoChanged;
        /// <summary>
        /// Index item stored by Init; Upstatus writes IsCombine, FileName and FileId on it and
        /// BuildWordDoc takes its Name as the title.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Field rather than local so the result handler, which runs while the dialog is open, can
        /// dispose it in its finally block.
        /// </summary>
        FrmAddQualification refrm; //资质添加窗体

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
        /// <summary>
        /// 1062: A missing file is no error for File.Delete. A file that cannot be deleted is
        /// logged, and the entry is still removed.
        /// </summary>
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn Operation;
        private System.Windows.Forms.FlowLayoutPanel FLP;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel FLPpanel;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label relelbl;
        private System.ComponentModel.IContainer components = null;

        #region 窗体构造函数及加载初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public QuaZXDJFrm()
        {
            // FLP must exist before QualificationLayout is built. The static QuaZXDJCard.UpStatus
            // event is detached and then reattached, so this form is never subscribed twice;
            // Dispose detaches it.
            InitializeComponent();
            //消息委托绑定
            QuaZXDJCard.UpStatus -= Upstatus;
            QuaZXDJCard.UpStatus += Upstatus;
          
            quaLayout = new QualificationLayout(FLP);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="viewList">待加载数据</param>
        public void LoadIni(List<Qualification> viewList,bool isRefrence)
        {
            // Load errors are shown with the full exception text and not rethrown, so Init, the
            // import and the add handler continue afterwards.
            try
            {
                OperationData.LoadQuaZXDJ(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void addRelevance(string name)
        {
            relelbl.Text = name;
            int height;
            // The banner height follows the measured height of the text wrapped at relelbl's
            // width. A measured 20 gives 25, the designer height, and any other value gets 4
            // added, e.g. 38 becomes 42.
            using (Graphics g = this.CreateGraphics())
            {
                height = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            }
            pnlSignUpSummary.Height = height == 20 ? 25 : height + 4;
            pnlSignUpSummary.Visible = true;
        }
        public void delRelevance()
        {
            // Hides the banner only; the label text is left in place.
            pnlSignUpSummary.Visible = false;
        }
        /// <summary>
        /// 引用数据
        /// </summary>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // The reference source folder is Qualifications\QualificationZXDJ under the
                // application root; workPath goes to the dialog separately.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationZXDJ");
                QuaZXDJRefrenceFrm QCRefrm = new QuaZXDJRefrenceFrm(OperationData.workPath);
                QCRefrm.ShowDialog();

                // Imports only on DialogResult.Yes, loading QuaZXDJref without the reference flag
                // and then refreshing state through Upstatus.
                if (QCRefrm.DialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaZXDJref, false);
                    Upstatus();
                }
                QCRefrm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化资信等级数据
        /// </summary>
        /// <param name="eqBidFileIndexItem">文档结构项</param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // Must be the first call on the form: the item and paths saved here are read by
            // Upstatus, LoadIni and BuildWordDoc.
            _eqBidFileIndexItem = eqBidFileIndexItem;
            quaNamelb.Text = "     " + eqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            // An empty work path only produces a message; the load below still runs.
            if (string.IsNullOrEmpty(OperationData.workPath))
            {
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
               
            }
            LoadIni(OperationData.QuaZXDJList, true);
            // Loading happens before isChange is reset from IsCombine, so a flag set during
            // loading does not survive; Upstatus can only keep an existing IsCombine = true.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        private void Upstatus()
        {
            // isChange is consumed here: true sets IsCombine, and the flag is cleared either way,
            // so a second call without new changes does nothing to IsCombine.
            if (OperationData.isChange) EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // A null or empty list gives FileName "" and a non-empty list gives
            // "QualificationZXDJ.xml". FileId copies FileName, and the empty case brings panelEmp
            // forward, e.g. after the only record is deleted.
            if (OperationData.QuaZXDJList == null)
                EQBidFileIndexItem.FileName = "";
            else
                EQBidFileIndexItem.FileName = (OperationData.QuaZXDJList.Count == 0 ? "" : "QualificationZXDJ.xml");
            EQBidFileIndexItem.FileId = EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty(EQBidFileIndexItem.FileName))
            {//为空显示空panell
                panelEmp.BringToFront();
            }
            else
            {
                FLPpanel.BringToFront();
            }
            // Handlers are called with null sender and args.
            if (qualificationInfoChanged != null)
            {
                qualificationInfoChanged(null, null);
            }
        }

        /// <summary>
        /// 索引项发生改变
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add
            {
                EventHandler _hv = qualificationInfoChanged;
                EventHandler _hvOld;
                do
                {
                    _hvOld = _hv;
                    EventHandler _hvt = (EventHandler)Delegate.Combine(_hvOld, value);
                    _hv = System.Threading.Interlocked.CompareExchange(ref qualificationInfoChanged, _hvt, _hvOld);
                }
                while (_hv != _hvOld);
            }
            remove
            {
                // Unsubscribe mirrors the add loop with Delegate.Remove. A handler that is not
                // subscribed leaves the delegate as it was, so the first CompareExchange succeeds
                // and the loop ends.
                EventHandler _hv = qualificationInfoChanged;
                EventHandler _hvOld;
                do
                {
                    _hvOld = _hv;
                    EventHandler _hvt = (EventHandler)Delegate.Remove(_hvOld, value);
                    _hv = System.Threading.Interlocked.CompareExchange(ref qualificationInfoChanged, _hvt, _hvOld);
                }
                while (_hv != _hvOld);
            }

        }

        #endregion

        /// <summary>
        /// 索引项
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }
        //对外展示的控件
        public Form MainControl
        {
            // The form itself is the control exposed through IEnterpriseQualiUIController.
            get { return this; }
        }

        #region 删除按钮
        //列表删除按钮
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null) return;
            // Only a "Cancel" result, compared as text, stops the delete; the designer sets this
            // button's Visible to false.
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation).ToString() == "Cancel")
            {
                objectListView1.Focus();
                return;
            }
            // Saved before removal so the row above can be selected afterwards.
            int selectedIndex = objectListView1.SelectedItem.Index;//记录当前行号



            Qualification qua = objectListView1.SelectedItem.RowObject as Qualification;
            //删除本地文件夹下面的附件 
            foreach (AttachmentFileWithSign item in qua.ScanCertificateList)
            {
                try
                {
                    File.Delete(item.DownloadUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                }
            }


            // The record goes from the shared list, then from the view, and the XML is rewritten
            // from what remains.
            OperationData.QuaZXDJList.Remove(qua);
            objectListView1.Items.Remove(objectListView1.SelectedItem);
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZXDJList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZXDJ.xml"));

            // Upstatus depends on this flag being set first; it turns the flag into IsCombine and
            // refreshes FileName and the panels.
            OperationData.isChange = true;//更改状态
            Upstatus();

            //定位上次选中行
            if (selectedIndex != 0)
                objectListView1.SelectedIndex = selectedIndex - 1;
            // The preceding lines select one row up: removing index 2 selects index 1, while
            // removing index 0 leaves the selection unchanged.
            objectListView1.Focus();//无此代码不能定位到选中行。
        }
        #endregion




        #region 生成Doc文件

        /// <summary>
        /// 构建doc(生成资信等级文档)
        /// </summary>
        public void BuildWordDoc()
        {
            string outMsg = string.Empty;
            // On a failed license check a message is shown through Invoke on the form's UI thread,
            // and the method goes on to create the document.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权资信等级License失败！");
                }));
            }
            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out outMsg);
            // Any outMsg other than "OK" throws before the try block, so nothing is saved.
            if (outMsg != "OK")
            {
                throw new Exception("创建资信等级文档失败！");
            }
            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);
               





                // An empty or null list still saves an empty document, replacing a previous
                // QualificationZXDJ.docx.
                if (OperationData.QuaZXDJList == null || OperationData.QuaZXDJList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationZXDJ.docx"));
                    return;
                }





                //大标题
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", EQBidFileIndexItem.Name);
              


                //创建表格的样式
                List<UCellStyle> headerStyles = new List<UCellStyle>();
                List<string> headers = new List<string>() { "证书名称", "企业名称", "证书等级", "发证单位", "发证日期", "有效期至" };
                // Six headers, six widths and six-pass style loops must stay in step with the six
                // values added per row below.
                int[] widths = new int[] { 100, 100, 40, 80, 75, 75 };

                //内容格式
                List<UCellStyle> bodyStyles = new List<UCellStyle>();

                //内容部分
                List<List<string>> body = new List<List<string>>();

                // Header cells use StyletTitleCenter and body cells styleCellTextLeft, with the
                // width from the same index.
                for (int z = 0; z < 6; z++)
                {
                    var temp = new UCellStyle();
                    temp.CellWidth = widths[z];
                    temp.CellStyle = "StyletTitleCenter";
                    headerStyles.Add(temp);
                }
                for (int z = 0; z < 6; z++)
                {
                    var temp = new UCellStyle();
                    temp.CellWidth = widths[z];
                    temp.CellStyle = "styleCellTextLeft";
                    bodyStyles.Add(temp);
                }


                // Row order matches the headers. ToShortDateString makes the date text
                // culture-dependent, and IsPerpetual replaces the expiry date with 长期.
                foreach (Qualification item in OperationData.QuaZXDJList)
                {
                    var temp = item;
                    var items = new List<string>();

                    items.Add(temp.CertificateName);
                    items.Add(temp.CompanyName);
                    items.Add(temp.AwardLevel);
                    items.Add(temp.IssueAuthority);
                    items.Add(temp.IssueDateOfDateTime.ToShortDateString());
                    items.Add(temp.IsPerpetual ? "长期" : temp.PeriodValidityOfDateTime.ToShortDateString());
                    body.Add(items);


                }

                AsposeHelper.InsertTableToDoc(doc, builder, headerStyles, bodyStyles, headers, body);

                #region 资质证明文件部分
              


            



                // Keys are CertificateName-Id, because Dictionary.Add throws on a repeated key and
                // names alone may repeat.
                Dictionary<string, List<string>> imageInfos = new Dictionary<string, List<string>>();
                foreach (Qualification item in OperationData.QuaZXDJList)
                {
                    var temp = item;
                    string label = temp.CertificateName+"-"+temp.Id;
                    List<string> images = new List<string>();
                    foreach (AttachmentFileWithSign item1 in temp.ScanCertificateList)
                    {
                        // Each entry joins DownloadUrl and FileName with '*', e.g.
                        // "C:\w\files\x.jpg*scan.jpg", and AppendDocOrPicture receives that joined
                        // string.
                        images.Add(item1.DownloadUrl + "*" + item1.FileName);
                    }

                    imageInfos.Add(label, images);
                }
                AsposeHelper.AppendDocOrPicture(doc, builder, imageInfos, true, "StyleLevel2", true,1);
                
               

                #endregion
                doc.Save(Path.Combine(OperationData.workPath, "QualificationZXDJ.docx"));
            }
            catch (Exception ex)
            {
                
                // Only the message is logged before the exception is rethrown to the caller.
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }

        #endregion





        /// <summary>
        /// 添加按钮操作
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            // The upload types allowed in the dialog come from BidFileCategory.xml in the
            // configured work path, under chapter type EQ_Qualification_ZXDJ.
            string templateName = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
            string uploadFileType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_ZXDJ", templateName);


            refrm = new FrmAddQualification("QualificationZXDJ", uploadFileType);
            // refrm_EventGetQualification fires while ShowDialog is still blocking.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();

        }
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                // Created on first add when nothing was loaded, so Add and Find below have a list.
                if (OperationData.QuaZXDJList == null)
                    OperationData.QuaZXDJList = new List<Qualification>();

                // The dialog's Id is replaced with a new GUID in "N" form (32 hex digits) before
                // the lookup.
                Qualification.Id = Guid.NewGuid().ToString("N");

                Qualification qua = OperationData.QuaZXDJList.Find(
                    delegate(Qualification s)
                    {
                        if (s.Id == Qualification.Id)
                            return true;
                        else
                            return false;
                    }
                );

                // The attachments are copied and the record is stored only in this branch; a
                // matching Id only shows a message.
                if (qua == null)
                {
                    #region 处理



                    #region 附件处理
                    // Each attachment is copied to workPath\files under a new GUID name with its
                    // original extension, and DownloadUrl is switched to that copy. A failing copy
                    // aborts before the record is added, leaving earlier attachments already
                    // repointed.
                    string tempPath = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(tempPath)) Directory.CreateDirectory(tempPath);

                    foreach (AttachmentFileWithSign item in Qualification.ScanCertificateList)
                    {
                        string tempFileName = item.DownloadUrl;
                        string extension = System.IO.Path.GetExtension(item.DownloadUrl);
                        item.DownloadUrl = Path.Combine(tempPath, Guid.NewGuid().ToString("N") + extension);
                        File.Copy(tempFileName, item.DownloadUrl);//防止附件被删除的情况出现
                    }
                    #endregion

                    // The list is added to and the whole list is saved to QualificationZXDJ.xml
                    // before Upstatus reads its count.
                    OperationData.QuaZXDJList.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaZXDJList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZXDJ.xml"));


                    OperationData.isChange = true;//更改状态
                    Upstatus();

                    #endregion
                }
                else
                {
                    MessageBox.Show("GUID 重复~！");
                }

                //显示添加的数据
                LoadIni(new List<Qualification>() { Qualification }, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether the add succeeded or failed: the dialog is disposed and focus goes
                // back to FLP.
                refrm.Dispose();
                FLP.Focus();//无此代码不能定位到选中行。
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The form is removed from the static QuaZXDJCard.UpStatus before the components are
            // disposed, so the static event no longer references it.
            if (disposing)
            {
                QuaZXDJCard.UpStatus -= Upstatus;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: panelEmp, FLPpanel and objectListView1 share QuaProvePanel below the
        /// top bar, and Upstatus decides between the first two with BringToFront; the first list
        /// column has width 0.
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
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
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
            // QuaZXDJFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaZXDJFrm";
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
