/*
 * Keeps the appendix attachments of a bid file in one Appendix.xml inside a given folder, and
 * names the chapter types that attachments and qualification records are filed under.
 * AppendixFiles is the serialized record, and its static methods always work on the whole file.
 * They read the full list, drop or replace the records of one chapter type, and write the full
 * list back, so each update rewrites the entries of every chapter. ChapterTypeConsts holds the
 * chapter-type strings, template type codes and a map from qualification types to two-digit
 * service codes. It also has a reflection check that tells a predefined chapter type from any
 * other value, and a lookup that picks a template code out of a longer string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Comm.Library.XML;

namespace WELRITEC.QualificationModels.BidFile
{
    /// <summary>
    /// 附录1-8附加的文件类，判断章节ChapterType
    /// </summary>
    [XmlType("appendixFiles")]
    public class AppendixFiles
    {
        /// <summary>
        /// 附件id
        /// </summary>
        [XmlElement("id")]
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// 章节类型
        /// </summary>
        [XmlElement("chapterType")]
        public string ChapterType
        {
            // ChapterType is the key that UpdateListByChapterType and Clear match on. The match
            // uses == on strings, which is ordinal and case-sensitive, so "Deposit" and "deposit"
            // count as different chapters.
            get;
            set;
        }

        /// <summary>
        /// 附加文件名
        /// </summary>
        [XmlElement("fileName")]
        public string FileName
        {
            get;
            set;
        }

        /// <summary>
        /// 附加文件路径
        /// </summary>
        [XmlElement("FilePath")]
        public string FilePath
        {
            // This element is named "FilePath", unlike the camel-case names of the other elements,
            // and existing Appendix.xml files must use this exact spelling or the value reads as
            // null.
            get;
            set;
        }

        /// <summary>
        /// 插入模型到list中（先全部移除，再插入）
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ChapterType"></param>
        public static void UpdateListByChapterType(List<AppendixFiles> list, string ChapterType, string AppendixFilePath)
        {
            List<string> strlist = new List<string>();
            // Appendix.xml sits directly in the folder passed in. Path.Combine adds the separator
            // itself, so the folder path may end with or without one.
            string FilePath = Path.Combine(AppendixFilePath, "Appendix.xml");
            // A missing Appendix.xml starts an empty list.
            List<AppendixFiles> allAppendixFilelist = File.Exists(FilePath)
                ? XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(FilePath, "appendixFiles")
                : new List<AppendixFiles>();
            // The loop walks backwards because removing item i shifts every later item down by
            // one. Going from the end keeps the indices still to be visited valid, so adjacent
            // matches are not skipped.
            for (int i = allAppendixFilelist.Count - 1; i >= 0; i--)
            {
                if (allAppendixFilelist[i].ChapterType == ChapterType)
                    allAppendixFilelist.Remove(allAppendixFilelist[i]);
            }
            // The new records are appended after the kept ones as given, and their own ChapterType
            // is not checked. Example: stored [A:Deposit, B:Agent, C:Deposit], ChapterType
            // "Deposit", list [D] gives [B, D] in the file. An empty list simply removes that
            // chapter.
            allAppendixFilelist.AddRange(list);
            // The file is rewritten, or created if Appendix.xml does not exist yet.
            XmlSerializerHelper.SerializerToFile<List<AppendixFiles>>(allAppendixFilelist, "appendixFiles", FilePath);
        }

        /// <summary>
        /// Removes every record of one chapter type from Appendix.xml. It writes back only when
        /// the file already exists.
        /// </summary>
        public static void Clear(string ChapterType, string AppendixFilePath)
        {
            string FilePath = Path.Combine(AppendixFilePath, "Appendix.xml");
            List<AppendixFiles> allAppendixFilelist = XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(FilePath, "appendixFiles");
            // This is the same backward removal as in UpdateListByChapterType. A chapter type with
            // no records leaves the list as it was, and the list is still written back when the
            // file exists.
            for (int i = allAppendixFilelist.Count - 1; i >= 0; i--)
            {
                if (allAppendixFilelist[i].ChapterType == ChapterType)
                    allAppendixFilelist.Remove(allAppendixFilelist[i]);
            }

            if (File.Exists(FilePath))
            {
                XmlSerializerHelper.SerializerToFile<List<AppendixFiles>>(allAppendixFilelist, "appendixFiles", FilePath);
            }
        }

        /// <summary>
        /// 获取最新的附录文件名
        /// </summary>
        /// <returns></returns>
        public static List<AppendixFiles> GetAppendixFilesList(string AppendixFilePath)
        {
            // Any exception while reading is swallowed and turned into null. Callers therefore see
            // three outcomes: the stored list, an empty list when there is no file, or null when
            // reading failed.
            try
            {
                string appendixFilePath = Path.Combine(AppendixFilePath, "Appendix.xml");
                if (File.Exists(appendixFilePath))
                {
                    // Records come back in file order. Because UpdateListByChapterType appends,
                    // the records of the chapter updated last come after those of the other
                    // chapters.
                    return XmlSerializerHelper.DeserializerFromFile<List<AppendixFiles>>(appendixFilePath, "appendixFiles");
                }
                else
                {
                    // A missing file is not an error here and gives an empty list rather than
                    // null.
                    List<AppendixFiles> appendixFiles = new List<AppendixFiles>();
                    return appendixFiles;
                }
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 章节类型（八个附录和封面及文件目录,品牌厂商授权书，废标项处理记录表）
    /// </summary>
    public class ChapterTypeConsts
    {
        /// <summary>
        /// 封面
        /// </summary>
        public const String BidLetter = "TenderLetter";

        /// <summary>
        /// 法人授权书
        /// </summary>
        public const String LegalRepresentative = "LegalRepresentative";

        /// <summary>
        /// 保函
        /// </summary>
        public const String Deposit = "Deposit";

        /// <summary>
        /// 其他下属分扯的资格审查表
        /// </summary>
        public const String EQ_QualificationInvestigate = "EQ_QualificationInvestigate";

        /// <summary>
        /// 代理
        /// </summary>
        public const String Agent = "Agent";

        /// <summary>
        /// 银行资信证明
        /// </summary>
        public const String EQ_BankCreditCertificate = "EQ_BankCreditCertificate";

        /// <summary>
        /// 商务、技术偏离表（废标项处理记录表）
        /// </summary>
        public const string BTDeviationTable = "BTDeviationTable";

        /// <summary>
        /// 营业执照
        /// </summary>
        public const string EQ_Qualification = "EQ_Qualification";

        public const string EQ_BusinessLicense = "EQ_BusinessLicense";

        /// <summary>
        /// IsConstCanDelete skips this value explicitly, so "EQ_Newlybuild" is reported as
        /// deletable even though it is one of these constants.
        /// </summary>
        public const string EQ_Newlybuild = "EQ_Newlybuild";

        /// <summary>
        /// 资格审查表
        /// </summary>
        public const string EQ_FinancialReport = "EQ_FinancialReport";

        /// <summary>
        /// 盈利比率
        /// </summary>
        public const string EQ_ProfitRatio = "EQ_ProfitRatio";

        /// <summary>
        /// /资产负债率
        /// </summary>
        public const string EQ_AssetLiabilityRatio = "EQ_AssetLiabilityRatio";

        /// <summary>
        /// 资金流动比率
        /// </summary>
        public const string EQ_LiquidityRatio = "EQ_LiquidityRatio";

        /// <summary>
        /// 施工合同表
        /// </summary>
        public const string EQ_Construction = "EQ_Construction";

        /// <summary>
        /// 工程咨询合同
        /// </summary>
        public const string EQ_EngineeringConsult = "EQ_EngineeringConsult";

        /// <summary>
        /// 工程勘察合同(检测合同)
        /// </summary>
        public const string EQ_SurveyDesign = "EQ_SurveyDesign";

        /// <summary>
        /// 工程监理合同
        /// </summary>
        public const string EQ_Supervision = "EQ_Supervision";

        /// <summary>
        /// 工程调试合同
        /// </summary>
        public const string EQ_Debugging = "EQ_Debugging";

        /// <summary>
        /// 工程采购合同
        /// </summary>
        public const string EQ_Procurement = "EQ_Procurement";

        /// <summary>
        /// 信息化服务合同（技术开发合同）
        /// </summary>
        public const string EQ_InformationService = "EQ_InformationService";

        /// <summary>
        /// 专业名录1
        /// </summary>
        public const string EQ_Achievements = "EQ_Achievements";

        /// <summary>
        /// 专业名录2
        /// </summary>
        public const string EQ_ContractPerformance = "EQ_ContractPerformance";

        /// <summary>
        /// 专业名录3-运营业绩1
        /// </summary>
        public const string EQ_OperationPerformance = "EQ_OperationPerformance";

        /// <summary>
        /// 专业名录3-运营培训
        /// </summary>
        public const string EQ_OperationAchievements = "EQ_OperationAchievements";

        /// <summary>
        /// 专业名录4
        /// </summary>
        public const string EQ_Performance = "EQ_Performance";

        /// <summary>
        /// 生产设施
        /// </summary>
        public const string EQ_Production = "EQ_Production";

        /// <summary>
        /// 企业资质
        /// </summary>
        public const String EQ_EnterpriseInfo = "EQ_EnterpriseInfo";

        /// <summary>
        /// 可编辑文档资质
        /// </summary>
        public const String EQ_CanEditableDoc = "EQ_CanEditableDoc";

        /// <summary>
        /// 营业执照
        /// </summary>
        public const string EQ_Qualification_ZXDJ = "EQ_Qualification_ZXDJ";

        /// <summary>
        /// 质量管理体系认证
        /// </summary>
        public const string EQ_Qualification_ZLJX = "EQ_Qualification_ZLJX";

        /// <summary>
        /// 质量管理体系认证（分支机构版）
        /// </summary>
        public const string EQ_Qualification_ZLJX_SJ = "EQ_Qualification_ZLJX_SJ";

        /// <summary>
        /// 开发与服务管理体系认证
        /// </summary>
        public const string EQ_Qualification_KJYF = "EQ_Qualification_KJYF";

        /// <summary>
        /// 开发与服务管理体系认证（分支机构版）
        /// </summary>
        public const string EQ_Qualification_KJYF_SJ = "EQ_Qualification_KJYF_SJ";

        /// <summary>
        /// 环境管理体系认证
        /// </summary>
        public const string EQ_Qualification_HYPM = "EQ_Qualification_HYPM";

        /// <summary>
        /// 生产许可证
        /// </summary>
        public const string EQ_Qualification_SCXK = "EQ_Qualification_SCXK";

        /// <summary>
        /// 产品认证
        /// </summary>
        public const string EQ_Qualification_CPRZ = "EQ_Qualification_CPRZ";

        /// <summary>
        /// 3C认证
        /// </summary>
        public const string EQ_Qualification_CCC = "EQ_Qualification_CCC";

        /// <summary>
        /// 海燕计划
        /// </summary>
        public const string EQ_Qualification_HBTX = "EQ_Qualification_HBTX";

        /// <summary>
        /// 质英计划
        /// </summary>
        public const string EQ_Qualification_ZYJK = "EQ_Qualification_ZYJK";

        /// <summary>
        /// 新境生
        /// </summary>
        public const string EQ_Qualification_XJS = "EQ_Qualification_XJS";

        /// <summary>
        /// 经营者身份证
        /// </summary>
        public const string EQ_BusinessOperator = "EQ_BusinessOperator";

        /// <summary>
        /// 拟任本工程项目负责人资格一览表
        /// </summary>
        public const string EQ_ProjectLeader = "EQ_ProjectLeader";

        #region 专业资质字典

        /// <summary>
        /// 专业名录5勘察单位综合资质、专项资质。及其它
        /// </summary>
        public const string EQ_Qualification_SurveyReport = "EQ_Qualification_SurveyReport";

        /// <summary>
        /// 专业名录5勘察单位设计单位的工程勘察专业类别资质
        /// </summary>
        public const string EQ_Qualification_SGZZ = "EQ_Qualification_SGZZ";

        /// <summary>
        /// 施工单位企业综合资质
        /// </summary>
        public const string EQ_Qualification_SJZZ = "EQ_Qualification_SJZZ";

        /// <summary>
        /// 专业名录5监理单位专业资质等级
        /// </summary>
        public const string EQ_Qualification_KCZZ = "EQ_Qualification_KCZZ";

        /// <summary>
        /// 专业名录5检测单位计量认证
        /// </summary>
        public const string EQ_Qualification_JLZZ = "EQ_Qualification_JLZZ";

        /// <summary>
        /// 专业名录5招标代理机构政府部门颁发的
        /// </summary>
        public const string EQ_Qualification_ZLTX = "EQ_Qualification_ZLTX";

        #endregion

        #region 人员资质字典

        /// <summary>
        /// 专业名录6高级职称
        /// </summary>
        public const string EQ_Qualification_GJ_JX = "EQ_Qualification_GJ_JX";

        /// <summary>
        /// 专业名录6初级职称
        /// </summary>
        public const string EQ_Qualification_SJ_JX = "EQ_Qualification_SJ_JX";

        /// <summary>
        /// 专业名录6高级工程师证
        /// </summary>
        public const string EQ_Qualification_GJ_GCJX = "EQ_Qualification_GJ_GCJX";

        /// <summary>
        /// 专业名录6初级工程师证
        /// </summary>
        public const string EQ_Qualification_SJ_GCJX = "EQ_Qualification_SJ_GCJX";

        /// <summary>
        /// 专业名录6其他注册证书
        /// </summary>
        public const string EQ_Qualification_QTRY_JX = "EQ_Qualification_QTRY_JX";

        #endregion

        public const string EQ_BidderBasicInfo = "EQ_BidderBasicInfo";

        /// <summary>
        /// 强制国家3c认证证书
        /// </summary>
        public const string EQ_Qualification_QGGYSCXK = "EQ_Qualification_QGGYSCXK";

        /// <summary>
        ///政府采购
        /// </summary>
        public const string EQ_Qualification_Prove = "EQ_Qualification_Prove";

        public const string EQ_LegalPerson = "EQ_LegalPerson";

        public const string EQ_Agency = "EQ_Agency";

        /// <summary>
        /// 企业基本信息
        /// </summary>
        public const string EQ_CompanyBasicInfo = "EQ_CompanyBasicInfo";

        /// <summary>
        /// These two names do not follow the EQ_ pattern. They are still public constants, so
        /// IsConstCanDelete treats "CompletedAchievements" and "OngoingAchievements" as predefined.
        /// </summary>
        public const string FinishedPerformanceChapterName = "CompletedAchievements";
        public const string UnfinishedPerformanceChapterName = "OngoingAchievements";


        // 单个文件基础配置名
        public const string TemplateCategoryItemXmlName = "SingleFileBaseInfo.xml";

        /// <summary>
        /// 小模板的模板类型编码
        /// </summary>
        public const string SurveyDesign = "C001";
        /// <summary>
        /// GetTemplateType tests these codes in the order C001, C002, C003, A00, B00. Because it
        /// uses substring matching, the order decides the result when a string contains more than
        /// one code.
        /// </summary>
        public const string Supervision = "C002";
        public const string Production = "C003";
        public const string Construction = "A00";
        public const string Materials = "B00";

        /// <summary>
        /// 判断类型值是否可删除（非预定义的章节类型）
        /// </summary>
        /// <param name="constValue"></param>
        /// <returns></returns>
        public static bool IsConstCanDelete(string constValue)
        {
            // The method returns true unless a match is found. A null constValue never equals a
            // field value, so null gives true.
            bool isCan = true;
            //反射
            Type type = typeof(ChapterTypeConsts);
            // GetFields() with no arguments returns the public fields, static ones included. That
            // covers every const here, including the template codes and the xml file name, so
            // IsConstCanDelete("C001") and IsConstCanDelete("SingleFileBaseInfo.xml") both return
            // false. The public dictionary field is also visited, but a Dictionary never equals a
            // string.
            foreach (System.Reflection.FieldInfo field in type.GetFields())
            {
                // GetValue(null) reads a static field without an instance. Example: "Deposit"
                // matches the Deposit constant and gives false, "EQ_Newlybuild" is excluded and
                // gives true, and "MyChapter" matches nothing and gives true.
                if (field.GetValue(null).Equals(constValue) && !field.GetValue(null).Equals(EQ_Newlybuild)) //需要剔除掉已经被新增其他字典的类型
                {
                    isCan = false;
                    break;
                }
            }
            return isCan;
        }

        /// <summary>
        /// 转化服务端资质类型(资质类型转为服务端对应编码)
        /// </summary>
        public static Dictionary<string, string> quaTypeChangeToServiceDic = new Dictionary<string, string>()
        {
            { ChapterTypeConsts.EQ_Qualification_SCXK, "02"},
{ ChapterTypeConsts.EQ_Qualification_CPRZ, "03"},
{ ChapterTypeConsts.EQ_Qualification_HBTX, "04"},
{ ChapterTypeConsts.EQ_Qualification_ZYJK, "05"},
{ ChapterTypeConsts.EQ_Qualification_XJS, "06"},
{ ChapterTypeConsts.EQ_Qualification, "07"},
{ ChapterTypeConsts.EQ_Qualification_ZXDJ, "08"},
{ ChapterTypeConsts.EQ_Qualification_ZLJX, "09"},
{ ChapterTypeConsts.EQ_Qualification_KJYF, "10"},
{ ChapterTypeConsts.EQ_Qualification_HYPM, "11"},
{ ChapterTypeConsts.EQ_Achievements, "14"},
{ ChapterTypeConsts.EQ_FinancialReport, "15"},
{ ChapterTypeConsts.EQ_Qualification_ZLJX_SJ, "16"},
{ ChapterTypeConsts.EQ_Qualification_KJYF_SJ, "17"},
{ ChapterTypeConsts.EQ_ProjectLeader, "18"},
{ ChapterTypeConsts.EQ_Qualification_SurveyReport, "19"},
{ ChapterTypeConsts.EQ_Qualification_SGZZ, "20"},
{ ChapterTypeConsts.EQ_Qualification_SJZZ, "21"},
{ ChapterTypeConsts.EQ_Qualification_JLZZ, "22"},
{ ChapterTypeConsts.EQ_Qualification_ZLTX, "23"},
{ ChapterTypeConsts.EQ_Qualification_GJ_JX, "24"},
{ ChapterTypeConsts.EQ_Qualification_SJ_JX, "25"},
{ ChapterTypeConsts.EQ_Qualification_GJ_GCJX, "26"},
{ ChapterTypeConsts.EQ_Qualification_SJ_GCJX, "27"},
{ ChapterTypeConsts.EQ_BidderBasicInfo, "28"},
{ ChapterTypeConsts.EQ_Qualification_QGGYSCXK, "29"},
{ ChapterTypeConsts.EQ_Qualification_Prove, "30"}
        };

        /// <summary>
        /// 获取小模板的模板类型Value
        /// </summary>
        /// <param name="templateType"></param>
        /// <returns></returns>
        public static string GetTemplateType(string templateType)
        {
            // A null or empty input gives "" without further checks, the same result as an input
            // that contains no known code.
            if (string.IsNullOrEmpty(templateType))
                return "";
            // Both the input and each code are lower-cased before the Contains test, so the match
            // ignores case. The returned value keeps the constant's own case, for example
            // "xx_c002_y" returns "C002".
            templateType = templateType.ToLower();

            // The first code found anywhere in the string wins. "B00C003" returns "C003" because
            // C003 is tested before B00, and "A001" returns "A00" because it contains "a00".
            if (templateType.Contains(SurveyDesign.ToLower()))
            {
                return SurveyDesign;
            }
            if (templateType.Contains(Supervision.ToLower()))
            {
                return Supervision;
            }
            if (templateType.Contains(Production.ToLower()))
            {
                return Production;
            }
            if (templateType.Contains(Construction.ToLower()))
            {
                return Construction;
            }
            if (templateType.Contains(Materials.ToLower()))
            {
                return Materials;
            }
            // The input contains none of the five codes.
            return "";
        }
    }
}
