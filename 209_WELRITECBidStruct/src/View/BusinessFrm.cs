/*
 * Runs a business-licence page that a host drives through IEnterpriseQualiUIController: Init
 * stores the index item and the working-path credentials in the shared static OperationData, loads
 * the licence list into a BusinessLayout built on the flow panel, and then calls Upstatus. Add,
 * reference and delete actions change OperationData's lists and the XML files in the work path,
 * then call Upstatus again. Upstatus derives the index item's file name from the list, switches
 * between the empty-state panel and the card panel, and raises QualificationInfoChangeEvent.
 * BuildWordDoc turns the same list into BusinessLicense.docx in the work path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.Bid.Struct.Operation;
using System.IO;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using Comm.Library.XML;
using Comm.Library;
using System.Drawing;
using ObjectListViewEx;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using WELRITEC.BidQualificationService;
using WELRITEC.BidLibrary;
using OperationData = WELRITEC.Bid.Struct.Operation.OperationData;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.View;
using WELRITEC.BaseLibrary;
using AsposeHelper = Comm.Library.AsposeHelper;
using WELRITEC.Bid.Struct.View.BusinessView;

namespace WELRITEC.Bid.Struct.View
{
    public partial class BusinessFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Card layout that renders the licences into FLP; it is created after InitializeComponent
        /// so that FLP already exists.
        /// </summary>
        BusinessLayout busLayout = null;
        public BusinessFrm()
        {
            InitializeComponent();
            // UpStatus is a static event, so any handler left behind would be called once per
            // subscription; removing first keeps this form subscribed at most once. The designer's
            // Dispose unsubscribes again, and until then the static event keeps the form
            // reachable.
            BusinessLayout.UpStatus -= new BusinessLayout.upDataDelegate(Upstatus);
            BusinessLayout.UpStatus += new BusinessLayout.upDataDelegate(Upstatus);
            busLayout = new BusinessLayout(FLP);
        }

        /// <summary>
        /// Gives every list column a light-gray 12-pixel header and a thin gray frame. It also
        /// makes the Operation column draw a "view" flag.
        /// </summary>
        private void SetStyle()
        {
            headerFormatStyle1.SetBackColor(Color.LightGray);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 12, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Pixel));

            foreach (OLVColumn col in this.objectListView1.Columns)
            {
                col.HeaderFormatStyle = headerFormatStyle1;
                col.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                col.HeaderDrawing = (g, r, columnIndex, column, isPressed, stateStyle) =>
                    {
                        stateStyle.FrameWidth = 0.4f;
                        stateStyle.FrameColor = System.Drawing.Color.Gray;
                        return true;
                    };
            }

            // Maps the single OperTypes.View value to an icon, a caption and a colour for the
            // Operation column.
            FlagRendererEx renabled = new FlagRendererEx();
            renabled.Add(OperTypes.View, Properties.Resources.查看, "查看", Color.DarkBlue);

            this.Operation.Renderer = renabled;
            // Every row returns View, so every row shows the same view flag whatever its data.
            this.Operation.AspectGetter = data => OperTypes.View;


        }

        /// <summary>
        /// 加载列表
        /// </summary>
        /// <param name="viewList"></param>
        /// <param name="isRefrence"></param>
        public void LoadIni(List<BusinessLicense> viewList, bool isRefrence)
        {
            try
            {
                // Passes the list and the reference flag to OperationData.LoadBusiness, which
                // fills busLayout. Any error there is shown to the user and not rethrown.
                OperationData.LoadBusiness(busLayout, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the given name in the gold summary bar and sizes the bar to the height of the
        /// wrapped text.
        /// </summary>
        public void addRelevance(string name)
        {
            relelbl.Text = name;
            int hight;
            using (Graphics g = CreateGraphics())
                hight = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            // A measured height of 20 (one line) keeps the designer height of 25; other heights
            // get 4 pixels of margin, so two lines measuring 40 give a 44-pixel bar.
            pnlSignUpSummary.Height = hight == 20 ? 25 : hight + 4;
            pnlSignUpSummary.Visible = true;
        }

        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// 判断工作路径中是否含有资质文件
        /// </summary>
        /// <param name="workPath"></param>
        /// <returns></returns>
        private bool CheckWorkFile(string workPath)
        {
            bool result = false;//用于判断是否含有XML文件

            string[] xmlfiles = new string[] { "Qualification-old.xml" };
            string itemXml, itemFile;
            foreach (string item in xmlfiles)
            {
                itemXml = item;
                itemFile = Path.Combine(workPath, itemXml);
                if (!File.Exists(itemFile))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }


        #region Intefaces

        /// <summary>
        /// 引用
        /// </summary>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Points OperationData.loadPath at Qualifications\BusinessLicense under the
                // application startup root before the dialog opens.
                OperationData.loadPath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications" + "\\" + "BusinessLicense");

                BusinessRefrenceFrm frm = new BusinessRefrenceFrm(OperationData.workPath);
                frm.ShowDialog();
                // Only a Yes result reloads. The list comes from BusinessListSTCerf with
                // isRefrence false, and Upstatus then refreshes the file name and the visible
                // panel.
                if (frm.DialogResult  ==DialogResult.Yes)
                {
                    this.LoadIni(OperationData.BusinessListSTCerf, false);
                    Upstatus();
                }
                frm.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="eqBidFileIndexItem"></param>
        /// <param name="workPath"></param>
        /// <param name="userId"></param>
        /// <param name="passWord"></param>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            // The index item must be stored first, because Upstatus reads it through
            // EQBidFileIndexItem.
            this._eqBidFileIndexItem = eqBidFileIndexItem;
            // The leading spaces push the title text to the right of the icon drawn at the label's
            // left edge.
            this.quaNamelb.Text = "     " + (string)eqBidFileIndexItem.Name;
            this.Text = this.quaNamelb.Text;
            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;
            if (string.IsNullOrEmpty(OperationData.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // LoadIni runs before isChange is set from IsCombine. Upstatus then copies a true
            // value back into IsCombine and clears the flag, so an item that was already combined
            // stays combined.
            LoadIni(OperationData.BusinessListSTC, true);
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;
            Upstatus();
        }

        /// <summary>
        /// Syncs the index item with the current licence list. The flag sets IsCombine only in one
        /// direction and is reset every time.
        /// </summary>
        private void Upstatus()
        {
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;
            OperationData.isChange = false;
            // A null or empty list gives an empty file name; any licence gives
            // "BusinessLicense.xml". FileId always mirrors that name.
            if (OperationData.BusinessListSTC == null)
                EQBidFileIndexItem.FileName = "";
            else
                EQBidFileIndexItem.FileName = OperationData.BusinessListSTC.Count == 0 ? "" : "BusinessLicense.xml";


            this.EQBidFileIndexItem.FileId = (string)EQBidFileIndexItem.FileName;
            // An empty file name brings the "no data" panel to the front; otherwise the card panel
            // is shown.
            if (string.IsNullOrEmpty((string)EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else
                FLPpanel.BringToFront();

            // Listeners get null for both the sender and the event arguments.
            if (QualificationInfoChangeEvent != null)
                QualificationInfoChangeEvent(null, null);
        }

        /// <summary>
        /// 资质审查内容改变
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        BidFileIndexItem _eqBidFileIndexItem;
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
        /// Returns the form itself so the host can show or embed it.
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }

        #endregion




        /// <summary>
        /// Deletes the selected row's scanned files, removes it from QuaListSTC and the list view,
        /// and rewrites Qualification.xml. It then marks a change and refreshes.
        /// </summary>
        private void dele_Click(object sender, EventArgs e)
        {
            if (objectListView1.SelectedItem == null)
                return;
            if (System.Windows.Forms.MessageBox.Show("确定要删除当前选择数据？", "删除提示！"
                        , System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Warning) ==
                       System.Windows.Forms.DialogResult.Cancel)
            {
                this.objectListView1.Focus();
                return;
            }
            // The index is read before the item is removed, so the previous row can be reselected
            // afterwards.
            int index = objectListView1.SelectedItem.Index;
            Qualification delQuilification = objectListView1.SelectedItem.RowObject as Qualification;
            foreach (var item in delQuilification.ScanCertificateList)
            {
                File.Delete(item.DownloadUrl);
            }
            OperationData.QuaListSTC.Remove(delQuilification);
            objectListView1.Items.Remove(objectListView1.SelectedItem);
            XmlSerializerHelper.SerializerToFile<List<Qualification>>(OperationData.QuaListSTC, "Qualifications", Path.Combine(OperationData.workPath, "Qualification.xml"));
            OperationData.isChange = true;
            Upstatus();

            // After the first row is deleted nothing is reselected; after row 3 is deleted, row 2
            // is selected.
            if (index != 0)
                objectListView1.SelectedIndex = index - 1;
            objectListView1.Focus();
        }

        /// <summary>
        /// Builds BusinessLicense.docx in the work path from BusinessListSTC. If creating the
        /// document fails it throws; any later error is logged and rethrown to the caller.
        /// </summary>
        public void BuildWordDoc()
        {
            string result = String.Empty;
            if (!AsposeHelper.AsposeHelper.AuthorizationLicense())
            {
                // The licence-failure message is marshalled to the UI thread through Invoke, and
                // the build then goes on.
                this.Invoke(new MethodInvoker(() =>
                            {
                                FrmMessage.ShowModal("授权营业执照资质License失败！");
                            }
                    ));
            }

            Aspose.Words.Document Newdoc = AsposeHelper.AsposeHelper.CreateDocument(out result);
            if (result != "OK")
            {
                throw new Exception("创建营业执照文档失败！");
            }
            try
            {
                Aspose.Words.DocumentBuilder Newbuild = new Aspose.Words.DocumentBuilder(Newdoc);

                // With no licences an empty document is still saved, so an earlier
                // BusinessLicense.docx is always overwritten.
                if (OperationData.BusinessListSTC == null || OperationData.BusinessListSTC.Count == 0)
                {
                    Newdoc.Save(Path.Combine(OperationData.workPath, "BusinessLicense.docx"));
                    return;
                }

                #region 插入标题一
                // Heading 1 uses the index item's name.
                AsposeHelper.AsposeHelper.InsertTextToDoc(Newdoc, Newbuild, "StyleLevel1", (string)this.EQBidFileIndexItem.Name);
                #endregion
                //先添加每一个表
                #region 表格
                Dictionary<string, string> table = new Dictionary<string, string>();
                AsposeHelper.UCellStyle uCell1 = new AsposeHelper.UCellStyle();

                // Each table has an 80-wide title column and a 360-wide left-aligned value column.
                uCell1.CellWidth = 80;
                uCell1.CellStyle = "StyletTitleCenter";

                AsposeHelper.UCellStyle uCell2 = new AsposeHelper.UCellStyle();

                uCell2.CellWidth = 360;
                uCell2.CellStyle = "styleCellTextLeft";
                #endregion
                foreach (BusinessLicense item in OperationData.BusinessListSTC)
                {
                    // The same dictionary is reused for each licence, so it must be cleared before
                    // the nine rows are added again.
                    table.Clear();
                    #region 表格
                    table.Add("统一社会信用代码", item.RegisterNumber);
                    table.Add("名称", item.CompanyName);
                    table.Add("住所", item.CompanyAddress);
                    table.Add("法定代表人", item.LegalRepresentative);
                    table.Add("注册资本", item.RegisterCapital);
                    table.Add("成立日期", item.EstablishDateOfDateTime.ToShortDateString());
                    // A perpetual licence prints "长期" in place of the term date.
                    table.Add("营业期限", item.IsPerpetual ? "长期" : item.BusnissTermDate);
                    table.Add("营业范围", item.BusinessScope);
                    table.Add("登记机关", item.RegisterInstitution);
                    #endregion
                    #region 插入表格
                    AsposeHelper.AsposeHelper.InsertTableToDoc(Newdoc, Newbuild, uCell1, uCell2, table);

                    #region 插入附件
                    Dictionary<string, List<string>> att = new Dictionary<string, List<string>>();
                    // Attachments are grouped under "company name-Id", and each value is packed as
                    // "path*file name" for AppendDocOrPicture.
                    string key = item.CompanyName + "-" + item.Id;
                    List<string> values = new List<string>();
                    foreach (AttachmentFileWithSign fl in item.ScanCertificateList)
                    {
                        values.Add(fl.DownloadUrl + "*" + fl.FileName);
                    }
                    att.Add(key, values);
                    AsposeHelper.AsposeHelper.AppendDocOrPicture(Newdoc, Newbuild, att, true, "StyleLevel2", true, 1);
                    #endregion

                    #endregion
                }
                Newdoc.Save(Path.Combine(OperationData.workPath, "BusinessLicense.docx"));

            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
                throw e;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            // The allowed upload file types come from BidFileCategory.xml under the configured
            // system work path, looked up for the EQ_BusinessLicense chapter.
            string uploadPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications" + "\\" + "BidFileCategory.xml");
            string fileFormat = OperationData.GetUpLoadFileTypeByChapterType("EQ_BusinessLicense", uploadPath);
            refrm = new FrmAddBusinessLicense(fileFormat);
            refrm.EventReturnBusinessLicense += new FrmAddBusinessLicense.ReturnBusinessLicense(refrm_EventGetQualification);
            refrm.ShowDialog();
            refrm.Dispose();
        }

        FrmAddBusinessLicense refrm = null;
        /// <summary>
        /// Receives a licence from the add dialog, copies its attachments into the work path, saves
        /// the whole list to BusinessLicense.xml, and refreshes the status and the cards.
        /// </summary>
        public void refrm_EventGetQualification(BusinessLicense businessLicense)
        {
            try
            {
                if (OperationData.BusinessListSTC == null)
                    OperationData.BusinessListSTC = new List<BusinessLicense>();
                // A fresh 32-character GUID is assigned before the duplicate lookup, so Find
                // compares against this new Id.
                businessLicense.Id = Guid.NewGuid().ToString("N");
                BusinessLicense findQua = OperationData.BusinessListSTC.Find(qua => qua.Id == businessLicense.Id);
                if (findQua == null)
                {
                    //复制附件
                    string paths = Path.Combine(OperationData.workPath, "files");

                    if (!Directory.Exists(paths))
                        Directory.CreateDirectory(paths);
                    foreach (var item in businessLicense.ScanCertificateList)
                    {
                        string oldPath = item.DownloadUrl;
                        string ex = Path.GetExtension(item.DownloadUrl);
                        // Each attachment is copied to files\<new GUID><original extension> and
                        // DownloadUrl is rewritten, so the saved XML points at the copy, not the
                        // user's source file.
                        item.DownloadUrl = Path.Combine(paths, Guid.NewGuid().ToString("N") + ex);
                        File.Copy(oldPath, item.DownloadUrl);
                    }

                    OperationData.BusinessListSTC.Add(businessLicense);
                    // The whole list is serialized under the "BusinessLicenses" root each time,
                    // not just the new entry.
                    XmlSerializerHelper.SerializerToFile<List<BusinessLicense>>(OperationData.BusinessListSTC,
                        "BusinessLicenses", Path.Combine(OperationData.workPath, "BusinessLicense.xml"));
                    OperationData.isChange = true;
                    Upstatus();
                }
                else
                    MessageBox.Show("GUID 重复~！");
                // Only the new licence is passed to LoadIni, with isRefrence false.
                LoadIni(new List<BusinessLicense>() { businessLicense }, false);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Whether the add succeeds or fails, the dialog is disposed and focus goes back to
                // the card panel.
                refrm.Dispose();
                FLP.Focus();
            }
        }

        /// <summary>
        /// 当图标cell被点击时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objectListView1_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
        }
        #region 扩展

        /// <summary>
        /// Operation values drawn by the flag renderer; View is the only member.
        /// </summary>
        [Flags]
        [Serializable()]
        [ComVisible(true)]
        public enum OperTypes
        {
            View = 1
        }
        #endregion

    }

}
