namespace WELRITEC.VideoConference.Model
{
    /// <summary>
    /// Holds the folder paths for downloaded files and written sealed material.
    /// </summary>
    public class ConfigurationOfPath
    {
        /// <summary>
        /// 下载文件的存放路径
        /// </summary>
        public string DownLoadPath { get; set; }
        /// <summary>
        /// 写入的密封资料的存放路径
        /// </summary>
        public string HSTFilePath { get; set; }
    }
}
