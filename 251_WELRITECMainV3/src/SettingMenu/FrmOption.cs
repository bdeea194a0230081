using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.FormUI;
using WELRITEC.AppFrame;
using WELRITEC.MainV3.Controls;
using WELRITEC.Membership;

namespace WELRITEC.MainV3.SettingMenu
{
    /// <summary>
    /// 选项：左边列出选项页（常规设置、目录设置），右边显示选中的页；
    /// 确定时每页保存（SaveOptionOper），取消时每页撤销（CancleOption）。
    /// </summary>
    public class FrmOption : FrmSkin
    {
        private IMemberShip _membership;
        private List<UserControl> _optionPages = new List<UserControl>();

        private ListBox lstOptions;
        private Panel pnlOption;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="membership">当前用户</param>
        public FrmOption(IMemberShip membership)
        {
            _membership = membership;
            InitializeComponent();
            AddOptionPage(new CtrlCloseActionSetting());
            AddOptionPage(new WorkPathSetting());
            lstOptions.SelectedIndex = 0;
        }

        private void AddOptionPage(UserControl page)
        {
            _optionPages.Add(page);
            lstOptions.Items.Add(page.Text);
        }

        private void lstOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstOptions.SelectedIndex < 0)
            {
                return;
            }
            UserControl page = _optionPages[lstOptions.SelectedIndex];
            pnlOption.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pnlOption.Controls.Add(page);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (UserControl page in _optionPages)
            {
                ((ISmartPluginOptOperater)page).SaveOptionOper();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            foreach (UserControl page in _optionPages)
            {
                ((ISmartPluginOptOperater)page).CancleOption();
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lstOptions = new ListBox();
            this.pnlOption = new Panel();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstOptions
            // 
            this.lstOptions.BorderStyle = BorderStyle.None;
            this.lstOptions.Dock = DockStyle.Left;
            this.lstOptions.IntegralHeight = false;
            this.lstOptions.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lstOptions.ItemHeight = 32;
            this.lstOptions.Name = "lstOptions";
            this.lstOptions.Size = new Size(140, 360);
            this.lstOptions.SelectedIndexChanged += new EventHandler(this.lstOptions_SelectedIndexChanged);
            // 
            // pnlOption
            // 
            this.pnlOption.BackColor = Color.White;
            this.pnlOption.Dock = DockStyle.Fill;
            this.pnlOption.Name = "pnlOption";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(440, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(73, 27);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(525, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(73, 27);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.BackColor = Color.White;
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(614, 46);
            // 
            // FrmOption
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(614, 437);
            this.Controls.Add(this.pnlOption);
            this.Controls.Add(this.lstOptions);
            this.Controls.Add(this.pnlButtons);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选项";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
