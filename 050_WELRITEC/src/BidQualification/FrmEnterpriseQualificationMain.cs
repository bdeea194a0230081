/*
 * Hosts one enterprise-qualification editor, chosen by the chapter type of the index item it is
 * given. It composes that editor's Word output into a PDF and shows the PDF in a preview control
 * that is shared through the static BidQualificationConsts.EQPDFEditor. The host calls InitData
 * first. InitData stores the status callback in tans, copies settings into static constants,
 * builds the editor through CreateNewEdider and ChangeEqSelectedForm, and chooses pdfFilePath.
 * Composing starts from SwitchToCompositeUi or SaveData and runs through ComposeFile into
 * StartComposeFile. StartComposeFile builds the document, saves the PDF, updates
 * QuaBidFileIndexItem in SetFileInfo, rebinds evaluation factors and reports "Success" or "failed"
 * through tans. The editor's change and no-response events discard the PDF or start a new compose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Aspose.Words;
using Aspose.Words.Saving;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualification.Properties;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidLibrary;
using WELRITEC.EditorHelper.Common;
using WELRITEC.EditorPlugins;
using WELRITEC.BaseLibrary;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.Res;
using WELRITEC.PDFSignatureLibrary;
using AppendixFiles = WELRITEC.BaseModel.BidFile.AppendixFiles;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;

namespace WELRITEC.BidQualification
{
    public partial class FrmEnterpriseQualificationMain : Form, IPluginInterfaceBase, IChildOperation
    {
        #region 变量

        /// <summary>
        /// Index items still waiting for an editor. This class only removes from it:
        /// ChangeEqSelectedForm removes the item it shows, and StartComposeFile walks the list and
        /// then clears it.
        /// </summary>
        private List<BidFileIndexItem> remainItems = new List<BidFileIndexItem>();
        /// <summary>
        /// Helper used after a compose to create response items, bind them to evaluation factors
        /// and save them, and to set the document encryption attribute.
        /// </summary>
        private readonly FrmEQControl frmEqControl = new FrmEQControl();
        /// <summary>
        /// Appendix list read from BidEditPath in InitParam, and read again after a successful
        /// compose when the toolbar is shown.
        /// </summary>
        private List<AppendixFiles> listAppendix = new List<AppendixFiles>();
        public List<IPluginInterfaceBase> editorList { get; set; } = new List<IPluginInterfaceBase>();
        /// <summary>
        /// Chapter types whose data must pass CheckingPerformance before composing. Only
        /// "EQ_Achievements" is listed, so the other types that CreateNewEdider maps to
        /// PerformanceFrm skip that check.
        /// </summary>
        private readonly List<string> performanceCharacterList = new List<string>() { "EQ_Achievements" };
        /// <summary>
        /// Serializes LoadEqItem, so one editor's InitData and its event wiring are not interleaved
        /// with another's.
        /// </summary>
        private readonly object lockObj = new object();
        /// <summary>
        /// Heading level start passed to AsposeHelper.CreateDocument. It defaults to 1 and is
        /// replaced by the "LevelStartNumber" setting; a non-numeric value makes int.Parse throw,
        /// and InitData then returns false.
        /// </summary>
        private int levelStartNumber = 1;

        /// <summary>
        /// The single active editor. It is created on the first ChangeEqSelectedForm call and
        /// reused by every later call.
        /// </summary>
        private IEnterpriseQualiUIController ieqController;
        /// <summary>
        /// Set while a compose started from SwitchToCompositeUi is running, so a second request
        /// does not start another compose. The finally block of StartComposeFile resets it.
        /// </summary>
        private bool isComposeing;
        /// <summary>
        /// True once the PDF preview has been shown; while false, GetCurrentPage returns -2.
        /// </summary>
        private bool isOnPdfPage;
        /// <summary>
        /// Target PDF: "&lt;FileId&gt;.pdf" under BidEditPath, or the editor model's PdfFileName
        /// when FileId is empty.
        /// </summary>
        private string pdfFilePath;
        /// <summary>
        /// Comes from the "IsShowToolBar" setting. It decides whether the title bar is visible and
        /// whether a finished compose switches the view to the PDF.
        /// </summary>
        private bool isShowToolBar = false;
        /// <summary>
        /// Cleared by the first SendBidFileIndexItem message; no other member of this class reads
        /// it.
        /// </summary>
        private bool IsFirstLoadAutoReference = true;

        public BidFileIndexItem QuaBidFileIndexItem;
        /// <summary>
        /// Host callback that receives status strings: "Success" or "failed" after a compose,
        /// "success" from SetEqEmpty, and "CloseBindFactorView" on return.
        /// </summary>
        private TransferMessageHandle tans;
        /// <summary>
        /// Holds the result written by SavaPdfData inside the LoadHelper.ShowMsg callback, because
        /// that callback cannot return a value; SaveData returns this field.
        /// </summary>
        private bool isSavaDataSuccess;

        /// <summary>
        /// Not raised anywhere in this class.
        /// </summary>
        public event EventHandler ComposeEqFileEvent;
        /// <summary>
        /// Raised with null sender and null args when a compose fails with an exception other than
        /// IOException or OutOfMemoryException.
        /// </summary>
        public event EventHandler ComposeEqFileExceptionEvent;
        #endregion

        #region 初始化
        public FrmEnterpriseQualificationMain()
        {
            InitializeComponent();
        }

        public string PluginName
        {
            get
            {
                return "BidQualification";
            }

        }

        /// <summary>
        /// Raised with a ShowBindBtn message from LoadControl, and after the compose click when the
        /// item's Editor is an IPluginInterfaceBase.
        /// </summary>
        public event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// Dispatches host messages by Action. ShowPDF loads the composite file into the preview.
        /// ShowPic checks the response and then composes or shows the PDF. SendBidFileIndexItem
        /// only clears the first-load flag, and other actions are ignored. Exceptions are logged
        /// and not rethrown.
        /// </summary>
        public void SendMessage(BroadcastMsg msg)
        {
            if (msg.Action.Equals(ActionTypeEnum.ShowPDF))
            {
                try
                {
                    if (BidQualificationConsts.EQPDFEditor != null)
                    {
                        // The file is loaded only when the preview exists and has nothing open.
                        // The path uses EQCompositeFileName rather than pdfFilePath.
                        if (!BidQualificationConsts.EQPDFEditor.GetPDFIsOpenning())
                        {
                            string pdffilePath = BidQualificationConsts.BidEditPath + "\\" + BidQualificationConsts.EQCompositeFileName;
                            if (File.Exists(pdffilePath))
                            {
                                BidQualificationConsts.EQPDFEditor.LoadPDFFile(pdffilePath);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("打开资质证明文件PDF失败", ex);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.ShowPic))
            {
                try
                {
                    if (IshaveData())
                    {
                        // SwitchToCompositeUi runs inside the ShowMsg callback; it sends its UI
                        // work through BaseCommonHelper.ControlInvoke.
                        LoadHelper.ShowMsg(msgStatus =>
                        {
                            msgStatus.Message = "正在生成合成PDF，请稍后...";
                            SwitchToCompositeUi();
                        });
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("打开资质证明文件PDF失败", ex);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.SendBidFileIndexItem))
            {
                if (IsFirstLoadAutoReference)
                {
                    IsFirstLoadAutoReference = false;
                }
            }
        }
        public string ShowRightToolBarItem()
        {
            return "ShowBindBtn";
        }
        /// <summary>
        /// The order of steps matters. InitParam must set BidEditPath before the editor and its
        /// relevance lookup use it, and pdfFilePath is chosen last because its fallback reads
        /// ieqController.ModelInfo. Returns false for a null showItem or for any logged exception.
        /// </summary>
        public bool InitData(string editBufferPath, BidFileIndexItem showItem, Dictionary<string, string> dict, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            try
            {
                // Removing the delegate before adding it means repeated InitData calls with the
                // same callback leave a single subscription.
                tans -= transferMessage;
                tans += transferMessage;
                if (showItem != null)
                {
                    lbl_TitleName.Text = showItem.Name;
                    QuaBidFileIndexItem = showItem;
                    QuaBidFileIndexItem.OperType = "03";
                    InitParam(editBufferPath, dict);
                    ChangeEqSelectedForm(showItem);
                    if (!string.IsNullOrEmpty(QuaBidFileIndexItem.FileId))
                    {
                        pdfFilePath = Path.Combine(BidQualificationConsts.BidEditPath, QuaBidFileIndexItem.FileId + ".pdf");
                    }
                    else
                    {
                        // If ChangeEqSelectedForm could not create an editor, ieqController is
                        // null here. The resulting exception is caught below, and InitData returns
                        // false.
                        pdfFilePath = Path.Combine(BidQualificationConsts.BidEditPath, this.ieqController.ModelInfo.PdfFileName);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化数据异常" + ex.Message, ex);
                return false;
            }

        }

        /// <summary>
        /// Reports the editor item's IsCombine flag, the same test that decides whether a new
        /// compose is needed.
        /// </summary>
        public bool IsChangeData()
        {
            return this.IsChange();
        }
        /// <summary>
        /// Returns false, after IshaveData shows a message, when the item has not been responded
        /// to. Otherwise it composes under a status message only when the data changed, and returns
        /// true at once when nothing changed.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (IshaveData())
                {
                    LoadHelper.ShowMsg(msg =>
                    {
                        msg.Message = "正在生成合成PDF，请稍后...";
                        SavaPdfData();
                    });
                    return isSavaDataSuccess;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成资质证明文件出错：", ex);
                return false;
            }
        }
        /// <summary>
        /// The item counts as filled once it has a FileId.
        /// </summary>
        public bool IsFillData()
        {
            return !string.IsNullOrEmpty(this.QuaBidFileIndexItem.FileId);
        }
        public object ExtraEditForm()
        {
            return null;
        }

        /// <summary>
        /// Returns -2 while the table editor is shown, -1 when no preview control exists, and
        /// otherwise the preview's current page.
        /// </summary>
        public int GetCurrentPage()
        {
            if (!isOnPdfPage)
            {
                //此时仍旧在编辑表格界面
                return -2;
            }
            else
            {
                if (BidQualificationConsts.EQPDFEditor != null)
                    return BidQualificationConsts.EQPDFEditor.GetCurrPage();
                else
                    return -1;
            }
        }
        /// <summary>
        /// Forwards the page to the shared preview; returns false when no preview control exists
        /// yet.
        /// </summary>
        public bool ShowPageNum(int pageNum)
        {
            if (BidQualificationConsts.EQPDFEditor != null)
            {
                BidQualificationConsts.EQPDFEditor.SetCurrentPage(pageNum);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Closes the preview's open PDF. StartComposeFile calls it before saving, so the preview
        /// is not holding pdfFilePath while doc.Save writes it.
        /// </summary>
        public void CloseDoc()
        {
            if (BidQualificationConsts.EQPDFEditor != null)
            {
                //判断是否为Pdf格式,打开了PDF的本地预览
                if (BidQualificationConsts.EQPDFEditor.GetPDFIsOpenning())
                {
                    BidQualificationConsts.EQPDFEditor.ClosePDFFile();

                }
            }
        }
        public bool CancelSaveData()
        {
            return true;
        }

        /// <summary>
        /// Delegates to the editor's card handling; msg is always empty.
        /// </summary>
        public void AddData(object obj, out string msg)
        {
            msg = "";
            this.ieqController.CardDeal(CommonHelper.CardDealType.Add);
        }
        /// <summary>
        /// DeleteData, RefreshData and ModifyData do nothing and always return an empty msg.
        /// </summary>
        public void DeleteData(object obj, out string msg)
        {
            msg = "";
        }
        public void ReferenceData(object obj, out string msg)
        {
            msg = "";
            this.ieqController.CardDeal(CommonHelper.CardDealType.Reference);
        }
        public void RefreshData(object obj, out string msg)
        {
            msg = "";
        }
        public void ModifyData(object obj, out string msg)
        {
            msg = "";
        }

        /// <summary>
        /// Raised from QualificationInfoChangeEvent after the PDF state has been reset, with the
        /// editor's sender and args.
        /// </summary>
        public event EventHandler DataChangeEvent;

        #region 私有方法

        /// <summary>
        /// Copies each known key into static settings. A key that is missing leaves the earlier
        /// static value in place, so values from a previous InitData persist. bool.Parse accepts
        /// only "true" or "false", in any case.
        /// </summary>
        private void InitParam(string editBufferPath, Dictionary<string, string> dictionary)
        {
            BidQualificationConsts.BidEditPath = editBufferPath;
            if (dictionary.ContainsKey("UserId"))
            {
                BidLibraryConsts.UserId = dictionary["UserId"];
            }
            if (dictionary.ContainsKey("Password"))
            {
                BidLibraryConsts.Password = dictionary["Password"];
            }
            if (dictionary.ContainsKey("AccessToken"))
            {
                BidLibraryConsts.AccessToken = dictionary["AccessToken"];
            }
            if (dictionary.ContainsKey("OrganizationName"))
            {
                BidQualificationConsts.OrganizationName = dictionary["OrganizationName"];
            }
            if (dictionary.ContainsKey("PackId"))
            {
                BidQualificationConsts.PackId = dictionary["PackId"];
            }

            if (dictionary.ContainsKey("LevelStartNumber"))
            {
                levelStartNumber = int.Parse(dictionary["LevelStartNumber"]);
            }
            if (dictionary.ContainsKey("IsShowToolBar"))
            {
                isShowToolBar = bool.Parse(dictionary["IsShowToolBar"]);
            }
            listAppendix = AppendixFiles.GetAppendixFilesList(BidQualificationConsts.BidEditPath);
        }
        /// <summary>
        /// Initializes the editor and then subscribes to its events. Each -= before += keeps
        /// repeated loads to one handler per event.
        /// </summary>
        private void LoadEqItem(IEnterpriseQualiUIController item)
        {
            lock (lockObj)
            {
                item.InitData();
                item.QualificationInfoChangeEvent -= QualificationInfoChangeEvent;
                item.QualificationInfoChangeEvent += QualificationInfoChangeEvent;
                //资质不响应
                item.IsNoResponseEvent -= IsNoResponseEvent;
                item.IsNoResponseEvent += IsNoResponseEvent;
            }
        }
        /// <summary>
        /// Maps a chapter type to an editor. The "EQ_Qua" prefix is checked before the switch: for
        /// example "EQ_QuaCert" gives QuaMainFrm&lt;Qualification&gt;, and "EQ_Supervision" gives
        /// PerformanceFrm. "EQ_BusinessOperator" and unknown types return null.
        /// </summary>
        private IEnterpriseQualiUIController CreateNewEdider(BidFileIndexItem item)
        {
            IEnterpriseQualiUIController ieq = null;
            if (item.ChapterType.StartsWith("EQ_Qua"))
            {
                ieq = new QuaMainFrm<Qualification>(item);
            }
            else
            {
                switch (item.ChapterType)
                {
                    case "EQ_ProjectLeader":
                        ieq = new QuaMainFrm<ProjectLeader>(item);
                        break;
                    case "EQ_BusinessLicense":
                        ieq = new QuaMainFrm<BusinessLicense>(item);
                        break;
                    case "EQ_BusinessOperator":
                        break;
                    case "EQ_Achievements":
                    case "EQ_Construction":
                    case "EQ_EngineeringConsult":
                    case "EQ_SurveyDesign":
                    case "EQ_Supervision":
                    case "EQ_Debugging":
                    case "EQ_Procurement":
                    case "EQ_InformationService":
                    case "EQ_OperationPerformance":
                    case "EQ_ContractPerformance":
                    case "EQ_OperationAchievements":
                        ieq = new PerformanceFrm(item);
                        break;
                    case "EQ_FinancialReport":
                        ieq = new QuaMainFrm<Finance>(item);
                        break;
                    case "EQ_BidderBasicInfo":
                        ieq = new QuaMainFrm<BidderBasicInfo>(item);
                        break;
                    default: break;

                }
            }
            return ieq;
        }
        #endregion

        #region 实例窗体切换
        /// <summary>
        /// 切换结构化数据编辑窗体
        /// </summary>
        /// <param name="showItem"></param>
        /// <returns></returns>
        private bool ChangeEqSelectedForm(BidFileIndexItem showItem)
        {
            // On the first call it builds and loads the editor under a status message and runs
            // InitView after ShowMsg returns; later calls reuse the editor and only run InitView.
            // The editor's form is then hosted inside pnlMain, and the evaluation relevance memo
            // is attached or removed. Returns false on any logged exception, including a null
            // editor.
            bool res = false;
            try
            {
                // This also removes the PDF preview from the panel; SwitchPdf adds it back when it
                // is needed.
                pnlMain.Controls.Clear();
                if (ieqController == null)
                {
                    var ieq = CreateNewEdider(showItem);
                    LoadHelper.ShowMsg(msg =>
                    {
                        msg.Message = string.Format("正在加载{0}", showItem.Name);
                        //加载被选中的数据
                        if (ieq != null)
                        {
                            ieq.EqBidFileIndexItem.ChapterType = showItem.ChapterType;
                            LoadEqItem(ieq);
                            ieqController = ieq;
                            // The item now has an editor, so a later compose does not build one
                            // for it again.
                            remainItems.Remove(showItem);
                        }
                    });
                    if (ieq != null) ieq.InitView();
                }
                else
                {
                    ieqController.InitView();
                }
                ieqController.MainControl.FormBorderStyle = FormBorderStyle.None;
                // A Form must have TopLevel set to false before WinForms lets it be added as a
                // child control; otherwise Controls.Add throws.
                ieqController.MainControl.TopLevel = false;
                ieqController.MainControl.Show();
                ieqController.MainControl.Dock = DockStyle.Fill;
                pnlMain.Controls.Add(ieqController.MainControl);
                // Looks up the evaluation memo linked to this chapter type. A non-empty memo is
                // attached to the editor, and an empty one clears any earlier link.
                string relevanceMemo = PluginAutoRespItemHelper.Instance(BidQualificationConsts.BidEditPath)
                    .GetEvalMemoByChapterType(QuaBidFileIndexItem.ChapterType);
                if (!string.IsNullOrEmpty(relevanceMemo))
                {
                    ieqController.AddRelevance(relevanceMemo);
                }
                else
                    ieqController.DelRelevance();
                res = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("结构化节点选择窗体变更异常," + ex.Message, ex);
            }
            return res;
        }

        #endregion

        #region 保存点击事件
        //保存并校验数据
        private bool IshaveData()
        {
            // An item without a FileName counts as unresponded, unless it is marked as a
            // deliberate no-response. In that case a modal message asks for a response before
            // composing.
            if (string.IsNullOrEmpty(QuaBidFileIndexItem.FileName)&&QuaBidFileIndexItem.IsNoFileResponse==false)
            {
                FrmMessage.ShowModal(string.Format("{0}未响应，请响应后再合成！", QuaBidFileIndexItem.Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the flag from the editor's own index item, not from QuaBidFileIndexItem.
        /// </summary>
        private bool IsChange()
        {
            return this.ieqController.EqBidFileIndexItem.IsCombine;
        }

        //切换到PDF文件
        private void SwitchToCompositeUi()
        {
            // A new compose is needed when the data changed or the PDF is missing. Otherwise the
            // existing PDF is shown on the UI thread.
            if (IsChange() || !File.Exists(pdfFilePath))
            {
                // The item is marked unfilled before composing, and only SetFileInfo sets it back
                // to true on success.
                QuaBidFileIndexItem.IsFillSuccess = false;
                if (!isComposeing)
                {
                    isComposeing = true;
                    ComposeFile();
                }
            }
            else
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    SwitchPdf();
                    BidQualificationConsts.EQEditorType = "01";
                }), false);
            }
        }
        /*
         *合成PDF文件，并保存
         **/
        private void SavaPdfData()
        {
            // Composes only when the data changed; unchanged data counts as a successful save.
            if (IsChange())
            {
                isSavaDataSuccess = ComposeFile();
            }
            else
            {
                isSavaDataSuccess = true;
            }
        }
        /// <summary>
        /// 合成PDF文件
        /// </summary>
        private bool ComposeFile()
        {
            // Buttons are disabled on the UI thread, and the compose itself then runs on the
            // calling thread.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                ForbiddenControl();
            }), false);
            return StartComposeFile();
        }
        /// <summary>
        /// 禁用按钮
        /// </summary>
        /// <returns></returns>
        private void ForbiddenControl()
        {
            this.lblReturn.Visible = false;
            this.lblAddCard.Enabled = false;
            this.lblRefrence.Enabled = false;
            this.lblComposeFile.Enabled = false;
            this.lblRefrence.Enabled = false;
        }
        /// <summary>
        /// 合成文件
        /// </summary>
        /// <returns></returns>
        private bool StartComposeFile()
        {
            // The whole compose runs inside the ShowMsg callback and reports its result through
            // the captured isComposiSuccess. It checks performance data, loads any remaining
            // editors, licenses and creates the document, ensures Appendix.xml, appends the
            // editor's Word file, saves the PDF and then rebinds factors. Each early failure calls
            // tans with "failed" and returns.
            bool isComposiSuccess = false;
            LoadHelper.ShowMsg(msg =>
            {
                msg.Message = "正在获取文件校验数据...";
                string combineItemName = string.Empty;
                try
                {
                    // Performance data is validated first, so an invalid quantity stops the
                    // compose before any document work.
                    if (performanceCharacterList.Contains(ieqController.EqBidFileIndexItem.ChapterType))
                    {
                        if (!CheckingPerformance(ieqController))
                        {
                            tans?.Invoke("failed");
                            isComposiSuccess = false;
                            return;
                        }
                    }

                    // An editor is built for each remaining item, but it is loaded and kept only
                    // when no controller exists yet; editors built after that are dropped.
                    for (int i = 0; i < remainItems.Count; i++)
                    {
                        IEnterpriseQualiUIController ieq = null;
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            ieq = CreateNewEdider(remainItems[i]);
                        }), false);
                        LoadHelper.ShowMsg(showMsg =>
                        {
                            showMsg.Message = string.Format("正在加载{0}", remainItems[i].Name);
                        });
                        if (ieq != null)
                        {
                            ieq.EqBidFileIndexItem.ChapterType = remainItems[i].ChapterType;
                            if (ieqController == null)
                            {
                                this.LoadEqItem(ieq);
                                ieqController = ieq;
                            }
                        }
                    }

                    remainItems.Clear();


                    //编写总文档所需验证
                    if (!AsposeHelper.AuthorizationLicense())
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("授权企业资质总文档License失败！");
                        }), false);
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }

                    // WaringFunc is passed in as the warning callback. Any inf other than "OK"
                    // counts as failure.
                    Document doc = AsposeHelper.CreateDocument(out string inf, WaringFunc, false, levelStartNumber, true);

                    if (inf != "OK")
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("创建总文档失败！");
                        }), false);
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }

                    // The appendix index must exist before composing; CreateAppendixFileXml
                    // creates it when it is absent.
                    if (!CreateAppendixFileXml())
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("创建附录索引文档失败！");
                        }), false);
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }

                    DocumentBuilder builder = new DocumentBuilder(doc);
                    #region PDF生成配置
                    // With this setting, Word headings of levels 1 to 6 become bookmarks in the
                    // saved PDF's outline.
                    PdfSaveOptions pdfSO = new PdfSaveOptions();
                    pdfSO.OutlineOptions.HeadingsOutlineLevels = 6;
                    #endregion

                    // Running page total, used to place each appended file. For example, one
                    // 5-page file gets PageNumInGenerateFile 1, allPageCount becomes 5, and its
                    // response items start at page 5 - 5 + 1 = 1.
                    int allPageCount = 0;
                    List<RespItemInfo> totalRes = new List<RespItemInfo>();
                    if (ieqController == null)
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("数据控件创建失败，合成失败！");
                        }), false);
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }
                    combineItemName = ieqController.EqBidFileIndexItem.Name;
                    msg.Message = string.Format("正在合成{0}文件...", ieqController.EqBidFileIndexItem.Name);
                    // The editor writes its Word file here; if that fails, memory is released and
                    // the compose reports "failed".
                    if (!ieqController.BuildWordDoc())
                    {
                        EmptyMemory.ClearMemory();
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }
                    string path = Path.Combine(BidQualificationConsts.BidEditPath, ieqController.ModelInfo.DocFileName);
                    // If the editor produced no Word file, nothing is appended and totalRes stays
                    // empty, but the PDF is still saved.
                    if (File.Exists(path))
                    {
                        //获取当前窗体对应的追加开始位置
                        ieqController.EqBidFileIndexItem.PageNumInGenerateFile = (allPageCount + 1);

                        var currentPageCount = AsposeHelper.AppendDocumentByPath(doc, path);
                        allPageCount += currentPageCount;
                        totalRes.AddRange(frmEqControl.AutoCreateResItem(ieqController.EqBidFileIndexItem, QuaBidFileIndexItem, allPageCount - currentPageCount + 1));
                    }

                    combineItemName = string.Empty;
                    Section firstSection = doc.Sections.Count > 1 ? doc.Sections[0] : null;
                    if (firstSection != null)
                    {
                        doc.FirstSection.AppendContent(firstSection);//作为目标 Document 插入节到最后一个节的末尾
                        doc.Sections.Remove(firstSection);
                    }
                    msg.Message = "正在生成PDF格式的资质证明文件...";
                    // The preview releases the old PDF before it is overwritten.
                    CloseDoc();
                    doc.Save(pdfFilePath, pdfSO);
                    EmptyMemory.ClearMemory();
                    msg.Message = "正在检查生成后的PDF格式的资质证明文件...";
                    EmptyMemory.ClearMemory();
                    // A save that leaves no file on disk counts as failure.
                    if (!File.Exists(pdfFilePath))
                    {
                        tans?.Invoke("failed");
                        isComposiSuccess = false;
                        return;
                    }

                    // Item metadata is updated only after the PDF is confirmed to exist.
                    SetFileInfo();
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // The view switches to the new PDF only when the toolbar is shown;
                        // otherwise the editor view stays.
                        if (isShowToolBar)
                        {
                            ieqController.MainControl.Visible = false;
                            SwitchPdf();
                            listAppendix = AppendixFiles.GetAppendixFilesList(BidQualificationConsts.BidEditPath);
                            BidQualificationConsts.EQEditorType = "01";
                        }
                    }), false);

                    //重新创建资源文件关联
                    var effs = frmEqControl.GetFactorList(QuaBidFileIndexItem);
                    frmEqControl.BandResItemsToFactor(effs, totalRes);
                    frmEqControl.SaveEvaluationFactorList(effs, QuaBidFileIndexItem);

                    isComposeing = false;

                    isComposiSuccess = true;
                    tans?.Invoke("Success");
                }
                catch (IOException ioEx)
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        lblAddCard.Enabled = true;
                        lblRefrence.Enabled = true;
                        lblComposeFile.Enabled = true;
                        LogHelper.WriteLog(ioEx.Message, ioEx);
                        FrmMessage.ShowModal("PDF文件合成异常：" + Environment.NewLine + @"异常信息：PDF文件被占用，请关闭后重试。");
                    }), false);
                }
                catch (OutOfMemoryException ex)
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        lblAddCard.Enabled = true;
                        lblRefrence.Enabled = true;
                        lblComposeFile.Enabled = true;
                        LogHelper.WriteLog(ex.Message, ex);
                        FrmMessage.ShowModal(@"请检查附件中使用了大量的扫描图片或者附件是否过大。");
                    }), false);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message, ex);
                    ComposeEqFileExceptionEvent?.Invoke(null, null);
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        lblAddCard.Enabled = true;
                        lblRefrence.Enabled = true;
                        lblComposeFile.Enabled = true;
                        LogHelper.WriteLog("合成文件异常 : ", ex);
                        FrmMessage.ShowModal("合成 [" + combineItemName + "] 文件异常：" + Environment.NewLine + "异常信息：" + ex.Message);
                    }), false);
                    tans?.Invoke("failed");
                }
                finally
                {
                    // The guard and memory cleanup run on every exit, early returns included.
                    try
                    {
                        //重置当前合成标记
                        isComposeing = false;
                        EmptyMemory.ClearMemory();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("重置资质证明文件显示异常：" + ex);
                    }
                }

            });
            return isComposiSuccess;
        }

        /// <summary>
        /// 检验業緞关的
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        private bool CheckingPerformance(IEnterpriseQualiUIController controller)
        {
            if (!(controller is PerformanceFrm)) {
                LogHelper.WriteLog("窗体为空");
                return false;
            }
            var form = ((PerformanceFrm)controller);
            if (form.model == null || form.model.PerformanceList == null) {
                LogHelper.WriteLog("数据为空");
                return false;
            }
            // Every record is checked. A record whose DetailsList is null, whose Details is null,
            // or whose Details is empty is skipped, and checking goes on with the next record.
            foreach (var v in form.model.PerformanceList)
            {
                if (v.DetailsList != null)
                {
                    if (v.DetailsList.Details != null)
                    {
                        if (v.DetailsList.Details.Count > 0)
                        {
                            var emptyCount = 0;
                            var noSupplyCount = 0;
                            foreach (var detail in v.DetailsList.Details)
                            {
                                if (detail.Detaillist.Count <= 0)
                                {
                                    emptyCount++;
                                    continue;
                                }

                                if (detail.Detaillist.Any(goods => !double.TryParse(goods.GoodsQuantity, out double quantity) || quantity <= 0))
                                    noSupplyCount++;
                            }

                            // When all details are empty, emptyCount equals Details.Count; one
                            // invalid quantity is enough to fail.
                            if (emptyCount >= v.DetailsList.Details.Count || noSupplyCount > 0)
                            {
                                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                                {
                                    FrmMessage.ShowModal(string.Format("{0}中，同类货物供货量不能为空且供货量不能为0，请核对",
                                        form.model.QuaName));
                                }), false);
                                return false;
                            }
                            continue;
                        }

                        continue;
                    }

                    continue;
                }

                continue;
            }
            return true;
        }
        //备份审查
        private void CheckSavaPath()
        {
            // The leading backslash lets plain string concatenation below join the folder and the
            // file name.
            string temppath = @"\BidFileCategory.xml";
            string path = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidLibrary\Qualifications");
            string bidlibrarypath = ResSystemConfig.BidQuaDirectoryPath;
            //创建资质地址不存在时直接复制模板下的
            if (!Directory.Exists(bidlibrarypath))
            {
                if (!Directory.Exists(path))
                {
                    LogHelper.WriteLog("资质结构化配置文件路径不存在：" + path);
                    throw new Exception("结构化配置文件缺失，请卸载后重新安装投标管家！");
                }
                //拷贝资源文件
                CommonHelper.CopyDirectory(path, bidlibrarypath);
            }
            //存在时比较文件版本号，低的技术上并覆盖BidFileCategory文件
            else
            {
                CommonHelper.CopyInexistenceFile(path, bidlibrarypath);//拷贝不存在的文件
                File.Copy(path + temppath, bidlibrarypath + temppath, true);

                UpdateXMLByTempVersion(QuaModelConsts.BidQuaFormConfigPath, ResSystemConfig.BidQuaDirectoryPath);
            }
        }

        /// <summary>
        /// Compares dot-separated versions part by part, and missing parts count as "0". Two
        /// numeric parts compare as numbers; otherwise string.Compare is used. For example, "2.10"
        /// against "2.9" is positive, and "1" against "1.0" gives 0.
        /// </summary>
        private static int CompareVersionPart(string a, string b)
        {
            string[] pa = a.Split('.');
            string[] pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string x = i < pa.Length ? pa[i] : "0";
                string y = i < pb.Length ? pb[i] : "0";
                int c = long.TryParse(x, out long nx) && long.TryParse(y, out long ny) ? nx.CompareTo(ny) : string.Compare(x, y);
                if (c != 0)
                    return c;
            }
            return 0;
        }

        /// <summary>
        /// With no template version file, it only shows a warning. With no local version file, it
        /// copies the template version file and every file it lists. With both, it overwrites older
        /// local files, adds types the local list lacks, and saves the merged list.
        /// </summary>
        private void UpdateXMLByTempVersion(string bidLibraryTemplatePath, string bidLibraryPath)
        {
            var templateVersionXmlpath = Path.Combine(bidLibraryTemplatePath, @"BidFileVersion.xml");
            if (File.Exists(templateVersionXmlpath))
            {
                var bidLibraryVersionXmlpath = Path.Combine(bidLibraryPath, @"BidFileVersion.xml");
                if (File.Exists(bidLibraryVersionXmlpath))
                {
                    List<BidFileVersion> templateversions = new List<BidFileVersion>();
                    List<BidFileVersion> bidLibraryVersions = new List<BidFileVersion>();
                    try
                    {
                        templateversions = OperationData.GetBidFileConfigVersion(templateVersionXmlpath);
                        bidLibraryVersions = OperationData.GetBidFileConfigVersion(bidLibraryVersionXmlpath);
                    }
                    catch
                    {
                        File.Copy(templateVersionXmlpath, bidLibraryVersionXmlpath, true);
                        bidLibraryVersions = OperationData.GetBidFileConfigVersion(bidLibraryVersionXmlpath);
                    }
                    foreach (var item in templateversions)
                    {
                        bool flag = false;
                        foreach (var item2 in bidLibraryVersions)
                        {
                            if (item.Type == item2.Type)
                            {
                                flag = true;
                                // Without a '.', IndexOf gives -1, so the offset is 0 and whole
                                // versions are compared.
                                int index = item2.Version.IndexOf(".") + 1;
                                // The tails are compared part by part as numbers where both parts
                                // are numeric. For example, local "1.2" against template "1.3" gives
                                // offset 2 and "2" < "3". The template file then overwrites the
                                // local file, and the local entry takes version "1.3".
                                if (CompareVersionPart(item2.Version.Substring(index, item2.Version.Length - index), item.Version.Substring(index, item.Version.Length - index)) < 0)
                                {
                                    File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item2.FilePath), true);
                                    item2.Version = item.Version;
                                }
                                break;
                            }
                        }
                        // A type that exists only in the template is added to the local list and
                        // its files are copied.
                        if (!flag)
                        {
                            bidLibraryVersions.Add(item);
                            // For "Folder\\File" paths, only the file is copied when that first
                            // folder exists locally; otherwise the whole first-level template
                            // folder is copied.
                            if (item.FilePath.IndexOf('\\') > -1)
                            {
                                string[] s = item.FilePath.Split('\\');
                                string pathname=s[0];
                                if (Directory.Exists(Path.Combine(bidLibraryPath, pathname)))
                                {
                                    File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item.FilePath), true);
                                }
                                else
                                {
                                    CommonHelper.CopyDirectory(Path.Combine(bidLibraryTemplatePath, item.FilePath.Substring(0, item.FilePath.IndexOf('\\'))), Path.Combine(bidLibraryPath, pathname));
                                }

                            }
                            else
                            {
                                File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item.FilePath), true);
                            }
                        }
                    }
                    OperationData.SaveBidFileConfigVersion(bidLibraryVersions, Path.Combine(bidLibraryPath, @"BidFileVersion.xml"));
                }
                else
                {
                    File.Copy(templateVersionXmlpath, bidLibraryVersionXmlpath, true);
                    List<BidFileVersion> templateversions = OperationData.GetBidFileConfigVersion(templateVersionXmlpath);
                    foreach (var item in templateversions)
                    {
                        if (item.FilePath.IndexOf('\\') > -1)
                        {
                            string[] s = item.FilePath.Split('\\');
                            string pathname=s[0];
                            if (Directory.Exists(Path.Combine(bidLibraryPath, pathname)))
                            {
                                File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item.FilePath), true);
                            }
                            else
                            {
                                CommonHelper.CopyDirectory(Path.Combine(bidLibraryTemplatePath, item.FilePath.Substring(0, item.FilePath.IndexOf('\\'))), Path.Combine(bidLibraryPath, pathname));
                            }

                        }
                        else
                        {
                            File.Copy(Path.Combine(bidLibraryTemplatePath, item.FilePath), Path.Combine(bidLibraryPath, item.FilePath), true);
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show("资质类型版本文件丢失,请联系项目经理！", @"", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }

        }


        /// <summary>
        /// 显示 所合成的PDF文件
        /// </summary>
        private void SwitchPdf()
        {
            if (BidQualificationConsts.EQPDFEditor == null)
            {
                BidQualificationConsts.EQPDFEditor = new CtrlPDFPreview();
            }
            if (BidQualificationConsts.EQPDFEditor != null)
            {
                if (BidQualificationConsts.EQPDFEditor.GetPDFIsOpenning())
                {
                    CloseDoc();
                }
                if (!pnlMain.Controls.Contains(BidQualificationConsts.EQPDFEditor))
                {
                    BidQualificationConsts.EQPDFEditor.Dock = DockStyle.Fill;
                    pnlMain.Controls.Add(BidQualificationConsts.EQPDFEditor);
                }

                BidQualificationConsts.EQPDFEditor.LoadPDFFile(pdfFilePath);
                isOnPdfPage = true;
                foreach (Control con in pnlMain.Controls)
                {
                    con.Visible = false;
                }
                lblReturn.Visible = true;
                lblComposeFile.Visible = false;
                lblAddCard.Enabled = false;
                lblRefrence.Enabled = false;
                BidQualificationConsts.EQEditorType = "01";
                QuaBidFileIndexItem.PageCount = BidQualificationConsts.EQPDFEditor.GetPageCount();
                BidQualificationConsts.EQPDFEditor.Visible = true;
                isOnPdfPage = true;
            }
        }
        /// <summary>
        /// 创建附件文档
        /// </summary>
        private bool CreateAppendixFileXml()
        {
            string path = Path.Combine(BidQualificationConsts.BidEditPath, "Appendix.xml");
            if (!File.Exists(path))
            {
                XmlDocument doc = new XmlDocument();
                var node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
                doc.AppendChild(node);
                var rootNode = doc.CreateElement("appendixFiles");
                doc.AppendChild(rootNode);
                try
                {
                    doc.Save(path);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 资质文件为空配置
        /// </summary>
        private void SetEqEmpty()
        {
            //如果生成的文件没有关闭
            CloseDoc();
            if (File.Exists(pdfFilePath))
            {
                File.Delete(pdfFilePath);
            }
            QuaBidFileIndexItem.IsHaveWaterMark = "false";
            QuaBidFileIndexItem.IsHaveSignature = "false";
            QuaBidFileIndexItem.IsFillSuccess = false;
            QuaBidFileIndexItem.FileSize = 0;
            QuaBidFileIndexItem.PdfFileName = string.Empty;
            QuaBidFileIndexItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();
            tans?.Invoke("success");
        }

        /// <summary>
        /// 设置资质文件属性
        /// </summary>
        private void SetFileInfo()
        {
            FileInfo info = new FileInfo(pdfFilePath);
            QuaBidFileIndexItem.FileSize = info.Length;
            QuaBidFileIndexItem.IsNeedMerge = "true";
            QuaBidFileIndexItem.FileModifyTime = DateTime.Now;
            QuaBidFileIndexItem.IsHaveWaterMark = "false";
            QuaBidFileIndexItem.IsHaveSignature = "false";
            QuaBidFileIndexItem.IsCombine = false;
            QuaBidFileIndexItem.IsChangeData = false;
            QuaBidFileIndexItem.IsFillSuccess = true;
            QuaBidFileIndexItem.PdfFileName = Path.GetFileName(pdfFilePath);
            QuaBidFileIndexItem.NeedEncryptFileNameList = new List<NeedEncryptFileInfo>();

            if (QuaBidFileIndexItem.IsNoFileResponse==true)
            {//如果响应改为不响应，响应生成的xml文件删除
                string filepath = Path.Combine(BidQualificationConsts.BidEditPath, QuaBidFileIndexItem.FileId + ".xml");
                if (File.Exists(filepath))
                {
                    File.Delete(filepath);
                }
            }
            else
            {
                QuaBidFileIndexItem.NeedEncryptFileNameList.Add(new NeedEncryptFileInfo()
                {
                    //生成的资质Xml 文件名
                    EncryptFileName = QuaBidFileIndexItem.FileId + ".xml",
                    EncryptFileType = BidFileMakerConsts.GetBidFileIndexItemSystemType(QuaBidFileIndexItem.Type)
                });
            }

            //如果是资质类，则设置文件属性PDF去名
            frmEqControl.SetDocPropEncryptAttr(true);
        }
        #endregion

        #region Event
        //信息发生变更
        private void QualificationInfoChangeEvent(object o, EventArgs e)
        {
            SetEqEmpty();
            QuaBidFileIndexItem.IsNeedMerge = "true";
            //资质不响应状态下，发生变更，仍旧判断为成功，之后需要配置合成时，该数据变更
            if (QuaBidFileIndexItem.IsNoFileResponse)
            {
                QuaBidFileIndexItem.IsFillSuccess = true;
            }
            if (!string.IsNullOrEmpty(QuaBidFileIndexItem.FileId))
            {
                pdfFilePath = Path.Combine(BidQualificationConsts.BidEditPath, QuaBidFileIndexItem.FileId + ".pdf");
            }
            else
            {
                //对于无需响应的界面交互逻辑，文档已经生成过的情况下，从响应切换成不响应，需要对（资质参数配置的实体模型/编辑器的实体模型字段）进行赋值
                pdfFilePath = Path.Combine(BidQualificationConsts.BidEditPath, this.ieqController.ModelInfo.PdfFileName);
            }
            this.DataChangeEvent?.Invoke(o, e);
        }
        //初始化资质界面元素
        private void FrmEnterpriseQualification_Load(object sender, EventArgs e)
        {
            // Announces the bind button and may reopen the PDF, then shows the title bar only in
            // toolbar mode.
            LoadControl();
            this.pnlBidFormatTitle.Visible = isShowToolBar;
        }
        //资质响应
        private void IsNoResponseEvent(object o, EventArgs e)
        {
            // Switching an item to no-response in toolbar mode composes or shows the PDF at once.
            if (isShowToolBar)
            {
                if (QuaBidFileIndexItem.IsNoFileResponse)
                {
                    SwitchToCompositeUi();
                }
            }
        }
        //新建
        private void lblAddCard_Click(object sender, EventArgs e)
        {
            this.ieqController.CardDeal(CommonHelper.CardDealType.Add);
        }
        //引用
        private void lblRefrence_Click(object sender, EventArgs e)
        {
            this.ieqController.CardDeal(CommonHelper.CardDealType.Reference);
        }
        //合成文件
        private void lblComposeFile_Click(object sender, EventArgs e)
        {
            if (IshaveData())
            {
                SwitchToCompositeUi();
                if (this.QuaBidFileIndexItem.Editor is IPluginInterfaceBase)
                {
                    ReceiveMessage?.Invoke(new BroadcastMsg()
                    {
                        Action = ActionTypeEnum.ShowBindBtn,
                        Data = "ShowBindBtn",
                        ObjectData = QuaBidFileIndexItem
                    });
                }

                isOnPdfPage = true;
            }
        }
        //返回
        private void lblReturn_Click(object sender, EventArgs e)
        {
            lblAddCard.Enabled = true;
            lblRefrence.Enabled = true;
            lblComposeFile.Visible = true;
            lblComposeFile.Enabled = true;
            lblReturn.Visible = false;
            //默认BindControlView为隐藏状态
            ieqController.MainControl.Visible = true;
            if (BidQualificationConsts.EQPDFEditor != null)
            {
                BidQualificationConsts.EQPDFEditor.Visible = false;
            }
            tans?.Invoke("CloseBindFactorView");
            this.pnlBidFormatTitle.Visible = isShowToolBar;
        }
        private void lblRefrence_Click_1(object sender, EventArgs e)
        {
            this.ieqController.CardDeal(CommonHelper.CardDealType.Reference);
        }

        private void lblAddCard_Click_1(object sender, EventArgs e)
        {
            this.ieqController.CardDeal(CommonHelper.CardDealType.Add);
        }

        private void FrmEnterpriseQualificationMain_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Warning callback passed to AsposeHelper.CreateDocument. It acts only on msg
        /// "ImageWaring" with count below 2, raising an exception with the large-image message
        /// through BaseCommonHelper.ControlInvoke, and ignores every other call.
        /// </summary>
        private void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }), false);
            }
        }
        #endregion
        public void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage)
        {
        }

        /// <summary>
        /// Announces the bind button to the host. It reloads the PDF only when a preview exists and
        /// the form is already in return mode with the toolbar shown. Always returns true.
        /// </summary>
        public bool LoadControl()
        {
            ReceiveMessage?.Invoke(new BroadcastMsg()
            {
                Action = ActionTypeEnum.ShowBindBtn,
                Data = "ShowBindBtn",
                ObjectData = QuaBidFileIndexItem
            });
          
            if (BidQualificationConsts.EQPDFEditor != null)
            {
                if (this.lblReturn.Visible == true && isShowToolBar)
                {
                    SwitchPdf();
                }
            }
            return true;
        }


        #endregion
    }
}
