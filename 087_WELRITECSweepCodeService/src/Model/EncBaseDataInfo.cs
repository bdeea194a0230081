/*
 * Carries the signing and encryption fields that the token-taking GetEncSignInfo fills from the
 * server reply; any property the reply lacks stays null.
 */
namespace WELRITEC.SweepCodeService.Model
{
    public class EncBaseDataInfo
    {
        public string SignCertSn
        {
            get;
            set;
        }
        public string SignOriVal
        {
            get;
            set;
        }
        public string SignVal
        {
            get;
            set;
        }
        public string EncCertSn
        {
            get;
            set;
        }
        public string EncPubCert
        {
            get;
            set;
        }
        public string CaOrgType
        {
            get;
            set;
        }
    }
}
