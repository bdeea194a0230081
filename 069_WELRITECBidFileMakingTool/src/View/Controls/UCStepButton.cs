using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.BidFileMakingTool.Models;
using WELRITEC.FrmMessageBox;
using WELRITEC.SetpNaviPlugins;

namespace WELRITEC.BidFileMakingTool.View.Controls
{
    /// <summary>
    /// 导航栏中的一个步骤按钮：按导航配置（MainNavi）显示图标和名称，创建时加载该步骤的插件
    /// （pluginPath 的 className，经 StepNaviController；导航栏向每个步骤的插件转发消息），
    /// 并把插件发出的消息转给导航栏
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
        /// 本步骤的插件（Init 时加载）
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
        }

        /// <summary>
        /// 初始化图片（未选中状态），加载本步骤的插件
        /// </summary>
        public void Init(List<MainNavi> list)
        {
            SetUnSelectedState();
            LoadEditor();
        }

        /// <summary>
        /// 点击步骤：加载插件，经导航栏切换到本步骤
        /// </summary>
        public void StepButtonClick(object sender, EventArgs e)
        {
            if (Editor == null)
            {
                FrmMessage.ShowModal(string.Format("{0}加载失败，请重新打开投标文件制作工具！", naviModel.NaviName));
                return;
            }
            if (OnCilck != null && OnCilck(this))
            {
                OnChangeState?.Invoke(StepNo);
            }
        }

        private bool LoadEditor()
        {
            string msg;
            ISetpNaviPluginInterfaceBase editor = new StepNaviController().InvokeDll(naviModel.PluginPath, naviModel.ClassName, out msg);
            if (editor == null)
            {
                LogHelper.WriteLog(string.Format("{0}({1})加载失败：{2}", naviModel.NaviName, naviModel.ClassName, msg));
                return false;
            }
            editor.PluginSendMessageEvent = msg2 => pluginSendMessageEvent?.Invoke(msg2);
            if (!editor.InitData(true))
            {
                FrmMessage.ShowModal(string.Format("{0}初始化失败，请重试！", naviModel.NaviName));
                return false;
            }
            editor.InitView(false);
            Editor = editor;
            return true;
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        public void SetSelectedState()
        {
            BackgroundImage = naviModel.SelectedBackgroundImage;
            picIcon.Image = naviModel.SelectedStepIcon;
            lblName.ForeColor = naviModel.SelectedForeColor;
            BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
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
