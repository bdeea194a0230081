/*
 * Shows the performance records of one bid file chapter in a grid. Users can add, reference,
 * modify, delete and drag-reorder records there, and edit per-product goods quantities for the
 * selected record. InitData builds the chapter model by reflection and wraps it in a
 * business-logic object (bll). InitView then binds model.PerformanceList to objectListView2 on the
 * main form thread. Added or modified records come back through bll.refEvent into
 * refrm_EventGetPerformance, which copies attachment files into the work folder, serializes the
 * whole list to XML and calls Upstatus. Upstatus writes the chapter state onto EqBidFileIndexItem,
 * swaps between the empty-state panel and the list panel, and raises QualificationInfoChangeEvent.
 * The product list read from EvaluationFactors.xml (listProduct) decides whether goods-detail tabs
 * appear, and IsLoadedData and IsLoadedView keep model creation and column setup from repeating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using Comm.Library.AsposeHelper;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.BidQualificationService.View;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.BidLibrary;
using Comm.Library.XML;
using Comm.Library.Log;
using Aspose.Words;
using WELRITEC.BidQualification.Common;
using System.IO;
using System.Xml;
using Aspose.Words.Tables;
using LinQManage.Models;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.BidQualification.Operation;
using System.Reflection;
using System.Drawing;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BaseHelper;
using WELRITEC.PluginEvalFactorHelper.View;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using Comm.Controls.VCL;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.Res;
using WELRITEC.EditorHelper;

namespace WELRITEC.BidQualification.View
{
    public partial class PerformanceFrm : Form, IEnterpriseQualiUIController
    {
        /// <summary>
        /// Set from the index item's ChapterType in the constructor.
        /// </summary>
        public string CharactType { get; set; }
        /// <summary>
        /// Chapter model created by reflection in InitData; it is null until InitData succeeds, and
        /// nearly every method below dereferences it.
        /// </summary>
        public PerformanceModelBase model;
        /// <summary>
        /// Exposes the same model instance through the IModel interface, so callers see the live
        /// list, not a snapshot.
        /// </summary>
        public IModel ModelInfo
        {
            get { return model; }
        }
        /// <summary>
        /// Raised with the model as sender by Upstatus and by the no-response checkbox handler,
        /// always with null event args.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;
        /// <summary>
        /// Raised with a null sender only when the no-response checkbox actually flips the chapter
        /// between responding and not responding.
        /// </summary>
        public event EventHandler IsNoResponseEvent;

        /// <summary>
        /// 业绩章节自动化参考必须要实现这个属性
        /// </summary>
        public BidFileIndexItem EqBidFileIndexItem { get; set; }

        /// <summary>
        /// InitData sets this to true on its first call and returns early on later calls; Reload
        /// clears it to force a rebuild.
        /// </summary>
        public bool IsLoadedData { get; set; }

        /// <summary>
        /// Becomes true the first time LoadIni or AutoReferenceLoadIni adds the configured columns,
        /// so IniOlv runs once per form; without it every reload would append the columns again. It
        /// is also passed to bll.LoadDataSource.
        /// </summary>
        public bool IsLoadedView { get; set; }

        /// <summary>
        /// 真实数据的货物名称
        /// </summary>
        List<Product> listProduct = new List<Product>();

        /// <summary>
        /// 是否显示验收附件
        /// </summary>
        private bool isShowYanShouAttachment = false;

        //操作列
        private readonly OLVColumn clmOP = new OLVColumn
        {
            ForeColor = Color.Empty,
            HeaderTextAlign = HorizontalAlignment.Center,
            Text = "操作",
            TextAlign = HorizontalAlignment.Center
        };

        /// <summary>
        /// 修改、编辑列
        /// </summary>
        private readonly OLVColumn clmModify = new OLVColumn
        {
            ForeColor = Color.Empty,
            Text = "修改"
        };

        /// <summary>
        /// Flag values act as cell aspects for the modify and delete columns; IniOlv registers
        /// MODIFY and DELETE with a FlagRendererEx, which draws the matching icon and caption for
        /// each value.
        /// </summary>
        [Serializable]
        [Flags]
        [System.Runtime.InteropServices.ComVisible(true)]
        public enum OperTypes : int
        {
            DELETE = 1,
            ADDED = 2,
            UN_ADD = 4,
            MODIFY = 8,
        }


        #region 构造函数

        /// <summary>
        /// Stores the chapter type and index item and styles the grid, but loads no data; InitData
        /// and then InitView (or AutoReferenceInitView) must be called before the form shows
        /// records.
        /// </summary>
        public PerformanceFrm(BidFileIndexItem item)
        {
            InitializeComponent();

            CharactType = item.ChapterType;
            EqBidFileIndexItem = item;

            // Styling runs through ControlInvoke on the main maker form because grid properties
            // must be set on the UI thread.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                WELRITEC.BidQualification.Common.BidQualificationConsts.SetOLVGridSttyle(objectListView2, headerFormatStyle1);
            });

            // The setting is read once here and reused by LoadIni, the selection handler and the
            // Load handler, so a later change to the setting does not affect an open form.
            isShowYanShouAttachment = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsShowYanShouAttachment();
        }

        #endregion

        #region View加载

        /// <summary>
        /// 数据加载
        /// </summary>
        private void LoadIni()
        {
            // Rebinds the grid from the model; any exception, including a null model when InitData
            // failed, is shown in a message box instead of propagating.
            try
            {
                // Adds the configured columns the first time only, flipping IsLoadedView before
                // the invoke so a re-entrant call does not add them twice.
                if (!IsLoadedView)
                {
                    IsLoadedView = !IsLoadedView;
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        IniOlv();
                    });
                }
                // Everything that touches controls is marshalled to the main form's thread in one
                // call so binding, selection and layout happen in order.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    // The data source is reloaded through bll before model.PerformanceList is
                    // handed to the grid.
                    bll.LoadDataSource<Performance>(IsLoadedView);
                    objectListView2.SetObjects(model.PerformanceList);
                    // When acceptance attachments are hidden, each record loses its attachments
                    // whose AttachmentType is "01" in memory, so neither attachment tab nor later
                    // saves from this list see them.
                    if (!isShowYanShouAttachment)
                    {
                        foreach (Performance item in model.PerformanceList)
                        {
                            if (item?.ScanCertificateList?.Count > 0)
                            {
                                item.ScanCertificateList.RemoveAll(o => "01".Equals(o.AttachmentType));
                            }
                        }
                    }
                    // Selecting row 0 fires SelectedIndexChanged, which fills the attachment tabs
                    // and goods tabs for that record.
                    if (objectListView2.Items.Count > 0)
                    {
                        objectListView2.SelectedIndex = 0;
                    }
                    // Called directly with null arguments to trigger the same repaint as a real
                    // ItemsChanged event.
                    objectListView2_ItemsChanged(null, null);
                    // With no product list configured the goods title bar and goods tabs stay
                    // hidden even if no row was selected.
                    if (!(listProduct.Count > 0))
                    {
                        GoodsDetailShowSwitch(2);
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.Message, "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 自动参考，数据加载
        /// </summary>
        private void AutoReferenceLoadIni()
        {
            // Unlike LoadIni, nothing is bound when bll reports that no auto-reference data was
            // loaded, no row is selected, and model.UpDate is invoked at the end, which InitData
            // wired to Upstatus.
            try
            {
                //加载业绩数据源
                //所有章节转换成原来的业绩数据源
                var isLoaded = bll.AutoReferenceLoadDataSource<Performance>();
                if (isLoaded)
                {
                    if (!IsLoadedView)
                    {
                        //加载控件
                        IsLoadedView = !IsLoadedView;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                        {
                            IniOlv();
                        });
                    }
                    //装载数据
                    bll.LoadDataSource<Performance>(IsLoadedView);
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        objectListView2.SetObjects(model.PerformanceList);
                        objectListView2_ItemsChanged(null, null);
                        // Null-conditional so an unwired model skips the status refresh instead of
                        // throwing.
                        model.UpDate?.Invoke();
                    });
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex.Message, "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        #endregion

        #region 添加评审内容

        /// <summary>
        /// Stores the memo for the "more" dialog opened by labMore and shows it in the summary
        /// strip.
        /// </summary>
        public void AddRelevance(String memo)
        {
            evalMemo = memo;
            labMemo.Text = evalMemo;
            pnlSignUpSummary.Visible = true;
        }

        /// <summary>
        /// Only hides the strip; evalMemo keeps its last value, so the "more" dialog still shows it
        /// if opened.
        /// </summary>
        public void DelRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        #endregion  添加评审内容

        #region 卡片操作

        /// <summary>
        /// 投标卡片面板操作
        /// </summary>
        public void CardDeal(WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType dealType)
        {
            // Maps card actions onto the toolbar handlers: Add starts the add flow, Delete runs
            // Refre_Click, which opens the reference dialog; other values do nothing.
            switch (dealType)
            {
                case WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType.Add:
                    Add_Click(null, null);
                    break;
                case WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType.Delete:
                    Refre_Click(null, null);
                    break;
            }
        }

        #endregion

        public string charactType { get; set; }

        #region 加载模型

        /// <summary>
        /// Created in InitData around the current model; it loads data, saves documents, starts add
        /// and modify flows, and raises refEvent with the resulting record.
        /// </summary>
        private IBLL bll;

        /// <summary>
        /// 评审内容，从评审表里直接获取。
        /// </summary>
        private string evalMemo;

        /// <summary>
        /// Record bound to the selected grid row, set by SelectedIndexChanged; the goods add,
        /// remove and reselect handlers do nothing useful while it is null.
        /// </summary>
        private Performance currmodel;

        /// <summary>
        /// Runs once per IsLoadedData cycle: builds model and bll, loads data and the product list,
        /// then publishes status; failures are only logged and leave IsLoadedData true.
        /// </summary>
        public void InitData()
        {
            try
            {
                if (IsLoadedData) { return; }
                IsLoadedData = !IsLoadedData;

                // The model type name is the namespace of PerformanceModelBase plus the chapter
                // type plus "Model", looked up case-insensitively in that assembly; for
                // ChapterType "Abc" it becomes "<namespace>.AbcModel". If no such type exists
                // CreateInstance returns null and the next line throws into the catch.
                Type typeM = typeof(PerformanceModelBase);
                Assembly ModelAssembly = Assembly.GetAssembly(typeM);
                string qtypName = typeM.Namespace + "." + EqBidFileIndexItem.ChapterType + "Model";
                model = (PerformanceModelBase)ModelAssembly.CreateInstance(qtypName, true);
                // Form layout and column configuration come from QuaSignName\ConfigXmlName under
                // the qualification form config path; IniOlv and IsExist read them later.
                model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(Path.Combine(WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));

                //由于切换工程，导致model实例无法更改，订阅了之前的事件。
                model.UpDate -= Upstatus;
                // Removing before adding keeps at most one Upstatus subscription on the model even
                // when InitData runs again through Reload.
                model.UpDate += new UpdateDelegateClass.upDateDelegate(Upstatus);

                model.QuaName = (string)EqBidFileIndexItem.Name;
                model.workPath = BidQualificationConsts.BidEditPath;
                model.PerformanceStatusAndName = EqBidFileIndexItem.PerformanceStatusAndName;
                // The remove-then-add pair on refEvent likewise keeps refrm_EventGetPerformance
                // from being called twice per returned record.
                bll = new EQ_PerformanceBLL(model);
                //先移除订阅的事件
                bll.refEvent -= new WELRITEC.QualificationModels.BidFileModel.CommonHelper.ReturnStruct(refrm_EventGetPerformance);
                //在订阅新的事件
                bll.refEvent += new WELRITEC.QualificationModels.BidFileModel.CommonHelper.ReturnStruct(refrm_EventGetPerformance);
                // panelEx1, which hosts the grid, is handed to bll as its card container.
                bll.SpecialCardContainer = panelEx1;

                // Title gets five leading spaces and is copied to the form text.
                quaNamelb.Text = "     " + (string)EqBidFileIndexItem.Name;
                this.Text = quaNamelb.Text;
                // An empty work path only warns; loading still continues and may fail later on
                // path operations.
                if (string.IsNullOrEmpty(model.workPath)) MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);


                // GetProductList must follow this, because it reads EvaluationFactors.xml from
                // model.workPath and uses model.ChapterType.
                bll.LoadDataSource<Performance>(true);
                //获取同类货物数量清单
                GetProductList();
                // Seeding isChange from IsCombine means Upstatus below keeps IsCombine true and
                // stamps a fresh FileModifyTime whenever the chapter was already marked for
                // combining.
                model.isChange = EqBidFileIndexItem.IsCombine;
                // FileName is cleared when the list is null or empty, otherwise it points at the
                // library XML file.
                if (model.PerformanceList == null)
                    EqBidFileIndexItem.FileName = "";
                else
                    EqBidFileIndexItem.FileName = model.PerformanceList.Count == 0 ? "" : model.BidLibraryFileName;
                Upstatus();
            }
            catch (Exception ex)
            {
                // Only logged; the form may then hold a null or half-initialised model.
                LogHelper.WriteLog("业绩初始化异常：" + ex);
            }
        }

        /// <summary>
        /// Public entry point matching AutoReferenceInitView; it only delegates to LoadIni.
        /// </summary>
        public void InitView()
        {
            LoadIni();
        }

        /// <summary>
        /// 自动单项参考加载数据
        /// </summary>
        public void AutoReferenceInitView()
        {
            //业绩数据源
            AutoReferenceLoadIni();
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        public void Reload()
        {
            // Clearing the flag makes InitData create a new model and bll; IsLoadedView stays
            // true, so the grid columns from the first load are kept.
            IsLoadedData = false;
            InitData();
            InitView();
        }

        /// <summary>
        /// Delegates to bll, so it throws if InitData has not created bll yet.
        /// </summary>
        public List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            return bll.StructAutoGetValues(chapterType, chapterName);
        }

        /// <summary>
        /// 更新章节状态
        /// </summary>
        private void Upstatus()
        {
            // Any exception is caught and logged with its message only, so callers never see a
            // status failure.
            try
            {
                // isChange is consumed here: a pending change marks the chapter for combining and
                // stamps the time once, then the flag is reset.
                if (model.isChange)
                {
                    EqBidFileIndexItem.IsCombine = true;
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                }
                model.isChange = false;
                if (model.PerformanceList == null)
                    EqBidFileIndexItem.FileName = "";
                else
                    EqBidFileIndexItem.FileName = model.PerformanceList.Count == 0 ? "" : model.BidLibraryFileName;

                // FileId follows FileName: empty name means empty id, otherwise the model's id is
                // used.
                EqBidFileIndexItem.FileId = string.IsNullOrEmpty(EqBidFileIndexItem.FileName) ? string.Empty : model.FileId;

                // Unchecking the box fires chkNoContent_CheckedChanged; with records present that
                // handler only sets IsNoResponse to "false".
                if (model.PerformanceList?.Count > 0)
                {
                    this.chkNoContent.Checked = false;
                }

                // Checked after the checkbox update, so a chapter still marked as not responding
                // has its file name and id cleared regardless of records.
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    EqBidFileIndexItem.FileName = "";
                    EqBidFileIndexItem.FileId = "";
                }

                // Empty file name or no response brings the empty-state panel to the front and
                // hides the record area; otherwise the list panel is shown.
                if (string.IsNullOrEmpty(EqBidFileIndexItem.FileName) || EqBidFileIndexItem.IsNoFileResponse)
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        panelEmp.BringToFront();
                        panel2.Visible = false;
                    });
                }
                else
                {
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        FLPpanel.BringToFront();
                        panel2.Visible = true;
                    });
                }

                // When QuaLocation is "01", an AttachmentUserControl is built and initialised for
                // every attachment of every record; the controls are not added to any container
                // here.
                if (OperationData.QuaLocation.Equals("01"))
                {
                    model.PerformanceList.ForEach(c =>
                    {
                        c.ScanCertificateList.ForEach(d =>
                        {
                            AttachmentUserControl au = new AttachmentUserControl(d, 120);
                            string path = System.IO.Path.Combine(BidQualificationConsts.BidEditPath, d.DownloadUrl);
                            au.FileId = d.FileId;
                            au.Init();
                        });
                    });

                }

                // Raised on the main form thread so subscribers may touch controls directly.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                {
                    QualificationInfoChangeEvent?.Invoke(model, null);
                });

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Upstatus()错误" + ex.Message);
            }
        }

        /// <summary>
        /// The form itself is the control the host embeds.
        /// </summary>
        public Form MainControl
        {
            get { return this; }
        }

        #endregion

        #region 引用与添加

        /// <summary>
        /// 引用获取业绩
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            // Fetches candidate records first and opens the reference dialog only when at least
            // one valid record exists.
            try
            {
                this.ActiveControl = panel1;//给上个鼠标焦点，免得闪现文件图片
                // The dialog gets the work path, bll, model and product list so it can convert
                // referenced records for this chapter.
                PerformanceRefrenceFrm refrm = new PerformanceRefrenceFrm(model.workPath, bll, model, listProduct);
                // The list is fetched under LoadHelper.ShowMsg with an empty keyword, a fresh
                // PageInfo and an empty error string; it only decides whether the dialog is worth
                // opening.
                var rlist = LoadHelper.ShowMsg(msg =>
                {
                    string v = "";
                    PageInfo pageInfo = new PageInfo();
                    string errMsg = "";
                    return refrm.GetTotalList(v, ref pageInfo, ref errMsg);
                });
                //筛选状态为有效的结果
                refrm.FilterListByStatus(ref rlist);
                // A null or empty result after status filtering shows a hint, disposes the dialog
                // and returns without showing it.
                if (rlist == null || rlist.Count < 1)
                {
                    FrmMessage.ShowModal("无引用数据，请手动添加");
                    refrm.Dispose();
                    return;
                }
                // Only a Yes result marks the model changed and reloads; any other result leaves
                // the list as it was.
                if (refrm.ShowDialog(this) == DialogResult.Yes)
                {
                    model.isChange = true;
                    LoadIni();
                    Upstatus();
                }
                // Disposed on both the cancel and the accept path; an exception skips this and
                // reaches the catch instead.
                refrm.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Returns true only when the save call completes; an IOException returns false after a
        /// message, and the other listed failures are rethrown with a "合成业绩数据出错" prefix.
        /// </summary>
        public bool BuildWordDoc()
        {
            bool bl = false;
            string msg = string.Empty;

            // A license failure only shows a message; document creation still runs.
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    FrmMessage.ShowModal("授权业绩License失败！");
                }));
            }

            // The serial-number setting is passed through to CreateDocument.
            var isSNUse = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsEQUseSN();

            // WaringFunc is the warning callback; it throws when image warnings arrive with a
            // count below 2.
            Document docDoc = AsposeHelper.CreateDocument(out msg, this.WaringFunc, false, 1, isSNUse);
            // Any msg other than "OK" is logged and shown, but the method carries on with the
            // returned document.
            if (msg != "OK") //警告系统文档格式不对。
            {
                LogHelper.WriteLog("创建业绩文档失败！");
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("创建业绩文档失败！");
                });
            }
            try
            {
                //确定接口是否为零响应
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    // A chapter marked as not responding is saved through NoResponseSaveDoc,
                    // otherwise the normal SaveDoc writes the records.
                    bll.NoResponseSaveDoc(docDoc, EqBidFileIndexItem);
                }
                else
                {
                    bll.SaveDoc(docDoc, EqBidFileIndexItem);
                }
                bl = true;
            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory becomes a plain Exception whose message points at large scanned
                // attachments, keeping the original as inner exception.
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
            }
            catch (IOException ex)
            {
                bl = false;
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("合成业绩数据出错:请关闭当前占用文件后再试！");
                });
            }
            catch (CustomNotFindFileException ex)
            {
                // Each custom exception type is rethrown as the same type with the prefix added
                // and the original as inner exception, so callers can still catch by type.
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
                // Only an XML error whose message contains "缺少根元素" is mapped to
                // CustomXMLNoFindNodeException naming Appendix.xml in the work path; any other XML
                // error goes back to the caller.
                if (ex.Message.Contains("缺少根元素"))
                {
                    CustomXMLNoFindNodeException ccex = new CustomXMLNoFindNodeException(model.workPath + "\\Appendix.xml 缺少根元素", ex);

                    throw ccex;
                }
                else
                {
                    throw ex;
                }
            }
            catch (Aspose.Words.UnsupportedFileFormatException ex)
            {
                // A corrupt or unsupported Word file is reported as a damaged file.
                LogHelper.WriteLog("合成业绩数据出错：", ex);
                throw new Exception("合成业绩数据出错：文件已损坏", ex);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成业绩数据异常：", ex);
                throw ex;
            }
            return bl;
        }



        /// <summary>
        /// 添加业绩数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            // Only starts the flow; the new record arrives later through bll.refEvent in
            // refrm_EventGetPerformance.
            bll.AddNewStructData();
        }

        /// <summary>
        /// 接收添加的业绩或溯入的数据
        /// </summary>
        /// <param name="inputModel"></param>
        /// <param name="isModify"></param>
        private void refrm_EventGetPerformance(IStructModel inputModel, bool isModify = false, string FolderPath = "")
        {
            // Receives records from bll.refEvent: null input just refreshes, isModify replaces an
            // existing record by Id, anything else is added as new after a duplicate check.
            try
            {
                var quaData = (Performance)inputModel;
                if (quaData == null)
                {
                    Upstatus();
                    LoadIni();
                    return;
                }

                // Modify path: the old record is removed and the incoming one appended, so an
                // edited record moves to the end of the list without SortNo being renumbered here.
                if (isModify)
                {
                    Performance myModel = model.PerformanceList.Find(c => c.Id.Equals(quaData.Id));

                    // When QuaLocation is "00", every attachment of the old record has its
                    // DownloadUrl rebuilt and that file under BidEditPath deleted before the new
                    // files are copied in.
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        foreach (var a in myModel.ScanCertificateList)
                        {
                            // The stored name is FileId when set, otherwise FullFileName; FileId
                            // "abc" gives DownloadUrl "files\abc".
                            var filename = string.IsNullOrEmpty(a.FileId) ? (CData)a.FullFileName : (CData)a.FileId;
                            a.DownloadUrl = System.IO.Path.Combine("files", (CData)filename);
                            File.Delete(System.IO.Path.Combine(BidQualificationConsts.BidEditPath, a.DownloadUrl));
                        }
                    }

                    // When QuaLocation is "01", only the new record's DownloadUrl values are
                    // rewritten; no files are moved or deleted.
                    if (OperationData.QuaLocation.Equals("01"))
                    {
                        if (quaData.ScanCertificateList?.Count > 0)
                        {
                            foreach (var a in quaData.ScanCertificateList)
                            {
                                var filename = string.IsNullOrEmpty(a.FileId) ? (CData)a.FullFileName : (CData)a.FileId;
                                a.DownloadUrl = System.IO.Path.Combine("files", (CData)filename);
                            }
                        }
                    }

                    model.PerformanceList.Remove(myModel);

                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        // Ensures workPath\files exists, then copies each attachment from
                        // FolderPath only if its target under BidEditPath is missing, overwriting
                        // nothing that is already present.
                        var localpath = System.IO.Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(localpath))
                            Directory.CreateDirectory(localpath);
                        if (quaData.ScanCertificateList != null && quaData.ScanCertificateList.Count > 0)
                        {
                            foreach (var a in quaData.ScanCertificateList)
                            {
                                var filename = string.IsNullOrEmpty(a.FileId) ? (CData)a.FullFileName : (CData)a.FileId;
                                a.DownloadUrl = System.IO.Path.Combine("files", (CData)filename);
                                if (!File.Exists(System.IO.Path.Combine(BidQualificationConsts.BidEditPath, a.DownloadUrl)))
                                {
                                    var oldPath = string.IsNullOrEmpty(a.FileId) ? System.IO.Path.Combine(FolderPath, a.FullFileName) : System.IO.Path.Combine(FolderPath, a.FileId);
                                    var newPath = System.IO.Path.Combine(BidQualificationConsts.BidEditPath, a.DownloadUrl);
                                    File.Copy(oldPath, newPath, true);
                                }
                            }
                        }
                    }

                    model.PerformanceList.Add(quaData);
                    // The whole list is written with root element "Performances" to
                    // workPath\BidLibraryFileName, replacing the previous file.
                    XmlSerializerHelper.SerializerToFile(model.PerformanceList, "Performances", System.IO.Path.Combine(model.workPath, model.BidLibraryFileName));
                    model.isChange = true;
                    Upstatus();
                    LoadIni();
                    return;
                }

                // Add path: a null list is created first so the duplicate check and the Add below
                // work.
                if (model.PerformanceList == null) model.PerformanceList = new List<Performance>();
                // IsExist returns the matching record or null; when QuaLocation is "01",
                // duplicates are added anyway.
                var isE = IsExist(model.PerformanceList, quaData);
                if (isE == null || OperationData.QuaLocation.Equals("01"))
                {
                    string dir = System.IO.Path.Combine(model.workPath, "files");
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }


                    // With a product list, the goods details are rebuilt to match it; without one
                    // they are dropped.
                    if (listProduct.Count > 0)
                    {
                        //同类货物供货量赋值
                        SynchronousGoodsListData(quaData);
                    }
                    else
                    {
                        quaData.DetailsList = null;
                    }

                    // On entry each DownloadUrl is the source file path; the file is copied to
                    // workPath\files\<FileId> and DownloadUrl becomes the relative
                    // "files\<FileId>". Unlike the modify path, only FileId names the file here.
                    foreach (var a in quaData.ScanCertificateList)
                    {
                        string originFileName = (CData)a.DownloadUrl;
                        string ext = Path.GetExtension(a.DownloadUrl);
                        var filename = a.FileId;
                        a.DownloadUrl = Path.Combine("files", (CData)filename);
                        string newFile = Path.Combine(dir, (CData)filename);
                        File.Copy(originFileName, newFile, true);

                    }

                    model.PerformanceList.Add(quaData);
                    XmlSerializerHelper.SerializerToFile(model.PerformanceList, "Performances", System.IO.Path.Combine(model.workPath, model.BidLibraryFileName));
                    model.isChange = true;
                    Upstatus();
                }
                else
                {
                    // A duplicate shows a message and returns before LoadIni, so the grid is not
                    // refreshed.
                    MessageBox.Show("添加失败，此业绩已存在，如需替换，请先删除后再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LoadIni();
            }
            catch (Exception ex)
            {
                // The error caption depends on which path failed; changes already made to the list
                // or files before the failure are not rolled back.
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

        #region OLV绑定

        /// <summary>
        /// Rebuilds the goods tabs and both attachment tabs for the newly selected row and decides
        /// whether the acceptance tab is attached.
        /// </summary>
        private void objectListView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objectListView2.SelectedIndex != -1)
            {
                if (objectListView2.SelectedItem != null)
                {
                    currmodel = objectListView2.SelectedItem.RowObject as Performance;
                    // Goods tabs are built before attachments, and only when a product list
                    // exists.
                    ShowPerformance(currmodel);

                    // Both flows are emptied first; attachments with AttachmentType "01" go to the
                    // acceptance flow, every other type to the contract flow.
                    attachmentFLP.Controls.Clear();
                    flpAcceptance.Controls.Clear();

                    foreach (TEQAttachment item in currmodel.ScanCertificateList)
                    {
                        var fileItem = new AttachmentUserControl(item, 120);
                        fileItem.FileId = item.FileId;

                        fileItem.Init();

                        switch (item.AttachmentType)
                        {
                            case "01":
                                flpAcceptance.Controls.Add(fileItem);
                                break;
                            default:
                                attachmentFLP.Controls.Add(fileItem);
                                break;
                        }

                    }

                    // A record with Status "00" never shows the acceptance tab; otherwise the
                    // setting decides, and re-parenting to tabControl2 re-attaches a tab removed
                    // earlier.
                    if ("00".Equals(currmodel.Status))
                    {
                        //如果是无效的业绩只显示合同附件
                        tabAcceptance.Parent = null;
                    }
                    else
                    {
                        //是否显示验收附件？
                        if (isShowYanShouAttachment)
                        {
                            tabAcceptance.Parent = tabControl2;
                        }
                        else
                        {
                            tabAcceptance.Parent = null;
                        }
                    }
                    // Focus returns to the grid and the first attachment tab is selected every
                    // time the row changes.
                    this.objectListView2.Focus();
                    tabControl2.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 初始化明细
        /// </summary>
        /// <param name="model"></param>
        public void ShowPerformance(Performance model)
        {
            // Mode 1 shows the goods area and rebuilds its tabs; mode 2 hides it when no products
            // are configured.
            if (listProduct.Count > 0)
            {
                GoodsDetailShowSwitch(1);
                CreateGoodsControl(model);
            }
            else
            {
                GoodsDetailShowSwitch(2);
            }

        }

        /// <summary>
        /// 实现ObjectListView控件绑定，列、值、添加、编辑、删除方法
        /// </summary>
        private void IniOlv()
        {
            // Configured columns are appended after the designer's SortNo column, then the modify
            // and operation columns always go last; the int alignments from config are cast
            // straight to HorizontalAlignment.
            if (model.FormInfos != null && model.FormInfos.OlvColumnlist != null && model.FormInfos.OlvColumnlist.Count > 0)
            {
                foreach (var item in model.FormInfos.OlvColumnlist)
                {
                    objectListView2.Columns.Add(new OLVColumn
                    {
                        DisplayIndex = item.DisplayIndex,
                        AspectName = item.AspectName,
                        Text = item.Text,
                        FillsFreeSpace = item.FillsFreeSpace,
                        MinimumWidth = item.MinimumWidth,
                        Width = item.Width,
                        HeaderTextAlign = (HorizontalAlignment)item.HeaderTextAlign,
                        TextAlign = (HorizontalAlignment)item.TextAlign,
                        ForeColor = Color.Empty
                    });
                }
            }
            objectListView2.Columns.Add(clmModify);
            objectListView2.Columns.Add(clmOP);


            // One renderer serves both action columns; each column's AspectGetter returns a
            // constant flag, so every row shows an edit icon in clmModify and a delete icon in
            // clmOP.
            var flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperTypes.MODIFY, Properties.Resources.Qua_Edit, "修改", System.Drawing.Color.FromArgb(32, 116, 228));
            flagRenderer.Add(OperTypes.DELETE, Properties.Resources.QuaCard_Delete, "删除", System.Drawing.Color.FromArgb(255, 97, 97));


            clmOP.Renderer = flagRenderer;
            clmOP.AspectGetter = c => OperTypes.DELETE;

            clmModify.Renderer = flagRenderer;
            clmModify.AspectGetter = c => OperTypes.MODIFY;

            // Replaces the designer's empty-list text with "请输入" followed by the chapter name.
            objectListView2.EmptyListMsg = @"请输入" + model.QuaName;
        }

        /// <summary>
        /// 操作，删除，及修改
        /// </summary>
        private void objectListView2_CellClick(object sender, CellClickEventArgs e)
        {
            // Dispatches on column index: the operation column deletes after confirmation, the
            // modify column starts the bll modify flow.
            if (e.ColumnIndex == clmOP.Index)
            {
                if (e.Item != null && e.Item.RowObject is Performance)
                {

                    var result = FrmMessage.Show("是否删除该业绩？", FrmMessageType.Confirm);
                    if (result == DialogResult.Yes)
                    {
                        var item = e.Item.RowObject as Performance;

                        List<string> paths = new List<string>();

                        // A DownloadUrl that splits into more than two backslash parts is used as
                        // a full path, otherwise it is joined to workPath; "files\abc" becomes
                        // workPath\files\abc, while "D:\x\files\abc" is used as is.
                        foreach (var t in item.ScanCertificateList)
                        {
                            string path = string.Empty;
                            var tmpPath = t.DownloadUrl.Split('\\');
                            if (tmpPath.Length > 2)
                            {
                                path = t.DownloadUrl;
                            }
                            else
                            {
                                path = System.IO.Path.Combine(model.workPath, t.DownloadUrl);
                            }

                            // One locked file aborts the whole delete before the list changes, so
                            // records and files stay consistent.
                            if (WELRITEC.BidQualification.Common.BidQualificationConsts.IsFileLocked(path))
                            {
                                BaseCommonHelper.ControlInvoke(this, () =>
                                {
                                    FrmMessage.ShowModal("删除文件异常：请关闭当前占用文件后再试！");
                                });

                                return;
                            }
                            else
                            {
                                paths.Add(path);
                            }
                        }

                        // After removal the remaining records are renumbered from 1; deleting the
                        // second of three leaves SortNo 1 and 2.
                        model.PerformanceList.Remove(item);

                        var index = 1;
                        foreach (var quaItem in model.PerformanceList)
                        {
                            quaItem.SortNo = index++;
                        }
                        objectListView2.SetObjects(model.PerformanceList);
                        // With rows left, selecting row 0 rebuilds the detail area; with none
                        // left, both attachment flows are emptied by hand.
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
                        // Files are deleted only after the list is updated; DataToXml then saves
                        // the list and refreshes status, which can switch to the empty-state
                        // panel.
                        paths.ForEach(c => File.Delete(c));
                        DataToXml();
                    }
                }
            }
            else if (e.ColumnIndex == clmModify.Index)
            {
                // The modify flow gets no record here; the edited record comes back through
                // refEvent with isModify set.
                bll.ModifyStructData(null);
            }
        }

        private void objectListView2_CellOver(object sender, CellOverEventArgs e)
        {
            // Hand cursor only over the two action columns.
            this.Cursor = e.ColumnIndex == clmOP.Index || e.ColumnIndex == clmModify.Index ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Saves the list, then runs Upstatus, which consumes isChange, so IsCombine and
        /// FileModifyTime are set again explicitly afterwards.
        /// </summary>
        private void DataToXml()
        {
            XmlSerializerHelper.SerializerToFile(model.PerformanceList, "Performances", System.IO.Path.Combine(model.workPath, model.BidLibraryFileName));
            model.isChange = true;
            Upstatus();
            EqBidFileIndexItem.IsCombine = true;
            EqBidFileIndexItem.FileModifyTime = DateTime.Now;
        }

        /// <summary>
        /// Same save and flags as DataToXml but without Upstatus; the goods-detail edits use it, so
        /// no panel switch or change event follows them.
        /// </summary>
        private void DataToXML()
        {
            XmlSerializerHelper.SerializerToFile(model.PerformanceList, "Performances", System.IO.Path.Combine(model.workPath, model.BidLibraryFileName));
            model.isChange = true;
            EqBidFileIndexItem.IsCombine = true;
            EqBidFileIndexItem.FileModifyTime = DateTime.Now;
        }

        /// <summary>
        /// Both the list change and form resize lead to the same repaint.
        /// </summary>
        private void objectListView2_ItemsChanged(object sender, ItemsChangedEventArgs e)
        {
            ResetSize();
        }

        private void PerformanceFrm_SizeChanged(object sender, EventArgs e)
        {
            ResetSize();
        }

        //大小必变时
        private void ResetSize()
        {
            // Refresh repaints the form and its children immediately.
            this.Refresh();
        }

        #endregion 

        /// <summary>
        /// Non-modal dialog showing the full evaluation memo stored by AddRelevance.
        /// </summary>
        private void labMore_Click(object sender, EventArgs e)
        {
            var frm = new FrmMoreFactorMemo(evalMemo);
            frm.Show();
        }

        /// <summary>
        /// Enables drag-and-drop row reordering in the grid and sets the initial tab titles and
        /// checkbox state from settings and the index item.
        /// </summary>
        private void PerformanceFrm_Load(object sender, EventArgs e)
        {
            //拖放
            this.objectListView2.DragSource = new WELRITEC.BidLibrary.Model.DragSource();
            //允许拖动行排序
            this.objectListView2.DropSink = new WELRITEC.BidLibrary.Model.RearrangingDropSink(true);
            this.objectListView2.SelectedIndex = 0;

            // Hiding removes the acceptance tab; showing renames the contract tab, and a
            // configured contract title below overrides either caption.
            if (!isShowYanShouAttachment)
            {
                //不看验收附件，就干掉这个Tab
                tabAcceptance.Parent = null;
            }
            else
            {
                //隐藏了这个Tab，这里就不用赋值显示了
                tabContract.Text = "中标通知书或合同附件";
            }

            var tmpTabContractStr = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetContractAttachmentTitle();
            if (!string.IsNullOrEmpty(tmpTabContractStr))
            {
                tabContract.Text = tmpTabContractStr;
            }


            // Setting Checked fires chkNoContent_CheckedChanged, which makes no changes when the
            // checkbox already matches the stored no-response state, apart from setting
            // IsNoResponse to "false" again when records exist.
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
        /// Throws only for "ImageWaring" with a count of 0 or 1; every other warning is ignored.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            //目前警告就一种，图太多的警告
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        /// <summary>
        /// A record counts as existing when every configured field flagged IsCheckExists has equal
        /// string values on both records; the first such record is returned. With fields A and B
        /// flagged, a record matching both reaches tmpt 2 and is returned. With no flagged fields
        /// nothing ever matches, and any error shows a message and returns default.
        /// </summary>
        private T2 IsExist<T2>(List<T2> quaList, T2 addQua)
        {
            try
            {
                if (model != null && model.FormInfos != null && model.FormInfos.FrmControllist != null && model.FormInfos.FrmControllist.Count > 0)
                {
                    var mt = (from t in model.FormInfos.FrmControllist where t.IsCheckExists == true select t).ToList();
                    if (quaList != null)
                    {
                        foreach (T2 item in quaList)
                        {
                            var tmpt = 0;
                            foreach (FrmControl ctrl in mt)
                            {
                                if ((OperationData.GetValue(ctrl.ModelName, item)).ToString() == (OperationData.GetValue(ctrl.ModelName, addQua)).ToString())
                                {
                                    tmpt++;
                                }
                                if (tmpt == mt.Count)
                                {
                                    return item;
                                }
                            }
                        }
                    }
                }
                return default(T2);
            }
            catch (Exception er)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(er.Message, "提示");
                }));
                return default(T2);
            }
        }

        #region 显示隐藏货物明细

        /// <summary>
        /// Flag 1 shows the goods title and tabs; any other value hides them.
        /// </summary>
        public void GoodsDetailShowSwitch(int flag)
        {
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

        #region 添加货物明细控件

        /// <summary>
        /// 添加货物数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_Click(object sender, EventArgs e)
        {
            // Appends a placeholder row to the goods grid of the selected tab; the grid is found
            // by the name "girdGoodsDetail-" plus the tab's Tag, which is the detail's Id.
            if (currmodel != null)
            {
                this.ActiveControl = label1;//给上个鼠标焦点，免得闪现文件图片
                var hasgird = this.tabControl1.Controls.Find("girdGoodsDetail-" + this.tabControl1.SelectedTab.Tag.ToString(), true);
                if (hasgird.Length > 0)
                {
                    var gird = hasgird[0] as ObjectListView;
                    foreach (var item in currmodel.DetailsList.Details)
                    {
                        if (item.Id == this.tabControl1.SelectedTab.Tag.ToString())
                        {
                            var t = new GoodsDetail();
                            // SortNo is the current row count plus one, so a list of 3 rows gets
                            // 4; the name is a placeholder and quantity "0", which the edit
                            // handler shows as an empty box.
                            t.SortNo = item.Detaillist.Count + 1;
                            t.GoodsName = "货物名称";
                            t.GoodsQuantity = "0";
                            t.GoodsUnit = item.Unit;
                            item.Detaillist.Add(t);
                            gird.AddObject(t);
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

        /// <summary>
        /// Removes the selected goods row from the matching detail list, renumbers from 1, rebinds
        /// the grid and saves without a status refresh.
        /// </summary>
        private void picRemove_Click(object sender, EventArgs e)
        {
            if (currmodel != null)
            {
                var hasgird = this.tabControl1.Controls.Find("girdGoodsDetail-" + this.tabControl1.SelectedTab.Tag.ToString(), true);
                if (hasgird.Length > 0)
                {
                    var gird = hasgird[0] as ObjectListView;
                    if (gird.SelectedItem != null)
                    {
                        var t = gird.SelectedItem.RowObject as GoodsDetail;
                        foreach (var item in currmodel.DetailsList.Details)
                        {
                            if (item.Id == this.tabControl1.SelectedTab.Tag.ToString())
                            {
                                item.Detaillist.Remove(t);
                                var index = 1;
                                foreach (var quaItem in item.Detaillist)
                                {
                                    quaItem.SortNo = index++;
                                }
                                gird.SetObjects(item.Detaillist);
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
                MessageBox.Show("请选择业绩后添加", "提示");
            }
        }

        /// <summary>
        /// 根据模型生成货物数量控件
        /// </summary>
        /// <param name="model"></param>
        public void CreateGoodsControl(Performance model)
        {
            // One tab per detail with Memo as caption and Id as Tag; the Tag is the key later used
            // to find both the grid and its detail list.
            this.tabControl1.TabPages.Clear();
            if (model.DetailsList != null)
            {
                foreach (var item in model.DetailsList.Details)
                {
                    var tPage = new TabPage();
                    tPage.BackColor = Color.White;
                    tPage.Text = item.Memo;
                    tPage.Tag = item.Id;
                    this.tabControl1.TabPages.Add(tPage);
                    CreateButtonAddGrid(tPage, item.Id, model);
                }
            }
        }

        /// <summary>
        /// 创建货物物数量表格
        /// </summary>
        /// <param name="tabPage"></param>
        /// <param name="ListId"></param>
        /// <param name="model"></param>
        public void CreateButtonAddGrid(TabPage tabPage, string ListId, Performance model)
        {
            // The grid's name "girdGoodsDetail-" plus ListId is the lookup key that picAdd_Click,
            // picRemove_Click and labReSelect_Click search for.
            var panel = new PanelEx();
            var render = new TBorderRenderStyle();
            render.LineColor = Color.FromArgb(217, 217, 217);
            render.LineWidth = 1f;
            panel.BorderRenderStyle = render;
            panel.Location = new Point(50, 6);
            panel.Name = "panelEx1";
            panel.Size = new Size(860, 130);
            panel.TabIndex = 104;
            panel.Dock = DockStyle.Fill;

            ObjectListView girdGoodsDetail = new ObjectListView();
            girdGoodsDetail.Dock = DockStyle.Fill;
            girdGoodsDetail.EmptyListMsg = "请填写同类货物供货量";
            girdGoodsDetail.EmptyListMsgFont = new Font("Microsoft YaHei", 16F, FontStyle.Bold, GraphicsUnit.Pixel);
            girdGoodsDetail.AllowSelectNullItem = false;
            girdGoodsDetail.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            girdGoodsDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Editing starts on a single click; the start and finish handlers decide which columns
            // may actually be edited.
            girdGoodsDetail.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            girdGoodsDetail.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            girdGoodsDetail.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            girdGoodsDetail.FullRowSelect = true;
            girdGoodsDetail.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            girdGoodsDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            girdGoodsDetail.HeaderUsesThemes = false;
            girdGoodsDetail.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))),
                ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            girdGoodsDetail.HighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))),
                ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            girdGoodsDetail.Location = new System.Drawing.Point(1, 1);
            girdGoodsDetail.Name = "girdGoodsDetail-" + ListId;
            girdGoodsDetail.OwnerDraw = true;
            girdGoodsDetail.RowHeight = 30;
            girdGoodsDetail.ShowGroups = false;
            girdGoodsDetail.ShowItemToolTips = true;
            girdGoodsDetail.Size = new System.Drawing.Size(860, 121);
            girdGoodsDetail.TabIndex = 99;
            girdGoodsDetail.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))),
                ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            girdGoodsDetail.UnfocusedHighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))),
                ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            girdGoodsDetail.UseAlternatingBackColors = true;
            girdGoodsDetail.UseCompatibleStateImageBehavior = false;
            girdGoodsDetail.UseCustomSelectionColors = true;
            girdGoodsDetail.View = System.Windows.Forms.View.Details;
            CreateGridColumns(girdGoodsDetail);
            girdGoodsDetail.CellEditFinishing += new CellEditEventHandler(girdGoodsDetail_CellEditFinishing);
            girdGoodsDetail.CellEditStarting += new CellEditEventHandler(girdGoodsDetail_CellEditStarting);

            panel.Controls.Add(girdGoodsDetail);
            tabPage.Controls.Add(panel);

            // Rows are renumbered from 1 on every bind, so SortNo always matches display order
            // when a tab is built.
            foreach (var item in model.DetailsList.Details)
            {
                if (item.Id == ListId)
                {
                    var index = 1;
                    foreach (var quaItem in item.Detaillist)
                    {
                        quaItem.SortNo = index++;
                    }
                    girdGoodsDetail.SetObjects(item.Detaillist);
                }
            }
        }

        /// <summary>
        /// 生成物料表格列
        /// </summary>
        /// <param name="girdGoodsDetail"></param>
        public void CreateGridColumns(ObjectListView girdGoodsDetail)
        {
            // A zero-width, non-editable first column comes first, then SortNo and unit, which are
            // read-only, while name and quantity stay editable and the name column fills leftover
            // width.
            var columnidforid = new OLVColumn();
            columnidforid.CellPadding = null;
            columnidforid.IsEditable = false;
            columnidforid.Text = "";
            columnidforid.Width = 0;
            var columnSortNo = new OLVColumn();
            columnSortNo.AspectName = "SortNo";
            columnSortNo.CellPadding = null;
            columnSortNo.IsEditable = false;
            columnSortNo.Text = "序号";
            columnSortNo.Width = 40;
            var columnGoodsName = new OLVColumn();
            columnGoodsName.AspectName = "GoodsName";
            columnGoodsName.CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            columnGoodsName.HeaderTextAlign = HorizontalAlignment.Center;
            columnGoodsName.Text = "货物名称";
            columnGoodsName.FillsFreeSpace = true;
            columnGoodsName.Width = 170;
            columnGoodsName.WordWrap = false;
            var columnGoodsUnit = new OLVColumn();
            columnGoodsUnit.AspectName = "GoodsUnit";
            columnGoodsUnit.CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            columnGoodsUnit.HeaderTextAlign = HorizontalAlignment.Center;
            columnGoodsUnit.IsEditable = false;
            columnGoodsUnit.Text = "单位";
            columnGoodsUnit.TextAlign = HorizontalAlignment.Center;
            columnGoodsUnit.Width = 80;

            var columnGoodsQuantity = new OLVColumn();
            columnGoodsQuantity.AspectName = "GoodsQuantity";
            columnGoodsQuantity.CellPadding = null;
            columnGoodsQuantity.HeaderTextAlign = HorizontalAlignment.Center;
            columnGoodsQuantity.Text = "数量";
            columnGoodsQuantity.TextAlign = HorizontalAlignment.Center;
            columnGoodsQuantity.Width = 80;
            girdGoodsDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                columnidforid,
                columnSortNo,
                columnGoodsName,
                columnGoodsUnit,
                columnGoodsQuantity});

        }

        /// <summary>
        /// Supplies the editor control: name and quantity get text boxes, any other column is
        /// cancelled, and any exception cancels the edit.
        /// </summary>
        private void girdGoodsDetail_CellEditStarting(object sender, CellEditEventArgs e)
        {
            try
            {
                ObjectListView objectListView = sender as ObjectListView;
                var rowobject = e.RowObject;
                if (rowobject != null)
                {
                    GoodsDetail gd = (GoodsDetail)rowobject;
                    if (e.Column.AspectName == "GoodsName")
                    {
                        TextBox ctl = new TextBox();
                        ctl.Bounds = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, objectListView.RowHeight);
                        if (e.Value != null)
                        {
                            // The placeholder name "货物名称" opens as an empty box so the user types
                            // over it.
                            if (e.Value.ToString() == "货物名称")
                            {
                                ctl.Text = "";
                            }
                            else
                            {
                                ctl.Text = e.Value.ToString();
                            }
                        }
                        else
                        {
                            ctl.Text = "";
                        }
                        e.Control = ctl;
                    }
                    else if (e.Column.AspectName == "GoodsQuantity")
                    {
                        // The quantity box filters keys and is widened to the full column width,
                        // shifted left by half the difference; for column width 80 and cell width
                        // 60 it moves left by 10.
                        TextBox ctl = new TextBox();
                        ctl.KeyPress += new KeyPressEventHandler(NumberDotTextbox_KeyPress);
                        ctl.Bounds = new System.Drawing.Rectangle(e.CellBounds.X - (e.Column.Width / 2 - e.CellBounds.Width / 2), e.CellBounds.Y, e.Column.Width, objectListView.RowHeight);
                        if (e.Value != null)
                        {
                            // A value of 0 opens empty; a value that does not parse as double
                            // throws and the catch cancels the edit.
                            if (double.Parse(e.Value.ToString()) == 0)
                            {
                                ctl.Text = "";
                            }
                            else
                            {
                                ctl.Text = e.Value.ToString();
                            }
                        }
                        else
                        {
                            ctl.Text = "";
                        }
                        e.Control = ctl;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Empty name or quantity is refused with a message and the edit cancelled; otherwise the
        /// text is written to the row and saved via DataToXML. Exceptions show a message but do not
        /// cancel.
        /// </summary>
        private void girdGoodsDetail_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                var rowobject = e.RowObject;
                if (rowobject != null)
                {
                    GoodsDetail gd = (GoodsDetail)rowobject;
                    if (e.Column.AspectName == "GoodsName")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            MessageBox.Show("货物名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            e.Cancel = true;
                        }
                        else
                        {
                            gd.GoodsName = e.NewValue.ToString();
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
                            gd.GoodsQuantity = e.NewValue.ToString();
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
        /// 同类货物数量只能输入数字，其他的不让输入
        /// </summary>
        public void NumberDotTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //可输入字符必须是数字（0-9）、小数点或退格键（Backspace）
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == '.')      //其中KeyChar：代表所按下的键，(char)8:代表backspace
            {                                                                                           //文本框中已经含小数点，将不能再次输入小数点
                // Only digits, backspace and one dot pass: a second dot, a leading dot, and a
                // digit after a lone "0" are blocked, so "0" can continue as "0." but not as "05".
                if ((e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') != -1))
                {
                    e.Handled = true;
                }
                //验证第一位是否为小数点，如果为小数点，e.Handled=true拦截非法输入内容，界面上就不会显示在文本框中
                else if (e.KeyChar == '.' && ((TextBox)sender).Text == "")
                {
                    e.Handled = true;
                }
                //验证第一位是否为0，如果为0，则之后的字符不能是除小数点和退格键backspace以外的字符
                else if (e.KeyChar != '.' && e.KeyChar != (char)8 && ((TextBox)sender).Text == "0")
                {
                    e.Handled = true;
                }
                else
                    e.Handled = false;   //当输入可通过时，e.Handled=false;
            }
            else
                e.Handled = true;

        }

        /// <summary>
        /// Opens the reselect dialog for the current record and selected detail tab; on OK the
        /// matching detail list is renumbered from 1, rebound and saved with a status refresh.
        /// </summary>
        private void labReSelect_Click(object sender, EventArgs e)
        {
            if (currmodel != null)
            {
                FrmReSelect frmRes = new FrmReSelect(currmodel, tabControl1.SelectedTab.Tag.ToString());
                if (frmRes.ShowDialog() == DialogResult.OK)
                {
                    var hasgird = this.tabControl1.Controls.Find("girdGoodsDetail-" + this.tabControl1.SelectedTab.Tag.ToString(), true);
                    if (hasgird.Length > 0)
                    {
                        var gird = hasgird[0] as ObjectListView;
                        foreach (var item in currmodel.DetailsList.Details)
                        {
                            if (item.Id == this.tabControl1.SelectedTab.Tag.ToString())
                            {
                                var index = 1;
                                foreach (var quaItem in item.Detaillist)
                                {
                                    quaItem.SortNo = index++;
                                }
                                gird.SetObjects(item.Detaillist);
                            }
                        }
                        DataToXml();
                    }
                }
            }
        }

        /// <summary>
        /// 获取同类货物数量清单
        /// </summary>
        public void GetProductList()
        {
            // A missing EvaluationFactors.xml leaves listProduct unchanged, so the goods area
            // stays hidden.
            string path = System.IO.Path.Combine(model.workPath, "EvaluationFactors.xml");
            if (System.IO.File.Exists(path))
            {
                var packEvalFactors = XmlSerializerHelper.DeserializerFromFile<PackEvalFactors>(path, "packEvalFactors");
                if (packEvalFactors != null)
                {
                    List<Factor> listAllFinalFactor = GetAllFinalFactor(packEvalFactors);
                    foreach (Factor item in listAllFinalFactor)
                    {
                        // The first leaf factor tied to this chapter type and carrying
                        // FactorDataParam supplies the product list; a matching factor without
                        // FactorDataParam is skipped and the search continues.
                        if (item.RelChapterType == model.ChapterType)
                        {
                            if (item.FactorDataParam != null)
                            {
                                listProduct = item.FactorDataParam.ProductList;
                                break;
                            }

                        }
                    }
                }
                else
                {
                    //反序列化指标配置文件失败，同时终端程序
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        // A failed deserialization shows a message and then ends the whole process
                        // with exit code 0.
                        FrmMessage.ShowModal("获取同类货物数量清单失败，反序列化指标失败。");
                        Environment.Exit(0);
                    });
                }
            }
        }

        /// <summary>
        /// 根据域值同步数据
        /// </summary>
        /// <param name="Performan"></param>
        public void SynchronousGoodsListData(Performance Performan)
        {
            // Does nothing without products; otherwise DetailsList is rebuilt from listProduct,
            // and only goods from the first old detail are carried over when one existed. Old
            // details for products A and B lose B's goods.
            if (listProduct.Count > 0)
            {
                if (Performan.DetailsList != null)
                {
                    if (Performan.DetailsList.Details != null)
                    {
                        if (Performan.DetailsList.Details.Count > 0)
                        {
                            List<GoodsDetail> listGoods = new List<GoodsDetail>();
                            listGoods.AddRange(Performan.DetailsList.Details[0].Detaillist);

                            //重新填充，并赋值
                            Performan.DetailsList = null;
                            FillStructure(Performan);
                            //同步老数据
                            SynGoodsListFromBidLibrary(Performan, listGoods);

                        }
                        else
                        {
                            Performan.DetailsList = null;
                            FillStructure(Performan);
                        }
                    }
                    else
                    {
                        Performan.DetailsList = null;
                        FillStructure(Performan);
                    }
                }
                else
                {
                    Performan.DetailsList = null;
                    FillStructure(Performan);
                }
            }

        }

        /// <summary>
        /// 重新实例化数据类
        /// </summary>
        /// <param name="Performan"></param>
        public void FillStructure(Performance Performan)
        {
            // Each kept product becomes a detail with a new 32-hex-digit Id ("N" GUID format), its
            // name as Memo, its unit, and an empty goods list.
            Performan.DetailsList = new PerformanceDetailsList();
            Performan.DetailsList.Details = new List<PerformanceDetails>();
            foreach (Product item in listProduct)
            {
                // A product is skipped only when Name, Unit and BaseCount are all empty; Name ""
                // and Unit "" with BaseCount "5" still produces a detail.
                if (!(string.IsNullOrEmpty(item.Name) && string.IsNullOrEmpty(item.Unit)) || !string.IsNullOrEmpty(item.BaseCount))
                {
                    PerformanceDetails pd = new PerformanceDetails();
                    List<GoodsDetail> listGoodsDetail = new List<GoodsDetail>();
                    pd.Detaillist = listGoodsDetail;
                    pd.Id = Guid.NewGuid().ToString("N");
                    pd.Memo = item.Name;
                    pd.Unit = item.Unit;
                    Performan.DetailsList.Details.Add(pd);
                }
            }
        }

        /// <summary>
        /// 将老数据的货物清单同步到新模型中
        /// </summary>
        /// <param name="Performan"></param>
        /// <param name="listGoods"></param>
        public void SynGoodsListFromBidLibrary(Performance Performan, List<GoodsDetail> listGoods)
        {
            // With one detail, every old goods row goes to it and takes its unit; with several,
            // each row goes to the detail whose Memo is most similar to the goods name; with none,
            // nothing is copied.
            if (Performan.DetailsList.Details.Count == 1)
            {
                foreach (GoodsDetail item in listGoods)
                {
                    GoodsDetail gd = new GoodsDetail();
                    gd.GoodsName = item.GoodsName;
                    gd.GoodsUnit = Performan.DetailsList.Details[0].Unit;
                    gd.GoodsQuantity = item.GoodsQuantity;
                    Performan.DetailsList.Details[0].Detaillist.Add(gd);
                }
            }
            else if (Performan.DetailsList.Details.Count > 1)
            {
                // For rates 0.2, 0.8 and 0.8 the row goes to index 1, the first maximum; if every
                // rate is 0 it goes to the first detail. SortNo is not set here, because
                // CreateButtonAddGrid renumbers rows on display.
                StringCompute sc = new StringCompute();
                foreach (GoodsDetail item in listGoods)
                {
                    List<decimal> listRate = new List<decimal>();
                    decimal maxRate = 0;
                    foreach (PerformanceDetails per in Performan.DetailsList.Details)
                    {
                        sc.SpeedyCompute(per.Memo, item.GoodsName);
                        decimal rate = sc.ComputeResult.Rate;
                        if (maxRate < rate)
                        {
                            maxRate = rate;
                        }
                        listRate.Add(rate);
                    }
                    for (int j = 0; j < listRate.Count; j++)
                    {
                        if (maxRate == listRate[j])
                        {
                            GoodsDetail gd = new GoodsDetail();
                            gd.GoodsName = item.GoodsName;
                            gd.GoodsUnit = Performan.DetailsList.Details[j].Unit;
                            gd.GoodsQuantity = item.GoodsQuantity;
                            Performan.DetailsList.Details[j].Detaillist.Add(gd);
                            break;
                        }
                    }
                }
            }
        }

        #region 递归获取所有指标


        /// <summary>
        /// 获取所有指标的最终节点
        /// </summary>
        /// <param name="evalFactors"></param>
        /// <returns></returns>
        public List<Factor> GetAllFinalFactor(PackEvalFactors evalFactors)
        {
            // The four factor groups are concatenated in a fixed order, compliance, score, price
            // and BOQ, and flattened to leaf factors.
            List<Factor> listFactor = new List<Factor>();

            listFactor.AddRange(evalFactors.ComplianceFactors);
            listFactor.AddRange(evalFactors.ScoreFactors);
            listFactor.AddRange(evalFactors.PriceFactors);
            listFactor.AddRange(evalFactors.BoqFactors);

            return GetAllFinalFactor(listFactor);

        }
        /// <summary>
        /// A factor with a non-empty child list is replaced by its leaves, while null or empty
        /// children count as a leaf; A(children B, C(child D)) yields B and D.
        /// </summary>
        public List<Factor> GetAllFinalFactor(List<Factor> factorList)
        {
            List<Factor> count = new List<Factor>();
            foreach (Factor item in factorList)
            {
                if (item.ChildFactorList != null)
                {
                    if (item.ChildFactorList.Count > 0)
                    {
                        count.AddRange(GetAllFinalFactor(item.ChildFactorList));
                    }
                    else
                    {
                        count.Add(item);
                    }
                }
                else
                {
                    count.Add(item);
                }

            }
            return count;
        }

        #endregion


        #endregion

        #region 零响应

        /// <summary>
        /// Checking marks the chapter as not responding, clears file name and id and raises both
        /// events, but only if it was responding before. Unchecking with records only sets
        /// IsNoResponse to "false". Unchecking with no records and a no-response state resets it
        /// and raises both events. Re-applying the current state changes nothing.
        /// </summary>
        private void chkNoContent_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoContent.Checked)
            {
                if (!EqBidFileIndexItem.IsNoFileResponse)
                {
                    EqBidFileIndexItem.IsCombine = true;
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                    EqBidFileIndexItem.IsNoResponse = "true";
                    EqBidFileIndexItem.FileName = "";
                    EqBidFileIndexItem.FileId = "";
                    QualificationInfoChangeEvent?.Invoke(model, null);

                    //更新目录上的零响应状态
                    IsNoResponseEvent?.Invoke(null, null);
                }

            }
            else
            {
                if (model.PerformanceList?.Count > 0)
                {
                    //勾选了录入数据，
                    EqBidFileIndexItem.IsNoResponse = "false";
                }
                else if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    EqBidFileIndexItem.IsCombine = true;
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                    EqBidFileIndexItem.IsNoResponse = "false";
                    EqBidFileIndexItem.FileName = "";
                    EqBidFileIndexItem.FileId = "";
                    QualificationInfoChangeEvent?.Invoke(model, null);

                    //更新目录上的零响应状态
                    IsNoResponseEvent?.Invoke(null, null);
                }
            }
        }

        #endregion
    }
}
