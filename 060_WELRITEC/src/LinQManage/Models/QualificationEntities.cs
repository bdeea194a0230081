namespace LinQManage.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.Mapping;
    using System.Xml.Serialization;
    using DbLinq.Data.Linq;
    using Newtonsoft.Json;

    // Rows of the library's tables that LinqModelContext lists and no part declares, written from their callers
    // (162's project-leader dialog and stores, the models of this part): the columns they set and read.

    /// <summary>
    /// Qualification type: TypeCode keys the forms, tables and codes configured for it.
    /// </summary>
    [Table(Name = "main.t_eq_qualificationType")]
    public class TEqQualificationType
    {
        private EntitySet<TConfigEditForm> _tcOnFigEditForm = new EntitySet<TConfigEditForm>();
        private EntitySet<TConfigSelectForm> _tcOnFigSelectForm = new EntitySet<TConfigSelectForm>();
        private EntitySet<TConFigTable> _tcOnFigTable = new EntitySet<TConFigTable>();
        private EntitySet<TDiCEQcOde> _tdiCeqcOde = new EntitySet<TDiCEQcOde>();

        [Column(Name = "typeCode", DbType = "varchar(50)", IsPrimaryKey = true, CanBeNull = false), XmlElement("typeCode"), JsonProperty("typeCode")]
        public string TypeCode { get; set; }

        [Column(Name = "typeName", DbType = "varchar(100)"), XmlElement("typeName"), JsonProperty("typeName")]
        public string TypeName { get; set; }

        [XmlIgnore, JsonIgnore]
        public EntitySet<TConfigEditForm> TConFigEditForm { get { return _tcOnFigEditForm; } set { _tcOnFigEditForm.Assign(value); } }

        [XmlIgnore, JsonIgnore]
        public EntitySet<TConfigSelectForm> TConFigSelectForm { get { return _tcOnFigSelectForm; } set { _tcOnFigSelectForm.Assign(value); } }

        [XmlIgnore, JsonIgnore]
        public EntitySet<TConFigTable> TConFigTable { get { return _tcOnFigTable; } set { _tcOnFigTable.Assign(value); } }

        [XmlIgnore, JsonIgnore]
        public EntitySet<TDiCEQcOde> TDiCEQcOde { get { return _tdiCeqcOde; } set { _tdiCeqcOde.Assign(value); } }
    }

    /// <summary>
    /// One attached file (scanned picture or document) of a record: QualificationID is the record's ID,
    /// TypeCode its qualification type, ParentType the list it belongs to ("scanSingningList" the record's own
    /// scans, "certificateList" a certificate's). Upload "N" marks a file not yet sent to the cloud library.
    /// </summary>
    [Table(Name = "main.t_eq_attachment")]
    public class TEQAttachment
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "qualificationId", DbType = "INTEGER"), XmlElement("qualificationId"), JsonProperty("qualificationId")]
        public int QualificationID { get; set; }

        [Column(Name = "typeCode", DbType = "varchar(50)"), XmlElement("typeCode"), JsonProperty("typeCode")]
        public string TypeCode { get; set; }

        [Column(Name = "parentType", DbType = "varchar(50)"), XmlElement("parentType"), JsonProperty("parentType")]
        public string ParentType { get; set; }

        [Column(Name = "attachmentType", DbType = "varchar(50)"), XmlElement("attachmentType"), JsonProperty("attachmentType")]
        public string AttachmentType { get; set; }

        [Column(Name = "fileId", DbType = "varchar(100)"), XmlElement("fileId"), JsonProperty("fileId")]
        public string FileId { get; set; }

        [Column(Name = "fileName", DbType = "varchar(200)"), XmlElement("fileName"), JsonProperty("fileName")]
        public string FileName { get; set; }

        [Column(Name = "fullFilename", DbType = "varchar(200)"), XmlElement("fullFilename"), JsonProperty("fullFilename")]
        public string FullFileName { get; set; }

        [Column(Name = "fileFxtension", DbType = "varchar(20)"), XmlElement("fileFxtension"), JsonProperty("fileFxtension")]
        public string FileFxtension { get; set; }

        [Column(Name = "downloadUrl", DbType = "TEXT(300)"), XmlElement("downloadUrl"), JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }

        [Column(Name = "fileUpdateTime", DbType = "datetime"), XmlElement("fileUpdateTime"), JsonProperty("fileUpdateTime")]
        public DateTime? FileUpdateTime { get; set; }

        [Column(Name = "upload", DbType = "varchar(2)"), XmlElement("upload"), JsonProperty("upload")]
        public string Upload { get; set; } = "N";

        // Kept with the record in the library's XML files, not columns: the file's extension, where it lies, its
        // size and signature, and the text forms of the ID and the update time.
        // The library (162's FileHelper) writes a scan's extension under the column's name FileFxtension; read
        // under FileSuffix it is that value unless one of its own was set.
        [XmlElement("fileSuffix"), JsonProperty("fileSuffix")]
        public string FileSuffix { get { return string.IsNullOrEmpty(_fileSuffix) ? FileFxtension : _fileSuffix; } set { _fileSuffix = value; } }
        private string _fileSuffix;

        [XmlElement("filePath"), JsonProperty("filePath")]
        public string FilePath { get; set; }

        [XmlElement("fileTempPath"), JsonProperty("fileTempPath")]
        public string FileTempPath { get; set; }

        [XmlElement("fileUpdateTimeStr"), JsonProperty("fileUpdateTimeStr")]
        public string FileUpdateTimeStr { get; set; }

        [XmlElement("qualificationIdStr"), JsonProperty("qualificationIdStr")]
        public string QualificationIDStr { get; set; }

        [XmlElement("sign"), JsonProperty("sign")]
        public string Sign { get; set; }

        [XmlElement("size"), JsonProperty("size")]
        public string Size { get; set; }

        [XmlIgnore, JsonIgnore]
        public TEqQualificationType TEQQualificationType { get; set; }
    }

    /// <summary>
    /// A project leader's certificate: its scans are the attachments whose IDs ScanCertificateIDList names
    /// ("7,8"), loaded into ScanCertificate.
    /// </summary>
    [Table(Name = "main.t_eq_projectLeaderList")]
    public class TEqProjectLeaderList
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "projectLeaderId", DbType = "INTEGER"), XmlElement("projectLeaderId"), JsonProperty("projectLeaderId")]
        public int ProjectLeaderID { get; set; }

        [Column(Name = "certificateName", DbType = "varchar(100)"), XmlElement("certificateName"), JsonProperty("certificateName")]
        public string CertificateName { get; set; }

        [Column(Name = "certificateNo", DbType = "varchar(100)"), XmlElement("certificateNo"), JsonProperty("certificateNo")]
        public string CertificateNo { get; set; }

        [Column(Name = "certificateLevel", DbType = "varchar(50)"), XmlElement("certificateLevel"), JsonProperty("certificateLevel")]
        public string CertificateLevel { get; set; }

        [Column(Name = "scanCertificateIdList", DbType = "varchar(500)"), XmlElement("scanCertificateIdList"), JsonProperty("scanCertificateIdList")]
        public string ScanCertificateIDList { get; set; }

        [XmlElement("scanCertificate"), JsonProperty("scanCertificate")]
        public List<TEQAttachment> ScanCertificate { get; set; } = new List<TEQAttachment>();

        [XmlIgnore, JsonIgnore]
        public int SortNo { get; set; }

        [XmlIgnore, JsonIgnore]
        public WelritecEqProjectLeader GXTEQProjectLeader { get; set; }
    }

    /// <summary>
    /// One row of a main project leader's work experience; SortNo is the row's place in the dialog's grid.
    /// </summary>
    [Table(Name = "main.welritec_eq_workExperienceList")]
    public class WelritecEqWorkExperienceList
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "projectLeaderId", DbType = "INTEGER"), XmlElement("projectLeaderId"), JsonProperty("projectLeaderId")]
        public int ProjectLeaderID { get; set; }

        [Column(Name = "time", DbType = "varchar(50)"), XmlElement("time"), JsonProperty("time")]
        public string Time { get; set; }

        [Column(Name = "projectName", DbType = "varchar(200)"), XmlElement("projectName"), JsonProperty("projectName")]
        public string ProjectName { get; set; }

        [Column(Name = "jobTitle", DbType = "varchar(100)"), XmlElement("jobTitle"), JsonProperty("jobTitle")]
        public string JobTitle { get; set; }

        [Column(Name = "contractInfo", DbType = "varchar(200)"), XmlElement("contractInfo"), JsonProperty("contractInfo")]
        public string ContractInfo { get; set; }

        [Column(Name = "bearWork", DbType = "varchar(200)"), XmlElement("bearWork"), JsonProperty("bearWork")]
        public string BearWork { get; set; }

        [Column(Name = "capacity", DbType = "varchar(100)"), XmlElement("capacity"), JsonProperty("capacity")]
        public string Capacity { get; set; }

        [XmlIgnore, JsonIgnore]
        public WelritecEqProjectLeader GXTEQProjectLeader { get; set; }

        [XmlIgnore, JsonIgnore]
        public int SortNo { get; set; }
    }

    /// <summary>
    /// A project leader (or other key person) of the company, with the scans, work experience and certificates
    /// stored beside it (loaded by the dialog, not columns). The library's project-leader dialog over the database
    /// (FrmCloudDealProjectLeader) also keeps it in the category's XML as a record (IStructModel).
    /// </summary>
    [Table(Name = "main.welritec_eq_projectLeader")]
    public class WelritecEqProjectLeader : WELRITEC.QualificationModels.BidFileModel.IStructModel
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "leaderName", DbType = "varchar(50)"), XmlElement("leaderName"), JsonProperty("leaderName")]
        public string LeaderName { get; set; }

        [Column(Name = "age", DbType = "varchar(10)"), XmlElement("age"), JsonProperty("age")]
        public string Age { get; set; }

        [Column(Name = "idNumber", DbType = "varchar(30)"), XmlElement("idNumber"), JsonProperty("idNumber")]
        public string IDNumber { get; set; }

        [Column(Name = "companyName", DbType = "varchar(100)"), XmlElement("companyName"), JsonProperty("companyName")]
        public string CompanyName { get; set; }

        [Column(Name = "jobTitle", DbType = "varchar(100)"), XmlElement("jobTitle"), JsonProperty("jobTitle")]
        public string JobTitle { get; set; }

        [Column(Name = "professionalTitle", DbType = "varchar(100)"), XmlElement("professionalTitle"), JsonProperty("professionalTitle")]
        public string ProfessionalTitle { get; set; }

        [Column(Name = "education", DbType = "varchar(50)"), XmlElement("education"), JsonProperty("education")]
        public string Education { get; set; }

        [Column(Name = "workExperience", DbType = "INTEGER"), XmlElement("workExperience"), JsonProperty("workExperience")]
        public int WorkExperience { get; set; }

        [Column(Name = "currentMajorExperience", DbType = "INTEGER"), XmlElement("currentMajorExperience"), JsonProperty("currentMajorExperience")]
        public int CurrentMajorExperience { get; set; }

        [Column(Name = "graduateSchool", DbType = "varchar(100)"), XmlElement("graduateSchool"), JsonProperty("graduateSchool")]
        public string GraduateSchool { get; set; }

        [Column(Name = "graduateMajor", DbType = "varchar(100)"), XmlElement("graduateMajor"), JsonProperty("graduateMajor")]
        public string GraduateMajor { get; set; }

        [Column(Name = "isPrincipal", DbType = "varchar(2)"), XmlElement("isPrincipal"), JsonProperty("isPrincipal")]
        public string IsPrincipal { get; set; }

        [Column(Name = "remarks", DbType = "varchar(500)"), XmlElement("remarks"), JsonProperty("remarks")]
        public string Remarks { get; set; }

        [Column(Name = "mtType", DbType = "varchar(50)"), XmlElement("mtType"), JsonProperty("mtType")]
        public string MtType { get; set; }

        [Column(Name = "createDate", DbType = "datetime"), XmlElement("createDate"), JsonProperty("createDate")]
        public DateTime CreateDate { get; set; }

        [Column(Name = "updateDate", DbType = "datetime"), XmlElement("updateDate"), JsonProperty("updateDate")]
        public DateTime UpdateDate { get; set; }

        [XmlIgnore, JsonIgnore]
        public List<TEQAttachment> ScanCertificateList { get; set; } = new List<TEQAttachment>();

        [XmlIgnore, JsonIgnore]
        public List<WelritecEqWorkExperienceList> WorkExperienceList { get; set; } = new List<WelritecEqWorkExperienceList>();

        [XmlIgnore, JsonIgnore]
        public List<TEqProjectLeaderList> ProjectLeaderList { get; set; } = new List<TEqProjectLeaderList>();

        // The record's face, as 060's ProjectLeader shows it (the ID number, then the age, compare two leaders).

        /// <summary>
        /// The row's id as text (the XML record's key).
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public string Id { get { return ID.ToString(); } set { ID = string.IsNullOrEmpty(value) ? 0 : int.Parse(value); } }

        [XmlIgnore, JsonIgnore]
        public string FirstCompareStr { get { return IDNumber; } }

        [XmlIgnore, JsonIgnore]
        public string SecCompareStr { get { return Age; } }

        [XmlIgnore, JsonIgnore]
        public string XmlListName { get { return "ProjectLeaders"; } }

        [XmlIgnore, JsonIgnore]
        public string TitleName { get { return LeaderName; } }

        [XmlIgnore, JsonIgnore]
        public int SortNo { get; set; }

        [XmlIgnore, JsonIgnore]
        public bool IsSelect { get; set; }

        [XmlIgnore, JsonIgnore]
        public string DataVersion { get; set; }

        [XmlIgnore, JsonIgnore]
        public string UpdateTime { get; set; }

        public bool CompareIsExists(WELRITEC.QualificationModels.BidFileModel.IStructModel t1, WELRITEC.QualificationModels.BidFileModel.IStructModel t2)
        {
            return t1.FirstCompareStr == t2.FirstCompareStr && t1.SecCompareStr == t2.SecCompareStr;
        }

        public int CompareSortResult(WELRITEC.QualificationModels.BidFileModel.IStructModel t1, WELRITEC.QualificationModels.BidFileModel.IStructModel t2)
        {
            int result = string.Compare(t1.FirstCompareStr, t2.FirstCompareStr, StringComparison.Ordinal);
            return result == 0 ? string.Compare(t1.SecCompareStr, t2.SecCompareStr, StringComparison.Ordinal) : result;
        }

        public string GetRefrenceText(WELRITEC.QualificationModels.BidFileModel.IStructModel tModel)
        {
            return string.Format("{0}的{1}    \n", ((WelritecEqProjectLeader)tModel).CompanyName, tModel.TitleName);
        }

        public string GetDownloadRefrenceText(WELRITEC.QualificationModels.BidFileModel.IStructModel tModel)
        {
            return GetRefrenceText(tModel) + " 服务端附件可能丢失，请您核对后再试";
        }
    }

    /// <summary>
    /// Free text of a qualification type that has no form of its own, and the templates offered for it.
    /// </summary>
    [Table(Name = "main.t_otherInfo")]
    public class TOtherInfo
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "typeCode", DbType = "varchar(50)"), XmlElement("typeCode"), JsonProperty("typeCode")]
        public string TypeCode { get; set; }

        [Column(Name = "content", DbType = "TEXT"), XmlElement("content"), JsonProperty("content")]
        public string Content { get; set; }
    }

    [Table(Name = "main.t_otherInfoTemplate")]
    public class TOtherInfoTemplate
    {
        [Column(Name = "id", DbType = "INTEGER", IsPrimaryKey = true, IsDbGenerated = true, CanBeNull = false), XmlElement("id"), JsonProperty("id")]
        public int ID { get; set; }

        [Column(Name = "typeCode", DbType = "varchar(50)"), XmlElement("typeCode"), JsonProperty("typeCode")]
        public string TypeCode { get; set; }

        [Column(Name = "content", DbType = "TEXT"), XmlElement("content"), JsonProperty("content")]
        public string Content { get; set; }
    }
}
