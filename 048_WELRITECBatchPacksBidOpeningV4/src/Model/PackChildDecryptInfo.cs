using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.Model
{
    /// <summary>
    /// One checked decryption block of a CA batch: the pack's status controller and the volume
    /// (bid type) to decrypt. Declared by no part; written from CtrlDecryptContainer and
    /// DecryptBidFileController, which fill and read these two fields.
    /// </summary>
    public class PackChildDecryptInfo
    {
        public PackBidOpeningStatusController packBidOpeningStatusController;

        public PackChildStatus packChildStatus;
    }
}
