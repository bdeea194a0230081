/*
 * Defines a struct holding two document-type strings and a four-value WorkState enumeration.
 */
namespace WELRITEC.BidFileDecrypt
{
    public struct DocTypeAndName
    {
        public string docType;
        public string docTypeName;
    }
    public enum WorkState
    {
        /// <summary>
        /// First member, so it is the value zero and any unset WorkState's default.
        /// </summary>
        UnDownLoad,
        DownLoading,
        UnZiping,
        Finish
    }
}
