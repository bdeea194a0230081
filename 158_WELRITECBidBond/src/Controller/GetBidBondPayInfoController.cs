/*
 * Builds a PaidCashDepositInfo for display. GetPayInfo fills it with eight attachment entries of
 * extension .pdf, the current local time as the audit time, a fixed audit reason and status "00".
 * The single instance is created lazily under a lock, together with a pay service taken from
 * BidBondPayServiceFactory.
 */
namespace WELRITEC.BidBond.Controller
{
    using Comm.Library.Log;
    using WELRITEC.BidBondPayService;
    using WELRITEC.BidBondPayService.Model;
    using System;
    using System.Collections.Generic;

    internal class GetBidBondPayInfoController
    {
        private static readonly object _obj = new object();

        private static GetBidBondPayInfoController instance = null;

        private readonly IBidBondPayService bidBondPayService;

        public static GetBidBondPayInfoController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new GetBidBondPayInfoController();
                        }
                    }
                }
                return instance;
            }
        }

        private GetBidBondPayInfoController()
        {
            this.bidBondPayService = BidBondPayServiceFactory.GetBidBondPayService();
        }

        internal PaidCashDepositInfo GetPayInfo(string id, ref string info)
        {
            PaidCashDepositInfo paid = null;
            paid = new PaidCashDepositInfo();
            paid.FileInfo = new List<AttachmentModels.AttachmentFile>();
            for (int i = 0; i < 8; i++)
            {
                AttachmentModels.AttachmentFile a = new AttachmentModels.AttachmentFile();
                a.Name = "fdjsiogjisdjgiosjdgjsio";
                a.Ext = ".pdf";
                paid.FileInfo.Add(a);
            }
            // The audit time uses the 24-hour format yyyy-MM-dd HH:mm:ss.
            paid.AuditTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            paid.AuditReason = "fsdklfjosidgjoisdjgiojsgj";
            paid.Status = "00";
            return paid;
        }
    }
}
