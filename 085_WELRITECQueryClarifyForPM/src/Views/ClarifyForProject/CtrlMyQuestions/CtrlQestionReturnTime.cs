/*
 * Shows one reply's time as a clickable label, trimming the stored time string and appending a
 * localized reply suffix. The reply model is kept privately and in Tag, and Init must be called
 * after construction to fill the text. Clicks are forwarded through ReturnTime with this control
 * as sender, so a handler can read Tag.
 */
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 回复时间控件
    /// </summary>
    public partial class CtrlQestionReturnTime : UserControl
    {
        /// <summary>
        /// 回复时间model
        /// </summary>
        private ReplyInfo _replyInfo;
        /// <summary>
        /// 点击时间委托
        /// </summary>
        public EventHandler ReturnTime;

        public CtrlQestionReturnTime()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 有参构造
        /// </summary>
        /// <param name="replyInfo"></param>
        public CtrlQestionReturnTime(ReplyInfo replyInfo)
        {
            InitializeComponent();
            _replyInfo = replyInfo;
            Tag = replyInfo;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        internal void Init() {
            if (_replyInfo != null&&_replyInfo.ReplyTime!=null) {
                // Drops the last three characters of ReplyTime, so a 19-character value keeps its
                // first 16 before the suffix is added. Without a model or time, the design-time
                // text stays.
                lblReturnTime.Text = _replyInfo.ReplyTime.Substring(0,_replyInfo.ReplyTime.Length-3) + WELRITEC.QueryClarifyForPM.Common.Consts.GetLangHelperInstance().GetValueByKey("huifu", " 回复");
            }
        }
        /// <summary>
        /// 点击时间事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblReturnTime_Click(object sender, EventArgs e)
        {
            ReturnTime?.Invoke(this, new EventArgs());
        }
        /// <summary>
        /// 选中样式
        /// </summary>
        public void SetUse() {
            pnlBackground.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            // The label has its own background, so both it and the panel are recolored to keep the
            // row uniform.
            lblReturnTime.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
        }
        /// <summary>
        /// 未选中样式
        /// </summary>
        public void SetNotUse() {
            pnlBackground.BackColor = System.Drawing.SystemColors.Window;
            lblReturnTime.BackColor = System.Drawing.SystemColors.Window;
        }
    }
}
