/*
 * Shows a list of performance records kept in the static OperationData.PerforListSTC and lets the
 * user add them through FrmAddP, import them through PerformanceRefrenceFrm, delete them, open
 * their scanned attachments, and export them to Performance.docx with Aspose.Words. Init must run
 * first: it stores the work path and credentials in OperationData, loads the records into the
 * PerformanceLayout built over the FLP panel, and then calls UpStatus. UpStatus writes the file
 * name, file id and IsCombine flag back into the index item and raises
 * QualificationInfoChangeEvent. It also runs whenever PerformanceLayout raises its static UpStatus
 * event. The Load event reads the product list from EvaluationFactors.xml, and
 * SynchronousGoodsListData uses that list to seed the goods lists of newly added records.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using System.IO;
using Comm.Library;
using System.Diagnostics;
using System.Runtime.InteropServices;
using WELRITEC.Bid.Struct.Properties;
using WELRITEC.Bid.Struct.View.PerformanceView;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.BidLibrary.View;
using WELRITEC.BaseModel.EvaluationFactors;
using System.Drawing;
using Comm.Library.XML;
using System.Collections.Generic;
using Comm.Library.AsposeHelper;

namespace WELRITEC.Bid.Struct.View
{
    public partial class PerformanceFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Layout helper built over the FLP panel; every LoadIni call hands it to
        /// OperationData.LoadPerformance, which fills the panel.
        /// </summary>
        PerformanceLayout pl;

        public PerformanceFrm()
        {
            InitializeComponent();
            // UpStatus on PerformanceLayout is a static event, so removing the handler before
            // adding it keeps this form subscribed once; the designer's Dispose removes it again.
            PerformanceLayout.UpStatus -= UpStatus;
            PerformanceLayout.UpStatus += UpStatus;
            // Built after InitializeComponent because FLP only exists once the designer code has
            // run.
            pl = new PerformanceLayout(FLP);
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadIni(List<Performance> viewList, bool isRefrence)
        {
            try
            {
                // isRefrence is true for the initial load from Init and false for records brought
                // in by the reference dialog or the add dialog.
                OperationData.LoadPerformance(pl, viewList, isRefrence);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows the name in the gold rounded banner and sizes the banner to fit the text wrapped
        /// at the label's width; delRelevance hides the banner again.
        /// </summary>
        public void addRelevance(string name)
        {
            relelbl.Text = name;
            int hight;
            using (Graphics g = this.CreateGraphics())
                hight = g.MeasureString(name, relelbl.Font, relelbl.Width, StringFormat.GenericDefault).ToSize().Height;
            // A single line that measures 20 px keeps the designer height of 25; any other height
            // gets 4 px of padding, so text measuring 40 px gives a 44 px banner.
            pnlSignUpSummary.Height = hight == 20 ? 25 : hight + 4;
            pnlSignUpSummary.Visible = true;
        }
        public void delRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// Gives every column a light-gray header with a thin gray frame, and makes the Operation
        /// column draw the 查看 flag through FlagRendererEx.
        /// </summary>
        private void SetStyle()
        {
            //格式化行头 
            headerFormatStyle1.SetBackColor(Color.LightGray);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel));
            //改变行头颜色 
            foreach (var item in objectListView1.Columns)
            {
                ((ObjectListViewEx.OLVColumn)item).HeaderFormatStyle = headerFormatStyle1;
                //行头文字水平垂直居中  
                ((ObjectListViewEx.OLVColumn)item).HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                //去掉表头边框
                ((ObjectListViewEx.OLVColumn)item).HeaderDrawing =
                    new ObjectListViewEx.HeaderDrawingDelegate((g, r, columnIndex, column, isPressed, stateStyle) =>
                    {
                        stateStyle.FrameWidth = 0.4f;
                        stateStyle.FrameColor = Color.Gray;
                        return true;
                    });
            }
            ObjectListViewEx.FlagRendererEx renderer = new ObjectListViewEx.FlagRendererEx();
            renderer.Add(OperTypes.View, Resources.查看, "查看", Color.DarkBlue);
            this.Operation.Renderer = renderer;
            // Every row returns View here, so every row's Operation cell shows the same 查看 icon;
            // objectListView1_CellClick handles clicks on it.
            this.Operation.AspectGetter = delegate(object data)
            {
                return OperTypes.View;
            };

        }

        /// <summary>
        /// Flag values that the Operation column renderer maps to icons; View = 1 is the only
        /// member.
        /// </summary>
        [FlagsAttribute]
        [ComVisibleAttribute(true)]
        [Serializable]
        public enum OperTypes
        {
            /// <summary>
            /// 查看
            /// </summary>
            View = 0x1
        }

        #region Field


        /// <summary>
        /// Backing field for EQBidFileIndexItem, set in Init; UpStatus reads it without a null
        /// check, so Init has to run before UpStatus does.
        /// </summary>
        BidFileIndexItem _eqBidFileIndexItem;

        /// <summary>
        /// Products read from the evaluation factors by GetProductList; passed to the reference
        /// dialog and used to seed goods lists in SynchronousGoodsListData. It starts empty and
        /// stays empty if no matching factor is found.
        /// </summary>
        List<WELRITEC.BaseModel.EvaluationFactors.Product> listProduct = new List<Product>();

        #endregion


        #region IEnterpriseQualiUIController 成员
        /// <summary>
        /// 检查工作文件夹中是否存在固定文件
        /// </summary>
        /// <param name="workPath"></param>
        /// <returns></returns>
        private bool CheckWorkFile(string workPath)
        {
            // Returns true as soon as any listed file is missing from workPath; with the single
            // entry, true means Performance.xml is absent.
            bool flg = false;
            string[] fls = { "Performance.xml" };
            foreach (string fl in fls)
            {
                string fPath = Path.Combine(workPath, fl);
                if (!File.Exists(fPath))
                {
                    flg = true;
                    break;
                }
            }

            return flg;
        }

        /// <summary>
        /// Stores the work path and credentials in the static OperationData, so they are shared
        /// with all code that reads OperationData.
        /// </summary>
        public void Init(BidFileIndexItem eqBidFileIndexItem, string workPath, string userId, string passWord)
        {
            _eqBidFileIndexItem = eqBidFileIndexItem;

            OperationData.workPath = workPath;
            OperationData.userId = userId;
            OperationData.password = passWord;

            // The leading spaces push the title text to the right of the label's left-aligned
            // title image.
            quaNamelb.Text = "     " + eqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;

            // An empty path only shows a message; the method still goes on to load and update the
            // status.
            if (String.IsNullOrEmpty(OperationData.workPath))//空工作文件
            {
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            LoadIni(OperationData.PerforListSTC, true);
            // isChange is copied from IsCombine, so the UpStatus call below leaves IsCombine as it
            // already was.
            OperationData.isChange = _eqBidFileIndexItem.IsCombine;

            UpStatus();
        }

        /// <summary>
        /// 刷新左侧状态栏
        /// </summary>
        private void UpStatus()
        {
            //更新文件状态索引中的 IsCombine 
            if (OperationData.isChange)
                EQBidFileIndexItem.IsCombine = true;

            // Reset so that a later UpStatus, for example one raised by the layout event, does not
            // set IsCombine again unless something new sets isChange.
            OperationData.isChange = false;

            // FileName is empty when the list is null or empty and "Performance.xml" otherwise.
            // FileId mirrors it, and an empty name brings the "暂无数据" panel in front of the record
            // panel.
            if (OperationData.PerforListSTC == null) EQBidFileIndexItem.FileName = "";
            else EQBidFileIndexItem.FileName = OperationData.PerforListSTC.Count == 0 ? "" : "Performance.xml";
            EQBidFileIndexItem.FileId = EQBidFileIndexItem.FileName;
            //更新工具条状态

            if (String.IsNullOrEmpty(EQBidFileIndexItem.FileName))
                panelEmp.BringToFront();
            else FLPpanel.BringToFront();

            //通知状体栏刷新状态
            if (QualificationInfoChangeEvent != null)
                QualificationInfoChangeEvent(null, null);
        }
        /// <summary>
        /// Raised at the end of every UpStatus with a null sender and null args.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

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
        /// The interface exposes the form itself as the control to show.
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }
        #endregion

        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Points OperationData.loadPath at Qualifications\Performance under the
                // application root before the reference dialog is created.
                OperationData.loadPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath(), "Qualifications", "Performance");

                PerformanceRefrenceFrm pr = new PerformanceRefrenceFrm(OperationData.workPath, listProduct);
                pr.ShowDialog();
                // Imported records are loaded only when the dialog ends with Yes; any other result
                // just disposes the dialog.
                if (pr.DialogResult == DialogResult.Yes)
                {
                    LoadIni(OperationData.PerforListSTCref, false);

                    UpStatus();
                }
                pr.Dispose();
                FLP.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dele_Click(object sender, EventArgs e)
        {
            // Works on the single selected row; with no selection nothing happens.
            if (objectListView1.SelectedItem == null) return;

            if (MessageBox.Show("确定要删除当前选择数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                objectListView1.Focus();
                return;
            }

            // Index captured before removal so the selection can step back one row afterwards.
            int selindex = objectListView1.SelectedItem.Index;

            Performance qSel = objectListView1.SelectedItem.RowObject as Performance;

            // Each scanned attachment file of the record is deleted from disk before the record
            // leaves the list.
            foreach (AttachmentFileWithSign file in qSel.ScanCertificateList)
            {
                File.Delete(file.DownloadUrl);
            }

            OperationData.PerforListSTC.Remove(qSel);

            objectListView1.Items.Remove(objectListView1.SelectedItem);

            // The whole remaining list is rewritten to Performance.xml under the root name
            // "Performances", the same call used when a record is added.
            XmlSerializerHelper.SerializerToFile<List<Performance>>(OperationData.PerforListSTC, "Performances", Path.Combine(OperationData.workPath, "Performance.xml"));

            OperationData.isChange = true;
            UpStatus();

            // Deleting row 3 selects row 2; deleting row 0 leaves no row selected.
            if (selindex != 0)
                objectListView1.SelectedIndex = selindex - 1;

            objectListView1.Focus();
        }

        /// <summary>
        /// 生成word
        /// </summary>
        public void BuildWordDoc()
        {
            string strMsg = string.Empty;
            // A failed license only shows a message, marshalled to the UI thread through Invoke;
            // document creation still goes ahead.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权业绩License失败！");
                }));
            }
            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out strMsg);
            // CreateDocument reports success only by setting strMsg to "OK"; anything else aborts
            // the export.
            if (strMsg != "OK")
            {
                throw new Exception("创建业绩文档失败！");
            }
            try
            {
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                // With no records, an empty document is still saved so that Performance.docx
                // exists after the export.
                if (OperationData.PerforListSTC == null || OperationData.PerforListSTC.Count == 0)
                {
                    doc.Save(Path.Combine(OperationData.workPath, "Performance.docx"));
                    return;
                }
                //创建标题
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1", this.EQBidFileIndexItem.Name);

                //创建表格
                List<UCellStyle> CellStyle = new List<UCellStyle>();
                //头部表格样式
                List<string> TitleList = new List<string>() { "采购单位", "合作方", "签订日期", "合同金额(万元)", "买方业务代表", "买方联系电话" };
                // Widths of the six header and data columns, in the same order as TitleList; they
                // add up to 470.
                int[] CellWidths = new int[] { 110, 80, 80, 60, 60, 80 };

                //行数据样式
                List<UCellStyle> RowCellStyle = new List<UCellStyle>();

                for (int j = 0; j < 6; j++)
                {
                    UCellStyle cSt = new UCellStyle();
                    cSt.CellWidth = CellWidths[j];
                    cSt.CellStyle = "StyletTitleCenter";
                    CellStyle.Add(cSt);
                }

                // Column 3, the contract amount, is right-aligned; all other data cells are
                // left-aligned.
                for (int j = 0; j < 6; j++)
                {
                    UCellStyle cSt = new UCellStyle();
                    cSt.CellWidth = CellWidths[j];
                    //数据对齐方式
                    if (j == 3)
                        cSt.CellStyle = "styleCellTextRight";
                    else
                        cSt.CellStyle = "styleCellTextLeft";

                    RowCellStyle.Add(cSt);
                }

                //备注栏
                UCellStyle mTl1_0 = new UCellStyle();
                mTl1_0.CellStyle = "StyletTitleCenter";
                mTl1_0.CellWidth = 110.0;

                UCellStyle mTl1_1 = new UCellStyle();
                mTl1_1.CellStyle = "styleCellTextLeft";
                mTl1_1.CellWidth = 360.0;

                List<TableWithDetailData> TableWithDetailDataList = new List<TableWithDetailData>();
                foreach (Performance per in OperationData.PerforListSTC)
                {
                    Performance qui = per;

                    TableWithDetailData TableWithDetailDataModel = new TableWithDetailData();
                    List<string> MainRowData = new List<string>();

                    // Six values in the same order as TitleList; the date uses the short date
                    // format of the current culture.
                    MainRowData.Add(qui.PurchasingUnit);
                    MainRowData.Add(qui.Partner);
                    MainRowData.Add(qui.SingningDateOfDateTime.ToShortDateString());
                    MainRowData.Add(qui.SingningTotal.ToString());
                    MainRowData.Add(qui.Purchaser);
                    MainRowData.Add(qui.PurchaserPhone);

                    TableWithDetailDataModel.MainRowData = MainRowData;

                    List<DetailDataModel> ListDetails = new List<DetailDataModel>();
                    // ListDetails stays null unless at least one detail has a non-empty goods
                    // list, so details seeded by SynchronousGoodsListData with empty goods lists
                    // are left out of the document.
                    if (qui.DetailsList != null)
                    {
                        if (qui.DetailsList.Details != null)
                        {
                            if (qui.DetailsList.Details.Count > 0)
                            {
                                foreach (PerformanceDetails quib in qui.DetailsList.Details)
                                {
                                    DetailDataModel DetailDataModel = new DetailDataModel();
                                    DetailDataModel.DetailText = quib.Memo;
                                    if (quib.Detaillist != null)
                                    {
                                        List<string> ListDetailData = new List<string>();
                                        for (int j = 0; j < quib.Detaillist.Count; j++)
                                        {
                                            // Goods lines are numbered from 1: a second item named
                                            // Bolt with quantity 5 and unit pcs becomes "2、Bolt
                                            // 5pcs".
                                            ListDetailData.Add(string.Format("{0}、{1}    {2}{3}", (j + 1).ToString(), quib.Detaillist[j].GoodsName, quib.Detaillist[j].GoodsQuantity, quib.Detaillist[j].GoodsUnit));
                                        }
                                        DetailDataModel.DetailData = ListDetailData;
                                    }

                                    if (DetailDataModel.DetailData != null)
                                    {
                                        if (DetailDataModel.DetailData.Count > 0)
                                        {
                                            ListDetails.Add(DetailDataModel);
                                        }
                                    }
                                }

                                if (ListDetails.Count > 0)
                                {
                                    TableWithDetailDataModel.ListDetails = ListDetails;
                                }
                                else
                                {
                                    TableWithDetailDataModel.ListDetails = null;
                                }
                            }
                            else
                            {
                                TableWithDetailDataModel.ListDetails = null;
                            }
                        }
                        else
                        {
                            TableWithDetailDataModel.ListDetails = null;
                        }
                    }
                    else
                    {
                        TableWithDetailDataModel.ListDetails = null;
                    }

                    TableWithDetailDataList.Add(TableWithDetailDataModel);
                }
                AsposeHelper.InsertTableToDoc(doc, builder, CellStyle, RowCellStyle, mTl1_0, mTl1_1, TitleList, TableWithDetailDataList);

                //插入图片部分
                Dictionary<string, List<string>> DocumentInfoList = new Dictionary<string, List<string>>();
                foreach (Performance per in OperationData.PerforListSTC)
                {
                    Performance qui = per;
                    // The key is PurchasingUnit-Id; Dictionary.Add throws if two records share
                    // both values, and the catch below logs and rethrows the error.
                    string key = qui.PurchasingUnit + "-" + qui.Id;
                    List<string> imgPathList = new List<string>();
                    foreach (AttachmentFileWithSign file in qui.ScanCertificateList)
                    {
                        // Each entry joins the local file path and the display file name with "*".
                        imgPathList.Add(file.DownloadUrl + "*" + file.FileName);
                    }
                    DocumentInfoList.Add(key, imgPathList);
                }
                AsposeHelper.AppendDocOrPicture(doc, builder, DocumentInfoList, true, "StyleLevel2", true, 1);

                //按模块生成Doc文档
                doc.Save(Path.Combine(OperationData.workPath, "Performance.docx"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Kept in a field so that refrm_EventGetPerformance can dispose the dialog in its finally
        /// block.
        /// </summary>
        WELRITEC.BidLibrary.View.FrmAddP refrm = null;
        private void Add_Click(object sender, EventArgs e)
        {

            // The upload file type for the "EQ_Achievements" chapter is looked up in
            // BidFileCategory.xml and passed to the add dialog.
            string bidFileCategoryPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "Qualifications\\BidFileCategory.xml");
            string chpterType = OperationData.GetUpLoadFileTypeByChapterType("EQ_Achievements", bidFileCategoryPath);
            refrm = new WELRITEC.BidLibrary.View.FrmAddP(chpterType);
            refrm.EventReturnPerformance += new BidLibrary.View.FrmAddP.ReturnPerformance(refrm_EventGetPerformance);
            refrm.ShowDialog();
            refrm.Dispose();

        }

        /// <summary>
        /// Called by FrmAddP with the new record. It gives the record a fresh id, seeds its goods
        /// list, copies its attachments into the work folder, appends it to the list, saves
        /// Performance.xml, refreshes the status, and then lays out just this record.
        /// </summary>
        private void refrm_EventGetPerformance(Performance Performan)
        {
            try
            {
                if (OperationData.PerforListSTC == null) OperationData.PerforListSTC = new List<Performance>();

                // The "N" format gives 32 hex digits without hyphens.
                Performan.Id = Guid.NewGuid().ToString("N");
                Performance per = OperationData.PerforListSTC.Find(qua => { if (qua.Id == Performan.Id) return true; else return false; });

                if (per == null)
                {

                    // Attachment copies are stored in a "files" subfolder of the work path,
                    // created on first use.
                    string toFileList = Path.Combine(OperationData.workPath, "files");
                    if (!Directory.Exists(toFileList))
                    {
                        Directory.CreateDirectory(toFileList);
                    }

                    //创建货物清单界面
                    SynchronousGoodsListData(Performan);

                    //拷贝资料图片到本地工作文件夹
                    foreach (AttachmentFileWithSign file in Performan.ScanCertificateList)
                    {
                        string pathurl = file.DownloadUrl;
                        string extension = Path.GetExtension(file.DownloadUrl);
                        // Each attachment is copied under a new GUID name that keeps the original
                        // extension, and DownloadUrl is repointed to the copy, so deleting,
                        // opening and exporting later all use the local file.
                        file.DownloadUrl = Path.Combine(toFileList, Guid.NewGuid().ToString("N") + extension);
                        File.Copy(pathurl, file.DownloadUrl);
                    }

                    OperationData.PerforListSTC.Add(Performan);
                    XmlSerializerHelper.SerializerToFile<List<Performance>>(OperationData.PerforListSTC, "Performances", Path.Combine(OperationData.workPath, "Performance.xml"));

                    OperationData.isChange = true;
                    UpStatus();
                }
                else
                    FrmMessage.ShowModal("GUID 重复~！");

                // Only the new record is passed to the layout, with isRefrence false.
                LoadIni(new List<Performance> { Performan }, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                refrm.Dispose();
                FLP.Focus();
            }
        }

        /// <summary>
        /// Set while the attachment loop runs so that a click arriving during it returns at once.
        /// </summary>
        bool openOver = false;
        private void objectListView1_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            if (e.Column == null) return;
            // The column is found by its header text, so the header caption has to stay "操作".
            if (e.Column.Text.Equals("操作"))
            {
                if (openOver) return;
                openOver = true;
                List<AttachmentFileWithSign> listSing = (e.Model as Performance).ScanCertificateList;
                foreach (AttachmentFileWithSign file in listSing)
                {
                    // Each attachment that still exists is opened with the program associated with
                    // its file type; missing files are skipped without a message.
                    if (File.Exists(file.DownloadUrl))
                        Process.Start(file.DownloadUrl);
                }
                openOver = false;
            }

        }

        /// <summary>
        /// Reads EvaluationFactors.xml (root "packEvalFactors"), flattens it to leaf factors, and
        /// takes the ProductList of the first leaf whose RelChapterType is "EQ_Achievements" and
        /// whose FactorDataParam is set; if none matches, listProduct is left unchanged.
        /// </summary>
        public void GetProductList()
        {
            string path = Path.Combine(OperationData.workPath, "EvaluationFactors.xml");
            PackEvalFactors quaList = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(path, "packEvalFactors");
            List<Factor> factorList = GetAllFinalFactor(quaList);
            foreach (Factor factor in factorList)
            {
                if (factor.RelChapterType == "EQ_Achievements")
                {
                    if (factor.FactorDataParam != null)
                    {
                        listProduct = factor.FactorDataParam.ProductList;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 同步更新货物清单
        /// </summary>
        /// <param name="Performan"></param>
        public void SynchronousGoodsListData(Performance Performan)
        {
            // Seeds the goods details from listProduct only when DetailsList is null, Details is
            // null, or Details is empty. All three branches seed the same way, and a record that
            // already has details is left untouched.
            if (Performan.DetailsList == null)
            {
                Performan.DetailsList = new PerformanceDetailsList();
                Performan.DetailsList.Details = new List<PerformanceDetails>();
                foreach (var item in listProduct)
                {
                    WELRITEC.BaseModel.EvaluationFactors.Product p = item;
                    // A product is kept if any of Name, Unit or BaseCount is non-empty; only Name
                    // and Unit are copied, into Memo and Unit.
                    if (!String.IsNullOrEmpty(p.Name) ||
                        !String.IsNullOrEmpty(p.Unit) ||
                        !String.IsNullOrEmpty(p.BaseCount))
                    {
                        PerformanceDetails quaListSpan = new PerformanceDetails();
                        List<GoodsDetail> pos = new List<GoodsDetail>();
                        // Each seeded detail starts with an empty goods list and a new id.
                        quaListSpan.Detaillist = pos;

                        quaListSpan.Id = Guid.NewGuid().ToString("N");
                        quaListSpan.Memo = p.Name;
                        quaListSpan.Unit = p.Unit;

                        Performan.DetailsList.Details.Add(quaListSpan);
                    }
                }

            }
            else
            {
                if (Performan.DetailsList.Details == null)
                {
                    Performan.DetailsList.Details = new List<PerformanceDetails>();
                    foreach (var item in listProduct)
                    {
                        WELRITEC.BaseModel.EvaluationFactors.Product p = item;
                        if (!String.IsNullOrEmpty(p.Name) ||
                            !String.IsNullOrEmpty(p.Unit) ||
                            !String.IsNullOrEmpty(p.BaseCount))
                        {
                            PerformanceDetails quaListSpan = new PerformanceDetails();
                            List<GoodsDetail> pos = new List<GoodsDetail>();
                            quaListSpan.Detaillist = pos;

                            quaListSpan.Id = Guid.NewGuid().ToString("N");
                            quaListSpan.Memo = p.Name;
                            quaListSpan.Unit = p.Unit;

                            Performan.DetailsList.Details.Add(quaListSpan);
                        }
                    }
                }
                else
                {
                    if (Performan.DetailsList.Details.Count <= 0)
                    {
                        foreach (var item in listProduct)
                        {
                            WELRITEC.BaseModel.EvaluationFactors.Product p = item;
                            if (!String.IsNullOrEmpty(p.Name) ||
                                !String.IsNullOrEmpty(p.Unit) ||
                                !String.IsNullOrEmpty(p.BaseCount))
                            {
                                PerformanceDetails quaListSpan = new PerformanceDetails();
                                List<GoodsDetail> pos = new List<GoodsDetail>();
                                quaListSpan.Detaillist = pos;

                                quaListSpan.Id = Guid.NewGuid().ToString("N");
                                quaListSpan.Memo = p.Name;
                                quaListSpan.Unit = p.Unit;

                                Performan.DetailsList.Details.Add(quaListSpan);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the compliance, score, price and BOQ factor lists in that order and reduces them
        /// to leaf factors; AddRange throws if any of the four lists is null.
        /// </summary>
        public List<Factor> GetAllFinalFactor(PackEvalFactors evalFactors)
        {
            List<Factor> factorList = new List<Factor>();
            factorList.AddRange(evalFactors.ComplianceFactors);
            factorList.AddRange(evalFactors.ScoreFactors);
            factorList.AddRange(evalFactors.PriceFactors);
            factorList.AddRange(evalFactors.BoqFactors);

            return GetAllFinalFactor(factorList);

        }

        /// <summary>
        /// Depth-first: a factor with a non-empty child list is replaced by its leaves, and the
        /// parent itself is not kept. A with children B and C, where C has children D and E, gives
        /// [B, D, E].
        /// </summary>
        public List<Factor> GetAllFinalFactor(List<Factor> factorList)
        {
            List<Factor> listFactor = new List<Factor>();
            foreach (Factor factor in factorList)
            {
                if (factor.ChildFactorList != null)
                {
                    if (factor.ChildFactorList.Count > 0)
                    {
                        listFactor.AddRange(GetAllFinalFactor(factor.ChildFactorList));
                    }
                    else
                    {
                        listFactor.Add(factor);
                    }
                }
                else
                {
                    listFactor.Add(factor);
                }
            }
            return listFactor;
        }

        private void PerformanceFrm_Load(object sender, EventArgs e)
        {
            // Fills listProduct when the form loads, so that adds and references can seed goods
            // lists.
            GetProductList();
        }
    }
}
