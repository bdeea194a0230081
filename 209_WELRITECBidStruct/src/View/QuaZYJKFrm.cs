/*
 * Shows one bid-file section's list of qualification certificates as cards and keeps the section's
 * index entry in step with that list. Init records the entry and the work path, user and password
 * in the static OperationData, loads OperationData.QuaZYJKList into the card layout, then calls
 * Upstatus. Adding (Add_Click and refrm_EventGetQualification), referencing (Refre_Click) and
 * deleting (dele_Click) all change that shared list. The add and delete paths rewrite
 * QualificationZYJK.xml in the work path, set OperationData.isChange and call Upstatus, which
 * updates the entry's file name and raises QualificationInfoChangeEvent. BuildWordDoc turns the
 * same list into QualificationZYJK.docx with a summary table followed by the scanned certificate
 * images.
 */
#region
using ObjectListViewEx;
using WELRITEC.BidLibrary.View.QualificationView;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.BaseLibrary;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.Bid.Struct.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using Comm.Library.XML;
using Comm.Library;
using Comm.Library.AsposeHelper;
using Aspose.Words;
#endregion
namespace WELRITEC.Bid.Struct.View
{
    public partial class QuaZYJKFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Card layout built over the FLP flow panel; LoadIni passes it to
        /// OperationData.LoadQuaZYJK, which fills it.
        /// </summary>
        private QualificationView.QualificationLayout quaLayout;
        /// <summary>
        /// Index entry given to Init; Upstatus writes IsCombine, FileName and FileId on it, and
        /// BuildWordDoc uses its Name as the document title.
        /// </summary>
        private BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Add dialog kept in a field so refrm_EventGetQualification can dispose it from inside the
        /// event it raises.
        /// </summary>
        WELRITEC.BidLibrary.View.QualificationView.FrmAddQualification refrm;
        /// <summary>
        /// 
        /// </summary>
        public QuaZYJKFrm()
        {
            // UpStatus is reached through the type, so the subscription below keeps this form
            // reachable until the Designer's Dispose removes it.
            InitializeComponent();
            QuaZYJKCard.UpStatus -= new QuaZYJKCard.upDataDelegate(Upstatus);
            QuaZYJKCard.UpStatus += new QuaZYJKCard.upDataDelegate(Upstatus);
            quaLayout = new QualificationView.QualificationLayout(FLP);
        }

