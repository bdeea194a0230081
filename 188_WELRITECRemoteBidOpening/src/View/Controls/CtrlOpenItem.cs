/*
 * Renders one bid-opening row for a package. Init copies a PackInfo and an open type into the row
 * and picks which status and confirmation flags apply; SetFormInfo and IniExtractNumBtn then set
 * the labels, the action button and the random-number button. The action button's behaviour is
 * held in operType, which SetFormInfo and SetStyleAfterBidOpened set and lblOper_Click reads, so
 * Init must run before any click handler, since they all read packInfo. A click raises
 * EnterOpeningRoom for remote-decryption packages, or confirms or views the opening result through
 * OpenResultController and then re-runs Init. A separate link launches an external opening-hall
 * executable with the login token and stage details, and records the row in
 * Consts.Instance.OpenItem.
 */
using Comm.Library.Log;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.GlobalTimer;
using WELRITEC.Membership;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Common;
using EnumOpenType = WELRITEC.RemoteBidOpening.Common.EnumOpenType;
using Consts = WELRITEC.RemoteBidOpening.Common.Consts;
using WELRITEC.RemoteBidOpening.Controller;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.RemoteBidOpening.View.Controls
{
    public partial class CtrlOpenItem : UserControl
    {
        #region 字段/属性
        /// <summary>
        /// Snapshot of the server clock taken in Init; stays MinValue until Init has run.
        /// </summary>
        private DateTime serverTime = DateTime.MinValue;
        /// <summary>
        /// Package this row shows; null until Init receives a non-null package, and SetFormInfo and
        /// every click handler dereference it.
        /// </summary>
        private PackInfo packInfo = null;
        /// <summary>
        /// Kept so that the re-Init after confirming a result can pass the same opening time.
        /// </summary>
        private string openTime = "";
        /// <summary>
        /// Selects what lblOper_Click does; Init resets it to Unkonwn, and only SetFormInfo or
        /// SetStyleAfterBidOpened move it to EnterOpeningTool or WatchOpeningResult.
        /// </summary>
        private EnumOperType operType;
        private EnumOpenType openType;

        /// <summary>
        /// 是否可以开标的回调
        /// </summary>
        public event Action<bool, string> CanOpen;

        /// <summary>
        /// 进入开标大厅
        /// </summary>
        /// <param name="packInfoList"></param>
        /// <param name="openType"></param>
        public delegate void EnterOpeningRoomHandle(List<ProjectService.Model.PackInfo> packInfoList, EnumOpenType openType);
        /// <summary>
        /// Invoked by lblOper_Click with a one-item list when the row is in EnterOpeningTool mode;
        /// if nothing is assigned, that click does nothing.
        /// </summary>
        public EnterOpeningRoomHandle EnterOpeningRoom;
        //plugin
        WELRITEC.ProjectDetailsPlugin.IProjectDetailsT cqxsForm = null;
        /// <summary>
        /// Same plugin instance cast to Form; LblExtractNum_Click shows it, and it is assigned only
        /// when the cast succeeds, which is also the only case that makes the random-number button
        /// visible.
        /// </summary>
        private Form cqxsFormToView = null;
        #endregion

        #region 初始化

        public CtrlOpenItem()
        {
            InitializeComponent();
            // The opening-hall link is hidden by the designer and shown only when an opening
            // address is configured, since lblStartWebBrowser_Click builds its launch argument
            // from that address.
            if (!string.IsNullOrEmpty(Consts.Instance.GetOpeningAddress()))
            {
                this.pnlStartWebBrowser.Visible = true;
            }
        }

        internal void Init(EnumOpenType openType, ProjectService.Model.PackInfo packInfo, string openTime, string openingDecryptionTime = null)
        {

            // A null package leaves the row exactly as it was, including the previous operType.
            if (packInfo == null) return;
            this.openTime = openTime;
            operType = EnumOperType.Unkonwn;
            // Participation flag defaults to "00" and is replaced by the supplier opening status
            // that matches the open type.
            string isJoin = "00";
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlOper.Visible = true;
                this.openType = openType;
                this.packInfo = packInfo;
                serverTime = GlobalTimer.GlobalTimer._ServerTime;
                lblCode.Text = "[" + packInfo.PackNo + "]";
                lblName.Text = packInfo.PackName;
                switch (openType)
                {
                    case EnumOpenType.All:
                    case EnumOpenType.Price:
                        isJoin = packInfo.SupplierOpeningStatus;
                        break;
                    case EnumOpenType.Business:
                    case EnumOpenType.BusinessAndTech:
                        isJoin = packInfo.SupplierTechnicalOpeningStatus;
                        break;
                }
            });

            bool supplierConfirm = false;
            // A result field of "01" for the open type counts as confirmed, but when HasPublicSing
            // is set the flag is replaced outright by whether the package is public, ignoring the
            // result field.
            switch (openType)
            {
                case EnumOpenType.All:
                case EnumOpenType.Price:
                    supplierConfirm = packInfo.OpeningResultIsOk == "01";
                    if (Consts.Instance.HasPublicSing)
                    {
                        if (packInfo.IsPublicSing == "01") //公共标段
                        {
                            supplierConfirm = true;
                        }
                        else
                        {
                            supplierConfirm = false;
                        }
                    }
                    break;
                case EnumOpenType.Business:
                case EnumOpenType.BusinessAndTech:
                    supplierConfirm = packInfo.TechnicalOpeningResultIsOk == "01";
                    if (Consts.Instance.HasPublicSing)
                    {
                        if (packInfo.IsPublicSing == "01") //公共标段
                        {
                            supplierConfirm = true;
                        }
                        else
                        {
                            supplierConfirm = false;
                        }
                    }
                    break;
            }

            //开标状态根据开标类型选择相应状态
            string openingStatus = "";
            // Business has no branch here, so its status stays empty and SetFormInfo takes its
            // default branch.
            if (openType == EnumOpenType.All || openType == EnumOpenType.Price)
            {
                openingStatus = packInfo.OpeningStatus;
            }
            else if (openType == EnumOpenType.BusinessAndTech)
            {
                openingStatus = packInfo.TechnicalOpeningStatus;
            }

            SetFormInfo(openingStatus, openTime, isJoin, supplierConfirm, openingDecryptionTime);
            // Runs after SetFormInfo and outside ControlInvoke; it reads the packInfo field
            // assigned in the invoked block above.
            IniExtractNumBtn(openingStatus);
        }


        /// <summary>
        /// Builds the row's labels and action button from the status Init chose; all of it runs
        /// inside ControlInvoke and relies on packInfo already being set.
        /// </summary>
        private void SetFormInfo(string openingStatus, string openingTime, string isJoin, bool supplierConfirm, string openingDecryptionTime = null)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Decryption time takes precedence only when the config flag is "01" and a time
                // was passed; the re-Init from lblOper_Click passes none, so the label falls back
                // to the opening time.
                if (Consts.Instance.HasIsShowOpeningDecryptionTime() == "01" && !string.IsNullOrEmpty(openingDecryptionTime))
                {
                    lblEndTime.Text = openingDecryptionTime + " " + Consts.FinishDecodeStr;
                    // The time panel is resized only in this branch; the opening-time text keeps
                    // the current width.
                    pnlTime.Width = lblEndTime.Width + 10;
                }
                else
                {
                    if (!string.IsNullOrEmpty(openingTime))
                    {
                        lblEndTime.Text = openingTime + " " + Consts.OpenBidStr;
                    }
                    else
                    {
                        lblEndTime.Text = "";
                    }
                }
                //图标

                pictureBox1.Visible = true;

                // Starts as not opened; the status branches below overwrite it where they apply.
                lblOpenStatus.Text = Consts.NotOpenStr;
                switch (openingStatus)
                {
                    case "01":
                        {
                            //设置是否能够开标还是查看
                            lblOpenStatus.Text = Consts.HasOpenedStr;
                            // Remote decryption needs both confirmation and participation "01";
                            // server decryption needs only confirmation.
                            if (packInfo.BidDocumentDecryptionMethod == "00")//远程开标
                            {
                                if (supplierConfirm && isJoin == "01") //供应商已确认开标结果：01
                                    SetStyleAfterBidOpened(true);
                                else
                                    SetStyleAfterBidOpened(false);
                            }
                            else //服务器集中解密
                            {
                                if (supplierConfirm)
                                    SetStyleAfterBidOpened(true);
                                else
                                    SetStyleAfterBidOpened(false);
                            }

                            break;
                        }
                    case "02": //定稿
                        // When ISNoCaTender is "01" and the participation flag is not "01", the
                        // row shows the no-decryption note instead of any button and leaves this
                        // case early.
                        if (Consts.tenderProjectPacks.ISNoCaTender == "01")
                        {
                            if (Consts.Instance.IsParticipationDecode() != "01")
                            {
                                {
                                    lblDecryptByServer.Text = "该项目不需要参与解密";
                                    pnlOper.Visible = false;
                                    lblDecryptByServer.Visible = true;
                                    lblDecryptByServer.BringToFront();
                                }
                                break;
                            }
                        }

                        // Server decryption shows the note and hides the button; remote decryption
                        // arms the button to enter the opening tool.
                        if (packInfo.BidDocumentDecryptionMethod != "00")//服务器集中解密
                        {
                            lblOpenStatus.Text = Consts.OpeningInProcessStr;
                            pnlOper.Visible = false;
                            lblDecryptByServer.Visible = true;
                            lblDecryptByServer.AutoSize = true;
                            panelEx1.AutoSize = true;
                            lblDecryptByServer.BringToFront();
                        }
                        else
                        {
                            //是否可以显示开标按钮
                            operType = EnumOperType.EnterOpeningTool;
                            lblOpenStatus.Text = Consts.OpeningInProcessStr;
                            lblOper.Text = Consts.OpenBidStr;
                            pnlOper.Enabled = true;
                        }
                        break;
                    // Any status other than "01" or "02", including the empty one from Business,
                    // lands here.
                    default:
                        //除了开标开启确认和已经开标lblOpen开标按钮
                        if (Consts.tenderProjectPacks.ISNoCaTender == "01")
                        {
                            if (Consts.Instance.IsParticipationDecode() != "01")
                            {
                                {
                                    lblDecryptByServer.Text = "该项目不需要参与解密";
                                    pnlOper.Visible = false;
                                    lblDecryptByServer.Visible = true;
                                    lblDecryptByServer.AutoSize = true;
                                    panelEx1.AutoSize = true;
                                    lblDecryptByServer.BringToFront();
                                }
                                break;
                            }
                        }

                        LogHelper.WriteLog("远程开标-未获取到开标状态信息");
                        // The button is hidden in both sub-cases, yet operType is still set to
                        // EnterOpeningTool for remote decryption, so HasOpenControl reports true
                        // and StartBidOpeningConfirm can still trigger entry.
                        pnlOper.Visible = false;
                        if (packInfo.BidDocumentDecryptionMethod != "00")//服务器集中解密
                        {
                            pnlOper.Visible = false;
                            lblDecryptByServer.Visible = true;
                            lblDecryptByServer.AutoSize = true;
                            lblDecryptByServer.BringToFront();
                        }
                        else
                        {
                            pnlOper.Enabled = true;
                            operType = EnumOperType.EnterOpeningTool;
                        }
                        break;
                }
                // Centres the action panel in panelEx1 after its width may have changed; e.g. a
                // 158-wide, 42-high panel and a 60 by 22 button give x = 49, y = 10.
                pnlOper.Location = new Point((panelEx1.Width - pnlOper.Width) / 2,
                                (panelEx1.Height - pnlOper.Height) / 2);
            });
        }

        /// <summary>
        /// Sets the action for an opened package: confirm or view when isShowSupplierConfirm is
        /// true, otherwise hide it.
        /// </summary>
        private void SetStyleAfterBidOpened(bool isShowSupplierConfirm)
        {
            if (isShowSupplierConfirm)
            {
                // Shows the make icon and confirm text while ShowConfirm says confirmation is
                // still due, otherwise the look icon and view text; both click through to
                // WatchOpeningResult.
                if (!ShowConfirm())
                {
                    pictureBox1.Image = Properties.Resources.look;
                    lblOper.Text = Consts.WatchOpeningResultStr;
                }
                else
                {
                    pictureBox1.Image = Properties.Resources.make;
                    lblOper.Text = Consts.ConfirmOpeningResultStr;
                }
                operType = EnumOperType.WatchOpeningResult;
                // The handler is detached so that forcing the label to the panel width does not
                // re-run lblOper_SizeChanged and resize the panel from it.
                lblOper.SizeChanged -= lblOper_SizeChanged;
                lblOper.Width = pnlOper.Width;
                lblOper.SizeChanged += lblOper_SizeChanged;
                pnlOper.Enabled = true;
            }
            else
            {
                // Without confirmation the action is hidden, and operType keeps whatever value it
                // had.
                pnlOper.Visible = false;
            }
        }
        /// <summary>
        /// 是否需要确认开标结果
        /// </summary>
        /// <returns></returns>
        private bool ShowConfirm()
        {
            // Any confirm status other than "00" means no confirm button.
            if (packInfo.BidOpeningResultConfirmStatus != "00") //已确认开标！ 不显示确认按钮了！
            {
                return false;
            }
            else
            {
                // Stage "00" under qualification method "00" never asks for confirmation.
                if (ProjectInfo.TenderProjectPacks.QualificationMethod == "00") //资审方式是 通用作业方式
                {
                    if (ProjectContext.StageType == "00") //投标阶段
                    {
                        return false;
                    }
                }
                // Same mapping as lblStartWebBrowser_Click: Price to "02", All to "00", both
                // Business types to "01".
                string packType = "00";
                switch (openType)
                {
                    case EnumOpenType.Price:
                        packType = "02";
                        break;
                    case EnumOpenType.All:
                        packType = "00";
                        break;
                    case EnumOpenType.Business:
                    case EnumOpenType.BusinessAndTech:
                        packType = "01";
                        break;
                }
                // In a two-stage opening, the non-price stages ask for confirmation only once the
                // bid price is submitted; e.g. Business with IsSubmitBidPrice "00" returns false.
                if (packInfo.IsTwoBidOpening == "01" && packType != "02")
                {
                    if (packInfo.IsSubmitBidPrice == "00")
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        public void SetCodeWidth()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Uses 6-pixel margins; when both preferred widths exceed the title width minus
                // 12, a long code is capped at half; e.g. width 366 with preferred widths 200 and
                // 200 gives code 177 and name 167.
                if (lblCode.PreferredWidth + lblName.PreferredWidth > pnlTitle.Width - 12)
                {
                    if (lblCode.PreferredWidth > pnlTitle.Width / 2 - 6)
                    {
                        lblCode.Width = pnlTitle.Width / 2 - 6;
                        lblName.Width = pnlTitle.Width / 2 - 16;
                    }
                    else
                    {
                        // A code within half the width keeps its full width, and the name takes
                        // the rest.
                        lblCode.AutoEllipsis = false;
                        lblCode.AutoSize = true;
                        lblName.Width = pnlTitle.Width - lblCode.Width - 6;
                    }
                }
                else
                {
                    lblName.AutoEllipsis = false;
                    lblCode.AutoEllipsis = false;
                    lblCode.AutoSize = true;
                    lblName.AutoSize = true;
                }

                // The name always follows the code with a 6-pixel gap, whichever branch ran.
                lblName.Location = new Point(lblCode.Location.X + lblCode.Width + 6, lblName.Location.Y);
            });
        }


        /// <summary>
        /// Re-fits the code and name each time the docked title panel resizes.
        /// </summary>
        private void pnlTitle_SizeChanged(object sender, EventArgs e)
        {
            SetCodeWidth();
        }
        #endregion

        #region Operat

        private void lblOper_SizeChanged(object sender, EventArgs e)
        {
            // This first assignment is overwritten by both branches below.
            pnlOper.Width = lblOper.Location.X + lblOper.Width + 6;
            if (pictureBox1.Visible)
            {
                // With the icon, the panel is the label plus the icon plus 12; e.g. a 32 label and
                // a 16 icon give 60, with the icon at x 6 and the label at x 28.
                pnlOper.Width = lblOper.Width + pictureBox1.Image.Width + 12;
                pictureBox1.Location = new Point(6, pictureBox1.Location.Y);
                lblOper.Location = new Point(pictureBox1.Location.X + pictureBox1.Width + 6, lblOper.Location.Y);
            }
            else
            {
                // Without the icon the label is centred in a panel 12 wider than it.
                pnlOper.Width = lblOper.Width + 12;
                lblOper.Location = new Point((pnlOper.Width - lblOper.Width) / 2, lblOper.Location.Y);
            }
        }

        /// <summary>
        /// Also wired to pictureBox1's click, so the icon and the label act the same.
        /// </summary>
        private void lblOper_Click(object sender, EventArgs e)
        {
            switch (operType)
            {
                case EnumOperType.EnterOpeningTool:
                    {
                        // Server-decryption packages only show a message here, even if
                        // EnterOpeningTool was set.
                        if (packInfo.BidDocumentDecryptionMethod != "00")//服务器集中解密
                        {
                            MessageBox.Show(this, "此项目（包件）为服务器集中解密！");
                            break;
                        }
                        if (EnterOpeningRoom != null)
                        {
                            List<PackInfo> packList = new List<PackInfo>();
                            packList.Add(packInfo);
                            EnterOpeningRoom(packList, openType);
                        }
                    }
                    break;
                case EnumOperType.WatchOpeningResult:
                    {
                        // Passes the current label text, confirm or view, to the controller, then
                        // re-runs Init on the same packInfo object to redraw the row; no
                        // decryption time is passed, so the time label shows the opening time.
                        OpenResultController.Instance.ConfirmOpenResult(this, packInfo, openType, lblOper.Text);
                        Init(openType, packInfo, openTime);
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Runs the same path as a user click on the action label.
        /// </summary>
        internal void StartBidOpeningConfirm()
        {
            lblOper_Click(this.lblOper, new EventArgs());
        }

        internal bool HasOpenControl()
        {
            // True only when the row is armed to enter the opening tool for a remote-decryption
            // package.
            if (operType == EnumOperType.EnterOpeningTool && packInfo.BidDocumentDecryptionMethod == "00")
                return true;
            return false;
        }
        #endregion

        private void lblName_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblCode_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化随机数抽取按钮
        /// </summary>
        private void IniExtractNumBtn(string openingStatus)
        {
            try
            {
                // The button shows only for classification "01" packages with a floating rate
                // whose opening status is "01"; any other case hides all four parts.
                if (packInfo != null //存在包件信息
                    && packInfo.ProjectClassification == "01"
                    && packInfo.HasFloatingRate == "01"//项目存在浮动系数
                    && openingStatus == "01") //标书已解密
                {
                    // Each qualifying Init resolves a fresh plugin instance and initialises it
                    // with the shared tender packs.
                    cqxsForm = PluginsContainer.Resolve<IProjectDetailsT>("FrmRandomNum", IOCConsts.LifeType.NewInstance);
                    if (cqxsForm != null)
                    {
                        cqxsFormToView = cqxsForm as Form;
                        if (cqxsFormToView != null)
                        {
                            cqxsForm.Init(Consts.tenderProjectPacks);
                            cqxsFormToView.Name = "FrmRandomNum";
                            pnlExtractNum.Visible = true;
                            pnlExtractBtn.Visible = true;
                            lblExtractNum.Visible = true;
                            picExtractNum.Visible = true;
                            pnlExtractBtn.Enabled = true;
                        }
                        else
                        {
                            pnlExtractNum.Visible = false;
                            pnlExtractBtn.Visible = false;
                            lblExtractNum.Visible = false;
                            picExtractNum.Visible = false;
                            pnlExtractBtn.Enabled = false;
                        }
                    }
                    else
                    {
                        pnlExtractNum.Visible = false;
                        pnlExtractBtn.Visible = false;
                        lblExtractNum.Visible = false;
                        picExtractNum.Visible = false;
                        pnlExtractBtn.Enabled = false;
                        // A failed resolve shows a modal message and logs it rather than throwing.
                        FrmMessageBox.FrmMessage.ShowModal("初始化随机数抽取按钮失败");
                        LogHelper.WriteLog("初始化随机数抽取按钮失败");
                    }
                }
                else
                {
                    pnlExtractNum.Visible = false;
                    pnlExtractBtn.Visible = false;
                    lblExtractNum.Visible = false;
                    picExtractNum.Visible = false;
                    pnlExtractBtn.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from resolving or from the plugin's Init, hides the
                // button and reports the message.
                pnlExtractNum.Visible = false;
                pnlExtractBtn.Visible = false;
                lblExtractNum.Visible = false;
                picExtractNum.Visible = false;
                pnlExtractBtn.Enabled = false;
                FrmMessageBox.FrmMessage.ShowModal("初始化随机数抽取按钮发生错误：" + ex.Message);
                LogHelper.WriteLog("初始化随机数抽取按钮发生错误：", ex);
            }
        }

        /// <summary>
        /// 随机数抽取按钮点击执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LblExtractNum_Click(object sender, EventArgs e)
        {
            // Owned by the parent form so it stays modal over it; reachable only after
            // IniExtractNumBtn assigned the form, since the button is hidden otherwise.
            cqxsFormToView.ShowDialog(this.ParentForm);
        }

        private void lblStartWebBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one opening-hall process may run; a running one with this name stops the
                // launch.
                Process[] processes1 = Process.GetProcessesByName("WELRITEC.BatchPacksBidOpeningV5");
                if (processes1 != null && processes1.Length != 0)
                {
                    MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("qingxianguanbikaibiaodating", "请先关闭已经在运行的开标大厅窗口!"));
                    return;
                }
                // This local shadows the field and is sent to the hall as the stage type code.
                string openType = "00";
                switch (this.openType)
                {
                    case EnumOpenType.Price:
                        // Each branch refuses to launch before its stage's opening time; a
                        // DateTime.Parse failure ends in the catch block and is only logged.
                        if (GlobalTimer.GlobalTimer._ServerTime.CompareTo(DateTime.Parse(packInfo.OpeningTime)) < 0)
                        {
                            MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("weidaokaibiaoshijian", "还未到开标时间!"));
                            return;
                        }
                        openType = "02";
                        break;
                    case EnumOpenType.All:
                        if (GlobalTimer.GlobalTimer._ServerTime.CompareTo(DateTime.Parse(packInfo.OpeningTime)) < 0)
                        {
                            MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("weidaokaibiaoshijian", "还未到开标时间!"));
                            return;
                        }
                        openType = "00";
                        break;

                    case EnumOpenType.Business:
                    case EnumOpenType.BusinessAndTech:
                        if (GlobalTimer.GlobalTimer._ServerTime.CompareTo(DateTime.Parse(packInfo.TechnicalOpeningTime)) < 0)
                        {
                            MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("weidaokaibiaoshijian", "还未到开标时间!"));
                            return;
                        }
                        openType = "01";
                        break;
                }
                // The argument is the opening address with token, supplier, stage id and stage
                // type as query values, followed by the space-separated tender number, stage type
                // code, stage id and project stage type.
                string httpSink = Consts.Instance.GetOpeningAddress()+ "?token=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&supplier=supplier" + "&stageId=" + this.packInfo.StageId + "&openStageType=" + openType + " "
                       + ProjectInfo.TenderProjectPacks.TenderNoNumber + " " + openType + " " + this.packInfo.StageId + " " + ProjectContext.StageType;
                string sName = ProjectInfo.TenderProjectPacks.TenderNoNumber;
                Process.Start(Path.Combine(Application.StartupPath, @"utils\welritec_kbdt\WELRITEC.BatchPacksBidOpeningV5.exe"), httpSink);
                // Records this row as the one that launched the hall.
                Consts.Instance.OpenItem = this;
            }
            catch (Exception ex)
            {
                // Launch failures are logged only; the user sees no message.
                Comm.Library.Log.LogHelper.WriteLog("启动浏览器进入开标大厅失败", ex);
            }
        }
    }
}
