// Stand-in for the XdPdfSignature library of the Xd PDF signer (a library that can't be had
// here): the result codes and the signature interface that XdPdfSigner.MainWindow hands to
// PDF.ValleTia (300).
namespace XdPdfSignature
{
    /// <summary>操作结果</summary>
    public enum Error
    {
        ERR_NONE = 0,
        ERR_OPEN_FILE = 1,
        ERR_NO_USBKEY = 2
    }

    /// <summary>文档中的一个签名</summary>
    public interface ISignature
    {
        string Subject { get; }
    }
}
