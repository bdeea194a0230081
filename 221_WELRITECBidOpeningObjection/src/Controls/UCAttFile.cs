/*
 * Shows one attachment as a link holding its file name, opens the file by its extension when the
 * link is clicked, and raises EventDelete when the cross picture is clicked. Setting AttFilePath
 * stores the full path and puts only the name on the link; the click handler reads the path back
 * to choose a viewer. The control does not remove itself on delete; it passes itself to the
 * subscribers, who decide what happens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.BidOpeningObjection.Controls
{
    public partial class UCAttFile : UserControl
    {
        public delegate void DeleteEvent(UCAttFile sender);
        private DeleteEvent m_changeSelectedItems;
        /// <summary>
        /// Custom accessors swap the backing delegate with a compare-and-exchange loop: if another
        /// thread replaced the field between the read and the exchange, the loop retries with the
        /// newer value, so no subscription is lost.
        /// </summary>
        public event DeleteEvent EventDelete
        {
            add
            {
                DeleteEvent deleteHandle = m_changeSelectedItems;
                DeleteEvent oldDeleteHandle;
                do
                {
                    oldDeleteHandle = deleteHandle;
                    DeleteEvent newDeleteHandle = (DeleteEvent)Delegate.Combine(oldDeleteHandle, value);
                    deleteHandle = Interlocked.CompareExchange(ref m_changeSelectedItems, newDeleteHandle, oldDeleteHandle);
                } while (deleteHandle != oldDeleteHandle);
            }
            remove
            {
                DeleteEvent deleteHandle = m_changeSelectedItems;
                DeleteEvent oldDeleteHandle;
                do
                {
                    oldDeleteHandle = deleteHandle;
                    DeleteEvent newDeleteHandle = (DeleteEvent)Delegate.Remove(oldDeleteHandle, value);
                    deleteHandle = Interlocked.CompareExchange(ref m_changeSelectedItems, newDeleteHandle, oldDeleteHandle);
                } while (deleteHandle != oldDeleteHandle);
            }
        }

        private string filePath = "";
        public string AttFilePath
        {
            get
            {
                return this.filePath;
            }
            set
            {
                this.filePath = value;
                // Only the name part goes to the label, e.g. a path ending in "\docs\scan.pdf"
                // shows "scan.pdf", and an empty path shows an empty label.
                this.labSelectAttachment.Text = Path.GetFileName(this.filePath);
            }
        }

        public UCAttFile()
        {
            InitializeComponent();
        }

        private void labSelectAttachment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (File.Exists(this.AttFilePath))
            {
                // Extensions are compared in lower case, so "A.PDF" takes the PDF branch and
                // "b.Jpeg" the image branch; any other extension is handed to the shell to open
                // with its associated program.
                if (Path.GetExtension(this.AttFilePath).ToLower() == ".pdf")
                {
                    using (WELRITEC.BaseLibrary.FrmShowPDF f = new BaseLibrary.FrmShowPDF(this.AttFilePath))
                    f.ShowDialog(this);
                }
                else if (Path.GetExtension(this.AttFilePath).ToLower() == ".jpg" || Path.GetExtension(this.AttFilePath).ToLower() == ".jpeg" || Path.GetExtension(this.AttFilePath).ToLower() == ".png" || Path.GetExtension(this.AttFilePath).ToLower() == ".bmp")
                {
                    using (View.controls.PictureBrowseFrm frm = new View.controls.PictureBrowseFrm(this.AttFilePath, Path.GetFileName(this.AttFilePath)))
                    frm.ShowDialog();

                }
                else
                {
                    System.Diagnostics.Process.Start(this.AttFilePath);
                }
            }
            else
            {
                MessageBox.Show("未找到该文件", "提示");
            }
        }







        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.m_changeSelectedItems != null)
            {
                this.m_changeSelectedItems(this);
            }
        }
    }
}
