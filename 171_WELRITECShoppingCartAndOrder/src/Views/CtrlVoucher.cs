/*
 * Shows one voucher image loaded from an attachment file, with a small delete icon that removes
 * and disposes the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AttachmentModels;

namespace WELRITEC.ShoppingCartAndOrder.Views
{
    public partial class CtrlVoucher : UserControl
    {
        public AttachmentFile _att;

        /// <summary>
        /// "01" marks a mandatory attachment (the signed invoice application).
        /// </summary>
        public string MustUploadFileType;

        public CtrlVoucher()
        {
            InitializeComponent();
        }

        internal void Init(AttachmentFile att)
        {
            _att = att;
            Image old = pibShow.Image;
            // Image.FromFile keeps the file open while the image lives; the previous image is
            // disposed only after the swap.
            pibShow.Image = Bitmap.FromFile(_att.FullFileName);
            if (old != null) old.Dispose();
        }

        private void pibDel_Click(object sender, EventArgs e)
        {
            // Detaches from the parent first, then releases the image and disposes itself.
            this.Parent.Controls.Remove(this);
            Image img = pibShow.Image;
            pibShow.Image = null;
            if (img != null) img.Dispose();
            this.Dispose();
        }
    }
}
