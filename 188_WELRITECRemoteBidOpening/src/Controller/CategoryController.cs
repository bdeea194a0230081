/*
 * Builds the rows shown in the remote bid opening list. GetCategoryList asks the bid opening
 * service for the tender's pack statuses and copies them onto the matching packs already held in
 * the TenderProjectPacks. It then groups the packs by opening time into technical, price or
 * single-stage rows and orders the rows. The static helpers rely on commonServiceNormal, which
 * only the private constructor sets, so Instance must exist before they run; GetCategoryList, as
 * an instance method, ensures this. Failures are logged and yield an empty or partial row list
 * instead of an exception.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.RemoteBidOpening.Model;
using WELRITEC.RemoteBidOpening.Views;
using WELRITEC.RemoteBidOpening.Views.Controls;
using System;
using System.Collections.Generic;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.Linq;
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.JsonHelper;
using WELRITEC.GlobalTimer;
using Comm.Library;
using LogHelper = Comm.Library.Log.LogHelper;
namespace WELRITEC.RemoteBidOpening.Controller
{
    internal class CategoryController
    {
        //不允许其他类用New创建实例
        private CategoryController() {
            // Stored in a static field so the static helpers can reach the service.
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }
        private static readonly object obj = new object();
        private static CategoryController instance = null;
        private static ICommonServiceNormal commonServiceNormal = null;

        public static CategoryController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new CategoryController();
                        }
                    }

                }
                return instance;
            }

        }

        /// <summary>
        /// Returns an empty list when the status request fails or matches no local pack. Example:
        /// two-stage packs A and B with technical time T1 and price time P1, plus single-stage pack
        /// C at T1, give three rows before sorting: T1 technical (A, B), P1 price (A, B) and T1
        /// opening (C).
        /// </summary>
        internal List<OpenTypeAndPackList> GetCategoryList(TenderProjectPacks tpp, ref MessageInfo messageInfo, EnumOpenType twoOpeningType = EnumOpenType.All)
        {

            List<OpenTypeAndPackList> typeAndPackList = new List<OpenTypeAndPackList>();
            try
            {
                List<PackInfo> pl = new List<PackInfo>();
                if (!GetOpeningStatus(tpp, ref pl, ref messageInfo))
                {
                    LogHelper.WriteLog("远程开标-没有获取到开标状态");
                    return typeAndPackList;
                }
                if (pl == null || pl.Count <= 0)
                {
                    return typeAndPackList;
                }
                DateTime dt = DateTime.MinValue;
                // Two-stage packs (IsTwoBidOpening "01") get one business-technical row for each
                // distinct TechnicalOpeningTime.
                var list = pl.Where(packInfo => packInfo.IsTwoBidOpening == "01").GroupBy(packInfo => packInfo.TechnicalOpeningTime);
                if (list != null)
                {
                    AddOpenPackToList(list, typeAndPackList, EnumOpenType.BusinessAndTech);
                }
                dt = DateTime.MinValue;
                // The same two-stage packs appear again, grouped by OpeningTime, as price rows.
                var list2 = pl.Where(packInfo => packInfo.IsTwoBidOpening == "01").GroupBy(packInfo => packInfo.OpeningTime);

                if (list2 != null)
                {
                    AddOpenPackToList(list2, typeAndPackList, EnumOpenType.Price);
                }
                dt = DateTime.MinValue;
                // Every other pack goes into a single-stage row for its OpeningTime.
                var list3 = pl.Where(packInfo => packInfo.IsTwoBidOpening != "01").GroupBy(packInfo => packInfo.OpeningTime);
                if (list3 != null)
                {
                    AddOpenPackToList(list3, typeAndPackList, EnumOpenType.All);
                }


                // Passed by ref because sorting replaces the list object with a new one, and the
                // caller must see that new list.
                SelectPackInfoListNoTime(ref typeAndPackList);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("远程开标-获取分类信息失败", ex);
            }
            return typeAndPackList;
        }


        /// <summary>
        /// Orders rows by parsed OpenTime, earliest first, and moves rows whose time is empty or
        /// unparseable to the end in their earlier order. If the opening overtime setting is
        /// present, opened rows older than that many hours by server time are then also moved to
        /// the end. Example: with the setting "24" and a server time of 10:00 today, an opened row
        /// from 09:00 yesterday is 25 hours old and goes to the back.
        /// </summary>
        private static void SelectPackInfoListNoTime(ref List<OpenTypeAndPackList> ll)
        {
            DateTime dt = DateTime.MinValue;
            List<OpenTypeAndPackList> bl = ll.FindAll(packInfo => string.IsNullOrEmpty(packInfo.OpenTime) || !DateTime.TryParse(packInfo.OpenTime, out dt));
            // Removing these first keeps Convert.ToDateTime in the sort below from meeting an
            // unparseable value.
            ll.RemoveAll(packInfo => string.IsNullOrEmpty(packInfo.OpenTime) || !DateTime.TryParse(packInfo.OpenTime, out dt));

            // OrderBy is stable, so rows with equal times keep the order in which they were
            // grouped.
            ll = ll.OrderBy(packInfo => Convert.ToDateTime(packInfo.OpenTime)).ToList();
            ll.AddRange(bl);          

            //过期是否显示
            string overTime = SettingConfig.SystemConfigManager().GetOverTimeForOpening();
            if (!string.IsNullOrEmpty(overTime))
            {
                var ll222 = ll.FindAll(packInfo => DateTime.TryParse(packInfo.OpenTime, out dt) && WELRITEC.GlobalTimer.GlobalTimer._ServerTime.Subtract(dt).TotalHours > Convert.ToDouble(overTime) && packInfo.HasOpened);
                ll.RemoveAll(packInfo => DateTime.TryParse(packInfo.OpenTime, out dt) && WELRITEC.GlobalTimer.GlobalTimer._ServerTime.Subtract(dt).TotalHours > Convert.ToDouble(overTime) && packInfo.HasOpened);
                ll.AddRange(ll222);
            }			
        }

        /// <summary>
        /// Requests pack statuses for tpp and copies them onto the matching packs in
        /// tpp.PackInfoList, so those shared objects change in place. Returns true whenever the
        /// service gives back a list, even an empty one. Returns false, with packInfos set to an
        /// empty list, on a null result or an exception.
        /// </summary>
        private static bool GetOpeningStatus(TenderProjectPacks tpp,ref List<PackInfo> packInfos, ref MessageInfo messageInfo) {
            string token = "";
            try
            {
                
                string url = URIUtils.CombineUrlAndMethodPath(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl(), "getOpeningStatus");
                // Parameters are sent as a query-style string; isPublicBid is "01" when
                // HasPublicSing holds and "00" otherwise.
                string requestjson = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}&isPublicBid={4}", Consts.MemerShip.LoginAccount.LoginAccount, Consts.MemerShip.LoginAccount.AccessToken, tpp.TenderNoNumber, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, Consts.Instance.HasPublicSing?"01":"00");
                List<PackInfo> packInfoList = commonServiceNormal.GetResultNoPage<List<PackInfo>>(url, requestjson, ref token, ref messageInfo);

                if (packInfoList!=null)                {                    
             
                    List<PackInfo> pl = new List<PackInfo>();
                    foreach (PackInfo pic in packInfoList)
                    {
                        // Packs are matched by StageId; a returned pack with no local match is
                        // dropped.
                        PackInfo p=tpp.PackInfoList.Find(x=>x.StageId==pic.StageId);
                        if (p != null) {
                            p.TechnicalOpeningStatus = pic.TechnicalOpeningStatus;
                            p.OpeningStatus = pic.OpeningStatus;
                            p.SupplierOpeningStatus = pic.SupplierOpeningStatus;
                            p.SupplierTechnicalOpeningStatus = pic.SupplierTechnicalOpeningStatus;
                            p.BidOpeningResultConfirmStatus = pic.BidOpeningResultConfirmStatus;
                            p.OpeningResultIsOk = pic.OpeningResultIsOk;
                            p.TechnicalOpeningResultIsOk = pic.TechnicalOpeningResultIsOk;
                            // The bid file list is replaced too, and AddOpenPackToList later
                            // filters price rows on it.
                            p.BidFileList = pic.BidFileList;
                            p.ProjectLeader = pic.ProjectLeader;
                            p.ProjectLeaderTel = pic.ProjectLeaderTel;
                            p.EmailAddress = pic.EmailAddress;
                            p.OpeningDecryptionTime = pic.OpeningDecryptionTime;
                            p.TechnicalopeningDecryptionTime = pic.TechnicalopeningDecryptionTime;
                            pl.Add(p);
                        }                        
                    }                                      
                    packInfos = pl;
                    return true;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("远程开标-从接口获取开标包件失败", ex);
            }
            packInfos = new List<PackInfo>();
            return false;
        }
        /// <summary>
        /// Turns each time group into one row of the given type, taking OpenTime and the decryption
        /// time from the group's first pack. If one group throws, the remaining groups are skipped,
        /// but rows already added stay in the list.
        /// </summary>
        private static void AddOpenPackToList(IEnumerable<IGrouping<string,PackInfo>> btpList, List<OpenTypeAndPackList> ll, EnumOpenType eot)
        {
            try
            {
                foreach (var PInfo in btpList)
                {
                    OpenTypeAndPackList typeAndPackList = new OpenTypeAndPackList()
                    {
                        OpenType = eot,
                        PackInfos = PInfo.ToList(),
                        OpenPackCount =PInfo.Count().ToString(),
                    };
                    switch (eot)
                    {
                        case EnumOpenType.Price:
                            typeAndPackList.OpenTime = PInfo.ToList()[0].OpeningTime;
                            typeAndPackList.OpenTitle = typeAndPackList.OpenTime + " " + Consts.OpenPriceStr;
                            // Leaves out of the price row any pack that has a type "03" bid file
                            // whose status is not "01", then recounts; a group of 3 with one such
                            // pack shows 2.
                            typeAndPackList.PackInfos.RemoveAll(x => x.BidFileList.Find(y => y.BidStatus != "01" && y.BidType == "03") != null);
                            typeAndPackList.OpenPackCount = typeAndPackList.PackInfos.Count.ToString();
                            typeAndPackList.openingDecryptionTime = PInfo.ToList()[0].OpeningDecryptionTime;
                            SetOpeningStatus(typeAndPackList, EnumOpenType.Price);
                            break;
                        case EnumOpenType.All:
                            typeAndPackList.OpenTime = PInfo.ToList()[0].OpeningTime;
                            typeAndPackList.OpenTitle = typeAndPackList.OpenTime + " " + Consts.OpenBidStr;
                            typeAndPackList.openingDecryptionTime = PInfo.ToList()[0].OpeningDecryptionTime;
                            SetOpeningStatus(typeAndPackList, EnumOpenType.All);
                            break;
                        case EnumOpenType.Business:
                        case EnumOpenType.BusinessAndTech:
                            typeAndPackList.OpenTime = PInfo.ToList()[0].TechnicalOpeningTime;
                            typeAndPackList.OpenTitle = typeAndPackList.OpenTime + " " + Consts.OpenTechStr;
                            typeAndPackList.openingDecryptionTime = PInfo.ToList()[0].TechnicalopeningDecryptionTime;
                            // Technical rows judge opening by TechnicalOpeningStatus, not
                            // OpeningStatus.
                            SetOpeningStatus(typeAndPackList, EnumOpenType.BusinessAndTech);
                            break;
                        default:
                            break;
                    }
                    ll.Add(typeAndPackList);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("远程开标-筛选开标项失败", ex);
            }
        }

        /// <summary>
        /// Only ever sets HasOpened to false, as soon as one pack's relevant status differs from
        /// "01". It never sets it to true, so a row whose packs have all opened keeps whatever
        /// value HasOpened already had.
        /// </summary>
        private static void SetOpeningStatus(OpenTypeAndPackList typeAndPackList, EnumOpenType enumOpenType)
        {
            switch (enumOpenType)
            {
                case EnumOpenType.All:
                case EnumOpenType.Price:
                    foreach (PackInfo p in typeAndPackList.PackInfos)
                    {
                        if (p.OpeningStatus != "01")
                        {
                            typeAndPackList.HasOpened = false;
                            break;
                        }
                    }
                    break;
                case EnumOpenType.Business:
                case EnumOpenType.BusinessAndTech:
                    foreach (PackInfo p in typeAndPackList.PackInfos)
                    {
                        if (p.TechnicalOpeningStatus != "01")
                        {
                            typeAndPackList.HasOpened = false;
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
