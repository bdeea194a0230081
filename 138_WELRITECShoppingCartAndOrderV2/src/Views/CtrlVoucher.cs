using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AttachmentModels;

namespace WELRITEC.ShoppingCartAndOrderV2.Views
{
    public partial class CtrlVoucher : UserControl
    {
        public AttachmentFile _att;

        public CtrlVoucher()
        {
            InitializeComponent();
        }

        internal void Init(AttachmentFile att)
        {
            _att = att;
            // Throws if the file is missing or not an image. The file stays locked while the image
            // is held.
            pibShow.Image = Bitmap.FromFile(_att.FullFileName);
        }

        private void pibDel_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
        }
    }
}
