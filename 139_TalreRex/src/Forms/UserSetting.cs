/*
 * Loads three on/off settings into checkboxes, lets the user edit them, and writes them back to
 * application settings when Save is clicked. The borderless window is dragged by its title label.
 * On load, InitUserSetting checks a box only when its stored string equals the decimal text of
 * SetCode.ON. SaveSettingForm writes the two environment flags in one try block and the seal type
 * in a second one, so a failure in the first still lets the second run. The static
 * ResetUserSetting fills the same three settings from an ini section and supplies defaults for
 * blank entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalreRex.Entities;
using Pridevio.Utils;

namespace TalreRex.Forms
{
    public partial class UserSetting : Form
    {
        /// <summary>
        /// Holds the negated cursor offset at mouse-down. For example, a press at (20,10) stores
        /// (-20,-10), so with the cursor at screen (500,300) the form moves to (480,290).
        /// </summary>
        Point mouseOff;
        /// <summary>
        /// True only between a left-button press on the title and the next mouse-up; MouseMove
        /// ignores movement otherwise.
        /// </summary>
        bool leftFlag = false;

        public UserSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by the close picture and the Cancel button, so leaving this way never saves
        /// checkbox changes.
        /// </summary>
        private void Close_pictureBox_Click(object sender, EventArgs e)
        {
            tip_label.Text = "";
            this.Close();
            this.Dispose();
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            // On failure the form stays open with red tip text; the restart notice and closing
            // happen only after a successful save.
            if (!SaveSettingForm())
            {
                tip_label.Text = "保存失败";
                return;
            }
            tip_label.Text = "";
            MessageBox.Show("重启签章客户端后生效");
            this.Close();
        }

        /// <summary>
        /// 初始化签章设置信息
        /// </summary>
        public void InitUserSetting()
        {
            Properties.Settings.Default.Save();
            string uSeCp = Properties.Settings.Default.USECP;
            string uSutcBpc = Properties.Settings.Default.USUTCBPC;
            string sealType = Properties.Settings.Default.SEALTYPE;
            // All boxes are cleared first, so any stored value other than the ON text, including
            // empty, shows as unchecked.
            this.ecp_checkBox.Checked = false;
            this.bpc_checkBox.Checked = false;
            this.ECPType_checkBox.Checked = false;
            if (Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString() == uSeCp)
            {
                this.ecp_checkBox.Checked = true;
            }
            if (Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString() == uSutcBpc)
            {
                this.bpc_checkBox.Checked = true;
            }
            if (Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString() == sealType)
            {
                this.ECPType_checkBox.Checked = true;
            }
        }

        /// <summary>
        /// 重置签章设置信息为默认值
        /// </summary>
        public static bool ResetUserSetting()
        {
            bool flag = false;
            try
            {
                // Reads keys ECP, UTCBPC and SEALTYPE from the UserSet ini section.
                string uSeEcp = UTCFn.ReadUtcekaciIniValue("UserSet", "ECP");
                string uSutcBpc = UTCFn.ReadUtcekaciIniValue("UserSet", "UTCBPC");
                string sealType = UTCFn.ReadUtcekaciIniValue("UserSet", "SEALTYPE");
                // Blank entries get defaults: ECP off, BPC on, seal type on.
                if (String.IsNullOrEmpty(uSeEcp))
                {
                    uSeEcp = Convert.ToInt32(PRIDEVIOFlags.SetCode.OFF).ToString();
                }
                if (String.IsNullOrEmpty(uSutcBpc))
                {
                    uSutcBpc = Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString();
                }
                if (String.IsNullOrEmpty(sealType))
                {
                    sealType = Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString();
                }
                Properties.Settings.Default.USECP = uSeEcp;
                Properties.Settings.Default.USUTCBPC = uSutcBpc;
                Properties.Settings.Default.SEALTYPE = sealType;
                Properties.Settings.Default.Save();
                // Any exception skips this, leaving flag false.
                flag = true;
            }
            catch
            {

            }
            return flag;
        }

        /// <summary>
        /// 保存签章设置信息
        /// </summary>
        private bool SaveSettingForm()
        {
            bool flag = false;
            // Unchecked boxes are stored as "0".
            string uSebpc = "0";
            string uSeecp = "0";
            string sealType = "0";
            try
            {
                // Because of the else-if, at most one environment flag is stored as ON; if both
                // boxes are checked, ECP wins.
                if (this.ecp_checkBox.Checked)
                {
                    uSeecp = Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString();
                }
                else if (this.bpc_checkBox.Checked)
                {
                    uSebpc = Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString();
                }
                Properties.Settings.Default.USECP = uSeecp;
                Properties.Settings.Default.USUTCBPC = uSebpc;
                Properties.Settings.Default.Save();
                flag = true;
            }
            catch
            {
            }

            // This block sets flag on its own, so the method returns true if either block
            // completes.
            try
            {
                if (this.ECPType_checkBox.Checked)
                {
                    sealType = Convert.ToInt32(PRIDEVIOFlags.SetCode.ON).ToString();
                }
                Properties.Settings.Default.SEALTYPE = sealType;
                Properties.Settings.Default.Save();
                flag = true;
            }
            catch
            {
            }
            return flag;
        }

        /// <summary>
        /// Together with the BPC handler, this keeps the two environment boxes exclusive. Clearing
        /// BPC here fires its CheckedChanged, which does nothing for an unchecked box, so the
        /// handlers cannot loop.
        /// </summary>
        private void ecp_checkBox_Click(object sender, EventArgs e)
        {
            if (this.ecp_checkBox.Checked)
            {
                this.bpc_checkBox.Checked = false;
            }
        }

        private void bpc_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.bpc_checkBox.Checked)
            {
                this.ecp_checkBox.Checked = false;
            }
        }

        /// <summary>
        /// Clears any leftover tip, then fills the boxes from stored settings.
        /// </summary>
        private void UserSetting_Load(object sender, EventArgs e)
        {
            this.tip_label.Text = "";
            InitUserSetting();
        }

        private void title_label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //得到变量的值
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void title_label_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void title_label_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
                // Repaints the form once dragging ends.
                this.Refresh();
            }
        }
    }
}
