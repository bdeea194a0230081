using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.SecondPrice.Models;

namespace WELRITEC.SecondPrice.SetpNavi
{
    /// <summary>
    /// 售价导航栏中的一个步骤按钮：按导航配置（MainNavi）显示图标和名称，创建时加载该步骤的插件
    /// （pluginPath 的 className），并把插件发出的消息转给导航栏
    /// </summary>
    public class UCStepButton : UserControl
    {
        public delegate bool CilckEvent(object sender);
        public delegate void ChangeStateEvent(string stepNo);

        /// <summary>
        /// 点击：导航栏决定能否切换到本步骤
        /// </summary>
        public event CilckEvent OnCilck;
        /// <summary>
        /// 切换成功后改变各按钮的选中状态
        /// </summary>
        public event ChangeStateEvent OnChangeState;
        /// <summary>
        /// 本步骤插件发出的消息
        /// </summary>
        public SetpNaviPluginHelper.StepNaviPluginSendMessage pluginSendMessageEvent;

        /// <summary>
        /// 导航配置
        /// </summary>
        public MainNavi naviModel;

        /// <summary>
        /// 本步骤的插件（创建时加载，由导航窗体 InitData）
        /// </summary>
        public ISetpNaviPluginInterfaceBase Editor { get; private set; }

        public string StepNo
        {
            get { return naviModel.StepNo; }
        }

        private readonly PictureBox picIcon;
        private readonly Label lblName;

        public UCStepButton(MainNavi item)
        {
            naviModel = item;
            picIcon = new PictureBox();
            lblName = new Label();
            SuspendLayout();
            picIcon.Location = new Point(8, 10);
            picIcon.Size = new Size(20, 20);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picIcon.BackColor = Color.Transparent;
            lblName.Location = new Point(30, 0);
            lblName.Size = new Size(110, 40);
            lblName.TextAlign = ContentAlignment.MiddleLeft;
            lblName.BackColor = Color.Transparent;
            lblName.Text = item.NaviName;
            Controls.Add(lblName);
            Controls.Add(picIcon);
            BackgroundImageLayout = ImageLayout.Stretch;
            Cursor = Cursors.Hand;
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "step" + item.StepNo;
            Size = new Size(140, 40);
            ResumeLayout(false);
            Click += StepButtonClick;
            picIcon.Click += StepButtonClick;
            lblName.Click += StepButtonClick;
            SetUnSelectedState();
            LoadEditor();
        }

        /// <summary>
        /// 点击步骤：经导航栏切换到本步骤
        /// </summary>
        public void StepButtonClick(object sender, EventArgs e)
        {
            if (Editor == null)
            {
                FrmMessage.ShowModal(string.Format("{0}加载失败，请重新打开报价窗口！", naviModel.NaviName));
                return;
            }
            if (OnCilck != null && OnCilck(this))
            {
                OnChangeState?.Invoke(StepNo);
            }
        }

        private void LoadEditor()
        {
            ISetpNaviPluginInterfaceBase editor = SetpNaviPluginHelper.LoadDll(naviModel.PluginPath, naviModel.ClassName) as ISetpNaviPluginInterfaceBase;
            if (editor == null)
            {
                LogHelper.WriteLog(string.Format("{0}({1})加载失败", naviModel.NaviName, naviModel.ClassName));
                return;
            }
            editor.PluginSendMessageEvent = msg => pluginSendMessageEvent?.Invoke(msg);
            Editor = editor;
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        public void SetSelectedState()
        {
            BackgroundImage = naviModel.SelectedBackgroundImage;
            picIcon.Image = naviModel.SelectedStepIcon;
            lblName.ForeColor = naviModel.SelectedForeColor;
            BackColor = Color.FromArgb(37, 135, 234);
        }

        /// <summary>
        /// 未选中状态
        /// </summary>
        public void SetUnSelectedState()
        {
            BackgroundImage = naviModel.BackgroundImage;
            picIcon.Image = naviModel.StepIcon;
            lblName.ForeColor = naviModel.ForeColor;
            BackColor = Color.White;
        }
    }
}
