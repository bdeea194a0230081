/*
 * Holds one qualification requirement of a tender pack, read from JSON by Newtonsoft.Json. Each
 * property binds to the camel-case key in its JsonProperty attribute, and every value stays a
 * string, timestamps and sort order included. Lists of these hang off QueryAllBulletinPackInfoVo.
 */
namespace WELRITEC.GeneralFileService.Model
{
    public class BidtBulletinTenderQualificationEntityVo
    {
        [Newtonsoft.Json.JsonProperty("createTime")]
        public string CreateTime { get; set; }


        [Newtonsoft.Json.JsonProperty("createUser")]
        public string CreateUser { get; set; }


        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }


        [Newtonsoft.Json.JsonProperty("packId")]
        public string PackId { get; set; }


        [Newtonsoft.Json.JsonProperty("qualificationRequirement")]
        public string QualificationRequirement { get; set; }


        [Newtonsoft.Json.JsonProperty("qualificationTemplateId")]
        public string QualificationTemplateId { get; set; }


        [Newtonsoft.Json.JsonProperty("qualificationType")]
        public string QualificationType { get; set; }


        /// <summary>
        /// The sort position is kept as text, so any ordering done on it compares characters: "10"
        /// sorts before "9" unless the value is parsed first.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sortNo")]
        public string SortNo { get; set; }


        [Newtonsoft.Json.JsonProperty("stageId")]
        public string StageId { get; set; }


        [Newtonsoft.Json.JsonProperty("tenderId")]
        public string TenderId { get; set; }


        [Newtonsoft.Json.JsonProperty("updateTime")]
        public string UpdateTime { get; set; }


        [Newtonsoft.Json.JsonProperty("updateUser")]
        public string UpdateUser { get; set; }

    }
}
