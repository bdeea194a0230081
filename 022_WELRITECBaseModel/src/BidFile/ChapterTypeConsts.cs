/*
 * Defines the string values used as chapter types. Two dictionaries translate between two-digit
 * service codes and the qualification-related chapter types, one in each direction with the same
 * fourteen pairs, so a change to one needs the matching change in the other. IsConstCanDelete uses
 * reflection over the public fields to decide whether a value is one of the reserved constants.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WELRITEC.BaseModel.BidFile
{
    /// <summary>
    /// Every const value here equals its field name except BidLetter, whose value is TenderLetter;
    /// lookups and comparisons must use the value, not the field name.
    /// </summary>
    public class ChapterTypeConsts
    {
        /// <summary>
        /// 企业资质证书
        /// </summary>
        public const string EQ_Qualification = "EQ_Qualification";
        /// <summary>
        /// 财务报告
        /// </summary>
        public const string EQ_FinancialReport = "EQ_FinancialReport";
        /// <summary>
        /// 类似项目业绩
        /// </summary>
        public const string EQ_Achievements = "EQ_Achievements";
        /// <summary>
        /// 企业信用证明
        /// </summary>
        public const string EQ_EnterpriseInfo = "EQ_EnterpriseInfo";
        /// <summary>
        /// 其它正规的企业资料扫描件
        /// </summary>
        public const string EQ_CanEditableDoc = "EQ_CanEditableDoc";
        /// <summary>
        /// 投标函
        /// </summary>
        public const string BidLetter = "TenderLetter";
        /// <summary>
        /// 法定代表人授权书
        /// </summary>
        public const string LegalRepresentative = "LegalRepresentative";
        /// <summary>
        /// 投标保函
        /// </summary>
        public const string Deposit = "Deposit";
        /// <summary>
        /// 资质调查说明
        /// </summary>
        public const string EQ_QualificationInvestigate = "EQ_QualificationInvestigate";
        /// <summary>
        /// 投标人代理机构授权书
        /// </summary>
        public const string Agent = "Agent";
        /// <summary>
        /// 投标人银行授信证明
        /// </summary>
        public const string EQ_BankCreditCertificate = "EQ_BankCreditCertificate";
        /// <summary>
        /// 与工程清单项目特征描述不符合要求的部分
        /// </summary>
        public const string BTDeviationTable = "BTDeviationTable";
        /// <summary>
        /// 营业执照
        /// </summary>
        public const string EQ_BusinessLicense = "EQ_BusinessLicense";

        /// <summary>
        /// 新建企业，受听审会影响暂时不上（二期时再做，未经资审的也没有响应的相应处理）
        /// </summary>
        public const string EQ_Newlybuild = "EQ_Newlybuild";

        #region 资质类型

        /// <summary>
        /// Has no summary of its own but takes part in both code dictionaries below.
        /// </summary>
        public const string EQ_Qualification_ZXDJ = "EQ_Qualification_ZXDJ";

        //资质类型

        #region 34项


        /// <summary>
        /// 资质类查询  施工总承包
        /// </summary>
        public const string EQ_Qualification_ZLJX = "EQ_Qualification_ZLJX";
        /// <summary>
        /// 资质类查询  施工总承包(劳务分包)
        /// </summary>
        public const string EQ_Qualification_ZLJX_SJ = "EQ_Qualification_ZLJX_SJ";

        /// <summary>
        /// 资质类查询  施工专业承包
        /// </summary>
        public const string EQ_Qualification_KJYF = "EQ_Qualification_KJYF";
        /// <summary>
        /// 资质类查询  施工专业承包（专业分包）
        /// </summary>
        public const string EQ_Qualification_KJYF_SJ = "EQ_Qualification_KJYF_SJ";



        /// <summary>
        /// 资质类查询  建筑装饰装修工程
        /// </summary>
        public const string EQ_Qualification_HYPM = "EQ_Qualification_HYPM";


        /// <summary>
        /// 资质类查询  生产许可证
        /// </summary>
        public const string EQ_Qualification_SCXK = "EQ_Qualification_SCXK";


        /// <summary>
        /// 资质类查询  产品认证
        /// </summary>
        public const string EQ_Qualification_CPRZ = "EQ_Qualification_CPRZ";


        /// <summary>
        /// 资质类查询  环保体系
        /// </summary>
        public const string EQ_Qualification_HBTX = "EQ_Qualification_HBTX";


        /// <summary>
        /// 资质类查询  质量管理体系
        /// </summary>
        public const string EQ_Qualification_ZYJK = "EQ_Qualification_ZYJK";


        /// <summary>
        /// 资质不变，涉及5个（建造师，监理，造价师等）
        /// </summary>
        public const string EQ_Qualification_XJS = "EQ_Qualification_XJS";

        #endregion

        /// <summary>
        /// Maps a service code to its chapter type; for example the key 09 yields
        /// EQ_Qualification_ZLJX. The collection initializer throws on a duplicate key, so adding a
        /// pair whose code already exists would make the class's static initialization fail on
        /// first use.
        /// </summary>
        public static Dictionary<string, string> quaTypeDic = new Dictionary<string, string>
        {
            
            {"08",EQ_Qualification_ZXDJ},
            {"09",EQ_Qualification_ZLJX},
            {"16",EQ_Qualification_ZLJX_SJ},
            {"17",EQ_Qualification_KJYF_SJ},
            {"10",EQ_Qualification_KJYF},
            {"11",EQ_Qualification_HYPM},
            {"07",EQ_Qualification},

            {"14",EQ_Achievements},
            {"15",EQ_FinancialReport},
            {"02",EQ_Qualification_SCXK},
            {"03",EQ_Qualification_CPRZ},
            {"04",EQ_Qualification_HBTX},
            {"05",EQ_Qualification_ZYJK},
            {"06",EQ_Qualification_XJS}
        };

        /// <summary>
        /// Inverse of quaTypeDic: for example EQ_Qualification_ZLJX maps back to 09. Chapter types
        /// absent from both maps, such as BidLetter or EQ_Newlybuild, have no service code, and
        /// reading them through the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> quaTypeChangeToServiceDic = new Dictionary<string, string>
        {
            
            {EQ_Qualification_ZXDJ,"08"},
            {EQ_Qualification_ZLJX,"09"},
            {EQ_Qualification_ZLJX_SJ,"16"},
            {EQ_Qualification_KJYF_SJ,"17"},
            {EQ_Qualification_KJYF,"10"},
            {EQ_Qualification_HYPM,"11"},
            {EQ_Qualification,"07"},
            
            {EQ_Achievements,"14"},
            {EQ_FinancialReport,"15"},
            {EQ_Qualification_SCXK,"02"},
            {EQ_Qualification_CPRZ,"03"},
            {EQ_Qualification_HBTX,"04"},
            {EQ_Qualification_ZYJK,"05"},
            {EQ_Qualification_XJS,"06"}
        };

        #endregion

        #region 未实现

        /// <summary>
        /// 企业经营人
        /// </summary>
        public const string EQ_BusinessOperator = "EQ_BusinessOperator";

        #endregion


        /// <summary>
        /// Returns false when constValue equals the value of any public field here other than
        /// EQ_Newlybuild, and true otherwise. For example Deposit gives false, while EQ_Newlybuild,
        /// a custom chapter string or null gives true.
        /// </summary>
        public static bool IsConstCanDelete(string constValue)
        {
            bool isCanDelete = true;
            Type t = typeof(ChapterTypeConsts);
            // GetFields() returns the public fields, which covers the const literals and the two
            // dictionaries; GetValue(null) works because all of them are static. A dictionary
            // never equals a string, so the dictionaries never end the loop.
            foreach (FieldInfo fi in t.GetFields())
            {
                if (fi.GetValue(null).Equals(constValue) && !fi.GetValue(null).Equals(EQ_Newlybuild))
                {
                    isCanDelete = false;
                    break;
                }
            }
            return isCanDelete;

        }
    }
}
