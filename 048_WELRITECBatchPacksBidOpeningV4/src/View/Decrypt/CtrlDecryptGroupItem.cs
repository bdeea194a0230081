using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BatchPacksBidOpeningV4.Common;

namespace WELRITEC.BatchPacksBidOpeningV4.View.Decrypt
{
    public partial class CtrlDecryptGroupItem : UserControl
    {
        public string encCertId;
        private string caMobilePhone;

        public int CurrentIndex { get; set; }
        public string EncMethod { get; set; }
        public string ShowInfo { get; set; }
        // The phone group's encrypting party, handed to the scan-code decryption.
        public string EncOrgName { get; set; }
        public string EncOrgCode { get; set; }
        public string IdNumberMd5 { get; set; }
        public string IdCardMD5 { get; set; }
        public string CurrentUserType { get; set; }
        public string LoginUserType { get; set; }
        public string CAMobilePhone
        {
            get
            {
                return caMobilePhone;
            }
            set
            {
                caMobilePhone = value;
            }
        }

        public string EncCertId
        {
            get
            {
                return this.encCertId;
            }
            set
            {
                this.encCertId = value;
            }
        }

        public string CurrentMode
        {
            get
            {
                return this.currentMode;
            }
            set
            {
                this.currentMode = value;
            }
        }

        public List<CtrlDecryptBlock> DecryptBlockList = new List<CtrlDecryptBlock>();
        /// <summary>
        /// Raised with the item itself, so one handler can serve a whole group of items and tell
        /// which one was clicked.
        /// </summary>
        public event ClickGroupItemHandle ClickGroupItemEvent;
        public delegate void ClickGroupItemHandle(CtrlDecryptGroupItem item);
        /// <summary>
        /// Only stored here. It stays "00" until a caller sets CurrentMode.
        /// </summary>
        private string currentMode = "00";

        public CtrlDecryptGroupItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after EncMethod and ShowInfo are set. "01" puts ShowInfo into the label and "02"
        /// shows fixed text. Any other value, including null, leaves the current text untouched.
        /// </summary>
        public void SetGroupText()
        {
            if (EncMethod == "01")
            {
                string showMobilenum = ShowInfo;
                labGroupName.Text = string.Format("手机{0}扫码解密", showMobilenum);
            }
            else if (EncMethod == "02")
            {
                labGroupName.Text = "CA KEY解密";
            }
        }

        /// <summary>
        /// Reads back whatever SetGroupText or the designer last put on the label.
        /// </summary>
        public string GroupLabelText
        {
            get
            {
                return (labGroupName.Text);
            }
        }

        /// <summary>
        /// Until this is first called, the label and underline keep the designer's orange, which
        /// matches neither state.
        /// </summary>
        public void SetControlByState(bool isSelected)
        {
            if (isSelected)
            {
                labGroupName.ForeColor = Color.FromArgb(18, 67, 133);
                labGroupName.Font = new Font("Microsoft YaHei", 14, FontStyle.Bold, GraphicsUnit.Pixel);
                labHead.BackColor = Color.FromArgb(18, 67, 133);
            }
            else
            {
                labGroupName.ForeColor = Color.FromArgb(51, 51, 51);
                labGroupName.Font = new Font("Microsoft YaHei", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                labHead.BackColor = Color.Silver;
            }
        }

        /// <summary>
        /// The label's Click is wired here too, so clicking the text or the background raises the
        /// same event. With no subscribers nothing happens.
        /// </summary>
        private void panelEx1_Click(object sender, EventArgs e)
        {
            if (ClickGroupItemEvent != null)
            {
                ClickGroupItemEvent(this);
            }
        }
    }
}
