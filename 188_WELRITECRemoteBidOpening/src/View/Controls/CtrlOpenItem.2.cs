using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CountdownTime;
using WELRITEC.FormBase.Controller;
using WELRITEC.JsonHelper;
using WELRITEC.Membership;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.Model.Xml;
using WELRITEC.RemoteBidOpening.Properties;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.RemoteBidOpening.Controller;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.GlobalTimer;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.BaseLibrary.Controller;
using WELRITEC.UserService;
using WELRITEC.UserService.Model;
using WELRITEC.ProjectService;

namespace WELRITEC.RemoteBidOpening.View.Controls
{
    public partial class CtrlOpenItem : UserControl
    {
        /// <summary>
        /// This handler receives the packs and the open type when the user enters the opening tool.
        /// </summary>
        public delegate void EnterOpeningRoomHandle(List<PackInfo> packInfoList, EnumOpenType openType);

        public EnumOperType operType = EnumOperType.Unkonwn;
        public EnumOpenType openType = EnumOpenType.UnKnown;

        private DateTime serverTime = DateTime.MinValue;
        public PackInfo packInfo = null;
        public String openTime = "";
        public EnterOpeningRoomHandle EnterOpeningRoom;
        public event Action<bool, String> CanOpen;
        IProjectDetailsT cqxsForm = null;
        private Form cqxsFormToView = null;

        public CtrlOpenItem()
        {
            InitializeComponent();
            // The hall launch button appears only when an opening address is configured.
            if (!string.IsNullOrEmpty(Consts.Instance.GetOpeningAddress()))
            {
                this.pnlStartWebBrowser.Visible = true;
            }
        }

