/*
 * Writes the parameter file DeliveryBidStartPara-<stageId>.xml for one stage into
 * savePath\stageId\. It fills the file from the tender's pack list, the logged-in member's
 * organization, and the pack's opening, start and end times. A file that already exists is left
 * untouched, so each stage folder is written once. One shared controller is reached through
 * Instance, and every failure is logged instead of thrown.
 */
using System;
using System.IO;
using Comm.Library.Log;
using System.Windows.Forms;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    /// <summary>
    /// 投标工具所需xml控制类
    /// </summary>
    public class InitDeliveryController
    {
        /// <summary>
        /// 初始化哦
        /// </summary>
        private InitDeliveryController()
        {
        }

        /// <summary>
        /// Lock object used by Instance when it creates the shared controller.
        /// </summary>
        static readonly object _obj = new object();
        private static InitDeliveryController instance = null;

        /// <summary>
        /// 获取实例
        /// </summary>
        public static InitDeliveryController Instance
        {
            get
            {
                if (instance == null)
                {
                    #region LockInstance

                    lock (_obj)
                    {
                        instance = new InitDeliveryController();
                    }
                    #endregion LockInstance
                }
                return instance;
            }
        }

        /// <summary>
        /// 初始化投标工具所需xml文件
        /// </summary>
        public void InitDeliveryBidStartParaFile(Control c, string savePath, string stageId, TenderProjectPacks tenderProjectPacks, string stageType)
        {
            try
            {
                // The target is savePath\stageId\DeliveryBidStartPara-<stageId>.xml. For example,
                // savePath "P" and stageId "S1" give "P\S1\DeliveryBidStartPara-S1.xml".
                string fullFileName = Path.Combine(savePath, stageId);
                fullFileName = Path.Combine(fullFileName, "DeliveryBidStartPara-" + stageId + ".xml");
                // An existing file is not rewritten, so later changes to the pack reach the file
                // only after the file has been removed.
                if (File.Exists(fullFileName))
                {
                    return;
                }
                // The stage folder is created before the pack lookup, so the folder can exist even
                // when no file gets written.
                if (!Directory.Exists(Directory.GetParent(fullFileName).FullName))
                {
                    Directory.CreateDirectory(Directory.GetParent(fullFileName).FullName);
                }
                // The stage must appear in the tender's pack list. If it does not, the user sees a
                // message box owned by control c and nothing is written. A null PackInfoList
                // throws here and is logged by the outer handler.
                PackInfo currentPack = tenderProjectPacks.PackInfoList.Find(x => x.StageId == stageId);
                if (currentPack == null)
                {
                    MessageBox.Show(c, "项目详情中缺少包件信息，请重启软件后重试.");
                    return;
                }
                DeliveryBidStartParaInfo deliveryBidStartPara = new DeliveryBidStartParaInfo();
                //招标文件包
                deliveryBidStartPara.TenderNo = tenderProjectPacks.TenderNo;
                deliveryBidStartPara.TenderNoNumber = tenderProjectPacks.TenderNoNumber;
                deliveryBidStartPara.TenderName = tenderProjectPacks.TenderName;
                string memberName = "";
                string orgCode = "";
                // The organization name and code stay empty when no member or login account is
                // available.
                if (Membership.Membership.GetIMemberShip() != null && Membership.Membership.GetIMemberShip().LoginAccount != null)
                {
                    memberName = Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName;
                    orgCode = Membership.Membership.GetIMemberShip().LoginAccount.OrgCode;
                }
                
                deliveryBidStartPara.DeliveryerMan = memberName;
                deliveryBidStartPara.DeliveryerOrgCode = orgCode;
                // 如果包件非空，获取包件信息
                if (tenderProjectPacks.IsPack == "01")
                {
                    deliveryBidStartPara.PackCode = currentPack.PackNo;
                    deliveryBidStartPara.PackName = currentPack.PackName;
                }
                deliveryBidStartPara.PlatCode = tenderProjectPacks.PlatCode;
                //开标时间
                switch (currentPack.IsTwoBidOpening)
                {
                    case "00":
                        deliveryBidStartPara.BidOpeningTime = currentPack.OpeningTime;
                        break;
                    case "01"://两阶段
                        deliveryBidStartPara.BidOpeningTime = currentPack.TechnicalOpeningTime;
                        break;
                    case "02"://定性评估
                        deliveryBidStartPara.BidOpeningTime = currentPack.OpeningTime;
                        break;
                }
                deliveryBidStartPara.LimitPrice = tenderProjectPacks.LimitPrice;
                string bidStartTime = "";
                string submitEndTime = "";
                deliveryBidStartPara.StageId = currentPack.StageId;
                try
                {
                    // Start and end times are normalized to "yyyy-MM-dd HH:mm:ss". A value that
                    // does not parse is logged and written as an empty string, and the other time
                    // is still converted.
                    DateTime tempStart = DateTime.MinValue;
                    if (DateTime.TryParse(currentPack.BidStartTime, out tempStart))
                    {
                        bidStartTime = Convert.ToDateTime(currentPack.BidStartTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败5");
                    }

                    if (DateTime.TryParse(currentPack.SubmitEndTime, out tempStart))
                    {
                        submitEndTime = Convert.ToDateTime(currentPack.SubmitEndTime).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        LogHelper.WriteLog("投标xml日期格式转换失败6");
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("更新投标工具所需xml失败，没有投标时间", ex);
                }
                deliveryBidStartPara.StageType = stageType;
                //投标时间
                deliveryBidStartPara.SubmitStartTime = bidStartTime;
                //投标结束时间
                deliveryBidStartPara.SubmitEndTime = submitEndTime;
                if (!File.Exists(fullFileName))
                {
                    // The using block closes the handle from File.Create before the serializer
                    // writes the whole object to the file.
                    using (File.Create(fullFileName))
                    {
                    }
                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<DeliveryBidStartParaInfo>(deliveryBidStartPara, fullFileName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("更新投标工具所需xml失败", ex);
            }
        }
    }
}
