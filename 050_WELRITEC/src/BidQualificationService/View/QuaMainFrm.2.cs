/*
 * Hosts one qualification chapter of a bid file. InitData uses reflection on the index item's
 * ChapterType to build the chapter's model and a matching business object (bll), which then owns
 * the cards shown in FLP or pnl_SpecialCardContainers. InitData must run before the form is loaded
 * or shown, because the Load and Shown handlers and most public methods go through bll. Added or
 * edited cards come back through refrm_EventGetQualification, which copies attachment files into
 * the "files" folder, updates model.Qualifications, writes the XML and calls Upstatus. Upstatus
 * copies the model's state into EqBidFileIndexItem and switches between the cards and the
 * empty-state panel, and BuildWordDoc renders the chapter into a Word document with Aspose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Aspose.Words;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.FrmMessageBox;
using WELRITEC.PluginEvalFactorHelper.View;
using LinQManage.Models;

namespace WELRITEC.BidQualificationService.View
{
    public partial class QuaMainFrm<T> : Form, IEnterpriseQualiUIController where T : WELRITEC.QualificationModels.BidFileModel.IStructModel, new()
    {
        /// <summary>
        /// Business object built by reflection in InitData; null until then, so every handler that
        /// uses it needs InitData to have run first.
        /// </summary>
        private IBLL bll = null;
        /// <summary>
        /// Chapter model created by InitData; its Qualifications list holds the cards that are
        /// added, edited and removed in this form.
        /// </summary>
        private WELRITEC.QualificationModels.StructModel.IModel model;
        /// <summary>
        /// Blank instance of the card type, created in InitData and passed to GetRefForm when the
        /// reference dialog is opened.
        /// </summary>
        private T TModel;
        /// <summary>
        /// Full memo text stored by AddRelevance; the label shows it with ellipsis, and
        /// labMore_Click opens it in full.
        /// </summary>
        private string evalMemo;
        private bool isAloneEq = false;
        /// <summary>
        /// 相应文件是否无响应
        /// </summary>
        public event EventHandler IsNoResponseEvent;
        /// <summary>
        /// 资格条件变化事件
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;

        /// <summary>
        /// The index item is stored before InitializeComponent, so it is already set when the
        /// designer code wires the Load, Shown and SizeChanged handlers.
        /// </summary>
        public QuaMainFrm(BidFileIndexItem fileItem)
        {
            this.EqBidFileIndexItem = fileItem;
            InitializeComponent();
        }
        /// <summary>
        /// Set from EqBidFileIndexItem.ChapterType each time InitData runs.
        /// </summary>
        public string charactType { get; set; }
        /// <summary>
        /// 资格文件章节索引信息
        /// </summary>
        public BidFileIndexItem EqBidFileIndexItem { get; set; } = null;

        /// <summary>
        /// 已加载数据
        /// </summary>
        public bool IsLoadedData { get; set; }

        /// <summary>
        /// 已加载数据视图
        /// </summary>
        public bool IsLoadedView { get; set; }
        /// <summary>
        /// Returns null until InitData has created the model, and a new instance after each Reload.
        /// </summary>
        public WELRITEC.QualificationModels.StructModel.IModel ModelInfo
        {
            get
            {
                return model;
            }
        }

        public string TemplateType { get; set; }

        /// <summary>
        /// Exposes the form itself as the control the host embeds.
        /// </summary>
        public Form MainControl
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Builds the model and bll once per load cycle; Reload clears IsLoadedData to force a
        /// rebuild.
        /// </summary>
        public void InitData()
        {
            if (this.IsLoadedData)
            {
                return;
            }
            // The guard above ensures the flag is false here, so this always sets it to true.
            this.IsLoadedData = !this.IsLoadedData;
            charactType = EqBidFileIndexItem.ChapterType;

            #region 数据初始化
            // The model class is looked up in the assembly that defines IModel. Its name is that
            // namespace plus ChapterType plus "Model", so ChapterType "EQ_ProjectLeader" gives
            // "<namespace>.EQ_ProjectLeaderModel", matched ignoring case.
            Type modelType = typeof(WELRITEC.QualificationModels.StructModel.IModel);
            Assembly assembly = Assembly.GetAssembly(modelType);
            string modelName = modelType.Namespace + "." + EqBidFileIndexItem.ChapterType + "Model";
            // Assembly.CreateInstance returns null when no class has that name, and the lines that
            // follow then throw.
            model = (WELRITEC.QualificationModels.StructModel.IModel)assembly.CreateInstance(modelName, true);

            // TemplateType and ChapterType must be set before the form type and form infos are
            // read, because those lookups are keyed on them.
            model.TemplateType = BidQualificationConsts.TemplateType;

            //取xml文件的方式
            var formtype = BidLibraryConsts.GetQualificationFormType(WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath, model.ChapterType, model.TemplateType);
            // FormInfos supplies the control list that IsExist later uses to find duplicate cards.
            model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(Path.Combine(
                WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath,
                model.QuaSignName + "\\" + model.ConfigXmlName));

            // Routes the model's UpDate delegate to Upstatus, so a model change refreshes the
            // index item and the view; AutoReferenceLoadIni also calls it.
            model.UpDate -= ((WELRITEC.QualificationModels.BidFile.ViewModel.UpdateDelegateClass.upDateDelegate)Upstatus);
            model.UpDate += ((WELRITEC.QualificationModels.BidFile.ViewModel.UpdateDelegateClass.upDateDelegate)Upstatus);


            //已存在资格条件赋值
            model.QuaName = (string)EqBidFileIndexItem.Name;

            // refrm_EventGetQualification creates the "files" folder under workPath but copies
            // into BidEditPath. This assignment makes those the same folder.
            model.workPath = BidQualificationConsts.BidEditPath;

            #endregion

            #region 业务类初始化
            Type bllType = typeof(IBLL);
            Assembly assemblyBll = Assembly.GetAssembly(bllType);

            // The business class name is the IBLL namespace plus ChapterType, then the form type
            // read from the XML config, then "BLL". The model is passed as the only constructor
            // argument.
            string bllName = bllType.Namespace + "." + EqBidFileIndexItem.ChapterType + formtype + "BLL";

            bll = (IBLL)assemblyBll.CreateInstance(bllName, true, System.Reflection.BindingFlags.Default, null, new object[] { model }, null, null);

            // Gives bll both host containers. bll.RealContainer, used throughout this form, is
            // whichever one bll renders its cards into.
            bll.Container = FLP;
            bll.SpecialCardContainer = pnl_SpecialCardContainers;
            // bll reports added or edited cards through refEvent, which is handled by
            // refrm_EventGetQualification.
            bll.refEvent -= refrm_EventGetQualification;
            bll.refEvent += refrm_EventGetQualification;
            TModel = new T();
            #endregion

            #region 控件赋值
            #region Log

            LogHelper.WriteLog("已加载：" + Path.Combine(
                WELRITEC.QualificationModels.QuaModelConsts.BidQuaFormConfigPath,
                model.QuaSignName + "\\" + model.ConfigXmlName));
            #endregion
            // The title label is indented with five spaces, and the form text repeats the same
            // string.
            quaNamelb.Text = "     " + (string)EqBidFileIndexItem.Name;
            this.Text = quaNamelb.Text;
            // An empty work path only shows an error. Loading still continues.
            if (string.IsNullOrEmpty(model.workPath))
            {
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Loads the card data now; InitView later loads it again through LoadIni and builds
            // the view.
            bll.LoadDataSource<T>(true);
            // Seeds isChange from the item's saved IsCombine. If IsCombine was already true,
            // Upstatus keeps it true and stamps a new FileModifyTime.
            this.model.isChange = EqBidFileIndexItem.IsCombine;
            Upstatus();
            #endregion

        }

        /// <summary>
        /// Loads data and view, then shows either the cards or the empty-state panel, depending on
        /// whether the model has any qualifications.
        /// </summary>
        public void InitView()
        {
            LoadIni(true);
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
               {
                   if (!model.Qualifications.IsHasData())
                   {
                       bll.RealContainer.Visible = false;
                       panelEmp.Visible = true; ;
                   }
                   else
                   {
                       bll.RealContainer.Visible = true;
                       panelEmp.Visible = false;
                   }
               }));

        }

        /// <summary>
        /// Refreshes the cards only when automatic referencing reports new data; see
        /// AutoReferenceLoadIni.
        /// </summary>
        public void AutoReferenceInitView()
        {
            AutoReferenceLoadIni(true);
        }

        /// <summary>
        /// Clears the load flag so that InitData rebuilds the model and bll from scratch, then
        /// rebuilds the view. Both steps go through ControlInvoke on the main bid-file form.
        /// </summary>
        public void Reload()
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
            {
                IsLoadedData = false;
                InitData();
                InitView();
            }));
        }
        /// <summary>
        /// Delegates to bll, so InitData must already have run.
        /// </summary>
        public List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            return bll.StructAutoGetValues(chapterType, chapterName);
        }


        /// <summary>
        /// Returns true only when a document was created and saved through bll. It returns false
        /// for a document creation error, a failed project-leader check or a locked file
        /// (IOException), and it rethrows other failures.
        /// </summary>
        public bool BuildWordDoc()
        {
            if (!AsposeHelper.AuthorizationLicense())
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权" + this.model.QuaName + "License失败！");
                }));
            }

            string errorMsg;

            // The serial-number setting from the program settings is passed through to document
            // creation.
            Boolean isUseSN = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsEQUseSN();
            // WaringFunc is passed as the warning callback, so image warnings raised while the
            // document is built can throw.
            Document resultWord = AsposeHelper.CreateDocument(out errorMsg, new Action<string, int>(WaringFunc), false, 1, isUseSN);
            // "OK" is the only success value. On any other value the error is logged and shown,
            // and the build stops.
            if (errorMsg != "OK")
            {
                LogHelper.WriteLog("创建" + this.model.QuaName + "文档失败！");
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("创建" + this.model.QuaName + "文档失败！");
                }));
                return false;
            }

            try
            {
                #region 负责人数量及附件数量是否符合要求
                // These checks run only for the project-leader chapter without attachments; a
                // failed check returns false without a message here.
                var data = bll as EQ_ProjectLeaderNoAttBLL;
                if (data != null)
                {
                    if (!data.IsHveQtAttachment())
                    {
                        return false;
                    }
                    if (!data.IsOnlyOneLeader())
                    {
                        return false;
                    }


                }
                #endregion

                // A chapter marked as not responded is saved through NoResponseSaveDoc; all other
                // chapters go through SaveDoc.
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    bll.NoResponseSaveDoc(resultWord, EqBidFileIndexItem);
                }
                else
                {
                    bll.SaveDoc(resultWord, EqBidFileIndexItem);
                }

                return true;
            }
            catch (IOException ex)
            {
                LogHelper.WriteLog("合成" + this.model.QuaName + "异常：", ex);
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("合成" + this.model.QuaName + "异常:请关闭当前占用文件后再试！");
                }));
                return false;
            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory is wrapped in a plain Exception whose message points at large
                // scanned images or attachments.
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
            }
            catch (CustomNotFindFileException ex)
            {
                LogHelper.WriteLog("合成" + this.model.QuaName + "出错：", ex);
                // The rethrown exception keeps the same type, with the chapter name added in front
                // of the message.
                throw new CustomNotFindFileException("合成" + this.model.QuaName + "出错：" + ex.Message, ex);
            }
            catch (CustomOutofMemoryException ex)
            {
                LogHelper.WriteLog("合成" + this.model.QuaName + "出错：", ex);
                throw ex;
            }
            catch (CustomCastException ex)
            {
                LogHelper.WriteLog("合成" + this.model.QuaName + "出错：", ex);
                throw ex;
            }
            catch (XmlException ex)
            {
                // A missing-root-element error is re-raised as CustomXMLNoFindNodeException naming
                // Appendix.xml under workPath, and is not logged here. Other XML errors are logged
                // and rethrown.
                if (ex.Message.Contains("缺少根元素"))
                {
                    CustomXMLNoFindNodeException ex1 = new CustomXMLNoFindNodeException(this.model.workPath + "\\Appendix.xml 缺少根元素", ex);
                    throw ex1;
                }
                else
                {
                    LogHelper.WriteLog("合成" + this.model.QuaName + "出错：", ex);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成" + this.model.QuaName + "异常：", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Stores the memo for labMore_Click and shows the summary strip at the top of the form.
        /// </summary>
        public void AddRelevance(string memo)
        {
            evalMemo = memo;
            labMemo.Text = evalMemo;
            this.pnlSignUpSummary.Visible = true;
        }

        public void DelRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }

        /// <summary>
        /// Maps a card command to the matching button handler. The handlers ignore sender and args,
        /// so nulls are passed. Unknown values do nothing.
        /// </summary>
        public void CardDeal(WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType dealType)
        {
            switch (dealType)
            {
                case WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType.Add:
                    Add_Click(null, null);
                    break;
                case WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType.Del:
                    btnDelete_Click(null, null);
                    break;
                case WELRITEC.QualificationModels.BidFileModel.CommonHelper.CardDealType.Ref:
                    this.Refre_Click(null, null);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 程序加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuaMainFrm_Load(object sender, EventArgs e)
        {

            // bll is created only in InitData, so InitData must run before the form loads.
            bll.FrmInitEvent<T>(this);
            // Changing Checked raises chkNoContent_CheckedChanged. Setting it to true only when
            // the item is already a no-response chapter makes that handler's guard skip all side
            // effects, and setting false on an unchecked box raises nothing.
            if (!this.EqBidFileIndexItem.IsNoFileResponse)
            {
                chkNoContent.Checked = false;
            }
            else
            {
                chkNoContent.Checked = true;
            }

        }

        /// <summary>
        /// 展开当前记录的备注信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labMore_Click(object sender, EventArgs e)
        {
            // Opened without a modal loop, so several memo windows can be open at once.
            FrmMoreFactorMemo frmMoreMemo = new FrmMoreFactorMemo(evalMemo);
            frmMoreMemo.Show();
        }

        /// <summary>
        /// 添加资格证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Add_Click(object sender, EventArgs e)
        {
            // Card creation is left to bll; new cards return through refEvent to
            // refrm_EventGetQualification.
            bll.AddNewStructData();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                // Moves focus from the cards to the top bar before the reference dialog opens.
                ActiveControl = pnl_Top;
                Form frmRefrence = bll.GetRefForm<T>(model, TModel, false);
                // A null form means there is nothing to reference. A message is shown for every
                // chapter except EQ_ProjectLeader, which returns silently.
                if (frmRefrence == null)
                {
                    if (model.ChapterType != "EQ_ProjectLeader")
                    {
                        FrmMessage.ShowModal("无引用数据，请手动添加");
                    }
                    return;
                }
                else
                    frmRefrence.ShowDialog(this);

                // Only a Yes result reloads the cards and refreshes the index item. Any other
                // result just disposes the dialog.
                if (frmRefrence.DialogResult == DialogResult.Yes)
                {
                    LoadIni(false);//加载
                    Upstatus();
                }
                frmRefrence.Dispose();
            }
            catch (Exception ex)
            {

                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Marks the model as changed, so the next Upstatus flags the index item for
            // recombination.
            this.model.isChange = true;
            bll.DeleteQualification();
        }

        /// <summary>
        /// FlowLayOutPanel容器变化，卡片容器相应高度，宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuaMainFrm_SizeChanged(object sender, EventArgs e)
        {
            // Matches FLP to the whole form size; the form has no border, so that is also its
            // client size.
            FLP.Size = Size;
            // Mono raises SizeChanged from InitializeComponent's auto-scaling, before InitData has
            // made the business class.
            if (bll != null)
                bll.RealContainer.Size = FLP.Size;
        }

        /// <summary>
        /// 主窗口加载完成激活控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuaMainFrm_Shown(object sender, EventArgs e)
        {
            // bll is built in InitData, so the form must not be shown first. Focus goes to the
            // first card, or to the container when there are none.
            if (bll.RealContainer.Controls.Count > 0)
            {
                bll.RealContainer.Controls[0].Focus();
            }
            else
            {
                bll.RealContainer.Focus();
            }
        }

        /// <summary> 

        /// 加载卡片数据 

        /// </summary> 
        private void LoadIni(bool isFristLoad)
        {
            // Data is loaded before the view is built. Any failure is shown with the full
            // exception text and is not rethrown.
            try
            {
                bll.LoadDataSource<T>(isFristLoad);
                bll.LoadView<T>(isFristLoad);
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary> 

        /// 加载卡片数据 

        /// </summary> 
        private void AutoReferenceLoadIni(bool isFristLoad)
        {
            try
            {
                // The data and view are reloaded, and UpDate (which runs Upstatus) is called, only
                // when auto referencing reports a change. The null check covers a model without
                // subscribers.
                bool isChange = bll.AutoReferenceLoadDataSource<T>();
                if (isChange)
                {
                    bll.LoadDataSource<T>(isFristLoad);
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                  {
                      bll.LoadView<T>(isFristLoad);
                  }));

                    if (model.UpDate != null)
                        model.UpDate();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载数据发生错误！  " + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 更新状态
        /// </summary>
        private void Upstatus()
        {
            // isChange is consumed here: when it is set, the item is flagged for recombination
            // with a new timestamp, and it is then cleared, so each change is applied once.
            if (this.model.isChange)
            {
                EqBidFileIndexItem.IsCombine = true;
                EqBidFileIndexItem.FileModifyTime = DateTime.Now;

            }
            this.model.isChange = false;

            // FileName and FileId are recalculated from the model on every call; a no-response
            // chapter then clears both below.
            this.EqBidFileIndexItem.FileName = BLLBase.GetFileName(this.model);
            this.EqBidFileIndexItem.FileId = BLLBase.GetFileId(this.model);
            // Unchecking the box raises chkNoContent_CheckedChanged. Because cards exist, that
            // handler only sets IsNoResponse to "false".
            if (this.model.Qualifications != null && this.model.Qualifications.Count > 0)
            {
                //卡片不为空的情况下，勾选了“无”，
                chkNoContent.Checked = false;
            }
            if (this.EqBidFileIndexItem.IsNoFileResponse)
            {
                this.EqBidFileIndexItem.FileName = string.Empty;
                this.EqBidFileIndexItem.FileId = string.Empty;
            }

            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
            {
                // Visibility follows FileName rather than the card count, so a no-response chapter
                // always shows the empty-state panel.
                if (string.IsNullOrEmpty(this.EqBidFileIndexItem.FileName))
                {
                    bll.RealContainer.Visible = false;
                    panelEmp.Visible = true;
                }
                else
                {
                    bll.RealContainer.Visible = true;
                    panelEmp.Visible = false;
                }
                if (bll.RealContainer.Controls.Count > 0)
                {
                    bll.RealContainer.Controls[0].Focus();
                }
                else
                {
                    bll.RealContainer.Focus();
                }
                // Subscribers receive the model as sender, with null event args.
                QualificationInfoChangeEvent?.Invoke(this.model, null);
            }));
        }


        #region 回调函数 添加删除修改POCO类型资格卡片

        /// <summary>
        /// Handles cards returned through bll.refEvent. A null card only refreshes; isModify
        /// replaces an existing card with the same Id; otherwise the card is added unless IsExist
        /// finds a duplicate. FolderPath is the source folder for attachment copies in the edit
        /// paths.
        /// </summary>
        private void refrm_EventGetQualification<T2>(T2 addqua, bool isModify = false, string FolderPath = "") where T2 : WELRITEC.QualificationModels.BidFileModel.IStructModel
        {
            try
            {
                if (addqua == null)
                {
                    Upstatus();
                    LoadIni(false);
                    return;
                }

                #region 修改
                if (isModify)
                {
                    // The old card is found by Id; its attachments are deleted or renamed below
                    // depending on OperationData.QuaLocation.
                    WELRITEC.QualificationModels.BidFileModel.IStructModel oldQcf = this.model.Qualifications.Find(c => c.Id.Equals(addqua.Id));
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        //相关附件绑定文件
                        if (oldQcf.ScanCertificateList != null)
                        foreach (TEQAttachment scanCert in oldQcf.ScanCertificateList)
                        {
                            // Attachment paths are "files" plus FileId, or FullFileName when
                            // FileId is empty. For example, FileId "" and FullFileName "a.pdf"
                            // give "files\a.pdf" under BidEditPath.
                            CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                            scanCert.DownloadUrl = Path.Combine("files", fileName);
                            File.Delete(Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl));
                        }

                        //相关附件绑定文件  法定代表人，主要负责人，项目负责人
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && oldQcf.ProjectLeaderList != null && oldQcf.ProjectLeaderList.Count > 0)
                        {
                            //销售有多个PM+交付的方法
                            foreach (var item in oldQcf.ProjectLeaderList)
                            {
                                foreach (TEQAttachment scanCert in item.ScanCertificate)
                                {
                                    // Project-leader attachments are deleted by their stored
                                    // DownloadUrl, without rebuilding it.
                                    File.Delete(Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl));
                                }
                            }
                        }
                    }

                    if (OperationData.QuaLocation.Equals("01"))
                    {
                        //用户选择文件的情况下，修改文件名
                        if (addqua.ScanCertificateList?.Count > 0)
                        {
                            foreach (TEQAttachment scanCert in addqua.ScanCertificateList)
                            {
                                CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                                scanCert.DownloadUrl = Path.Combine("files", fileName);
                            }                        //相关附件绑定文件  法定代表人，主要负责人，项目负责人
                        }
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                        {
                            foreach (var item in addqua.ProjectLeaderList)
                            {
                                if (item.ScanCertificate?.Count > 0)
                                {
                                    foreach (TEQAttachment scanCert in item.ScanCertificate)
                                    {
                                        CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                                        scanCert.DownloadUrl = Path.Combine("files", fileName);
                                    }

                                }
                            }
                        }
                    }

                    // In mode "00" the old files were deleted above, so each new attachment that
                    // is missing is copied again from FolderPath, overwriting any file at the
                    // destination.
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        string filePath = Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(filePath))
                            Directory.CreateDirectory(filePath);
                        //相关附件绑定文件
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                        {
                            foreach (TEQAttachment scanCert in addqua.ScanCertificateList)
                            {
                                //检测已有buffer或者文件路径
                                //路径有可能没有文件名
                                CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                                scanCert.DownloadUrl = Path.Combine("files", fileName);
                                if (!File.Exists(Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl)))
                                {
                                    string srcFileName = string.IsNullOrEmpty((string)scanCert.FileId) ? Path.Combine(FolderPath, (string)scanCert.FullFileName) : Path.Combine(FolderPath, (string)scanCert.FileId);
                                    string destFileName = Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl);

                                    File.Copy(srcFileName, destFileName, true);
                                }
                            }
                        }

                        //相关附件绑定文件  法定代表人，主要负责人，项目负责人
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                        {
                            foreach (var item in addqua.ProjectLeaderList)
                            {
                                if (item.ScanCertificate == null || item.ScanCertificate.Count == 0)
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        FrmMessage.ShowModal("文件丢失：" + (string)item.CertificateName);
                                        LogHelper.WriteLog("文件丢失：" + (string)item.CertificateName);
                                    }));
                                }
                                else
                                {
                                    foreach (TEQAttachment scanCert in item.ScanCertificate)
                                    {
                                        // The existence test uses the attachment's current
                                        // DownloadUrl. Only when that file is missing is the URL
                                        // rebuilt and the file copied from FolderPath.
                                        if (!File.Exists(Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl)))
                                        {
                                            CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                                            scanCert.DownloadUrl = Path.Combine("files", fileName);
                                            string srcFileName = string.IsNullOrEmpty((string)scanCert.FileId) ? Path.Combine(FolderPath, (string)scanCert.FullFileName) : Path.Combine(FolderPath, (string)scanCert.FileId);
                                            string destFileName = Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl);
                                            File.Copy(srcFileName, destFileName, true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Mode "01" copies only the card's own attachments from FolderPath.
                    // Project-leader files were only renamed above.
                    if (OperationData.QuaLocation.Equals("01"))
                    {
                        //文件夹不存在创建
                        string filePath = Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(filePath))
                            Directory.CreateDirectory(filePath);
                        //相关附件绑定文件
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                        {
                            foreach (TEQAttachment scanCert in addqua.ScanCertificateList)
                            {
                                //检测已有buffer或者文件路径
                                //路径有可能没有文件名
                                CData fileName = string.IsNullOrEmpty((string)scanCert.FileId) ? scanCert.FullFileName : scanCert.FileId;
                                scanCert.DownloadUrl = Path.Combine("files", fileName);

                                if (!File.Exists(Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl)))
                                {
                                    string srcFileName = string.IsNullOrEmpty((string)scanCert.FileId) ? Path.Combine(FolderPath, (string)scanCert.FullFileName) : Path.Combine(FolderPath, (string)scanCert.FileId);
                                    string destFileName = Path.Combine(BidQualificationConsts.BidEditPath, scanCert.DownloadUrl);
                                    File.Copy(srcFileName, destFileName, true);
                                }
                            }
                        }


                    }
                    // The old card is removed only after the new card's files are copied. The
                    // edited card is appended, persisted to XML, and marked changed. It then
                    // moves to the end of the list.
                    this.model.Qualifications.Remove(oldQcf);
                    this.model.Qualifications.Add(addqua);
                    bll.XmlSerializerToFile<T>(this.model);
                    this.model.isChange = true;
                    Upstatus();
                    //直接加载
                    LoadIni(false);
                    return;//如果是修改模式直接返回不执行后续操作
                }
                #endregion

                #region 添加
                // An empty list is created when none exists, so that Add and IsExist can run.
                if (model.Qualifications == null)
                    model.Qualifications = WELRITEC.QualificationModels.BidFileModel.CommonHelper.TypeChangeForTtoI<T2>(new List<T2>());
                T2 result = IsExist(WELRITEC.QualificationModels.BidFileModel.CommonHelper.TypeChangeForItoT<T2>(model.Qualifications), addqua);
                // A card is added when IsExist finds no matching card, or in mode "01" whether or
                // not one matches.
                if (result == null || OperationData.QuaLocation.Equals("01"))   //目前全是已有文件，没有新增文件夹，增量才需要比较
                {
                    //文件夹不存在创建
                    string fileDir = Path.Combine(model.workPath, "files");
                    if (!Directory.Exists(fileDir))
                        Directory.CreateDirectory(fileDir);
                    //相关附件绑定文件
                    if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                    {
                        foreach (TEQAttachment scanCert in addqua.ScanCertificateList)
                        {
                            // For a new card the current DownloadUrl is the source file path.
                            // After copying, the URL becomes "files\" plus FileId, and the copy is
                            // named by FileId.
                            CData srcFileName = scanCert.DownloadUrl;
                            string suffix = Path.GetExtension(scanCert.DownloadUrl);
                            scanCert.DownloadUrl = Path.Combine("files", scanCert.FileId);

                            string destFilename = Path.Combine(fileDir, (string)scanCert.FileId);
                            File.Copy(srcFileName, destFilename, true);
                        }
                    }


                    //相关附件绑定文件  法定代表人，主要负责人，项目负责人
                    if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                    {
                        //销售有多个PM+交付的方法
                        foreach (var item in addqua.ProjectLeaderList)
                        {
                            // A project leader without certificates is reported and logged, and
                            // the loop moves to the next leader. The card is still added.
                            if (item.ScanCertificate == null || item.ScanCertificate.Count == 0)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    FrmMessage.ShowModal("文件丢失：" + (string)item.CertificateName);
                                    LogHelper.WriteLog("文件丢失：" + (string)item.CertificateName);
                                }));
                            }
                            else
                            {
                                foreach (TEQAttachment scanCert in item.ScanCertificate)
                                {
                                    // Each leader certificate keeps the file name from its
                                    // DownloadUrl, but its content is copied from FileTempPath.
                                    string tempFileName = Path.GetFileName(scanCert.DownloadUrl);
                                    scanCert.DownloadUrl = Path.Combine("files", tempFileName);
                                    string destFilename = Path.Combine(fileDir, tempFileName);
                                    File.Copy(scanCert.FileTempPath, destFilename, true);
                                }
                            }
                        }
                    }
                    this.model.Qualifications.Add(addqua);
                    bll.XmlSerializerToFile<T>(this.model);

                    this.model.isChange = true;
                    Upstatus();
                    //直接加载
                    LoadIni(false);
                }
                else
                {
                    // The duplicate card is rejected and nothing is saved.
                    MessageBox.Show("添加失败，此" + this.model.QuaName + "证书已存在，如需替换，请先删除后再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                LoadIni(false);
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure is reported according to the mode, then logged. A failure in edit
                // mode before the removal leaves the old card in the list.
                if (isModify)
                    MessageBox.Show("修改数据出错！ " + ex.Message, "修改失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogHelper.WriteLog(ex.Message, ex);
            }
            finally
            {
                // Focus returns to the card container on every path, including failures.
                bll.RealContainer.Focus();
            }
        }

        /// <summary>
        /// Document build callback. An "ImageWaring" message with count 0 or 1 throws; a count of 2
        /// or more, or any other message, is ignored.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }

        /// <summary>
        /// 判断当前卡片是否存在
        /// </summary>
        /// <typeparam name="T2"></typeparam>
        /// <param name="quaList"></param>
        /// <param name="addQua"></param>
        /// <returns></returns>
        private T2 IsExist<T2>(List<T2> quaList, T2 addQua)
        {
            // Returns the first card whose value equals the new card's value in every form field
            // flagged IsCheckExists, comparing ToString results. With no flagged fields, or no
            // form infos, nothing matches and default is returned.
            try
            {
                if (model != null && model.FormInfos != null && model.FormInfos.FrmControllist != null && model.FormInfos.FrmControllist.Count > 0)
                {
                    var tmpList = model.FormInfos.FrmControllist.
                        Where(c =>
                        {
                            if (c.IsCheckExists)
                            {
                                return true;
                            }
                            return false;
                        }).ToList();

                    if (quaList != null)
                    {
                        foreach (var item in quaList)
                        {
                            // count only increases, so it reaches tmpList.Count only when every
                            // flagged field matched. For example, with two flagged fields both
                            // must match before the card is returned.
                            int count = 0;
                            foreach (var item1 in tmpList)
                            {
                                if (OperationData.GetValue<T2>(item1.ModelName, item).ToString() == OperationData.GetValue<T2>(item1.ModelName, addQua).ToString())
                                {
                                    count++;
                                }
                                if (count == tmpList.Count)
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
                // A failure while comparing, for example a null field value, is shown to the user
                // and treated as no duplicate.
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                }));

                return default(T2);
            }
        }
        #endregion


        /// <summary>
        /// Checking the box marks the chapter as not responded and clears its file name and id, but
        /// only if the item is not already a no-response chapter. Unchecking with cards present
        /// only resets IsNoResponse. Unchecking with no cards undoes the no-response state and
        /// raises both events.
        /// </summary>
        private void chkNoContent_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNoContent.Checked)
            {
                if (!this.EqBidFileIndexItem.IsNoFileResponse)
                {
                    EqBidFileIndexItem.IsCombine = true;
                    EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                    EqBidFileIndexItem.IsNoResponse = "true";
                    EqBidFileIndexItem.FileName = string.Empty;
                    EqBidFileIndexItem.FileId = string.Empty;
                    this.QualificationInfoChangeEvent?.Invoke(model, null);
                    this.IsNoResponseEvent?.Invoke(null, null);


                }

            }
            else
            {
                if (model.Qualifications != null && model.Qualifications.Count > 0)
                {
                    EqBidFileIndexItem.IsNoResponse = "false";
                }
                else
                {
                    if (this.EqBidFileIndexItem.IsNoFileResponse)
                    {
                        EqBidFileIndexItem.IsCombine = true;
                        EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                        EqBidFileIndexItem.IsNoResponse = "false";

                        EqBidFileIndexItem.FileName = string.Empty;
                        EqBidFileIndexItem.FileId = string.Empty;
                        this.QualificationInfoChangeEvent?.Invoke(model, null);

                        this.IsNoResponseEvent?.Invoke(null, null);
                    }
                }

            }
        }
    }
}