        internal void Init(EnumOpenType openType, PackInfo packInfo, String openTime, string openingDecryptionTime = null)
        {
            // A null pack leaves the row and its fields unchanged.
            if (packInfo == null)
            {
                return;
            } 

            this.openTime = openTime;
            operType = EnumOperType.Unkonwn;
            String isSupplierJoin = "00";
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
                        isSupplierJoin = packInfo.SupplierOpeningStatus;
                        break;
                    case EnumOpenType.Business:
                    case EnumOpenType.BusinessAndTech:
                        isSupplierJoin = packInfo.SupplierTechnicalOpeningStatus;
                        break;
                }
            });
            bool supplierConfirm = false;
            switch (openType)
            {
                case EnumOpenType.All:
                case EnumOpenType.Price:
                    supplierConfirm = packInfo.OpeningResultIsOk == "01";
                    // When public signing is configured, IsPublicSing alone decides the flag, and
                    // the result-confirmed value read above is overridden.
                    if (Consts.Instance.HasPublicSing)
                    {
                        if (packInfo.IsPublicSing == "01")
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
                        if (packInfo.IsPublicSing == "01")
                        {
                            supplierConfirm = true;
                        }
                        else
                        {
                            supplierConfirm = false;
                        }
                    }
                    break;
                case EnumOpenType.UnKnown:
                    break;
            }
            string openingStatus = "";
            if (openType == EnumOpenType.All || openType == EnumOpenType.Price)
            {
                openingStatus = packInfo.OpeningStatus;
            }
            else if (openType == EnumOpenType.BusinessAndTech)
            {
                openingStatus = packInfo.TechnicalOpeningStatus;
            }
            SetFormInfo(openingStatus, openTime, isSupplierJoin, supplierConfirm, openingDecryptionTime);
            //是否显示开启随机数抽取plugin控件
            IniExtractNumBtn(openingStatus);
        }

        private void SetFormInfo(String openingStatus, String openingTime, String isJoin, bool supplierConfirm, string openingDecryptionTime = null)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (Consts.Instance.HasIsShowOpeningDecryptionTime() == "01" && !string.IsNullOrEmpty(openingDecryptionTime))
                {
                    this.lblEndTime.Text = openingDecryptionTime + " " + Consts.FinishDecodeStr;
                    // pnlTime widens to fit the decryption-finished text plus 10 px. The other
                    // branch leaves its width as it was.
                    this.pnlTime.Width = lblEndTime.Width + 10;
                }
                else
                {
                    if (!String.IsNullOrEmpty(openingTime))
                    {
                        this.lblEndTime.Text = openingTime + " " + Consts.OpenBidStr;
                    }
                    else
                    {
                        this.lblEndTime.Text = "";
                    }
                }
                pictureBox1.Visible = true;
                this.lblOpenStatus.Text = Consts.NotOpenStr;
                switch (openingStatus)
                {
                    case "01"://已开标
                        this.lblOpenStatus.Text = Consts.HasOpenedStr;
                        // With single-terminal decryption ("00") the action appears only when the
                        // supplier has both confirmed and joined. Other decryption methods need
                        // only the confirmation.
                        if (packInfo.BidDocumentDecryptionMethod == "00") //单台终端解密
                        {
                            if (supplierConfirm && isJoin == "01")
                            {
                                //有权限开标 并已确认开标结果
                                SetStyleAfterBidOpened(true);
                            }
                            else
                            {
                                SetStyleAfterBidOpened(false);
                            }
                        }
                        else
                        {
                            if (supplierConfirm)
                            {
                                //有权限开标 并已确认开标结果
                                SetStyleAfterBidOpened(true);
                            }
                            else
                            {
                                SetStyleAfterBidOpened(false);
                            }
                        }
                        break;
                    case "02"://开标中
                        // For no-CA tender projects that do not take part in decryption, a fixed
                        // notice replaces the action. This break leaves the switch before the
                        // decryption-method check, but the centering below still runs.
                        if (Consts.tenderProjectPacks.ISNoCaTender == "01")//如果是否网上无CA投标项目等于是
                        {
                            if (Consts.Instance.IsParticipationDecode() != "01")//如果不参加解密等于否
                            {
                                lblDecryptByServer.Text = "该项目不需要参与解密";
                                pnlOper.Visible = false;
                                lblDecryptByServer.Visible = true;
                                lblDecryptByServer.BringToFront();
                                break;

                            }

                        }

                        if (packInfo.BidDocumentDecryptionMethod != "00")//解密方式不等于WAT客户端解密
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
                            //窗口操作方式
                            operType = EnumOperType.EnterOpeningTool;
                            lblOpenStatus.Text = Consts.OpeningInProcessStr;
                            lblOper.Text = Consts.OpenBidStr;
                            pnlOper.Enabled = true;
                        }

                        break;
                    // This branch covers every status other than "01" and "02", including an empty
                    // one.
                    default:

                        if (Consts.tenderProjectPacks.ISNoCaTender == "01")//如果是否网上无CA投标项目等于是
                        {
                            if (Consts.Instance.IsParticipationDecode() != "01")//如果不参加解密等于否
                            {
                                lblDecryptByServer.Text = "该项目不需要参与解密";
                                pnlOper.Visible = false;
                                lblDecryptByServer.Visible = true;
                                lblDecryptByServer.AutoSize = true;
                                panelEx1.AutoSize = true;
                                lblDecryptByServer.BringToFront();
                                break;
                            }
                        }

                        Comm.Library.Log.LogHelper.WriteLog("远程开标-未获取到开标状态信息");

                        pnlOper.Visible = false;
                        if (packInfo.BidDocumentDecryptionMethod != "00")
                        {
                            pnlOper.Visible = false;
                            lblDecryptByServer.Visible = true;
                            lblDecryptByServer.AutoSize = true;
                            lblDecryptByServer.BringToFront();

                        }
                        else
                        {
                            //窗口操作方式
                            pnlOper.Enabled = true;
                            operType = EnumOperType.EnterOpeningTool;
                        }

                        break;
                }
                // Re-center pnlOper inside panelEx1 after its width may have changed. For example,
                // with panelEx1 at 158×42 and pnlOper at 60×22, the location is (49, 10).
                pnlOper.Location = new Point((panelEx1.Width - pnlOper.Width) / 2, (panelEx1.Height - pnlOper.Height) / 2);
            });
        }

        private void SetStyleAfterBidOpened(bool isShowSupplierConfirm)
        {
            if (isShowSupplierConfirm)
            {
                if (!ShowConfirm())
                {
                    pictureBox1.Image = Resources.look;
                    lblOper.Text = Consts.WatchOpeningResultStr;
                }
                else
                {
                    pictureBox1.Image = Resources.make;
                    lblOper.Text = Consts.ConfirmOpeningResultStr;
                }
                lblDecryptByServer.Visible=false;
                // Viewing and confirming share one operType. ConfirmOpenResult receives
                // lblOper.Text, and that text is what tells the two apart.
                operType = EnumOperType.WatchOpeningResult;
                //确认开标按钮宽度自适应
                lblOper.SizeChanged -= lblOper_SizeChanged;
                lblOper.Width = pnlOper.Width;
                lblOper.SizeChanged += lblOper_SizeChanged;
                pnlOper.Enabled = true;
            }
            else
            {
                pnlOper.Visible = false;
            }
        }

        private bool ShowConfirm()
        {
            // Only confirm status "00" offers the confirm text. Any other value shows the
            // view-result text.
            if (packInfo.BidOpeningResultConfirmStatus != "00")
            {
                return false;
            }
            if (ProjectInfo.TenderProjectPacks.QualificationMethod == "00"
                    && ProjectContext.StageType == "00")
            {
                return false;
            }
            // Stage codes are "00" for All, "01" for business or technical, and "02" for price.
            // The hall launch below uses the same mapping.
            String openType = "00";
            switch (this.openType)
            {
                case EnumOpenType.Price:
                    openType = "02";
                    break;
                case EnumOpenType.All:
                    openType = "00";
                    break;
                case EnumOpenType.Business:
                case EnumOpenType.BusinessAndTech:
                    openType = "01";
                    break;
            }
            // In a two-stage opening, non-price stages offer confirmation unless IsSubmitBidPrice
            // is "00".
            if (packInfo.IsTwoBidOpening == "01" && openType != "02")
            {
                if (packInfo.IsSubmitBidPrice == "00")
                {
                    return false;
                }
            }
            return true;
        }

        public void SetCodeWidth()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                // When code and name together exceed the title width minus 12, the code label is
                // capped at half the width minus 6. For example, with a 243-wide title the cap is
                // 115. A code that fits autosizes and the name gets the rest minus 6. Otherwise
                // the code gets 115 and the name gets 105.
                if ((lblCode.PreferredWidth + lblName.PreferredWidth) > pnlTitle.Width - 12)
                {
                    if (lblCode.PreferredWidth <= (pnlTitle.Width / 2 - 6))
                    {
                        lblCode.AutoEllipsis = false;
                        lblCode.AutoSize = true;
                        lblName.Width = pnlTitle.Width - lblCode.Width - 6;
                    }
                    else
                    {
                        lblCode.Width = pnlTitle.Width / 2 - 6;
                        lblName.Width = pnlTitle.Width / 2 - 16;
                    }
                }
                else
                {
                    lblName.AutoEllipsis = false;
                    lblCode.AutoEllipsis = false;
                    lblCode.AutoSize = true;
                    lblName.AutoSize = true;
                }
                // The name label always starts 6 px to the right of the code label.
                lblName.Location = new Point(lblCode.Location.X + lblCode.Width + 6, lblName.Location.Y);
            });
        }

        private void pnlTitle_SizeChanged(object sender, EventArgs e)
        {
            this.SetCodeWidth();
        }

        private void lblOper_SizeChanged(object sender, EventArgs e)
        {
            pnlOper.Width = lblOper.Location.X + lblOper.Width + 6;
            if (pictureBox1.Visible)
            {
                // This assumes pictureBox1 holds an image while it is visible. Text of width 32
                // gives 32 + 16 + 12 = 60, with the icon at 6 and the text at 28.
                pnlOper.Width = lblOper.Width + pictureBox1.Image.Width + 12;
                pictureBox1.Location = new Point(6, pictureBox1.Location.Y);
                lblOper.Location = new Point(pictureBox1.Location.X + pictureBox1.Width + 6, lblOper.Location.Y);
            }
            else
            {
                // Without the icon, 6 px is left on each side and the text is centered. For
                // example, text 32 wide gives a 44-wide panel with the text at 6.
                pnlOper.Width = lblOper.Width + 6 + 6;
                lblOper.Location = new Point((pnlOper.Width - lblOper.Width) / 2, lblOper.Location.Y);
            }
        }

        private void lblOper_Click(object sender, EventArgs e)
        {
            switch (operType)
            {
                case EnumOperType.EnterOpeningTool:
                    // Packs decrypted centrally by the server cannot enter the opening tool from
                    // this row.
                    if (packInfo.BidDocumentDecryptionMethod != "00")
                    {
                        MessageBox.Show(this,"此项目（包件）为服务器集中解密！");
                        return;
                    }
                    if (EnterOpeningRoom != null)
                    {
                        // This row always hands over a one-pack list.
                        EnterOpeningRoom.Invoke(new List<PackInfo> { packInfo }, openType);
                    }
                    break;
                case EnumOperType.WatchOpeningResult:
                    OpenResultController.Instance.ConfirmOpenResult(this, packInfo, this.openType, lblOper.Text);
                    // Init runs again so the row shows the status after confirmation.
                    // openingDecryptionTime is not passed here, so the time label falls back to
                    // the opening-time text even if a decryption time was shown before.
                    this.Init(openType, this.packInfo, openTime);
                    break;
            }
        }

        internal void StartBidOpeningConfirm()
        {
            // This follows the same path as a user click, so its effect depends on the current
            // operType.
            lblOper_Click(this.lblOper, new EventArgs());
        }

        internal bool HasOpenControl()
        {

            // This is true only when the row is in enter-tool mode and the pack uses client
            // decryption "00".
            return operType == EnumOperType.EnterOpeningTool && packInfo.BidDocumentDecryptionMethod == "00";
        }

        private void lblName_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblCode_Click(object sender, EventArgs e)
        {
        }

        private void IniExtractNumBtn(string openingStatus)
        {
            try
            {
                // The extraction controls appear only for classification "01" with floating rate
                // "01" once opening status is "01". Every other path hides all five, including a
                // failed resolve and an exception.
                if (packInfo != null && packInfo.ProjectClassification == "01" && packInfo.HasFloatingRate == "01" && openingStatus == "01")
                {
                    cqxsForm = PluginsContainer.Resolve<IProjectDetailsT>("FrmRandomNum", IOCConsts.LifeType.Transient);
                    if (cqxsForm != null)
                    {
                        cqxsFormToView = cqxsForm as Form;
                        if (cqxsFormToView != null)
                        {
                            cqxsForm.Init(Consts.tenderProjectPacks);//随机数组件项目信息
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
                        FrmMessageBox.FrmMessage.ShowModal("初始化随机数抽取按钮失败");
                        Comm.Library.Log.LogHelper.WriteLog("初始化随机数抽取按钮失败");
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
            catch (Exception e)
            {
                pnlExtractNum.Visible = false;
                pnlExtractBtn.Visible = false;
                lblExtractNum.Visible = false;
                picExtractNum.Visible = false;
                pnlExtractBtn.Enabled = false;
                FrmMessageBox.FrmMessage.ShowModal("初始化随机数抽取按钮发生错误：" + e.Message);
                Comm.Library.Log.LogHelper.WriteLog("初始化随机数抽取按钮发生错误：", e);
            }
        }

        private void LblExtractNum_Click(object sender, EventArgs e)
        {

            // The controls that raise this event become visible only after IniExtractNumBtn has
            // set cqxsFormToView.
            cqxsFormToView.ShowDialog(this.ParentForm);
           
        }

     

        private void lblStartWebBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one hall process may run. An existing process with this name blocks a
                // second launch.
                Process[] processes1 = Process.GetProcessesByName("WELRITEC.BatchPacksBidOpeningV5");
                if (processes1 != null && processes1.Length != 0)
                {
                    MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("qingxianguanbikaibiaodating", "请先关闭已经在运行的开标大厅窗口!"));
                    return;
                }
                string openType = "00";
                switch (this.openType)
                {
                    case EnumOpenType.Price:
                        // The server time, not the local clock, gates entry. An empty or
                        // unparsable opening time throws, and the catch below only logs it.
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
                // Process.Start splits this string on spaces. The first argument is the URL with
                // its query, followed by tender number, stage code, stage id and stage type.
                string httpSink = Consts.Instance.GetOpeningAddress()+ "?token=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&supplier=supplier" + "&stageId=" + this.packInfo.StageId + "&openStageType=" + openType + " "
                       + ProjectInfo.TenderProjectPacks.TenderNoNumber + " " + openType + " " + this.packInfo.StageId + " " + ProjectContext.StageType;
                string sName = ProjectInfo.TenderProjectPacks.TenderNoNumber;
                Process.Start(Path.Combine(Application.StartupPath, @"utils\welritec_kbdt\WELRITEC.BatchPacksBidOpeningV5.exe"), httpSink);
                // This row is recorded only after the process starts. If Process.Start throws,
                // this line is skipped.
                Consts.Instance.OpenItem = this;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("启动浏览器进入开标大厅失败", ex);
            }
        }

      
    }
}
