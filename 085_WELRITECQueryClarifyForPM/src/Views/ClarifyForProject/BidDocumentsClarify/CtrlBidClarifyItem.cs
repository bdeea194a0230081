/*
 * Shows one clarification letter as a row: Init stores the letter, fills the title, optionally
 * localizes the labels, starts a countdown to the reply deadline and picks the status and action
 * labels from ReplyStatus. A CountdownTimeController raises CountdownTime, which ShowCountdownTime
 * turns into day, hour and minute digits. The view action opens FrmBidLookClarify; the clarify
 * action sends the letter id on a background thread and opens FrmToClarify, raising
 * ReceviceMessage when that dialog returns OK. Both click handlers read _clarifyLetter, so Init
 * must run before either is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;
using WELRITEC.QueryClarifyService.Model;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    /// <summary>
    /// 澄清项目
    /// </summary>
    public partial class CtrlBidClarifyItem : UserControl
    {
        #region 成员变量

        /// <summary>
        /// 澄清数据实体
        /// </summary>
        private ClarifyLetter _clarifyLetter;

        /// <summary>
        /// 倒计时控制器
        /// </summary>
        private CountdownTimeController _countDownHandle;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlBidClarifyItem()
        {
            InitializeComponent();
            // Stopping on disposal unsubscribes ShowCountdownTime, so later ticks no longer reach
            // this control after it is gone.
            Disposed += (s, e) => StopCountDown();
        }

        #endregion

        #region 公共函数

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="clarifyLetter"></param>
        internal void Init(ClarifyLetter clarifyLetter)
        {
            _clarifyLetter = clarifyLetter;
            lblClarifyTitle.Text = clarifyLetter.Title;

            // Localization runs before the deadline and status code, so later assignments such as
            // the relabeled lblToClarify text replace the localized values instead of being
            // replaced by them.
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                InitializeLanguage();
            }

            //开始倒计时
            if (!string.IsNullOrEmpty(clarifyLetter.ReplyEndTime))
            {
                // Convert.ToDateTime throws out of Init if ReplyEndTime does not parse. The
                // end-time text drops the last three characters, e.g. a 19-character value with a
                // ":ss" seconds suffix keeps 16. With an empty ReplyEndTime no countdown starts
                // and the designer's placeholder digits and end-time text stay on screen.
                StartCountDown(Convert.ToDateTime(clarifyLetter.ReplyEndTime));
                lblEndTime.Text = Consts.GetLangHelperInstance().GetValueByKey("kuohaojiezhi", "( 截止：") + clarifyLetter.ReplyEndTime.Substring(0, (clarifyLetter.ReplyEndTime.Length - 3)) + " )";
                lblEndTime.Location = new Point(214, lblEndTime.Location.Y);
                lblEndTime.Width = 180;
            }
            // Only the exact string "00" counts as unreplied; any other value, including null,
            // shows the replied state with the view action.
            if (clarifyLetter.ReplyStatus == "00")//未回复澄清
            {
                lblNotRecovery.Visible = true;
                lblRecoveryOver.Visible = false;
                lblLookClarify.Visible = false;
                // In this stage combination the clarify label only changes its text and icon; it
                // is still lblToClarify, so a click still runs lblToClarify_Click.
                if (StageTypeExplain.IsQualifition && StageTypeExplain.StageTypeBid)
                {
                    lblToClarify.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
                    lblToClarify.Image = Properties.Resources.chaKanHuiFu16_16;
                }
                lblToClarify.Visible = true;

            }
            else
            {
                lblNotRecovery.Visible = false;
                lblRecoveryOver.Visible = true;
                lblLookClarify.Visible = true;
                lblToClarify.Visible = false;
            }
        }


        #endregion

        #region 私有函数

        /// <summary>
        /// 初始化多语言
        /// </summary>
        private void InitializeLanguage()
        {
            //已回复
            lblRecoveryOver.Text = Consts.GetLangHelperInstance().GetValueByKey("yihuifu", "已回复");
            lblRecoveryOver.Width = 62;
            //未回复
            lblNotRecovery.Text = Consts.GetLangHelperInstance().GetValueByKey("weihuifu", "未回复");
            lblNotRecovery.Width = 62;
            //截止剩余
            lblTextGet.Text = Consts.GetLangHelperInstance().GetValueByKey("jiezhishengyu", "截止剩余：");
            lblTextGet.Location = new Point(3, lblTextGet.Location.Y);
            //澄清
            lblToClarify.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidClarifyItem_lblToClarify", "    澄清");
            lblToClarify.Width = 78;
            lblToClarify.TextAlign = ContentAlignment.MiddleRight;
            lblToClarify.Location = new Point(21, lblToClarify.Location.Y);

            //查看
            lblLookClarify.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidClarifyItem_lblLookClarify", "    查看");
            lblLookClarify.Width = 78;
            lblLookClarify.TextAlign = ContentAlignment.MiddleRight;
            lblLookClarify.Location = new Point(21, lblToClarify.Location.Y);

            lblTextDate.Text = Consts.GetLangHelperInstance().GetValueByKey("tian", "天");
            lblTextHour.Text = Consts.GetLangHelperInstance().GetValueByKey("shi", "时");
            lblTextMinute.Text = Consts.GetLangHelperInstance().GetValueByKey("fen", "分");
        }


        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="deadlineTime">截止时间</param>
        public void StartCountDown(DateTime deadlineTime)
        {
            // The controller is kept in a field. Each call stops the previous countdown first.
            StopCountDown();
            // A fresh controller is made on every call; the StopCountDown call above has already
            // detached and stopped the previous one.
            _countDownHandle = new CountdownTimeController();
            _countDownHandle.CountdownTime += ShowCountdownTime;
            _countDownHandle.StartCountDown(deadlineTime, 1000);
        }

        /// <summary>
        /// 停止倒计时
        /// </summary>
        private void StopCountDown()
        {
            // A second call finds the field null and does nothing, so the dispose handler can run
            // after an explicit stop.
            if (_countDownHandle != null)
            {
                _countDownHandle.CountdownTime -= ShowCountdownTime;
                _countDownHandle.StopCountDown();
                _countDownHandle = null;
            }
        }
        /// <summary>
        /// 展示倒计时
        /// </summary>
        /// <param name="ts">时间格式</param>
        private void ShowCountdownTime(TimeSpan ts)
        {
            // Updates go through FormController.ControlInvoke with this control as target rather
            // than touching the labels directly. Negative parts clamp to "00" once the deadline
            // has passed, e.g. minus 5 minutes gives Minutes -5 and shows "00"; 3 days 4 hours 7
            // minutes shows "03", "04", "07". PadLeft only pads, so 120 days shows "120".
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblDate.Text = ts.Days < 0 ? "00" : ts.Days.ToString().PadLeft(2, '0');
                lblHour.Text = ts.Hours < 0 ? "00" : ts.Hours.ToString().PadLeft(2, '0');
                lblMinute.Text = ts.Minutes < 0 ? "00" : ts.Minutes.ToString().PadLeft(2, '0');
            }));
        }


        #endregion
        /// <summary>
        /// 澄清查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLookClarify_Click(object sender, EventArgs e)
        {
            FrmBidLookClarify frmBidLookClarify = new FrmBidLookClarify(_clarifyLetter);
            frmBidLookClarify.Init("01");
            frmBidLookClarify.ShowDialog();
            // The dialog is disposed only after ShowDialog returns, once the user has closed it.
            frmBidLookClarify.Dispose();
        }

        /// <summary>
        /// 刷新父窗体
        /// </summary>
        public event EventHandler ReceviceMessage;

        /// <summary>
        /// 去澄清
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblToClarify_Click(object sender, EventArgs e)
        {
            // The id is sent while the dialog is open, so the dialog does not wait for it; as a
            // background thread it does not keep the process alive on exit.
            System.Threading.Thread thread = new System.Threading.Thread(SendId);
            thread.IsBackground = true;
            thread.Start();

            FrmToClarify frmToClarify = new FrmToClarify(_clarifyLetter);
            frmToClarify.ShowDialog();

            // Only an OK result notifies the parent; any other result leaves it untouched.
            if (frmToClarify.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (ReceviceMessage != null)
                {
                    ReceviceMessage.Invoke(this, new EventArgs());
                }
            }
            frmToClarify.Dispose();
        }


        /// <summary>
        /// Runs on a worker thread; a false result or any exception is only written to the log and
        /// never shown to the user.
        /// </summary>
        private void SendId()
        {
            try
            {
                string detail = "";
                MessageInfo message = new MessageInfo();
                var success = ObjectionClarifyController.Instance.SendId(_clarifyLetter.Id, "01", ref detail, ref message);
                if (!success)
                {
                    LogHelper.WriteLog("调用记录用户操作时间接口失败：" + message.MessageDesc);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
    }
}
