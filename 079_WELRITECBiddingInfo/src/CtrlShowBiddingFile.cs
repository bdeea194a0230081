using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BiddingInfo
{
    /// <summary>
    /// 附件区中框架协议采购（商品）的采购文件一项：标出采购文件所属的项目
    /// </summary>
    public class CtrlShowBiddingFile : UserControl
    {
        private string _fileType = null;
        private string _tenderNo = null;
        private Panel _panelLoading = null;

        /// <param name="fileType">文件类别</param>
        /// <param name="tenderNo">项目编号</param>
        /// <param name="panelLoading">详情页的加载面板</param>
        public CtrlShowBiddingFile(string fileType, string tenderNo, Panel panelLoading)
        {
            _fileType = fileType;
            _tenderNo = tenderNo;
            _panelLoading = panelLoading;

            Label lblFile = new Label();
            lblFile.Name = "lblFile";
            lblFile.AutoSize = true;
            lblFile.Location = new Point(3, 6);
            lblFile.Text = "采购文件（" + tenderNo + "）";
            Controls.Add(lblFile);
            Size = new Size(Size.Width, 28);
        }
    }
}