        /// <summary>
        /// 加载资质
        /// </summary>
        /// <param name="viewList">加载的数据</param>
        /// <param name="isRefrence">false=引用数据</param>
        public void LoadIni(List<Qualification> viewList, bool isRefrence)
        {
            // Any failure while building the cards is shown in a message box with the full
            // exception text and is not rethrown, so callers continue after a failed load.
            try
            {
                OperationData.LoadQuaZYJK(quaLayout, viewList, isRefrence);
            }
            catch (Exception e)
            {
                MessageBox.Show("加载数据发生错误！  " + e.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        public void addRelevance(string _content)
        {
            // The label is set before measuring so the measurement uses the label's current font
            // and width.
            this.relelbl.Text = _content;
            Size _size;
            using (Graphics g = this.CreateGraphics())
                _size = g.MeasureString(_content, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize();
            // The banner keeps its 25-pixel designer height when the text measures exactly 20
            // pixels (one line); otherwise it grows to the measured height plus 4, so a measured
            // 40 gives a height of 44.
            pnlSignUpSummary.Height = _size.Height==20?25:(_size.Height + 4);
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
                // The reference dialog gets the work path through its constructor, while loadPath
                // is passed through static state.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications\\QualificationZYJK");

                QuaZYJKRefrenceFrm refFrm = new QuaZYJKRefrenceFrm(WELRITEC.Bid.Struct.Operation.OperationData.workPath);

                refFrm.ShowDialog();

                // Only Yes adds the referenced items; they come from OperationData.QuaZYJKref and
                // are loaded with isRefrence false.
                if (refFrm.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.QuaZYJKref, false);
                    Upstatus();
                }
                refFrm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);

                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Must run before the other members, because they read workPath and the index entry set
        /// here. An empty work path only produces a warning, and loading continues.
        /// </summary>
        public void Init(WELRITEC.BaseModel.BidFileIndexItem eqBidFileIndexItem,string workPath,string userId,string passWord)
        {

            _eqBidFileIndexItem = eqBidFileIndexItem;
            quaNamelb.Text = "     "+(string)eqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

            LoadIni(OperationData.QuaZYJKList, true);
            // Set after LoadIni, so whatever the load left in isChange is replaced by the entry's
            // IsCombine before Upstatus reads it.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus(); //初始状态

        }

        //更新状态
        private void Upstatus()
        {
            // IsCombine is only ever set to true here, never cleared; isChange is then reset so
            // that each change is taken into account once.
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // FileName is empty when the list is null or has no items, and QualificationZYJK.xml
            // otherwise; FileId copies it. The empty-data panel or the card panel is brought to
            // the front to match.
            if (OperationData.QuaZYJKList == null)
                EQBidFileIndexItem.FileName = (CData)"";
            else
                EQBidFileIndexItem.FileName = (CData)((OperationData.QuaZYJKList.Count == 0) ? "" : "QualificationZYJK.xml");

            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();

            // The event is raised with null sender and null arguments after every status update,
            // including the first one in Init.
            if (QualificationInfoChangeEvent != null)
                QualificationInfoChangeEvent(null, null);
        }

        /// <summary>
        /// 投标文件菜单改变时间
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        /// 返回投标文件索引数呢如
        /// </summary>
        public BidFileIndexItem EQBidFileIndexItem
        {
            get { return _eqBidFileIndexItem; }
            set { _eqBidFileIndexItem = value; }
        }

        public Form MainControl
        {
            get { return this; }
        }
        private void dele_Click(object sender, EventArgs e)
        {
            // The delete button starts hidden in the designer layout, so this handler only runs
            // once that button has been made visible.
            if (objectListView1.SelectedItem == null)
                return;
            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }
            // The index is saved before the row is removed so the row above it can be selected
            // afterwards.
            int index = objectListView1.SelectedItem.Index;

            Qualification sender_qua = objectListView1.SelectedItem.RowObject as Qualification;
            // Each scan file is deleted on its own; a failure is logged and the loop goes on, so a
            // missing file does not stop the delete.
            foreach (var item in sender_qua.ScanCertificateList)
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
            OperationData.QuaZYJKList.Remove(sender_qua);
            objectListView1.Items.Remove(objectListView1.SelectedItem);

            //保存XML文件
            XmlSerializerHelper.SerializerToFile(OperationData.QuaZYJKList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZYJK.xml"));

            OperationData.isChange = true;
            Upstatus();
            // Deleting row 3 selects row 2. Deleting row 0 leaves no row selected.
            if (index != 0)
                objectListView1.SelectedIndex = index - 1;
            objectListView1.Focus();

        }

        #region IEnterpriseQualiUIController 成员
        public void BuildWordDoc()
        {
            // A failed license check only shows a message, marshalled to the UI thread through
            // Invoke; document creation still goes ahead.
            string ErrorMsg = string.Empty;
            /***验证授权****/
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权职业健康License失败！");
                }));
            }
            Document doc = AsposeHelper.CreateDocument(out ErrorMsg);
            // CreateDocument reports success through its out message, and any value other than
            // "OK" aborts the build.
            if (ErrorMsg != "OK")
            {
                throw new Exception("创建职业健康文档失败！");
            }

            try
            {
                DocumentBuilder builder = new DocumentBuilder(doc);
                // With no qualifications, an empty document is still saved under the same name,
                // without a title or table.
                if (OperationData.QuaZYJKList == null || OperationData.QuaZYJKList.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "QualificationZYJK.docx"));

