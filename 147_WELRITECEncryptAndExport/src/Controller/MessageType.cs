/*
 * Message codes; encryptFinish, value 1, is the only member.
 */
namespace WELRITEC.EncryptAndExport.Controller
{
    public enum MessageType
    {
        encryptFinish = 1,
    }
}
