/*
 * Shows and edits the enterprise production-licence qualification list held in the static
 * OperationData.QuaSCXKList, rendering it as cards in the flow panel through a
 * QualificationLayout. Init stores the file index item and the work path, loads the list, then
 * calls Upstatus. Each confirmed delete, accepted reference or non-duplicate add also calls
 * Upstatus, which marks the index item as changed, sets its file name, swaps between the empty
 * panel and the card panel, and raises QualificationInfoChangeEvent. Add and delete rewrite the
 * whole list to QualificationSCXK.xml in the work path, while BuildWordDoc turns the same list
 * into QualificationSCXK.docx there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.Operation;
using Comm.Library;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.BaseModel;
using Aspose.Words;
using Comm.Library.AsposeHelper;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// 企业生产许可证
    /// </summary>
    public partial class QuaSCXKFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Lays qualification cards out in FLP; it is created once in the constructor and handed to
        /// OperationData.LoadQuaSCXK on every LoadIni.
        /// </summary>
        private  QualificationView.QualificationLayout  quaLayout;                       //布局类

        /// <summary>
        /// 标书信息变化事件
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        /// 标书文件索引值
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;

        #region 构造函数 & 初始化函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public QuaSCXKFrm()
        {
            InitializeComponent();
            // UpStatus is a static event, so the subscription keeps this form reachable until
            // Dispose in the designer part removes the handler; removing before adding keeps this
            // instance from being registered twice.
            QuaSCXKCard.UpStatus -= new QuaSCXKCard.upDataDelegate(Upstatus);
            QuaSCXKCard.UpStatus += new QuaSCXKCard.upDataDelegate(Upstatus);
            quaLayout = new QualificationLayout(FLP);
        }

        /// <summary>
        /// 默认加载布局类
        /// </summary>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            // A failure while loading is shown in a message box with the full exception text
            // instead of propagating, so callers such as Init still go on to Upstatus.
            try
            {
                OperationData.LoadQuaSCXK(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IQualificationUIController 成员

        public void addRelevance(string _content)
        {
            this.relelbl.Text = _content;
            int relCount;
            // The text is measured wrapped at the label's width, so the returned height grows with
            // the number of lines it needs.
            using (Graphics g = this.CreateGraphics())
                relCount = g.MeasureString(_content, relelbl.Font, relelbl.Width, System.Drawing.StringFormat.GenericDefault).ToSize().Height;
            // A measured height of 20 is treated as one line and gets the default 25-pixel bar;
            // any other height gets 4 pixels of margin, e.g. a two-line result of 40 gives a
            // 44-pixel bar.
            this.pnlSignUpSummary.Height = relCount == 20 ? 25 : relCount + 4;
            this.pnlSignUpSummary.Visible = true;
        }

        public void delRelevance()
        {
            // Only hides the bar; the label text stays until the next addRelevance.
            this.pnlSignUpSummary.Visible = false;
        }

        #endregion
        /// <summary>
        /// 引用数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // The static loadPath is pointed at Qualifications\QualificationSCXK under the
                // application startup root before the dialog is created, while the dialog itself
                // receives the bid's work path.
                OperationData.loadPath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationSCXK");

                QuaSCXKRefrenceFrm frm = new QuaSCXKRefrenceFrm(OperationData.workPath);
                frm.ShowDialog();

                // Only a Yes result loads OperationData.QuaSCXKref into the layout and refreshes
                // the index state; any other result just closes the dialog.
                if (frm.DialogResult == DialogResult.Yes)
                {

                    LoadIni(OperationData.QuaSCXKref, false);
                    Upstatus();
                }
                // Dispose and the focus change are reached only when no exception occurs; a
                // failure goes to the catch, which logs it and shows the message.
                frm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 外部方法
        /// <summary>
        /// 外部调用初始化方法
        /// </summary>
        /// <param name="eqBidFileIndexItem">文件索引值</param>
        /// <param name="workPath">文件工作目录</param>
        /// <param name="userId">操作员工号</param>
        /// <param name="passWord">操作员密码</param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // The item's Name becomes both the header label, after five leading spaces, and the
            // form's Text.
            _eqBidFileIndexItem = eqBidFileIndexItem;
            this.quaNamelb.Text = "     " + eqBidFileIndexItem.Name;
            this.Text = this.quaNamelb.Text;

            // These fields are static on OperationData, so they are shared with every other user
            // of it and a later Init overwrites them.
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;

            // An empty path is reported, but loading still continues.
            if (string.IsNullOrEmpty(OperationData.workPath)) MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);


            // The stored list is loaded with isRefrence true, whereas the reference and add paths
            // pass false.
            LoadIni(OperationData.QuaSCXKList, true);
            // isChange is seeded from the item's IsCombine after loading, so Upstatus keeps
            // IsCombine true when it already was and then clears isChange.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();

        }

        /// <summary>
        /// 更新状态
        /// </summary>
        private void Upstatus()
        {
            // isChange only ever sets IsCombine to true, never back to false, and is reset so the
            // next call leaves IsCombine alone unless another edit sets it again.
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;

            // A null or empty list leaves FileName empty; one or more entries name the XML file
            // that add and delete write.
            if (OperationData.QuaSCXKList == null)
                EQBidFileIndexItem.FileName = "";
            else
                EQBidFileIndexItem.FileName = OperationData.QuaSCXKList.Count == 0 ? "" : "QualificationSCXK.xml";

            // FileId always mirrors FileName, so both are empty together.
            EQBidFileIndexItem.FileId = EQBidFileIndexItem.FileName;

            // The empty-data panel is shown when no file is named, otherwise the card panel.
            if (String.IsNullOrEmpty(EQBidFileIndexItem.FileName))
                this.panelEmp.BringToFront();
            else
                this.FLPpanel.BringToFront();

            // Listeners get a null sender and null arguments, so they must read state from
            // EQBidFileIndexItem rather than from the event.
            if (QualificationInfoChangeEvent != null)
                QualificationInfoChangeEvent(null, null);
        }

        /// <summary>
        /// 文件菜单索引
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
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

        /// <summary>
        /// 图形方法
        /// </summary>
        public Form MainControl
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region 7777777操作事件777777

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dele_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selected row; the delete button also starts hidden, as
            // Visible is false in InitializeComponent.
            if (objectListView1.SelectedItem == null)
                return;
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }
            else
            {
                // The row index is kept before removal so the previous row can be selected
                // afterward.
                int index = objectListView1.SelectedItem.Index;
                Qualification Qu = objectListView1.SelectedItem.RowObject as Qualification;

                // Each scanned attachment file is deleted from disk first; a failure is logged and
                // skipped, so one missing or locked file does not stop the record's removal.
                foreach (AttachmentFileWithSign attachment in Qu.ScanCertificateList)
                {
                    try
                    {
                        File.Delete(attachment.DownloadUrl);
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                    }
                }

                // The record is removed from both the shared list and the list view, then the
                // whole remaining list is written back to QualificationSCXK.xml under a
                // Qualifications root element.
                OperationData.QuaSCXKList.Remove(Qu);
                objectListView1.Items.Remove(objectListView1.SelectedItem);

                #region ugly code on serializer whole list

                XmlSerializerHelper.SerializerToFile<List<Qualification>>(
                          OperationData.QuaSCXKList,
                          "Qualifications",
                          Path.Combine(OperationData.workPath, "QualificationSCXK.xml"));

                #endregion
                OperationData.isChange = true;
                Upstatus();
                // After deleting row 3, row 2 is selected; deleting row 0 sets no selection.
                if (index != 0)
                    objectListView1.SelectedIndex = index - 1;
                objectListView1.Focus();
            }
        }
        public void BuildWordDoc()
        {
            string outInfo = string.Empty;
            //授权LICENSE
            if (!AsposeHelper.AuthorizationLicense())
            {
                // The licence failure message is marshalled to the form's UI thread through
                // Invoke, and the build then continues regardless.
                this.Invoke(new MethodInvoker(delegate()
                {
                    FrmMessage.ShowModal("授权生产许可证License失败！");
                }));
            }
            //创建doc对象
            Document doc = AsposeHelper.CreateDocument(out outInfo);
            // Creation reports success only through the text OK in outInfo; any other value aborts
            // with an exception before anything is written.
            if (outInfo != "OK")
            {
                throw new Exception("创建生产许可证文档失败！");
            }
            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);
                // With no entries an empty document is still saved, so the .docx exists either
                // way.
                if (OperationData.QuaSCXKList == null || OperationData.QuaSCXKList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationSCXK.docx"));
                    return;
                }
                //添加标题:生产许可证
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", this.EQBidFileIndexItem.Name);
                //构造标签样式
                List<UCellStyle> ls_titleStyle = new List<UCellStyle>();
                List<string> ls_lableList = new List<string>() { "证书名称", @"企业名称", "证书编号", "发证单位", "发证日期", "有效期至" };
                // One width per label in the same order; the header and body style lists built
                // below differ only in cell style.
                int[] labelWidth = { 90, 90, 100, 70, 70, 70 };
                for (int i = 0; i < ls_lableList.Count; i++)
                {
                    ls_titleStyle.Add(new Comm.Library.AsposeHelper.UCellStyle() { CellWidth = labelWidth[i], CellStyle = "StyletTitleCenter" });
                }
                List<UCellStyle> ls_subtitleStyle = new List<UCellStyle>();
                for (int i = 0; i < ls_lableList.Count; i++)
                {
                    ls_subtitleStyle.Add(new Comm.Library.AsposeHelper.UCellStyle() { CellWidth = labelWidth[i], CellStyle = "styleCellTextLeft" });
                }
                List<List<string>> ls_cellContents = new List<List<string>>();
                foreach (Qualification qua in OperationData.QuaSCXKList)
                {
                    Qualification q = qua;
                    List<string> contentItems = new List<string>();
                    contentItems.Add(q.CertificateName);
                    contentItems.Add(q.CompanyName);
                    contentItems.Add(q.CertificateNumber);
                    contentItems.Add(q.IssueAuthority);
                    contentItems.Add(q.IssueDateOfDateTime.ToShortDateString());
                    // Perpetual certificates show 长期 instead of a validity date; dates use the
                    // current culture's short date format.
                    contentItems.Add(q.IsPerpetual ? "长期" : q.PeriodValidityOfDateTime.ToShortDateString());
                    ls_cellContents.Add(contentItems);
                }
                //添加表格
                AsposeHelper.InsertTableToDoc(doc, builder, ls_titleStyle, ls_subtitleStyle, ls_lableList, ls_cellContents);
                //创建引用文件关系对象
                Dictionary<string, List<string>> ls_AttachMent = new Dictionary<string, List<string>>();
                foreach (Qualification qua in OperationData.QuaSCXKList)
                {
                    Qualification q = qua;
                    // Attachment groups are keyed by certificate name plus Id; Dictionary.Add
                    // throws if two entries produce the same key, which ends the build through the
                    // catch below.
                    string name = q.CertificateName + "-" + q.Id;
                    List<string> filePaths = new List<string>();
                    foreach (AttachmentFileWithSign attach in q.ScanCertificateList)
                    {
                        // Each entry packs the stored path and the display file name into one
                        // string, separated by an asterisk.
                        filePaths.Add(attach.DownloadUrl + "*" + attach.FileName);
                    }
                    ls_AttachMent.Add(name, filePaths);
                }
                //将文件集里的数据添加到doc里
                AsposeHelper.AppendDocOrPicture(doc, builder, ls_AttachMent, true, "StyleLevel2", true, 1);
                doc.Save(Path.Combine(OperationData.workPath, "QualificationSCXK.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // Failures are logged and rethrown, so callers of BuildWordDoc must handle them.
                throw ex;
            }
        }
        #endregion
        private void Add_Click(object sender, EventArgs e)
        {
            // The allowed upload file types come from BidFileCategory.xml under the configured
            // system work path, looked up by the chapter type EQ_Qualification_SCXK.
            string BidFileCategorypath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");         //BidFileCategory.xml配置
            string filterString = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_SCXK", BidFileCategorypath);

            refrm = new FrmAddQualification("QualificationSCXK", filterString);      //打开添加页面
            // The new record comes back only through EventReturnQualification, handled by
            // refrm_EventGetQualification, which also disposes refrm in its finally block.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }
        private FrmAddQualification refrm;                                          //操作页面
        /// <summary>
        /// 添加GUID并显示在工作区
        /// </summary>
        /// <param name="Qualification">实体</param>
        public void refrm_EventGetQualification(Qualification Qualification)   //获取数据
        {
            try
            {
                if (OperationData.QuaSCXKList == null)
                    OperationData.QuaSCXKList = new List<Qualification>();
                // The incoming Id is always replaced with a fresh 32-digit hex GUID (format N, no
                // hyphens) before the duplicate check.
                Qualification.Id = Guid.NewGuid().ToString("N");

                // Because the Id was just generated, a match means a GUID collision; that case
                // shows a message and skips the copy and save.
                Qualification qua = OperationData.QuaSCXKList.Find(qu => { if (qu.Id == Qualification.Id) return true; return false; });
                if (qua == null)
                {
                    string tempFilesPath = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(tempFilesPath))
                        Directory.CreateDirectory(tempFilesPath);

                    // Every attachment is copied into the files folder under a new GUID name that
                    // keeps the original extension, and its DownloadUrl is rewritten to the copy,
                    // e.g. a.pdf becomes files\ plus 32 hex digits plus .pdf. If a copy fails,
                    // earlier copies stay and the record is not added.
                    foreach (AttachmentFileWithSign attachment in Qualification.ScanCertificateList)
                    {
                        string fileOldUrl = attachment.DownloadUrl;
                        string extension = Path.GetExtension(attachment.DownloadUrl);
                        attachment.DownloadUrl = Path.Combine(tempFilesPath, Guid.NewGuid().ToString("N") + extension);
                        File.Copy(fileOldUrl, attachment.DownloadUrl);
                    }

                    OperationData.QuaSCXKList.Add(Qualification);

                    #region ugly code on serializer whole list

                    XmlSerializerHelper.SerializerToFile<List<Qualification>>(
                              OperationData.QuaSCXKList,
                              "Qualifications",
                              Path.Combine(OperationData.workPath, "QualificationSCXK.xml"));

                    #endregion

                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");

                // Only the new record is passed to the layout, with isRefrence false; this runs in
                // both branches.
                LoadIni(new List<Qualification>() { Qualification }, false);


            }
            catch (Exception err)
            {
                LogHelper.WriteLog(err.Message, err);
                MessageBox.Show("添加数据出错！ " + err.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The finally block runs on success and failure alike, disposing the dialog and
                // returning focus to the card panel.
                refrm.Dispose();
                FLP.Focus();
            }


        }
    }
}
