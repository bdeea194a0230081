using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidFileBaseData.View.Control
{
    /// <summary>
    /// 主窗体上的操作提示条：SetParentC 由主窗体设置，把提示放进它的提示区域
    /// </summary>
    public class CtrlBaseTip : Label
    {
        private static CtrlBaseTip instance;

        /// <summary>
        /// 主窗体设置：接收提示控件，返回放置它的容器
        /// </summary>
        public static Func<System.Windows.Forms.Control, System.Windows.Forms.Control> SetParentC;

        public static CtrlBaseTip Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new CtrlBaseTip();
                }
                return instance;
            }
        }

        private CtrlBaseTip()
        {
            AutoSize = false;
            Dock = DockStyle.Fill;
            TextAlign = ContentAlignment.MiddleCenter;
            ForeColor = Color.FromArgb(84, 94, 109);
            Visible = false;
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        public void ShowMes(string mes)
        {
            Invoke(() =>
            {
                if (Parent == null && SetParentC != null)
                {
                    SetParentC(this);
                }
                Text = mes;
                Visible = true;
                BringToFront();
            });
        }

        /// <summary>
        /// 隐藏提示
        /// </summary>
        public void HideMes()
        {
            Invoke(() => Visible = false);
        }

        private void Invoke(Action action)
        {
            System.Windows.Forms.Control host = Parent ?? WELRITEC.BaseHelper.BidFileMakerHelper.BidFileMakerMainForm;
            if (host != null && host.IsHandleCreated && host.InvokeRequired)
            {
                host.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
