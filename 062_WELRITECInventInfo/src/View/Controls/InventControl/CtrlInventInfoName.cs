/*
 * Shows a tab for one invitation response, with a caption built from OperateType and a count.
 * SetItemSelected toggles the bottom line and the text colour. Clicking the caption raises
 * SelectedItem.
 */
using WELRITEC.FormBase.Controller;
using WELRITEC.InventService.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    public partial class CtrlInventInfoName : UserControl
    {
        public CtrlInventInfoName()
        {
            InitializeComponent();
        }

        public InventsInfo InventInfo
        {
            get;
            set;
        }

        public void Init(InventsInfo inventsInfo,string count)
        {
            // OperateType values other than "01" and "00" leave the caption unchanged. For
            // example, "01" with count "2" gives "接受邀请2".
            if (inventsInfo.OperateType=="01")
            {
                lblName.Text = string.Format("接受邀请{0}", count);
            }
            else if (inventsInfo.OperateType == "00")
            {
                lblName.Text = string.Format("拒绝邀请{0}", count);
            }
        }

        public void SetItemSelected(bool isShow)
        {
            // Runs through ControlInvoke, so callers on other threads may switch the selected
            // look.
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (isShow)
                {
                    pnlLine.Visible = true;
                    lblName.ForeColor = Color.FromArgb(18, 67, 133);
                }
                else
                {
                    pnlLine.Visible = false;
                    lblName.ForeColor = Color.FromArgb(51, 51, 51);
                }
            });
        }

        public System.EventHandler SelectedItem;
        private void lblName_Click(object sender, EventArgs e)
        {
            if (this.SelectedItem != null)
            {
                // Passes this control as the sender, so one handler can tell which tab was
                // clicked.
                this.SelectedItem(this, new EventArgs());
            }
        }
    }

    


}
