using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileBaseData;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;

namespace WELRITEC.BidFileMakingTool.Controller
{
    /// <summary>
    /// 工具启动：解析启动参数（项目页以 "BidPath=...&amp;TenderNo=..." 一个参数启动本工具），
    /// 记录到 Consts，准备编辑目录，读取报价索引和收集方式
    /// </summary>
    public class StartUpController
    {
        private const string UrlProtocolPrefix = "gxtbm://";

        /// <summary>
        /// 解析启动参数。参数可能被空格拆开，先拼回一个带协议前缀的参数（写回 args[0]，
        /// 导入后 ResetStartArgs 用同一数组重新解析）
        /// </summary>
        public static bool AnalysisStartParse(string[] args)
        {
            string urlParams = string.Join(" ", args).Trim().Trim('"');
            if (string.IsNullOrEmpty(urlParams))
            {
                return false;
            }
            if (!urlParams.StartsWith(UrlProtocolPrefix))
            {
                urlParams = UrlProtocolPrefix + urlParams;
            }
            args[0] = urlParams;
            UrlProtocolParams.Params.Clear();
            if (!UrlProtocolParams.ParseUrlProtocolParams(args) || string.IsNullOrEmpty(GetParam("BidPath")))
            {
                LogHelper.WriteLog("启动参数解析失败：" + urlParams);
                return false;
            }
            RecordStartupParameters();
            return true;
        }

        /// <summary>
        /// 记录启动参数（项目页与投标响应页的参数名大小写不同，按不区分大小写读取）
        /// </summary>
        public static void RecordStartupParameters()
        {
            Consts.BidPath = GetParam("BidPath");
            Consts.TenderNo = GetParam("TenderNo");
            Consts.TenderName = GetParam("TenderName");
            Consts.TenderNoNumber = GetParam("tenderNoNumber");
            Consts.PackId = GetParam("packId");
            Consts.PackCode = GetParam("PackCode");
            Consts.PackName = GetParam("PackName");
            Consts.StageId = GetParam("StageId");
            Consts.UserId = GetParam("UserId");
            Consts.Password = GetParam("UserPassword");
            Consts.AccessToken = GetParam("AccessToken");
            Consts.AccessToken_AppService = GetParam("accessToken_AppService");
            Consts.CreateMethod = GetParam("createMethod");
            Consts.IsNeedBidServiceFee = GetParam("IsNeedBidServiceFee");
            Consts.BidServiceFeeStatus = GetParam("BidServiceFeeStatus");
            Consts.TenderMethord = GetParam("TenderMethord");
            Consts.HasBill = GetParam("HasBill");
            Consts.LimitPrice = GetParam("LimitPrice");
            Consts.IsIncludeNotPublicBidParam = GetParam("IsIncludeNotPublicBid");
            Consts.OrgCode = GetParam("orgCode", "organizationCode");
            Consts.decMethod = GetParam("decMethod");
            Consts.OrganizationName = GetParam("OrganizationName");
            Consts.BidStartTime = GetParam("BidStartTime");
            Consts.BidEndTime = GetParam("BidEndTime");
            Consts.BiddingBudget = GetParam("biddingBudget");
            Consts.UnifiedTransactionCode = GetParam("unifiedTransactionCode");
            Consts.CaOrgType = GetParam("caOrgType");
            Consts.LoginUserType = GetParam("loginUserType");
            Consts.IsPack = GetParam("isPack");
            Consts.BidStage = GetParam("bidStage");
            Consts.ChapterId = GetParam("chapterId");
            Consts.ChapterName = GetParam("chapterName");
            Consts.ProjectName = GetParam("projectName");
            Consts.ProjectBuyersName = GetParam("projectBuyersName");
            Consts.IsIntelligentEvalParam = GetParam("isIntelligentEval");
            Consts.IsViewBidFile = GetParam("isViewBidFile") == "01";
            Consts.ISNoCaTender = GetParam("iSNoCaTender") == "01";
            if (!string.IsNullOrEmpty(GetParam("StageType")))
            {
                Consts.StageType = GetParam("StageType");
            }
            if (!string.IsNullOrEmpty(GetParam("bidFileMakeType")))
            {
                Consts.ParamMakeType = GetParam("bidFileMakeType");
            }
            if (string.IsNullOrEmpty(Consts.IsPack))
            {
                Consts.IsPack = string.IsNullOrEmpty(Consts.PackId) && string.IsNullOrEmpty(Consts.PackCode) ? "00" : "01";
            }
        }

