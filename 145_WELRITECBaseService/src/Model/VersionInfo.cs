/*
 * Holds the version record parsed from the versionInfo value of the update response: new version,
 * download URL, description and ReqSysVer, each as plain strings.
 */
namespace WELRITEC.BaseService.Model
{
    public class VersionInfo
    {
        private string _newVersion;
        private string _downUrl;
        private string _describe;
        private string _reqSysVer;

        public string NewVersion { get => _newVersion; set => _newVersion = value; }
        public string DownUrl { get => _downUrl; set => _downUrl = value; }
        public string Describe { get => _describe; set => _describe = value; }
        public string ReqSysVer { get => _reqSysVer; set => _reqSysVer = value; }
    }
}
