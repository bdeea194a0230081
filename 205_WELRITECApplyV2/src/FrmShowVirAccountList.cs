using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BiddingInfoService.Model;

namespace WELRITEC.ApplyV2
{
    /// <summary>
    /// 各包投标保证金及其缴纳的虚拟账户
    /// </summary>
    public class FrmShowVirAccountList : Form
    {
        public FrmShowVirAccountList(List<PackBaseInfo> packInfoList)
        {
            Text = "保证金虚拟账户";
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(620, 260);

            ListView lvAccount = new ListView() { Name = "lvAccount", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            lvAccount.Columns.Add("包编号", 100);
            lvAccount.Columns.Add("包名称", 200);
            lvAccount.Columns.Add("保证金", 100);
            lvAccount.Columns.Add("虚拟账户", 200);
            if (packInfoList != null)
            {
                foreach (PackBaseInfo pack in packInfoList)
                {
                    lvAccount.Items.Add(new ListViewItem(new string[] { pack.PackCode, pack.PackName, pack.BidBond, pack.BidBondVirtualAccount }));
                }
            }
            Controls.Add(lvAccount);
        }
    }
}