        /// <summary>
        /// 准备编辑目录：第一次打开时把招标文件目录中的文件复制到编辑目录，写入投标文件基本信息，
        /// 读取收集方式，建立（或读回）投标文件目录树
        /// </summary>
        public static bool InitBidFileMaker(string[] args)
        {
            try
            {
                // The stage's folder under the bidding document, where the bid-response page looks for the bid.
                Consts.BidEditPath = Path.Combine(Consts.BidPath, Consts.StageId ?? "", Consts.BidEditDirectory);
                if (!Directory.Exists(Consts.BidEditPath))
                {
                    Directory.CreateDirectory(Consts.BidEditPath);
                }
            }
            catch (PathTooLongException ex)
            {
                LogHelper.WriteLog("创建编辑目录失败", ex);
                FrmErrorMessage.ShowPathTooLongModal("BPC002");
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                LogHelper.WriteLog("创建编辑目录失败", ex);
                FrmErrorMessage.ShowUAErrorModal("BPC001");
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("创建编辑目录失败", ex);
                FrmErrorMessage.ShowOtherCreatePathErrorModal("BPC003");
                return false;
            }

            foreach (string file in Directory.GetFiles(Consts.BidPath))
            {
                string name = Path.GetFileName(file);
                if (name.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".bak", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string dest = Path.Combine(Consts.BidEditPath, name);
                if (!File.Exists(dest))
                {
                    File.Copy(file, dest);
                }
            }

            if (!File.Exists(Path.Combine(Consts.BidEditPath, Consts.TenderDocumentXmlName)))
            {
                LogHelper.WriteLog("编辑目录中没有投标文件索引：" + Consts.TenderDocumentXmlName);
                FrmErrorMessage.ShowFileLoseErrorModal("BPZ001");
                return false;
            }

            BidFileBaseInfo baseInfo = new BidFileBaseInfo
            {
                StageId = Consts.StageId,
                TenderNoNumber = Consts.TenderNoNumber,
                TenderName = Consts.TenderName,
                PackId = Consts.PackId,
                PackName = Consts.PackName,
                IsPack = Consts.IsPack,
                BidFileMakeType = Consts.ParamMakeType,
                Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };
            XmlSerializerHelper.SerializerToFile(baseInfo, Path.Combine(Consts.BidEditPath, Consts.BidFileBaseInfoFileName));

            GetCollectFileMethod();
            SetCollectFileMethod(Consts.CollectFileMethod);

            // The bid-file tree (BidFileIndexTree.xml) is built from the bidding document's index the
            // first time and read back afterwards.
            if (File.Exists(Path.Combine(Consts.BidEditPath, Consts.BidFileIndexTreeXml)))
            {
                BidFileIndexHelper.ReBindList();
            }
            else
            {
                BidFileIndexHelper.AddBTItemToList(BidFileIndexHelper.ReadDocs(false));
            }
            return true;
        }

        /// <summary>
        /// 读取报价表索引（BidPriceTableIndex.xml）中本包的报价表
        /// </summary>
        public static bool InitializePriceInfo(string bidPriceTableIndexFile, out string msg, out string msgType)
        {
            msg = "";
            msgType = "";
            if (!File.Exists(bidPriceTableIndexFile))
            {
                msg = "BPZ003";
                msgType = "NotfindIndex";
                return false;
            }
            List<BidPriceTableItemInfo> items = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(bidPriceTableIndexFile, "BidPriceTableInfoList");
            if (items == null || items.Count == 0)
            {
                msg = "BPZ004";
                msgType = "XMLDataCreate";
                return false;
            }
            Consts.BidPriceTableItemInfo = items.FirstOrDefault(o => !string.IsNullOrEmpty(Consts.PackId) && o.PackId == Consts.PackId)
                ?? items.FirstOrDefault(o => !string.IsNullOrEmpty(Consts.PackCode) && o.PackCode == Consts.PackCode)
                ?? items[0];
            return true;
        }

        /// <summary>
        /// 读取投标文件的收集方式（编辑目录的 DocProps.xml："01" 多级路径收集）
        /// </summary>
        public static void GetCollectFileMethod()
        {
            DocProps docProps = ReadDocProps();
            Consts.CollectFileMethod = docProps != null && docProps.CollectFileMethod == "01" ? CollectFileMethodEnum.MultiLevel : CollectFileMethodEnum.Original;
        }

        /// <summary>
        /// 设置收集方式，并记入编辑目录的 DocProps.xml
        /// </summary>
        public static void SetCollectFileMethod(CollectFileMethodEnum collectFileMethod)
        {
            Consts.CollectFileMethod = collectFileMethod;
            DocProps docProps = ReadDocProps();
            if (docProps != null)
            {
                docProps.CollectFileMethod = collectFileMethod == CollectFileMethodEnum.MultiLevel ? "01" : "00";
                XmlSerializerHelper.SerializerToFile(docProps, Path.Combine(Consts.BidEditPath, Consts.DocPropsFileName));
            }
        }

        private static DocProps ReadDocProps()
        {
            string file = Path.Combine(Consts.BidEditPath, Consts.DocPropsFileName);
            return File.Exists(file) ? XmlSerializerHelper.DeserializerFromFile<DocProps>(file) : null;
        }

        private static string GetParam(params string[] keys)
        {
            foreach (string key in keys)
            {
                string found = UrlProtocolParams.Params.Keys.FirstOrDefault(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
                if (found != null)
                {
                    return UrlProtocolParams.Params[found].Trim();
                }
            }
            return "";
        }
    }
}
