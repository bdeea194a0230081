// Stand-in for the SECURETOOLLib certificate tool (COM component created by the EvsaVel CA driver,
// 012, which only creates it). Nothing is called on it.
namespace SECURETOOLLib
{
    public interface ICCertificate
    {
    }

    public class CCertificateClass : ICCertificate
    {
    }
}
