/*
 * Hosts a three-tab workspace for the document text editor, the tender structure form and the bid
 * opening list. Every tab in either strip is wired to one of three click handlers; each one
 * records the chosen tab in currentTagType, restyles both strips through DisplaySetting, then
 * shows the matching child form through PanelSelectedIndexChanged. The structure and opening-list
 * forms are created on their first visit and kept in fields, while the text editor comes from the
 * FrmFrame passed to the constructor. lastTagType holds the last tab that switched without error;
 * a failed switch restores it. RefreshData replays the current tab, and EditPriceTable runs the
 * price-table dialog for the opening-list form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;

using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Comm.Controls.VCL;

namespace WELRITEC.BiddingFileMaker
{
    public partial class FrmBiddingFileFormatFrame : Form
    {
        /// <summary>
        /// Starts true and is set to false by RefreshData.
        /// </summary>
        public bool isFirstLoad = true;
        public FrmFrame _frmFrame;
        public NavigationUserControl _navigationControl;
        /// <summary>
        /// Created on the first visit to the structure tab and reused afterwards; it stays null
        /// until then, so SaveDataToXmlFile needs that visit first.
        /// </summary>
        public WELRITEC.TenderStructure.FrmTenderStruct _frmTenderStruct;

        /// <summary>
        /// Created on the first visit to the opening-list tab and reused afterwards; EditPriceTable
        /// is attached to it only after it exists.
        /// </summary>
        public WELRITEC.BidOpeningList.FrmBidPriceManager _frmBidPriceManager;

        /// <summary>
        /// The tab being shown. On a failed switch, the catch in PanelSelectedIndexChanged resets
        /// it to lastTagType through DisplaySetting.
        /// </summary>
        public BiddingFileFormatTagType currentTagType = BiddingFileFormatTagType.TenderStructText;
        /// <summary>
        /// Changes only after a switch finishes without error. It decides whether the editor gets
        /// BeforeLeave, and which tab to restore on failure. It starts on the text tab, like
        /// currentTagType.
        /// </summary>
        public BiddingFileFormatTagType lastTagType = BiddingFileFormatTagType.TenderStructText;
        /// <summary>
        /// Leaves _navigationControl null, so opening the text tab from a form built this way fails
        /// in PanelSelectedIndexChanged and the previous tab is restored.
        /// </summary>
        public FrmBiddingFileFormatFrame(FrmFrame frmFrame)
        {
            InitializeComponent();
            // The three 2-pixel bars above the lower-strip tabs take the skin colour here,
            // replacing the fixed blue set in InitializeComponent.
            panel2.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            panel3.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            panel5.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            // In prequalification mode the opening-list tab is hidden in both strips, together
            // with its separator in the upper strip.
            if (Consts.IsPrequalification())
            {
                lblOpeningList.Visible = false;
                pnlSpacing3.Visible = false;
                pnlOpeningList2.Visible = false;
            }
            // The structure tab in the upper strip shows only when the template property is the
            // text "true" in any letter case. A null property object, a null value or any other
            // text hides it and its separator.
            if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble.ToLower() == "true")
            {
                lblTenderStructure.Visible = true;
                pnlSpacing2.Visible = true;
            }
            else
            {
                lblTenderStructure.Visible = false;
                pnlSpacing2.Visible = false;
            }

            _frmFrame = frmFrame;

        }
        /// <summary>
        /// Does the same setup as the single-argument constructor and also keeps the navigation
        /// control. The text tab reads the chapter file path from that control.
        /// </summary>
        public FrmBiddingFileFormatFrame(FrmFrame frmFrame, NavigationUserControl navigationControl)
        {
            InitializeComponent();
            panel2.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            panel3.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            panel5.BackColor = WELRITEC.BaseLibrary.Colors.SKIN_BG;
            if (Consts.IsPrequalification())
            {
                lblOpeningList.Visible = false;
                pnlSpacing3.Visible = false;
                pnlOpeningList2.Visible = false;
            }
            if (FrmMainControl.Manager.TemplateProperty != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble != null && FrmMainControl.Manager.TemplateProperty.isBiddingDocStruVisble.ToLower() == "true")
            {
                lblTenderStructure.Visible = true;
                pnlSpacing2.Visible = true;
            }
            else
            {
                lblTenderStructure.Visible = false;
                pnlSpacing2.Visible = false;
            }

            _frmFrame = frmFrame;
            _navigationControl = navigationControl;
        }

        /// <summary>
        /// Reached from the structure tab in either strip and from RefreshData. Any exception is
        /// caught here and goes no further.
        /// </summary>
        public void btnBiddingFile_Click(object sender, EventArgs e)
        {
            try
            {
                currentTagType = BiddingFileFormatTagType.TenderStruct;
                DisplaySetting(currentTagType);
                PanelSelectedIndexChanged(currentTagType);
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
            }
        }

        /// <summary>
        /// 开标一览表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnBidOpeningList_Click(object sender, EventArgs e)
        {
            try
            {
                currentTagType = BiddingFileFormatTagType.BidOpeningList;
                DisplaySetting(currentTagType);
                PanelSelectedIndexChanged(currentTagType);
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
            }
        }

        /// <summary>
        /// Reached from the text tab's label, panel and bar in the lower strip, from the
        /// upper-strip label, and from RefreshData.
        /// </summary>
        private void lblTenderStructureText_Click(object sender, EventArgs e)
        {
            try
            {
                currentTagType = BiddingFileFormatTagType.TenderStructText;
                DisplaySetting(currentTagType);
                PanelSelectedIndexChanged(currentTagType);
            }
            catch (Exception ex)
            {
                string mes = ex.Message;
            }
        }

        /// <summary>
        /// Replays the click for whichever tab is current. This re-embeds that tab's form and
        /// reloads its data. Null sender and arguments are passed, since none of the handlers reads
        /// them.
        /// </summary>
        internal void RefreshData()
        {
            isFirstLoad = false;

            switch (currentTagType)
            {
                case BiddingFileFormatTagType.TenderStructText:
                    lblTenderStructureText_Click(null, null);
                    break;
                case BiddingFileFormatTagType.TenderStruct:
                    btnBiddingFile_Click(null, null);
                    break;
                case BiddingFileFormatTagType.BidOpeningList:
                    btnBidOpeningList_Click(null, null);
                    break;
            }
        }


        /// <summary>
        /// 制作一个标段（包）的报价表（开标一览表）：176 的编辑窗在编辑目录的 BidOpeningList 下生成报价表文件，
        /// 完成后记下报价表类型、保存报价表索引并刷新列表
        /// </summary>
        public void EditPriceTable(WELRITEC.BidPriceLibrary.Model.BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            // The path, token, flag and item list are copied into the WELRITEC.BidOpeningList
            // static settings before the dialog is built, so they hold the current values when it
            // starts.
            WELRITEC.BidOpeningList.Common.Consts.EditPath = Consts.EditPath;
            WELRITEC.BidOpeningList.Common.Consts.AccessToken = Consts.AccessToken;
            WELRITEC.BidOpeningList.Common.Consts.IsShowSingleAndMulBidOpening = Consts.IsShowSingleAndMulBidOpening;
            WELRITEC.BidOpeningList.Controls.FrmMainControl.Manager.DataItemList = FrmMainControl.Manager.DataItemList;
            // The using block disposes the dialog once ShowDialog returns.
            using (WELRITEC.BidOpeningList.FrmCreateOpeningList frm = new WELRITEC.BidOpeningList.FrmCreateOpeningList(bidPriceTableItemInfo))
            {
                // Each time an edit finishes, the pack's price file type is recorded and the
                // price-table index is saved at once, while the dialog stays open.
                frm.OpeningListEditFinishEvent += (packId, priceFileType) =>
                {
                    FrmMainControl.Manager.UpdatePackBidPriceTableTypeInfo(packId, priceFileType);
                    FrmMainControl.Manager.SaveBidPriceTableIndex();
                };
                frm.ShowDialog(this);
            }
            // The list is refreshed after the dialog has closed, so it reflects every save made
            // during the edit. When reached through EditPriceTableHandle, _frmBidPriceManager is
            // already set.
            _frmBidPriceManager.RefreshData(Consts.IsPack, FrmMainControl.Manager._bidPriceTableInfoList);
        }

        /// <summary>
        /// Works only after the structure tab has been opened at least once, because
        /// _frmTenderStruct is created there.
        /// </summary>
        public void SaveDataToXmlFile()
        {
            _frmTenderStruct.SaveTenderStruct();
        }

        /// <summary>
        /// 导航栏选中之后展示的样子
        /// </summary>
        /// <param name="tagType"></param>
        private void DisplaySetting(BiddingFileFormatTagType tagType)
        {
            // Setting the field here also lets the catch in PanelSelectedIndexChanged roll
            // currentTagType back by calling this method with lastTagType.
            currentTagType = tagType;

            // In the upper strip, the chosen label gets a white background, black text and a blue
            // icon, and the other two go transparent with white text and white icons. In the lower
            // strip, the chosen label takes the skin colour and shows its 2-pixel top bar, and the
            // others turn black with their bars hidden.
            switch (tagType)
            {
                case BiddingFileFormatTagType.TenderStructText:

                    lblTenderStructureText.BackColor = Color.White;
                    lblTenderStructureText.ForeColor = Color.Black;
                    lblTenderStructureText.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoBlue;
                    lblTenderStructure.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;
                    lblTenderStructure.BackColor = Color.Transparent;
                    lblTenderStructure.ForeColor = Color.White;
                    lblOpeningList.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.finishWhite;
                    lblOpeningList.BackColor = Color.Transparent;
                    lblOpeningList.ForeColor = Color.White;

                    // Each case recolours and shows or hides all three lower-strip tabs, so the
                    // strip is correct whatever tab was chosen before.
                    lblTenderStructureText2.ForeColor = BaseLibrary.Colors.SKIN_BG;
                    panel3.Visible = true;
                    // pnlSplit is not docked, so it is moved to the bottom edge of the chosen tab.
                    // It is a white line one pixel high, covering the strip left by panelEx7's
                    // one-pixel bottom padding. For example, the structure tab at X=184, 184 wide
                    // and 39 high, puts it at (184, 39) with size 184×1.
                    pnlSplit.Size = new Size(pnlTenderStructureText2.Width, 1);
                    pnlSplit.Location = new Point(pnlTenderStructureText2.Location.X, pnlTenderStructureText2.Bottom);

                    panel5.Visible = false;
                    panel2.Visible = false;

                    lblTenderStructure2.ForeColor = Color.Black;
                    lblOpeningList2.ForeColor = Color.Black;

                    break;
                case BiddingFileFormatTagType.TenderStruct:
                    lblTenderStructureText.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoWhite;
                    lblTenderStructureText.BackColor = Color.Transparent;
                    lblTenderStructureText.ForeColor = Color.White;

                    lblTenderStructure.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editBlue;
                    lblTenderStructure.BackColor = Color.White;
                    lblTenderStructure.ForeColor = Color.Black;
                    lblOpeningList.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.finishWhite;
                    lblOpeningList.BackColor = Color.Transparent;
                    lblOpeningList.ForeColor = Color.White;

                    lblTenderStructure2.ForeColor = BaseLibrary.Colors.SKIN_BG;
                    panel5.Visible = true;
                    pnlSplit.Size = new Size(pnlTenderStructure2.Width, 1);
                    pnlSplit.Location = new Point(pnlTenderStructure2.Location.X, pnlTenderStructure2.Bottom);
                    panel3.Visible = false;
                    panel2.Visible = false;

                    lblTenderStructureText2.ForeColor = Color.Black;
                    lblOpeningList2.ForeColor = Color.Black;
                    break;

                case BiddingFileFormatTagType.BidOpeningList:

                    lblTenderStructureText.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoWhite;
                    lblTenderStructureText.BackColor = Color.Transparent;
                    lblTenderStructureText.ForeColor = Color.White;

                    lblTenderStructure.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;
                    lblTenderStructure.BackColor = Color.Transparent;
                    lblTenderStructure.ForeColor = Color.White;
                    lblOpeningList.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.finishBlue;
                    lblOpeningList.BackColor = Color.White;
                    lblOpeningList.ForeColor = Color.Black;

                    lblOpeningList2.ForeColor = BaseLibrary.Colors.SKIN_BG;
                    panel2.Visible = true;
                    pnlSplit.Size = new Size(pnlOpeningList2.Width, 1);
                    pnlSplit.Location = new Point(pnlOpeningList2.Location.X, pnlOpeningList2.Bottom);

                    panel5.Visible = false;
                    panel3.Visible = false;

                    lblTenderStructure2.ForeColor = Color.Black;
                    lblTenderStructureText2.ForeColor = Color.Black;

                    break;
            }

            // Repaints the upper strip so the new label colours and icons appear at once.
            pnlExEvaluationMethods.Refresh();

        }

        private void FrmBiddingFileFormatFrame_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keys.Back | Keys.LButton is 8 | 1 = 9, the value of Keys.Tab, so the case matches
        /// Ctrl+Tab exactly. Returning true marks it handled, and the base class never processes
        /// it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
                {
                    case (Keys.Control | Keys.Back | Keys.LButton): 
                    return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Embeds the form for the chosen tab into one of two host panels. The text editor and the
        /// structure form share pnlBiddingFile, and the price manager uses pnlBidOpeningList;
        /// BringToFront decides which host is on top. lastTagType advances only if every step
        /// succeeds.
        /// </summary>
        private void PanelSelectedIndexChanged(BiddingFileFormatTagType currentType)
        {
            try
            {
                switch (currentType)
                {
                    case BiddingFileFormatTagType.TenderStructText:
                        pnlBiddingFile.BringToFront();
                        // The editor belongs to FrmFrame and is reused across visits; only its
                        // menu and current file change here.
                        _frmFrame.FrmEditInstance.SetEditFrmTopMenu(Color.White, TemplateFileSourceEnum.MaterialsLib, false);

                        // The chapter file path comes from the navigation control, so this case
                        // needs the two-argument constructor.
                        string aimPath = _navigationControl.ChapterInfo.FilePath;

                        string mainFilePath = System.IO.Path.Combine(Consts.EditPath, aimPath);

                        // A missing chapter file is created empty, so the editor always gets a
                        // file path that exists.
                        if (System.IO.File.Exists(mainFilePath))
                        {
                            _frmFrame.FrmEditInstance.currentFileFullName = mainFilePath;
                        }
                        else
                        {
                            // File.Create leaves the stream open, so it is closed at once;
                            // otherwise the handle would still hold the empty file when the editor
                            // opens it. A missing folder throws here, and the outer catch shows
                            // its message.
                            var stream = System.IO.File.Create(mainFilePath);
                            stream.Close();
                            _frmFrame.FrmEditInstance.currentFileFullName = mainFilePath;
                        }

                        // Embedding comes after currentFileFullName is set, and RefreshData below
                        // then loads that file.
                        FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlBiddingFile);
                        // Checked again after embedding. If the file is still absent, only a
                        // message is shown, and the tab still counts as switched.
                        if (!System.IO.File.Exists(_frmFrame.FrmEditInstance.currentFileFullName))
                        {
                            FrmMessage.Show(string.Format("该招标文件范本，{0}文件不存在",_frmFrame.FrmEditInstance.currentFileFullName));
                        }
                        else
                        {
                            // The path is removed from noUpdateDateItem before RefreshData runs,
                            // so the list no longer holds it during the reload.
                            if (FrmMainControl.Manager.noUpdateDateItem.Contains(_frmFrame.FrmEditInstance.currentFileFullName))
                            {
                                FrmMainControl.Manager.noUpdateDateItem.Remove(_frmFrame.FrmEditInstance.currentFileFullName);
                            }
                            _frmFrame.FrmEditInstance.RefreshData("TenderStructDocument");
                        }
                        break;
                    case BiddingFileFormatTagType.TenderStruct:
                        // BeforeLeave is only called when the tab being left is the text tab,
                        // which is the one that embedded the editor. A failure there goes to the
                        // outer catch, which shows it and keeps the tab being left.
                        if (lastTagType == BiddingFileFormatTagType.TenderStructText)
                        {
                            if (_frmFrame.FrmEditInstance != null)
                            {
                                _frmFrame.FrmEditInstance.BeforeLeave();
                            }
                        }
                        pnlBiddingFile.BringToFront();

                        // Built once, with isHuBei true only when StageType is "00". Later visits
                        // only re-embed the same instance.
                        if (_frmTenderStruct == null)
                        {
                            bool isHuBei = (Consts.StageType == "00") ? true : false;
                            _frmTenderStruct = new WELRITEC.TenderStructure.FrmTenderStruct(Consts.EditPath, isHuBei, "", FrmMainControl.Manager.TemplateProperty.professionalCode,Consts.AccessToken,Consts.IsSingleFileImportVisisble);
                        }
                        FrmMainControl.Manager.EmbedControl(_frmTenderStruct, pnlBiddingFile);
                        break;

                    case BiddingFileFormatTagType.BidOpeningList:
                        if (lastTagType == BiddingFileFormatTagType.TenderStructText)
                        {
                            if (_frmFrame.FrmEditInstance != null)
                            {
                                _frmFrame.FrmEditInstance.BeforeLeave();
                            }
                        }
                        pnlBidOpeningList.BringToFront();
                        if (_frmBidPriceManager == null)
                        {
                            // The show-single-and-multiple setting is read from the config once,
                            // just before the first creation, and kept in Consts. EditPriceTable
                            // later copies it to the opening-list library.
                            Consts.IsShowSingleAndMulBidOpening = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
                            // The project type is passed as a two-digit number string; for
                            // example, a value of 3 becomes "03".
                            _frmBidPriceManager = new WELRITEC.BidOpeningList.FrmBidPriceManager(Consts.EditPath, Consts.IsShowSingleAndMulBidOpening, FrmMainControl.Manager.DataItemList, FrmMainControl.Manager._bidPriceTableInfoList, ((int)Consts.TenderProjectType).ToString("00"), Consts.AccessToken,Consts.IsSingleFileImportVisisble);
                        }
                        // IsPack is re-applied on every visit, because the form outlives the tab
                        // switches.
                        _frmBidPriceManager.IsPack = Consts.IsPack;
                        // Removing the handler before adding it keeps exactly one EditPriceTable
                        // subscription, however often this tab is opened.
                        _frmBidPriceManager.EditPriceTableHandle -= EditPriceTable;
                        _frmBidPriceManager.EditPriceTableHandle += EditPriceTable;
                        FrmMainControl.Manager.EmbedControl(_frmBidPriceManager, pnlBidOpeningList);

                        Comm.Library.LogHelper.WriteLog(string.Format("当前是否分包{0},{1}", Consts.IsPack, FrmMainControl.Manager._bidPriceTableInfoList.ItemList.Count));
                        // The list is reloaded from the shared table info on every visit, not only
                        // at creation.
                        _frmBidPriceManager.RefreshData(Consts.IsPack, FrmMainControl.Manager._bidPriceTableInfoList);
                        _frmBidPriceManager.Show();

                        break;
                }


                // Reached only when the chosen case finishes without throwing.
                lastTagType = currentTagType;

            }
            catch (Exception exp)
            {
                // DisplaySetting(lastTagType) restores the previous tab's styling and resets
                // currentTagType before the error message is shown.
                string message = exp.Message;
                DisplaySetting(lastTagType);
                FrmMessage.Show(message);
            }
        }
    }
}
