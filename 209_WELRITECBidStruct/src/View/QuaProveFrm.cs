/*
 * Displays enterprise qualification certificates kept in the shared OperationData store and keeps
 * a bid file index item in step with them. Init writes the work path and credentials into
 * OperationData, loads the list into a card layout over the FLP flow panel, then calls Upstatus.
 * Upstatus sets the item's file name and id from whether the list is empty, swaps between the "no
 * data" placeholder and the card panel, and raises QualificationInfoChangeEvent. Adding, deleting
 * and referencing change OperationData and then call Upstatus. BuildWordDoc renders the list as a
 * table plus scanned attachments into Qualification.docx in the work path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObjectListViewEx;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.Bid.Struct.Properties;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using System.IO;
using Comm.Library;
using WELRITEC.Bid.Struct.Operation;

namespace WELRITEC.Bid.Struct.View
{
    public partial class QuaProveFrm : Form, IEnterpriseQualiUIController
    {
        //资质管理控制器
        private QualificationView.QualificationLayout quaLayout;
        
      

        /// <summary>
        /// The handler is removed before it is added, so this form is never subscribed twice to the
        /// static UpStatus event. Dispose removes it again, so the static event does not keep a
        /// disposed form reachable. quaLayout is bound to FLP, so cards loaded through it appear in
        /// that flow panel.
        /// </summary>
        public QuaProveFrm()
        {
            InitializeComponent();
            QualificationView.QualificationCard.UpStatus -= Upstatus;
            QualificationView.QualificationCard.UpStatus += Upstatus;
            quaLayout = new QualificationView.QualificationLayout(FLP);
        }

        /// <summary>
        /// Gives every column the shared header style and a thin gray frame. It also makes the
        /// Operation column draw the View flag in every row, because its AspectGetter returns
        /// OperTypes.View whatever the row object is.
        /// </summary>
        void SetStyle()
        {
            headerFormatStyle1.SetBackColor(Color.LightGray);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 12F, GraphicsUnit.Pixel));
            foreach (OLVColumn oLVColumn in objectListView1.Columns)
            {
                oLVColumn.HeaderFormatStyle = headerFormatStyle1;
                oLVColumn.HeaderTextAlign = HorizontalAlignment.Center;
                // Only adjusts the frame settings of the state style s that is passed in for each
                // header.
                oLVColumn.HeaderDrawing = (g, r, i, c, p, s) =>
                {
                    s.FrameWidth = 0.4F;
                    s.FrameColor = Color.Gray;
                    return true; ;
                };
               
            }
            FlagRendererEx render = new FlagRendererEx();
            render.Add(OperTypes.View, Resources.查看, "查看", Color.DarkBlue);
            Operation.Renderer = render;
            Operation.AspectGetter = data => { return OperTypes.View; };
        }

        /// <summary>
        /// A flags enum with one member. It is the key registered with the renderer and the value
        /// every Operation cell returns.
        /// </summary>
        [Flags]
        public enum OperTypes
        {
            View = 1,
        }

        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        /// Passes the list and the reference flag to OperationData.LoadQualification, which fills
        /// quaLayout. Exceptions are shown with their full text and not rethrown, so callers carry
        /// on; for example, Init still runs Upstatus after a failed load.
        /// </summary>
        public void LoadIni(List<Qualification> viewList,bool isRefrence) 
        {
            try
            {
                OperationData.LoadQualification(quaLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 

        /// <summary>
        /// Shows name in the gold summary strip and sizes the strip to the text's wrapped height at
        /// the label's current width.
        /// </summary>
        public void addRelevance(string name)
        {
            relelbl.Text = name;
            int heights;
            using (Graphics g = this.CreateGraphics())
                heights = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            // A measured height of exactly 20 keeps the designer height of 25. Any other height
            // gets 4 pixels added, so a measurement of 40 gives 44.
            pnlSignUpSummary.Height = heights == 20 ? 25 : heights + 4;
            pnlSignUpSummary.Visible = true;
        }
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// Returns true as soon as any listed file is missing from workPath, so true means
        /// Qualification-old.xml is absent and false means it exists.
        /// </summary>
        bool CheckWorkFile(string workPath)
        {
            bool have = false;
            string[] files = new string[] { "Qualification-old.xml" };
            foreach (string item in files)
            {
                string file = Path.Combine(workPath, item);
                if (!File.Exists(file))
                {
                    have = true;
                    break;
                }
            }
            return have;
        }
 

        /// <summary>
        /// 刷新复制投标文件中存的企业资质
        /// </summary>
        private void Refre_Click(object sender, EventArgs e)
        {
            try 
            {
                   // loadPath is set to Qualifications\Qualification under the application startup
                   // root before the reference dialog opens. The dialog itself is built with the
                   // current work path.
                   OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), @"Qualifications\Qualification");
                   QuaProveRefrenceFrm form = new QuaProveRefrenceFrm(OperationData.workPath);
                   form.ShowDialog();
                   // Only a Yes result reloads: the referenced list QuaListSTCref loads with
                   // isRefrence false, then Upstatus refreshes the file name and the placeholder.
                   if (form.DialogResult == DialogResult.Yes)
                   {
                       LoadIni(OperationData.QuaListSTCref,false);
                       Upstatus();
                   }
                   // A form shown with ShowDialog is not disposed when it closes, so it is
                   // disposed here.
                   form.Dispose();
                   FLP.Focus();
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The work path and credentials go into OperationData before LoadIni, because loading and
        /// the later saves read them from there. An empty work path only shows a message, and
        /// loading still proceeds.
        /// </summary>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath,string userId,string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;
            // The leading spaces leave room for the title image, which is drawn at the left of
            // quaNamelb.
            quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
            //设置标题
            this.Text = quaNamelb.Text;

            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath)) MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);         
            LoadIni(OperationData.QuaListSTC,true);
            // Seeding isChange from IsCombine means the following Upstatus leaves IsCombine as it
            // was: true stays true and false stays false.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;           
            Upstatus();
        }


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

        BidFileIndexItem _eqBidFileIndexItem;

        public System.Windows.Forms.Form MainControl
        {
            get
            {
                return this;

            }
        }
        /// <summary>
        /// 状态刷新
        /// </summary>
        private void Upstatus()
        {
            // EQBidFileIndexItem must be set by Init or the property before this runs. isChange is
            // consumed here: a pending change sets IsCombine to true, and clearing the flag stops
            // later calls from repeating it. IsCombine is never reset to false here.
            if (OperationData.isChange) EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // FileName becomes "Qualification.xml" only when the list has at least one entry. A
            // null or empty list gives "", FileId mirrors FileName, and an empty name brings the
            // placeholder panel to the front.
            if (OperationData.QuaListSTC == null)
                EQBidFileIndexItem.FileName = (CData)"";
            else
                EQBidFileIndexItem.FileName = (CData)(OperationData.QuaListSTC.Count == 0 ? "" : "Qualification.xml");
            EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();
            // Subscribers receive a null sender and null args.
            if(QualificationInfoChangeEvent!=null)QualificationInfoChangeEvent(null, null);//状态刷新
        }
        
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null) return;

            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！",
                        MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }

            // The index is saved before removal so that the selection can move to the previous row
            // afterwards. If the first row was deleted, nothing is selected.
            int selected = objectListView1.SelectedItem.Index;
            Qualification qualification = objectListView1.SelectedItem.RowObject as Qualification;
            // Each attachment file is deleted on its own. A failure is only logged, so the record
            // is still removed from the list.
            foreach (LinQManage.Models.TEQAttachment file in qualification.ScanCertificateList)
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
            OperationData.QuaListSTC.Remove(qualification);

            objectListView1.Items.Remove(objectListView1.SelectedItem);
            // Rewrites the whole Qualification.xml in the work path from the remaining list, with
            // the root name "Qualifications".
            XmlSerializerHelper.SerializerToFile(OperationData.QuaListSTC, "Qualifications", Path.Combine(OperationData.workPath, "Qualification.xml"));
            OperationData.isChange = true;
            Upstatus();
            if (selected != 0)
                objectListView1.SelectedIndex = selected - 1;
            objectListView1.Focus();
        }


        /// <summary>
        /// 生成资质文档word
        /// </summary>
        public void BuildWordDoc()
        {
            string resultMsg = string.Empty;
            //获取Lincense
            if (!AsposeHelper.AuthorizationLicense())
            {
                // A license failure only shows a message, marshalled to the form's UI thread
                // through Invoke, and generation continues.
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权企业资质License失败！");
                }));
            }

            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out resultMsg);
            // Any result message other than "OK" aborts generation with an exception.
            if (resultMsg != "OK")
            {
                throw new Exception("创建资质文档失败！");
            }

            try
            {
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                // With no qualifications an empty document is still saved, so Qualification.docx
                // exists after every successful call.
                if (OperationData.QuaListSTC == null || OperationData.QuaListSTC.Count == 0) { doc.Save(Path.Combine(OperationData.workPath, "Qualification.docx")); return; }
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", (string)EQBidFileIndexItem.Name);

                //一级标题表格
                List<UCellStyle> topStyle = new List<UCellStyle>();

                //第一个表格
                #region
                //表格前2行头部区域
                List<string> topTitleText = new List<string>() { "证书名称", "证书编号", "发证单位", "发证日期", "有效期至" };
                // The five widths line up with the five header texts. The loops below are fixed at
                // 5, so the texts, the widths and the row fields must stay the same length.
                int[] topTitleLength = { 120, 80, 110, 80, 80 };
                List<UCellStyle> topTitleStyle = new List<UCellStyle>();
                List<List<string>> topcontext = new List<List<string>>();
                // topStyle gets the centered title style and topTitleStyle the left-aligned text
                // style. InsertTableToDoc receives both.
                for (int i = 0; i < 5; i++)
                {
                    UCellStyle style = new UCellStyle();
                    style.CellWidth = topTitleLength[i];
                    style.CellStyle = "StyletTitleCenter";
                    topStyle.Add(style);
                }
                for (int i = 0; i < 5; i++)
                {
                    UCellStyle style = new UCellStyle();
                    style.CellWidth = topTitleLength[i];
                    style.CellStyle = "styleCellTextLeft";
                    topTitleStyle.Add(style);
                }
                foreach (Qualification qua in OperationData.QuaListSTC)
                {
                    Qualification data = qua;
                    List<string> r = new List<string>();
                    r.Add(data.CertificateName);
                    r.Add(data.CertificateNumber);
                    r.Add(data.IssueAuthority);
                    r.Add(data.IssueDateOfDateTime.ToShortDateString());
                    // A perpetual certificate shows "长期" in place of its validity date. Dates use
                    // the current culture's short date format.
                    r.Add(data.IsPerpetual == true?"长期":data.PeriodValidityOfDateTime.ToShortDateString());
                    topcontext.Add(r);
                }
                AsposeHelper.InsertTableToDoc(doc, builder, topStyle, topTitleStyle, topTitleText, topcontext);//插入表格
                #endregion


                //添加扫描件
                #region
                Dictionary<string, List<string>> QuaDic = new Dictionary<string, List<string>>();
                foreach (Qualification qua in OperationData.QuaListSTC)
                {
                    Qualification data = qua;
                    // The key joins the certificate name and Id with "-". Dictionary.Add throws if
                    // two entries produce the same key.
                    string ss= data.CertificateName + "-" + data.Id;
                    List<string> rs = new List<string>(); 
                    foreach (AttachmentFileWithSign item in data.ScanCertificateList)
                    {
                        // Each attachment is passed as its path and its file name joined by "*".
                        rs.Add(item.DownloadUrl + "*" + item.FileName);
                    }
                    QuaDic.Add(ss, rs);
                }
                AsposeHelper.AppendDocOrPicture(doc, builder, QuaDic, true, "StyleLevel2", true, 1);
                #endregion

                doc.Save(Path.Combine(OperationData.workPath, "Qualification.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // The message is logged and the exception is rethrown to the caller.
                throw ex;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // Reads BidFileCategory.xml under the configured work path to find the upload file
            // type for "EQ_Qualification". That type is passed to the add dialog, whose
            // EventReturnQualification delivers each new record to refrm_EventGetQualification.
            string path = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), @"Qualifications\BidFileCategory.xml");
           
            string type = OperationData.GetUpLoadFileTypeByChapterType("EQ_Qualification", path); 
            refrm = new BidLibrary.View.QualificationView.FrmAddQualification("Qualification", type);
            refrm.EventReturnQualification += refrm_EventGetQualification;
            refrm.ShowDialog();
            refrm.Dispose();
        }
        private BidLibrary.View.QualificationView.FrmAddQualification refrm;
            
        /// <summary>
        /// 【添加】按钮点击
        /// </summary>
        /// <param name="Qualification"></param>
        public void refrm_EventGetQualification(WELRITEC.QualificationModels.StructBaseModel.Qualification Qualification)
        {

            //继续添加企业资质 重复判断
            try
            {
                if (OperationData.QuaListSTC == null) OperationData.QuaListSTC = new List<Qualification>();
                // The Id is replaced with a fresh GUID before the duplicate lookup, so the "GUID
                // 重复" branch is reached only if a generated GUID collides with an existing one.
                Qualification.Id = Guid.NewGuid().ToString("N");//Guid
                Qualification data = OperationData.QuaListSTC.Find(qua => { if (qua.Id == Qualification.Id) return true; else return false; });
                if(data==null)
                {
                    string path = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                    // Each attachment is copied into the files folder under the work path with a
                    // new GUID name that keeps its extension. DownloadUrl is rewritten to point at
                    // the copy, so a later delete removes only the copy.
                    foreach (AttachmentFileWithSign file in Qualification.ScanCertificateList)
                    {
                        string sourcepath = file.DownloadUrl;
                        string extension = System.IO.Path.GetExtension(file.DownloadUrl);
                        file.DownloadUrl = Path.Combine(path, Guid.NewGuid().ToString("N") + extension);
                        File.Copy(sourcepath, file.DownloadUrl);
                    }                   
                    OperationData.QuaListSTC.Add(Qualification);
                    XmlSerializerHelper.SerializerToFile(OperationData.QuaListSTC, "Qualifications", Path.Combine(OperationData.workPath, "Qualification.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else  MessageBox.Show("GUID 重复~！");
                // LoadIni receives only the new record, on both branches.
                LoadIni(new List<Qualification>() {Qualification},false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                refrm.Dispose();
                FLP.Focus();
            }
        }

        /// <summary>
        /// Blocks re-entry while a click is opening attachments. The flag is cleared after the
        /// loop.
        /// </summary>
        bool openOver = false;
        private void objectListView1_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Column == null) return;
            // Only clicks in the column whose header text is "操作" open files, which matches the
            // Operation column's Text.
            if (!e.Column.Text.Equals("操作")) return;
            if (openOver == true) return;
            openOver = true;
            List<LinQManage.Models.TEQAttachment> listfile = (e.Model as Qualification).ScanCertificateList;
            foreach (LinQManage.Models.TEQAttachment file in listfile)
            {
                // Missing files are skipped without notice. Each existing file is opened with
                // Process.Start, which starts the program associated with its file type.
                if (System.IO.File.Exists(file.DownloadUrl)) System.Diagnostics.Process.Start(file.DownloadUrl);
            }
            openOver = false;
        }
    }
}
