/*
 * Sets up the bidding-document list inside a project-details plugin form. Init stores the tender
 * project packs in the shared Consts.TenderProjectPacks and hooks the shopping-cart callback.
 * SetupColumn attaches getters and renderers to the ObjectListView columns. Most getters read a
 * PackInfo row together with controller and config switches and return an operation key, a text or
 * an icon, and GetPayStatus picks the payment-status icon. EnterDetailForm swaps the list for the
 * detail control, whose back event reloads the list through the refresh label's click handler.
 */
using System.Windows.Forms;
using WELRITEC.FormBase;
using ObjectListViewEx;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.FormBase.Controller;
using System;
using System.IO;
using WELRITEC.Internationalized;
using WELRITEC.BiddingDocumentInfoV2.View;
using Comm.Library.Log;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.BaseLibrary;
using Comm.Library;
using WELRITEC.BiddingDocumentInfoV2.Properties;
using WELRITEC.BiddingDocumentInfoV2.View.Controls;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingDocumentsService.Model;
using Comm.Net.Base;
using WELRITEC.Attachment;
using WELRITEC.BaseModel;
using LogHelper = Comm.Library.Log.LogHelper;
using Consts = WELRITEC.BiddingDocumentInfoV2.Common.Consts;

namespace WELRITEC.BiddingDocumentInfoV2
{
    public partial class FrmMain : Form, WELRITEC.ProjectDetailsPlugin.IProjectDetails
    {

        public event WELRITEC.ProjectDetailsPlugin.ReceviceMessageHandle ReceviceMessage;

        public string PluginName
        {
            // The name 062, 122 and 177's own rows address it by, and its navigation entry's ("BiddingDocumentInfoV2" is 024's home-page list).
            get { return "BiddingDocumentInfo"; }
        }
        /// <summary>
        /// Takes the project packs from the host and keeps them in the shared
        /// Consts.TenderProjectPacks, which the pack-name column reads later. A null argument
        /// leaves the earlier value in place and shows a network-warning control with the message
        /// "initialization failed, could not get project basic information", passing Refresh as its
        /// retry action. Any exception is logged and swallowed, so the host never sees a failed
        /// Init.
        /// </summary>
        public void Init(WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            try
            {
                // Removing the handler before adding it keeps one subscription on the shared
                // ShoppingCartOrder even when Init runs more than once; without it each call would
                // add another handler.
                Consts.ShoppingCartOrder.CallbackMessage -= ShoppingCartOrder_CallbackMessage;
                Consts.ShoppingCartOrder.CallbackMessage += ShoppingCartOrder_CallbackMessage;
                // The detail control starts hidden so the list shows first; EnterDetailForm makes
                // it visible again.
                biddingDocumentDetail.Visible = false;
                // On platform type "02" the received-count label is hidden.
                if (BaseLibrary.Common.PlatFormInfo.PlatFormType == "02")
                {
                    lblHasReceive.Visible = false;
                }
                
                if (tenderProjectPacks != null)
                {
                    Consts.TenderProjectPacks = tenderProjectPacks;
                }
                else
                {
                    WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, new WELRITEC.CommonMessage.MessageInfo() { MessageDesc = "初始化失败，获取项目基本信息失败!" }, new Action(Refresh));
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件-初始化招标文件列表错误", ex);
            }
        }

