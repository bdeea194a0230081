/*
 * Loads the current tender's bidding-document packs one page at a time and routes clicks and
 * mouse-overs in the document tree list. A refresh fetches the page through the controller and
 * merges the server fields into this project's own pack objects. A pool thread then waits for the
 * fetch to signal and rebuilds the list on the UI thread. Clicks on a pack go through
 * PreWatchOrDownload, which uses the service-fee, price, pay-status and free-document settings to
 * choose between buying, opening the submitted order, and viewing or downloading. CellOver applies
 * cursor rules for the download and operation columns that match this click routing.
 */
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.ProjectService.Model;
using Comm.Controls;
using Comm.Library.Log;
using WELRITEC.Membership;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.ProjectDetailsPlugin;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.GlobalTimer;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using BLL = WELRITEC.BiddingDocumentChanged.BLL.Controller;
using WELRITEC.FormBase.Controls.Paging;

namespace WELRITEC.BiddingDocumentInfoV2
{
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// 单击一个文件，区分用户是需要查看下载还是购买
        /// </summary>
        /// <param name="packInfo"></param>
        void PreWatchOrDownload(PackInfo packInfo)
        {
            // When the flag is "00", every pack opens straight away and no payment status is
            // checked.
            if (_isShowBidToBuy == "00")
            {
                WatchOrDownloadFile(packInfo);
            }
            else
            {
                // The unpaid service-fee check comes first and returns early, so it outranks both
                // the free-price and the pay-status branches below.
                if (BiddingDocumentController.Instance.GetIsJudgeBidServiceFee())
                {
                    if (packInfo.IsSaleBidServicefee == "01" && !packInfo.IsPayBidServiceFee)
                    {
                        GotoBuy(packInfo);
                        return;
                    }
                }
                // Free packs go one of three ways. With contact-information mode "01", only a
                // FreeDocumentPricePayStatus of "01" opens the file, and empty, "00" or any other
                // value leads to buying. Otherwise, with freeDocumentHN "01", the PayStatus switch
                // decides. With neither setting, the file opens directly.
                if (BiddingDocumentPriceController.Instance.IsFree(packInfo.Price))
                {
                    if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (string.IsNullOrEmpty(packInfo.FreeDocumentPricePayStatus))
                        {
                            GotoBuy(packInfo);
                        }
                        //黑名单但是已经在购买清单里面了
                        else if (packInfo.FreeDocumentPricePayStatus == "00")
                        {
                            GotoBuy(packInfo);
                        }
                        else if (packInfo.FreeDocumentPricePayStatus == "01")
                        {
                            WatchOrDownloadFile(packInfo);
                        }
                        else
                        {
                            GotoBuy(packInfo);
                        }
                    }
                    else
                    {
                        if (BiddingDocumentController.Instance.freeDocumentHN == "01")
                        {
                            // A PayStatus outside "00" to "03" matches no case, so the click does
                            // nothing.
                            switch (packInfo.PayStatus)
                            {
                                case "00": // 黑名单供应商
                                    GotoBuy(packInfo);
                                    break;
                                case "01": // 未购买
                                    GotoBuy(packInfo);
                                    break;
                                case "02": // 已提交订单
                                    GotoOrder(packInfo);
                                    break;
                                case "03": // 已购买
                                    WatchOrDownloadFile(packInfo);
                                    break;
                            }
                        }
                        else
                        {
                            WatchOrDownloadFile(packInfo);
                        }
                    }
                }
                else
                {
                    // Priced packs are routed by PayStatus, and any unlisted value does nothing. A
                    // blacklisted pack in contact-information mode follows the same
                    // FreeDocumentPricePayStatus rule as free packs, so only "01" opens it.
                    switch (packInfo.PayStatus)
                    {
                        case "00": // 黑名单供应商
                            if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                            {
                                if (string.IsNullOrEmpty(packInfo.FreeDocumentPricePayStatus))
                                {
                                    GotoBuy(packInfo);
                                }
                                //黑名单但是已经在购买清单里面了
                                else if (packInfo.FreeDocumentPricePayStatus == "00")
                                {
                                    GotoBuy(packInfo);
                                }
                                else if (packInfo.FreeDocumentPricePayStatus == "01")
                                {
                                    WatchOrDownloadFile(packInfo);
                                }
                                else
                                {
                                    GotoBuy(packInfo);
                                }
                            }
                            else
                            {
                                GotoBuy(packInfo);
                            }
                            break;
                        case "01": // 未购买
                            GotoBuy(packInfo);
                            break;
                        case "02": // 已提交订单
                            GotoOrder(packInfo);
                            break;
                        case "03": // 已购买
                            WatchOrDownloadFile(packInfo);
                            break;
                    }
                }
            }
        }

        private void tlvDocument_CellOver(object sender, CellOverEventArgs e)
        {
            // Leaving the rows hides both floating labels, so no tip stays behind from the last
            // hovered cell.
            if (e.Item == null)
            {
                lblTip.Visible = false;
                lblToolTip.Visible = false;
                return;
            }
            PackInfo packInfo = e.Model as PackInfo;
            if (packInfo != null)
            {
                if (e.Column == olvPackName || e.Column == olvOper3 || e.Column == olvOper4 || e.Column == olvRefDowload || e.Column == olvColGetSimilarBulletin || e.Column == olvColGetSimilarPublic || e.Column == olvColSubscribeSimilarBulletin || e.Column == olvColGetJoinProject)
                {
                    if (e.Column == olvPackName)
                    {
                        if (packInfo.HasDocumentChanged)
                        {
                            // The change marker is placed 20 pixels to the right of the pointer.
                            // The full-title label below is placed 20 pixels under it, so the two
                            // labels do not overlap.
                            lblTip.Location = new Point(e.Location.X + 20, e.Location.Y);
                            lblTip.Refresh();
                            lblTip.BringToFront();
                            lblTip.Visible = true;
                        }
                        else
                        {
                            lblTip.Visible = false;
                        }

                        // The title is measured in the renderer's title font, the same font used
                        // to draw it. The full-text label appears only when the title is at least
                        // as wide as the pack-name column and so would be clipped.
                        Graphics gp = this.CreateGraphics();
                        SizeF sf = gp.MeasureString(e.SubItem.Text, descTaskRender.TitleFont);
                        gp.Dispose();
                       
                        if (sf.Width >= olvPackName.Width)
                        {
                            //目前这个代码可行，没有报toolTip的Handler,当离开表格范围时触发视图的重绘（位置改变，大小改变都可触发）
                            lblToolTip.Refresh();
                            string str = "";
                            // Line breaks are removed so the full title shows on one line of the
                            // label.
                            if (e.SubItem.Text.Contains("\r\n"))
                            {
                                str = e.SubItem.Text.Replace("\r\n", "");
                            }
                            else
                            {
                                str = e.SubItem.Text;
                            }

                            lblToolTip.Text = str;
                            lblToolTip.Location = new Point(e.Location.X, e.Location.Y + 20);
                            lblToolTip.BringToFront();
                            lblToolTip.Visible = true;
                        }
                        else
                        {
                            lblToolTip.Visible = false;
                        }
                    }
                    else
                    {
                        lblToolTip.Visible = false;
                        lblTip.Visible = false;
                    }
                    // For the download and operation columns, a return here resets the cursor
                    // to default, so lots that cannot be opened yet get no hand cursor. The rules
                    // match the click routing: unpaid priced lots and blacklisted lots without a
                    // "01" free-document status.
                    if (e.Column == olvRefDowload || e.Column == olvOper4)
                    {
                        // In contact-information mode, a blacklisted pack with a non-empty
                        // free-document status other than "01" is blocked first. After that, any
                        // pack with a positive PackPrice that is not PayStatus "03" is blocked.
                        // Example: PackPrice "50" with PayStatus "02" gets the default cursor.
                        // Convert.ToDecimal needs PackPrice to be numeric text whenever it is not
                        // empty.
                        if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                        {
                            if (packInfo.PayStatus == "00" && !string.IsNullOrEmpty(packInfo.FreeDocumentPricePayStatus) && packInfo.FreeDocumentPricePayStatus != "01")
                            {
                                tlvDocument.Cursor = Cursors.Default;
                                return;
                            }
                            else if (!string.IsNullOrEmpty(packInfo.PackPrice) && Convert.ToDecimal(packInfo.PackPrice) > 0 && packInfo.PayStatus != "03")
                            {
                                tlvDocument.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(packInfo.PackPrice) && Convert.ToDecimal(packInfo.PackPrice) > 0 && packInfo.PayStatus != "03")
                            {
                                tlvDocument.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                    // The hand cursor is assigned only when it is not already set.
                    if (tlvDocument.Cursor != Cursors.Hand)
                        tlvDocument.Cursor = Cursors.Hand;
                }
                else
                {
                    lblTip.Visible = false;
                    lblToolTip.Visible = false;

                    tlvDocument.Cursor = Cursors.Default;
                }
            }
            else
            {
                // A row whose model is not a PackInfo hides only the full-text label. The change
                // marker and the cursor are left as they were.
                lblToolTip.Visible = false;
            }
        }

        /// <summary>
        /// Clears the list, the download and pack caches and the current stage, and hides the two
        /// operation columns. It also marks the paging control as not initialised. Unlike
        /// InitParam, it does not reset the page number.
        /// </summary>
        private void ResetForm()
        {
            olvOper1.IsVisible = false;
            olvOper2.IsVisible = false;
            currentGetStage = "";
            tlvDocument.ClearObjects();
            downloadList = new Dictionary<string, PackInfo>();
            packInfosList = new List<PackInfo>();
            ctrlPaging.hasInit = false;
        }

        /// <summary>
        /// Clears the caches and the form's loaded flag, and resets the view to page 1.
        /// </summary>
        void InitParam()
        {
            downloadList = new Dictionary<string, PackInfo>();
            packInfosList = new List<PackInfo>();
            currentPage = 1;
            currentGetStage = "";
            hasInit = false;
        }

        /// <summary>
        /// 初始化分页
        /// </summary>
        void InitPage()
        {
            PageInfo pageInfo = new PageInfo();

            // The total is counted from the project's local pack list, not from the server's page
            // info. The page count rounds up: 45 packs with pageCount 20 give 45 % 20 = 5 > 0, so
            // 45 / 20 + 1 = 3 pages.
            pageInfo.Total = TenderProjectPacks.PackInfoList.Count + "";
            pageInfo.Pages = Convert.ToInt32(pageInfo.Total) % pageCount > 0 ? (Convert.ToInt32(pageInfo.Total) / pageCount + 1) + "" : (Convert.ToInt32(pageInfo.Total) / pageCount) + "";
            pageInfo.CurrentPage = "1";
            // The pager is shown only when the packs fill more than one page. Otherwise it is
            // hidden and the form stays on page 1.
            if (TenderProjectPacks.PackInfoList.Count > pageCount)
            {
                ctrlPaging.Visible = true;
                ctrlPaging.Init(pageInfo);
            }
            else
            {
                currentPage = 1;
                ctrlPaging.Visible = false;
            }

            tlvDocument.TreeColumnRenderer = treeRendererEx1;
        }

        /// <summary>
        /// Both page handlers store the page chosen in the pager and reload that page.
        /// </summary>
        void ShowNextList(int obj)
        {
            currentPage = obj;
            RefreshPacksData();
        }

        void ShowPrevList(int obj)
        {
            currentPage = obj;
            RefreshPacksData();
        }

        void RefreshPacksData()
        {
            // The signal is cleared before the load starts. This stops a signal left over from an
            // earlier load from waking OnDataReady's worker before the new page has been fetched.
            AutoResetEventGetData.Reset();
            CtrlLoading.NewInstance(this).ShowMsssage(OnGetData, "加载招标文件信息中...");
            // OnDataReady does not touch the data itself. It queues a worker that blocks until
            // OnGetData signals, so calling it right after starting the load is safe.
            OnDataReady();
        }

        void OnGetData()
        {
            try
            {
                // A new MessageInfo is created for each fetch. It is passed by ref through
                // GetBiddingDocumentPackList to the controller, which can fill in its description.
                messageInfo = new MessageInfo();
                // The stage argument is always "01" here. The page size and page number come from
                // pageCount and currentPage.
                packInfos = GetBiddingDocumentPackList("01", pageCount + "", currentPage + "");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件-获取文件信息失败", ex);
            }
            finally
            {
                // The finally block gives the error text a default when none was set, and it
                // always signals. A failed or throwing fetch therefore still wakes the waiting
                // worker, which then shows the no-data view.
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "获取招标文件信息失败!";
                }
                AutoResetEventGetData.Set();
            }
        }

        void OnDataReady()
        {
            ThreadPool.QueueUserWorkItem((x) =>
            {
                // The wait runs on a pool thread so the UI thread is not blocked. All control
                // changes are then marshalled back through ControlInvoke.
                AutoResetEventGetData.WaitOne();
                WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, delegate()
                {
                // A null result, which comes from an empty fetch or a caught exception, shows the
                // no-data view with the message collected during the fetch.
                if (packInfos==null||!(packInfos.Count>0))
                {
                    ShowFormNoData(messageInfo);
                }
                else
                {
                    bool hasInitDate;

                    // Two columns, olvColumn2 and olvRefDowload, are shown when at least one pack
                    // has an existing folder containing BiddingFileIndex.xml. Packs without such a
                    // folder do not hide them.
                    hasInitDate = packInfos.Find(xs =>
                    {
                        if (Directory.Exists(xs.BiddingDocumentPath))
                        {
                            if (File.Exists(Path.Combine(xs.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                return true;
                            else
                                return false;
                        }
                        else
                            return false;
                    }) != null ? true : false;
                    if (hasInitDate)
                    {
                        olvColumn2.IsVisible = true;
                        olvRefDowload.IsVisible = true;
                    }
                    else
                    {
                        olvColumn2.IsVisible = false;
                        olvRefDowload.IsVisible = false;
                    }

                    // The two operation columns are shown only while at least one pack on this
                    // page is still downloading.
                    hasShowOperColumn = packInfos.Find(xs => xs.IsFileDownloading) != null ? true : false;
                    if (hasShowOperColumn)
                    {
                        olvOper1.IsVisible = true;
                        olvOper2.IsVisible = true;
                    }
                    else
                    {
                        olvOper1.IsVisible = false;
                        olvOper2.IsVisible = false;
                    }
                    // In ObjectListView, changes to IsVisible take effect only after
                    // RebuildColumns, so the columns are rebuilt before the objects are set.
                    tlvDocument.RebuildColumns();
                    tlvDocument.SetObjects(packInfos);
                    tlvDocument.Refresh();
                    // hasInit becomes true only when a non-empty page was shown.
                    hasInit = true;
                }
                });
            });
        }

        /// <summary>
        /// 初始化招标文件列表
        /// </summary>
        /// <param name="getStage"></param>
        void Init(string getStage)
        {
            try
            {
                // The order matters: the columns are set up first, then InitPage sets currentPage
                // and the pager, and only then does RefreshPacksData fetch using those values.
                SetupColumn();

                InitPage();
                RefreshPacksData();
            }
            catch (Exception ex)
            {
                MessageInfo mi = new MessageInfo();
                mi.MessageDesc = "初始化失败,请重试" + Environment.NewLine + "（可退出项目再重新进入）";
                ShowFormNoData(mi);
                LogHelper.WriteLog("初始化招标文件失败", ex);
            }
        }

        /// <summary>
        /// 获取供应商标书列表
        /// </summary>
        /// <param name="getStage"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <returns></returns>
        List<PackInfo> GetBiddingDocumentPackList(string getStage, string pageSize, string pageNumber)
        {
            List<PackInfo> res = null;
            try
            {
                CtrlNetWarn.Clear(this);
                var pageInfo = new PageInfo();
                // The controller fills messageInfo by ref. The page info it returns is not read
                // here.
                packInfosList = BiddingDocumentController.Instance.GetBiddingDocumentPackList(TenderProjectPacks.TenderNoNumber, getStage, pageSize, pageNumber, ref pageInfo, ref messageInfo);
                if (packInfosList == null || packInfosList.Count <= 0)
                {
                    // An empty or missing server page returns null, not an empty list.
                    return res;
                }

                // Only the project's own packs whose StageId appears on the fetched page are kept.
                // FindAll returns those same instances, so the fields copied below also change the
                // entries in TenderProjectPacks.PackInfoList.
                res = TenderProjectPacks.PackInfoList.FindAll(x => packInfosList.Find(y => x.StageId == y.StageId) != null);
                for (int i = 0; i < res.Count; i++)
                {
                    var ti = res[i];
                    PackInfo pi = packInfosList.Find(y => y.StageId == ti.StageId);
                    if (pi != null)
                    {
                        ti.DocumentPriceMsg = pi.DocumentPriceMsg;

                        string valueValid = string.Empty;
                        // When DocumentHasChange is not "01", the path comes from
                        // BiddingDocumentController, and HasDocumentChanged keeps whatever value
                        // it already had. When it is "01", the download folder is tried first and
                        // the controller path is used only if that folder does not exist. The flag
                        // is then recomputed by comparing the server DocumentVersion against that
                        // folder.
                        if (pi.DocumentHasChange != "01")
                        {
                            valueValid = BiddingDocumentController.Instance.GetBiddingFilePath(pi);
                        }
                        else
                        {
                            valueValid = BiddingDocumentDownloadController.Instance.GetBiddingFilePath(TenderProjectPacks.TenderNoNumber, pi.StageId);
                            if (!Directory.Exists(valueValid))
                            {
                                valueValid = BiddingDocumentController.Instance.GetBiddingFilePath(pi);
                            }
                            ti.HasDocumentChanged = false;
                            if (BLL.BiddingDocumentChangedController.Instance.BiddingDocumentHasChanged(pi.DocumentVersion, valueValid))
                            {
                                ti.HasDocumentChanged = true;
                            }
                        }

                        ti.DocumentHasChange = pi.DocumentHasChange;
                        ti.DocumentPrice = pi.DocumentPrice;
                        ti.BiddingDocumentPath = valueValid;
                        ti.DownloadUrl = pi.DownloadUrl;
                        ti.ProcfileId = pi.ProcfileId;
                        // The title is passed through ReplaceFileForbidStr before it is stored, so
                        // it can safely be used as a file or folder name.
                        ti.Title = ForbidStrController.Instance.ReplaceFileForbidStr(pi.Title);
                        ti.TenderDocumentSaleMethod = pi.TenderDocumentSaleMethod;
                        ti.PayStatus = pi.PayStatus;
                        ti.PackPrice = pi.PackPrice;
                        ti.DocumentVersion = pi.DocumentVersion;
                        ti.IsOfflineProcess = pi.IsOfflineProcess;
                        ti.PlatformPayStatus = pi.PlatformPayStatus;
                        ti.IsCanForward = pi.IsCanForward;
                        ti.FreeDocumentPricePayStatus = pi.FreeDocumentPricePayStatus;
                        ti.BidPriceUnit = pi.BidPriceUnit;
                        ti.CurrencyCode = pi.CurrencyCode;
                        ti.CurrencyName = pi.CurrencyName;
                        ti.CheckedBlackSupplierStatus = pi.CheckedBlackSupplierStatus;
                        ti.BlackReason = pi.BlackReason;
                        ti.IsRejected = pi.IsRejected;
                        ti.IsSaleBidServicefee = pi.IsSaleBidServicefee;
                        ti.PayType = pi.PayType;
                        ti.TenderDocumentReceiveMethod = pi.TenderDocumentReceiveMethod;
                        ti.BidServicePrice = pi.BidServicePrice;
                        ti.HasPayBidServiceFee = pi.HasPayBidServiceFee;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件-获取招标文件信息失败", ex);
            }
            return res;
        }
    }
}
