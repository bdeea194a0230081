using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library.AsposeHelper.Model;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.BaseLibrary;

namespace Comm.Library.AsposeHelper.View
{
    /// <summary>
    /// 投标文件样式设置：页眉、页脚内容和页码格式（BidFileStyles.xml），右侧为样例PDF的预览
    /// </summary>
    public class FrmBidFileStyle : Form
    {
        private BidFileStyle bidFileStyle;
        private IPdf pdfPreview;
        private readonly TextBox txtHeader = new TextBox();
        private readonly TextBox txtFooter = new TextBox();
        private readonly TextBox txtPageNumber = new TextBox();
        private readonly Panel pnlPreview = new Panel();

        public FrmBidFileStyle()
        {
            Text = "投标文件样式设置";
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            Panel pnlLeft = new Panel { Dock = DockStyle.Left, Width = 300, Padding = new Padding(10) };
            AddField(pnlLeft, "页眉内容", txtHeader, 10);
            AddField(pnlLeft, "页脚内容", txtFooter, 70);
            AddField(pnlLeft, "页码格式", txtPageNumber, 130);
            Button btnOK = new Button { Text = "确定", Location = new Point(10, 200), Size = new Size(90, 30) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(120, 200), Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            pnlLeft.Controls.Add(btnOK);
            pnlLeft.Controls.Add(btnCancel);
            pnlPreview.Dock = DockStyle.Fill;
            Controls.Add(pnlPreview);
            Controls.Add(pnlLeft);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private static void AddField(Panel panel, string title, TextBox textBox, int top)
        {
            panel.Controls.Add(new Label { Text = title, Location = new Point(10, top), AutoSize = true });
            textBox.Location = new Point(10, top + 22);
            textBox.Width = 270;
            panel.Controls.Add(textBox);
        }

        /// <summary>
        /// 读取当前样式
        /// </summary>
        public void Init()
        {
            bidFileStyle = Common.Consts.bidfileStyle;
        }

        /// <summary>
        /// 创建预览控件并打开样例PDF（在界面线程上调用）
        /// </summary>
        public void InitPdfControl()
        {
            txtHeader.Text = bidFileStyle?.PHeaderStyle?.Content;
            txtFooter.Text = bidFileStyle?.PFooterStyle?.Content;
            txtPageNumber.Text = bidFileStyle?.PNumberStyle?.FormatStr;
            pdfPreview = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetPreviewPdfId());
            if (pdfPreview != null)
            {
                pdfPreview.Control.Dock = DockStyle.Fill;
                pnlPreview.Controls.Add(pdfPreview.Control);
                pdfPreview.SetPreview();
                if (File.Exists(Common.Consts.PdfModelPath))
                {
                    pdfPreview.LoadFile(Common.Consts.PdfModelPath);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (bidFileStyle != null)
            {
                if (bidFileStyle.PHeaderStyle != null) bidFileStyle.PHeaderStyle.Content = txtHeader.Text;
                if (bidFileStyle.PFooterStyle != null) bidFileStyle.PFooterStyle.Content = txtFooter.Text;
                if (bidFileStyle.PNumberStyle != null) bidFileStyle.PNumberStyle.FormatStr = txtPageNumber.Text;
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<BidFileStyle>(bidFileStyle, Common.Consts.StylePath);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
