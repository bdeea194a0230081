/*
 * A singleton controller tied to the bidding document download controls. Its main job is to take a
 * finished or closed download control out of the shared Consts.DownloadList, using that control's
 * document DownloadUrl as the key. It also declares two parameterless events that other code can
 * subscribe to about download styling and showing the download view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.PDFAndSign;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.View.Controls;
using WELRITEC.TransferCenterContext;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingDocumentsService.Model;
using Comm.Library;


namespace WELRITEC.BidResponseV2.Controller.BiddingDocuments
{
    internal class DownloadBiddingDocumentController
    {
        /// <summary>
        /// Lock object for creating the single instance.
        /// </summary>
        private static readonly object _obj = new object();
        private static DownloadBiddingDocumentController instance = null;
        private WELRITEC.BiddingDocumentsService.Model.BiddingDocument biddingDocument = null;
        public delegate void SetDownloadBidFileStyleHandle();
        public delegate void ShowDownLoadBiddingFileHandle();

        private DownloadBiddingDocumentController()
        {
        }
        
        /// <summary>
        /// The sender must be a CtrlDownloadBiddingFile, and any other sender is ignored. The
        /// ContainsKey check makes removing an unknown URL a no-op. An exception, such as one from
        /// a null document or a null URL key, is logged rather than thrown.
        /// </summary>
        internal void RemoveDownFileList(object sender)
        {
            try
            {
                WELRITEC.ProjectManagerCommonInfo.View.Controls.CtrlDownloadBiddingFile c = sender as WELRITEC.ProjectManagerCommonInfo.View.Controls.CtrlDownloadBiddingFile;
                if (c != null)
                {
                    if (WELRITEC.BidResponseV2.Common.Consts.DownloadList.ContainsKey(c._biddingDocument.DownloadUrl))
                    {
                        WELRITEC.BidResponseV2.Common.Consts.DownloadList.Remove(c._biddingDocument.DownloadUrl);
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("投标响应-删除下载链表失败", ex);
            }
        }

        public static DownloadBiddingDocumentController Instance
        {
            get
            {
                // As with the other singletons, the null check is repeated inside the lock, so two
                // first accesses at once build only one instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new DownloadBiddingDocumentController();
                    }
                }

                return instance;
            }
        }

        public event SetDownloadBidFileStyleHandle SetDownloadBidFileStyle;
        public event ShowDownLoadBiddingFileHandle ShowDownLoadBiddingFile;
    }
}
