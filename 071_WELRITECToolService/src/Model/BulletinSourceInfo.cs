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

        /// <summary>
        /// 公告来源ID
        /// </summary>
        [JsonProperty("bulletinSourceId")]
        public string BulletinSourceId { get; set; }

        /// <summary>
        /// 20×20 的来源Logo（列表图标）
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image BulletinSourceLogo20
        {
            get { return BulletinSourceLogo == null ? null : new System.Drawing.Bitmap(BulletinSourceLogo, 20, 20); }
        }

        /// <summary>
        /// 24×24 的来源Logo
        /// </summary>
        [JsonIgnore]
        public System.Drawing.Image BulletinSourceLogo24
        {
            get { return BulletinSourceLogo == null ? null : new System.Drawing.Bitmap(BulletinSourceLogo, 24, 24); }
        }
    }
}
