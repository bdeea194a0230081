/*
 * A read-only window that shows the memo text passed to its constructor. On load it takes its icon
 * from the application images folder and centres itself on the primary screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.PluginEvalFactorHelper.View
{
    public partial class FrmMoreFactorMemo : FrmSkin
    {
        #region 变量
        #endregion

        #region 构造方法
        public FrmMoreFactorMemo(string strMemo)
        {
            InitializeComponent();
            this.richTextBox.Text = strMemo;
        }
        #endregion

        private void FrmMoreFactorMemo_Load(object sender, EventArgs e)
        {
            this.Icon = new Icon(Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"));
            // The position is computed from the primary screen's working area, so the taskbar is
            // excluded.
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Activate();
        }
    }
}
