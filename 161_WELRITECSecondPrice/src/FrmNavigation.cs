/*
 * Hosts a multi-round quotation wizard: the step navigation control at the top chooses which step
 * form is shown inside the main panel. Each step's editor form is embedded in the panel once and
 * initialised with the bidding folder and quotation info. Later visits only refresh that form and
 * bring it to the front. Before a step changes, the current editor must agree to leave, and on
 * closing every embedded step must agree to close. A price-state notification of "01" also blocks
 * closing.
 */
using System;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.SecondPriceModels;
using System.Drawing;
using WELRITEC.ProjectManagerCommonInfo;
using Comm.Library.XML;
using WELRITEC.EditorPlugins;

namespace WELRITEC.SecondPrice
{
    public partial class FrmNavigation : SkinForm.FormUI.FrmSkin
    {
        private bool isView;

        /// <summary>
        /// Bidding folder handed to each step form's InitData the first time that form is embedded.
        /// </summary>
        private string biddingDic;

        /// <summary>
        /// Quotation info for this bidder; fills the header and is handed to each step form on its
        /// first load.
        /// </summary>
        private SecondPriceInfoForBidder secondPriceInfoForBidder;

        public int offerTimes;

        /// <summary>
        /// 当前导航窗体
        /// </summary>
        Form naviStepFrm;

        /// <summary>
        /// 是否执行了降价操作
        /// </summary>
        bool isUpprice = false;

