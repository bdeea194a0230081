/*
 * Holds one broadcast message: sender and accepter names, the requested action, and string and
 * object payloads, with no behaviour of its own.
 */
using System;

namespace WELRITEC.ProjectManagerV2Models
{
    public class BroadcastMsgForPM
    {
        public enum BroadcaseActionType
        {
            /// <summary>
            /// Members have no explicit values, so each one's number is its position from 0;
            /// inserting a member renumbers every member after it.
            /// </summary>
            RefreshCount, ShowMessage, CloseMessage, EnterBiddingRoom,SendMessage,SignupSuccess,UploadProductAndServiceSaleAgreement,IdentityContralRefreshStatus,
            ShowPackState, Auction, OpenBidKeyPassword, ViewBriedBid, Exception, ReturnBuyList,
            // 招采项目列表（192）：数量刷新、查看详情
            REFRESH_COUNT, VIEW_DETAIL,
            // 采购项目详情（265）：参与项目成功
            参与项目成功,
            // 招标文件详情（177）：答疑模块按标段（Extras）加载
            InitComWithTask
        }

        public string SenderName;
        public string AccepterName;
        public BroadcaseActionType Action;
        public string Data;
        public string Extras;
        public string Flags;
        public object ObjectData;
    }
}
