/*
 * Fetches and submits the current user's keyword, region and industry subscriptions through the
 * tool service, sending empty mail and phone values, logging any exception and returning null or
 * false instead of throwing.
 */
using System;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.Res;
using WELRITEC.ToolService;
using WELRITEC.ToolService.Model;

namespace WELRITEC.BiddingInfoV2
{
    public class FrmSubscribeControl
    {
        /// <summary>
        /// Obtained once per instance when the form control is created.
        /// </summary>
        private IToolService _bulletinServer = ToolServiceFactory.GetToolService();

        public FrmSubscribeControl()
        {
        }

        public SubscribeInfo GetSubscribeInfo(ref string lInfo)
        {
            try
            {
                string userName = Consts.UserId;
                string mail = "";
                string tel = "";
                // Anything the service writes to lInfo reaches the caller through the ref
                // parameter.
                return _bulletinServer.GetSubscribeInfo(userName, mail, tel,ref lInfo);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
            // Reached only after a logged exception, so callers must handle null.
            return null;
        }

        public bool SubmitSubscribeInfo(string keywords, string regions, string industrys, ref string linfo)
        {
            try
            {
                string userName = Consts.UserId;
                string mail = "";
                string tel = "";
                return _bulletinServer.SubmitSubscribeInfo(userName, mail, tel, keywords, regions, industrys, ref linfo);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
            // A thrown exception also yields false, so callers cannot tell it from a rejected
            // submission.
            return false;
        }
    }
}
