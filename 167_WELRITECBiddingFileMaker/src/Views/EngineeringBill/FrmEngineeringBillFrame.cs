/*
 * Hosts the engineering-bill section inside the main frame and switches between two tabs: a text
 * tab that embeds the shared document editor on a chapter file, and a bill tab that embeds the
 * bill form and loads the manager's data items. Both embedded forms are created lazily and kept on
 * the frame object, so they are reused across switches. DisplaySetting records the selected tab
 * and restyles both tab rows, and RefreshData reopens whichever tab was recorded. LastTagType
 * tracks the tab actually shown, so the editor's BeforeLeave runs only when moving off the text
 * tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingFileMaker.BusinessLogic.FileHelper;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.BiddingFileMaker.Controls;
using WELRITEC.BiddingFileMaker.Views.Shared;
using WELRITEC.EngineeringBill;
using WELRITEC.BiddingFileMaker.Properties;

namespace WELRITEC.BiddingFileMaker.Views.EngineeringBill
{
    public partial class FrmEngineeringBillFrame : Form
    {
        #region 变量
        /// <summary>
        /// 框架对象
        /// </summary>
        public FrmFrame _frmFrame;
        /// <summary>
        /// 菜单导航对象
        /// </summary>
        public NavigationUserControl _navigationControl;

        /// <summary>
        /// 当前对象是否第一次加载到界面上
        /// </summary>
        public Boolean isFirstLoad = true;

        /// <summary>
        /// 当前按钮类型
        /// </summary>
        public EngineeringBillTagType currentTagType = EngineeringBillTagType.Text;

        /// <summary>
        /// 最后一个加载的对象
        /// </summary>
        public EngineeringBillTagType LastTagType = EngineeringBillTagType.Bill;

        #endregion

        #region 加载
        public FrmEngineeringBillFrame(FrmFrame frmFrame, NavigationUserControl navigationControl)
        {
            InitializeComponent();

            //初始化基本数据
            _frmFrame = frmFrame;
            _navigationControl = navigationControl;
            #region UI属性设置
            //变为文字
            lblSpecialConstract2.ForeColor = Colors.SKIN_BG;
            // The second tab row starts styled with the bill tab active, while currentTagType
            // starts as Text, so the first RefreshData opens the text tab and DisplaySetting
            // restyles both rows.
            panel5.Visible = true;
            // pnlSplit becomes a 1-pixel strip as wide as the active tab, placed at its Bottom;
            // with the designer sizes that is width 184 at (184, 39), inside panelEx7's 1-pixel
            // bottom padding.
            pnlSplit.Size = new System.Drawing.Size(pnlSpecialConstract2.Width, 1);
            pnlSplit.Location = new System.Drawing.Point(pnlSpecialConstract2.Location.X, pnlSpecialConstract2.Bottom);
            panel3.Visible = false;
            lblEngineeringBillText2.ForeColor = System.Drawing.Color.Black;
            #endregion
        }
        #endregion

        #region 按钮点击
        /// <summary>
        /// 工程量清单文本
        /// </summary>
        public void btnEngineeringBillText_Click(object sender, EventArgs e)
        {
            DisplaySetting(EngineeringBillTagType.Text);

            // The editor is created once and kept on the frame, so its state survives switching
            // away and back.
            if (_frmFrame.FrmEditInstance == null)
            {
                _frmFrame.FrmEditInstance = new FrmEdit();
            }
            _frmFrame.FrmEditInstance.SetEditFrmTopMenu(Color.White, TemplateFileSourceEnum.MaterialsLib, false);

            // A chapter with no file path gets a default relative path, written back into
            // ChapterInfo so later clicks reuse it.
            if (string.IsNullOrEmpty(_navigationControl.ChapterInfo.FilePath))
            {
                _navigationControl.ChapterInfo.FilePath = @"chapters\工程量清单.doc";
            }

            // The relative chapter path is resolved under Consts.EditPath before the editor is
            // embedded and refreshed with the chapter name.
            _frmFrame.FrmEditInstance.currentFileFullName =
                System.IO.Path.Combine(Consts.EditPath, _navigationControl.ChapterInfo.FilePath);

            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmEditInstance, pnlExContent);

            _frmFrame.FrmEditInstance.RefreshData(_navigationControl.ChapterInfo.Name);

            // Recorded only after the editor is shown, so the next bill click knows to call
            // BeforeLeave.
            LastTagType = EngineeringBillTagType.Text;
        }

        /// <summary>
        /// 工程量清单
        /// </summary>
        public void btnEngineeringBill_Click(object sender, EventArgs e)
        {
            try
            {
                // Only when leaving the text tab is the editor told it is being left. A failure
                // there is shown and the text tab stays open.
                if (LastTagType == EngineeringBillTagType.Text)
                {
                    if (_frmFrame.FrmEditInstance != null)
                    {
                        _frmFrame.FrmEditInstance.BeforeLeave();
                    }
                } 
            }
            catch (Exception ex)
            {
                // Returning here skips DisplaySetting, so currentTagType and the tab styling stay
                // on Text.
                MessageBox.Show(ex.Message);
                return;
            }
            #region 显示菊花
            pnlLoading.Visible = true;
            asynchSaveData.Visible = true;
            // Refresh repaints at once, so the loading overlay is drawn before LoadData occupies
            // the UI thread.
            panelExBody.Refresh();
            #endregion
            DisplaySetting(EngineeringBillTagType.Bill);
            // Like the editor, the bill form is built once with the edit path and tender name and
            // then reused.
            if (_frmFrame.FrmBillHBInstance == null)
            {
                _frmFrame.FrmBillHBInstance = new FrmBillHB(WELRITEC.BiddingFileMaker.Common.Consts.EditPath, WELRITEC.BiddingFileMaker.Common.Consts.TenderName);
            }
            FrmMainControl.Manager.EmbedControl(_frmFrame.FrmBillHBInstance, pnlExContent);
            _frmFrame.FrmBillHBInstance.LoadData(FrmMainControl.Manager.DataItemList);

            #region 隐藏菊花
            pnlLoading.Visible = false;
            #endregion
            // Sets IsShowBILL on the object returned by CreateProjectBasicInfo each time this tab
            // finishes loading.
            Factory.Manager.CreateProjectBasicInfo().IsShowBILL = true;
            LastTagType = EngineeringBillTagType.Bill;

        }

        #endregion

        #region 加载页面
        /// <summary>
        /// 重新加载界面
        /// </summary>
        internal void RefreshData()
        {
            #region 解决菜单切换时产生的闪烁
            // The content panel is hidden while the tab's form is swapped in, then revealed
            // through AnimateWindow with a time argument of 400 before being marked visible.
            pnlExContent.Visible = false;
            #endregion

            //底部按钮状态更新
            isFirstLoad = false;

            // The handlers are called with null sender and arguments, which neither uses; a value
            // other than Text or Bill opens nothing.
            switch (currentTagType)
            {
                case EngineeringBillTagType.Text:
                    btnEngineeringBillText_Click(null, null);
                    break;
                case EngineeringBillTagType.Bill:
                    btnEngineeringBill_Click(null, null);
                    break;
            }

            #region 解决菜单切换时产生的闪烁
            Win32.AnimateWindow(pnlExContent.Handle, 400, 393232); 
            #endregion
            pnlExContent.Visible = true;
        }
        #endregion

        #region 显示加载样式
        /// <summary>
        /// 显示加载样式
        /// </summary>
        /// <param name="tagType"></param>
        private void DisplaySetting(EngineeringBillTagType tagType)
        {
            // Set before any styling, and before the bill click's LoadData, so RefreshData reopens
            // this tab even if later steps fail.
            currentTagType = tagType;

            switch (tagType)
            {
                case EngineeringBillTagType.Text:
                    //文本
                    lblEngineeringBillText.Image = Resources.editBlue;
                    lblEngineeringBillText.BackColor = Color.White;
                    lblEngineeringBillText.ForeColor = Color.Black;

                    //工程量清单
                    lblSpecialConstract.BackColor = Color.Transparent;
                    lblSpecialConstract.ForeColor = Color.White;
                    lblSpecialConstract.Image = Resources.prjInfoWhite;
                    //变为文字
                    lblEngineeringBillText2.ForeColor = Colors.SKIN_BG;
                    panel3.Visible = true;
                    // The same strip as in the constructor, moved under the text tab: width 184 at
                    // (0, 39) with the designer sizes.
                    pnlSplit.Size = new System.Drawing.Size(pnlEngineeringBillText2.Width, 1);
                    pnlSplit.Location = new System.Drawing.Point(pnlEngineeringBillText2.Location.X, pnlEngineeringBillText2.Bottom);
                    panel5.Visible = false;
                    lblSpecialConstract2.ForeColor = Color.Black;

                    break;
                case EngineeringBillTagType.Bill:
                    lblEngineeringBillText.BackColor = Color.Transparent;
                    lblEngineeringBillText.ForeColor = Color.White;
                    lblEngineeringBillText.Image = Resources.editWhite;


                    lblSpecialConstract.Image = Resources.prjInfoBlue;
                    lblSpecialConstract.BackColor = Color.White;
                    lblSpecialConstract.ForeColor = Color.Black;
                    //变为文字
                    lblSpecialConstract2.ForeColor = Colors.SKIN_BG;
                    panel5.Visible = true;
                    pnlSplit.Size = new System.Drawing.Size(pnlSpecialConstract2.Width, 1);
                    pnlSplit.Location = new System.Drawing.Point(pnlSpecialConstract2.Location.X, pnlSpecialConstract2.Bottom);
                    panel3.Visible = false;
                    lblEngineeringBillText2.ForeColor = Color.Black;
                    break;

                default:
                    break;
            }
            // Repaints the top tab row right after its labels change.
            pnlExEngineeringBill.Refresh();
        } 
        #endregion

        private void FrmEvaluationMethodFrame_SizeChanged(object sender, EventArgs e)
        {
            // Centers the loader on the form's own size; for a form 784 wide and 562 high with the
            // 380 by 103 loader this gives (202, 229), integer division dropping the half pixel.
            asynchSaveData.Location = new Point((this.Width - asynchSaveData.Width) / 2,
                    (this.Height - asynchSaveData.Height) / 2);
        }
    }
}
