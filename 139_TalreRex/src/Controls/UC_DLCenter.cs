using System.Windows.Forms;

namespace TalreRex.Controls
{
    /// <summary>
    /// 下载中心：Office 签章、PDF 签章和批量签章工具各一项（UC_Inter_DL）
    /// </summary>
    public class UC_DLCenter : UserControl
    {
        public UC_DLCenter()
        {
            Name = "UC_DLCenter";
            Dock = DockStyle.Fill;
            FlowLayoutPanel items = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            items.Controls.Add(new UC_Inter_DL(global::PriveDor.PriveDor.Default.Device_Office, "Office签章工具", "对Word、Excel文件进行签章", Properties.Resources.logo_DL));
            items.Controls.Add(new UC_Inter_DL(global::PriveDor.PriveDor.Default.Device_PDF, "PDF签章工具", "对PDF文件进行签章", Properties.Resources.logo_DL));
            items.Controls.Add(new UC_Inter_DL("UTC_PDFs_Sign.exe", "批量签章工具", "批量对PDF文件进行签章", Properties.Resources.logo_DL));
            Controls.Add(items);
        }
    }
}
