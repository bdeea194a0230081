/*
 * Shows the ranking entries held in OperationData.QuaHYPMList as cards in the FLP flow panel, and
 * keeps that shared list, its XML file and the bid file index item in step. Init must run first:
 * it stores the index item, work path, user and password in the static OperationData fields, loads
 * the list and calls Upstatus. Adding and deleting rewrite QualificationHYPM.xml in the work path.
 * Adding, deleting, referencing and the static QuaHYPMCard.UpStatus event all end in Upstatus,
 * which sets the item's file name and combine flag, switches between the placeholder and the
 * cards, and raises QualificationInfoChangeEvent. BuildWordDoc turns the same list into
 * QualificationHYPM.docx.
 */
using Aspose.Words;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct.View
{
    public partial class QuaHYPMFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Wraps FLP. It is created once in the constructor and passed to OperationData.LoadQuaHYPM
        /// on every load.
        /// </summary>
        private QualificationView.QualificationLayout quaLayout = null;
        /// <summary>
        /// Backing delegate for QualificationInfoChangeEvent. It is raised at the end of each
        /// Upstatus with a null sender and null args.
        /// </summary>
        private event EventHandler qualificationInfoChanged;
        private BaseModel.BidFileIndexItem _eqBidFileIndexItem;
        /// <summary>
        /// Set by Add_Click. refrm_EventGetQualification disposes it in its finally block.
        /// </summary>
        private FrmAddQualification refrm;

        public QuaHYPMFrm()
        {
            InitializeComponent();
            // Removing before adding keeps this form subscribed to the static UpStatus event at
            // most once. Dispose in the designer file detaches it again.
            QuaHYPMCard.UpStatus -= new QuaHYPMCard.upDataDelegate(Upstatus);//组建事件
            QuaHYPMCard.UpStatus += new QuaHYPMCard.upDataDelegate(Upstatus);
            quaLayout = new QualificationLayout(FLP);
        }

        /// <summary>
        /// Loading errors are shown in a message box instead of being thrown, so callers such as
        /// Init and Refre_Click still go on to Upstatus afterwards.
        /// </summary>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            try
            {
                OperationData.LoadQuaHYPM(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sizes the summary strip by measuring name wrapped at the label's width. A measured
        /// height of 20 keeps the 25-pixel default; any other height h gives h + 4, so 40 gives 44.
        /// </summary>
        public void addRelevance(string name)
        {
            this.relelbl.Text = name;
            int img;
            using (Graphics g = CreateGraphics())
                img = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            this.pnlSignUpSummary.Height = img == 20 ? 25 : img + 4;
            this.pnlSignUpSummary.Visible = true;
        }

        /// <summary>
        /// Only hides the strip; relelbl keeps its text until the next addRelevance.
        /// </summary>
        public void delRelevance()
        {
            this.pnlSignUpSummary.Visible = false;
        }

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Points OperationData.loadPath at Qualifications\QualificationHYPM under the
                // application startup root before the reference dialog opens.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\" + "QualificationHYPM");
                var comefrom = new QuaHYPMRefrenceFrm(OperationData.workPath);
                comefrom.ShowDialog();
                // Only a Yes result loads the entries the dialog left in OperationData.QuaHYPMref,
                // with isRefrence false, and refreshes the status. Any other result just disposes
                // the dialog.
                if (comefrom.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaHYPMref,false);
                    Upstatus();
                }
                comefrom.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Must run before the other members, because it fills the static OperationData fields they
        /// all read. An empty work path is reported, but loading still goes on.
        /// </summary>
        public void Init(BaseModel.BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;
            this.quaNamelb.Text = "     " + (String)eqBidFileIndexItem.Name ;
            this.Text = this.quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            LoadIni(OperationData.QuaHYPMList, true);
            // Starting isChange from IsCombine means the Upstatus below keeps IsCombine true if it
            // already was; nothing here ever clears it.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
        }

        /// <summary>
        /// 刷新合并程序状态
        /// </summary>
        private void Upstatus()
        {
            // isChange is a one-shot flag: it can only set IsCombine to true, and it is then
            // cleared so later calls don't repeat that.
            if (OperationData.isChange) EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // A null or empty list gives an empty FileName, and FileId copies it. Three entries
            // give both the value QualificationHYPM.xml. An empty name brings the placeholder
            // panel to the front.
            if(OperationData.QuaHYPMList==null)
                EQBidFileIndexItem.FileName = (CData)"";
            else EQBidFileIndexItem.FileName = (CData)(OperationData.QuaHYPMList.Count > 0 ? "QualificationHYPM.xml" : "");
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else FLPpanel.BringToFront();
            if (qualificationInfoChanged != null)
                qualificationInfoChanged(null, null);
        }

        /// <summary>
        /// The custom accessors forward to the private qualificationInfoChanged, so only this class can raise the event.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add
            {
                qualificationInfoChanged += value;
            }
            remove
            {
                qualificationInfoChanged -= value;
            }
        }

        public BaseModel.BidFileIndexItem EQBidFileIndexItem
        {
            get
            {
                return _eqBidFileIndexItem;
            }
            set
            {
                _eqBidFileIndexItem = value;
            }
        }

        public System.Windows.Forms.Form MainControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Does nothing without a selection. Choosing Cancel returns focus to the list.
        /// </summary>
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null)
                return;
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }
            // The row index is read before removal so the previous row can be selected afterwards.
            // Deleting row 0 leaves no row selected.
            int index = objectListView1.SelectedItem.Index;

            var qua = objectListView1.SelectedItem.RowObject as Qualification;

            // Each attachment is deleted in its own try block, so a failing file is only logged
            // and the rest are still removed.
            foreach (AttachmentFileWithSign afw in qua.ScanCertificateList)
            {
                try
                {
                    System.IO.File.Delete(afw.DownloadUrl);
                }
                catch (Exception ex)
                {
                    Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                }
            }

            OperationData.QuaHYPMList.Remove(qua);
            objectListView1.Items.Remove(objectListView1.SelectedItem);
            // The whole remaining list is rewritten to QualificationHYPM.xml with the root
            // Qualifications, so the file matches the list after each delete.
            XmlSerializerHelper.SerializerToFile(OperationData.QuaHYPMList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationHYPM.xml"));
            
            OperationData.isChange = true;
            Upstatus();
            if (index != 0)
                objectListView1.SelectedIndex = index - 1;
            objectListView1.Focus();
        }

        /// <summary>
        /// 制作行业排名文档
        /// </summary>
        public void BuildWordDoc()
        {
            string msg;
            // A failed license check only shows a message, marshalled to the UI thread with
            // Invoke, and building continues.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.ShowModal("授权行业排名License失败！");
                })); 
            }
            // Any message other than OK from CreateDocument aborts with an exception.
            var doc=AsposeHelper.CreateDocument(out msg);
            if (msg!="OK"){               
                throw new Exception("创建行业排名文档失败！");
            }
            
            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);
                // With no entries an empty document is still saved, so QualificationHYPM.docx
                // exists either way.
                if (OperationData.QuaHYPMList == null || OperationData.QuaHYPMList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationHYPM.docx"));
                    return;
                }
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", (string)EQBidFileIndexItem.Name);
                List<UCellStyle> nl = new List<UCellStyle>();
                // Builds four columns. Header cells use StyletTitleCenter and body cells use
                // styleCellTextLeft; both take widths 120, 80, 110 and 80 by index from CellWidth.
                List<string> tableheads = new List<string> { "排名标题", "企业名称", "排名来源", "排名年份" };
                int[] CellWidth = { 120, 80, 110, 80 };
                #region 文档样式
                List<UCellStyle> sltlist = new List<UCellStyle>();
                List<List<string>> sltvalueslist = new List<List<string>>();
                //表头样式
                for (int i = 0; i < tableheads.Count; i++)
                {
                    UCellStyle u = new UCellStyle();
                    u.CellWidth = CellWidth[i];
                    u.CellStyle = "StyletTitleCenter";
                    nl.Add(u);
                }
                //表格内容样式
                for (int i = 0; i < tableheads.Count; i++)
                {
                    UCellStyle u = new UCellStyle();
                    u.CellWidth = CellWidth[i];
                    u.CellStyle = "styleCellTextLeft";
                    sltlist.Add(u);
                }
                #endregion
                #region 文档写入
                //文档数据
                foreach (Qualification item in OperationData.QuaHYPMList)
                {
                    Qualification zx = item;
                    List<string> slt = new List<string>();
                    //文档数据添加
                    slt.Add(zx.CertificateName);
                    slt.Add(zx.CompanyName);
                    slt.Add(zx.IssueAuthority);
                    // Only the year of the issue date is written, so a 2019 issue date becomes
                    // 2019年.
                    slt.Add(zx.IssueDateOfDateTime.Year + "年");
                    sltvalueslist.Add(slt);
                }
                AsposeHelper.InsertTableToDoc(doc, builder, nl, sltlist, tableheads, sltvalueslist);

                Dictionary<string, List<string>> pathArr = new Dictionary<string, List<string>>();
                foreach (Qualification item in OperationData.QuaHYPMList)
                {
                    Qualification zx = item;
                    // Each entry's attachments are keyed by name-Id. Dictionary.Add throws on a
                    // repeated key, which is caught below, logged and rethrown.
                    string gudi = zx.CertificateName +"-"+ zx.Id;
                    List<string> pathList = new List<string>();
                    foreach (AttachmentFileWithSign s in zx.ScanCertificateList)
                    {
                        // Each attachment becomes its stored path and FileName joined by an
                        // asterisk.
                        pathList.Add(s.DownloadUrl + "*" + s.FileName);
                    }
                    pathArr.Add(gudi, pathList);
                }
                AsposeHelper.AppendDocOrPicture(doc, builder, pathArr, true, "StyleLevel2", true, 1);

                #endregion
                doc.Save(Path.Combine(OperationData.workPath, "QualificationHYPM.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // Looks up the upload file type for chapter EQ_Qualification_HYPM in
            // BidFileCategory.xml under the configured work path and passes it to the add dialog.
            string bidFileCategoryPath = Path.Combine(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
            string type = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_HYPM", bidFileCategoryPath);
            refrm = new FrmAddQualification("QualificationHYPM", type);
            // The handler saves the returned entry. The dialog is disposed again after ShowDialog
            // returns.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }

        public void refrm_EventGetQualification(Qualification Qualification)
        {

            try
            {
                if (OperationData.QuaHYPMList == null)
                    OperationData.QuaHYPMList = new List<Qualification>();

                 // Overwrites any Id from the dialog with a fresh 32-digit hex GUID in N format.
                 // The Find below therefore returns null unless that GUID is already in the list.
                 Qualification.Id = Guid.NewGuid().ToString("N");//排名GUID
                Qualification qua = OperationData.QuaHYPMList.Find(q => (q.Id == Qualification.Id));
                if (qua == null)
                {
                    // Copies attachments into the files folder under the work path with new GUID
                    // names, keeping each extension, and repoints DownloadUrl at the copy;
                    // scan.pdf becomes files\<new guid>.pdf. If File.Copy throws, earlier copies
                    // stay on disk and the entry is not added.
                    string pathdir = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(pathdir))
                        Directory.CreateDirectory(pathdir);

                    foreach (AttachmentFileWithSign afw in Qualification.ScanCertificateList)
                    {
                        string temppath = afw.DownloadUrl;
                        string extion = System.IO.Path.GetExtension(afw.DownloadUrl);
                        afw.DownloadUrl = pathdir + "\\" + Guid.NewGuid().ToString("N") + extion;
                        System.IO.File.Copy(temppath, afw.DownloadUrl);
                    }
                    OperationData.QuaHYPMList.Add(Qualification);

                    XmlSerializerHelper.SerializerToFile(OperationData.QuaHYPMList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationHYPM.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");

                // Only the new entry is passed to LoadIni, with isRefrence false. This also runs
                // in the repeated-GUID branch.
                List<Qualification> vc = new List<Qualification>();
                vc.Add(Qualification);
                LoadIni(vc, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The dialog is disposed here, after its event has been handled; Add_Click also
                // disposes it after ShowDialog returns.
                refrm.Dispose();
                FLP.Focus();
            }
        }
    }
}
