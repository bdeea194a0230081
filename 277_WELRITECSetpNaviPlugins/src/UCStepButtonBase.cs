using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.SetpNaviPlugins
{
    /// <summary>
    /// 导航栏中的一个步骤按钮（投标文件制作工具与多轮报价的 UCStepButton 共用）：按导航配置显示图标和名称，
    /// Init 时加载本步骤的插件（LoadEditor，插件接口由各导航决定），单击经导航栏切换到本步骤
    /// </summary>
    public abstract class UCStepButtonBase<TEditor> : UserControl where TEditor : class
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
        /// 导航配置
        /// </summary>
        public IStepNavi naviModel;

        /// <summary>
        /// 本步骤的插件（Init 时加载）
        /// </summary>
        public TEditor Editor { get; private set; }

        public string StepNo
        {
            get { return naviModel.StepNo; }
        }

        /// <summary>
        /// 插件加载失败时提示重新打开的窗口名
        /// </summary>
        private readonly string windowName;
        private readonly PictureBox picIcon;
        private readonly Label lblName;

        protected UCStepButtonBase(IStepNavi item, string windowName)
        {
            naviModel = item;
            this.windowName = windowName;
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
        public void Init(IEnumerable<IStepNavi> list)
        {
            SetUnSelectedState();
            Editor = LoadEditor();
        }

        /// <summary>
        /// 加载本步骤的插件，失败时返回 null
        /// </summary>
        protected abstract TEditor LoadEditor();

        /// <summary>
        /// 选中时的背景色
        /// </summary>
        protected virtual Color SelectedBackColor
        {
            get { return Color.FromArgb(37, 135, 234); }
        }

        /// <summary>
        /// 点击步骤：经导航栏切换到本步骤
        /// </summary>
        public void StepButtonClick(object sender, EventArgs e)
        {
            if (Editor == null)
            {
                FrmMessage.ShowModal(string.Format("{0}加载失败，请重新打开{1}！", naviModel.NaviName, windowName));
                return;
            }
            if (OnCilck != null && OnCilck(this))
            {
                OnChangeState?.Invoke(StepNo);
            }
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        public void SetSelectedState()
        {
            BackgroundImage = naviModel.SelectedBackgroundImage;
            picIcon.Image = naviModel.SelectedStepIcon;
            lblName.ForeColor = naviModel.SelectedForeColor;
            BackColor = SelectedBackColor;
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
