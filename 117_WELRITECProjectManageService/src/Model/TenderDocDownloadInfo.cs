/*
 * Records one download of a tender document: who downloaded it and when. DownloadTimeFormat
 * reformats the raw time for display. For missing or unparsable input it returns an empty string
 * instead of throwing.
 */
using Newtonsoft.Json;
using System;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderDocDownloadInfo
    {
        public int Order { get; set; }

        /// <summary>
        /// 下载人名称
        /// </summary>
        [JsonProperty("downloadOrgName")]
        public string DownloadOrgName { get; set; }

        /// <summary>
        /// 下载时间
        /// </summary>
        [JsonProperty("downloadTime")]
        public string DownloadTime { get; set; }

        public string DownloadTimeFormat
        {
            get
            {
                // An empty or null time returns an empty string, not the null that the list rows'
                // CreateTimeFormat getters return.
                if (string.IsNullOrEmpty(DownloadTime))
                {
                    return "";
                }
                else
                {
                    DateTime dateTime;
                    // TryParse uses the current culture. On failure the getter returns an empty
                    // string, whereas the Convert.ToDateTime getters in the list rows throw.
                    if (DateTime.TryParse(DownloadTime, out dateTime))
                    {
                        return dateTime.ToString("yyyy-MM-dd HH:mm");
                    }
                    else
                    {
                        return "";
                    }
                }
            }
        }
    }
}
