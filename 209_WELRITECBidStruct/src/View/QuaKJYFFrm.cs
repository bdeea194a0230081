/*
 * Shows and edits one list of Qualification records, kept in the static fields of OperationData,
 * and writes that list to an XML file and a Word document. Init stores the work path and
 * credentials in OperationData, loads the saved list into the card layout, and then calls
 * Upstatus. Add, Reference and Delete each change OperationData.QuaKJYFList and then call
 * Upstatus. Upstatus sets the index item's file name, shows either the empty-state panel or the
 * card panel, and raises QualificationInfoChangeEvent. BuildWordDoc is the separate export step:
 * it writes a docx file, with a table and the scanned attachments, into the same work path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using Comm.Library.XML;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Aspose.Words;
using WELRITEC.BidLibrary.View.QualificationView;
using System.Threading;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// 企业资质：科技奖励
    /// </summary>
    public partial class QuaKJYFFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Lays out the qualification cards inside the FLP flow panel. The constructor creates it,
        /// and LoadIni passes it to OperationData.
        /// </summary>
        private QualificationLayout quaLayout;
        #region 自定义委托，事件
        /// <summary>
        /// Backing delegate for QualificationInfoChangeEvent. Upstatus invokes it directly, with a
        /// null sender and null arguments.
        /// </summary>
        private EventHandler QualificationInfoChangeHandler;//添加事件处理
        public event EventHandler QualificationInfoChangeEvent
        {
            add
            {
                // Lock-free add: it combines the new handler with the snapshot it read, and
                // retries until CompareExchange finds the field still equal to that snapshot. This
                // way, a subscription made at the same moment on another thread is not lost.
                EventHandler handler2;
                EventHandler handler = QualificationInfoChangeHandler;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref QualificationInfoChangeHandler, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                // Same retry loop as add, but it uses Delegate.Remove. Removing a handler that was
                // never added leaves the delegate unchanged.
                EventHandler handler2;
                EventHandler handler = QualificationInfoChangeHandler;
                do
                {
                    handler2 = handler;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange<EventHandler>(ref QualificationInfoChangeHandler, handler3, handler2);
                }
                while (handler != handler2);
            }
        }
        #endregion
        private BidFileIndexItem _eqBidFileIndexItem = null;
        //构造函数
        public QuaKJYFFrm()
        {
            InitializeComponent();
            //事件
            QuaKJYFCard.UpStatus -= Upstatus;
            // UpStatus is a static event on the card type, so it outlives this form. Removing the
            // handler before adding it keeps one form from subscribing twice. Dispose in the
            // designer part removes it again.
            QuaKJYFCard.UpStatus += Upstatus;
            quaLayout = new QualificationLayout(FLP);
            return;
        }
        //加载
        public void LoadIni(List<Qualification> viewList,bool isRefrence)
        {
            try
            {
                // isRefrence is true when loading the saved list in Init, and false for referenced
                // or newly added items. LoadQuaKJYF decides what that flag changes.
                OperationData.LoadQuaKJYF(quaLayout, viewList,isRefrence);
            }
            catch (Exception exc)
            {
                MessageBox.Show("加载数据发生错误！  " + exc.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        //添加/删除案例关联标签
        public void addRelevance(string name)
        {
            // Sizes the banner to fit the text. MeasureString wraps the text at the label's width,
            // so more lines give a greater height.
            relelbl.Text = name;
            Size nameSize;
            using (var g = this.CreateGraphics())
                nameSize = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize();
            // A measured height of exactly 20 maps to a 25-pixel banner. Any other height gets 4
            // pixels of padding: for example, 40 gives 44.
            pnlSignUpSummary.Height = nameSize.Height == 20 ? 25 : nameSize.Height + 4;
            pnlSignUpSummary.Visible = true;
        }
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }
        //引用按钮
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the source folder under the application's startup root, which the reference
                // dialog reads from.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationKJYF");              
                QuaKJYFRefrenceFrm from = new QuaKJYFRefrenceFrm(OperationData.workPath);
                from.ShowDialog();
                if (from.DialogResult == DialogResult.Yes)
                {
                    // Only a Yes result loads the referenced records from
                    // OperationData.QuaKJYFref. Any other result leaves the list unchanged.
                    LoadIni(OperationData.QuaKJYFref,false);
                    Upstatus();
                }
                from.Dispose();
                this.FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
        //初始化
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // The index item must be stored before LoadIni and Upstatus run, because Upstatus
            // writes to EQBidFileIndexItem.
            this._eqBidFileIndexItem = eqBidFileIndexItem;
            this.quaNamelb.Text = "     " + (string)(eqBidFileIndexItem.Name);
            this.Text = quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            // An empty work path only shows an error; loading still goes ahead.
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            //加载数据
            LoadIni(OperationData.QuaKJYFList,true);
            // Seeds isChange from the item's current IsCombine flag. Upstatus then copies a true
            // value back, so an item already marked as combined stays marked.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
            return;
        }
        //当前索引项
        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }
        //主控件
        public System.Windows.Forms.Form MainControl
        {
            get { return this; }
        }
        //委托，创建文件名
        private void Upstatus()
        {
            //判断是否全新
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            // Clearing the flag here means each change marks IsCombine once. Later calls without a
            // new change leave IsCombine as it is.
            OperationData.isChange = false;
            // The file name is empty when the list is null or has no items, and names the XML file
            // otherwise. An empty name brings the empty-state panel to the front.
            if (OperationData.QuaKJYFList == null)
                EQBidFileIndexItem.FileName = (CData)"";
            else
                EQBidFileIndexItem.FileName = (CData)(OperationData.QuaKJYFList.Count == 0 ? "" : "QualificationKJYF.xml");
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;//有但无用
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                this.panelEmp.BringToFront();
            else
                this.FLPpanel.BringToFront();
            //通知父类
            if (QualificationInfoChangeHandler != null)
                QualificationInfoChangeHandler(null, null);
            return;
        }
        //删除按钮
        private void dele_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a row is selected in the list view.
            if (this.objectListView1.SelectedItem == null) return;
            //提示
            if (MessageBox.Show("确定要删除当前选择数据？",
                "删除提示！", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
            {
                this.objectListView1.Focus();
                return;
            }
            Qualification directorCard = this.objectListView1.SelectedItem.RowObject as Qualification;
            // Deletes each scanned attachment's local copy. A failed delete is only logged, so the
            // record is still removed.
            foreach (var file in directorCard.ScanCertificateList)
            {
                try
                {
                    File.Delete(file.DownloadUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                }
            }
            OperationData.QuaKJYFList.Remove(directorCard);
            this.objectListView1.Items.Remove(this.objectListView1.SelectedItem);//删除ui
            // Rewrites the whole XML file from the remaining list under a Qualifications root, so
            // the file on disk matches memory.
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaKJYFList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationKJYF.xml"));
            OperationData.isChange = true;
            Upstatus();//状态发生改变
            return;
        }
        //接口中的生成Word方法
        public void BuildWordDoc()
        {
            // The Aspose license check only shows a message on failure, and document creation goes
            // ahead. The message is marshalled through Invoke, so this method can be called off
            // the UI thread.
            string errorMsg = string.Empty;
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() => {
                    FrmMessage.ShowModal("授权科学技术奖项License失败！");
                }));
            }
            Document doc = AsposeHelper.CreateDocument(out errorMsg);
            // CreateDocument reports success by setting errorMsg to the text OK. Any other value
            // stops the export with an exception.
            if (errorMsg != "OK")
            {
                throw new Exception("创建科学技术奖项文档失败！");
            }
            try
            {
                DocumentBuilder build = new DocumentBuilder(doc);
                // With no records, an empty docx is still saved under the expected name, and the
                // method returns.
                if (OperationData.QuaKJYFList == null || OperationData.QuaKJYFList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, @"QualificationKJYF.docx"));
                    return;
                }
                AsposeHelper.InsertTextToDoc(doc, build, "StyleLevel1", (string)(EQBidFileIndexItem.Name));
                //==========创建表格头==========
                List<UCellStyle> cellStyleNameList = new List<UCellStyle>();//表头
                // Table headers in column order. They match, position by position, the six values
                // added for each row below and the six widths.
                List<string> columNameList = new List<string> { "证书名称", "获奖企业", "证书编号", "发证单位", "奖励年度", "获奖等级" };
                //每一列的宽度
                int[] cellWidthArr = { 80, 80, 110, 80, 60, 60 };
                //每一列的显示样式
                List<UCellStyle> cellStyleList = new List<UCellStyle>();//数据
                //每一列的数据
                List<List<string>> rowStringList = new List<List<string>>();
                // Builds two parallel style lists from the same widths: centred title cells for
                // the header, and left-aligned text cells for the data rows.
                for (int i = 0; i < 6; i++)
                {
                    UCellStyle cellStyle2 = new UCellStyle();
                    cellStyle2.CellWidth = cellWidthArr[i];
                    cellStyle2.CellStyle = "StyletTitleCenter";
                    cellStyleNameList.Add(cellStyle2);
                }
                for (int i = 0; i < 6; i++)
                {
                    UCellStyle cellStyle2 = new UCellStyle();
                    cellStyle2.CellWidth = cellWidthArr[i];
                    cellStyle2.CellStyle = "styleCellTextLeft";
                    cellStyleList.Add(cellStyle2);
                }
                //==========创建表格==========
                foreach (Qualification qualification in OperationData.QuaKJYFList)
                {
                    Qualification kJYF = qualification as Qualification;
                    List<string> data1 = new List<string>();
                    data1.Add(kJYF.CertificateName);
                    data1.Add(kJYF.CompanyName);
                    data1.Add(kJYF.CertificateNumber);
                    data1.Add(kJYF.IssueAuthority);
                    // Only the year of the issue date is printed, followed by a suffix character.
                    data1.Add(kJYF.IssueDateOfDateTime.Year + "年");
                    data1.Add(kJYF.AwardLevel);
                    rowStringList.Add(data1);
                }
                AsposeHelper.InsertTableToDoc(doc, build, cellStyleNameList, cellStyleList, columNameList, rowStringList);
                //==========创建遍历==========
                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                foreach (Qualification qualification in OperationData.QuaKJYFList)
                {
                    Qualification kJYF = qualification as Qualification;
                    // Name plus Id forms the heading key for each record's attachments.
                    // Dictionary.Add throws if two records produce the same key.
                    string iCodeKey = kJYF.CertificateName + "-" + kJYF.Id;
                    List<string> iCodeValue = new List<string>();
                    foreach (var attachment in kJYF.ScanCertificateList)
                    {
                        // Each entry packs the local file path and the display file name,
                        // separated by an asterisk, for AppendDocOrPicture to use.
                        iCodeValue.Add(attachment.DownloadUrl + "*" + attachment.FileName);
                    }
                    dic.Add(iCodeKey, iCodeValue);
                }
                //==========创建遍历==========
                AsposeHelper.AppendDocOrPicture(doc, build, dic, true, "StyleLevel2", true, 1);
                doc.Save(Path.Combine(OperationData.workPath, @"QualificationKJYF.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
            return;
        }
        //添加按钮
        private void Add_Click(object sender, EventArgs e)
        {
            // Reads the allowed upload file types for this chapter type from BidFileCategory.xml
            // under the configured work path.
            string path1 = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), @"Qualifications\BidFileCategory.xml");
            string fileType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_KJYF", path1);
            refrm = new FrmAddQualification("QualificationKJYF", fileType);
            // The dialog reports a finished record through this event, and
            // refrm_EventGetQualification then saves it.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
            return;
        }
        FrmAddQualification refrm = null;
        //添加完成回调
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                if (OperationData.QuaKJYFList == null)
                    OperationData.QuaKJYFList = new List<Qualification>();
                // Every added record gets a new 32-character hex GUID, replacing any Id it came
                // with.
                Qualification.Id = System.Guid.NewGuid().ToString("N");
                if (OperationData.QuaKJYFList.Find(qua => qua.Id == Qualification.Id) == null)
                {
                    // Attachments are copied into the files folder under the work path, so the
                    // record no longer depends on where the user picked them from.
                    string workPath = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(workPath)) Directory.CreateDirectory(workPath);
                    foreach (var attachmentFile in Qualification.ScanCertificateList)
                    {
                        string temp = attachmentFile.DownloadUrl;
                        string tempExtension = Path.GetExtension(attachmentFile.DownloadUrl);//进行创建后缀不变
                        // The copy gets a fresh GUID name and keeps the original extension: a
                        // source ending in .jpg becomes a 32-hex-digit name ending in .jpg.
                        // DownloadUrl is updated to point at the copy.
                        attachmentFile.DownloadUrl = Path.Combine(workPath, Guid.NewGuid().ToString("N") + tempExtension);
                        File.Copy(temp, attachmentFile.DownloadUrl);
                    }
                    OperationData.QuaKJYFList.Add(Qualification);
                    // Saves the full list right after the add, in the same format the delete
                    // button uses.
                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaKJYFList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationKJYF.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");
                // Only the new record is passed in, with isRefrence set to false.
                LoadIni(new List<Qualification>() { Qualification }, false);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(exc.Message, exc);
                MessageBox.Show("添加数据出错！ " + exc.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                refrm.Dispose();
                // Returns keyboard focus to the card panel once the dialog has finished.
                this.FLP.Focus();
            }
            return;
        }
    }
}
