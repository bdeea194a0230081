namespace WELRITEC.BidOpeningServiceV3
{
    /// <summary>
    /// One entry of the opening file list (getBidOpeningFileInfo's fileInfoList). Declared by no
    /// part; no caller reads an entry's fields, so it holds none.
    /// </summary>
    public class BidOpeningFileBaseInfo
    {
    }
}
