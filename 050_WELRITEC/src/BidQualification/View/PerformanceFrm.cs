/*
 * Shows the performance records of one qualification chapter in a list and keeps them in step with
 * an XML file in the work folder and with the chapter's index item. InitData must run before
 * InitView or any handler: it builds the model by reflection from the chapter type, reads the
 * column and control configuration, creates bll, subscribes to its refEvent and to model.UpDate,
 * and loads the product list from the evaluation factors. LoadIni then binds the records and
 * selects the first row; selecting a row fills the two attachment tabs and one goods-detail tab
 * per product group. Records added or edited through bll come back through
 * refrm_EventGetPerformance, which copies attachments into a files folder, rewrites the whole list
 * to XML and calls Upstatus. Upstatus updates the index item's file name, id and combine flag,
 * switches between the empty placeholder and the list, and raises QualificationInfoChangeEvent;
 * BuildWordDoc later composes the chapter document through bll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Comm.Library.XML;
using Comm.Controls;
using Comm.Library.Log;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidQualificationService.View;
using Aspose.Words;
using WELRITEC.QualificationModels.BidFileModel;
using Comm.Library.AsposeHelper;
using System.Drawing;
using WELRITEC.BidLibrary;
using System.Xml;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidQualification.Operation;
using System.Linq;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using Comm.Controls.VCL;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using static WELRITEC.QualificationModels.BidFileModel.CommonHelper;
using ObjectListViewEx;
using WELRITEC.PluginEvalFactorHelper.View;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Properties;
using LinQManage.Models;
using static WELRITEC.BidLibrary.BidLibraryConsts;
using WELRITEC.BaseHelper;
using WELRITEC.BidQualification.Common;
using System.Reflection;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 业绩签章及独函窗体
    /// </summary>
    public partial class PerformanceFrm : Form, IEnterpriseQualiUIController
    {
        #region 成员变量
        /// <summary>
        /// Concrete model created by reflection in InitData and null until then, so every member
        /// that reads it depends on InitData having run. It carries PerformanceList, the FormInfos
        /// configuration, workPath, the file name used for saving and the isChange flag that
        /// Upstatus consumes.
        /// </summary>
        public PerformanceModelBase model;

        /// <summary>
        /// Created in InitData around the model. It loads PerformanceList, raises refEvent with
        /// records to store, handles add and modify requests, and writes document content in
        /// BuildWordDoc.
        /// </summary>
        private IBLL bll;

        /// <summary>
        /// Kept by AddRelevance so labMore_Click can show the full text, because labMemo only shows
        /// what fits and ends with an ellipsis.
        /// </summary>
        private string evalMemo;

        /// <summary>
        /// 当前选中的业绩
        /// </summary>
        private Performance currmodel;

        /// <summary>
        /// Values returned as cell aspects by the two action columns: clmModify returns MODIFY and
        /// clmOP returns DELETE for every row. The FlagRendererEx built in IniOlv has entries for
        /// those two flags only, each with its own icon, caption and colour.
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes
        {
            DELETE = 0x1,
            ADDED = 0x2,
            UN_ADD = 0x4,
            MODIFY = 0x8
        }

        /// <summary>
        /// 货物列表
        /// </summary>
        List<Product> listProduct = new List<Product>();

        /// <summary>
        /// 是否显示验收附件
        /// </summary>
        private bool isShowYanShouAttachment = false;

        #endregion

        #region 属性

        /// <summary>
        /// Set from the index item's ChapterType in the constructor; InitData builds the model
        /// class name from EqBidFileIndexItem.ChapterType directly, not from this property.
        /// </summary>
        public string CharactType { get; set; }
        /// <summary>
        /// 窗体model 判断资格证明如果该窗体model为空，说明资格证明该界面没有被加载出来。说明该证明可以不填
        /// </summary>
        public IModel ModelInfo
        {
            // Returns null until InitData has created the model, which is how a caller tells that
            // this page was never loaded.
            get { return model; }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 窗体数据改变后的操作
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;
        /// <summary>
        /// 点击 无联系点击触发的事件
        /// </summary>
        public event EventHandler IsNoResponseEvent;

        /// <summary>
        /// Appended after the configured columns in IniOlv. Its Index is compared in CellClick to
        /// start deletion and in CellOver to switch to a hand cursor.
        /// </summary>
        private readonly OLVColumn clmOP = new OLVColumn()
        {
            ForeColor = System.Drawing.Color.Empty,
            HeaderTextAlign = HorizontalAlignment.Center,
            Text = "操作",
            TextAlign = HorizontalAlignment.Center
        };

        /// <summary>
        /// Appended before clmOP in IniOlv; a click in this column hands editing over to bll
        /// instead of deleting.
        /// </summary>
        private readonly OLVColumn clmModify = new OLVColumn()
        {
            ForeColor = System.Drawing.Color.Empty,
            Text = "修改"
        };

        #endregion

        #region 属性

        /// <summary>
        /// 此 change 在文档生成合成部分使用
        /// </summary>
        public BidFileIndexItem EqBidFileIndexItem { get; set; }


        /// <summary>
        /// Makes InitData run once. It is set before the loading work starts, so even a failed
        /// initialisation is not retried unless Reload clears it.
        /// </summary>
        public Boolean IsLoadedData { get; set; } = false;
        /// <summary>
        /// Set when IniOlv has added the configured and action columns. Without it every LoadIni
        /// would append another copy of those columns. It is also passed on to bll.LoadDataSource.
        /// </summary>
        public Boolean IsLoadedView { get; set; } = false;

        #endregion

        #region 构造函数
        /// <summary>
        /// 业绩签章窗体
        /// </summary>
        /// <param name="item">章节基础数据结构实体</param>
        public PerformanceFrm(BidFileIndexItem item)
        {
            // Must come first, since the next lines style objectListView2 with headerFormatStyle1,
            // which InitializeComponent creates.
            InitializeComponent();
            CharactType = item.ChapterType;
            EqBidFileIndexItem = item;
            // The grid styling is run through ControlInvoke on the maker's main form. Neither
            // model nor bll exists yet; they are only created in InitData.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
            {
                BidQualificationConsts.SetOLVGridSttyle(objectListView2, this.headerFormatStyle1); ;
            }), false);
            // Read once here. When false, LoadIni strips attachments of type "01" from the loaded
            // records and PerformanceFrm_Load detaches the acceptance tab.
            isShowYanShouAttachment = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsShowYanShouAttachment();
        }
        #endregion

        #region 加载窗体

        /// <summary>
        /// 加载object上的数据
        /// </summary>
        private void LoadIni()
        {
            // Any exception during loading is shown in an error box with its message and not
            // passed to the caller.
            try
            {
                // Columns are added only on the first load; later calls to LoadIni, from
                // reference, add, modify or Reload, go straight to the data.
                if (!IsLoadedView)
                {
                    IsLoadedView = true;
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                    {
                        IniOlv();
                    }), false);
                }

                // Loading and binding run together through ControlInvoke so the list is filled on
                // the main form's thread.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    // Reloads model.PerformanceList through bll. At this point IsLoadedView is
                    // always true, because the block above has just set it if it was false.
                    bll.LoadDataSource<Performance>(IsLoadedView);

                    // SetObjects replaces the list contents with the model's list, so edits made
                    // directly to PerformanceList elsewhere show only after a call like this one.
                    objectListView2.SetObjects(model.PerformanceList);

                    // With acceptance attachments switched off, every attachment whose
                    // AttachmentType is "01" is removed from each record's in-memory list. Null
                    // records and records with a null or empty list are skipped.
                    if (!isShowYanShouAttachment)
                    {
                        foreach (var item in model.PerformanceList)
                        {
                            if (null != item?.ScanCertificateList && item?.ScanCertificateList?.Count > 0)
                            {
                                item.ScanCertificateList.RemoveAll(o => "01".Equals(o.AttachmentType));
                            }
                        }
                    }


                    // Selecting row 0 raises SelectedIndexChanged, which fills both attachment
                    // tabs and the goods tabs for the first record. An empty list selects nothing
                    // and leaves the panels as they were.
                    if (objectListView2.Items.Count > 0)
                    {
                        objectListView2.SelectedIndex = 0;
                    }

                    // Called with null arguments only to run ResetSize; the handler never reads
                    // its arguments.
                    objectListView2_ItemsChanged(null, null);

                    // With no products from the evaluation factors the goods title bar and goods
                    // tabs stay hidden, whichever record is selected.
                    if (listProduct.Count <= 0)
                    {
                        //隐藏详细信息控件
                        GoodsDetailShowSwitch(2);
                    }
                }), false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载object上的数据
        /// </summary>
        private void AutoReferenceLoadIni()
        {
            // Any exception is shown in an error box; nothing is passed to the caller.
            try
            {
                //加载数据源
                // When there is nothing to reference automatically, the view is left as it was.
                if (!bll.AutoReferenceLoadDataSource<Performance>())
                {
                    return;
                }

                // Same guard as in LoadIni, so the configured and action columns are added only
                // once.
                if (!IsLoadedView)
                {
                    IsLoadedView = true;
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                    {
                        IniOlv();
                    }), false);
                }

                // Unlike LoadIni, the data load here runs on the calling thread; only the binding
                // and the UpDate callback are marshalled to the main form.
                bll.LoadDataSource<Performance>(IsLoadedView);

                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    objectListView2.SetObjects(model.PerformanceList);
                    objectListView2_ItemsChanged(null, null);
                    // UpDate is wired to Upstatus in InitData, so after an automatic reference the
                    // index item, the empty-state panel and the change event are refreshed. This
                    // block does not select a row.
                    model.UpDate?.Invoke();
                }), false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 生成界面
        /// <summary>
        /// 添加右下角关联评审
        /// </summary>
        /// <param name="memo"></param>
        public void AddRelevance(string memo)
        {
            // Stores the full memo for the "more" dialog and shows the summary strip at the top of
            // the list area.
            evalMemo = memo;
            labMemo.Text = evalMemo;
            pnlSignUpSummary.Visible = true;
        }
        /// <summary>
        /// 隐藏右下角关联评审
        /// </summary>
        public void DelRelevance()
        {
            // Only hides the strip; evalMemo keeps its last value, so a later click on labMore
            // still shows it.
            pnlSignUpSummary.Visible = false;
        }
        /// <summary>
        /// 控制卡片的
        /// </summary>
        /// <param name="dealType"></param>
        public void CardDeal(CardDealType dealType)
        {
            // Lets the host card trigger the same paths as the add and reference controls; any
            // other CardDealType value does nothing.
            switch (dealType)
            {
                case CardDealType.Add:
                    Add_Click(null, null);
                    break;
                case CardDealType.Refresh:
                    Refre_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 工作路径
        /// </summary>
        public String charactType { get; set; }

        /// <summary>
        /// 初始化业绩相关数据
        /// </summary>
        public void InitData()
        {
            // Failures are only written to the log. Because IsLoadedData is already true by then,
            // later calls return at once and model or bll may stay null.
            try
            {
                if (IsLoadedData)
                {
                    return;
                }

                // Set before the work, so any further call while or after loading returns early;
                // Reload clears it to force a rebuild.
                IsLoadedData = !IsLoadedData;
                // The model class is looked up by name in the assembly that defines
                // PerformanceModelBase: its namespace, a dot, the chapter type, then "Model".
                Type type = typeof(PerformanceModelBase);
                Assembly asmb = Assembly.GetAssembly(type);
                string nameOFClass = type.Namespace + "." + EqBidFileIndexItem.ChapterType + "Model";
                // For a chapter type X this creates <namespace>.XModel, matched ignoring case. An
                // unknown name makes CreateInstance return null, the next line then throws, and
                // the catch logs it.
                model = (PerformanceModelBase)asmb.CreateInstance(nameOFClass, true);
                // Reads the column and control configuration from the folder named by QuaSignName
                // under BidQuaFormConfigPath. IniOlv builds columns from it and IsExist takes its
                // duplicate-check fields from it.
                model.FormInfos = WELRITEC.BidLibrary.BidLibraryConsts.GetQualificationFormInfos(Path.Combine(WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));

                // Removing before adding leaves exactly one Upstatus subscription on this model
                // even if the handler was already attached.
                model.UpDate -= this.Upstatus;
                model.UpDate += this.Upstatus;

                model.QuaName = (string)EqBidFileIndexItem.Name;

                //工作路径
                model.workPath = BidQualificationConsts.BidEditPath;

                // Copied from the index item before bll is created and data loaded.
                model.PerformanceStatusAndName = EqBidFileIndexItem.PerformanceStatusAndName;

                // Created only after the model's configuration, name and work path are set.
                bll = new EQ_PerformanceBLL(model);
                //添加被动接收结构体事件
                bll.refEvent -= refrm_EventGetPerformance;
                // refEvent is how added or edited records come back to this form; the same
                // remove-then-add pattern keeps one subscription.
                bll.refEvent += refrm_EventGetPerformance;

                // Hands the grid's container panel to bll.
                bll.SpecialCardContainer = panelEx1;

                //窗体标题修改
                quaNamelb.Text = "     " + (string)EqBidFileIndexItem.Name;
                // The window text reuses the label text, including its leading spaces.
                this.Text = quaNamelb.Text;

                // An empty work path is only reported; initialisation goes on and later file paths
                // are built from it.
                if (string.IsNullOrEmpty(model.workPath))
                    MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Loads the records into model.PerformanceList with the view flag forced to true.
                bll.LoadDataSource<Performance>(true);

                // Must follow the work path assignment, since it reads EvaluationFactors.xml from
                // that folder and fills listProduct.
                GetProductList();

                // Copies the index item's combine flag into isChange, so the Upstatus below keeps
                // IsCombine true and stamps a new FileModifyTime when it was already set.
                model.isChange = EqBidFileIndexItem.IsCombine;

                // Example: three records give BidLibraryFileName as the file name, while zero
                // records or a null list give an empty name. Upstatus repeats this and then
                // derives FileId from it.
                if (model.PerformanceList == null)
                    EqBidFileIndexItem.FileName = "";
                else
                    EqBidFileIndexItem.FileName = (model.PerformanceList.Count == 0 ? "" : model.BidLibraryFileName);
                // Upstatus runs before the view exists; its panel switching goes through
                // ControlInvoke on the main form.
                Upstatus();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("业绩初始化异常：" + e);
            }
        }
        /// <summary>
        /// 初始化界面相关数据
        /// </summary>
        public void InitView()
        {
            // LoadIni relies on InitData having created model and bll.
            LoadIni();
        }

        /// <summary>
        /// 自动引用初始化界面
        /// </summary>
        public void AutoReferenceInitView()
        {
            // Loads only when bll reports something to reference automatically.
            AutoReferenceLoadIni();
        }

        /// <summary>
        /// 自动引用资格证明特有属性获取
        /// </summary>
        /// <param name="chapterType"></param>           
        /// <param name="chapterName"></param>
        /// <returns></returns>
        public List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            // Passes both arguments straight to bll and returns its list unchanged.
            List<StuctAutoValue> result = bll.StructAutoGetValues(chapterType,chapterName);


            return result;
        }

        /// <summary>
        /// 重新调用数据源
        /// </summary>
        public void Reload()
        {
            // Clearing the flag lets InitData build a new model and bll. IsLoadedView stays true,
            // so InitView rebinds data without adding the columns a second time.
            IsLoadedData = false;
            InitData();
            InitView();
        }

        /// <summary>
        /// 窗体上数据发生变化之后调用此句
        /// </summary>
        private void Upstatus()
        {
            // Errors are written to the log with their message only; the UI may then be left
            // partly updated.
            try
            {

                // isChange is consumed here: when set, the index item is marked for combining with
                // the current time, and the flag is cleared in every case.
                if (model.isChange)
                {
                    EqBidFileIndexItem.IsCombine = true;
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                }
                model.isChange = false;

                // Same derivation as in InitData: an empty or null list gives an empty file name,
                // otherwise BidLibraryFileName.
                if (model.PerformanceList == null)
                    EqBidFileIndexItem.FileName = "";
                else
                    EqBidFileIndexItem.FileName = (model.PerformanceList.Count == 0 ? "" : model.BidLibraryFileName);
                // FileId follows FileName: empty name, empty id; otherwise the model's FileId.
                EqBidFileIndexItem.FileId = string.IsNullOrEmpty(
                        (string)EqBidFileIndexItem.FileName) ? string.Empty : model.FileId;

                // Having records forces the no-content checkbox off; if it was checked this runs
                // chkNoContent_CheckedChanged, which with records present sets IsNoResponse to
                // "false".
                if (model.PerformanceList?.Count > 0)
                {
                    chkNoContent.Checked = false;
                }

                // A no-response item never keeps a file name or id, whatever the list contains.
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    EqBidFileIndexItem.FileName = "";
                    EqBidFileIndexItem.FileId = "";
                }

                // No file name or a no-response item shows the placeholder with the reference and
                // add links and the no-content box, and hides the list area. Otherwise the list
                // area is brought forward and shown.
                if (string.IsNullOrEmpty((string)EqBidFileIndexItem.FileName) || EqBidFileIndexItem.IsNoFileResponse)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                    {
                        panelEmp.BringToFront();
                        panel2.Visible = false;
                    }), false);
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                    {
                        FLPpanel.BringToFront();
                        panel2.Visible = true;
                    }), false);
                }


                //资格证明附件处理
                if (OperationData.QuaLocation.Equals("01"))
                {
                    // When QuaLocation is "01", every attachment of every record is wrapped in an
                    // AttachmentUserControl, given its FileId and initialised. A null list here
                    // throws and ends in the catch.
                    model.PerformanceList.ForEach(c =>
                    {
                        c.ScanCertificateList.ForEach(d =>
                        {
                            AttachmentUserControl attUC = new AttachmentUserControl(d, 120);
                            string filepath = Path.Combine(BidQualificationConsts.BidEditPath, d.DownloadUrl);

                            attUC.FileId = d.FileId;
                            attUC.Init();
                        });
                    });
                }

                // Raised on the main form's thread with the model as sender, after the index item
                // has been updated, so the host sees the new file name and flags.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                {
                    QualificationInfoChangeEvent?.Invoke(model, null);

                }), false);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("Upstatus()错误" + e.Message);
            }
        }
        /// <summary>
        /// 返回窗口本身
        /// </summary>
        /// <returns></returns>
        public Form MainControl
        {
            get { return this; }
        }
        /// <summary>
        /// 引用业绩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves focus to the hidden header panel before the dialog opens.
                this.ActiveControl = panel1;
                // The dialog gets the work path, bll, model and product list; when it closes with
                // Yes the model already holds the chosen records, as LoadIni only reloads.
                var refrm = new PerformanceRefrenceFrm(model.workPath, bll, model, listProduct);
                // Candidates are fetched with an empty write path, a fresh PageInfo and an empty
                // select type while LoadHelper.ShowMsg runs.
                List<WELRITEC.QualificationModels.StructBaseModel.Performance> list =
                FormBase.Common.LoadHelper.ShowMsg(msg =>
                {
                    string writePath = "";
                    WELRITEC.BaseModel.PageInfo pageInfo = new BaseModel.PageInfo();
                    string selectType = "";
                    return refrm.GetTotalList(writePath, ref pageInfo, ref selectType);
                });


                // Filtering by status comes before the emptiness check, so a list whose entries
                // are all filtered out also gives the "add manually" message.
                refrm.FilterListByStatus(ref list);
                if (list == null || list.Count < 1)
                {
                    // The dialog is disposed on this path without being shown.
                    FrmMessage.ShowModal("无引用数据，请手动添加");
                    refrm.Dispose();
                    return;
                }

                // Only a Yes result counts as a change: isChange is set, the list is reloaded and
                // Upstatus marks the index item for combining.
                if (refrm.ShowDialog(this) == DialogResult.Yes)
                {
                    model.isChange = true;
                    LoadIni();
                    Upstatus();
                }
                refrm.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged with the exception and shown in an error box; the dialog is
                // not disposed on this path.
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 生成资格证明文档
        /// </summary>
        /// <returns></returns>
        public bool BuildWordDoc()
        {
            // Stays false unless SaveDoc or NoResponseSaveDoc completes, or when an IOException is
            // caught below.
            bool flag = false;
            string status = string.Empty;
            // A failed license check is shown but generation still continues.
            if (!AsposeHelper.AuthorizationLicense())
            {
                Invoke(new MethodInvoker(()=>
                {
                    FrmMessage.ShowModal("授权业绩License失败！");
                }));
            }

            // The SN setting from the maker configuration is passed into document creation.
            bool IsUseSN = WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsEQUseSN();
            // WaringFunc is given as the warning callback; it throws on an early image warning.
            Document doc = AsposeHelper.CreateDocument(out status, WaringFunc, false, 1, IsUseSN);
            // A status other than "OK" is logged and shown, but the save below still runs with the
            // returned document.
            if (status != "OK")
            {
                LogHelper.WriteLog("创建业绩文档失败！");

                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("创建业绩文档失败！");
                }), false);
            }

            try
            {
                // A no-response item gets the no-response content; otherwise bll writes the
                // records into the document.
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    bll.NoResponseSaveDoc(doc, EqBidFileIndexItem);
                }
                else
                {
                    bll.SaveDoc(doc, EqBidFileIndexItem);
                }
                flag = true;

            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory is rethrown as a general exception telling the user to check for
                // many scanned images or large attachments.
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
            }
            catch (System.IO.IOException ex)
            {
                flag = false;
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("合成业绩数据出错:请关闭当前占用文件后再试！");
                }), false);
            }
            catch (CustomNotFindFileException ex)
            {
                // The custom exception types below are logged and rethrown as the same type with a
                // prefixed message, so callers can still tell them apart.
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                throw new CustomNotFindFileException("合成业绩数据出错：" + ex.Message, ex);
            }
            catch (CustomOutofMemoryException ex)
            {
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                throw new CustomOutofMemoryException("合成业绩数据出错：" + ex.Message, ex);
            }
            catch (CustomCastException ex)
            {
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                throw new CustomCastException("合成业绩数据出错：" + ex.Message, ex);
            }
            catch (CustomNullReferenceException ex)
            {
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                throw new CustomNullReferenceException("合成业绩数据出错：" + ex.Message, ex);
            }
            catch (XmlException ex)
            {
                // An XML error about a missing root element becomes CustomXMLNoFindNodeException
                // naming Appendix.xml under the work path; any other XML error is rethrown.
                if (ex.Message.Contains("缺少根元素"))
                {
                    CustomXMLNoFindNodeException newEx = new CustomXMLNoFindNodeException(model.workPath + "\\Appendix.xml 缺少根元素", ex);
                    throw newEx;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Aspose.Words.UnsupportedFileFormatException ex)
            {
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                // A document format Aspose cannot read is reported as a damaged file.
                throw new Exception("合成业绩数据出错：文件已损坏", ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成业绩数据异常：", ex);
                throw ex;
            }

            return flag;
        }
        #endregion

        private void Add_Click(object sender, EventArgs e)
        {
            // The form adds nothing itself here; records that bll hands back through refEvent are
            // stored by refrm_EventGetPerformance.
            bll.AddNewStructData();
        }

        #region 响应控件被动触发事件
        /// <summary>
        /// 以引用方式添加数据（被动接收）
        /// 参数inputModel为新增或修改后的业绩，将列表序列化到指定目录；
        /// 参数FolderPath为附件来源目录
        /// </summary>
        /// <param name="inputModel"></param>
        private void refrm_EventGetPerformance(IStructModel inputModel, bool isModify = false, string FolderPath = "")
        {
            try
            {
                // The cast allows a null record, which is taken to mean nothing to store: status
                // is refreshed and the list reloaded.
                var checkmodel = (Performance)inputModel;

                if (checkmodel == null)
                {
                    Upstatus();
                    LoadIni();
                    return;
                }

                // Modify replaces the stored record with the same Id: the old entry is removed and
                // the edited one appended at the end of the list, keeping its own SortNo.
                if (isModify)
                {
                    var oldmodel = model.PerformanceList.Find(c => c.Id.Equals(checkmodel.Id));


                    // When QuaLocation is "00", every file of the old record is deleted from files
                    // under BidEditPath; the edited record's files are copied back further down if
                    // missing there.
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        foreach (var eled in oldmodel.ScanCertificateList)
                        {
                            // The stored name is FileId, or FullFileName when FileId is empty.
                            // Example: FileId "a.pdf" gives DownloadUrl files\a.pdf, relative to
                            // BidEditPath.
                            string name = string.IsNullOrEmpty(eled.FileId) ? eled.FullFileName : eled.FileId;
                            eled.DownloadUrl = Path.Combine("files", name);
                            File.Delete(Path.Combine(BidQualificationConsts.BidEditPath, eled.DownloadUrl));
                        }
                    }


                    // When QuaLocation is "01" the edited record only has its DownloadUrl values
                    // rewritten; no files are deleted or copied.
                    if (OperationData.QuaLocation.Equals("01"))
                    {
                        if (checkmodel.ScanCertificateList?.Count > 0)
                        {
                            foreach (var eled in checkmodel.ScanCertificateList)
                            {
                                string name = string.IsNullOrEmpty(eled.FileId) ? eled.FullFileName : eled.FileId;
                                eled.DownloadUrl = Path.Combine("files", name);
                            }
                        }
                    }

                    model.PerformanceList.Remove(oldmodel);

                    // The files folder is created under model.workPath, while the copies below are
                    // checked and written under BidEditPath.
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        string filesDir = Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(filesDir))
                            Directory.CreateDirectory(filesDir);

                        if (checkmodel.ScanCertificateList != null && checkmodel.ScanCertificateList.Count > 0)
                        {
                            foreach (var eled in checkmodel.ScanCertificateList)
                            {
                                // 如果附件没有命名，那么取文件名
                                string name = string.IsNullOrEmpty(eled.FileId) ? eled.FullFileName : eled.FileId;
                                eled.DownloadUrl = Path.Combine("files", name);

                                var fpath = Path.Combine(BidQualificationConsts.BidEditPath, eled.DownloadUrl);
                                // A file is copied from FolderPath only when the target is
                                // missing. Example: FileId "a.pdf" copies FolderPath\a.pdf to
                                // BidEditPath\files\a.pdf.
                                if (!File.Exists(fpath))
                                {
                                    string fullpath = string.IsNullOrEmpty(eled.FileId) ? Path.Combine(FolderPath, eled.FullFileName) : Path.Combine(FolderPath, eled.FileId);
                                    string path = Path.Combine(BidQualificationConsts.BidEditPath, eled.DownloadUrl);
                                    File.Copy(fullpath, path, true);
                                }
                            }
                        }
                    }

                    model.PerformanceList.Add(checkmodel);

                    // The whole list is rewritten to BidLibraryFileName under the work path with
                    // root element "Performances"; isChange then lets Upstatus stamp the index
                    // item.
                    XmlSerializerHelper.SerializerToFile<List<Performance>>(model.PerformanceList, "Performances", Path.Combine(model.workPath, model.BidLibraryFileName));
                    model.isChange = true;

                    this.Upstatus();

                    // Reloads the list, which rebinds and selects the first row, not the edited
                    // one.
                    LoadIni();

                    return;
                }
                else
                {
                    // A null list is created so a first record can be added.
                    if (model.PerformanceList == null) model.PerformanceList = new List<Performance>();
                    //这里面还要进行判断是否存在
                    // Duplicates are checked only by the fields marked IsCheckExists. When
                    // QuaLocation is "01" the check is bypassed and the record is always added.
                    if (this.IsExist<Performance>(model.PerformanceList, checkmodel) == null || OperationData.QuaLocation.Equals("01"))
                    {
                        // New attachments are copied into files under model.workPath.
                        string filesDir = Path.Combine(model.workPath, "files");
                        //判断此路径是否存在，不存在就创建
                        if (!Directory.Exists(filesDir))
                        {
                            Directory.CreateDirectory(filesDir);
                        }

                        // With products configured, the goods structure is rebuilt to match
                        // listProduct and the record's earlier goods rows are redistributed;
                        // without products the goods details are dropped.
                        if (listProduct.Count > 0)
                        {
                            SynchronousGoodsListData(checkmodel);
                        }
                        else
                        {
                            checkmodel.DetailsList = null;
                        }


                        foreach (var eled in checkmodel.ScanCertificateList)
                        {
                            //此句为了points做准备，如果在添加后点击保存文件名会变但是下载路径没变会白白复制新的文件，字数超出就命名不规范
                            var temppoints = eled.DownloadUrl;

                            // 使用扩展名的原因是有可能不是图片
                            var pict = Path.GetExtension(eled.DownloadUrl);

                            // Each attachment is copied from its current DownloadUrl, taken as a
                            // source path, to files\<FileId> under the work path, overwriting any
                            // file of that name. Example: DownloadUrl C:\in\x.jpg with FileId
                            // "abc.jpg" is copied to files\abc.jpg, which becomes the new
                            // DownloadUrl.
                            string name = (string)eled.FileId;
                            eled.DownloadUrl = Path.Combine("files", name);

                            var destFile = Path.Combine(filesDir, name);
                            File.Copy(temppoints, destFile, true);
                        }

                        // Appended at the end; SortNo is whatever the record arrived with.
                        model.PerformanceList.Add(checkmodel);
                        XmlSerializerHelper.SerializerToFile<List<Performance>>(model.PerformanceList, "Performances", Path.Combine(model.workPath, model.BidLibraryFileName));
                        model.isChange = true;
                        this.Upstatus();
                    }
                    else
                    {
                        // A duplicate is rejected before any file is copied or the list changed,
                        // and no reload follows.
                        MessageBox.Show("添加失败，此业绩已存在，如需替换，请先删除后再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Reached only after a successful add, because the duplicate path returns
                    // earlier.
                    LoadIni();

                }
            }
            catch (Exception ex)
            {
                // The message title depends on whether a modify or an add failed; nothing is
                // rolled back.
                if (isModify)
                {
                    MessageBox.Show("修改数据出错！ " + ex.Message, "修改失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        private void objectListView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting leaves the attachment and goods panels showing the last record.
            if (objectListView2.SelectedIndex == -1)
            {
                return;
            }

            if (objectListView2.SelectedItem == null)
            {
                return;
            }

            // The selection is kept in currmodel for the goods add, delete and reselect handlers.
            currmodel = objectListView2.SelectedItem.RowObject as Performance;
            // Rebuilds the goods tabs first, then the attachment panels.
            ShowPerformance(currmodel);
            // Both attachment panels are cleared and rebuilt for every selection.
            attachmentFLP.Controls.Clear();
            flpAcceptance.Controls.Clear();
            foreach (var item in currmodel.ScanCertificateList)
            {
                AttachmentUserControl auc = new AttachmentUserControl(item, 120);
                auc.FileId = item.FileId;
                auc.Init();
                // Attachments of type "01" go to the acceptance tab; every other type, including
                // null, goes to the contract tab.
                switch (item.AttachmentType)
                {
                    case "01":
                        flpAcceptance.Controls.Add(auc);
                        break;
                    default:
                        attachmentFLP.Controls.Add(auc);
                        break;
                }
            }


            // A record whose Status is "00" has the acceptance tab detached; any other status
            // attaches it to tabControl2 again, whatever isShowYanShouAttachment says.
            if ("00".Equals(currmodel.Status))
            {
                tabAcceptance.Parent = null;
            }
            else
            {
                tabAcceptance.Parent = tabControl2;
            }
            // Focus returns to the list and the first attachment tab is selected.
            objectListView2.Focus();
            tabControl2.SelectedIndex = 0;

        }

        #region 业绩中货物供货量
        /// <summary>
        /// 显示商务要求中的包含的货物名称信息
        /// </summary>
        /// <param name="model"></param>
        public void ShowPerformance(Performance model)
        {
            //判断专用参数中是否有参数币种 有的话就显示，无的话就隐藏控件
            if (listProduct.Count > 0)
            {
                //显示详细信息控件
                GoodsDetailShowSwitch(1);
                // Creates one tab per goods group of the record, replacing the tabs of the
                // previous selection.
                CreateGoodsControl(model);
            }
            else
            {
                //隐藏详细信息控件
                GoodsDetailShowSwitch(2);
            }
        }
        #endregion

        /// <summary>
        /// Adds columns in this order: configured columns, then the modify column, then the delete
        /// column. The sequence column from the designer is already there.
        /// </summary>
        private void IniOlv()
        {

            // Configured columns come from the model's FormInfos; without any, only the sequence
            // and two action columns appear.
            if (model.FormInfos != null
                && model.FormInfos.OlvColumnlist != null
                && model.FormInfos.OlvColumnlist.Count > 0)
            {
                foreach (OlvColumn item in model.FormInfos.OlvColumnlist)
                {
                    // Alignment values are cast straight to HorizontalAlignment, so the
                    // configuration has to use its numbering.
                    objectListView2.Columns.Add(new OLVColumn()
                    {
                        DisplayIndex = item.DisplayIndex,
                        AspectName = item.AspectName,
                        Text = item.Text,
                        FillsFreeSpace = item.FillsFreeSpace,
                        MinimumWidth = item.MinimumWidth,
                        Width = item.Width,
                        HeaderTextAlign = (HorizontalAlignment)item.HeaderTextAlign,
                        TextAlign = (HorizontalAlignment)item.TextAlign,
                        ForeColor = System.Drawing.Color.Empty
                    });
                }
            }

            //operator 新增修改列
            //修改
            objectListView2.Columns.Add(clmModify);
            //删除操作
            objectListView2.Columns.Add(clmOP);

            // One renderer serves both action columns; it draws the flag each column returns with
            // the icon, caption and colour given here.
            FlagRendererEx renderer = new FlagRendererEx();
            renderer.Add(OperTypes.MODIFY, Resources.Qua_Edit, "修改", System.Drawing.Color.FromArgb(32, 116, 228));
            renderer.Add(OperTypes.DELETE, Resources.QuaCard_Delete, "删除", System.Drawing.Color.FromArgb(255, 97, 97));
            
            //删除列
            clmOP.Renderer = renderer;
            // The aspect ignores the row, so every row shows a delete action.
            clmOP.AspectGetter = delegate (object row)
            {
                return OperTypes.DELETE;
            };

            //修改列
            clmModify.Renderer = renderer;
            // Likewise every row shows a modify action.
            clmModify.AspectGetter = delegate (object row)
            {
                return OperTypes.MODIFY;
            };
            // The empty-list text is built from the model's chapter name.
            objectListView2.EmptyListMsg = "请输入" + model.QuaName;
        }

        private void objectListView2_CellClick(object sender, CellClickEventArgs e)
        {
            // A click in the delete column asks for confirmation before anything is removed.
            if (e.ColumnIndex == clmOP.Index)
            {
                if (e.Item != null && e.Item.RowObject is Performance)
                {
                    if (FrmMessage.Show("是否删除该业绩？", FrmMessageType.Question) == DialogResult.Yes)
                    {
                        Performance item = (Performance)e.Item.RowObject;

                        // File paths are collected first and deleted only after the list has
                        // changed.
                        List<string> filelist = new List<string>();
                        //删除对应的附件
                        foreach (var itemed in item.ScanCertificateList)
                        {
                            string fileName = string.Empty;
                            // Paths with more than two backslash-separated parts are used as they
                            // are; shorter ones are joined to the work path. Example: files\a.pdf
                            // has two parts and becomes <workPath>\files\a.pdf, while C:\x\y\a.pdf
                            // has four and is used directly.
                            string[] pathParts = itemed.DownloadUrl.Split(new char[] { '\\' });
                            if (pathParts.Length > 2)
                            {
                                fileName = (string)itemed.DownloadUrl;
                            }
                            else
                            {
                                fileName = Path.Combine(model.workPath, itemed.DownloadUrl);
                            }
                            // One locked file stops the whole deletion before the list is touched,
                            // so no record and no file is removed.
                            if (BidQualificationConsts.IsFileLocked(fileName))
                            {
                                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                                {
                                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                                }), false);
                                return;
                            }


                            filelist.Add(fileName);
                        }

                        // After removal, SortNo is renumbered from 1 in list order. Example:
                        // removing the second of three records turns 1, 3 into 1, 2.
                        model.PerformanceList.Remove(item);
                        int newSort = 1;
                        foreach (Performance ited in model.PerformanceList)
                        {
                            ited.SortNo = newSort++;
                        }
                        objectListView2.SetObjects(model.PerformanceList);
                        // Selects the first remaining record, or clears both attachment panels
                        // when none is left.
                        if (objectListView2.Items.Count > 0)
                        {
                            objectListView2.SelectedIndex = 0;
                        }
                        else
                        {
                            attachmentFLP.Controls.Clear();
                            flpAcceptance.Controls.Clear();
                        }
                        tabControl2.SelectedIndex = 0;
                        // Files are deleted after the list has changed; DataToXml then saves the
                        // list and runs Upstatus, which shows the placeholder once the list is
                        // empty.
                        filelist.ForEach(c => File.Delete(c));
                        this.DataToXml();
                    }
                }
            }
            else if (e.ColumnIndex == clmModify.Index)
            {
                // Editing is handed to bll with a null argument; the clicked row is not read here.
                bll.ModifyStructData(null);
            }
        }

        private void objectListView2_CellOver(object sender, CellOverEventArgs e)
        {
            //如果指到的点是功能列，光标指向为手型
            if (e.ColumnIndex == clmOP.Index || e.ColumnIndex == clmModify.Index)
            {
                // The cursor is set on the form as a whole.
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the whole list, then runs Upstatus. Upstatus has already cleared isChange by the
        /// time the index item is stamped again below.
        /// </summary>
        private void DataToXml()
        {
            XmlSerializerHelper.SerializerToFile<List<Performance>>(model.PerformanceList, "Performances", Path.Combine(model.workPath, model.BidLibraryFileName));
            model.isChange = true;
            Upstatus();

            EqBidFileIndexItem.IsCombine = true;
            EqBidFileIndexItem.FileModifyTime = DateTime.Now;
        }



        /// <summary>
        /// The same save as DataToXml but without Upstatus, so the panels and change event are not
        /// refreshed. It is used by the goods-detail edits, which never change the number of
        /// records.
        /// </summary>
        private void DataToXML()
        {
            XmlSerializerHelper.SerializerToFile<List<Performance>>(model.PerformanceList, "Performances", Path.Combine(model.workPath, model.BidLibraryFileName));
            model.isChange = true;
            EqBidFileIndexItem.IsCombine = true;
            EqBidFileIndexItem.FileModifyTime = DateTime.Now;

        }

        private void objectListView2_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {
            ResetSize();
        }

        private void PerformanceFrm_SizeChanged(object sender, EventArgs e)
        {
            ResetSize();
        }

        private void ResetSize()
        {
            // Both item changes and size changes only repaint the form.
            Refresh();
        }

        private void labMore_Click(object sender, EventArgs e)
        {
            // Shown modeless with the memo kept by AddRelevance.
            FrmMoreFactorMemo moreFactorMemoFrm = new FrmMoreFactorMemo(evalMemo);
            moreFactorMemoFrm.Show();
        }

        private void PerformanceFrm_Load(object sender, EventArgs e)
        {
            // Sets drag and drop objects on the list.
            objectListView2.DragSource = new WELRITEC.BidLibrary.Model.DragSource();
            objectListView2.DropSink = new WELRITEC.BidLibrary.Model.RearrangingDropSink(true);
            //默认选中listview的0号索引
            objectListView2.SelectedIndex = 0;

            // The acceptance tab is detached when the setting is off; otherwise the contract tab
            // gets the longer caption.
            if (!isShowYanShouAttachment)
            {
                tabAcceptance.Parent = null;
            }
            else
            {
                tabContract.Text = "中标通知书或合同附件";
            }

            // Mirrors the stored no-response state into the checkbox. Because the values already
            // agree, the change handler does not switch the item between responding and not
            // responding.
            if (EqBidFileIndexItem.IsNoFileResponse)
            {
                chkNoContent.Checked = true;
            }
            else
            {
                chkNoContent.Checked = false;
            }
            
        }

        /// <summary>
        /// 文档生成时的图片告警处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="count"></param>
        public void WaringFunc(string msg, int count)
        {
            // Throws only for the message "ImageWaring" with a count below 2. Example: counts 0
            // and 1 abort generation, while 2 and above are ignored, as is every other message.
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        #region 判断是否存在逻辑业绩
        /// <summary>
        /// 判断是否存在相关资质  暂时没使用到quaList集合，后期可以根据资质逻辑本身多个相同的资质
        /// </summary>
        /// <param name="quaList"></param>
        /// <param name="addQua"></param>
        /// <returns></returns>
        private T2 IsExist<T2>(List<T2> quaList, T2 addQua)
        {
            try
            {
                // Only fields flagged IsCheckExists in the form configuration take part. Without
                // configuration, default is returned, so every record counts as new.
                List<FrmControl> frmControls;
                if (model != null
                    && model.FormInfos != null
                    && model.FormInfos.FrmControllist != null
                    && model.FormInfos.FrmControllist.Count > 0)
                {
                    frmControls = new List<FrmControl>();
                    foreach (FrmControl item in model.FormInfos.FrmControllist)
                    {
                        if (item.IsCheckExists)
                        {
                            frmControls.Add(item);
                        }
                    }

                    if (quaList != null)
                    {
                        foreach (T2 item in quaList)
                        {
                            // A record matches when the value strings of all checked fields are
                            // equal. Example: with checked fields A and B, a record equal on A
                            // only reaches 1 of 2 and does not match; equal on both, it is
                            // returned. With no flagged fields nothing ever matches.
                            int isExistCount = 0;//用来计数判定 当 判定数量等于设定集合数量时说明完全重复了。
                            foreach (FrmControl fr in frmControls)
                            {
                                if (OperationData.GetValue(fr.ModelName, item).ToString()
                                    == OperationData.GetValue(fr.ModelName, addQua).ToString())
                                {
                                    isExistCount++;
                                }
                                if (isExistCount == frmControls.Count)
                                {
                                    return item;
                                }
                            }
                        }
                    }
                }
                return default(T2);
            }
            catch (Exception ex)
            {
                // Any error while comparing is shown in a message box and the record is treated as
                // not existing.
                Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                }));
                return default(T2);
            }
        }

        #endregion

        #region 显示对应控件
        //结构体发生改变
        public void GoodsDetailShowSwitch(int flag)
        {
            // 1 shows the goods title bar and tabs; any other value hides both.
            if (flag == 1)
            {
                panelGoodsTitle.Visible = true;
                tabControl1.Visible = true;
            }
            else
            {
                panelGoodsTitle.Visible = false;
                tabControl1.Visible = false;
            }
        }


        #endregion

        private void picAdd_Click(object sender, EventArgs e)
        {
            if (currmodel != null)
            {
                // Moves focus to a label before the row is added.
                this.ActiveControl = label1;
                // The grid for the selected goods tab is found by the name girdGoodsDetail-<Id>,
                // where Id is the tab's Tag set in CreateGoodsControl.
                var foundControls = tabControl1.Controls.Find("girdGoodsDetail-" + tabControl1.SelectedTab.Tag.ToString(), true);

                if (foundControls.Length > 0)
                {
                    // 使用第一个找到的控件  
                    var ctrl = foundControls[0] as ObjectListViewEx.ObjectListView;
                    // Adds a placeholder row to the matching group with SortNo one past the
                    // current count, name "货物名称", quantity "0" and the group's unit. Example: two
                    // rows give SortNo 3. The placeholder name shows as an empty box when editing
                    // starts.
                    foreach (var it in currmodel.DetailsList.Details)
                    {
                        if (it.Id == tabControl1.SelectedTab.Tag.ToString())
                        {
                            GoodsDetail temp = new GoodsDetail();
                            temp.SortNo = it.Detaillist.Count + 1;
                            temp.GoodsName = "货物名称";
                            temp.GoodsQuantity = "0";
                            temp.GoodsUnit = it.Unit;
                            it.Detaillist.Add(temp);
                            ctrl.AddObject(temp);
                            // Saved at once without Upstatus.
                            DataToXML();
                            break;
                        }
                    }
                }


            }
            else
            {
                MessageBox.Show("请选择业绩后添加", "提示");
            }
        }
        private void picRemove_Click(object sender, EventArgs e)
        {
            if (currmodel != null)
            {
                // Same grid lookup by tab Tag as in picAdd_Click.
                var foundControls = tabControl1.Controls.Find("girdGoodsDetail-" + tabControl1.SelectedTab.Tag.ToString(), true);

                if (foundControls.Length > 0)
                {
                    // 使用第一个找到的控件  
                    var ctrl = foundControls[0] as ObjectListViewEx.ObjectListView;
                    if (ctrl.SelectedItem != null)
                    {
                        GoodsDetail item = ctrl.SelectedItem.RowObject as GoodsDetail;
                        foreach (var it in currmodel.DetailsList.Details)
                        {
                            if (it.Id == tabControl1.SelectedTab.Tag.ToString())
                            {
                                // Removes the selected row from its group, then renumbers from 1.
                                // Example: removing row 2 of 3 turns 1, 3 into 1, 2.
                                it.Detaillist.Remove(item);

                                int newSort = 1;
                                foreach (GoodsDetail ited in it.Detaillist)
                                {
                                    ited.SortNo = newSort++;
                                }

                                ctrl.SetObjects(it.Detaillist);
                                DataToXML();
                                break;
                            }
                        }


                    }
                    else
                    {
                        MessageBox.Show("请选中要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }

            }
            else
            {
                // Shown when no record is selected, with the same text as the add handler.
                MessageBox.Show("请选择业绩后添加", "提示");
            }
        }

        /// <summary>
        /// 业绩要求
        /// 生成货物列表
        /// </summary>
        /// <param name="model"></param>
        public void CreateGoodsControl(Performance model)
        {
            //每次生成界面之前都要将生成的界面删除
            tabControl1.TabPages.Clear();

            // Tabs are cleared every time; a record with no DetailsList leaves tabControl1 empty.
            if (model.DetailsList != null)
            {
                foreach (PerformanceDetails item in model.DetailsList.Details)
                {
                    TabPage tabPageList = new TabPage();
                    tabPageList.BackColor = Color.White;
                    tabPageList.Text = item.Memo;

                    // The Tag carries the group Id; the goods add, delete and reselect handlers
                    // rebuild the grid name from it.
                    tabPageList.Tag = item.Id;

                    tabControl1.TabPages.Add(tabPageList);

                    // Each tab gets its own grid, bound only to its group's rows.
                    CreateButtonAddGrid(tabPageList, item.Id, model);
                }
            }
        }

        //生成表格 
        public void CreateButtonAddGrid(TabPage tabPage, string ListId, Performance model)
        {
            // The grid sits in a bordered panel that fills the tab.
            PanelEx girdpanel = new PanelEx()
            {
                BorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle()
                {
                    LineColor = System.Drawing.Color.FromArgb(217, 217, 217),
                    LineWidth = 1F
                },
                Location = new Point(50, 6),
                Name = "panelEx1",
                Size = new System.Drawing.Size(860, 130),
                TabIndex = 104,
                Dock = DockStyle.Fill
            };

            // The grid's Name embeds ListId so Controls.Find can locate it; a single click starts
            // cell editing.
            var girdGoodsDetail = new ObjectListViewEx.ObjectListView()
            {
                //边框不显示，原因是overlay可添加的内容不可超出此值          
                Dock = DockStyle.Fill,
                EmptyListMsg = "请填写同类货物供货量",
                EmptyListMsgFont = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel),
                AllowSelectNullItem = false,
                AlternateRowBackColor = System.Drawing.SystemColors.Control,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick,
                Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor = System.Drawing.Color.FromArgb(51, 51, 51),
                FullRowSelect = true,
                GridLineStyle = { LineColor = System.Drawing.Color.LightGray },
                HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable,
                HeaderUsesThemes = false,
                HighlightBackgroundColor = System.Drawing.Color.FromArgb(233, 243, 251),
                HighlightForegroundColor = System.Drawing.Color.FromArgb(93, 154, 248),

                Location = new System.Drawing.Point(1, 1),
                Name = "girdGoodsDetail-" + ListId,
                OwnerDraw = true,
                RowHeight = 30,
                ShowGroups = false,
                ShowItemToolTips = true,
                Size = new System.Drawing.Size(860, 121),
                TabIndex = 99,
                UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(233, 243, 251),
                UnfocusedHighlightForegroundColor = System.Drawing.Color.FromArgb(93, 154, 248),
                UseAlternatingBackColors = true,
                UseCompatibleStateImageBehavior = false,
                UseCustomSelectionColors = true,
                View = System.Windows.Forms.View.Details,

            };

            CreateGridColumns(girdGoodsDetail);
            // Both edit handlers are attached to every grid created here.
            girdGoodsDetail.CellEditFinishing += girdGoodsDetail_CellEditFinishing;
            girdGoodsDetail.CellEditStarting += girdGoodsDetail_CellEditStarting;
            
            girdpanel.Controls.Add(girdGoodsDetail);
            tabPage.Controls.Add(girdpanel);

            // Renumbers the matching group's SortNo from 1 before binding.
            foreach (var item in model.DetailsList.Details)
            {

                if (item.Id == ListId)
                {
                    int newSort = 1;
                    foreach (GoodsDetail ited in item.Detaillist)
                    {
                        ited.SortNo = newSort++;
                    }
                    girdGoodsDetail.SetObjects(item.Detaillist);
                }
            }

        }

        public void CreateGridColumns(ObjectListViewEx.ObjectListView girdGoodsDetail)
        {
            // Columns, in order: a zero-width blank column, the sequence number, goods name
            // filling spare width, unit and quantity. Only name and quantity are left editable,
            // and the edit handlers also cancel any other column.
            var olvcolumn = new ObjectListViewEx.OLVColumn()
            {
                CellPadding = null,
                IsEditable = false,
                Text = "",
                Width = 0,
            };
            var olvcolumn0 = new ObjectListViewEx.OLVColumn()
            {
                AspectName = "SortNo",
                CellPadding = null,
                IsEditable = false,
                Text = "序号",
                Width = 40,
            };
            var olvcolumn1 = new ObjectListViewEx.OLVColumn()
            {
                AspectName = "GoodsName",
                CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0),
                HeaderTextAlign = HorizontalAlignment.Center,
                Text = "货物名称",
                FillsFreeSpace = true,
                Width = 170,
                WordWrap = false
            };


            var olvcolumn2 = new ObjectListViewEx.OLVColumn()
            {
                AspectName = "GoodsUnit",
                CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0),
                HeaderTextAlign = HorizontalAlignment.Center,
                IsEditable = false,
                Text = "单位",
                TextAlign = HorizontalAlignment.Center,
                Width = 80,
            };
            var olvcolumn3 = new ObjectListViewEx.OLVColumn()
            {
                AspectName = "GoodsQuantity",
                CellPadding = null,
                HeaderTextAlign = HorizontalAlignment.Center,
                Text = "数量",
                TextAlign = HorizontalAlignment.Center,
                Width = 80,
            };

            girdGoodsDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            olvcolumn,
            olvcolumn0,
            olvcolumn1,
            olvcolumn2,
            olvcolumn3
            });
        }


        private void girdGoodsDetail_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Any failure, such as a quantity that double.Parse cannot read, cancels the edit.
            try
            {
                var listview = sender as ObjectListViewEx.ObjectListView;

                var rowObj = e.RowObject;
                if (rowObj != null)
                {
                    var obj = (GoodsDetail)rowObj;
                    // Name and quantity get their own text boxes; any other column is cancelled.
                    if (e.Column.AspectName == "GoodsName")
                    {
                        TextBox tb = new System.Windows.Forms.TextBox();
                        tb.Bounds = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, listview.RowHeight);

                        // The placeholder name and a null value both open as an empty box, so the
                        // user types from scratch.
                        if (e.Value != null)
                        {
                            if (e.Value.ToString() == "货物名称")
                            {
                                tb.Text = "";
                            }
                            else
                            {
                                tb.Text = e.Value.ToString();
                            }
                        }
                        else
                        {
                            tb.Text = "";
                        }

                        e.Control = tb;
                    }
                    else if (e.Column.AspectName == "GoodsQuantity")
                    {

                        var tb = new System.Windows.Forms.TextBox();
                        // The quantity box filters keys through NumberDotTextbox_KeyPress.
                        tb.KeyPress += this.NumberDotTextbox_KeyPress;
                        // The box takes the column width and moves left by half the difference.
                        // Example: a 80-wide column with a 60-wide cell moves X left by 10 and
                        // makes the box 80 wide.
                        tb.Bounds = new System.Drawing.Rectangle(e.CellBounds.X - (e.Column.Width / 2 - e.CellBounds.Width / 2), e.CellBounds.Y, e.Column.Width, listview.RowHeight);

                        if (e.Value != null)
                        {
                            // Zero, as in the "0" of a new row, opens as an empty box; a
                            // non-numeric value throws and the catch cancels the edit.
                            if (double.Parse(e.Value.ToString()) == 0.0)
                            {
                                tb.Text = "";
                            }
                            else
                            {
                                tb.Text = e.Value.ToString();
                            }

                        }
                        else
                        {
                            tb.Text = "";
                        }
                        e.Control = tb;
                    }
                    else
                    {
                        //对其他列进行操作
                        e.Cancel = true;
                    }
                }
            }
            catch //如果转换类出错则结束
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 单元格编辑完成，保存货物名称或数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void girdGoodsDetail_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // Errors, such as a null NewValue, are shown in a message box.
            try
            {
                var refObj = e.RowObject;
                if (refObj != null)
                {
                    var obj = (GoodsDetail)refObj;
                    if (e.Column.AspectName == "GoodsName")
                    {
                        // Empty names or quantities are refused with a message and the edit
                        // cancelled; accepted values are saved at once through DataToXML.
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("货物名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            obj.GoodsName = e.NewValue.ToString();
                            DataToXML();
                        }

                    }
                    else if (e.Column.AspectName == "GoodsQuantity")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("货物数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            // The quantity is stored as text; only the keypress filter limits what
                            // can be typed.
                            obj.GoodsQuantity = e.NewValue.ToString();
                            DataToXML();

                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Codes 48 to 57 are the digits, 8 is Backspace and 46 is the dot. Other keys are blocked,
        /// as are a second dot, a dot in an empty box, and a digit after a lone "0". Example: 0
        /// then 5 stays "0", while 0, dot, 5 gives "0.5". The checks read the whole text, not the
        /// caret position.
        /// </summary>
        public void NumberDotTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只允许键入数字.
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 46))
            {
                e.Handled = true;
            }
            else if (e.KeyChar == 46 && ((TextBox)sender).Text.IndexOf(".") != -1)//小数点已经存在
            {
                e.Handled = true;
            }
            else if (e.KeyChar == 46 && ((TextBox)sender).Text == "") //首位不是符号
            {
                e.Handled = true;
            }
            else if (e.KeyChar != 46 && e.KeyChar != 8 && ((TextBox)sender).Text == "0") //首位不是0
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        private void labReSelect_Click(object sender, EventArgs e)
        {
            if (currmodel != null)
            {
                // The dialog gets the record and the selected group Id; only an OK result triggers
                // the refresh below.
                FrmReSelect frmReSelect = new FrmReSelect(currmodel, tabControl1.SelectedTab.Tag.ToString());

                if (frmReSelect.ShowDialog() == DialogResult.OK)
                {
                    var foundControls = tabControl1.Controls.Find("girdGoodsDetail-" + tabControl1.SelectedTab.Tag.ToString(), true);

                    if (foundControls.Length > 0)
                    {
                        // 使用第一个找到的控件  
                        var ctrl = foundControls[0] as ObjectListViewEx.ObjectListView;
                        foreach (var it in currmodel.DetailsList.Details)
                        {
                            if (it.Id == tabControl1.SelectedTab.Tag.ToString())
                            {


                                // Renumbers the group's rows from 1 and rebinds the grid;
                                // DataToXml then saves and runs Upstatus.
                                int newSort = 1;
                                foreach (GoodsDetail ited in it.Detaillist)
                                {
                                    ited.SortNo = newSort++;
                                }
                                ctrl.SetObjects(it.Detaillist);
                            }
                        }

                        DataToXml();

                    }


                }
            }
        }

        #region 获取货物列表

        /// <summary>
        /// 获取货物列表
        /// </summary>
        public void GetProductList()
        {
            // A missing EvaluationFactors.xml leaves listProduct as it was.
            var path = Path.Combine(model.workPath, "EvaluationFactors.xml");
            if (File.Exists(path))
            {
                var evalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(path, "packEvalFactors");
                if (evalFactors != null)
                {
                    List<Factor> allFactors = GetAllFinalFactor(evalFactors);

                    // Takes the ProductList of the first leaf factor whose RelChapterType equals
                    // the model's chapter type and has a FactorDataParam; later matches are
                    // ignored.
                    foreach (Factor item in allFactors)
                    {
                        if (item.RelChapterType == model.ChapterType)
                        {
                            if (item.FactorDataParam != null)
                            {
                                listProduct = item.FactorDataParam.ProductList;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // If the file exists but deserialisation gives null, a message is shown and
                    // the process exits with code 0.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("获取同类货物数量清单失败，反序列化指标失败。");
                        Environment.Exit(0);
                    }), false);
                }
            }
        }

        /// <summary>
        /// 同步货物列表
        /// </summary>
        public void SynchronousGoodsListData(Performance Performan)
        {
            // With products configured, DetailsList is always rebuilt from listProduct. Only the
            // rows of the first existing group are kept and redistributed; rows of other groups
            // are dropped.
            if (listProduct.Count > 0)
            {
                if (Performan.DetailsList != null)
                {
                    if (Performan.DetailsList.Details != null)
                    {
                        if (Performan.DetailsList.Details.Count > 0)
                        {
                            //暂存一下当前已填的数据
                            List<GoodsDetail> TempGood = new List<GoodsDetail>();
                            TempGood.AddRange(Performan.DetailsList.Details[0].Detaillist);

                            //清除原有数据
                            Performan.DetailsList = null;

                            //填充一次结构数据
                            FillStructure(Performan);

                            //自动同步查询列表框数据，匹配已填数据到新数据框中
                            SynGoodsListFromBidLibrary(Performan, TempGood);
                        }
                        else
                        {
                            Performan.DetailsList = null;

                            //填充一次结构数据
                            FillStructure(Performan);
                        }

                    }
                    else
                    {
                        Performan.DetailsList = null;

                        //填充一次结构数据
                        FillStructure(Performan);
                    }
                }
                else
                {
                    Performan.DetailsList = null;

                    //填充一次结构数据
                    FillStructure(Performan);
                }
            }
        }

        /// <summary>
        /// 填充一次结构数据
        /// </summary>
        public void FillStructure(Performance Performan)
        {
            //重新新建商务要求
            Performan.DetailsList = new PerformanceDetailsList();
            //重新添加货物detaillist
            Performan.DetailsList.Details = new List<PerformanceDetails>();

            // One group per product, each with a new Guid Id in "N" format, 32 hex digits without
            // dashes, the product name as Memo and the product unit.
            foreach (Product item in listProduct)
            {
                // A product whose name, unit and base count are all empty gets no group.
                if (string.IsNullOrEmpty(item.Name) && string.IsNullOrEmpty(item.Unit) && string.IsNullOrEmpty(item.BaseCount))
                {
                    continue;
                }
                PerformanceDetails tempDetails = new PerformanceDetails();
                List<GoodsDetail> tempGoodsName = new List<GoodsDetail>();
                tempDetails.Detaillist = tempGoodsName;
                tempDetails.Id = Guid.NewGuid().ToString("N");
                tempDetails.Memo = item.Name;
                tempDetails.Unit = item.Unit;
                Performan.DetailsList.Details.Add(tempDetails);
            }
        }

        /// <summary>
        /// 默认情况下匹配数据
        /// </summary>
        public void SynGoodsListFromBidLibrary(Performance Performan, List<GoodsDetail> listGoods)
        {
            // With one group, every kept row goes into it with that group's unit; with no groups
            // nothing is added.
            if (Performan.DetailsList.Details.Count == 1)
            {
                foreach (GoodsDetail item in listGoods)
                {
                    GoodsDetail temp = new GoodsDetail();
                    temp.GoodsName = item.GoodsName;
                    temp.GoodsUnit = Performan.DetailsList.Details[0].Unit;
                    temp.GoodsQuantity = item.GoodsQuantity;

                    Performan.DetailsList.Details[0].Detaillist.Add(temp);
                }
            }
            else if (Performan.DetailsList.Details.Count > 1)
            {
                //字符匹配
                StringCompute sc = new StringCompute();

                //已填的数据
                foreach (GoodsDetail item in listGoods)
                {
                    //同名率集合
                    List<decimal> listRate = new List<decimal>();

                    //最相近
                    decimal bothever = 0;

                    foreach (PerformanceDetails details in Performan.DetailsList.Details)
                    {
                        // For each filled row, its goods name is rated for similarity against
                        // every product name, and the row is copied into the first product with
                        // the highest rate. Example: rates 0.5, 0.8, 0.8 copy the row into the
                        // second product. Rates 0, 0, 0 copy it into the first, because the best
                        // rate stays 0.
                        sc.SpeedyCompute(details.Memo, item.GoodsName);
                        // The rate of each comparison is kept in listRate, in group order,
                        // together with the best rate so far.
                        decimal temprate = sc.ComputeResult.Rate;
                        if (bothever < temprate)
                        {
                            bothever = temprate;
                        }
                        listRate.Add(temprate);

                    }

                    //多次进行匹对  时间复杂度 O(n*2)
                    for (int i = 0; i < listRate.Count; i++)
                    {
                        // Stops at the first group equal to the best rate, so each kept row is
                        // copied into exactly one group.
                        if (bothever == listRate[i])
                        {
                            GoodsDetail temp = new GoodsDetail();
                            temp.GoodsName = item.GoodsName;
                            temp.GoodsUnit = Performan.DetailsList.Details[i].Unit;
                            temp.GoodsQuantity = item.GoodsQuantity;

                            Performan.DetailsList.Details[i].Detaillist.Add(temp);
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 查询最终的指标列表
        /// </summary>
        /// <param name="evalFactors"></param>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(PackEvalFactors evalFactors)
        {
            // Groups are joined in the order compliance, score, price, BOQ before flattening,
            // which decides which leaf GetProductList finds first.
            List<Factor> allFactor = new List<Factor>();
            allFactor.AddRange(evalFactors.ComplianceFactors);
            allFactor.AddRange(evalFactors.ScoreFactors);
            allFactor.AddRange(evalFactors.PriceFactors);
            allFactor.AddRange(evalFactors.BoqFactors);
            return GetAllFinalFactor(allFactor);
        }

        /// <summary>
        /// 查询基础列表
        /// </summary>
        /// <param name="factorList"></param>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(List<Factor> factorList)
        {
            // Recursive flattening: a factor with children is replaced by its leaves, and a factor
            // with a null or empty child list is itself a leaf. Example: A with children B and C,
            // where C has child D, gives B and D.
            List<Factor> finalFactors = new List<Factor>();
            foreach (Factor factor in factorList)
            {
                if (factor.ChildFactorList != null)
                {
                    if (factor.ChildFactorList.Count > 0)
                    {
                        finalFactors.AddRange(GetAllFinalFactor(factor.ChildFactorList));
                    }
                    else
                    {
                        finalFactors.Add(factor);
                    }
                }
                else
                {
                    finalFactors.Add(factor);
                }
            }
            return finalFactors;
        }
        #endregion

        private void chkNoContent_CheckedChanged(object sender, EventArgs e)
        {
            // Checking turns a responding item into a no-response one: it is marked for combining,
            // IsNoResponse becomes "true", file name and id are cleared and both events raised.
            // Checking an item already not responding does nothing.
            if (chkNoContent.Checked)
            {
                if (EqBidFileIndexItem.IsNoFileResponse == false) //从响应改为不响应
                {
                    EqBidFileIndexItem.IsCombine = true; //标记为已合成
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                    EqBidFileIndexItem.IsNoResponse = "true";

                    //文件名 id置为空
                    EqBidFileIndexItem.FileName = "";
                    EqBidFileIndexItem.FileId = "";
                    //通知父节点发生改变
                    QualificationInfoChangeEvent?.Invoke(this.model, null);
                    // Raised with null sender and arguments after the change event.
                    IsNoResponseEvent?.Invoke(null, null);
                }
            }
            else
            {
                // Unchecking with records present only sets IsNoResponse to "false", without
                // events; with no records, a no-response item is reverted and both events raised.
                if (null != model.PerformanceList && model.PerformanceList.Count > 0)
                {
                    EqBidFileIndexItem.IsNoResponse = "false";
                }
                else //从不响应改为响应
                {
                    if (EqBidFileIndexItem.IsNoFileResponse == true)
                    {
                        EqBidFileIndexItem.IsCombine = true;  //标记为已合成
                        EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                        EqBidFileIndexItem.IsNoResponse = "false";

                        //文件名 id置为空
                        EqBidFileIndexItem.FileName = "";
                        EqBidFileIndexItem.FileId = "";
                        //通知父节点发生改变
                        QualificationInfoChangeEvent?.Invoke(this.model, null);
                        IsNoResponseEvent?.Invoke(null, null);
                    }
                }
            }
        }
    }
}
