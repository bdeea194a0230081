using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// A record's card as the qualification card shows one: the title, a label and value a line, the scans,
    /// and 删除, which deletes the scans, takes the record out of its list, writes the list over its file and
    /// raises the layout's status callback.
    /// </summary>
    public class RecordCard<TItem> : UserControl
    {
        private readonly TItem _item;
        private readonly List<TItem> _list;
        private readonly string _xmlListName;
        private readonly string _fileName;
        private readonly List<AttachmentFileWithSign> _scans;
        private readonly Action _upStatus;
        public Label titlelb;
        private Label delelb;

        public RecordCard(TItem item, List<TItem> list, string xmlListName, string fileName, string title,
            string[][] lines, List<AttachmentFileWithSign> scans, Action upStatus)
        {
            _item = item;
            _list = list;
            _xmlListName = xmlListName;
            _fileName = fileName;
            _scans = scans ?? new List<AttachmentFileWithSign>();
            _upStatus = upStatus;
            Font font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            BackColor = Color.White;
            Margin = new Padding(11);
            Size = new Size(322, 60 + lines.Length * 25 + 60);
            titlelb = new Label { Dock = DockStyle.Top, Height = 35, BackColor = Color.Gray, ForeColor = SystemColors.ButtonHighlight,
                Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134))), TextAlign = ContentAlignment.MiddleCenter,
                AutoEllipsis = true, Text = title };
            Controls.Add(titlelb);
            int y = 48;
            foreach (string[] line in lines)
            {
                Controls.Add(new Label { Font = font, ForeColor = SystemColors.ControlDark, Location = new Point(5, y), Size = new Size(95, 15), Text = line[0] + ":", TextAlign = ContentAlignment.MiddleRight });
                Controls.Add(new Label { Font = font, Location = new Point(105, y), Size = new Size(203, 15), Text = line[1], TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true });
                y += 25;
            }
            Controls.Add(new Label { Font = font, ForeColor = SystemColors.ControlDark, Location = new Point(5, y), Size = new Size(95, 15), Text = "附件:", TextAlign = ContentAlignment.MiddleRight });
            Controls.Add(new Label { Font = font, Location = new Point(105, y), Size = new Size(203, 15), Text = _scans.Count.ToString(), TextAlign = ContentAlignment.MiddleLeft });
            delelb = new Label { Font = font, ForeColor = Color.Orange, Text = "删除", Cursor = Cursors.Hand, Location = new Point(265, Height - 30), Size = new Size(54, 25), TextAlign = ContentAlignment.MiddleRight };
            delelb.Click += delelb_Click;
            Controls.Add(delelb);
        }

        private void delelb_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("是否删除数据？", "删除提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    return;
                foreach (AttachmentFileWithSign sign in _scans)
                    File.Delete(sign.DownloadUrl);
                _list.Remove(_item);
                XmlSerializerHelper.SerializerToFile(_list, _xmlListName, Path.Combine(OperationData.workPath, _fileName));
                OperationData.isChange = true;
                if (_upStatus != null)
                    _upStatus();
                this.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除数据出错！ " + ex.Message, "删除失败！", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
