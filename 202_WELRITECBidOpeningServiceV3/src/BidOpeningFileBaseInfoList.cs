/*
 * Carries the deadline for opening decryption, held as a string, together with the list of a
 * bidder's file entries returned by GetBidOpeningFileInfo.
 */
using System.Collections.Generic;

namespace WELRITEC.BidOpeningServiceV3
{
    public class BidOpeningFileBaseInfoList
    {
        /// <summary>
        /// 开启解密截止时间
        /// </summary>
        public string OpenFileDecryptTime { get; set; }

        public List<BidOpeningFileBaseInfo> OpenFileList { get; set; }

    }
}
