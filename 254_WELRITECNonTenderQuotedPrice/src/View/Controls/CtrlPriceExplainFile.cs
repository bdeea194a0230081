using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;

namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    /// <summary>
    /// 报价说明文件列表中的一个文件：点击时交出它的文件信息
    /// </summary>
    public class CtrlPriceExplainFile : UserControl
    {
        public event Action<FilesInfo> ReturnName;

        private readonly LinkLabel llFileName = new LinkLabel();
        private FilesInfo _filesInfo;

        public CtrlPriceExplainFile()
        {
            llFileName.AutoSize = false;
            llFileName.Dock = DockStyle.Fill;
            llFileName.TextAlign = ContentAlignment.MiddleLeft;
            llFileName.LinkClicked += (s, e) => { if (_filesInfo != null) ReturnName?.Invoke(_filesInfo); };
            Controls.Add(llFileName);
            Size = new Size(120, 24);
            Margin = new Padding(0, 0, 6, 0);
        }

        public void Init(FilesInfo filesInfo)
        {
            _filesInfo = filesInfo;
            llFileName.Text = filesInfo.FileName;
            Width = Math.Max(60, TextRenderer.MeasureText(filesInfo.FileName ?? "", llFileName.Font).Width + 10);
        }
    }
}
