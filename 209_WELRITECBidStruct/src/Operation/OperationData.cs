/*
 * Holds one shared, static copy of the qualification, performance, finance and business-license
 * records, and loads them either from XML files in the working folder or from a qualification
 * service. Each file-based Load method reloads its static list from the matching XML file when it
 * is asked to or when it is given no list, then passes the list to a layout control that draws the
 * cards. The ForService methods call the remote service with the stored credentials when the
 * configured flag is set, and the local service otherwise. Qualification results from a service
 * are also appended to the per-type reference list that RefQuaArry picks. workPath must be set
 * before any file-based load, because every path is built from it.
 */
using WELRITEC.BaseModel.BidFile;
using WELRITEC.Bid.Struct.View.BusinessView;
using WELRITEC.Bid.Struct.View.FinanceView;
using WELRITEC.Bid.Struct.View.PerformanceView;
using WELRITEC.Bid.Struct.View.QualificationView;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.BidQualificationService;
using WELRITEC.QualificationModels.StructBaseModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WELRITEC.Bid.Struct.Operation
{
    /// <summary>
    /// Every member is static, so all forms share the same lists. A reload assigns a new list
    /// object instead of clearing the old one, so code that still holds the old reference keeps
    /// seeing the earlier contents.
    /// </summary>
    public class OperationData
    {
        //资质业绩数据
        public static List<Qualification> QuaListSTC;
        /// <summary>
        /// Each category list goes with one file-name constant below and one LoadQua method. The
        /// list stays null until that method first runs with isRefrence set or with a null
        /// viewList.
        /// </summary>
        public static List<Qualification> QuaZXDJList;
        public static List<Qualification> QuaZLJXList;
        public static List<Qualification> QuaKJYFList;
        public static List<Qualification> QuaZLJXList_SJ;
        public static List<Qualification> QuaKJYFList_SJ;
        public static List<Qualification> QuaHYPMList;
        public static List<Qualification> QuaSCXKList;
        public static List<Qualification> QuaCPRZList;
        public static List<Qualification> QuaHBTXList;
        public static List<Qualification> QuaZYJKList;
        public static List<Qualification> QuaXJSList;
        public static List<Performance> PerforListSTC;
        public static List<Finance> FinanceListSTC;
        public static List<BusinessLicense> BusinessListSTC;
        /// <summary>
        /// These names are joined to workPath. Each qualification file is deserialized with
        /// "Qualifications" as its XML root element name.
        /// </summary>
        public const string ZXDJ_FileName = "QualificationZXDJ.xml";
        public const string ZLJX_FileName = "QualificationZLJX.xml";
        public const string KJYF_FileName = "QualificationKJYF.xml";
        public const string ZLJX_SJ_FileName = "QualificationZLJX_SJ.xml";
        public const string KJYF_SJ_FileName = "QualificationKJYF_SJ.xml";
        public const string HYPM_FileName = "QualificationHYPM.xml";
        public const string SCXK_FileName = "QualificationSCXK.xml";
        public const string CPRZ_FileName = "QualificationCPRZ.xml";
        public const string HBTX_FileName = "QualificationHBTX.xml";
        public const string ZYJK_FileName = "QualificationZYJK.xml";
        public const string XJS_FileName = "QualificationXJS.xml";



        //工作文件夹
        public static string workPath;

        //整理文件夹
        public static string loadPath;
        public const string LONG_DATE = "长期";

        //整理时需替换的字符输出空格临时占位符
        public const string repStr = "     ";

        //独立版参照数据
        public static List<Qualification> QuaListSTCref;
        /// <summary>
        /// RefQuaArry creates each per-type reference list on first request and stores it here.
        /// LoadQualificationForService then appends service results to it, so these lists grow
        /// across calls instead of being replaced.
        /// </summary>
        public static List<Qualification> QuaZXDJref;
        public static List<Qualification> QuaZLJXref;
        public static List<Qualification> QuaKJYFref;
        public static List<Qualification> QuaZLJX_SJref;
        public static List<Qualification> QuaKJYF_SJref;
        public static List<Qualification> QuaHYPMref;
        public static List<Qualification> QuaSCXKref;
        public static List<Qualification> QuaCPRZref;
        public static List<Qualification> QuaHBTXref;
        public static List<Qualification> QuaZYJKref;
        public static List<Qualification> QuaXJSref;
        public static List<Finance> FinanceListSTCref;
        public static List<Performance> PerforListSTCref;
        public static List<BusinessLicense> BusinessListSTCerf;

        //标记是否存在源文件修改
        public static bool isChange = false;

        //用户信息
        public static string userId = String.Empty;
        /// <summary>
        /// The credentials start as empty strings. Only the remote service calls receive them; the
        /// local service calls get null in their place.
        /// </summary>
        public static string token = String.Empty;
        public static string password = String.Empty;

        //标记配置库类型
        public static bool isRefrenceForService;

        /// <summary>
        /// The static constructor runs once, before any member of the class is first used, and
        /// decides whether the ForService methods use the remote or the local service.
        /// </summary>
        static OperationData()
        {
            try
            {
                // If reading the setting throws, isRefrenceForService keeps its default value of
                // false, so every ForService method falls back to the local service.
                isRefrenceForService = SettingConfig.SystemConfigManager().GetAppSettingsQualification();
            }
            catch (Exception)
            {
                // MessageBox.Show is modal, so whatever first touched OperationData waits until
                // the user closes this dialog.
                MessageBox.Show("未找到引用配置文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //整理结果中的必备要求颜色及原颜色
        public static Color QualificationRefCountColor = Color.Orange;
        public static Color QualificationRefCountDefaultColor = Color.Black;

        /// <summary>
        /// 加载营业执照
        /// </summary>
        /// <param name="bl">营业执照列表视图</param>
        /// <param name="viewList">要显示的营业执照列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadBusiness(BusinessLayout bl, List<BusinessLicense> viewList, bool isRefrence)
        {
            // The file is read only when the caller asks for a refresh or passes no list.
            // Otherwise the caller's list is drawn unchanged and the static list is left as it
            // was.
            if (isRefrence || viewList == null)
            {
                // The static list is reset to an empty list before the file check. A missing file
                // therefore gives an empty view, not the earlier data and not null.
                BusinessListSTC = new List<BusinessLicense>();
                string path = Path.Combine(workPath, "BusinessLicense.xml");
                // The XML root name here is "BusinessLicenses". An exception from a malformed file
                // is not caught in this method and reaches the caller.
                if (File.Exists(path))
                    BusinessListSTC = XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(path, "BusinessLicenses");
                // viewList and BusinessListSTC now refer to the same object, so changes the layout
                // makes to the cards' list show up in the static field.
                viewList = BusinessListSTC;
            }
            // isRefrence is passed on so the layout can tell a fresh reload from a redraw of a
            // list the caller supplied.
            bl.LayoutCard(viewList, isRefrence);
        }
        /// <summary>
        /// 获取服务器营业执照列表
        /// </summary>
        /// <param name="searchword"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="countS"></param>
        /// <param name="receiveInfo"></param>
        /// <returns></returns>
        public static List<BusinessLicense> LoadBusinessForService(string searchword, string pageSize, string page, ref string countS, ref string receiveInfo)
        {
            List<BusinessLicense> viewList;
            // The flag set in the static constructor picks the remote or the local implementation
            // from the factory.
            if (isRefrenceForService)
            {
                // Calling ToString on the string page returns the same string, but page must not
                // be null here or the call throws. The service fills countS and receiveInfo
                // through the ref parameters.
                viewList = BidQualificationServiceFactory.GetBidQualificationService().GetBusinessLicenseList(OperationData.userId, OperationData.token, OperationData.password, searchword, pageSize, page.ToString(), ref countS, ref receiveInfo);
            }
            else
            {
                // The local call receives only the two ref outputs. The credentials, the search
                // word and the paging values are passed as null, so the caller's arguments do not
                // reach it.
                viewList = BidQualificationServiceFactory.GetBidQualificationServiceLocal().GetBusinessLicenseList(null, null, null, null, null, null, ref countS, ref receiveInfo);
            }
            return viewList;
        }
        /// <summary>
        /// 加载ZXDJ资质
        /// </summary>
        /// <param name="ql">ZXDJ资质列表视图</param>
        /// <param name="viewList">要显示的ZXDJ资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaZXDJ(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Follows the same reload-or-reuse rule as LoadBusiness, reading ZXDJ_FileName into
            // QuaZXDJList.
            if (isRefrence || viewList == null)
            {
                QuaZXDJList = new List<Qualification>();
                string path = Path.Combine(workPath, ZXDJ_FileName);
                if (File.Exists(path))
                    QuaZXDJList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaZXDJList;
            }
            // Each qualification category has its own layout method on the same
            // QualificationLayout instance.
            ql.LayoutZXDJCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载SCXK资质
        /// </summary>
        /// <param name="ql">SCXK资质列表视图</param>
        /// <param name="viewList">要显示的SCXK资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaSCXK(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads SCXK_FileName; an absent file leaves QuaSCXKList empty.
            if (isRefrence || viewList == null)
            {
                QuaSCXKList = new List<Qualification>();
                string path = Path.Combine(workPath, SCXK_FileName);
                if (File.Exists(path))
                    QuaSCXKList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaSCXKList;
            }
            ql.LayoutSCXKCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载CPRZ资质
        /// </summary>
        /// <param name="ql">CPRZ资质列表视图</param>
        /// <param name="viewList">要显示的CPRZ资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaCPRZ(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads CPRZ_FileName into QuaCPRZList before LayoutCPRZCard draws it.
            if (isRefrence || viewList == null)
            {
                QuaCPRZList = new List<Qualification>();
                string path = Path.Combine(workPath, CPRZ_FileName);
                if (File.Exists(path))
                    QuaCPRZList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaCPRZList;
            }
            ql.LayoutCPRZCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载HBTX资质
        /// </summary>
        /// <param name="ql">HBTX资质列表视图</param>
        /// <param name="viewList">要显示的HBTX资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaHBTX(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads HBTX_FileName; the supplied list is used only when isRefrence is false
            // and the list is not null.
            if (isRefrence || viewList == null)
            {
                QuaHBTXList = new List<Qualification>();
                string path = Path.Combine(workPath, HBTX_FileName);
                if (File.Exists(path))
                    QuaHBTXList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaHBTXList;
            }
            ql.LayoutHBTXCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载XJS资质
        /// </summary>
        /// <param name="ql">XJS资质列表视图</param>
        /// <param name="viewList">要显示的XJS资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaXJS(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads XJS_FileName into QuaXJSList.
            if (isRefrence || viewList == null)
            {
                QuaXJSList = new List<Qualification>();
                string path = Path.Combine(workPath, XJS_FileName);
                if (File.Exists(path))
                    QuaXJSList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaXJSList;
            }
            ql.LayoutXJSCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载ZYJK资质
        /// </summary>
        /// <param name="ql">ZYJK资质列表视图</param>
        /// <param name="viewList">要显示的ZYJK资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaZYJK(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads ZYJK_FileName into QuaZYJKList.
            if (isRefrence || viewList == null)
            {
                QuaZYJKList = new List<Qualification>();
                string path = Path.Combine(workPath, ZYJK_FileName);
                if (File.Exists(path))
                    QuaZYJKList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaZYJKList;
            }
            ql.LayoutZYJKCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载ZLJX资质
        /// </summary>
        /// <param name="ql">ZLJX资质列表视图</param>
        /// <param name="viewList">要显示的ZLJX资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaZLJX(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads ZLJX_FileName. The _SJ variant below uses a separate file and a
            // separate static list.
            if (isRefrence || viewList == null)
            {
                QuaZLJXList = new List<Qualification>();
                string path = Path.Combine(workPath, ZLJX_FileName);
                if (File.Exists(path))
                    QuaZLJXList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaZLJXList;
            }
            ql.LayoutZLJXCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载ZLJX_SJ资质
        /// </summary>
        /// <param name="ql">ZLJX_SJ资质列表视图</param>
        /// <param name="viewList">要显示的ZLJX_SJ资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaZLJX_SJ(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads ZLJX_SJ_FileName into QuaZLJXList_SJ, which is drawn by
            // LayoutZLJXCard_SJ.
            if (isRefrence || viewList == null)
            {
                QuaZLJXList_SJ = new List<Qualification>();
                string path = Path.Combine(workPath, ZLJX_SJ_FileName);
                if (File.Exists(path))
                    QuaZLJXList_SJ = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaZLJXList_SJ;
            }
            ql.LayoutZLJXCard_SJ(viewList, isRefrence);
        }
        /// <summary>
        /// 加载KJYF资质
        /// </summary>
        /// <param name="ql">KJYF资质列表视图</param>
        /// <param name="viewList">要显示的KJYF资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaKJYF(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads KJYF_FileName into QuaKJYFList.
            if (isRefrence || viewList == null)
            {
                QuaKJYFList = new List<Qualification>();
                string path = Path.Combine(workPath, KJYF_FileName);
                if (File.Exists(path))
                    QuaKJYFList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaKJYFList;
            }
            ql.LayoutKJYFCard(viewList, isRefrence);
        }
        /// <summary>
        /// 加载KJYF_SJ资质
        /// </summary>
        /// <param name="ql">KJYF_SJ资质列表视图</param>
        /// <param name="viewList">要显示的KJYF_SJ资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaKJYF_SJ(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads KJYF_SJ_FileName into QuaKJYFList_SJ, which is drawn by
            // LayoutKJYFCardSJ.
            if (isRefrence || viewList == null)
            {
                QuaKJYFList_SJ = new List<Qualification>();
                string path = Path.Combine(workPath, KJYF_SJ_FileName);
                if (File.Exists(path))
                    QuaKJYFList_SJ = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaKJYFList_SJ;
            }
            ql.LayoutKJYFCardSJ(viewList, isRefrence);
        }
        /// <summary>
        /// 加载HYPM资质
        /// </summary>
        /// <param name="ql">HYPM资质列表视图</param>
        /// <param name="viewList">要显示的HYPM资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQuaHYPM(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Reload reads HYPM_FileName into QuaHYPMList.
            if (isRefrence || viewList == null)
            {
                QuaHYPMList = new List<Qualification>();
                string path = Path.Combine(workPath, HYPM_FileName);
                if (File.Exists(path))
                    QuaHYPMList = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");
                viewList = QuaHYPMList;
            }
            ql.LayoutHYPMCard(viewList, isRefrence);
        }

        /// <summary>
        /// 加载资质
        /// </summary>
        /// <param name="ql">Qualification列表视图</param>
        /// <param name="viewList">要显示的资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadQualification(QualificationLayout ql, List<Qualification> viewList, bool isRefrence)
        {
            // Uses the general Qualification.xml rather than one of the per-category files, and
            // fills QuaListSTC.
            if (isRefrence || viewList == null)
            {
                QuaListSTC = new List<Qualification>();
                string path = Path.Combine(workPath, "Qualification.xml");
                if (File.Exists(path))
                    QuaListSTC = XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(path, "Qualifications");

                viewList = QuaListSTC;
            }
            ql.LayoutQualificationCard(viewList, isRefrence);
        }
        /// <summary>
        /// 获取服务器资质列表
        /// </summary>
        /// <param name="searchword"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="quaType"></param>
        /// <param name="size"></param>
        /// <param name="receiveInfo"></param>
        /// <returns></returns>
        public static List<Qualification> LoadQualificationForService(string searchword, string pageSize, string page,string quaType, ref string size, ref string receiveInfo)
        {
            List<Qualification> viewList;
            // The remote call passes quaType ahead of the search word. The local call passes only
            // quaType and the ref outputs.
            if (isRefrenceForService)
            {
                viewList = BidQualificationServiceFactory.GetBidQualificationService()
                        .GetQualificationList(OperationData.userId, OperationData.token, OperationData.password,quaType, searchword, pageSize, page.ToString(), ref size, ref receiveInfo);
            }
            else
            {
                viewList = BidQualificationServiceFactory.GetBidQualificationServiceLocal()
                    .GetQualificationList( null, null, null, quaType, null, null, null, ref size, ref receiveInfo);
            }

            // Looks up the stored reference list for this type and creates it if needed. An
            // unknown type returns null and overwrites receiveInfo with a not-found message,
            // replacing whatever the service wrote there.
            List<Qualification> listQ = RefQuaArry(quaType, ref receiveInfo);
            // Appending happens only when both lists exist, so a null service result or an unknown
            // type skips it. For example, two calls that return pages of 10 items each leave 20
            // entries in the reference list, and calling the first page again adds the same 10
            // items again.
            if (viewList != null && listQ != null)
            {
                listQ.AddRange(viewList);
            }
            // Returns the service's list, not the reference list it was appended to.
            return viewList;
        }

        /// <summary>
        /// 根据资质类型返回对应参照数组
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static List<Qualification> RefQuaArry(string type, ref string receInfo)
        {
            // quaTypeDic maps the type key to a name that is compared below. ContainsKey is
            // checked first because the dictionary indexer throws KeyNotFoundException for a
            // missing key.
            if (!ChapterTypeConsts.quaTypeDic.ContainsKey(type))
            {
                receInfo = "找不到相关资质类型数据！";
                return null;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_ZXDJ")
            {
                // Creates the list only on first use and writes it back, so later calls and the
                // static field share one instance.
                List<Qualification> qual = QuaZXDJref == null ? new List<Qualification>() : QuaZXDJref;
                QuaZXDJref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_ZLJX")
            {
                List<Qualification> qual = QuaZLJXref == null ? new List<Qualification>() : QuaZLJXref;
                QuaZLJXref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_KJYF")
            {
                List<Qualification> qual = QuaKJYFref == null ? new List<Qualification>() : QuaKJYFref;
                QuaKJYFref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_HYPM")
            {
                List<Qualification> qual = QuaHYPMref == null ? new List<Qualification>() : QuaHYPMref;
                QuaHYPMref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_SCXK")
            {
                List<Qualification> qual = QuaSCXKref == null ? new List<Qualification>() : QuaSCXKref;
                QuaSCXKref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_HBTX")
            {
                List<Qualification> qual = QuaHBTXref == null ? new List<Qualification>() : QuaHBTXref;
                QuaHBTXref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_CPRZ")
            {
                List<Qualification> qual = QuaCPRZref == null ? new List<Qualification>() : QuaCPRZref;
                QuaCPRZref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_XJS")
            {
                List<Qualification> qual = QuaXJSref == null ? new List<Qualification>() : QuaXJSref;
                QuaXJSref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_ZYJK")
            {
                List<Qualification> qual = QuaZYJKref == null ? new List<Qualification>() : QuaZYJKref;
                QuaZYJKref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_ZLJX_SJ")
            {
                List<Qualification> qual = QuaZLJX_SJref == null ? new List<Qualification>() : QuaZLJX_SJref;
                QuaZLJX_SJref = qual;
                return qual;
            }
            else if (ChapterTypeConsts.quaTypeDic[type] == "EQ_Qualification_KJYF_SJ")
            {
                List<Qualification> qual = QuaKJYF_SJref == null ? new List<Qualification>() : QuaKJYF_SJref;
                QuaKJYF_SJref = qual;
                return qual;
            }
            else
            {
                // Any mapped name that matches none of the branches above falls through to the
                // general reference list QuaListSTCref.
                List<Qualification> qual = QuaListSTCref == null ? new List<Qualification>() : QuaListSTCref;
                QuaListSTCref = qual;
                return qual;
            }
        }

        /// <summary>
        /// 加载业绩
        /// </summary>
        /// <param name="pl">业绩列表视图</param>
        /// <param name="viewList">要显示的资质列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadPerformance(PerformanceLayout pl, List<Performance> viewList, bool isRefrence)
        {
            // Follows the same reload rule, with "Performances" as the XML root name.
            if (isRefrence || viewList == null)
            {
                PerforListSTC = new List<Performance>();
                string path = Path.Combine(workPath, "Performance.xml");
                if (File.Exists(path))
                    PerforListSTC = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(Path.Combine(workPath, "Performance.xml"), "Performances");
                viewList = PerforListSTC;
            }
            // Sorts in place by SingningDate in ascending order, so a list the caller passed in is
            // reordered as well. For example, signing dates in the order 2021, 2019, 2020 come out
            // as 2019, 2020, 2021.
            viewList.Sort(delegate (Performance p1, Performance p2)
            { return p1.SingningDate.CompareTo(p2.SingningDate); });
            pl.LayoutCard(viewList, isRefrence);
        }
        /// <summary>
        /// 获取服务器业绩列表
        /// </summary>
        /// <param name="searchword"></param>
        /// <param name="pageSize"></param>
        /// <param name="page"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="size"></param>
        /// <param name="receiveInfo"></param>
        /// <returns></returns>
        public static List<Performance> LoadPerformanceForService(string searchword,
            string pageSize, string page, string startTime, string endTime, ref string size, ref string receiveInfo)
        {
            List<Performance> viewList;
            // The remote call forwards the search word, the paging values and the start and end
            // times. Both branches pass ChapterTypeConsts.EQ_Achievements as the category.
            if (isRefrenceForService)
            {
                viewList = BidQualificationServiceFactory.GetBidQualificationService()
                        .GetPerformanceList(OperationData.userId, OperationData.token, OperationData.password, searchword,
                        pageSize, page.ToString(), startTime, endTime, ChapterTypeConsts.EQ_Achievements, ref size, ref receiveInfo);
            }
            else
            {
                // Apart from the fixed category and the ref outputs, the local call receives
                // nulls, so the date range is not forwarded.
                viewList = BidQualificationServiceFactory.GetBidQualificationServiceLocal()
                    .GetPerformanceList(null, null, null, null, null, null,
                        null, null, ChapterTypeConsts.EQ_Achievements, ref size, ref receiveInfo);
            }
            return viewList;
        }
        /// <summary>
        /// 加载财务信息
        /// </summary>
        /// <param name="fl">财务信息列表视图</param>
        /// <param name="viewList">要显示的财务信息列表</param>
        /// <param name="isRefrence">是否重新获取视图列表</param>
        public static void LoadFinance(FinanceLayout fl, List<Finance> viewList, bool isRefrence,List<CardControl> cardControlList)
        {
            // Follows the same reload rule, with "Finances" as the root name. cardControlList goes
            // straight to the layout and is not used here.
            if (isRefrence || viewList == null)
            {
                FinanceListSTC = new List<Finance>();
                string path = Path.Combine(workPath, "Finance.xml");
                if (File.Exists(path))
                    FinanceListSTC = XmlSerializerHelper.DeserializerFromFile<List<Finance>>(Path.Combine(workPath, "Finance.xml"), "Finances");
                viewList = FinanceListSTC;
            }
            // Sorts ascending by Annual and then reverses, which gives newest first. For example,
            // 2019, 2021, 2020 becomes 2019, 2020, 2021 after sorting and 2021, 2020, 2019 after
            // the reverse.
            viewList.Sort(delegate (Finance p1, Finance p2)
            { return p1.Annual.CompareTo(p2.Annual); });
            viewList.Reverse();
            fl.LayoutCard(viewList, isRefrence, cardControlList);
        }
        /// <summary>
        /// Same remote-or-local choice as the other ForService methods. The local call gets nulls
        /// apart from the ref outputs.
        /// </summary>
        public static List<Finance> LoadFinanceForService(string searchword,
            string pageSize, string page, ref string size, ref string receiveInfo)
        {
            List<Finance> viewList;
            if (isRefrenceForService)
            {
                viewList = BidQualificationServiceFactory.GetBidQualificationService()
                        .GetFinanceList(OperationData.userId, OperationData.token, OperationData.password, searchword,
                        pageSize, page.ToString(), ref size, ref receiveInfo);
            }
            else
            {
                viewList = BidQualificationServiceFactory.GetBidQualificationServiceLocal()
                    .GetFinanceList(null, null, null, null, null, null,
                        ref size, ref receiveInfo);
            }
            return viewList;
        }

        /// <summary>  
        /// 获取目标资料类型的上传文件类型
        /// </summary>  
        public static string GetUpLoadFileTypeByChapterType(string chapterType, string path)
        {
            // path is used as given, not joined to workPath, and the file is read again on every
            // call.
            List<BidFileCategory> fileTypes = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(path, "BidFileCategorys");
            foreach (BidFileCategory bf in fileTypes)
            {
                // The string == is an ordinal, case-sensitive comparison, and the first matching
                // category wins.
                if (bf.Type == chapterType)
                {
                    return bf.UploadFileType;
                }
            }
            // Returns an empty string when no category has the requested type.
            return "";
        }

        /// <summary>
        /// Imports the shell32 ShellExecute function. With no CharSet given, the StringBuilder
        /// arguments are marshaled with the default ANSI setting, and the int result goes back to
        /// the caller unchanged.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp,
             StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir,
             int FsShowCmd);
    }
}
