/*
 * Shows one qualification chapter of a bid file as an embeddable form. It builds the chapter model
 * and its business-logic object by reflection from the index item's chapter type, then hands
 * loading, adding, deleting, referencing and Word generation to that logic object. InitData must
 * run before the form loads or before any handler fires, because bll and model exist only after
 * it. Upstatus copies the model's state into the index item (FileName, FileId, IsCombine), swaps
 * the empty-state panel with the card container, and raises QualificationInfoChangeEvent. Entries
 * picked in the reference dialog arrive through refrm_EventGetQualification, which copies their
 * attachment files, updates and serializes the list, and then reloads.
 */
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BidLibrary;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructModel;
using System.Collections.Generic;
using System.Reflection;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.PluginEvalFactorHelper.View;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using Comm.Library;
using global::WELRITEC.BaseModel;
using System.Drawing.Printing;
using LinQManage.Models;

namespace WELRITEC.BidQualificationService.View
{
    public partial class QuaMainFrm<T> : Form, IEnterpriseQualiUIController where T : IStructModel, new()
    {

        /// <summary>
        /// Created by reflection in InitData and null until then. It gets model as its constructor
        /// argument, so both work on the same Qualifications list and isChange flag.
        /// </summary>
        IBLL bll;
        /// <summary>
        /// Chapter model, also created in InitData. Upstatus reads its isChange flag and resets it
        /// to false after each pass.
        /// </summary>
        IModel model;
        /// <summary>
        /// A fresh T created in InitData and passed to GetRefForm each time the reference dialog is
        /// built.
        /// </summary>
        T TModel;
        /// <summary>
        /// Last memo passed to AddRelevance. labMemo may cut it short with an ellipsis, so
        /// labMore_Click shows the whole text from here.
        /// </summary>
        string evalMemo;
        private bool isAloneEq;
        /// <summary>
        /// Raised with null sender and args, and only from chkNoContent_CheckedChanged, when the
        /// no-response state of the index item actually flips.
        /// </summary>
        public event EventHandler IsNoResponseEvent;
        #region 成员属性
        /// <summary>
        /// 公司关于数据绑定类型
        /// </summary>
        public string charactType { get; set; }
        /// <summary>
        /// Index entry this form edits. Its ChapterType selects the model and BLL types, and
        /// Upstatus and the checkbox handler write FileName, FileId, IsCombine, FileModifyTime and
        /// IsNoResponse back into it.
        /// </summary>
        public BidFileIndexItem EqBidFileIndexItem { get; set; }
        /// <summary>
        /// Guard for InitData: set on the first run, after which later calls return at once. Reload
        /// clears it to force a full rebuild.
        /// </summary>
        public bool IsLoadedData { get; set; }
        public bool IsLoadedView { get; set; }
        /// <summary>
        /// Null until InitData has created the model.
        /// </summary>
        public IModel ModelInfo
        {
            get
            {
                return model;
            }
        }
        public string TemplateType { get; set; }
        /// <summary>
        /// Returns the form itself so a host can embed it as a control.
        /// </summary>
        public Form MainControl { get { return this; } }
        #endregion
        #region 构造函数
        /// <summary>
        /// Only stores the index item. No model or BLL exists yet, and QuaMainFrm_Load calls
        /// bll.FrmInitEvent, so InitData has to be called before the form is loaded.
        /// </summary>
        public QuaMainFrm(BidFileIndexItem fileItem)
        {
            EqBidFileIndexItem = fileItem;
            InitializeComponent();
        }
        #endregion
        #region 接口方法
        /// <summary>
        /// Raised with model as sender, from inside Upstatus's main-form invoke and from the
        /// checkbox handler.
        /// </summary>
        public event EventHandler QualificationInfoChangeEvent;
        /// <summary>
        /// 公司固定信息初始化
        /// </summary>
        public void InitData()
        {
            // 当数据是可以从本地加载，只需要初始化一次
            if (IsLoadedData)
            {
                return;
            }
            // IsLoadedData is always false when this line is reached, so this always sets it to
            // true.
            IsLoadedData = !IsLoadedData;
            // 公司关于数据绑定类型
            charactType = EqBidFileIndexItem.ChapterType;

            // The model type name is IModel's namespace + '.' + ChapterType + "Model", found in
            // IModel's assembly with case ignored. For example, ChapterType "A" gives
            // "<namespace>.AModel". Assembly.CreateInstance returns null when no such type exists,
            // and then the next line throws.
            var structTypes = typeof(IModel);
            var assemblys = Assembly.GetAssembly(structTypes);
            var nameSpace = structTypes.Namespace + '.' + EqBidFileIndexItem.ChapterType + "Model";
            model = (IModel)assemblys.CreateInstance(nameSpace, true);
            model.TemplateType = BidQualificationConsts.TemplateType;
            // The form type read from config for this chapter and template type becomes part of
            // the BLL class name built below.
            var fromType = BidLibraryConsts.GetQualificationFormType(QualificationModels.QuaModelConsts.BidQuaFormConfigPath,
                model.ChapterType, model.TemplateType);
            //加载XML数据模板
            model.FormInfos = BidLibraryConsts.GetQualificationFormInfos(Path.Combine(
                 QualificationModels.QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));
            // Detaching before attaching leaves exactly one Upstatus handler on model.UpDate.
            // AutoReferenceLoadIni invokes that delegate directly.
            model.UpDate -= Upstatus;
            model.UpDate += Upstatus;
            model.QuaName = EqBidFileIndexItem.Name;
            // The attachment copy code later uses both workPath\files and BidEditPath\files.
            // Because workPath is set to BidEditPath here, both name the same folder.
            model.workPath = BidQualificationConsts.BidEditPath;
            var aimTypes = typeof(IBLL);
            var assemblysaim = Assembly.GetAssembly(aimTypes);
            // The BLL type name is IBLL's namespace + '.' + ChapterType + fromType + "BLL". For
            // example, ChapterType "A" with form type "B" gives "<namespace>.ABBLL".
            var nameSpaceaim = aimTypes.Namespace + '.' + EqBidFileIndexItem.ChapterType + fromType + "BLL";
            // The model is passed as the only constructor argument, so the chosen BLL type needs a
            // public instance constructor that accepts it.
            bll = (IBLL)assemblysaim.CreateInstance(nameSpaceaim, true, BindingFlags.Public | BindingFlags.Instance | BindingFlags.CreateInstance, null, new object[] { model }, null, null);
            // Both card panels are handed over. They are docked Fill and start hidden. From here
            // on this form only reads bll.RealContainer to switch visibility and focus.
            bll.Container = this.FLP;
            bll.SpecialCardContainer = this.pnl_SpecialCardContainers;
            // Same detach-then-attach pattern, so an entry chosen or edited in the reference
            // dialog reaches refrm_EventGetQualification once.
            bll.refEvent -= refrm_EventGetQualification;
            bll.refEvent += refrm_EventGetQualification;
            TModel = new T();
            LogHelper.WriteLog("已加载：" + Path.Combine(QualificationModels.QuaModelConsts.BidQuaFormConfigPath, model.QuaSignName + "\\" + model.ConfigXmlName));
            // The title is prefixed with five spaces for the header label, and the form caption
            // copies it.
            quaNamelb.Text = "     " + EqBidFileIndexItem.Name;
            Text = quaNamelb.Text;
            if (string.IsNullOrEmpty(model.workPath))
                MessageBox.Show("工作路径有错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Data is loaded first. isChange is then taken from the item's IsCombine, so when
            // IsCombine was already true, Upstatus sets it true again and stamps FileModifyTime
            // with the current time.
            bll.LoadDataSource<T>(true);
            model.isChange = EqBidFileIndexItem.IsCombine;
            Upstatus();
        }
        /// <summary>
        /// 公司固定信息文件加载
        /// </summary>
        public void InitView()
        {
            // Loads data and view, then on the main form's thread shows the card container when
            // Qualifications has data and the empty-state panel with the add/reference links when
            // it does not.
            LoadIni(true);

            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (!BaseCommonHelper.IsHasData(model.Qualifications))
                {
                    bll.RealContainer.Visible = false;
                    this.panelEmp.Visible = true;
                }
                else
                {
                    bll.RealContainer.Visible = true;
                    this.panelEmp.Visible = false;
                }
            });
        }
        /// <summary>
        /// Rebuilds only when the BLL reports that auto-reference changed something (see
        /// AutoReferenceLoadIni).
        /// </summary>
        public void AutoReferenceInitView()
        {
            AutoReferenceLoadIni(true);
        }
        /// <summary>
        /// Clearing IsLoadedData makes InitData create a new model and BLL instead of returning
        /// early. The whole rebuild runs on the main form's thread.
        /// </summary>
        public void Reload()
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                IsLoadedData = false;
                InitData();
                InitView();
            });
        }

        public List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            return bll.StructAutoGetValues(chapterType, "");
        }
        /// <summary>
        /// 生成公司固定信息word
        /// </summary>
        /// <returns></returns>
        public bool BuildWordDoc()
        {
            // If licensing fails, a message is shown on the UI thread and document creation still
            // goes ahead.
            if (!AsposeHelper.AuthorizationLicense()) // aspose组件授权
            {
                Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal("授权" + model.QuaName + "License失败！");
                }));
            }

            bool isCreateSuccess;
            string message;
            // The serial-number setting from config and WaringFunc, as the image-warning callback,
            // are passed into document creation.
            bool isEQSN = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsEQUseSN();
            // 创建标书文档
            Aspose.Words.Document doc = AsposeHelper.CreateDocument(out message, WaringFunc, false, 1, isEQSN);

            // "OK" is the success marker. Any other message logs, shows an error and returns false
            // before any content is saved.
            if (message != "OK")
            {
                LogHelper.WriteLog("创建" + model.QuaName + "文档失败！");
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("创建" + model.QuaName + "文档失败！");
                });
                return false;
            }

            try
            {
                // For this BLL type both checks must pass, or the method returns false without
                // saving into doc and without showing a message here.
                if (bll is EQ_ProjectLeaderNoAttBLL eQ_ProjectLeaderNoAttBLL)
                {
                    if (!eQ_ProjectLeaderNoAttBLL.IsHveQtAttachment() || !eQ_ProjectLeaderNoAttBLL.IsOnlyOneLeader())
                        return false;
                }
                // The index item's no-response flag chooses between the no-response save and the
                // normal save into the same document.
                if (EqBidFileIndexItem.IsNoFileResponse)
                {
                    // 无此材料相应合成word
                    bll.NoResponseSaveDoc(doc, EqBidFileIndexItem);
                }
                else
                {
                    bll.SaveDoc(doc, EqBidFileIndexItem);
                }
                isCreateSuccess = true;
            }
            catch (IOException ex)
            {
                // An IOException is the only exception handled here: it is logged, the user is
                // told to close the file in use, and false is returned. Every other catch below
                // rethrows.
                isCreateSuccess = false;
                LogHelper.WriteLog("合成" + model.QuaName + "异常：", ex);
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("合成" + model.QuaName + "异常:请关闭当前占用文件后再试！");
                });

            }
            catch (OutOfMemoryException ex)
            {
                // Wrapped with the same large-scanned-image hint that WaringFunc uses.
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大", ex);
            }
            catch (CustomNotFindFileException ex)
            {
                LogHelper.WriteLog("合成" + model.QuaName + "出错：", ex);
                // Rethrown as the same exception type, with the chapter name added to the message.
                throw new CustomNotFindFileException("合成" + model.QuaName + "出错：" + ex.Message, ex);
            }
            catch (CustomOutofMemoryException ex)
            {
                LogHelper.WriteLog("合成" + model.QuaName + "出错：", ex);
                throw ex;
            }
            catch (CustomCastException ex)
            {
                LogHelper.WriteLog("合成" + model.QuaName + "出错：", ex);
                throw ex;
            }
            catch (System.Xml.XmlException exs)
            {
                // Only an XML error whose message contains that root-element text becomes a
                // CustomXMLNoFindNodeException naming workPath\Appendix.xml. Other XML errors are
                // logged and rethrown.
                if (exs.Message.Contains("缺少根元素"))
                {
                    CustomXMLNoFindNodeException customException = new CustomXMLNoFindNodeException(model.workPath + "\\Appendix.xml 缺少根元素", exs);
                    throw customException;
                }
                LogHelper.WriteLog("合成" + model.QuaName + "出错：", exs);
                throw exs;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("合成" + model.QuaName + "异常：", ex);
                throw ex;
            }
            return isCreateSuccess;
        }
        #region 评审信息
        /// <summary>
        /// Shows the memo in the rounded summary bar and keeps it for the "more" link. DelRelevance
        /// only hides the bar and keeps the text.
        /// </summary>
        public void AddRelevance(string memo)
        {
            evalMemo = memo;
            labMemo.Text = evalMemo;
            pnlSignUpSummary.Visible = true;
        }
        public void DelRelevance()
        {
            pnlSignUpSummary.Visible = false;
        }
        #endregion
        /// <summary>
        /// The click handlers are called with null sender and args, which none of them read. Values
        /// not listed do nothing.
        /// </summary>
        public void CardDeal(CommonHelper.CardDealType dealType)
        {
            switch (dealType)
            {
                case CommonHelper.CardDealType.Add:
                    Add_Click(null, null);
                    break;
                case CommonHelper.CardDealType.Delete:
                    btnDelete_Click(null, null);
                    break;
                case CommonHelper.CardDealType.Refer:
                    Refre_Click(null, null);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region 页面事件
        /// <summary>
        /// Needs bll, so InitData must already have run. Setting Checked to true runs
        /// chkNoContent_CheckedChanged, which finds IsNoFileResponse already set and changes
        /// nothing.
        /// </summary>
        private void QuaMainFrm_Load(object sender, EventArgs e)
        {
            bll.FrmInitEvent<T>(this);
            if (!EqBidFileIndexItem.IsNoFileResponse)
            {
                chkNoContent.Checked = false;
            }
            else
            {
                chkNoContent.Checked = true;
            }
        }
        /// <summary>
        /// 查看更多评审内容
        /// </summary>
        private void labMore_Click(object sender, EventArgs e)
        {
            // Shown modeless with the full memo text.
            FrmMoreFactorMemo frmMoreFactorMemo = new FrmMoreFactorMemo(evalMemo);
            frmMoreFactorMemo.Show();
        }

        /// <summary>
        /// Also wired to the "添加" link on the empty-state panel, so both start the same BLL add
        /// flow.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            bll.AddNewStructData();
        }

        /// <summary>
        /// Also wired to the "引用" link on the empty-state panel.
        /// </summary>
        private void Refre_Click(object sender, EventArgs e)
        {
            try
            {
                this.ActiveControl = this.pnl_Top;
                var referFrm = bll.GetRefForm<T>(model, TModel);
                // A null form means there is nothing to reference. The hint is suppressed only for
                // the "EQ_ProjectLeader" chapter type.
                if (referFrm == null)
                {
                    if (model.ChapterType != "EQ_ProjectLeader")
                    {
                        FrmMessage.ShowModal("无引用数据，请手动添加");
                    }

                    return;
                }
                referFrm.ShowDialog(this);
                // Only a Yes result reloads the view and refreshes the index item. Any other
                // result just disposes the dialog.
                if (referFrm.DialogResult == DialogResult.Yes)
                {
                    LoadIni(false);
                    Upstatus();
                }
                referFrm.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show("引用数据异常！" + ex.Message, "提示！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Set before deleting so the next Upstatus pass marks the index item for recombining.
            model.isChange = true;
            bll.DeleteQualification();
        }

        private void QuaMainFrm_SizeChanged(object sender, EventArgs e)
        {
            // FLP takes the whole form size and RealContainer is matched to it, so whichever panel
            // the BLL uses follows resizing.
            FLP.Size = this.Size;
            bll.RealContainer.Size = FLP.Size;
        }
        private void QuaMainFrm_Shown(object sender, EventArgs e)
        {
            // Focuses the first card when there is one, otherwise the container itself.
            if (bll.RealContainer.Controls.Count > 0)
            {
                bll.RealContainer.Controls[0].Focus();
            }
            else
            {
                bll.RealContainer.Focus();
            }
        }
        #endregion
        #region 方法
        /// <summary>
        /// isFristLoad is true only from InitView; reloads after reference, add or edit pass false.
        /// Errors are shown with the full exception text and not rethrown.
        /// </summary>
        void LoadIni(bool isFristLoad)
        {
            try
            {
                bll.LoadDataSource<T>(isFristLoad);
                bll.LoadView<T>(isFristLoad);
            }
            catch (Exception e)
            {
                MessageBox.Show("加载数据发生错误！  " + e, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Nothing is reloaded unless the BLL reports an update. The view is rebuilt on the main
        /// form's thread, and then model.UpDate, which InitData bound to Upstatus, refreshes the
        /// index item.
        /// </summary>
        void AutoReferenceLoadIni(bool isFristLoad)
        {
            try
            {
                var isUpdate = bll.AutoReferenceLoadDataSource<T>();
                if (isUpdate)
                {
                    bll.LoadDataSource<T>(isFristLoad);
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        bll.LoadView<T>(isFristLoad);
                    });
                    if (model.UpDate != null)
                    {
                        model.UpDate();
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("加载数据发生错误！  " + e, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Example: with isChange true, IsCombine becomes true and FileModifyTime is stamped.
        /// isChange is then reset, so a second call does not stamp again. FileName and FileId are
        /// always recomputed from the model.
        /// </summary>
        private void Upstatus()
        {
            if (model.isChange)
            {
                EqBidFileIndexItem.IsCombine = true;
                EqBidFileIndexItem.FileModifyTime = DateTime.Now;
            }
            model.isChange = false;

            EqBidFileIndexItem.FileName = BLLBase.GetFileName(model);
            EqBidFileIndexItem.FileId = BLLBase.GetFileId(model);
            if (model.Qualifications != null && model.Qualifications.Count > 0)
            {
                // Unchecking runs chkNoContent_CheckedChanged, which sets IsNoResponse to "false"
                // while entries exist, before the IsNoFileResponse test below.
                chkNoContent.Checked = false;
            }
            if (EqBidFileIndexItem.IsNoFileResponse)
            {
                EqBidFileIndexItem.FileName = "";
                EqBidFileIndexItem.FileId = "";
            }

            // Visibility here depends on FileName, not on the entry count used by InitView. A
            // no-response item, whose FileName was just cleared, therefore shows the empty-state
            // panel.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () =>
            {
                if (string.IsNullOrEmpty(EqBidFileIndexItem.FileName))
                {
                    bll.RealContainer.Visible = false;
                    this.panelEmp.Visible = true;
                }
                else
                {
                    bll.RealContainer.Visible = true;
                    this.panelEmp.Visible = false;
                }
                if (bll.RealContainer.Controls.Count > 0)
                {
                    bll.RealContainer.Controls[0].Focus();
                }
                else
                {
                    bll.RealContainer.Focus();
                }
                // Raised only after visibility and focus are settled, with the model as sender.
                QualificationInfoChangeEvent?.Invoke(model, null);
            });

        }
        /// <summary>
        /// 引用的证明材料
        /// </summary>
        /// <param name="addqua">临时证明材料信息</param>
        /// <param name="isModify">是否为修改资信证明材料</param>
        /// <param name="FolderPath">外部系统保存的资信证明材料图片地址</param>
        void refrm_EventGetQualification<T2>(T2 addqua, bool isModify = false, string FolderPath = "") where T2 : IStructModel
        {
            try
            {
                // A null entry only refreshes the status and reloads the view, with no list
                // change.
                if (addqua == null)
                {
                    Upstatus();
                    LoadIni(false);
                    return;
                }
                if (isModify)
                {
                    // The old entry is matched by Id.
                    var olddata = model.Qualifications.Find(c => c.Id.Equals(addqua.Id));
                    #region 组建数据时判断新旧文件名，删除旧的
                    // With QuaLocation "00", the old entry's files are deleted from BidEditPath
                    // before the new ones are copied in.
                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        //删除旧项目领导的附件
                        foreach (TEQAttachment item in olddata.ScanCertificateList)
                        {
                            // Example: an empty FileId with FullFileName "a.pdf" gives DownloadUrl
                            // "files\a.pdf", so the file removed is BidEditPath\files\a.pdf.
                            CData filename = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;
                            item.DownloadUrl = Path.Combine("files", filename);
                            File.Delete(Path.Combine(BidQualificationConsts.BidEditPath, item.DownloadUrl));
                        }
                        // Leader certificate scans are only handled when the BLL is not
                        // EQ_ProjectLeaderNoAttBLL.
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && olddata.ProjectLeaderList != null && olddata.ProjectLeaderList.Count > 0)
                        {
                            foreach (TEqProjectLeaderList item in olddata.ProjectLeaderList)
                            {
                                foreach (TEQAttachment aitem in item.ScanCertificate)
                                {
                                    File.Delete(Path.Combine(BidQualificationConsts.BidEditPath, aitem.DownloadUrl));
                                }
                            }
                        }
                    }
                    #endregion
                    #region 组建数据时判断新旧文件名，重新赋值文件名
                    // With QuaLocation "01", only the DownloadUrl values of the new entry are
                    // rewritten. No file is copied or deleted.
                    if (OperationData.QuaLocation.Equals("01"))
                    {
                        if (addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                        {
                            foreach (TEQAttachment item in addqua.ScanCertificateList)
                            {
                                CData filename = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;
                                item.DownloadUrl = Path.Combine("files", filename);
                            }
                        }
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                        {
                            foreach (TEqProjectLeaderList item in addqua.ProjectLeaderList)
                            {
                                if (item.ScanCertificate != null && item.ScanCertificate.Count > 0)
                                {
                                    foreach (TEQAttachment aitem in item.ScanCertificate)
                                    {
                                        CData filename = string.IsNullOrEmpty(aitem.FileId) ? aitem.FullFileName : aitem.FileId;
                                        aitem.DownloadUrl = Path.Combine("files", filename);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 文件转存

                    if (OperationData.QuaLocation.Equals("00"))
                    {
                        // Creates the files folder under workPath when missing, since the copies
                        // below write into it.
                        var temfilesPath = Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(temfilesPath)) Directory.CreateDirectory(temfilesPath);

                        #region 项目领导证件文件转存
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                        {
                            foreach (TEQAttachment att in addqua.ScanCertificateList)
                            {
                                //文件名
                                CData filename = string.IsNullOrEmpty(att.FileId) ? att.FullFileName : att.FileId;
                                att.DownloadUrl = Path.Combine("files", filename);
                                // The copy is skipped when the target already exists. The source
                                // is FolderPath joined with FileId, or with FullFileName when
                                // FileId is empty.
                                if (!File.Exists(Path.Combine(BidQualificationConsts.BidEditPath, att.DownloadUrl)))
                                {
                                    //文件存储路劲
                                    var folderPath = string.IsNullOrEmpty(att.FileId) ? Path.Combine(FolderPath, att.FullFileName) : Path.Combine(FolderPath, att.FileId);
                                    //目标路径
                                    var filePath = Path.Combine(BidQualificationConsts.BidEditPath, att.DownloadUrl);
                                    File.Copy(folderPath, filePath, true);
                                }
                            }
                        }
                        #endregion

                        #region 证明材料转存
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                        {
                            foreach (TEqProjectLeaderList item in addqua.ProjectLeaderList)
                            {
                                // A leader entry without scans is reported and logged, and the
                                // loop moves on to the remaining entries.
                                if (item.ScanCertificate == null || item.ScanCertificate.Count == 0)
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        FrmMessage.ShowModal("文件丢失：" + item.CertificateName);
                                        LogHelper.WriteLog("文件丢失：" + item.CertificateName);
                                    }));
                                    continue;
                                }
                                foreach (TEQAttachment att in item.ScanCertificate)
                                {
                                    if (File.Exists(Path.Combine(BidQualificationConsts.BidEditPath, att.DownloadUrl)))
                                    {
                                        continue;
                                    }
                                    CData filename = string.IsNullOrEmpty(att.FileId) ? att.FullFileName : att.FileId;
                                    att.DownloadUrl = Path.Combine("files", filename);
                                    //文件存储路劲
                                    var folderPath = string.IsNullOrEmpty(att.FileId) ? Path.Combine(FolderPath, att.FullFileName) : Path.Combine(FolderPath, att.FileId);
                                    //目标路径
                                    var filePath = Path.Combine(BidQualificationConsts.BidEditPath, att.DownloadUrl);
                                    File.Copy(folderPath, filePath, true);
                                }
                            }
                        }
                        #endregion
                    }

                    #endregion

                    // The old entry is removed only after the file copies, just before the new one
                    // is appended, so an edited entry moves to the end of Qualifications.
                    model.Qualifications.Remove(olddata);
                    model.Qualifications.Add(addqua);
                    // The list is serialized before the change flag is set. Upstatus then marks
                    // the item for recombining and LoadIni rebuilds the cards.
                    bll.XmlSerializerToFile<T>(model);
                    model.isChange = true;
                    Upstatus();
                    LoadIni(false);
                }
                else
                {
                    // A null list is replaced with an empty one, so the duplicate check and the
                    // Add below have a list to work on.
                    if (model.Qualifications == null)
                        model.Qualifications = CommonHelper.TypeChangeForTtoI(new List<T2>());
                    // A duplicate blocks the add, except when QuaLocation is "01", where the entry
                    // is added even if a match exists.
                    var ex = IsExist(CommonHelper.TypeChangeForItoT<T2>(model.Qualifications), addqua);
                    if (ex == null || OperationData.QuaLocation.Equals("01"))
                    {
                        var temfilesPath = Path.Combine(model.workPath, "files");
                        if (!Directory.Exists(temfilesPath))
                            Directory.CreateDirectory(temfilesPath);

                        #region 项目领导证件文件转存
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ScanCertificateList != null && addqua.ScanCertificateList.Count > 0)
                        {
                            foreach (TEQAttachment att in addqua.ScanCertificateList)
                            {
                                //源文件路劲
                                var dowPath = att.DownloadUrl;
                                var extension = Path.GetExtension(att.DownloadUrl);
                                //文件名
                                CData filename = att.FileId;
                                att.DownloadUrl = Path.Combine("files", filename);
                                //目标路径
                                var filePath = Path.Combine(temfilesPath, filename);
                                File.Copy(dowPath, filePath, true);
                            }
                        }
                        #endregion

                        #region 证明材料转存
                        if (!(bll is EQ_ProjectLeaderNoAttBLL) && addqua.ProjectLeaderList != null && addqua.ProjectLeaderList.Count > 0)
                        {
                            foreach (TEqProjectLeaderList item in addqua.ProjectLeaderList)
                            {
                                if (item.ScanCertificate == null || item.ScanCertificate.Count == 0)
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        FrmMessage.ShowModal("文件丢失：" + item.CertificateName);
                                        LogHelper.WriteLog("文件丢失：" + item.CertificateName);
                                    }));
                                    continue;
                                }

                                foreach (TEQAttachment att in item.ScanCertificate)
                                {
                                    //源文件路劲
                                    CData fileName = Path.GetFileName(att.DownloadUrl);
                                    att.DownloadUrl = Path.Combine("files", fileName);
                                    //目标路径
                                    var filePath = Path.Combine(temfilesPath, fileName);
                                    File.Copy(att.FileTempPath, filePath, true);
                                }
                            }
                        }
                        #endregion

                        model.Qualifications.Add(addqua);
                        bll.XmlSerializerToFile<T>(model);
                        model.isChange = true;
                        Upstatus();
                        LoadIni(false);
                    }
                    else
                    {
                        // The duplicate message leaves the list untouched. The finally block still
                        // focuses the container.
                        MessageBox.Show("添加失败，此" + model.QuaName + "证书已存在，如需替换，请先删除后再试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    LoadIni(false);
                }
            }
            catch (Exception ex)
            {
                // The dialog title follows the branch that failed, and the exception is logged in
                // both cases.
                if (isModify)
                {
                    MessageBox.Show("修改数据出错！ " + ex.Message, "修改失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("添加数据出错！ " + ex.Message, "添加失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                LogHelper.WriteLog(ex.Message, ex);
            }
            finally
            {
                // Runs after every path, including the early returns, so focus always goes back to
                // the card container.
                bll.RealContainer.Focus();
            }
        }
        /// <summary>
        /// Callback passed to document creation. It throws only for msg "ImageWaring" with count 0
        /// or 1. A count of 2 or more, or any other message, is ignored.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }
        /// <summary>
        /// 添加的资质是否存在
        /// </summary>
        /// <param name="quaList">已有的资质</param>
        /// <param name="addQua">选中的资质</param>
        /// <returns></returns>
        private T2 IsExist<T2>(List<T2> quaList, T2 addQua)
        {
            // An existing entry matches when every FrmControl marked IsCheckExists gives equal
            // ToString values for both entries. Example: two marked fields that both match bring
            // num to 2, and that entry is returned. With no marked fields the inner loop never
            // runs, so nothing is reported as a duplicate.
            try
            {
                if (model != null && model.FormInfos != null && model.FormInfos.FrmControllist != null && model.FormInfos.FrmControllist.Count > 0)
                {
                    var controllist = new List<FrmControl>();
                    foreach (var item in model.FormInfos.FrmControllist)
                    {
                        if (item.IsCheckExists)
                        {
                            controllist.Add(item);
                        }
                    }
                    if (quaList != null)
                    {
                        foreach (var qua in quaList)
                        {
                            int num = 0;
                            foreach (var control in controllist)
                            {
                                if (OperationData.GetValue<T2>(control.ModelName, qua).ToString() == OperationData.GetValue<T2>(control.ModelName, addQua).ToString())
                                {
                                    num++;
                                }
                                if (num == controllist.Count)
                                {
                                    return qua;
                                }
                            }
                        }
                    }
                }
                return default;
            }
            catch (Exception ex)
            {
                // Any error here shows a message and returns default, which the caller treats as
                // "no duplicate".
                Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, "提示");
                }));
                return default;
            }

        }
        private void chkNoContent_CheckedChanged(object sender, EventArgs e)
        {
            // Checking only acts when the item is not already no-response: it sets IsNoResponse to
            // "true", clears FileName and FileId, flags recombining and raises both events.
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
                    IsNoResponseEvent?.Invoke(null, null);
                }
            }
            else
            {

                // With entries present, unchecking only sets IsNoResponse to "false" and raises no
                // events. This is the path Upstatus triggers.
                if (model.Qualifications != null && model.Qualifications.Count > 0)
                {
                    EqBidFileIndexItem.IsNoResponse = "false";
                }
                else
                {
                    // With no entries, unchecking a no-response item flags recombining, clears the
                    // file fields and raises both events.
                    if (EqBidFileIndexItem.IsNoFileResponse)
                    {
                        EqBidFileIndexItem.IsCombine = true;
                        EqBidFileIndexItem.FileModifyTime = DateTime.Now;
                        EqBidFileIndexItem.IsNoResponse = "false";
                        EqBidFileIndexItem.FileName = "";
                        EqBidFileIndexItem.FileId = "";
                        QualificationInfoChangeEvent?.Invoke(model, null);
                        IsNoResponseEvent?.Invoke(null, null);
                    }
                }
            }
        }
        #endregion
    }
}
