/*
 * Works out where bidding documents live on disk under the application's project data folder,
 * builds the download object for one document, and keeps an XML index that maps each stage id to
 * the folder holding that stage's files. One shared controller, created lazily under a lock, is
 * reached through Instance. The document folder is root\tenderNoNumber\folder\, where folder is
 * the ProcfileId, or on platform type "02" the stage id with ProjectContext.StageType appended.
 * UpdateBidFileIndexXMLById writes index entries after a download. The stage lookups read the same
 * index file in the tender folder to turn a stage id into a file id, folder or zip path, and they
 * log failures and return an empty string instead of throwing.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseModel;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ProjectManagerCommonInfo.Common;
using BidFile = WELRITEC.BaseModel.BidFile;
using WELRITEC.ProjectService.Model;
using WELRITEC.UserService.Controller;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 招标文件下载控制类
    /// </summary>
    public class BiddingDocumentDownloadController
    {
        /// <summary>
        /// ICommonServiceNormal对象，用以接收辅助回调
        /// </summary>
        private ICommonServiceNormal commonServiceNormal = null;

        /// <summary>
        /// 初始化检索控制类
        /// </summary>
        private BiddingDocumentDownloadController()
        {
            // The service helper is fetched once, when the shared instance is built; in this class
            // only GetBiddingFileApply uses it.
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        #region 属性

        /// <summary>
        /// 文件下载接口
        /// </summary>
        private IDownloadFile _fileDownload;

        /// <summary>
        /// 正在下载的包
        /// </summary>
        private List<string> downloadingPacks = new List<string>();

        /// <summary>
        /// 获取或设置正在下载的包列表
        /// </summary>
        public List<string> DownloadingPacks
        {
            // The getter hands out the live list, so callers change the shared state directly; the
            // setter swaps in a whole new list.
            get { return this.downloadingPacks; }
            set { this.downloadingPacks = value; }
        }

        /// <summary>
        /// Lock object that guards the lazy creation of the shared controller in Instance.
        /// </summary>
        static readonly object _obj = new object();
        private static BiddingDocumentDownloadController instance = null;

        /// <summary>
        /// 控件列表
        /// </summary>
        public static List<System.Windows.Forms.Control> contrl = new List<System.Windows.Forms.Control>();

        /// <summary>
        /// 获取实例
        /// </summary>
        public static BiddingDocumentDownloadController Instance
        {
            get
            {
                // The outer test skips the lock once the controller exists. The inner test stops a
                // thread that was waiting on the lock from building a second controller.
                if (instance == null)
                {
                    #region LockInstance

                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new BiddingDocumentDownloadController();
                    }
                    #endregion LockInstance
                }
                return instance;
            }
        }

        #endregion 属性

        #region public方法

        /// <summary>
        /// 根据文本选择获取文本类型code
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        internal string GetSelectType(string text)
        {
            // Maps the two selection texts to codes: Consts.Geted gives "00", Consts.NotGet gives
            // "01", and any other text, null included, gives an empty string.
            if (text == Consts.Geted)
            {
                return "00";
            }
            else if (text == Consts.NotGet)
            {
                return "01";
            }
            else
                return "";
        }

        /// <summary>
        /// 获得招标文件路径
        /// </summary>
        /// <param name="biddingDocument">招标文件</param>
        /// <param name="stageId">标段号</param>
        /// <returns>招标文件路径</returns>
        public string GetBiddingFilePath(BiddingDocument biddingDocument, string stageId)
        {
            // The folder path ends with a separator so callers can append file names. For example,
            // root "D:\data\", TenderNoNumber "T1" and ProcfileId "F1" give "D:\data\T1\F1\".
            string path = GetLocalProjectPath() + biddingDocument.TenderNoNumber + Path.DirectorySeparatorChar + biddingDocument.ProcfileId + Path.DirectorySeparatorChar;
            // On platform type "02" the folder is named after the stage instead, with StageType
            // appended: stageId "S1" and StageType "X" give "D:\data\T1\S1X\".
            if (PlatFormInfo.PlatFormType == "02")
            {
                path = GetLocalProjectPath() + biddingDocument.TenderNoNumber + Path.DirectorySeparatorChar + stageId + ProjectContext.StageType + Path.DirectorySeparatorChar;
            }
            return path;
        }

        /// <summary>
        /// 获得招标文件路径
        /// </summary>
        /// <param name="TenderNoNumber">招标文件设计标号</param>
        /// <param name="ProcfileId">标段号</param>
        /// <returns>招标文件路径</returns>
        public string GetBiddingFilePath(string TenderNoNumber, string ProcfileId, string stageId)
        {
            // Same layout as the BiddingDocument overload, but the tender number and ProcfileId
            // are passed directly; stageId is read only on platform type "02".
            string path = GetLocalProjectPath() + TenderNoNumber + Path.DirectorySeparatorChar + ProcfileId + Path.DirectorySeparatorChar;
            if (PlatFormInfo.PlatFormType == "02")
            {
                path = GetLocalProjectPath() + TenderNoNumber + Path.DirectorySeparatorChar + stageId + ProjectContext.StageType + Path.DirectorySeparatorChar;
            }
            return path;
        }

        /// <summary>
        /// 根据同步过来的数据获取文件对应的路径获取招标文件的路径
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="profileId"></param>
        /// <returns></returns>
        public string GetBiddingFilePathById(string tenderNoNumber, string profileId)
        {
            // Here the single id profileId names the folder on both platforms, and on "02"
            // StageType is added to it. UpdateBidFileIndexXMLById passes the pack's stage id on
            // "02", so the result matches the folder that GetBiddingFilePath builds from stageId
            // and StageType.
            string path = GetLocalProjectPath() + tenderNoNumber + Path.DirectorySeparatorChar + profileId + Path.DirectorySeparatorChar;
            if (PlatFormInfo.PlatFormType == "02")
            {
                path = GetLocalProjectPath() + tenderNoNumber + Path.DirectorySeparatorChar + profileId + ProjectContext.StageType + Path.DirectorySeparatorChar;
            }
            return path;
        }

        /// <summary>
        /// 获取本地项目信息文件夹
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            // The separator is appended and the folder is created on every call, so callers can
            // concatenate folder names directly and the root exists even on first use.
            string path = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
            path = path + Path.DirectorySeparatorChar;
            if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 生成招标文件路径并返回
        /// </summary>
        /// <param name="savePath"></param>
        public void CreateBizPath(string savePath)
        {
            // Creates savePath along with any missing parent folders; an existing folder and its
            // contents are left as they are.
            if (!System.IO.Directory.Exists(savePath)) System.IO.Directory.CreateDirectory(savePath);
        }

        /// <summary>
        /// 根据文件参数返回文件下载接口
        /// </summary>
        /// <param name="biddingDocument"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public IDownloadFile GetBiddingFileDownloadIntf(BiddingDocument biddingDocument, string filePath)
        {
            // Builds the full download URL from the document, then creates the transfer object
            // that will write the download to filePath.
            string downFileUrl = biddingDocument.DownloadUrl;
            //招标文件服务采用新的下载URL
            string isNeedJoinBsUrl = SettingConfig.SystemConfigManager().GetNeedJoinUrl();
            // When the configuration returns "01", a relative URL (one not starting with "http" in
            // any letter case) gets the configured download base in front of it. For example, base
            // "B" and DownloadUrl "get?id=7" give "Bget?id=7". Absolute URLs are kept as they are.
            if (isNeedJoinBsUrl == "01")
            {
                //获得招标文件服务中的下载组件URL
                string bidService = SettingConfig.SystemConfigManager().GetHDDownloadUrl();
                if (downFileUrl != null)
                {
                    if (!downFileUrl.ToLower().StartsWith("http"))
                    {
                        downFileUrl = bidService + downFileUrl;
                    }
                }
            }

            // A null or empty URL ends here with null, before any parameters are appended, so
            // callers must check the result for null.
            if (string.IsNullOrEmpty(downFileUrl))
            {
                //此时意味着包件异常
                return null;
            }
            // Parameters are appended with "&" to the URL text as it stands. The logged-in
            // account's access token is added on every call that reaches this point.
            downFileUrl = downFileUrl + "&accessToken=" + Consts.MeberShip.LoginAccount.AccessToken;

            // IP, MAC and hard disk id are each added only when their own switch returns "01". MAC
            // and disk id pass through ForbidStrController.CheckData first, while the text from
            // GetIpInfo is appended as returned.
            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedIpAddressFunction() == "01")
            {
                downFileUrl += IpControllers.Instance.GetIpInfo();
            }
            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedMacAddressFunction() == "01")
            {
                downFileUrl += "&macAddress=" + ForbidStrController.CheckData(Comm.Library.SystemUtils.SystemInfo.GetMACId());
            }
            if (WELRITEC.UserService.Common.Consts.Instance.GetIsNeedHardDiskIdFunction() == "01")
            {
                downFileUrl += "&harddiskId=" + ForbidStrController.CheckData(Comm.Library.SystemUtils.SystemInfo.GetMainHardDiskId());
            }

            // The thread count and retry count are read from system configuration on each call, so
            // configuration changes take effect on the next download.
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // The new transfer object replaces any object kept in _fileDownload from an earlier
            // call.
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(filePath, downFileUrl, threadCount, retryTimes);
            try
            {
                // An old file at filePath is removed so the download does not begin on top of
                // earlier content. A failed delete is only logged, and the interface is still
                // returned.
                if (System.IO.File.Exists(filePath)) System.IO.File.Delete(filePath);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("下载招标文件时删除旧招标文件失败!", ex);
            }

            return _fileDownload;
        }

        /// <summary>
        /// 读取招标文件文件列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<FileIndexItemInfo> ReadDocumentFileList(string filePath)
        {
            // A missing file gives an empty list. Otherwise the list stored under the root element
            // "biddingFileItemList" is returned as the deserializer produces it; read errors are
            // not caught here.
            List<FileIndexItemInfo> result = new List<FileIndexItemInfo>();
            if (!System.IO.File.Exists(filePath))
                return result;
            result = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(filePath, "biddingFileItemList");
            return result;
        }

        /// <summary>
        /// 根据标段号，从招标文件索引文件中获取fileId
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public string GetBiddingFileId(string tenderNoNumber, string stageId)
        {
            // Reads the index file in the tender folder and returns the FileId of the first entry
            // whose StageId equals stageId. A missing file, a null list, no match, or an exception
            // (which is logged) all give an empty string.
            string fileId = "";
            try
            {
                string payPath = GetLocalProjectPath() + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + Consts.BiddingDocumentFileIndexFileName;
                if (System.IO.File.Exists(payPath))
                {
                    List<BidFile.BiddingFileIndexItem> itemsInfo = XmlSerializerHelper.DeserializerFromFile<List<BidFile.BiddingFileIndexItem>>(payPath, Consts.BiddingDocumentIndexRootName);

                    if (itemsInfo != null)
                    {
                        foreach (BidFile.BiddingFileIndexItem item in itemsInfo)
                        {
                            if (stageId == item.StageId)
                            {
                                fileId = item.FileId;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取招标文件文件ID失败", ex);
            }
            return fileId;
        }

        /// <summary>
        /// 根据标段号，从招标文件索引文件中获取路径
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public string GetBiddingFilePathByStageId(string tenderNoNumber, string stageid)
        {
            // Returns "" when the index file is missing, has no entry for stageid, or cannot be
            // read; read errors are logged.
            string filePath = "";
            try
            {
                // The root comes from TenderInfoController's GetLocalProjectPath, and the index
                // file sits directly in the tender folder.
                string payPath = TenderInfoController.Instance.GetLocalProjectPath() + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + Consts.BiddingDocumentFileIndexFileName;
                if (System.IO.File.Exists(payPath))
                {
                    List<BidFile.BiddingFileIndexItem> itemsInfo = XmlSerializerHelper.DeserializerFromFile<List<BidFile.BiddingFileIndexItem>>(payPath, Consts.BiddingDocumentIndexRootName);

                    if (itemsInfo != null)
                    {
                        foreach (BidFile.BiddingFileIndexItem item in itemsInfo)
                        {
                            if (stageid == item.StageId)
                            {
                                // For the first matching stage, the result is the index file's
                                // folder joined with the entry's FileId, with no trailing
                                // separator: "D:\data\T1" and FileId "F1" give "D:\data\T1\F1".
                                string dire = System.IO.Directory.GetParent(payPath).FullName;
                                filePath = System.IO.Path.Combine(dire, item.FileId);
                                // On platform type "02", AddItem stores the stage id as FileId, so
                                // appending StageType here gives the same folder that
                                // GetBiddingFilePath builds from stageId and StageType.
                                if (PlatFormInfo.PlatFormType == "02")
                                {
                                    filePath += ProjectContext.StageType;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取招标文件索引失败", ex);
            }
            return filePath;
        }

        /// <summary>
        /// 根据标段号，从招标文件索引文件中获取路径
        /// </summary>
        /// <param name="stageId"></param>
        /// <returns></returns>
        public string GetBiddingFileByStageId(string tenderNoNumber, string stageid)
        {
            string filePath = "";
            try
            {
                string payPath = TenderInfoController.Instance.GetLocalProjectPath() + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + Consts.BiddingDocumentFileIndexFileName;
                if (System.IO.File.Exists(payPath))
                {
                    List<BidFile.BiddingFileIndexItem> itemsInfo = XmlSerializerHelper.DeserializerFromFile<List<BidFile.BiddingFileIndexItem>>(payPath, Consts.BiddingDocumentIndexRootName);

                    if (itemsInfo != null)
                    {
                        foreach (BidFile.BiddingFileIndexItem item in itemsInfo)
                        {
                            if (stageid == item.StageId)
                            {
                                string dire = System.IO.Directory.GetParent(payPath).FullName;
                                filePath = System.IO.Path.Combine(dire, item.FileId);
                                if (PlatFormInfo.PlatFormType == "02")
                                {
                                    filePath += ProjectContext.StageType;
                                }
                                // Same lookup as GetBiddingFilePathByStageId, then points at the
                                // stage's zip inside that folder: "D:\data\T1\F1" and stageid "S1"
                                // give "D:\data\T1\F1\S1.zip".
                                filePath = System.IO.Path.Combine(filePath, stageid + ".zip");
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取招标文件索引失败", ex);
            }
            return filePath;
        }
        /// <summary>
        /// 读取附件索引文件列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public List<FileIndexItemInfo> ReadAppendixIndexList(string filePath)
        {
            // Works like ReadDocumentFileList but for attachment indexes, whose root element is
            // "fileItemList"; a missing file gives an empty list.
            List<FileIndexItemInfo> result = new List<FileIndexItemInfo>();
            if (!System.IO.File.Exists(filePath))
                return result;
            result = XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(filePath, "fileItemList");
            return result;
        }
        /// <summary>
        /// 拦截下载的操作
        /// </summary>
        /// <param name="_biddingDocument"></param>
        /// <returns></returns>
        internal bool PreDoDownloadBiddingFile(BiddingDocument _biddingDocument)
        {
            // Lets every download through: the result is true whatever document is passed.
            return true;
        }

        /// <summary>
        /// 根据标段文件信息获取
        /// </summary>
        /// <returns></returns>
        public string GetBiddingFilePath(string tenderNoNumber, string stageid)
        {
            // Same lookup as GetBiddingFilePathByStageId, but rooted at this controller's
            // GetLocalProjectPath. It returns the stage folder without a trailing separator, or ""
            // when nothing matches or reading fails.
            string filePath = "";
            try
            {
                string payPath = GetLocalProjectPath() + tenderNoNumber + System.IO.Path.DirectorySeparatorChar + Consts.BiddingDocumentFileIndexFileName;
                if (System.IO.File.Exists(payPath))
                {
                    List<BidFile.BiddingFileIndexItem> itemsInfo = XmlSerializerHelper.DeserializerFromFile<List<BidFile.BiddingFileIndexItem>>(payPath, Consts.BiddingDocumentIndexRootName);

                    if (itemsInfo != null)
                    {
                        foreach (BidFile.BiddingFileIndexItem item in itemsInfo)
                        {
                            if (stageid == item.StageId)
                            {
                                string dire = System.IO.Directory.GetParent(payPath).FullName;
                                filePath = System.IO.Path.Combine(dire, item.FileId);
                                if (PlatFormInfo.PlatFormType == "02")
                                {
                                    // Here StageType is added to the folder name as a suffix,
                                    // like the methods above.
                                    filePath += ProjectContext.StageType;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取招标文件索引失败", ex);
            }
            return filePath;
        }
        /// <summary>
        /// 获得ProcFile根路径
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <returns></returns>
        public string GetBiddingDirectionPath(string tenderNoNumber)
        {
            // Returns the tender folder without a trailing separator, for example "D:\data\T1";
            // GetLocalProjectPath creates the root folder as a side effect.
            return GetLocalProjectPath() + tenderNoNumber;
        }
        /// <summary>
        /// 获取招标文件的制作工具申请数据
        /// </summary>
        /// <param name="tenderNo"></param>
        /// <returns></returns>
        public string GetBiddingFileApply(string tenderNo, string stageType, string stageIds, string accessType, string tenderNoNumber, ref string errorMessage, ref MessageInfo messageInfo)
        {
            // Asks the bidding documents service, through its getBiddingFileApplyNew method, for
            // the application data of the given stages. The result is whatever GetResultString
            // returns for the "downUrl" field, and failures come back through errorMessage and
            // messageInfo.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBiddingDocumentsUrl(), "getBiddingFileApplyNew");
            // The form body carries the logged-in account name and access token plus each
            // argument, inserted exactly as passed.
            string post = string.Format("&userName={0}&accessToken={1}&tenderNo={2}&stageType={3}&stageIds={4}&accessType={5}&tenderNoNumber={6}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, tenderNo, stageType, stageIds, accessType, tenderNoNumber);
            return commonServiceNormal.GetResultString(url, post, "downUrl", ref errorMessage, ref messageInfo);
        }

        /// <summary>
        /// 下载招标文件后更新招标文件索引文件
        /// </summary>
        /// <param name="biddingDocument"></param>
        /// <param name="pi"></param>
        public void UpdateBidFileIndexXMLById(BiddingDocument biddingDocument, PackInfo pi)
        {
            try
            {
                string filePath = "";
                // Picks the document folder the same way the download does: the pack's stage id on
                // platform type "02", otherwise the document's ProcfileId.
                if (PlatFormInfo.PlatFormType == "02")
                {
                    filePath = GetBiddingFilePathById(biddingDocument.TenderNoNumber, pi.StageId);
                }
                else
                {
                    filePath = GetBiddingFilePathById(biddingDocument.TenderNoNumber, biddingDocument.ProcfileId);
                }

                // If the document's DocProps.xml exists and deserializes to an object, its
                // IsNeedEncrypt flag is set to true and the file is written back. A missing file
                // or a null result is skipped.
                string docProsPath = System.IO.Path.Combine(filePath, "DocProps.xml");
                if (System.IO.File.Exists(docProsPath))
                {
                    DocProps docProsInfo = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(docProsPath);
                    if (docProsInfo != null)
                    {
                        docProsInfo.IsNeedEncrypt = true;
                        Comm.Library.XML.XmlSerializerHelper.SerializerToFile<DocProps>(docProsInfo, docProsPath);
                    }
                }

                //正常应该是有此经过DownloadSinglePackBiddingDocument方法下载的，但是如果当下载出现异常时，此时路径已经被创建
                #region If Directory.Exists

                if (System.IO.Directory.Exists(filePath))
                {
                    // The tender folder that holds the index, the parent of the document's folder:
                    // "C:\p\T1\F1\" gives "C:\p\T1".
                    string payPath = System.IO.Path.GetDirectoryName(filePath.TrimEnd(new char[] { '\\', System.IO.Path.DirectorySeparatorChar }));

                    // The index file sits beside the document folders in the tender folder, so one
                    // index covers every stage of the tender.
                    string itemsIndexPath = System.IO.Path.Combine(payPath, Consts.BiddingDocumentFileIndexFileName);
                    if (!System.IO.File.Exists(itemsIndexPath))
                    {
                        // A missing index file is created and at once filled with an empty list
                        // under the index root element, so the read below finds valid XML. The
                        // using block closes the handle from File.Create before the serializer
                        // writes to the file.
                        using (System.IO.File.Create(itemsIndexPath))
                        {
                        }
                        List<BidFile.BiddingFileIndexItem> itemsInfo = new List<BidFile.BiddingFileIndexItem>();
                        XmlSerializerHelper.SerializerToFile<List<BidFile.BiddingFileIndexItem>>(itemsInfo, Consts.BiddingDocumentIndexRootName, itemsIndexPath);
                    }
                    List<BidFile.BiddingFileIndexItem> biddingList = XmlSerializerHelper.DeserializerFromFile<List<BidFile.BiddingFileIndexItem>>(itemsIndexPath, Consts.BiddingDocumentIndexRootName);

                    // A null read is treated as an empty index, so the entries written below
                    // become its only content.
                    if (biddingList == null)
                    {
                        biddingList = new List<BidFile.BiddingFileIndexItem>();
                    }
                    // For pack documents ("01"), entries are rewritten for every pack in PackList,
                    // and a null or empty PackList leaves the index as it was read. For other
                    // documents only pi's stage is replaced. Removing a stage's entries before
                    // adding its new one leaves exactly one entry for each stage written here.
                    if (biddingDocument.IsPack == "01")
                    {
                        if (biddingDocument.PackList != null && biddingDocument.PackList.Count > 0)
                        {
                            foreach (PackInfo pis in biddingDocument.PackList)
                            {
                                //清除在索引文件中已经存在的将要增加的包件的索引信息
                                biddingList.RemoveAll(x => x.StageId == pis.StageId);
                                //添加表示新下载的包件的索引信息
                                AddItem(biddingDocument, biddingList, pis);
                            }
                        }
                    }
                    else
                    {
                        //如果存在，移除之前存在的数据
                        if (biddingList.Find(x => x.StageId == pi.StageId) != null)
                        {
                            biddingList.RemoveAll(x => x.StageId == pi.StageId);
                        }

                        AddItem(biddingDocument, biddingList, pi);
                    }
                    // The whole list is written back, so entries for other stages survive. Any
                    // exception in this method is logged and not rethrown.
                    Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BidFile.BiddingFileIndexItem>>(biddingList, Consts.BiddingDocumentIndexRootName, itemsIndexPath);
                }
                #endregion If Directory.Exists
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件后更新招标文件索引文件失败", ex);
            }
        }

        /// <summary>
        /// 在转换后添加的招标文件索引中的项
        /// </summary>
        /// <param name="pis"></param>
        private static void AddItem(BiddingDocument biddingDocument, List<BidFile.BiddingFileIndexItem> biddingList, PackInfo pis)
        {
            // Each entry gets a fresh id: a 32-character hex GUID without hyphens ("N" format).
            BidFile.BiddingFileIndexItem item = new BidFile.BiddingFileIndexItem();
            item.Id = Guid.NewGuid().ToString("N");
            // FileId is the folder name that the stage lookups join to the tender folder. On
            // platform type "02" it is the stage id, and the lookups then append StageType;
            // otherwise it is the document's ProcfileId, shared by all of its packs.
            if (PlatFormInfo.PlatFormType == "02")
            {
                item.FileId = pis.StageId;
            }
            else
            {
                item.FileId = biddingDocument.ProcfileId;
            }
            item.StageId = pis.StageId;
            biddingList.Add(item);
        }
        /// <summary>
        /// 判断是否是新文件下载
        /// </summary>
        /// <returns></returns>
        public bool HasVersionInfo(string biddingFilePath)
        {
            // Returns false only when the folder and its DocProps.xml both exist, the file
            // deserializes to an object, and BiddingFileChangedTime is null or empty. A missing
            // folder or file, a null result, or an exception (which is logged) all give true.
            try
            {
                if (System.IO.Directory.Exists(biddingFilePath))
                {
                    //如果路径存在
                    string supportPrefix = System.IO.Path.Combine(biddingFilePath, "DocProps.xml");
                    if (System.IO.File.Exists(supportPrefix))
                    {
                        //读取其版本号
                        DocProps doc = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(supportPrefix);
                        if (doc != null)
                        {
                            if (string.IsNullOrEmpty(doc.BiddingFileChangedTime))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("判断招标文件是否存在版本号信息失败", ex);
            }
            return true;
        }
        /// <summary>
        /// 创建招标文件路径
        /// </summary>
        /// <param name="biddingDocument">招标文件</param>
        /// <param name="stageId">标段GUID</param>
        /// <returns></returns>
        public string CreatePath(BiddingDocument biddingDocument, string stageId)
        {
            // The folder comes from GetBiddingFilePath for this document and stage, so on platform
            // type "02" each stage gets its own folder. The returned path ends with a separator.
            string savePath = Instance.GetBiddingFilePath(biddingDocument, stageId);

            // An existing folder is deleted with all its contents so the download starts in an
            // empty folder. A failed delete is logged, and CreateBizPath then goes ahead over
            // whatever is left.
            if (System.IO.Directory.Exists(savePath))
            {
                try
                {
                    System.IO.Directory.Delete(savePath, true);
                }
                catch (Exception delEx)
                {
                    Comm.Library.Log.LogHelper.WriteLog("下载招标文件前删除招标文件路径异常", delEx);
                }
            }
            Instance.CreateBizPath(savePath);

            return savePath;
        }
         
        
        #endregion public方法

    }
}
