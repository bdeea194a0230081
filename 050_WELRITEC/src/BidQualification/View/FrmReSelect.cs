using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;

namespace WELRITEC.BidQualification.View
{
    /// <summary>
    /// 重新选择业绩某一货物清单（DetailsList 中 Id 为 detailId 的一项）的货物：勾选保留的货物，确定后清单只留勾选的
    /// </summary>
    public class FrmReSelect : Form
    {
        private readonly PerformanceDetails details;
        private readonly CheckedListBox list = new CheckedListBox();

        public FrmReSelect(Performance performance, string detailId)
        {
            details = performance?.DetailsList?.Details?.FirstOrDefault(d => d.Id == detailId);
            Text = "重新选择货物";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 360);
            list.Dock = DockStyle.Fill;
            list.CheckOnClick = true;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "确定" };
            ok.Click += Ok_Click;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            if (details?.Detaillist != null)
            {
                foreach (GoodsDetail goods in details.Detaillist)
                {
                    list.Items.Add(new GoodsItem(goods), true);
                }
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            if (details?.Detaillist != null)
            {
                details.Detaillist = list.CheckedItems.Cast<GoodsItem>().Select(i => i.Goods).ToList();
            }
            DialogResult = DialogResult.OK;
        }

        private class GoodsItem
        {
            public GoodsItem(GoodsDetail goods)
            {
                Goods = goods;
            }

            public GoodsDetail Goods { get; }

            public override string ToString()
            {
                return string.Format("{0}  {1}{2}", Goods.GoodsName, Goods.GoodsQuantity, Goods.GoodsUnit);
            }
        }
    }
}
