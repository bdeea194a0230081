using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;
using WELRITEC.SecondPrice.Models;

namespace WELRITEC.SecondPrice.SetpNavi
{
    /// <summary>
    /// 售价的步骤导航栏：按 Config\SecondPriceNavi.xml 创建步骤按钮（报价、签章），切换步骤前询问当前步骤，
    /// 并把步骤插件的消息转给导航窗体（报价状态、关闭导航）或其他步骤
    /// </summary>
    public class UCNavigation : UserControl
    {
        public const string NaviXmlPath = @"Config\SecondPriceNavi.xml";

        public UCNavigation()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "UCNavigation";
            this.Size = new Size(542, 53);
            this.Paint += UCNavigation_Paint;
        }

        public delegate bool SelectedIndexChangedBeforeEvent(object currentButton);
        public delegate void SelectedIndexChangedEvent(object sender);
        public delegate void DelegateCloseParent();
        public delegate void DelegatePriceState(object isUp);

        public event SelectedIndexChangedBeforeEvent SelectedIndexChangedBefore;
        public event SelectedIndexChangedEvent SelectedIndexChanged;
        /// <summary>
        /// 步骤插件要求关闭导航窗体
        /// </summary>
        public event DelegateCloseParent DelegateCloseParentEvent;
        /// <summary>
        /// 步骤插件报告报价状态（"01" 报价进行中）
        /// </summary>
        public event DelegatePriceState DelegatePriceStateEvent;

        private int lineWidth = 0;
        private int lineStartX = 0;
        private int stepIndex = -1;

        /// <summary>
        /// 当前选中的步骤
        /// </summary>
        public UCStepButton currentSelectedStep = null;

        /// <summary>
        /// 选中步骤号为 value 的步骤
        /// </summary>
        public int StepIndex
        {
            get { return stepIndex; }
            set
            {
                foreach (Control c in this.Controls)
                {
                    UCStepButton uc = c as UCStepButton;
                    if (uc != null && uc.StepNo == value.ToString())
                    {
                        uc.StepButtonClick(null, null);
                    }
                }
                stepIndex = value;
            }
        }

        /// <summary>
        /// 创建步骤按钮
        /// </summary>
        public void CreateNaviList()
        {
            this.lineStartX = 0;
            this.lineWidth = this.Width;
            string currentPath = Path.GetDirectoryName(GetType().Assembly.Location);
            List<MainNavi> list = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(currentPath, NaviXmlPath), "mainNaviList");
            if (list == null || list.Count == 0)
            {
                return;
            }
            list = list.OrderBy(items => items.StepNo).ToList();
            foreach (MainNavi item in list)
            {
                UCStepButton uc = new UCStepButton(item);
                uc.OnCilck += StepButton_OnCilck;
                uc.OnChangeState += StepButton_OnChangeState;
                uc.pluginSendMessageEvent += StepButton_PluginSendMsg;
                uc.Init(list);
                int stepNo = int.Parse(item.StepNo);
                if (list.Count < 4)
                {
                    int startX = (this.Width - (list.Count * uc.Width + (list.Count - 1) * 30)) / 2;
                    this.lineStartX = startX;
                    this.lineWidth = list.Count * uc.Width + (list.Count - 1) * 30;
                    uc.Location = new Point(startX + (uc.Width + 30) * (stepNo - 1), 10);
                }
                else
                {
                    this.Width = list.Count * uc.Width + (list.Count - 1) * 30;
                    this.lineWidth = this.Width;
                    uc.Location = new Point((uc.Width + 30) * (stepNo - 1), 10);
                }
                this.Controls.Add(uc);
            }
        }

        /// <summary>
        /// 步骤插件的消息：报价状态与关闭导航交给导航窗体，其他消息交给接收方（未指定时交给其他步骤）
        /// </summary>
        private void StepButton_PluginSendMsg(StepNaviBroadMsg msg)
        {
            try
            {
                switch (msg.Action)
                {
                    case StepOperationType.PRICE_STATE:
                        DelegatePriceStateEvent?.Invoke(msg.Data);
                        return;
                    case StepOperationType.CLOSE_NAVIGATION:
                        DelegateCloseParentEvent?.Invoke();
                        return;
                }
                foreach (Control c in this.Controls)
                {
                    UCStepButton uc = c as UCStepButton;
                    if (uc == null || uc.Editor == null)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(msg.AccepterName) ? uc.Editor.PluginName == msg.AccepterName : uc.Editor.PluginName != msg.SenderName)
                    {
                        switch (msg.Action)
                        {
                            case StepOperationType.COMPOSE_PDF:
                                uc.Editor.OpenPdfDoc();
                                break;
                            case StepOperationType.CLOSE_PDF:
                                uc.Editor.ClosePdfDoc();
                                break;
                            case StepOperationType.HIDDEN_CONTEXTMENU:
                                uc.Editor.HiddenContextMenu(Control.MousePosition);
                                break;
                            default:
                                uc.Editor.ReceiveMessageEvent(msg);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("导航栏切换异常：{0}", ex);
                LogHelper.WriteLog(message);
                FrmMessage.ShowModal(message);
            }
        }

        private void StepButton_OnChangeState(string stepNo)
        {
            foreach (Control c in this.Controls)
            {
                UCStepButton uc = c as UCStepButton;
                if (uc == null)
                {
                    continue;
                }
                if (uc.StepNo == stepNo)
                {
                    uc.SetSelectedState();
                }
                else
                {
                    uc.SetUnSelectedState();
                }
            }
        }

        /// <summary>
        /// 单击步骤：当前步骤同意离开后切换
        /// </summary>
        private bool StepButton_OnCilck(object sender)
        {
            if (sender == null || sender == currentSelectedStep)
            {
                return false;
            }
            if (currentSelectedStep != null && SelectedIndexChangedBefore != null && !SelectedIndexChangedBefore(currentSelectedStep))
            {
                return false;
            }
            SelectedIndexChanged?.Invoke(sender);
            currentSelectedStep = (UCStepButton)sender;
            return true;
        }

        private void UCNavigation_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.LightGray, 1f))
            {
                p.DashStyle = DashStyle.Custom;
                p.DashPattern = new float[] { 3, 3 };
                e.Graphics.DrawLine(p, lineStartX, this.Height / 2, lineWidth, this.Height / 2);
            }
        }
    }
}
