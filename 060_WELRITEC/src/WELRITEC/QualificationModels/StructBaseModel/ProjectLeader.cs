/*
 * Holds one project leader's record: personal details, certificates, attachments and work history.
 * It is read and written as both XML and JSON, and handled through the IStructModel contract for
 * duplicate checks, sorting and reference text. Most text fields are stored once as CData, which
 * the XML serializer writes. Each is mirrored by a string Json* property that Newtonsoft.Json
 * uses, so both formats fill the same value. Identity and order both hinge on IDNumber, with Age
 * as the sort tie-break. Flag, numeric and principal views are derived on every read rather than
 * stored. WorkExperienceCertificate is a separate row type built on the same CData/string pairing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.QualificationModels.StructBaseModel
{
    /// <summary>
    /// 项目负责人
    /// </summary>
    [XmlType("projectLeader")]
    public class ProjectLeader : BidFileModel.IStructModel, IBase
    {
        /// <summary>
        /// 是否选中
        /// </summary>
        [XmlIgnore]
        public bool IsSelect { get; set; }

        /// <summary>
        /// 数据版本
        /// </summary>
        [XmlElement("dataVersion")]
        [JsonProperty("dataVersion")]
        public string DataVersion
        {
            // Plain string with no CData wrapper, so this one property carries the same name in
            // both XML and JSON.
            get;
            set;
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [XmlElement("updateTime")]
        [JsonProperty("updateTime")]
        public string UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// 扫描件证书列表
        /// </summary>
        [XmlArray("scanSingningList")]
        [JsonProperty("scanCertificate")]
        public List<LinQManage.Models.TEQAttachment> ScanCertificateList { get; set; }
     
        /// <summary>
        /// 第一比较字符串
        /// </summary>
        public string FirstCompareStr
        {
            // Converts IDNumber to string; it is the primary key in CompareSortResult, so changing
            // it changes the list order.
            get { return IDNumber; }
        }

        /// <summary>
        /// 第二比较字符串
        /// </summary>
        public string SecCompareStr
        {
            // Secondary sort key, compared as text, not as a number (see the worked example in
            // CompareSortResult).
            get { return Age; }
        }

        /// <summary>
        /// xml列表名
        /// </summary>
        public string XmlListName
        {
            // Fixed for every instance, whatever the record holds; callers get this name through
            // IStructModel.
            get { return "ProjectLeaders"; }
        }

        /// <summary>
        /// 比较两个是否相等
        /// </summary>
        /// <param name="t1">t1</param>
        /// <param name="t2">t2</param>
        /// <returns></returns>
        public bool CompareIsExists(BidFileModel.IStructModel t1, BidFileModel.IStructModel t2)
        {
            // Both arguments must be ProjectLeader: any other IStructModel type throws
            // InvalidCastException here. The instance the method is called on is not used, only t1
            // and t2.
            ProjectLeader t11 = (ProjectLeader)t1;
            ProjectLeader t22 = (ProjectLeader)t2;

            // Only IDNumber decides a duplicate: two records with different names but the same ID
            // number count as already existing, and every other field is ignored.
            if (t11.IDNumber == t22.IDNumber)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 比较两次排序结果
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public int CompareSortResult(BidFileModel.IStructModel t1, BidFileModel.IStructModel t2)
        {
            // Same cast precondition as CompareIsExists: both items must be ProjectLeader
            // instances.
            ProjectLeader t11 = (ProjectLeader)t1;
            ProjectLeader t22 = (ProjectLeader)t2;

            // Ordinal comparison works on character codes, with no culture rules. Example: IDs
            // "1101" and "1102" give a negative result, so t1 sorts first; only equal IDs fall
            // through to the Age comparison.
            int result = String.Compare(t11.FirstCompareStr, t22.FirstCompareStr, StringComparison.Ordinal);
            // Tie-break on Age as text. Example: ages "35" and "4" compare '3' with '4', so "35"
            // sorts before "4" even though it is the larger number.
            return result == 0 ? String.Compare(t11.SecCompareStr, t22.SecCompareStr, StringComparison.Ordinal) : result;
        }

        /// <summary>
        /// 标题名
        /// </summary>
        public string TitleName
        {
            // Supplies the leader's name as the title that both reference-text methods place after
            // the company name.
            get { return LeaderName; }
        }

        /// <summary>
        /// 返回引用的文本
        /// </summary>
        public string GetRefrenceText(BidFileModel.IStructModel tModel)
        {
            var t11 = (ProjectLeader)tModel;
            // Builds the text from the tModel argument, not from this instance. Company "X" and
            // leader "Y" give "X的Y" followed by four spaces and a newline.
            string strText = string.Format("{0}的{1}    \n", t11.CompanyName, t11.TitleName);
            return strText;

        }

        /// <summary>
        /// 返回下载引用的文本
        /// </summary>
        public string GetDownloadRefrenceText(BidFileModel.IStructModel tModel)
        {
            var t11 = (ProjectLeader)tModel;
            string strText = string.Format("{0}的{1}    \n", t11.CompanyName, t11.TitleName);
            
            // Same text as GetRefrenceText with a notice appended after the newline. The notice
            // says the server-side attachment may be missing and asks the user to check and retry.
            return strText + " 服务端附件可能丢失，请您核对后再试";

        }


        #region 临时使用

        /// <summary>
        /// 排序编号
        /// </summary>
        [XmlIgnore]
        public int SortNo { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [XmlElement("leaderName")]
        [JsonIgnore]
        public CData LeaderName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [XmlIgnore]
        [JsonProperty("leaderName")]
        public string JsonLeaderName
        {
            // Pairing used throughout: LeaderName is the CData that XML writes (ignored by JSON),
            // and this string view is what JSON writes (ignored by XML). Both read and write the
            // same value, so a record loaded from either format serializes identically to the
            // other.
            get { return LeaderName; }
            set { LeaderName = value; }
        }
        /// <summary>
        /// 年龄
        /// </summary>
        [XmlElement("age")]
        [JsonIgnore]
        public CData Age { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        [XmlIgnore]
        [JsonProperty("age")]
        public string JsonAge
        {
            get { return Age; }
            set { Age = value; }
        }
        /// <summary>
        /// 身份证号
        /// </summary>
        [XmlElement("idnumber")]
        [JsonIgnore]
        public CData IDNumber { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        [XmlIgnore]
        [JsonProperty("idNumber")]
        public string JsonIDNumber
        {
            // JSON input sets the same IDNumber used for duplicate detection and sorting, so
            // JSON-loaded records take part in both.
            get { return IDNumber; }
            set { IDNumber = value; }
        }
        /// <summary>
        /// 企业名
        /// </summary>
        [XmlElement("companyName")]
        [JsonIgnore]
        public CData CompanyName { get; set; }
        /// <summary>
        /// 企业名
        /// </summary>
        [XmlIgnore]
        [JsonProperty("companyName")]
        public string JsonCompanyName
        {
            get { return CompanyName; }
            set { CompanyName = value; }
        }
        /// <summary>
        /// 从业年限
        /// </summary>
        [XmlElement("workExperience")]
        [JsonIgnore]
        public CData WorkExperience { get; set; }
        /// <summary>
        ///从业年限
        /// </summary>
        [XmlIgnore]
        [JsonProperty("workExperience")]
        public string JsonWorkExperience
        {
            get { return WorkExperience; }
            set { WorkExperience = value; }
        }
        /// <summary>
        /// 从业年限为数字
        /// </summary>
        [XmlIgnore]
        public double WorkExperienceToNumber
        {
            get
            {
                // Reads WorkExperience as a string; null or empty text returns 0 without
                // attempting a parse.
                if (!string.IsNullOrEmpty(WorkExperience))
                {
                    double result;
                    // double.TryParse follows the current culture's number format. "12.5" gives
                    // 12.5, while text such as "5年" fails and falls through to 0. A result of 0
                    // can therefore mean either zero years or no usable number.
                    if (double.TryParse(WorkExperience, out result))
                    {
                        return result;
                    }
                }
                return 0;
            }
        }
        /// <summary>
        /// 本专业从业年限
        /// </summary>
        [XmlElement("currentMajorExperience")]
        [JsonProperty("currentMajorExperience")]
        public string CurrentMajorExperience { get; set; }
        /// <summary>
        /// 本专业从业年限为数字
        /// </summary>
        [XmlIgnore]
        public double CurrentMajorExperienceToNumber
        {
            get
            {
                // Same rule as WorkExperienceToNumber. CurrentMajorExperience is a plain string,
                // so it has no Json* mirror and its one property carries both the XML and the JSON
                // name.
                if (!string.IsNullOrEmpty(CurrentMajorExperience))
                {
                    double result;
                    if (double.TryParse(CurrentMajorExperience, out result))
                    {
                        return result;
                    }
                }
                return 0;
            }
        }
        /// <summary>
        /// 职称专业
        /// </summary>
        [XmlElement("jobTitle")]
        [JsonIgnore]
        public CData JobTitle { get; set; }
        /// <summary>
        /// 职称专业
        /// </summary>
        [XmlIgnore]
        [JsonProperty("jobTitle")]
        public string JsonJobTitle
        {
            get { return JobTitle; }
            set { JobTitle = value; }
        }
        /// <summary>
        /// 职称
        /// </summary>
        [XmlElement("professionalTitle")]
        [JsonIgnore]
        public CData ProfessionalTitle { get; set; }
        /// <summary>
        /// 职称
        /// </summary>
        [XmlIgnore]
        [JsonProperty("professionalTitle")]
        public string JsonProfessionalTitle
        {
            get { return ProfessionalTitle; }
            set { ProfessionalTitle = value; }
        }
        /// <summary>
        /// 学历
        /// </summary>
        [XmlElement("education")]
        [JsonIgnore]
        public CData Education { get; set; }
        /// <summary>
        /// 学历
        /// </summary>
        [XmlIgnore]
        [JsonProperty("education")]
        public string JsonEducation
        {
            get { return Education; }
            set { Education = value; }
        }
        /// <summary>
        /// 毕业院校
        /// </summary>
        [XmlElement("graduateSchool")]
        [JsonIgnore]
        public CData GraduateSchool { get; set; }
        /// <summary>
        /// 毕业院校
        /// </summary>
        [XmlIgnore]
        [JsonProperty("graduateSchool")]
        public string JsonGraduateSchool
        {
            get { return GraduateSchool; }
            set { GraduateSchool = value; }
        }
        /// <summary>
        /// 毕业专业
        /// </summary>
        [XmlElement("graduateMajor")]
        [JsonIgnore]
        public CData GraduateMajor { get; set; }
        /// <summary>
        /// 毕业专业
        /// </summary>
        [XmlIgnore]
        [JsonProperty("graduateMajor")]
        public string JsonGraduateMajor
        {
            get { return GraduateMajor; }
            set { GraduateMajor = value; }
        }
        /// <summary>
        /// 项目负责人证书列表
        /// </summary>
        [XmlArray("certificateList")]
        [JsonProperty("certificateList")]
        public List<LinQManage.Models.TEqProjectLeaderList> ProjectLeaderList { get; set; }
        /// <summary>
        /// 工作经历
        /// </summary>
        [XmlArray("workExperienceList")]
        [JsonProperty("workExperienceList")]
        public List<LinQManage.Models.WelritecEqWorkExperienceList> WorkExperienceList { get; set; }
        /// <summary>
        /// 是否是项目负责人标识。项目负责人如果该字段标示为1，则认定为人员证书列表中认定为项目负责人的记录。其他情况认定为证书列表中具体的人员证书信息
        /// </summary>
        /// <remarks>01-是，00-否</remarks>
        [XmlElement("isLeaderFlag")]
        [JsonIgnore]
        public CData IsLeaderFlag { get; set; }
        /// <summary>
        /// 是否是项目负责人标识。项目负责人如果该字段标示为1，则认定为人员证书列表中认定为项目负责人的记录。其他情况认定为证书列表中具体的人员证书信息
        /// </summary>
        /// <remarks>01-是，00-否</remarks>
        [XmlIgnore]
        [JsonProperty("isLeaderFlag")]
        public string JsonIsLeaderFlag
        {
            get { return IsLeaderFlag; }
            set { IsLeaderFlag = value; }
        }
        /// <summary>
        /// 是否负责人
        /// </summary>
        [XmlIgnore]
        public bool IsLeader
        {
            // Only the exact text "01" reads as true; "00", "1", empty, null or any other value
            // read as false.
            get { return IsLeaderFlag == "01"; }
            set
            {
                // The setter always writes a two-character code, so setting false leaves "00" in
                // the flag rather than null or empty.
                if (value)
                {
                    IsLeaderFlag = "01";
                }
                else
                {
                    IsLeaderFlag = "00";
                }
            }
        }
        /// <summary>
        /// 是否负责人
        /// </summary>
        [XmlIgnore]
        public string IsLeaderText
        {
            get
            {
                // Uses the same "01" test as IsLeader, so the displayed text always agrees with
                // the boolean; every other value shows 否.
                if (IsLeaderFlag == "01")
                {
                    return "是";
                }
                else
                {
                    return "否";
                }
            }
        }


        /// <summary>
        /// 建筑市场监管与诚信信息发布平台唯一身份证明号
        /// </summary>
        [XmlElement("sin")]
        [JsonIgnore]
        public CData SIN { get; set; }
        /// <summary>
        /// 建筑市场监管与诚信信息发布平台唯一身份证明号
        /// </summary>
        [XmlIgnore]
        [JsonProperty("sin")]
        public string JsonSIN
        {
            get { return SIN; }
            set { SIN = value; }
        }
        /// <summary>
        /// 证书名称或编号
        /// </summary>
        [XmlElement("certificateNameOrNo")]
        [JsonIgnore]
        public CData CertificateNameOrNo { get; set; }
        /// <summary>
        /// 证书名称或编号
        /// </summary>
        [XmlIgnore]
        [JsonProperty("certificateNameOrNo")]
        public string JsonCertificateNameOrNo
        {
            get { return CertificateNameOrNo; }
            set { CertificateNameOrNo = value; }
        }
        /// <summary>
        /// 主要项目及工作业绩
        /// </summary>
        [XmlElement("majorProjectsAndWork")]
        [JsonIgnore]
        public CData MajorProjectsAndWork { get; set; }
        /// <summary>
        /// 主要项目及工作业绩
        /// </summary>
        [XmlIgnore]
        [JsonProperty("majorProjectsAndWork")]
        public string JsonMajorProjectsAndWork
        {
            get { return MajorProjectsAndWork; }
            set { MajorProjectsAndWork = value; }
        }
        /// <summary>
        /// 是否主要人员
        /// </summary>
        /// <remarks>01-是，00-否</remarks>
        public CData IsPrincipal
        {
            get
            {
                // Derived on every read with no setter, so XmlSerializer does not write it. Any
                // work-experience entry gives "00"; a null or empty list gives "01".
                if (WorkExperienceList != null && WorkExperienceList.Count > 0)
                {
                    return "00";
                }
                return "01";
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("remarks")]
        [JsonIgnore]
        public CData Remarks { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlIgnore]
        [JsonProperty("remarks")]
        public string JsonRemarks
        {
            get { return Remarks; }
            set { Remarks = value; }
        }
        /// <summary>
        /// 人员类型
        /// </summary>
        /// <remarks>01 项目负责人 03 其他</remarks>
        [XmlElement("mtType")]
        [JsonProperty("mtType")]
        public string MtType { get; set; }
        /// <summary>
        /// 价格模板人员所属章节类型
        /// 
        /// 返回"" 归属于项目负责人章节下
        /// </summary>
        public string ChapTerType { get { return ""; } }
        #endregion

    }

    /// <summary>
    /// 从业资格证列表
    /// </summary>
    [Serializable]
    [XmlType("WorkExperienceCertificate")]
    public class WorkExperienceCertificate
    {
        /// <summary>
        /// 时间
        /// </summary>
        [XmlElement("time")]
        [JsonIgnore]
        public CData Time { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        [XmlIgnore]
        [JsonProperty("time")]
        public string JsonTime
        {
            // Same CData/string pairing as ProjectLeader: XML writes Time, JSON writes JsonTime,
            // and both hold one value.
            get { return Time; }
            set { Time = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlElement("projectName")]
        [JsonIgnore]
        public CData ProjectName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        [XmlIgnore]
        [JsonProperty("projectName")]
        public string JsonProjectName
        {
            get { return ProjectName; }
            set { ProjectName = value; }
        }
        /// <summary>
        /// 担任角色
        /// </summary>
        [XmlElement("jobTitle")]
        [JsonIgnore]
        public CData JobTitle { get; set; }
        /// <summary>
        /// 担任角色
        /// </summary>
        [XmlIgnore]
        [JsonProperty("jobTitle")]
        public string JsonJobTitle
        {
            get { return JobTitle; }
            set { JobTitle = value; }
        }
        /// <summary>
        /// 项目合同信息
        /// </summary>
        [XmlElement("contractInfo")]
        [JsonIgnore]
        public CData ContractInfo { get; set; }
        /// <summary>
        /// 项目合同信息
        /// </summary>
        [XmlIgnore]
        [JsonProperty("contractInfo")]
        public string JsonContractInfo
        {
            get { return ContractInfo; }
            set { ContractInfo = value; }
        }
        /// <summary>
        /// 排序用字段
        /// </summary>
        public int SortNo { get; set; }
    }

}
