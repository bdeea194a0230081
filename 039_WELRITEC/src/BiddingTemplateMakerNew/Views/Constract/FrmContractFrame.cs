/*
 * Hosts three contract-terms tabs (general, special, additional) above a content panel and shows
 * the chosen document in one FrmMain editor kept on the parent frame. Each tab handler first saves
 * the open document when the last loaded tab differs, highlights its label, picks the chapter
 * file, builds a key=value parameter string, creates the editor on first use, embeds it into
 * pnlExContent and loads it with RefreshData. lastTagType decides whether to save; currentTagType
 * is the highlighted tab and drives RefreshData. The general tab uses the navigation chapter's own
 * file, the others search its sub-items by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateMakerNew.Views.Constract
{
    /// <summary>
    /// 合同条款总界面
    /// </summary>
    public partial class FrmContractFrame : Form
    {
        /// <summary>
        /// Owner frame; its FrmMain property holds the single editor all three tabs reuse, created
        /// by whichever handler runs first while it is null.
        /// </summary>
        public FrmFrame _frmFrame;
        /// <summary>
        /// The general tab reads ChapterInfo.FilePath directly; the other two tabs check
        /// ChapterInfo and its SubItemList before searching them.
        /// </summary>
        public WELRITEC.BiddingTemplateMaker.Controls.NavigationUserControl _navigationControl;

        /// <summary>
        /// Both arguments are stored as given, and every tab handler dereferences them, so they
        /// must be set before any tab is clicked or RefreshData is called.
        /// </summary>
        public FrmContractFrame(FrmFrame frmFrame, WELRITEC.BiddingTemplateMaker.Controls.NavigationUserControl navigationControl)
        {
            InitializeComponent();
            this._frmFrame = frmFrame;
            this._navigationControl = navigationControl;
        }

        /// <summary>
        ///  是否第一次加载此窗口
        /// </summary>
        public bool isFirstLoad = true;
        /// <summary>
        /// 当前显示标记
        /// </summary>
        public WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType currentTagType = WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General;
        /// <summary>
        /// 上一次加载的标记
        /// </summary>
        public WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType lastTagType = WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General;
       
        /// <summary>
        /// 显示通用合同条款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnGeneralConstract_Click(object sender, EventArgs e)
        {
            // A save is attempted only when coming from another tab, so clicking the active tab
            // reloads the file without saving first. If SaveDocument throws, the error is shown
            // and the switch is abandoned.
            try
            {
                if (lastTagType != WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General)
                {
                    if (_frmFrame.FrmMain != null)
                    {
                        _frmFrame.FrmMain.SaveDocument();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // Set only after the save succeeds, so a failed save keeps the previous tab current.
            lastTagType = WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General;

            // DisplaySetting also sets currentTagType, which RefreshData later uses to reload this
            // tab.
            DisplaySetting(WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General);

            string filename = System.IO.Path.GetExtension(_navigationControl.ChapterInfo.FilePath);
            string path = System.IO.Path.GetFileName(_navigationControl.ChapterInfo.FilePath).Replace(filename, "");
            // Values are joined as key=value pairs with '&' and passed as is; fileName gets
            // ChapterInfo.FilePath unchanged and templateTypeCode gets the chapter's Name,
            // alongside the shared Consts values.
            string param = string.Format(@"templatePath={0}&fileName={1}&fileid={2}&templateType={3}&templateTypeCode={4}&professionalTypeCode={5}"
                , Consts.EditPath, _navigationControl.ChapterInfo.FilePath, _navigationControl.ChapterInfo.id, Consts.templateType, _navigationControl.ChapterInfo.Name, Consts.professionalTypeCode);
            // The first tab opened creates the editor. On a new instance the removal finds
            // nothing; the remove-then-add pair keeps the frame's handler subscribed exactly once.
            if (_frmFrame.FrmMain == null)
            {
                _frmFrame.FrmMain = new WELRITEC.BiddingTemplateMaker.FrmMain(string.Empty);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle -= new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle += new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
            }

            // The same FrmMain instance is embedded on every switch, so the tabs swap documents
            // inside one editor rather than keeping one editor per tab.
            FrmMainControl.FrmMainControlManager().EmbedControl(_frmFrame.FrmMain, pnlExContent);
            // Only the general tab logs its start parameters.
            Comm.Library.LogHelper.WriteLog("启动模板文件参数：" + param);
            _frmFrame.FrmMain.RefreshData(param);
            // This path never shows the loading panel; it is hidden here in case it was shown
            // before.
            pnlLoading.Visible = false;
        }

        /// <summary>
        /// 显示专用合同条款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSpecialConstract_Click(object sender, EventArgs e)
        {
            try
            {
                if (lastTagType != WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Special)
                {
                    if (_frmFrame.FrmMain != null)
                    {
                        _frmFrame.FrmMain.SaveDocument();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            lastTagType = WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Special;
            // The overlay is shown and panelExBody repainted at once, so it is drawn before the
            // lookup and the document load below start.
            pnlLoading.Visible = true;
            asynchSaveData.Visible = true;
            panelExBody.Refresh();

            // Highlighting happens before the lookup, so the Special label becomes active even
            // when no matching file is found.
            DisplaySetting(WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Special);
            WELRITEC.BiddingTemplateMaker.Model.ChapterItem chapterItemInfo = null;
            string filePath = string.Empty;
            // Matching is case-insensitive through ToLower; every sub-item is checked and the last
            // whose Name contains the text wins, e.g. "SpecialContract_A" matches.
            if (_navigationControl.ChapterInfo != null && _navigationControl.ChapterInfo.SubItemList != null && _navigationControl.ChapterInfo.SubItemList.Count > 0)
            {
                foreach (WELRITEC.BiddingTemplateMaker.Model.ChapterItem item in _navigationControl.ChapterInfo.SubItemList)
                {
                    if (item.Name.ToLower().Contains("specialcontract"))
                    {
                        filePath = System.IO.Path.Combine(Consts.EditPath, item.FilePath);
                        chapterItemInfo = item;
                    }
                }
            }
            // No special-contract sub-item: the overlay is hidden and the editor keeps the
            // document it last loaded, although lastTagType is already Special.
            if (chapterItemInfo == null)
            {
                pnlLoading.Visible = false;
                return;
            }

            string filename = System.IO.Path.GetExtension(filePath);
            string path = System.IO.Path.GetFileName(filePath).Replace(filename, "");
            // Unlike the general tab, fileName and fileid come from the matched sub-item, and
            // templateTypeCode carries that sub-item's Name.
            string param = string.Format(@"templatePath={0}&fileName={1}&fileid={2}&templateType={3}&templateTypeCode={4}&professionalTypeCode={5}"
                , Consts.EditPath, chapterItemInfo.FilePath, chapterItemInfo.id, Consts.templateType, chapterItemInfo.Name, Consts.professionalTypeCode);
            if (_frmFrame.FrmMain == null)
            {
                _frmFrame.FrmMain = new WELRITEC.BiddingTemplateMaker.FrmMain(string.Empty);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle -= new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle += new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
            }

            FrmMainControl.FrmMainControlManager().EmbedControl(_frmFrame.FrmMain, pnlExContent);
            _frmFrame.FrmMain.RefreshData(param);
            pnlLoading.Visible = false;
        }

        /// <summary>
        /// 显示附加合同条款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnAdditionalConstract_Click(object sender, EventArgs e)
        {
            try
            {
                // Same save-on-leave guard as the other tabs: the open document is saved only when
                // the last loaded tab was not Additional.
                if (lastTagType != WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Additional)
                {
                    if (_frmFrame.FrmMain != null)
                    {
                        _frmFrame.FrmMain.SaveDocument();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            lastTagType = WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Additional;
            pnlLoading.Visible = true;
            asynchSaveData.Visible = true;
            panelExBody.Refresh();

            DisplaySetting(WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Additional);
            WELRITEC.BiddingTemplateMaker.Model.ChapterItem chapterItemInfo = null;
            string filePath = string.Empty;
            if (_navigationControl.ChapterInfo != null && _navigationControl.ChapterInfo.SubItemList != null && _navigationControl.ChapterInfo.SubItemList.Count > 0)
            {
                foreach (WELRITEC.BiddingTemplateMaker.Model.ChapterItem item in _navigationControl.ChapterInfo.SubItemList)
                {
                    // Sub-items are matched on "attachmentcontract" in the lower-cased Name, the
                    // last match winning.
                    if (item.Name.ToLower().Contains("attachmentcontract"))
                    {
                        filePath = System.IO.Path.Combine(Consts.EditPath, item.FilePath);
                        chapterItemInfo = item;
                    }
                }
            }
            if (chapterItemInfo == null)
            {
                return;
            }

            string filename = System.IO.Path.GetExtension(filePath);
            string path = System.IO.Path.GetFileName(filePath).Replace(filename, "");
            string param = string.Format(@"templatePath={0}&fileName={1}&fileid={2}&templateType={3}&templateTypeCode={4}&professionalTypeCode={5}"
                , Consts.EditPath, chapterItemInfo.FilePath, chapterItemInfo.id, Consts.templateType, chapterItemInfo.Name, Consts.professionalTypeCode);
            if (_frmFrame.FrmMain == null)
            {
                _frmFrame.FrmMain = new WELRITEC.BiddingTemplateMaker.FrmMain(string.Empty);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle -= new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle += new WELRITEC.BiddingTemplateMaker.FrmMain.UpdateMaterialChapterID(_frmFrame.UpdateCurrentChapterMaterialIDHandle);
            }

            FrmMainControl.FrmMainControlManager().EmbedControl(_frmFrame.FrmMain, pnlExContent);
            _frmFrame.FrmMain.RefreshData(param);
            pnlLoading.Visible = false;
        }

        /// <summary>
        /// 刷新当前标签页显示的内容
        /// </summary>
        internal void RefreshData()
        {
            // Marks the form as loaded, then re-runs the handler of the highlighted tab with null
            // arguments. Because each handler sets lastTagType to the tab it loads, the two
            // usually match here, so the save is skipped and the current document is simply
            // reloaded.
            isFirstLoad = false;
            switch (currentTagType)
            {
                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General: btnGeneralConstract_Click(null, null); break;
                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Special: btnSpecialConstract_Click(null, null); break;
                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Additional: btnAdditionalConstract_Click(null, null); break;
                default: break;
            }
            // Makes lastTagType match currentTagType after the handler, whichever way it returned.
            lastTagType = currentTagType;
        }


        /// <summary>
        /// Records tagType as current and paints the matching label white with black text, the
        /// other two transparent with white text. The designer's initial gray on the Special label
        /// is replaced on the first call; a value outside the three cases only updates
        /// currentTagType.
        /// </summary>
        private void DisplaySetting(WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType tagType)
        {
            currentTagType = tagType;
            switch (tagType)
            {
                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.General:
                    lblGeneralConstract.BackColor = Color.White;
                    lblGeneralConstract.ForeColor = Color.Black;

                    lblSpecialConstract.BackColor = Color.Transparent;
                    lblSpecialConstract.ForeColor = Color.White;

                    lblAdditionalConstract.BackColor = Color.Transparent;
                    lblAdditionalConstract.ForeColor = Color.White;
                    break;
                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Special:
                    lblGeneralConstract.BackColor = Color.Transparent;
                    lblGeneralConstract.ForeColor = Color.White;

                    lblSpecialConstract.BackColor = Color.White;
                    lblSpecialConstract.ForeColor = Color.Black;

                    lblAdditionalConstract.BackColor = Color.Transparent;
                    lblAdditionalConstract.ForeColor = Color.White;
                    break;

                case WELRITEC.BiddingTemplateMaker.Enums.ConstractTagType.Additional:
                    lblGeneralConstract.BackColor = Color.Transparent;
                    lblGeneralConstract.ForeColor = Color.White;

                    lblSpecialConstract.BackColor = Color.Transparent;
                    lblSpecialConstract.ForeColor = Color.White;

                    lblAdditionalConstract.BackColor = Color.White;
                    lblAdditionalConstract.ForeColor = Color.Black;
                    break;
            }
            // Repaints the tab strip immediately so the new highlight shows before the document
            // load starts.
            pnlExConstract.Refresh();
        }

        /// <summary>
        /// Centres the loader using the form's outer size; e.g. an 800x600 form and the 380x103
        /// loader give (210, 248), relative to pnlLoading, which sits below the 40-pixel tab strip.
        /// </summary>
        private void FrmEvaluationMethodFrame_SizeChanged(object sender, EventArgs e)
        {
            asynchSaveData.Location = new System.Drawing.Point((this.Width - asynchSaveData.Width) / 2, (this.Height - asynchSaveData.Height) / 2);
        }

    }
}
