namespace WELRITEC.BatchPacksBidOpeningV4.Model
{
    /// <summary>
    /// A decryption group (CA key or one phone). Declared by no part; CtrlDecryptContainer keeps
    /// a list of them and reads no member (its groups are the CtrlDecryptGroupItem controls).
    /// </summary>
    public class PackDecryptGroupInfo
    {
    }
}
