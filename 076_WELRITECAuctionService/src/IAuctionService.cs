/*
 * Contract for the auction calls. Each method signals failure with false or null, and lInfo
 * carries the server message or the transport error text when one is available.
 */
using WELRITEC.AuctionService.Model;
using System.Collections.Generic;

namespace WELRITEC.AuctionService
{
    public interface IAuctionService
    {
        /// <summary>
        /// This method and the two other list methods take accessToken before password, unlike the
        /// rest. Because all the arguments are positional strings, swapping them still compiles.
        /// </summary>
        List<AuctionTenderInfo> GetAuctionTenderInfoList(string username, string accessToken, string password, string startTime, string endTime, ref string lInfo);

        /// <summary>
        /// The three out strings are empty whenever the call fails or the server leaves them out.
        /// </summary>
        bool EnterAuctionRoom(string userName, string password, string accessToken, string tenderNo, string packId,
            out string bidPriceManCode, out string remindTimes, out string remindDelayTime, ref string lInfo);

        bool ExitAuctionRoom(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        Dictionary<string, string> GetNewPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        Dictionary<string, string> GetMyNewPriceInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        bool SubmitAuctionPrice(string userName, string password, string accessToken, string tenderNo, string packId, string price, ref string lInfo);

        /// <summary>
        /// Returns the bid records of one package, or null on failure.
        /// </summary>
        List<AuctionRecordInfo> GetAuctionRecordList(string username, string accessToken, string password, string tenderNo, string packId, ref string lInfo);

        Dictionary<string, string> GetAuctionStatus(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);

        /// <summary>
        /// lastTime is passed to the server as given, and null is sent as an empty value.
        /// </summary>
        List<AuctionSystemMessageInfo> GetAuctionSystemMessageList(string username, string accessToken, string password, string tenderNo, string packId, string lastTime, ref string lInfo);
        Dictionary<string, string> GetWinningBidInfo(string userName, string password, string accessToken, string tenderNo, string packId, ref string lInfo);
    }
}
