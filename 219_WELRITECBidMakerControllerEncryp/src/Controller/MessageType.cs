/*
 * Defines numeric message codes; encryptFinish is explicitly 1 rather than the default 0.
 */
namespace WELRITEC.BidMakerController.EncryptAndExport.Controller
{
    public enum MessageType
    {
        encryptFinish = 1
    }
}
