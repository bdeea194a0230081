/*
 * Prepares a bid for upload by asking a remote service for permission and building the transfer
 * item for the encrypted bid file. GetTransferItem first reads the bid envelope, except on one
 * platform type. It then reads the bidding-file change time from DocProps.xml, calls BidApply, and
 * on success fills a TransferItem whose DownloadUrl comes from GetUploadInfo. ApplyBid repeats
 * only the change-time and apply steps. When an apply fails and the reply reports a document
 * change, both methods hand the new version to BiddingDocumentChangedController. One lazily
 * created instance serves all callers, so the lastTime field is shared between them.
 */
using System;
using WELRITEC.BiddingDocumentChangedModel;
using WELRITEC.CommonService;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;
using WELRITEC.FileTransferModels;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.ProjectManagerCommonInfo;
using CA.Helper;
using System.IO;
using WELRITEC.BaseModel;
using Comm.Library.XML;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.Membership;
using CA.Helper.Model;
using WELRITEC.BiddingDocumentChanged.BLL.Controller;

namespace WELRITEC.Bid.BLL.Controller
{
    public class BidApplyController
    {
        public const string DocPropsFileName = "DocProps.xml";
        public event Action<TransferItem> TransferItemChange;

        #region 单例

        /// <summary>
        /// Lock object used only while the single instance is being created.
        /// </summary>
        private static readonly object _obj = new object();

