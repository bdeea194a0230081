/*
 * Row model for the construction project list in which three properties convert stored values on
 * read: AuditStatus and ConstructionProjectType return labels instead of codes, and CreateTime is
 * cut to minute precision. Their setters keep the raw values. Serializing an instance again
 * therefore emits the converted forms under the same JSON keys, not the original codes.
 */
namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 基建项目列表Model
    /// </summary>
	public class ConstructionProjectMain
	{
        /// <summary>
        /// id
        /// </summary>
	    [Newtonsoft.Json.JsonProperty("id")]
	    public string Id { get; set; }
        /// <summary>
        /// order
        /// </summary>
        [Newtonsoft.Json.JsonProperty("order")]
	    public string Order { get; set; }
        /// <summary>
        /// approvalNo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("approvalNo")]
	    public string ApprovalNo { get; set; }
        /// <summary>
        /// projectNo
        /// </summary>
        [Newtonsoft.Json.JsonProperty("projectNo")]
	    public string ProjectNo { get; set; }
        /// <summary>
        /// projectName
        /// </summary>
        [Newtonsoft.Json.JsonProperty("projectName")]
	    public string ProjectName { get; set; }
        /// <summary>
        /// effectiveTime
        /// </summary>
        [Newtonsoft.Json.JsonProperty("effectiveTime")]
	    public string EffectiveTime { get; set; }
        /// <summary>
        /// auditStatus
        /// </summary>
        public string _auditStatus;
        /// <summary>
        /// The getter yields a label, not the code. Because _auditStatus is a public field,
        /// Newtonsoft also writes it under its own name next to auditStatus.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("auditStatus")]
	    public string AuditStatus
        {
	        get 
	        { 
                // Null, empty and unlisted codes all read as 已保存. Only 00, 01 and 02 give other
                // labels; for example, 02 gives 审批驳回.
                switch (_auditStatus)
                {
                    case "":
                        return "已保存";
                    case "00":
                        return "待审批";
                    case "01":
                        return "审批通过";
                    case "02":
                        return "审批驳回";
                    default:
                        return "已保存";
                }
            }
	        set { _auditStatus = value; }
        }
        /// <summary>
        /// createUser
        /// </summary>
       [Newtonsoft.Json.JsonProperty("createUser")]
	    public string CreateUser { get; set; }
        /// <summary>
        /// createTime
        /// </summary>
        private string _createTime;
        [Newtonsoft.Json.JsonProperty("createTime")]
	    public string CreateTime 
        {
            get
            {
                // Values that are null or shorter than 16 characters pass through unchanged.
                // Longer ones keep their first 16 characters, so "yyyy-MM-dd HH:mm:ss" becomes
                // "yyyy-MM-dd HH:mm".
                if (_createTime == null || _createTime.Length < 16)
                    return _createTime;
                return _createTime.Substring(0,16);
            }
            set
            {
                _createTime = value;
            }
        
        }
        /// <summary>
        /// useStatus
        /// </summary>
        [Newtonsoft.Json.JsonProperty("useStatus")]
	    public string UseStatus { get; set; }
        /// <summary>
        /// particularYear
        /// </summary>
        [Newtonsoft.Json.JsonProperty("particularYear")]
	    public string ParticularYear { get; set; }
        /// <summary>
        /// constructionProjectType
        /// </summary>
        private string _constructionProjectType;
        [Newtonsoft.Json.JsonProperty("constructionProjectType")]
	    public string ConstructionProjectType
        {
	        get 
	        {
                // Only 00 maps to 基本建设项目. Every other value, null included, reads as 生产运维项目.
                if (_constructionProjectType == "00")
                    return "基本建设项目";
                else
                    return "生产运维项目"; 
            }
	        set {  _constructionProjectType = value; }
        }
	}
}