        /// <summary>
        /// Fills in the list columns. Each FlagRendererEx is given operation keys, each with an
        /// icon and a label, and the column's AspectGetter returns one of those keys for each row.
        /// The getters run each time the list asks for a cell, so they read live values: the row's
        /// PackInfo, the BiddingDocumentController switches and SystemConfigManager settings.
        /// Renderers are set before their getters, but the getters only run once the list draws
        /// rows.
        /// </summary>
        private void SetupColumn()
        {
            // Renderer for the main operation column. The purchase-related keys are registered
            // only when purchase is not hidden by configuration.
            FlagRendererEx flagOper3Renderer = new FlagRendererEx();
            flagOper3Renderer.Add(Consts.OperTypes.WatchFile, Resources.look, Consts.WatchStr);
            flagOper3Renderer.Add(Consts.OperTypes.AddFileToCart, Resources.cart, Consts.AddToCartStr);

            // When purchase is shown, the buy key's label depends on the information-service-fee
            // setting, and that label also widens olvOper3 to 150.
            if (!BaseLibrary.SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
            {
                if (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())
                {
                    flagOper3Renderer.Add(Consts.OperTypes.GotoBuy, Resources.cart, Consts.InfoServiceStr);

                    this.olvOper3.Width = 150;
                }
                else
                {
                    flagOper3Renderer.Add(Consts.OperTypes.GotoBuy, Resources.cart, Consts.BuyStr);
                }
            }
            // UploadVoucher, WatchDetail and CancelDownload are registered whatever the
            // configuration. ContinuePay is added only when purchase is not hidden.
            flagOper3Renderer.Add(Consts.OperTypes.UploadVoucher, Resources.cart, Consts.UploadVoucher);
            if (!BaseLibrary.SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
            {
                flagOper3Renderer.Add(Consts.OperTypes.ContinuePay, Resources.cart, Consts.ContinuePayStr);
            }
            
            flagOper3Renderer.Add(Consts.OperTypes.WatchDetail, Resources.cart, Consts.WatchDetail);
            flagOper3Renderer.Add(Consts.OperTypes.CancelDownload, Resources.look, Consts.CancelDownloadStr);
            // Export column renderer. NullPic gives a key for rows that should show the empty
            // image.
            FlagRendererEx flagOper4Renderer = new FlagRendererEx();
            flagOper4Renderer.Add(Consts.OperTypes.Export, Resources.export, Consts.Export);
            flagOper4Renderer.Add(Consts.OperTypes.NullPic, Resources.nullPic, Consts.NullPic);
            // Same pairing for the reference-download column: RefExport or the empty image.
            FlagRendererEx flagOperref4Renderer = new FlagRendererEx();
            flagOperref4Renderer.Add(Consts.OperTypes.RefExport, Resources.yiJianDownload, Consts.RefExport);
            flagOperref4Renderer.Add(Consts.OperTypes.NullPic, Resources.nullPic, Consts.NullPic);
            // One renderer shared by the four subscription and lookup columns wired at the end of
            // this method. Each of those columns always returns a single key.
            FlagRendererEx flagOperSubSRenderer = new FlagRendererEx();
            flagOperSubSRenderer.Add(Consts.OperTypes.SubScribe, Resources.subcribe, Consts.SubScribeStr);
            flagOperSubSRenderer.Add(Consts.OperTypes.GetBulletinSubScribe, Resources.subcribeBulletin, Consts.GetBulletinSubScribe);
            flagOperSubSRenderer.Add(Consts.OperTypes.GetPublicSubScribe, Resources.subcribePublic, Consts.GetPublicSubScribe);
            flagOperSubSRenderer.Add(Consts.OperTypes.GetTender, Resources.subcribePublic, Consts.GetTender);

            // The platform-usage-fee column is made visible only when the controller setting
            // returns "01"; otherwise its visibility is left as the designer set it.
            if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetAppSettingIsRXLMPlatformUsageFee() == "01")
            {
                olvPlatformUsageFee.IsVisible = true;
                olvPlatformUsageFee.Width = 150;
                // Returns the localized label plus the pack's BidServicePrice plus the localized
                // unit, for example label + "20" + unit, but only for packs whose
                // IsSaleBidServicefee is "01". Other packs and non-PackInfo rows get an empty
                // string.
                olvPlatformUsageFee.AspectGetter = delegate(object x)
                {
                    PackInfo pack = x as PackInfo;
                    if (pack != null)
                    {
                        if (pack.IsSaleBidServicefee == "01")
                        {
                            return Consts.GetLangHelperInstance().GetValueByKey("pingtaifuwufei", "平台使用费：") + pack.BidServicePrice + Consts.GetLangHelperInstance().GetValueByKey("yuan", "元");
                        }
                    }
                    return "";
                };
            }

            olvOper4.Renderer = flagOper4Renderer;
            olvOper3.Renderer = flagOper3Renderer;
            // Picks the single operation shown for a pack. The checks run in order: a downloading
            // pack always gets CancelDownload; _isShowBidToBuy "00" gives WatchFile; when the
            // service fee is judged, a pack that sells it ("01") and has not paid it gets GotoBuy;
            // then the free-price branch; then the PayStatus switch for priced packs. A PayStatus
            // outside "00"–"03" matches no case and the getter returns null.
            olvOper3.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (!pack.IsFileDownloading)
                    {
                        if (_isShowBidToBuy == "00")
                        {
                            return Consts.OperTypes.WatchFile;
                        }
                        #region 判断平台使用费是否显示 2016-12-31
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetIsJudgeBidServiceFee())
                        {
                            if (pack.IsSaleBidServicefee == "01" && !pack.IsPayBidServiceFee)
                            {
                                return Consts.OperTypes.GotoBuy;
                            }
                        }      
                        #endregion
                        // Free packs follow one of three rules chosen by controller switches,
                        // checked in this order: the contact-information rule, the freeDocumentHN
                        // rule, and otherwise WatchFile straight away.
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentPriceController.Instance.IsFree(pack.Price))
                        {
                            if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                            {
                                // Contact-information rule. Example: PayStatus "00" with
                                // FreeDocumentPricePayStatus "01" gives WatchFile. The same pack
                                // with FreeDocumentPricePayStatus "00" and
                                // TenderDocumentReceiveMethod "01" gives UploadVoucher, and with
                                // any other receive method it gives GotoBuy.
                                if (pack.PayStatus == "00")
                                {
                                    if (!string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                                    {
                                        ////下载
                                        return Consts.OperTypes.WatchFile;
                                    }
                                    else
                                    {
                                        if (pack.TenderDocumentReceiveMethod == "01")
                                        {
                                            return Consts.OperTypes.UploadVoucher;
                                        }
                                        return Consts.OperTypes.GotoBuy;
                                    }
                                }
                                else if (pack.PayStatus == "03")
                                {
                                    return Consts.OperTypes.WatchFile;
                                }
                                else
                                {
                                    if (pack.TenderDocumentReceiveMethod == "01")
                                    {
                                        return Consts.OperTypes.UploadVoucher;
                                    }
                                    return Consts.OperTypes.GotoBuy;
                                }
                            }
                            else if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentHN == "01")
                            {
                                var status = pack.PayStatus;
                                // In this switch, "00" and "01" lead to the same choice, and "02"
                                // gives ContinuePay whatever the receive method. Any other status
                                // breaks out and reaches the priced-pack switch below, which has
                                // no case for it either, so the result is null.
                                switch (status)
                                {
                                    case "00":
                                        if (pack.TenderDocumentReceiveMethod == "01")
                                        {
                                            return Consts.OperTypes.UploadVoucher;
                                        }
                                        return Consts.OperTypes.GotoBuy;
                                    case "01":
                                        if (pack.TenderDocumentReceiveMethod == "01")
                                        {
                                            return Consts.OperTypes.UploadVoucher;
                                        }
                                        return Consts.OperTypes.GotoBuy;
                                    case "02": return Consts.OperTypes.ContinuePay;
                                    case "03": return Consts.OperTypes.WatchFile;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                return Consts.OperTypes.WatchFile;
                            }
                        }

                        // Priced packs, and free packs that fell through the freeDocumentHN
                        // switch. Here "02" gives WatchDetail when the receive method is "01", and
                        // ContinuePay otherwise.
                        var payStatus = pack.PayStatus;
                        switch (payStatus)
                        {
                            case "00":
                                // With the contact-information switch on, an empty
                                // FreeDocumentPricePayStatus goes straight to GotoBuy. Only "01"
                                // opens the file; any other value falls back to the receive-method
                                // choice.
                                if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                                {
                                    if (string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus))
                                        return Consts.OperTypes.GotoBuy;
                                        if (pack.FreeDocumentPricePayStatus == "01")
                                        {
                                                return Consts.OperTypes.WatchFile;
                                        }
                                        else
                                        {
                                            if (pack.TenderDocumentReceiveMethod == "01")
                                            {
                                                return Consts.OperTypes.UploadVoucher;
                                            }
                                                return Consts.OperTypes.GotoBuy;
                                        }
                                }
                                else
                                {
                                    if (pack.TenderDocumentReceiveMethod == "01")
                                    {
                                        return Consts.OperTypes.UploadVoucher;
                                    }
                                        return Consts.OperTypes.GotoBuy;
                                }

                            case "01":
                                if (pack.TenderDocumentReceiveMethod == "01")
                                {
                                    return Consts.OperTypes.UploadVoucher;
                                }
                                return Consts.OperTypes.GotoBuy;

                            case "02":
                                if (pack.TenderDocumentReceiveMethod == "01")
                                {
                                    return Consts.OperTypes.WatchDetail;
                                }
                                return Consts.OperTypes.ContinuePay;
                            case "03":
                                    return Consts.OperTypes.WatchFile;

                        }
                    }
                    else
                    {
                        // While a download runs, cancelling is the only operation offered,
                        // whatever the payment state.
                        return Consts.OperTypes.CancelDownload;
                    }
                }
                return null;
            };
            // Rows whose document has changed get the new-version icon; all other rows, including
            // non-PackInfo rows, get the book icon.
            olvPackName.ImageGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (pack.HasDocumentChanged)
                    {
                        return Resources.newVersion;
                    }
                }
                return Resources.book;
            };

            olvRefDowload.Renderer = flagOperref4Renderer;
            // Offers the reference export only when BiddingFileIndex.xml exists in the pack's
            // BiddingDocumentPath, checked on disk each time a cell is asked for. Which pack
            // states may offer it depends on the same switches as the operation column.
            // Path.Combine throws if BiddingDocumentPath is null. Every path that does not return
            // RefExport ends in NullPic.
            olvRefDowload.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (pack.PayStatus == "00")
                        {
                            if (!string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                            {
                                if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                {
                                    return Consts.OperTypes.RefExport;
                                }
                                else
                                {
                                    return Consts.OperTypes.NullPic;
                                }
                            }
                        }
                        else if (pack.PayStatus == "03")
                        {
                            if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                            {
                                return Consts.OperTypes.RefExport;
                            }
                        }
                        else
                        {
                            return Consts.OperTypes.NullPic;
                        }
                    }
                    else
                    {
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentHN == "01")
                        {
                            // Under freeDocumentHN only an empty PackPrice counts as free, not a
                            // zero value, so a PackPrice of "0" still needs PayStatus "03".
                            if (string.IsNullOrEmpty(pack.PackPrice) || pack.PayStatus == "03")
                            {
                                if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                {
                                    return Consts.OperTypes.RefExport;
                                }
                            }
                        }
                        else
                        {
                            // Convert.ToDecimal throws FormatException on a PackPrice that is not
                            // numeric, and the exception leaves the getter. "0" and "0.00" both
                            // count as free here.
                            if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                            {
                                if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                {
                                    return Consts.OperTypes.RefExport;
                                }
                            }
                        }

                    }
                }

                return Consts.OperTypes.NullPic;
                
            };

            // When the show-tender-name setting is "true" in any letter case, every row shows the
            // same text built from the shared tender number and name, which needs Init to have set
            // Consts.TenderProjectPacks. Otherwise each row shows its own pack, for example "
            // [01]Pack name" with two leading spaces.
            olvPackName.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (Consts.Instance.GetIsShowTenderName().ToLower() == "true")
                    {
                        return "  [" + Consts.TenderProjectPacks.TenderNo + "]" + Consts.TenderProjectPacks.TenderName;
                    }

                    return "  [" + pack.PackNo + "]" + pack.PackName;
                }
                else
                    return "";
            };

            // Shows "linked serial number:" followed by Hstseqnum when the pack has one, and an
            // empty cell otherwise.
            olvHstseqnum.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null && !string.IsNullOrEmpty(pack.Hstseqnum))
                {
                    return "已关联流水号：" + pack.Hstseqnum;
                }
                else
                    return "";
            };

            // Only _isShowBidToBuy "01" gets the payment-status icon getter. Any other value, "00"
            // included, narrows that column to 30 and removes the pack-name column's renderer.
            if (_isShowBidToBuy  == "01")

            {
                // GetPayStatus decides the icon on nearly every path. The only other result is the
                // free icon, shown for a free PackPrice when the contact-information switch is
                // off. A pack that sells a service fee with a non-free BidServiceFeePrice always
                // goes to GetPayStatus, before the price check.
                olvPayStatus.ImageGetter = delegate(object x)
                {
                    PackInfo pack = x as PackInfo;
                    if (pack != null)
                    {
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetIsJudgeBidServiceFee())
                        {
                            if (pack.IsSaleBidServicefee == "01" && !BiddingDocumentPriceController.Instance.IsFree(pack.BidServiceFeePrice))
                            {
                                return GetPayStatus(pack);
                            }
                        }
                        if (BiddingDocumentPriceController.Instance.IsFree(pack.PackPrice))
                        {
                            if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                            {
                                if (pack.PayStatus == "00")
                                {
                                    if (!string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                                    {
                                        return GetPayStatus(pack);
                                    }
                                    else
                                    {
                                        return GetPayStatus(pack);
                                    }
                                }
                                else if (pack.PayStatus == "03")
                                {
                                    return GetPayStatus(pack);
                                }
                                else
                                {
                                    return GetPayStatus(pack);
                                }
                            }
                            else
                            {
                                return Resources.free;
                            }
                        }

                        return GetPayStatus(pack);
                    }
                    else
                        return null;
                };
            }
            else
            {
                this.olvPayStatus.Width = 30;
                olvPackName.Renderer = null;
            }

            // Returns the progress percentage only while the pack is downloading. Otherwise it
            // returns null, which leaves the progress cell empty.
            olvOper1.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (pack.IsFileDownloading)
                    {
                        return pack.DownloadProgressPercentage;
                    }
                }
                return null;
            };

            // Returns the separator "|" under the same price and status conditions the export
            // checks use. Under the contact-information switch, PayStatus "00" with
            // FreeDocumentPricePayStatus "01" also qualifies, and a non-numeric PackPrice throws
            // in Convert.ToDecimal here as well.
            olvColumn1.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (pack.PayStatus == "00")
                        {
                            if (!string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                            {
                                return "|";
                            }
                        }
                        if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                        {
                            return "|";
                        }
                    }
                    else
                    {
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentHN == "01")
                        {
                            if (string.IsNullOrEmpty(pack.PackPrice) || pack.PayStatus == "03")
                            {
                                return "|";
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                            {
                                return "|";
                            }
                        }
                    }


                }

                return "";

            };

            // Every path ends in Export, including a non-PackInfo row, so the price and status
            // checks do not change the key returned.
            olvOper4.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (pack.PayStatus == "00")
                        {
                            if (!string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                            {
                                return Consts.OperTypes.Export;
                            }
                        }
                        if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                        {
                            return Consts.OperTypes.Export;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                        {
                            return Consts.OperTypes.Export;
                        }
                    }

                }

                return Consts.OperTypes.Export;
            };

            // Returns the "|" separator under the same conditions as the reference-export column,
            // including the BiddingFileIndex.xml check on disk. Otherwise it returns an empty
            // string.
            olvColumn2.AspectGetter = delegate(object x)
            {
                PackInfo pack = x as PackInfo;
                if (pack != null)
                {
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (pack.PayStatus == "00" && !string.IsNullOrEmpty(pack.FreeDocumentPricePayStatus) && pack.FreeDocumentPricePayStatus == "01")
                        {
                            if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                            {
                                return "|";
                            }
                        }
                        else if (pack.PayStatus == "03")
                        {
                            if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                            {
                                return "|";
                            }
                        }
                    }
                    else
                    {
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentHN == "01")
                        {
                            if (string.IsNullOrEmpty(pack.PackPrice) || pack.PayStatus == "03")
                            {
                                if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                {
                                    return "|";
                                }
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(pack.PackPrice) || Convert.ToDecimal(pack.PackPrice) == 0 || pack.PayStatus == "03")
                            {
                                if (File.Exists(Path.Combine(pack.BiddingDocumentPath, "BiddingFileIndex.xml")))
                                {
                                    return "|";
                                }
                            }
                        }
                    }
                }

                return "";
            };
            olvColGetSimilarBulletin.Renderer = flagOperSubSRenderer;
            olvColGetSimilarPublic.Renderer = flagOperSubSRenderer;
            olvColSubscribeSimilarBulletin.Renderer = flagOperSubSRenderer;
            olvColGetJoinProject.Renderer = flagOperSubSRenderer;
                        
            // These four getters ignore the row and return a fixed key, so every row shows the
            // same action in each column.
            olvColSubscribeSimilarBulletin.AspectGetter = delegate(object x)
            {
                return Consts.OperTypes.SubScribe;
            };
            olvColGetSimilarBulletin.AspectGetter = delegate(object x)
            {
                return Consts.OperTypes.GetBulletinSubScribe;
            };
            olvColGetSimilarPublic.AspectGetter = delegate(object x)
            {
                return Consts.OperTypes.GetPublicSubScribe;
            };
            olvColGetJoinProject.AspectGetter = delegate(object x)
            {
                return Consts.OperTypes.GetTender;
            };


        }

        /// <summary>
        /// Maps a pack's PayStatus to its status icon, reading the controller switches and the
        /// information-service-fee setting on each call. For "00": under the contact-information
        /// switch only FreeDocumentPricePayStatus "01" gives buyed. Otherwise, with the
        /// rejected-function switch "01", IsRejected "01" gives shbh. "01" and "02" give shz when
        /// PayType is "02" or the receive method is "01". "03" gives yjn or buyed. Any other status
        /// returns null.
        /// </summary>
        private static object GetPayStatus(PackInfo packInfo)
        {
            var payStatus = packInfo.PayStatus;
            switch (payStatus)
            {
                case "00":
                    // An empty FreeDocumentPricePayStatus and any value other than "01" both map
                    // to notBuy.
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        if (string.IsNullOrEmpty(packInfo.FreeDocumentPricePayStatus))
                        {
                            return Resources.notBuy;
                        }
                        else
                        {
                            if (packInfo.FreeDocumentPricePayStatus == "00")
                            {
                                return Resources.notBuy;
                            }
                            else if (packInfo.FreeDocumentPricePayStatus == "01")
                            {
                                return Resources.buyed;
                            }
                            else
                            {
                                return Resources.notBuy;
                            }
                        }
                    }
                    else
                    {
                        // With the rejected-function switch off, the information-service-fee
                        // setting alone chooses between wjn and notBuy.
                        if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetShowIsRejectedFunction() == "01")
                        {
                            if (packInfo.IsRejected == "01")
                            {
                                return Resources.shbh;
                            }
                            return Resources.notBuy;
                        }
                        else
                        {
                            if (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())
                            {
                                return Resources.wjn;
                            }
                            else
                            {
                                return Resources.notBuy;
                            }
                        } 
                    }

                case "01":
                case "02":
                    if (BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetShowIsRejectedFunction() == "01")
                    {
                        if (packInfo.PayType == "02" || packInfo.TenderDocumentReceiveMethod == "01")
                        {
                            return Resources.shz;
                        }
                        return Resources.notBuy;
                    }
                    else
                    {
                        if (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())
                        {
                            return Resources.wjn;
                        }
                        else
                        {
                            return Resources.notBuy;
                        }
                    }
                case "03":
                    if (BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingIsInformationServiceFee())
                    {
                        return Resources.yjn;
                    }
                    else
                    {
                        return Resources.buyed;
                    }

            }
            return null;
        }



        /// <summary>
        /// Shows the detail view for a document and pack. The changes run inside the form's
        /// ControlInvoke helper. DetailBack is removed before it is added, so opening details again
        /// does not stack handlers. The document field is set before Init(pk) is called, and then
        /// the control is parented to this form, brought to the front and made visible over the
        /// list.
        /// </summary>
        private void EnterDetailForm(BiddingDocument bd, PackInfo pk)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                biddingDocumentDetail.DetailBack -= DetailBack;
                biddingDocumentDetail.DetailBack += DetailBack;
                biddingDocumentDetail._biddingDocument = bd;
                biddingDocumentDetail.Init(pk);
                biddingDocumentDetail.Parent = this;
                biddingDocumentDetail.BringToFront();
                biddingDocumentDetail.Visible = true;
            });
        }
        //重新加载页面，仅当返回list界面时
        private void DetailBack()
        {
            // Calls the refresh label's click handler directly, so the list reloads exactly as if
            // the label had been clicked.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }
        /// <summary>
        /// Prefixes "no bidding document information!" to the message and shows it in a warning
        /// control with Refresh as the retry action. The prefix is written into the caller's
        /// MessageInfo, so passing the same object twice repeats it.
        /// </summary>
        private void ShowFormNoData(WELRITEC.CommonMessage.MessageInfo messageInfo)
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                messageInfo.MessageDesc = "没有招标文件信息！" + messageInfo.MessageDesc;
                WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, messageInfo, new Action(Refresh));
            });
        }

        /// <summary>
        /// Always reports false, so the host never sees this plugin as busy.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return false;
            }
        }

        public void RefreshData()
        {
         
        }

       
      
    }
}