        private static BidApplyController instance = null;
        public static BidApplyController Instance
        {
            get 
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each creating an instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BidApplyController();
                    }
                }
                return BidApplyController.instance; 
            } 
        }

        #endregion

        #region 全局变量

        /// <summary>
        /// Set once in the constructor and used only by BidApply to call the remote service.
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// Written only by GetTransferItem. ApplyBid's ref parameter of the same name hides this
        /// field, so ApplyBid never changes it.
        /// </summary>
        private string lastTime = "";

        #endregion

        #region 构造函数

        /// <summary>
        /// Private, so the Instance property is the only way to get an object.
        /// </summary>
        private BidApplyController()
        {
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// Fetched again on every access; it supplies the login account and access token for both
        /// service URLs.
        /// </summary>
        public static IMemberShip MemerShip
        {
            get { return WELRITEC.Membership.Membership.GetIMemberShip(); }
        }
        /// <summary>
        /// Read by HasBidEnvelop, which joins it to the edit buffer path.
        /// </summary>
        public static string BidEnvelopeFileName
        {
            get { return "BidEnvelop.xml"; }
        }

        #endregion

        //投标申请并返回上传对象
        public bool GetTransferItem(string stageId, string tenderNoNumber, string chapterType,string packCode,string packName,string chapterName,string editBufferPath,string bidStage,string ID,string etbFile, string tenderNameAndCode,ref TransferItem transferItem, ref MessageInfo messageInfo)
        {
            // Returns true only after transferItem is fully filled. Every failure path sets
            // messageInfo.MessageDesc, except an exception, which is only logged before false is
            // returned.
            try
            {
                //获取信封信息
                BidEnvelop bidEnvelope = null;
                // The envelope is read only when the platform type is not "02"; on that platform
                // bidEnvelope stays null and its fields are not copied to the transfer item.
                if (PlatFormInfo.PlatFormType != "02")
                {
                    bidEnvelope = new BidEnvelop();
                    // HasBidEnvelop returns false when the envelope file is missing or reading it
                    // throws.
                    if (!this.HasBidEnvelop(editBufferPath, ref bidEnvelope))
                    {
                        messageInfo.MessageDesc = "加密投标文件已损坏,请重新加密后再继续!";
                        return false;
                    }
                    // The envelope file exists, but the helper gave back no envelope.
                    if (bidEnvelope == null)
                    {
                        messageInfo.MessageDesc = "加密投标文件已损坏,请重新加密后再继续!";
                        return false;
                    }
                }
                string bidApplyResult = "";
                #region 解析投标文件

                //查找文件属性文件
                string docPropsFilePath = Path.Combine(editBufferPath, DocPropsFileName);
                // Cleared first so that a value left by an earlier call on the shared instance is
                // not reused when DocProps.xml is missing.
                lastTime = "";
                if (File.Exists(docPropsFilePath))
                {
                    DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFilePath);
                    lastTime = docProps.BiddingFileChangedTime;
                }
                // Empty when DocProps.xml is absent or its BiddingFileChangedTime is empty; either
                // way no apply request is sent.
                if (string.IsNullOrEmpty(lastTime))
                {
                    messageInfo.MessageDesc = "没有获取到招标文件版本号信息!请重新编制投标文件后继续.";
                    return false;
                }
                #endregion

                #region 投标申请

                BidApplyModel bidApplyModel = new BidApplyModel();
                // The object created on the line above is replaced at once by the service result,
                // which may be null.
                bidApplyModel = this.BidApply(lastTime, stageId, tenderNoNumber, chapterType, ref bidApplyResult, ref messageInfo);
                // A reply counts as success only when it carries a non-empty FileId, which later
                // becomes the upload's file relation id.
                if (bidApplyModel == null || string.IsNullOrEmpty(bidApplyModel.FileId))
                {
                    // Adds a prefix to whatever description the service call already put into
                    // messageInfo.
                    messageInfo.MessageDesc = "申请投标失败：" + messageInfo.MessageDesc;
                    LogHelper.WriteLog("申请投标失败:" + bidApplyResult);

                    //无论响应成功与否都有可能有文件变更，需要处理
                    try
                    {
                        // Change handling has its own try block, so errors in it are only logged
                        // and the method still returns false.
                        if (bidApplyModel != null && bidApplyModel.DocumentHasChange == "01") //招标文件有变更
                        {
                            LogHelper.WriteLog("申请投标失败-接口返回招标文件存在变更");
                            // Here the edit buffer path is passed as is, whereas ApplyBid passes
                            // the directory two levels above its edit path.
                            if (BiddingDocumentChangedController.Instance.BiddingDocumentHasChanged(bidApplyModel.DocumentVersion, editBufferPath))
                            {
                                //设置文件已变更
                                BiddingDocumentChangedController.Instance.SetBiddingDocumentChanged(editBufferPath, bidApplyModel.DocumentVersion);
                                LogHelper.WriteLog("申请投标失败-发送变更信息成功");
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("申请投标失败-判断是否文件变更失败", ex);
                    }

                    return false;
                }
                LogHelper.WriteLog(">>>投标申请成功...");
                #endregion

                #region 获取需要上传的文件集合

                transferItem = null;
                // Passes the FileId the service returned, which is placed in the upload URL's
                // fileRelationId parameter.
                transferItem = this.GetUploadInfo(editBufferPath, packCode, bidApplyModel.FileId, stageId, tenderNoNumber);
                if (transferItem == null)
                {
                    messageInfo.MessageDesc = "申请投标失败,没有获取到上传地址!";
                    return false;
                }
                transferItem.Id = ID;
                transferItem.FileName = etbFile;
                transferItem.TenderNoNumber = tenderNoNumber;
                transferItem.StageId = stageId;
                transferItem.ChapterType = chapterType;
                if (bidEnvelope != null)
                {
                    transferItem.EncMethod = bidEnvelope.EncMethod;
                    transferItem.CaType = bidEnvelope.CaType;
                    transferItem.CaUserName = bidEnvelope.CaUserName;
                    transferItem.CaMobilePhone = bidEnvelope.CaMobilePhone;
                    transferItem.EncCertId = bidEnvelope.EncCertId;
                }
                // Display name, for example packCode "P1", packName "Lot", chapterName "Tech"
                // gives "[P1]Lot--[Tech]".
                transferItem.Name = "[" + packCode + "]" + packName + "--[" + chapterName + "]";
                transferItem.FileRelationId = bidApplyModel.FileId;
                // Null when the envelope step was skipped for the platform.
                transferItem.BidEnvelop = bidEnvelope;
                transferItem.LastTime = lastTime;
                transferItem.BidStage = bidStage;
                transferItem.TenderNameAndCode = tenderNameAndCode;
                #endregion

                return true;
            }
            catch (Exception ex)
            {
                // messageInfo keeps whatever the steps before the exception set, possibly nothing.
                LogHelper.WriteLog("投标响应-投标失败", ex);
            }
            return false;
        }

        //申请投标
        public bool ApplyBid(string editPath, string stageId, string tenderNoNumber, string bidType, ref string lastTime, ref string fileRelationId, ref MessageInfo messageInfo)
        {
            //获取招标文件改变时间
            string result = "";
            string docPropsFilePath = Path.Combine(editPath, DocPropsFileName);
            // Assigns the caller's variable, so the caller receives an empty string when
            // DocProps.xml is missing.
            lastTime = "";
            if (File.Exists(docPropsFilePath))
            {
                DocProps docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFilePath);
                lastTime = docProps.BiddingFileChangedTime;
            }
            if (string.IsNullOrEmpty(lastTime))
            {
                messageInfo.MessageDesc = "没有获取到招标文件版本号信息!请重新编制投标文件后继续.";
                return false;
            }
            #region 申请投标
            BidApplyModel bidApplyModel = new BidApplyModel();
            bidApplyModel = this.BidApply(lastTime, stageId, tenderNoNumber, bidType, ref result, ref messageInfo);
            // As in GetTransferItem, a null reply from BidApply counts as a failure.
            if (bidApplyModel == null || string.IsNullOrEmpty(bidApplyModel.FileId))
            {
                messageInfo.MessageDesc = "申请投标失败：" + messageInfo.MessageDesc;
                LogHelper.WriteLog("申请投标失败:" + result);

                //无论响应成功与否都有可能有文件变更，需要处理
                try
                {
                    if (bidApplyModel != null && bidApplyModel.DocumentHasChange == "01")//招标文件有变更
                    {
                        LogHelper.WriteLog("申请投标失败-接口返回招标文件存在变更");
                        // Two levels up from editPath, for example C:\a\b\c gives C:\a. If
                        // editPath is too close to the root, GetParent returns null, and the
                        // resulting exception is caught and logged below.
                        if (BiddingDocumentChangedController.Instance.BiddingDocumentHasChanged(bidApplyModel.DocumentVersion, Directory.GetParent(Directory.GetParent(editPath).FullName).FullName))
                        {
                            //设置文件已变更
                            BiddingDocumentChangedController.Instance.SetBiddingDocumentChanged(Directory.GetParent(Directory.GetParent(editPath).FullName).FullName, bidApplyModel.DocumentVersion);
                            LogHelper.WriteLog("申请投标失败-发送变更信息成功");
                        }

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("申请投标失败-判断是否文件变更失败", ex);
                }

                return false;
            }
            LogHelper.WriteLog(">>>投标申请成功...");
            #endregion
            return true;
        }
        //投标申请
        public BidApplyModel BidApply(string lastTime, string stageId, string tenderNoNumber, string bidType, ref string message, ref MessageInfo messageInfo)
        {
            // The "bidApply" method path is appended to the configured bid service base URL.
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBidServiceUrl(), "bidApply");
            // The parameters are passed as one string that starts with "&". The change time read
            // from DocProps.xml is sent as biddingFileChangedTime.
            string requestParam = string.Format("&userName={0}&accessToken={1}&stageType={2}&stageId={3}&tenderNoNumber={4}&bidType={5}&biddingFileChangedTime={6}"
                        , MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, stageId, tenderNoNumber,bidType, lastTime);

            // message receives the raw result, which callers write to the log on failure.
            return this.commonServiceNormal.GetResult<BidApplyModel>(serviceUrl, requestParam, ref message, ref messageInfo);
        }
        //上传文件服务
        internal TransferItem GetUploadInfo(string editPath, string packCode, string fileRelationId, string stageId, string tenderNoNumber)
        {
            TransferItem transferItem = null;
            string serviceUrl = SettingConfig.SystemConfigManager().GetUploadBidFileServiceUrl();
            // The query fixes fileType to bidFile and fileExt to zip and leaves orgCode empty. The
            // single stageId is sent under the name stageIds.
            serviceUrl += string.Format("?fileType=bidFile&userName={0}&accessToken={1}&stageType={2}&orgCode={3}&stageIds={4}&tenderNoNumber={5}&fileRelationId={6}&fileExt={7}"
                    , MemerShip.LoginAccount.LoginAccount, MemerShip.LoginAccount.AccessToken, ProjectContext.StageType, "", stageId, tenderNoNumber, fileRelationId, "zip");

            // Only DownloadUrl is set here. GetTransferItem fills the remaining fields after this
            // returns.
            transferItem = new TransferItem();
            transferItem.DownloadUrl = serviceUrl;
            return transferItem;
        }
        //返回当前投标文件的信封
        internal bool HasBidEnvelop(string editPath,ref BidEnvelop bidEnvelope)
        {
            try
            {
                // The path is built as editPath + "\" + "BidEnvelop.xml" by string joining, unlike
                // the Path.Combine used for DocProps.xml.
                string bidEnvelopeFilePath = editPath + "\\" + BidApplyController.BidEnvelopeFileName;
                if (File.Exists(bidEnvelopeFilePath))
                {
                    // Returns true whenever the file exists, even if the helper yields null, which
                    // is why GetTransferItem checks the envelope for null separately.
                    bidEnvelope = BidEnvelopHelper.GetBidEvelopFromFile(bidEnvelopeFilePath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // On an exception the method returns false and leaves the caller's bidEnvelope as
                // it was passed in.
                LogHelper.WriteLog("投标工具-投标前检查投标信封失败", ex);
            }
            return false;
        }
    }
}
