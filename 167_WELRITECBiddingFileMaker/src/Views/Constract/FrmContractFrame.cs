/*
 * Shows one shared editor form, kept on the FrmFrame as FrmEditInstance, under three
 * contract-clause tabs, and switches which chapter file it edits. Each tab handler first calls
 * BeforeLeave on the editor when coming from another tab. It then records the new tab, restyles
 * both header rows through DisplaySetting, and resolves the file path from the navigation
 * control's ChapterInfo. Finally it embeds the editor in pnlExContent and calls its RefreshData.
 * RefreshData on this form replays the current tab after the navigation control changes.
 * DisplaySetting sets currentTagType and the handlers set lastTagType; comparing the two decides
 * whether BeforeLeave runs.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Views.Shared;
using WELRITEC.TenderStructure.Model;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BiddingFileMaker.Views.Constract
{
    public partial class FrmContractFrame : Form
    {
        /// <summary>
        /// Holds FrmEditInstance, so the same editor instance is reused and re-embedded for every
        /// tab rather than one per tab.
        /// </summary>
        public FrmFrame _frmFrame = null;
        /// <summary>
        /// Supplies ChapterInfo for every file path. The first constructor leaves it null, so
        /// RefreshData must set it before any tab handler runs, because each handler reads it.
        /// </summary>
        public NavigationUserControl _navigationControl;
        /// <summary>
        /// Starts true and is cleared the first time RefreshData runs.
        /// </summary>
        public bool isFirstLoad = true;

        /// <summary>
        /// Only DisplaySetting changes this. RefreshData uses it to choose which handler to replay.
        /// </summary>
        public ConstractTagType currentTagType = ConstractTagType.General;

        //记住上次设置状态
        public ConstractTagType lastTagType = ConstractTagType.General;

        /// <summary>
        /// Builds the form without a navigation control; _navigationControl stays null until
        /// RefreshData supplies one.
        /// </summary>
        public FrmContractFrame(FrmFrame frmFrame)
        {
            InitializeComponent();
            this._frmFrame = frmFrame;

            // Replaces the designer's fixed blue on the three 2-pixel indicator strips with the
            // skin colour, so the selected-tab marker follows the skin.
            this.panel2.BackColor = Colors.SKIN_BG;
            this.panel3.BackColor = Colors.SKIN_BG;
            this.panel5.BackColor = Colors.SKIN_BG;
        }

        /// <summary>
        /// Same as the other constructor, but also stores the navigation control so a tab can be
        /// clicked straight away.
        /// </summary>
        public FrmContractFrame(FrmFrame frmFrame, NavigationUserControl navigationControl)
        {
            InitializeComponent();
            this._frmFrame = frmFrame;
            this._navigationControl = navigationControl;
            this.panel2.BackColor = Colors.SKIN_BG;
            this.panel3.BackColor = Colors.SKIN_BG;
            this.panel5.BackColor = Colors.SKIN_BG;
        }

        /// <summary>
        /// Loads the general-clause tab. Its path is ChapterInfo.FilePath itself rather than a
        /// sub-item's path, and it shows no loading overlay.
        /// </summary>
        public void btnGeneralConstract_Click(object sender, EventArgs e)
        {
            try
            {
                // BeforeLeave runs only when coming from another tab, so clicking the tab already
                // shown reloads its file without calling it first. An exception from BeforeLeave
                // is shown to the user and the switch is abandoned, leaving the previous tab open.
                if (lastTagType != ConstractTagType.General)
                {
                    if (_frmFrame.FrmEditInstance != null)
                    {
                        _frmFrame.FrmEditInstance.BeforeLeave();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Set before loading, so a second click on this tab skips BeforeLeave.
            lastTagType = ConstractTagType.General;

            DisplaySetting(ConstractTagType.General);

            // Only this handler creates the editor. The Special and Additional handlers expect
            // FrmEditInstance to exist already.
            if (_frmFrame.FrmEditInstance == null)
            {
                _frmFrame.FrmEditInstance = new FrmEdit();
            }
            _frmFrame.FrmEditInstance.SetEditFrmTopMenu(Color.White, TemplateFileSourceEnum.LocalFile, false);

            //获取本地文件
            _frmFrame.FrmEditInstance.currentFileFullName = Path.Combine(Consts.EditPath, this._navigationControl.ChapterInfo.FilePath);

            // Embeds the shared editor into the content panel before RefreshData is called with
            // the chapter name.
            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlExContent);

            _frmFrame.FrmEditInstance.RefreshData(_navigationControl.ChapterInfo.Name);
        }

        /// <summary>
        /// Loads the special-clause tab from the sub-item whose name contains "specialcontract".
        /// </summary>
        public void btnSpecialConstract_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastTagType != ConstractTagType.Special)
                {
                    if (_frmFrame.FrmEditInstance != null)
                    {
                        _frmFrame.FrmEditInstance.BeforeLeave();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            lastTagType = ConstractTagType.Special;

            // Shows the loading overlay and repaints panelExBody at once. The rest of the handler
            // runs synchronously on the UI thread, so without the forced repaint the overlay would
            // not be drawn until the handler returned.
            pnlLoading.Visible = true;
            asynchSaveData.Visible = true;
            panelExBody.Refresh();
            DisplaySetting(ConstractTagType.Special);

            // If no sub-item matches, or SubItemList is null or empty, this stays empty and the
            // editor still receives it as its file name.
            string fileFullName = string.Empty;
            if (null != this._navigationControl.ChapterInfo && null != this._navigationControl.ChapterInfo.SubItemList && this._navigationControl.ChapterInfo.SubItemList.Count > 0)
            {
                foreach (ChapterItem item in this._navigationControl.ChapterInfo.SubItemList)
                {
                    // The match is a case-insensitive substring test. If several items match, the
                    // last one in SubItemList wins: with items "SpecialContract" then
                    // "specialcontractB", the second one's path is used.
                    if (item.Name.ToLower().Contains("specialcontract"))
                    {
                        //获取本地文件
                        fileFullName = Path.Combine(Consts.EditPath, item.FilePath);
                    }
                }
            }
            _frmFrame.FrmEditInstance.currentFileFullName = fileFullName;
            _frmFrame.FrmEditInstance.SetEditFrmTopMenu(Color.White, TemplateFileSourceEnum.LocalFile, false);
            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlExContent);

            _frmFrame.FrmEditInstance.RefreshData(_navigationControl.ChapterInfo.Name);
            // Hides the overlay only when the handler finishes normally; an exception above leaves
            // pnlLoading visible.
            pnlLoading.Visible = false;
        }

        /// <summary>
        /// Loads the attachment tab. It follows the same flow as the Special handler but matches
        /// "attachmentcontract" in the sub-item name.
        /// </summary>
        public void btnAdditionalConstract_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastTagType != ConstractTagType.Additional)
                {
                    if (_frmFrame.FrmEditInstance != null)
                    {
                        _frmFrame.FrmEditInstance.BeforeLeave();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            lastTagType = ConstractTagType.Additional;
            pnlLoading.Visible = true;
            asynchSaveData.Visible = true;
            panelExBody.Refresh();

            DisplaySetting(ConstractTagType.Additional);

            string fileFullName = string.Empty;
            if (null != this._navigationControl.ChapterInfo && null != this._navigationControl.ChapterInfo.SubItemList && this._navigationControl.ChapterInfo.SubItemList.Count > 0)
            {
                foreach (ChapterItem item in this._navigationControl.ChapterInfo.SubItemList)
                {
                    // As with the Special tab, the last matching item wins and no match leaves the
                    // path empty.
                    if (item.Name.ToLower().Contains("attachmentcontract"))
                    {
                        //获取本地文件
                        fileFullName = Path.Combine(Consts.EditPath, item.FilePath);
                    }
                }
            }
            _frmFrame.FrmEditInstance.currentFileFullName = fileFullName;

            _frmFrame.FrmEditInstance.SetEditFrmTopMenu(Color.White, TemplateFileSourceEnum.LocalFile, false);
            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlExContent);

            _frmFrame.FrmEditInstance.RefreshData(_navigationControl.ChapterInfo.Name);
            // asynchSaveData is made visible above but is not hidden here, only its parent panel.
            pnlLoading.Visible = false;
                      
        }

        /// <summary>
        /// Points the form at a new navigation control and replays the tab now shown. It calls that
        /// tab's handler with a null sender and null args, which the handlers do not read.
        /// </summary>
        internal void RefreshData(NavigationUserControl navigationControl)
        {
            this._navigationControl = navigationControl;
            this.isFirstLoad = false;
            // After normal use, lastTagType and currentTagType hold the same tab here. So the
            // replayed handler skips BeforeLeave and only reloads that tab's file for the new
            // chapter.
            switch (currentTagType)
            {
                case ConstractTagType.General:
                    btnGeneralConstract_Click(null, null);
                    break;

                case ConstractTagType.Special:
                    btnSpecialConstract_Click(null, null);
                    break;

                case ConstractTagType.Additional:
                    btnAdditionalConstract_Click(null, null);
                    break;

                default:
                    break;
            }

            // Keeps lastTagType equal to the shown tab even when the handler returned early
            // because BeforeLeave threw.
            this.lastTagType = this.currentTagType;
        }

        /// <summary>
        /// Records the tab and restyles both header rows. In the top row, the chosen label gets a
        /// white background, black text and a blue icon, while the others go transparent with white
        /// text and white icons. In the lower row, the chosen label takes the skin colour and shows
        /// its 2-pixel top strip.
        /// </summary>
        private void DisplaySetting(ConstractTagType tagType)
        {
            this.currentTagType = tagType;
            switch (tagType)
            {
                case ConstractTagType.General:
                    this.lblGeneralConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.editBlue;
                    this.lblGeneralConstract.BackColor = Color.White;
                    this.lblGeneralConstract.ForeColor = Color.Black;

                    this.lblSpecialConstract.BackColor = Color.Transparent;
                    this.lblSpecialConstract.ForeColor = Color.White;
                    this.lblSpecialConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoWhite;

                    this.lblAdditionalConstract.BackColor = Color.Transparent;
                    this.lblAdditionalConstract.ForeColor = Color.White;
                    this.lblAdditionalConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.finishWhite;

                    this.lblGeneralConstract2.ForeColor = Colors.SKIN_BG;
                    this.panel3.Visible = true;
                    // Turns the white pnlSplit into a 1-pixel line as wide as the selected tab and
                    // moves it to that tab's bottom edge. With three 184-pixel tabs docked left,
                    // its x is 0, 184 or 368.
                    this.pnlSplit.Size = new System.Drawing.Size(this.pnlGeneralConstract2.Width, 1);
                    this.pnlSplit.Location = new Point(this.pnlGeneralConstract2.Location.X, this.pnlGeneralConstract2.Bottom);

                    this.panel5.Visible = false;
                    this.panel2.Visible = false;

                    this.lblSpecialConstract2.ForeColor = Color.Black;
                    this.lblAdditionalConstract2.ForeColor = Color.Black;
                    break;

                case ConstractTagType.Special:

                    this.lblGeneralConstract.BackColor = Color.Transparent;
                    this.lblGeneralConstract.ForeColor = Color.White;
                    this.lblGeneralConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;

                    this.lblSpecialConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoBlue;
                    this.lblSpecialConstract.BackColor = Color.White;
                    this.lblSpecialConstract.ForeColor = Color.Black;

                    this.lblAdditionalConstract.BackColor = Color.Transparent;
                    this.lblAdditionalConstract.ForeColor = Color.White;
                    this.lblAdditionalConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.finishWhite;

                    this.lblSpecialConstract2.ForeColor = Colors.SKIN_BG;
                    this.panel5.Visible = true;
                    // Same line placement as for General, moved under the Special tab.
                    this.pnlSplit.Size = new System.Drawing.Size(this.pnlSpecialConstract2.Width, 1);
                    this.pnlSplit.Location = new Point(this.pnlSpecialConstract2.Location.X, this.pnlSpecialConstract2.Bottom);

                    this.panel3.Visible = false;
                    this.panel2.Visible = false;
                    this.lblGeneralConstract2.ForeColor = Color.Black;
                    this.lblAdditionalConstract2.ForeColor = Color.Black;
                    break;

                case ConstractTagType.Additional:
                    this.lblGeneralConstract.BackColor = Color.Transparent;
                    this.lblGeneralConstract.ForeColor = Color.White;
                    this.lblGeneralConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.editWhite;

                    this.lblSpecialConstract.BackColor = Color.Transparent;
                    this.lblSpecialConstract.ForeColor = Color.White;
                    this.lblSpecialConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.prjInfoWhite;

                    this.lblAdditionalConstract.Image = WELRITEC.BiddingFileMaker.Properties.Resources.finishBlue;
                    this.lblAdditionalConstract.BackColor = Color.White;
                    this.lblAdditionalConstract.ForeColor = Color.Black;
                    this.lblAdditionalConstract2.ForeColor = Colors.SKIN_BG;

                    this.panel2.Visible = true;
                    // Same line placement, moved under the Additional tab.
                    this.pnlSplit.Size = new System.Drawing.Size(this.pnlAdditionalConstract2.Width, 1);
                    this.pnlSplit.Location = new Point(this.pnlAdditionalConstract2.Location.X, this.pnlAdditionalConstract2.Bottom);

                    this.panel5.Visible = false;
                    this.panel3.Visible = false;
                    this.lblSpecialConstract2.ForeColor = Color.Black;
                    this.lblGeneralConstract2.ForeColor = Color.Black;
                    break;

                default:
                    break;
            }

            // Repaints the top header row at once, so the new tab style shows before the
            // synchronous file load that follows in the handlers.
            pnlExConstract.Refresh();
        }

        #region  Loading

        private void FrmEvaluationMethodFrame_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loader using the form's outer size with integer division. For a Width of
            // 800 and Height of 600 with the 380×103 loader, it goes to (210, 248).
            asynchSaveData.Location = new Point((this.Width - asynchSaveData.Width) / 2, (this.Height - asynchSaveData.Height) / 2);
        }

        #endregion Loading
    }
}
