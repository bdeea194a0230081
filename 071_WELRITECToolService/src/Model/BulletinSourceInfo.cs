using Newtonsoft.Json;

namespace WELRITEC.ToolService.Model
{
    /// <summary>
    /// 公告来源
    /// </summary>
    public class BulletinSourceInfo
    {
        /// <summary>
        /// 公告来源Logo地址
        /// </summary>
        [JsonProperty("bulletinSourceLogoUrl")]
        public string BulletinSourceLogoUrl { get; set; }

        /// <summary>
        /// 公告来源Logo（由BulletinSourceLogoUrl下载）
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image BulletinSourceLogo { get; set; }
    }
}
