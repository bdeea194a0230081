/*
 * Declares the four bidding-file operations. The lookups signal failure with a null result and the
 * requests with false, and every operation returns a message through its errorMessage out
 * parameter.
 */
using System.Collections.Generic;

namespace WELRITEC.BiddingService
{
    public interface IBiddingService
    {
        Dictionary<string, string> GetTenderProjectVarInfo(string userName, string accessToken,
            string password, string tenderNo, string packCodes, string stageType, string stageIds, string tenderNoNumber, out string errorMessage);
        Dictionary<string, string> GetProcfileBizBytimeStamptenderId(string userName, string accessToken,
            string password, string tenderNoNumber, string timeStamp, out string errorMessage);
        /// <summary>
        /// The out parameter biddingFileDownloadUrl comes before tenderNoNumber, so positional
        /// callers must keep that order.
        /// </summary>
        bool GetBiddingFileApply(string userName, string accessToken,
            string password, string tenderNo, string packCodes, string stageType,
            string stageIds, string accessType, out string biddingFileDownloadUrl, string tenderNoNumber, out string errorMessage);
        bool SubmitBiddingFileApply(string userName, string accessToken,
            string password, string tenderNo, string packCodes, string stageType,
            string stageIds, string mode, string tenderNoNumber, out string errorMessage);
    }
}
