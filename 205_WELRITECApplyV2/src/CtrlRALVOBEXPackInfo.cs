/*
 * Shows one pack as a radio button reading "[ code ]name", with the pack in its Tag, plus a status
 * label. The pack counts as signed up when its PackCode appears in signUpArray. A signed-up pack
 * gets a red signed-up status, and the panel shrinks to the radio button's width. Otherwise the
 * status is empty. Moving the mouse over the radio button shows the pack code in a tooltip,
 * created once and disposed with the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Controls;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Common;
using WELRITEC.BiddingInfoService.Model;

namespace WELRITEC.ApplyV2
{
    public partial class CtrlRALVOBEXPackInfo : UserControl
    {
        private BulletinInfo _bulletin = null;
        private PackBaseInfo pack = null;
        public CtrlRALVOBEXPackInfo(BulletinInfo bulletin, PackBaseInfo pack, List<string> signUpArray)
        {
            InitializeComponent();
            _bulletin = bulletin;
            this.pack = pack;
            this.rbPackInfo.Text = "[ " + pack.PackCode + " ]" + pack.PackName;
            this.rbPackInfo.Tag = pack;//标段对象
            // signUpArray must not be null. A match returns early, so SetUnSignUI runs only when
            // no code matches.
            for (int i = 0; i < signUpArray.Count; i++)
            {
                if (pack.PackCode == signUpArray[i])
                {
                    SetSignUpUI();
                    return;
                }
            }

            SetUnSignUI();

        }

        private void SetUnSignUI()
        {
            this.lblApplyStatus.Text = "";
            rbPackInfo.Enabled = true;
        }

        /// <summary>
        /// 已报名状态
        /// </summary>
        private void SetSignUpUI()
        {
            this.lblApplyStatus.Text = "已报名";
            // panel1 is docked left and the status label fills the rest. Shrinking the panel puts
            // the status right after the text, e.g. a 69-pixel radio leaves 271 - 69 = 202 for the
            // label.
            this.panel1.Width = rbPackInfo.Width;
            this.lblApplyStatus.ForeColor = System.Drawing.Color.Red;
        }

        private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
        {
        }

        private System.Windows.Forms.ToolTip tt = null;
        //显示作当前文本控件的ToolTip文本
        private void rbPackInfo_MouseMove(object sender, MouseEventArgs e)
        {
            if (tt == null)
            {
                tt = new System.Windows.Forms.ToolTip();
                // The tooltip is not in the components container, so this handler is what disposes
                // it.
                this.Disposed += (s, a) => tt.Dispose();
            }
            //判断当前Tip是否激活
            if (tt.Active)
            {
                // MouseMove fires repeatedly. Hiding first lets each Show restart the 2000 ms
                // display.
                tt.Hide(rbPackInfo);
            }
            // Only the pack code is shown, not the pack name.
            tt.Show(pack.PackCode, rbPackInfo, 2000);
        }

        private void rbPackInfo_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
