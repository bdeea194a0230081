/*
 * Keeps a form's list of certificate records (name, number, issuer, dates, scan files) in step
 * with one bid file index item. Records are shown as cards through a layout over FLP, added
 * through a dialog, pulled in from a reference dialog, or deleted, and each change rewrites
 * QualificationCPRZ.xml in the work path. The list, the paths and the change flag live in static
 * OperationData members, so Init must run first to set them and the index item. After every
 * change, and whenever a card raises the static QuaCPRZCard.UpStatus event, Upstatus refreshes the
 * item's file fields, picks the empty panel or the cards, and raises QualificationInfoChangeEvent.
 * BuildWordDoc turns the same list into a Word document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.Bid.Struct.View.QualificationView;

namespace WELRITEC.Bid.Struct.View
{
    public partial class QuaCPRZFrm : Form,IEnterpriseQualiUIController
    {
        /// <summary>
        /// Card layout built over the FLP flow panel; LoadIni hands it to
        /// OperationData.LoadQuaCPRZ, which fills it.
        /// </summary>
        QualificationLayout quaLayout;
        private event EventHandler qualificationInfoChange;
        private BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Public wrapper over the private event, which Upstatus raises with a null sender and null
        /// args after each refresh.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent
        {
            add { qualificationInfoChange += value; }
            remove { qualificationInfoChange -= value; }
        }
        /// <summary>
        /// Kept as a field so the result handler can dispose the dialog it came from.
        /// </summary>
        FrmAddQualification refrm;


        #region IEnterpriseQualiUIController 成员

        /// <summary>
        /// Upstatus reads this without a null check, so it must be set, as Init does, before any
        /// refresh runs.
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

        #endregion

        public QuaCPRZFrm()
        {
            InitializeComponent();

            // Removing before adding keeps a single copy of this form's handler on the static
            // event; the designer's Dispose removes it again.
            QuaCPRZCard.UpStatus -= new QuaCPRZCard.upDataDelegate(Upstatus);
            QuaCPRZCard.UpStatus += new QuaCPRZCard.upDataDelegate(Upstatus);
            quaLayout = new QualificationView.QualificationLayout(FLP);
        }

        

        #region IEnterpriseQualiUIController 成员

        /// <summary>
        /// Any load error is shown in a message box with the full exception text and is not passed
        /// on to the caller.
        /// </summary>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            try
            {
                OperationData.LoadQuaCPRZ(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// 添加关联提示
        /// </summary>
        /// <param name="_content"></param>
        public void addRelevance(string _content)
        {
            relelbl.Text = _content;
            System.Drawing.SizeF stringSize;
            using (System.Drawing.Graphics g = CreateGraphics())
            {
                // The text is measured wrapped to the label's width, so a long hint reports the
                // height of all its lines.
                stringSize = g.MeasureString(_content, relelbl.Font, relelbl.Width, System.Drawing.StringFormat.GenericDefault);
            }
            int li_height = stringSize.ToSize().Height;
            // A height of 20 is treated as one line and gets the fixed 25 px panel; any other
            // height gets 4 px of padding, e.g. a measured 40 gives 44.
            pnlSignUpSummary.Height = li_height == 20 ? 25 : li_height + 4;
            pnlSignUpSummary.Visible = true;
        }
        /// <summary>
        /// Only hides the hint panel; the label keeps its old text until addRelevance sets it
        /// again.
        /// </summary>
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// The form itself serves as the control the caller embeds.
        /// </summary>
        public System.Windows.Forms.Form MainControl
        {
            get { return this; }
        }

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // The reference dialog reads from the Qualifications\QualificationCPRZ folder
                // under the application's startup root, set here before it opens.
                OperationData.loadPath = System.IO.Path.Combine(
                    BaseLibrary.Application.GetApplicationStartupRootPath(),
                    @"Qualifications\QualificationCPRZ");
                QuaCPRZRefrenceFrm frm = new QuaCPRZRefrenceFrm(OperationData.workPath);
                frm.ShowDialog();
                // Only a Yes result loads the chosen references, passed with isRefrence false, and
                // then refreshes the item's state.
                if (frm.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaCPRZref, false);
                    Upstatus();
                }
                frm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;
            // The leading spaces move the title text clear of the icon drawn at the label's left
            // edge.
            quaNamelb.Text ="     "+ (string)eqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            // An empty work path is reported, but loading still goes on.
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            LoadIni(OperationData.QuaCPRZList,true);

            // Seeding the change flag from IsCombine means the Upstatus call below leaves an
            // already set IsCombine set; Upstatus itself never clears it.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
            
        }
        void Upstatus()
        {
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // A null list and an empty list both give an empty file name; with e.g. 2 records the
            // name becomes QualificationCPRZ.xml, and FileId copies it.
            if (OperationData.QuaCPRZList == null)
                EQBidFileIndexItem.FileName = (Comm.Library.XML.CData)"";
            else
                EQBidFileIndexItem.FileName = (Comm.Library.XML.CData)(OperationData.QuaCPRZList.Count == 0 ? "" : "QualificationCPRZ.xml");
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            // An empty file name brings the "no data" panel in front of the cards; otherwise the
            // card panel is shown.
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
            {
                panelEmp.BringToFront();
            }
            else
            {
                FLPpanel.BringToFront();
            }
            if (qualificationInfoChange != null)
                qualificationInfoChange(null, null);
        }

        /// <summary>
        /// Works on the row selected in objectListView1 and keeps the static list, the view and the
        /// XML file in step.
        /// </summary>
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null)
                return;
            // Cancel only returns focus to the list and changes nothing.
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！",
           MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                this.objectListView1.Focus();
            }
            else
            {
                int index = objectListView1.SelectedItem.Index;
                Qualification qua = objectListView1.SelectedItem.RowObject as Qualification;
                // Scan files are deleted before the list and the XML change. A file that cannot
                // be deleted is logged, and the entry is still removed from both.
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
                OperationData.QuaCPRZList.Remove(qua);
                objectListView1.Items.Remove(objectListView1.SelectedItem);
                // The whole remaining list is written again, under the root element
                // "Qualifications", replacing the previous file.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaCPRZList, "Qualifications",
                    System.IO.Path.Combine(OperationData.workPath, "QualificationCPRZ.xml"));
                OperationData.isChange = true;
                Upstatus();
                // Moves the selection one row up, e.g. deleting row 3 selects row 2; deleting row
                // 0 sets no selection.
                if (index != 0)
                    objectListView1.SelectedIndex = index - 1;
                this.objectListView1.Focus();
            }
        }

        /// <summary>
        /// Writes QualificationCPRZ.docx to the work path: a heading, a six column table and then
        /// each record's scan files; errors other than the license check are thrown to the caller.
        /// </summary>
        public void BuildWordDoc()
        {
            string ErrorMsg = string.Empty;
            if (!Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
            {
                // A license failure is only shown, marshalled to the UI thread through Invoke, and
                // document creation still goes on.
                this.Invoke(new MethodInvoker(delegate() { FrmMessage.ShowModal("授权产品认证License失败！"); }));
            }
            Aspose.Words.Document doc = Comm.Library.AsposeHelper.AsposeHelper.CreateDocument(out ErrorMsg);

            // The helper reports success by setting its message to "OK"; any other text aborts
            // with an exception.
            if (ErrorMsg != "OK")
            {
                throw new Exception("创建产品认证文档失败！");
            }
            try
            {
                //创建word文档，为其创建DocumentBuilder对象...
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                // With no records, a document with no heading or table is still saved, so the
                // output file exists.
                if (OperationData.QuaCPRZList == null || OperationData.QuaCPRZList.Count == 0)
                {
                    doc.Save(System.IO.Path.Combine(OperationData.workPath, "QualificationCPRZ.docx"));
                    return;
                }

                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", (string)EQBidFileIndexItem.Name);
                //创建表格公用基础数据
                List<Comm.Library.AsposeHelper.UCellStyle> templeteTitle = new List<Comm.Library.AsposeHelper.UCellStyle>();
                //模板——表头行数据
                List<string> TitleTemplete = new List<string>() { "证书名称", "企业名称", "证书编号", "发证单位", "发证日期", "有效期至" };
                //搭配使用
                //字段——表头行数据长度，宽度单位 厘
                int[] TitwidthLength = new int[] { 90, 90, 100, 70, 70, 70 };
                //模板——数据行的数据格式
                List<Comm.Library.AsposeHelper.UCellStyle> templeteCell = new List<Comm.Library.AsposeHelper.UCellStyle>();
                //字段——数据行数据的数据
                List<List<string>> CellDatalines = new List<List<string>>();


                #region 创建表格基础样式模板数据

                // Title and data templates share the same widths by index, so the headers, the
                // width array and the six values added per record must stay in the same order and
                // count.
                for (int i = 0; i < TitleTemplete.Count; i++)
                {
                    Comm.Library.AsposeHelper.UCellStyle uCell = new Comm.Library.AsposeHelper.UCellStyle();
                    uCell.CellWidth = TitwidthLength[i];
                    uCell.CellStyle = "StyletTitleCenter";
                    templeteTitle.Add(uCell);
                }
                for (int i = 0; i < TitleTemplete.Count; i++)
                {
                    Comm.Library.AsposeHelper.UCellStyle uCell = new Comm.Library.AsposeHelper.UCellStyle();
                    uCell.CellWidth = TitwidthLength[i];
                    uCell.CellStyle = "styleCellTextLeft";
                    templeteCell.Add(uCell);
                }

                #endregion

                foreach (Qualification qualiCPRZ in OperationData.QuaCPRZList)
                {
                    Qualification quaCPRZ = (Qualification)qualiCPRZ;
                    List<string> line = new List<string>();
                    line.Add(
                        quaCPRZ.CertificateName
                        );
                    line.Add(
                        quaCPRZ.CompanyName
                        );
                    line.Add(
                        quaCPRZ.CertificateNumber
                        );
                    line.Add(
                        quaCPRZ.IssueAuthority
                        );
                    // ToShortDateString follows the current culture, unlike the fixed yyyy-MM-dd
                    // used by the list view columns.
                    line.Add(
                         quaCPRZ.IssueDateOfDateTime.ToShortDateString()
                        );
                    // Records marked perpetual print "长期" in place of their validity date.
                    line.Add(
                         quaCPRZ.IsPerpetual ? "长期" : quaCPRZ.PeriodValidityOfDateTime.ToShortDateString()
                        );
                    CellDatalines.Add(line);
                }

                Comm.Library.AsposeHelper.AsposeHelper.InsertTableToDoc(doc, builder, templeteTitle, templeteCell, TitleTemplete, CellDatalines);

                Dictionary<string, List<string>> imgPath = new Dictionary<string, List<string>>();
                foreach (Qualification qualiCPRZ in OperationData.QuaCPRZList)
                {
                    Qualification quaCPRZ = (Qualification)qualiCPRZ;
                    // The Id in the key keeps records with the same certificate name apart;
                    // Dictionary.Add throws on a repeated key.
                    string key = quaCPRZ.CertificateName + "-" + quaCPRZ.Id;
                    List<string> value = new List<string>();
                    foreach (AttachmentFileWithSign file in quaCPRZ.ScanCertificateList)
                    {
                        // Each entry joins the stored file path and the display name with "*".
                        value.Add(file.DownloadUrl + "*" + file.FileName);
                    }
                    imgPath.Add(key, value);
                }
                Comm.Library.AsposeHelper.AsposeHelper.AppendDocOrPicture(doc, builder, imgPath, true, "StyleLevel2", true, 1);
                doc.Save(System.IO.Path.Combine(OperationData.workPath, "QualificationCPRZ.docx"));
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
                // The error is logged and then thrown again, so the caller sees the failure.
                throw ex;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // The allowed upload file type comes from the chapter "EQ_Qualification_CPRZ" in the
            // category file under the configured work path.
            string typeFile = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), @"Qualifications\BidFileCategory.xml");
            string uploadFileType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_CPRZ", typeFile);
            refrm = new FrmAddQualification("QualificationCPRZ", uploadFileType);
            // The dialog reports its result through this event. refrm is disposed in the handler's
            // finally block, and again here once the dialog closes.
            refrm.EventReturnQualification += new FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }
        /// <summary>
        /// Handles the record returned by the add dialog: gives it an Id, copies its scan files
        /// into the work folder, stores and saves it, then adds it to the layout.
        /// </summary>
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                if (OperationData.QuaCPRZList == null)
                    OperationData.QuaCPRZList = new List<Qualification>();
                // Ids are 32 hex digit GUID strings with no hyphens, the "N" format.
                Qualification.Id = Guid.NewGuid().ToString("N");
                // On an Id already in the list nothing is copied or saved and a message is shown.
                Qualification qua = OperationData.QuaCPRZList.Find(delegate(Qualification qual)
                {
                    if (qual.Id == Qualification.Id)
                        return true;
                    return false;
                });
                if (qua == null)
                {

                    string path = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                    foreach (AttachmentFileWithSign item in Qualification.ScanCertificateList)
                    {
                        string sour = item.DownloadUrl;
                        string extension = Path.GetExtension(item.DownloadUrl);
                        // Each scan is copied under a new GUID name that keeps its extension, and
                        // DownloadUrl is changed to the copy, so the record points into
                        // workPath\files and no longer at the user's source file.
                        item.DownloadUrl = Path.Combine(path, Guid.NewGuid().ToString("N")+extension);
                        // File.Copy throws if the source is missing; the catch below then reports
                        // it, and the record is not added or saved.
                        File.Copy(sour, item.DownloadUrl);
                    }
                    OperationData.QuaCPRZList.Add(Qualification);
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaCPRZList, "Qualifications",
                    System.IO.Path.Combine(OperationData.workPath, "QualificationCPRZ.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                {
                    MessageBox.Show("GUID 重复~！");
                }
                // Only the new record is passed to LoadIni, with isRefrence false; this runs in
                // both branches above.
                List<Qualification> qualiLsit = new List<Qualification>();
                qualiLsit.Add(Qualification);
                LoadIni(qualiLsit, false);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether or not the add succeeded; Add_Click disposes the same dialog again
                // after ShowDialog returns.
                refrm.Dispose();
                FLP.Focus();
            }
        }
    }
}
