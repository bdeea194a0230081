namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 可收费标书及购买文件集合
    /// </summary>
   public class QueryAllChargingFileListVo
   {
        /// <summary>
        /// buyDocumentNumber
        /// </summary>
       [Newtonsoft.Json.JsonProperty("buyDocumentNumber")]
       public string BuyDocumentNumber { get; set; }
        /// <summary>
        /// department
        /// </summary>
       [Newtonsoft.Json.JsonProperty("department")]
       public string Department { get; set; }
        /// <summary>
        /// managerName
        /// </summary>
       [Newtonsoft.Json.JsonProperty("managerName")]
       public string ManagerName { get; set; }
        /// <summary>
        /// packId
        /// </summary>
       [Newtonsoft.Json.JsonProperty]
       public string PackId { get; set; }
        /// <summary>
        /// packName
        /// </summary>
       [Newtonsoft.Json.JsonProperty("packName")]
       public string PackName { get; set; }
        /// <summary>
        /// qualificationMethod
        /// </summary>
       [Newtonsoft.Json.JsonProperty("qualificationMethod")]
       public string QualificationMethod { get; set; }
        /// <summary>
        /// stageId
        /// </summary>
       [Newtonsoft.Json.JsonProperty("stageId")]
       public string StageId { get; set; }
        /// <summary>
        /// tenderId
        /// </summary>
       [Newtonsoft.Json.JsonProperty("tenderId")]
       public string TenderId { get; set; }
        /// <summary>
        /// tenderNo
        /// </summary>
       [Newtonsoft.Json.JsonProperty("tenderNo")]
       public string TenderNo { get; set; } 
   }
}