        /// <summary>
        /// 构造函数 打开新建投标文件向导窗体
        /// </summary>
        public FrmNavigation()
        {
            // This constructor leaves the folder and quotation info null and does not fill the
            // header, so a step form embedded later receives nulls in InitData.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数 文件目录和是否是查看标志
        /// </summary>
        /// <param name="biddingDic">文件目录</param>
        /// <param name="isView">是否是查看标志</param>
        public FrmNavigation(string biddingDic,SecondPriceInfoForBidder secondPriceInfo, bool isView)
        {
            InitializeComponent();
            this.biddingDic = biddingDic;
            this.isView = isView;
            secondPriceInfoForBidder = secondPriceInfo;

            // Must follow InitializeComponent, because it writes to labels that exist only after
            // the designer code has created them; secondPriceInfo must not be null here.
            InitCtrlData();
        }

        #region UI事件
        private void FrmNavigation_Load(object sender, EventArgs e)
        {
            //初始化导航控件
            try
            {
                // The step buttons are built first, so that StepIndex is set below only once the
                // list exists.
                ucNaviStep.CreateNaviList();

                //将步骤导航控件置于控件的中间
                ucNaviStep.Location = new Point((this.Width - ucNaviStep.Width) / 2, ucNaviStep.Location.Y);

                //设置当前的步骤为打开的步骤（初始化时 面向标准版设置为第1步）
                ucNaviStep.StepIndex = 1;
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the form still opens and is maximised
                // below.
                LogHelper.WriteLog("步骤导航初始化异常！" + ex.ToString());
            }

            this.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// 初始化表头数据
        /// </summary>
        private void InitCtrlData()
        {
            labTitle.Text = secondPriceInfoForBidder.OfferTitle;
            if (!string.IsNullOrEmpty(secondPriceInfoForBidder.OfferEndDateTime))
            {
                // Only a non-empty deadline is parsed; DateTime.Parse throws on text it cannot
                // read, which would abort the constructor. Example: "2021-12-22 11:10:35" is shown
                // as "2021-12-22 11:10".
                labEndTime.Text = DateTime.Parse(secondPriceInfoForBidder.OfferEndDateTime).ToString("yyyy-MM-dd HH:mm");
            }
        }


        /// <summary>
        /// 选择项改变前，将当前步骤保存
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <returns></returns>
        private bool ucNaviStep_SelectedIndexChangedBefore(object sender)
        {
            // Returns true only when the sender is a step button whose editor implements the step
            // interface and that editor's LeaveCurrentStep returns true; every other case,
            // including a null editor, returns false.
            if (sender != null && sender is WELRITEC.SecondPrice.SetpNavi.UCStepButton)
            {
                WELRITEC.SecondPrice.SetpNavi.UCStepButton ucStep = sender as WELRITEC.SecondPrice.SetpNavi.UCStepButton;
                if (ucStep.Editor != null)
                {
                    WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase stepCtrl = ucStep.Editor as WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase;
                    if (stepCtrl != null)
                    {
                        if (stepCtrl.LeaveCurrentStep() == true)
                        {
                            return true;
                            
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 导航栏选项内容加载
        /// </summary>
        /// <param name="sender">事件发送者</param>
        private void ucNaviStep_SelectedIndexChanged(object sender)
        {
            if (sender != null && sender is WELRITEC.SecondPrice.SetpNavi.UCStepButton)
            {
                WELRITEC.SecondPrice.SetpNavi.UCStepButton ucStep = sender as WELRITEC.SecondPrice.SetpNavi.UCStepButton;

                if (ucStep.Editor != null)
                {
                    // Only editors that are Forms are shown; an editor of any other type is
                    // ignored.
                    if ((object)ucStep.Editor is Form)
                    {
                        //将主窗体中的panel遍历 将上个窗体加载的窗口隐藏   重新打开时 就不需要重新加载了
                        //隐藏上个窗体的panel，确定显示正确的当前面板
                        if (this.pnlMain.Controls.Count > 0)
                        {
                            // The foreach casts every child of the panel to Form, so the panel
                            // must hold only step forms; all of them are hidden so that only the
                            // new one ends up visible.
                            foreach (Form frm in this.pnlMain.Controls)
                            {
                                frm.Visible = false;
                            }
                        }

                        naviStepFrm = (object)ucStep.Editor as Form;
                        // TopLevel must be false before a Form can be added to another control's
                        // Controls collection; WinForms throws otherwise.
                        naviStepFrm.TopLevel = false;
                        naviStepFrm.FormBorderStyle = FormBorderStyle.None;
                        naviStepFrm.Dock = DockStyle.Fill;

                        //窗体初始化
                        WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase navifrm = ucStep.Editor;


                        //窗体是否包含了，未包含加入否则刷新
                        //已存在 表明打开过  只要刷新数据即可
                        if (!this.pnlMain.Controls.Contains(naviStepFrm))
                        {
                            // First visit: embed the form and pass it the folder and quotation
                            // info. A form already in the panel only gets RefreshData, so its
                            // existing state is kept.
                            this.pnlMain.Controls.Add(naviStepFrm);
                            navifrm.InitData(biddingDic, secondPriceInfoForBidder);
                        }
                        else
                        {
                            navifrm.RefreshData();
                        }

                        // 显示当前打开的步骤窗体
                        naviStepFrm.Visible = true;
                        // Puts it above the other Fill-docked step forms in the z-order.
                        naviStepFrm.BringToFront();
                    }
                   
                }
            }
        }

        /// <summary>
        /// 不关闭窗体处理
        /// </summary>
        /// <param name="sender">当前窗体</param>
        /// <param name="e">关闭事件参数</param>
        private void FrmNavigation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isUpprice)
            {
                // A price state of "01" cancels closing outright, but each embedded step is still
                // asked to close below.
                e.Cancel = true;
            }
            foreach (object frm in pnlMain.Controls)
            {
                WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase navfrm = frm as WELRITEC.SecondPrice.SetpNavi.ISetpNaviPluginInterfaceBase;
                // CloseCurrentStep is called on each step form in panel order; any false return
                // cancels closing, and the loop still goes on so that every step is asked.
                bool retValue = navfrm.CloseCurrentStep();
                if (retValue == true)
                {
                    continue;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 控制ucnaviep控件在主窗体中的位置保持在中间位置
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void FrmNavigation_SizeChanged(object sender, EventArgs e)
        {
            //将步骤导航控件置于控件的中间
            ucNaviStep.Left = (this.Width - ucNaviStep.Width) / 2;
        }
        /// <summary>
        /// 关闭父窗体
        /// </summary>
        private void ucNaviStep_DelegateCloseParentEvent()
        {
            // Setting DialogResult on a modally shown form closes it, which raises FormClosing, so
            // the steps can still veto the close.
            this.DialogResult = DialogResult.OK;
        }

        private void ucNaviStep_DelegatePriceStateEvent(object isUp)
        {
            if (isUp != null)
            {
                // Only the exact string "01" sets the flag; any other string clears it, and null
                // leaves it unchanged.
                isUpprice = ((string)isUp).Equals("01");
            }
            
        }
        #endregion

    }
}
