namespace CA.Interface.Model
{
    /// <summary>
    /// Each instance is stored as a list item's Tag in FrmSelCert.
    /// Entry returned by certificate listing; CertInfoObj carries the implementation's own
    /// certificate object.
    /// </summary>
    public class CertInfo
    {
        public string CertName { get; set; }

        public string CertPublisher { get; set; }

        public string CertID { get; set; }

        public string ValidDate { get; set; }

        public object CertInfoObj { get; set; }
    }
}
