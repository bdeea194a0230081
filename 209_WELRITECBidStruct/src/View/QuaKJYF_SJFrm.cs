/*
 * A Windows Forms page that manages a list of award certificate records held in static state on
 * OperationData, showing them as cards in a flow layout. Init copies the work path and credentials
 * into OperationData, loads the stored list, then calls Upstatus, which updates the bound
 * BidFileIndexItem and raises QualificationInfoChangeEvent. Adding copies each attachment into the
 * work path's "files" folder, appends the record and writes the whole list back to
 * QualificationKJYF_SJ.xml; deleting removes the attachment files and the record, then writes the
 * list again. BuildWordDoc renders the same list into QualificationKJYF_SJ.docx. Upstatus reads
 * EQBidFileIndexItem, so Init or the property setter must supply it first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using System.Threading;
using WELRITEC.BaseModel;

namespace WELRITEC.Bid.Struct.View
{
    public class QuaKJYF_SJFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Wraps the FLP flow panel; LoadIni passes it to OperationData, which fills it with cards.
        /// </summary>
        private View.QualificationView.QualificationLayout quaLayout;
        /// <summary>
        /// Backing delegate for QualificationInfoChangeEvent; Upstatus invokes it directly.
        /// </summary>
        private EventHandler qualificationInfoChanged;
        /// <summary>
        /// Index item bound through Init or EQBidFileIndexItem; Upstatus writes its file name, file
        /// id and combine flag.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem = null;
        /// <summary>
        /// Kept in a field so that refrm_EventGetQualification can dispose the dialog in its
        /// finally block.
        /// </summary>
        BidLibrary.View.QualificationView.FrmAddQualification refrm;

        public QuaKJYF_SJFrm()
        {
            InitializeComponent();
            // Removing before adding leaves at most one subscription of this instance's handler on
            // the static event; Dispose removes it again, because a static event would otherwise
            // keep the form reachable.
            View.QualificationView.QualificationCard2.UpStatus -= Upstatus;
            View.QualificationView.QualificationCard2.UpStatus += Upstatus;
            quaLayout = new WELRITEC.Bid.Struct.View.QualificationView.QualificationLayout(FLP);
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="viewList"></param>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            try
            {
                // Init passes true with the stored list, while the reference and add paths pass
                // false. Errors are shown and swallowed, so callers such as Init continue and
                // still run Upstatus.
                OperationData.LoadQuaKJYF_SJ(quaLayout, viewList, isRefrence);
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
            using (Graphics g = this.CreateGraphics())
                height = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            // The text is measured at the label's width, so wrapping increases the height. A
            // measured height of 20 is treated as one line and gets the designer height of 25;
            // otherwise 4 pixels are added, e.g. 40 becomes 44.
            pnlSignUpSummary.Height = (height == 20) ? 25: height + 4;
            pnlSignUpSummary.Visible = true;
        }

        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// 引用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // loadPath is set to a folder under the application startup root before the
                // reference dialog opens; the dialog itself receives the work path.
                OperationData.loadPath = Path.Combine(BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationKJYF_SJ");
                QuaKJYF_SJRefrenceFrm frm = new QuaKJYF_SJRefrenceFrm(OperationData.workPath);

                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {
                    // Only the referenced records in QuaKJYF_SJref are passed to the layout, and
                    // Upstatus then refreshes the index item and notifies subscribers.
                    LoadIni(OperationData.QuaKJYF_SJref, false);
                    Upstatus();//设置图片备案信息状态
                }

                // ShowDialog does not dispose the form it shows, so it is disposed here after its
                // DialogResult has been read.
                frm.Dispose();

                this.FLP.Focus();//让滚动条消失
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #region 初始化代码
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        { 
             // Stored first because Upstatus at the end of Init reads EQBidFileIndexItem.
             _eqBidFileIndexItem = eqBidFileIndexItem;

             // The leading spaces move the text away from the image that the label draws at its
             // left edge; the form caption reuses the padded text.
             quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
             this.Text = quaNamelb.Text;
                
            // These are static and shared with everything that uses OperationData; later add,
            // delete and Word generation build their paths from workPath.
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;

            // An empty work path only produces a warning; loading and Upstatus still run.
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            LoadIni(OperationData.QuaKJYFList_SJ, true);

            // Seeding isChange from IsCombine means a true IsCombine stays true after Upstatus,
            // while a false one is left untouched.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;//绑定删除事件后，显示改变状态

            Upstatus();//设置图片备案信息状态
        }

        #endregion
        #region 接口成员
        /// <summary>
        /// 企业资质数据发生改变触发
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            // Lock-free add: it reads the current delegate, combines the new handler into it and
            // swaps it in with CompareExchange, retrying if another thread replaced the field in
            // between.
            add
            {
                EventHandler eh = new EventHandler(value);
                EventHandler eTemp1, eTemp2;
                do
                {
                    eTemp1 = qualificationInfoChanged;
                    eTemp2 = (EventHandler)Delegate.Combine(eTemp1, eh);
                }
                while (Interlocked.CompareExchange(ref qualificationInfoChanged, eTemp2, eTemp1) != eTemp1);
            }
            // Same compare-and-swap loop as add, using Delegate.Remove; removing a handler that is
            // not subscribed leaves the list unchanged.
            remove
            {
                EventHandler eh = new EventHandler(value);
                EventHandler eTemp1, eTemp2;
                do
                {
                    eTemp1 = qualificationInfoChanged;
                    eTemp2 = (EventHandler)Delegate.Remove(eTemp1, eh);
                }
                while (Interlocked.CompareExchange(ref qualificationInfoChanged, eTemp2, eTemp1) != eTemp1);
            }
        }

        /// <summary>
        /// 订阅流程中绑定的附件文件索引条目对象
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
        {
            set
            {
                _eqBidFileIndexItem = value;
            }
            get
            {
                return _eqBidFileIndexItem;
            }
        }
        /// <summary>
        /// 获取企业资质主控件
        /// </summary>
        public System.Windows.Forms.Form MainControl
        {
            get
            {
                return this;
            }
        }
        #endregion
        /// <summary>
        /// 删除证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void dele_Click(object sender, EventArgs e)
        {
            // Without a selection nothing happens. The dele button is hidden in the designer, so
            // this runs only if it is made visible.
            if (objectListView1.SelectedItem == null) 
                return;
            //询问删除确认
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {

                objectListView1.Focus();//让滚动条消失

                return;
            }
            var vt = objectListView1.SelectedItem.RowObject as Qualification;

            // Attachment files are deleted one by one; each failure is logged and skipped so the
            // record is still removed.
            foreach (var item in vt.ScanCertificateList)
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
            // The record is removed from the shared list and its row from the list view, then the
            // full remaining list is written to the XML file.
            OperationData.QuaKJYFList_SJ.Remove(vt);

            objectListView1.Items.Remove(objectListView1.SelectedItem);



            //重新保存
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaKJYFList_SJ, "Qualifications", Path.Combine(OperationData.workPath, "QualificationKJYF_SJ.xml"));

            //设置当前企业资质状态为改变
            OperationData.isChange = true;

            // With isChange set, Upstatus marks the index item as combined and switches to the
            // empty panel if this was the last record.
            this.Upstatus();
        }

        /// <summary>
        /// 生成word
        /// </summary>

        public void BuildWordDoc()
        {
           
            string strError = string.Empty;
            // A licence failure only shows a message, then document creation continues. Invoke
            // marshals the message onto the UI thread, so this method can be called from another
            // thread.
            if (!AsposeHelper.AuthorizationLicense())
            {
                //弹出授权失败提示窗口
                this.Invoke(new MethodInvoker(delegate() { FrmMessage.ShowModal("授权省级科学技术奖项License失败！"); }));
            }
            var docServer = AsposeHelper.CreateDocument(out strError);
            // CreateDocument signals success through strError being exactly "OK"; any other value
            // throws.
            if (strError != "OK")
            {
                throw new Exception("创建省级科学技术奖项文档失败！");
            }
            try
            {
                var build = new Aspose.Words.DocumentBuilder(docServer);

                // A null or empty list still saves a document, with no title or table, so the
                // .docx file exists in every successful call.
                if (OperationData.QuaKJYFList_SJ == null || OperationData.QuaKJYFList_SJ.Count == 0)
                {
                    docServer.Save(Path.Combine(OperationData.workPath, "QualificationKJYF_SJ.docx"));

                    return;
                }

                //标题 
                AsposeHelper.InsertTextToDoc(docServer, build, "StyleLevel1", (string)this.EQBidFileIndexItem.Name);

                //列表数据              

                List<UCellStyle> tcl = new List<UCellStyle>();//标题单元格属性列表
                List<string> wztcl = new List<string>() { "证书名称", "获奖企业", "证书编号", "发证单位", "奖励年度", "获奖等级" };
                int[] wztclwidth = new int[] { 80, 80, 110, 80, 60, 60 };

                List<UCellStyle> cl = new List<UCellStyle>();//列属性列表
                List<List<string>> wzcl = new List<List<string>>();//内容二级列表，对应每一列的内容列表

                for (int i = 0; i < 6; i++)
                {
                    UCellStyle uccl = new UCellStyle();
                    uccl.CellWidth = wztclwidth[i];
                    // The header cells use a centred title style and the body cells a left-aligned
                    // text style, with matching widths.
                    uccl.CellStyle = "StyletTitleCenter";
                    tcl.Add(uccl);

                }
                for (int i = 0; i < 6; i++)
                {
                    UCellStyle uccl = new UCellStyle();
                    uccl.CellWidth = wztclwidth[i];
                    uccl.CellStyle = "styleCellTextLeft";
                    cl.Add(uccl);
                }
                foreach (Qualification item in OperationData.QuaKJYFList_SJ)
                {
                    Qualification fl = item as Qualification;

                    List<string> col = new List<string>();

                    col.Add(fl.CertificateName);
                    col.Add(fl.CompanyName);
                    col.Add(fl.CertificateNumber);
                    col.Add(fl.IssueAuthority);
                    // Only the year of the issue date is written, e.g. 2019-05-10 becomes "2019年".
                    col.Add(fl.IssueDateOfDateTime.Year + "年");
                    col.Add(fl.AwardLevel);
                    wzcl.Add(col);
                }

                AsposeHelper.InsertTableToDoc(docServer, build, tcl, cl, wztcl, wzcl);

                //标题
                Dictionary<string, List<string>> doclist = new Dictionary<string, List<string>>();//一级是标题，二级是图片list

                //从原始列表中取出每条，说明和图片
                foreach (Qualification item in OperationData.QuaKJYFList_SJ)
                {
                    Qualification fl = item as Qualification;
                    // The key combines the certificate name and Id, so two certificates with the
                    // same name stay separate. Dictionary.Add throws if a key repeats.
                    string st = fl.CertificateName + "-" + fl.Id;

                    List<string> ls = new List<string>();
                    foreach (AttachmentFileWithSign stem in fl.ScanCertificateList)
                    {
                        // Each entry joins the stored file path and the display file name with
                        // "*".
                        ls.Add(stem.DownloadUrl + "*" + stem.FileName);
                    }
                    doclist.Add(st, ls);
                }

                AsposeHelper.AppendDocOrPicture(docServer, build, doclist, true, "StyleLevel2", true, 1);


                docServer.Save(Path.Combine(OperationData.workPath, "QualificationKJYF_SJ.docx"));
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                // The error is logged and rethrown, so the caller sees that the document was not
                // produced.
                throw ex;
            }
        }


        #region 刷新

        /// <summary>
        /// 图片状态发生改变，改变图片备案状态
        /// </summary>
        private void Upstatus()
        {
           
            // isChange is a one-shot flag: it can only set IsCombine to true, never back to false,
            // and it is cleared on every call.
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;

            OperationData.isChange = false;

            // The file name is empty when the list is null or empty, otherwise the fixed XML file
            // name; FileId mirrors it.
            if (OperationData.QuaKJYFList_SJ == null)
                EQBidFileIndexItem.FileName = (CData)"";
            else
                EQBidFileIndexItem.FileName = (CData)((OperationData.QuaKJYFList_SJ.Count == 0) ? "" : "QualificationKJYF_SJ.xml");

            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;

            // An empty file name brings the "no data" placeholder to the front; otherwise the card
            // panel is shown.
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();//使防止toolstrip布满窗体出现空白

            //触发事件
            if (qualificationInfoChanged != null)
                qualificationInfoChanged(null, null);
        }
        #endregion
        #region  添加

        private void Add_Click(object sender, EventArgs e)
        {
            // The category file is found under the system configuration's work path, not under
            // OperationData.workPath.
            string aa = Path.Combine(BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");

             // The chapter type key selects the upload file type that is passed to the add dialog.
             string xmlPath=OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_KJYF_SJ",aa);
             refrm = new FrmAddQualification("QualificationKJYF_SJ", xmlPath);

            // The handler runs while the dialog is still modal, so the new record is saved before
            // ShowDialog returns.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }
        public void refrm_EventGetQualification(WELRITEC.QualificationModels.StructBaseModel.Qualification Qualification)
        {
            try
            {

                if (OperationData.QuaKJYFList_SJ == null)
                    OperationData.QuaKJYFList_SJ = new List<WELRITEC.QualificationModels.StructBaseModel.Qualification>();

                // A fresh Id always replaces the one from the dialog, so the duplicate branch
                // below is reached only on a GUID collision. In both branches the record is then
                // loaded as a card.
                Qualification.Id = Guid.NewGuid().ToString("N");


                var v = OperationData.QuaKJYFList_SJ.Find(qua =>
                    {
                        if (qua.Id == Qualification.Id)
                            return true;
                        else
                            return false;
                    });

                if (v == null)
                {                  
                    // The "files" folder under the work path is created when it does not exist
                    // yet.
                    var aa = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(aa))
                        Directory.CreateDirectory(aa);

                    //将附件copy到工作路径
                    foreach (AttachmentFileWithSign item in Qualification.ScanCertificateList)
                    {

                        //原路径
                        var vName = item.DownloadUrl;           
                        //获取扩展名
                        var vXe = Path.GetExtension(item.DownloadUrl);
                     
                        //更改路径
                        item.DownloadUrl = Path.Combine(aa, (Guid.NewGuid().ToString("N") + vXe));

                        // If a copy fails, the catch shows an error and the record is not added or
                        // saved, but files already copied for earlier attachments stay in the
                        // folder.
                        File.Copy(vName, item.DownloadUrl);
                    }

                    OperationData.QuaKJYFList_SJ.Add(Qualification);

                    //重新保存
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaKJYFList_SJ, "Qualifications", Path.Combine(OperationData.workPath, "QualificationKJYF_SJ.xml"));

                    //设置当前企业资质状态为改变
                    OperationData.isChange = true;

                    this.Upstatus();//设置图片备案信息状态
                }
                else
                {
                    MessageBox.Show("GUID 重复~！");
                }



                //加载数据
                LoadIni(new List<Qualification>() { Qualification }, false);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // Runs on success and on failure, so the dialog is always disposed after one
                // result is handled.
                refrm.Dispose();

                this.FLP.Focus();//让滚动条消失
            }

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Removes the static subscription added in the constructor.
            if (disposing)
                View.QualificationView.QualificationCard2.UpStatus -= Upstatus;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panelEmp, FLPpanel and objectListView1 share QuaProvePanel, and
        /// Upstatus decides which of the first two is in front. panelEmp has no anchors and stays
        /// at its design position, while FLPpanel fills the area below the toolbar.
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
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.Top;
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
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.quaNamelb.Size = new System.Drawing.Size(184, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // QuaKJYF_SJFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 604);
            this.Controls.Add(this.QuaProvePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuaKJYF_SJFrm";
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.FLPpanel.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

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
        /// <summary>
        /// Stays null unless components are added, which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
