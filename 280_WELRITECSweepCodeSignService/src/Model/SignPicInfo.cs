/*
 * Carries one URL string, which Newtonsoft.Json reads and writes under the lowercase JSON key
 * "url".
 */
namespace WELRITEC.SweepCodeSignService.Model
{
    public class SignPicInfo
    {
        /// <summary>
        /// Stays null until URL is assigned.
        /// </summary>
        private string url;
        /// <summary>
        /// URL
        /// </summary>
        [Newtonsoft.Json.JsonProperty("url")]
        public string URL
        {
            get { return this.url; }
            set { this.url = value; }
        }
    }
}