                    return;
                }
                /***0、增加大标题****/
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", (string)_eqBidFileIndexItem.Name);

                /***1、基本表格****/
                List<UCellStyle> CellStyleTitles = new List<UCellStyle>();
                //添加title
                var titles = new List<string>() { "证书名称","企业名称", "证书编号", "发证单位", "发证日期", "有效期至"};
                // One width per title, in the same order, for six columns; both style loops below
                // index this array by the title position.
                var widths = new int[] { 90, 90, 100, 70, 70, 70 };

                #region 添加标题
                for (int i = 0; i < titles.Count; i++)
                {
                    var tmpcell = new UCellStyle();
                    tmpcell.CellWidth = widths[i];
                    tmpcell.CellStyle = "StyletTitleCenter";  //表头居中
                    CellStyleTitles.Add(tmpcell);
                }
                #endregion

                #region 添加表体样式
                List<UCellStyle> CellStyles = new List<UCellStyle>();
                for (int i = 0; i < titles.Count; i++)
                {
                    var tmpcell = new UCellStyle();
                    tmpcell.CellWidth = widths[i];
                    tmpcell.CellStyle = "styleCellTextLeft";
                    CellStyles.Add(tmpcell);
                }
                #endregion

                #region 添加内容
                List<List<string>> rows = new List<List<string>>();

                foreach (Qualification item in OperationData.QuaZYJKList)
                {
                    var pp = item as Qualification;
                    var row1 = new List<string>();
                    row1.Add(pp.CertificateName);
                    row1.Add(pp.CompanyName);
                    row1.Add(pp.CertificateNumber);                    
                    row1.Add(pp.IssueAuthority);                    
                    // ToShortDateString follows the current culture, so the table dates can be
                    // formatted differently from the list view's yyyy-MM-dd.
                    row1.Add(pp.IssueDateOfDateTime.ToShortDateString());                    
                    // Perpetual certificates show "长期" in place of the validity date.
                    row1.Add(pp.IsPerpetual ? "长期" : pp.PeriodValidityOfDateTime.ToShortDateString());

                    rows.Add(row1);
                }
                #endregion

                //插表并且加标题
                AsposeHelper.InsertTableToDoc(doc, builder, CellStyleTitles, CellStyles, titles, rows);


                /***2、插入图片****/
                Dictionary<string, List<string>> pic_List = new Dictionary<string, List<string>>();
                foreach (Qualification item in OperationData.QuaZYJKList)
                {
                    var pp = item as Qualification;
                    // The key joins the certificate name and Id, so two certificates with the same
                    // name still get separate image groups; a repeated key would make
                    // Dictionary.Add throw.
                    var strKey = pp.CertificateName + "-" + pp.Id;
                    var picPaths = new List<string>();
                    foreach (var ii in pp.ScanCertificateList)
                    {
                        // Each entry packs the file path and the display file name into one
                        // string, separated by "*".
                        picPaths.Add(ii.DownloadUrl + "*" + ii.FileName);
                    }
                    pic_List.Add(strKey, picPaths);
                }
                AsposeHelper.AppendDocOrPicture(doc, builder, pic_List, true, "StyleLevel2", true, 1);

                doc.Save(Path.Combine(OperationData.workPath, "QualificationZYJK.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // The exception is logged and then passed on, so the caller decides how a failed
                // build is shown.
                throw ex;
            }
        }

        #endregion

        private void Add_Click(object sender, EventArgs e)
        {
            // The chapter type is looked up from BidFileCategory.xml under the configured work
            // path and tells the add dialog which upload file types to allow.
            string path = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
            string chapterType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification_ZYJK",path);//资源职业健康
            refrm = new WELRITEC.BidLibrary.View.QualificationView.FrmAddQualification("QualificationZYJK", chapterType);//资源职业健康
            // The qualification comes back through this event while the dialog is open, so
            // refrm_EventGetQualification runs before ShowDialog returns.
            this.refrm.EventReturnQualification += new WELRITEC.BidLibrary.View.QualificationView.FrmAddQualification.ReturnQualification(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }
        public void refrm_EventGetQualification(Qualification Qualification)
        {
            try
            {
                if (OperationData.QuaZYJKList == null)
                    OperationData.QuaZYJKList = new List<Qualification>();
                // A fresh Id is assigned before the duplicate search, so the search compares
                // against this new Id.
                Qualification.Id = Guid.NewGuid().ToString("N");
                Qualification ii = OperationData.QuaZYJKList.Find((qua) => {
                    if (qua.Id == Qualification.Id)
                        return true;
                    return false;
                });
                if (ii == null)
                {
                    var filePath = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(filePath))
                        Directory.CreateDirectory(filePath);
                    // Each scan is copied into the work path's files folder under a new GUID name
                    // that keeps the original extension, and DownloadUrl is changed to point at
                    // the copy. File.Copy throws if the source file is missing, and the catch
                    // below then reports the add as failed.
                    foreach (var p in Qualification.ScanCertificateList)
                    {
                        string srcPath = p.DownloadUrl;
                        string extName = Path.GetExtension(p.DownloadUrl);
                        p.DownloadUrl = Path.Combine(filePath, Guid.NewGuid().ToString("N") + extName);
                        File.Copy(srcPath, p.DownloadUrl);
                    }
                    OperationData.QuaZYJKList.Add(Qualification);

                    //保存XML文件
                    XmlSerializerHelper.SerializerToFile(OperationData.QuaZYJKList, "Qualifications", Path.Combine(OperationData.workPath, "QualificationZYJK.xml"));

                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");
                // The added item is loaded as a single card with isRefrence false; this runs on
                // the duplicate branch as well.
                List<Qualification> viewList = new List<Qualification>();
                viewList.Add(Qualification);
                LoadIni(viewList, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs whether the add succeeded or not, so the dialog is disposed and focus
                // returns to the card panel in both cases.
                refrm.Dispose();
                FLP.Focus();
            }
        }
    }
}
