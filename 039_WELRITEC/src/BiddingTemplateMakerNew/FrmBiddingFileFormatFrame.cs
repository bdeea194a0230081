/*
 * Shows three tabs for formatting bid documents in one form: a tender structure editor, a document
 * text editor and a bid opening list. Each tab is a child window embedded into a panel docked
 * under the tab strip. Every tab click, and RefreshData, goes through DisplaySetting to recolor
 * the strip and then through PanelSelectedIndexChanged. That method first saves the tab being
 * left, then creates or reuses the target window and brings its panel to the front. The child
 * windows are created on first visit and kept for reuse, and currentTagType and lastTagType carry
 * the state between calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Controls.Asynchronous;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.TenderStructure;
using WELRITEC.BidOpeningList;
using WELRITEC.BidPriceLibrary.BusinessLogic;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingTemplateMaker;
using WELRITEC.BiddingTemplateMaker.BusinessLogic;
using WELRITEC.BiddingTemplateMaker.BusinessLogic.ChapterType;
using WELRITEC.BiddingTemplateMaker.Controls;
using WELRITEC.BiddingTemplateMaker.Enums;

namespace WELRITEC.BiddingTemplateMakerNew
{
    public partial class FrmBiddingFileFormatFrame : Form
    {
        /// <summary>
        /// 记录加载主框架
        /// </summary>
        public FrmFrame _frmFrame;

        /// <summary>
        /// Supplies ChapterInfo.FilePath, the chapter file that the text tab loads, relative to
        /// Consts.EditPath.
        /// </summary>
        public NavigationUserControl _navigationControl;

        /// <summary>
        /// 判断是否第一次加载数据，解决资源卡的问题
        /// </summary>
        public bool isFirstLoad = true;

        /// <summary>
        /// The tab being shown, set by every click handler and by DisplaySetting. RefreshData uses
        /// it to replay the matching click.
        /// </summary>
        public BiddingFileFormatTagType currentTagType = BiddingFileFormatTagType.TenderStruct;

        /// <summary>
        /// The tab shown before the current switch; it decides what gets saved on leaving. It
        /// starts as TenderStructText rather than TenderStruct, so the first switch never calls
        /// SaveTenderStruct while _frmTenderStruct is still null.
        /// </summary>
        public BiddingFileFormatTagType lastTagType = BiddingFileFormatTagType.TenderStructText;

        public FrmTenderStruct _frmTenderStruct;    //投标文档结构 评审办法

        public FrmBidPriceManager _frmBidPriceManager;//开标一览表

        public FrmBiddingFileFormatFrame(FrmFrame frmFrame, NavigationUserControl navigationControl)
        {
            InitializeComponent();
            // In prequalification mode the opening-list label and the divider next to it are
            // hidden together, so the docked strip closes up without leaving a gap.
            if (Consts.IsPrequalification)//资审没有这个选项
            {
                lblOpeningList.Visible = false;
                pnlSpacing3.Visible = false;
            }
            this._frmFrame = frmFrame;
            _navigationControl = navigationControl;
        }

        /// <summary>
        /// 投标文档结构
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnBiddingFile_Click(object sender, EventArgs e)
        {
            // Exceptions are caught and dropped here. PanelSelectedIndexChanged catches its own
            // errors and shows them in a message box.
            try
            {
                currentTagType = BiddingFileFormatTagType.TenderStruct;
                DisplaySetting(currentTagType);
                PanelSelectedIndexChanged(currentTagType);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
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
                var message = ex.Message;
            }
        }

        /// <summary>
        /// 投标文件格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
                var message = ex.Message;
            }
        }

        /// <summary>
        /// 刷新当前加载数据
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
        /// Needs _frmTenderStruct, which is created only the first time the tender structure tab is
        /// shown.
        /// </summary>
        public void SaveDataToXmlFile()
        {
            _frmTenderStruct.SaveTenderStruct();
        }

        private void DisplaySetting(BiddingFileFormatTagType tagType)
        {
            // Exactly one label gets a white background with black text, and the other two get a
            // transparent background with white text. A tag value not listed here leaves every
            // label's colors unchanged.
            this.currentTagType = tagType;
            switch (tagType)
            {
                case BiddingFileFormatTagType.TenderStructText:
                    lblTenderStructureText.BackColor = Color.White;
                    lblTenderStructureText.ForeColor = Color.Black;
                    lblTenderStructure.BackColor = Color.Transparent;
                    lblTenderStructure.ForeColor = Color.White;
                    lblOpeningList.BackColor = Color.Transparent;
                    lblOpeningList.ForeColor = Color.White;
                    break;
                case BiddingFileFormatTagType.TenderStruct:
                    lblTenderStructureText.BackColor = Color.Transparent;
                    lblTenderStructureText.ForeColor = Color.White;
                    lblTenderStructure.BackColor = Color.White;
                    lblTenderStructure.ForeColor = Color.Black;
                    lblOpeningList.BackColor = Color.Transparent;
                    lblOpeningList.ForeColor = Color.White;
                    break;
                case BiddingFileFormatTagType.BidOpeningList:
                    lblTenderStructureText.BackColor = Color.Transparent;
                    lblTenderStructureText.ForeColor = Color.White;
                    lblTenderStructure.BackColor = Color.Transparent;
                    lblTenderStructure.ForeColor = Color.White;
                    lblOpeningList.BackColor = Color.White;
                    lblOpeningList.ForeColor = Color.Black;
                    break;
            }
            // Repaints the strip at once instead of waiting for the next paint message.
            pnlExEvaluationMethods.Refresh();
        }

        /// <summary>
        /// Nothing is built on load; content appears only when a tab handler or RefreshData runs.
        /// </summary>
        private void FrmBiddingFileFormatFrame_Load(object sender, EventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Keys.LButton (1) combined with Keys.Back (8) has the value of Keys.Tab (9), so
                // this swallows Ctrl+Tab. Returning true marks the key as handled, so the base
                // class and the focused control never see it.
                case Keys.LButton | Keys.Back | Keys.Control:
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Saves the tender structure if that was the tab being left, then shows the requested tab.
        /// Any exception is shown in a message box, and lastTagType then keeps its old value.
        /// </summary>
        private void PanelSelectedIndexChanged( BiddingFileFormatTagType currentType)
        {
            try
            {
                try
                {

                    if (lastTagType == BiddingFileFormatTagType.TenderStruct)
                    {
                        this._frmTenderStruct.SaveTenderStruct();
                    }


                    switch (currentType)
                    {
                        case BiddingFileFormatTagType.TenderStructText:
                            // All three content panels dock Fill in the same area. Bringing
                            // pnlBiddingFile forward and then pnlLoading leaves the loading panel
                            // covering the editor until the load callback hides it.
                            this.pnlBiddingFile.BringToFront();
                            pnlLoading.BringToFront();
                            pnlLoading.Visible = true;
                            // Builds key=value pairs joined by '&', with the values inserted as
                            // they are. For example, an edit path of D:\edit and a chapter file of
                            // a/b.docx give "templatePath=D:\edit&...&filename=a/b.docx".
                            string startPara = string.Format("templatePath={0}&templateType={1}&templateTypeCode={2}&professionalTypeCode={3}&filename={4}",
                                Consts.EditPath, Consts.templateType, "TenderStructDocument", Consts.professionalTypeCode, _navigationControl.ChapterInfo.FilePath);

                            string path = Path.Combine(Consts.EditPath, _navigationControl.ChapterInfo.FilePath);

                            // The text editor is created once and kept on the frame, so later
                            // visits reuse the same instance.
                            if (this._frmFrame.FrmMain == null)
                            {
                                _frmFrame.FrmMain = new BiddingTemplateMaker.FrmMain(string.Empty);
                                // Removing the handler before adding it keeps exactly one
                                // subscription. Repeated visits therefore never make the frame's
                                // handler run more than once per event.
                                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle -= _frmFrame.UpdateCurrentChapterMaterialIDHandle;
                                _frmFrame.FrmMain.UpdateMaterialChapterIDHandle += _frmFrame.UpdateCurrentChapterMaterialIDHandle;
                            }

                            string relativeXMLFilePath = _navigationControl.ChapterInfo.FilePath;//W3TenderBook/1/投标文件格式.docx                   

                            string xmlFilePath = System.IO.Path.Combine(Consts.EditPath, relativeXMLFilePath);
                            
                            asynchSaveData.LoadingInfo = "正在生成投标文档格式文件";
                            // The last action embeds the editor into pnlBiddingFile, loads it with
                            // startPara and only then hides the loading panel. If it throws
                            // earlier, the panel stays up. It runs on this window's thread, as the Word chapter's load does:
                            // on the loader's thread the editor's window, made on this thread, was re-parented and hidden
                            // there, which under Mono waits for ever for that window's unmap (the tool hung).
                            _frmFrame.RefreshDataHandle(() =>
                                       {
                                       }
                                          , "生成投标文件格式"
                                          , () =>
                                          {

                                              asynchSaveData.LoadingInfo = "正在加载投标文档格式文件";
                                              FrmMainControl.FrmMainControlManager().EmbedControl(_frmFrame.FrmMain, this.pnlBiddingFile);
                                              _frmFrame.FrmMain.RefreshData(startPara);
                                              //加载框消失
                                              pnlLoading.Visible = false;
                                          }, false);
                            break;

                        case BiddingFileFormatTagType.TenderStruct:
                            this.pnlBiddingFile.BringToFront();
                            // Created on first visit only. Later visits reload the existing window
                            // through RefreshData and embed it again.
                            if (this._frmTenderStruct == null)
                            {                               
                                this._frmTenderStruct = new FrmTenderStruct(Consts.EditPath, Consts.IsPrequalification, "", "", "", true, false);
                            }
                            _frmTenderStruct.UpdateMaterialChapterIDHandle -= _frmFrame.UpdateCurrentChapterMaterialIDHandle;
                            _frmTenderStruct.UpdateMaterialChapterIDHandle += _frmFrame.UpdateCurrentChapterMaterialIDHandle;

                            _frmTenderStruct.RefreshData();
                            FrmMainControl.FrmMainControlManager().EmbedControl(_frmTenderStruct, this.pnlBiddingFile);
                            break;

                        case BiddingFileFormatTagType.BidOpeningList:
                            try
                            {
                                // When moving from the text tab straight to the opening list, the
                                // editor's document is saved first. Any failure there is ignored
                                // so the switch still happens. Moving from text to tender
                                // structure does not save the document here.
                                if (lastTagType == BiddingFileFormatTagType.TenderStructText)
                                {
                                    if (_frmFrame.FrmMain != null)
                                    {//同步当前保存的文件
                                        _frmFrame.FrmMain.SaveDocument();
                                    }
                                }

                            }
                            catch (Exception)
                            {
                            }


                            this.pnlBidOpeningList.BringToFront();
                            
                            // The price table index is read from the edit folder on every visit.
                            // The constructor sees only the first copy, but RefreshData is given
                            // the fresh one each time.
                            string bidPriceTableIndexPath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                            var index = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(bidPriceTableIndexPath, "BidPriceTableInfoList");
                            if (this._frmBidPriceManager == null)
                            {


                                // This setting is read only when the manager is first created, so
                                // later changes to it do not reach an existing manager.
                                bool isShowsingleAndMulBidOpen = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
                                this._frmBidPriceManager = new FrmBidPriceManager(Consts.EditPath, isShowsingleAndMulBidOpen, new DataItemList(), index, "", "", "", true);
                            }
                            _frmBidPriceManager.UpdateMaterialChapterIDHandle -= _frmFrame.UpdateCurrentChapterMaterialIDHandle;
                            _frmBidPriceManager.UpdateMaterialChapterIDHandle += _frmFrame.UpdateCurrentChapterMaterialIDHandle;
                            _frmBidPriceManager.IsPack = false;
                            FrmMainControl.FrmMainControlManager().EmbedControl(_frmBidPriceManager, this.pnlBidOpeningList);

                            _frmBidPriceManager.RefreshData(false, index);
                            _frmBidPriceManager.Show();
                            break;
                        default:
                            break;
                    }
                    // Uses the field rather than the parameter; every caller has already set the
                    // field to the same value.
                    lastTagType = currentTagType;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message);
                }
            }
            finally
            {
            }
        }

        private void FrmBiddingFileFormatFrame_SizeChanged(object sender, EventArgs e)
        {
            // Centers the loader on the form's outer size. For example, an 800×600 form with the
            // 380×103 loader gives (210, 248).
            this.asynchSaveData.Location =
                       new System.Drawing.Point((Width - this.asynchSaveData.Width) / 2, (Height - this.asynchSaveData.Height) / 2);
        }
    }
}
