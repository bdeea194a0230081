using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.QualificationAutoReference.Model;
using WELRITEC.QualificationAutoReference.View;

namespace WELRITEC.QualificationAutoReference.Controls
{
    /// <summary>
    /// 一个资质类型的自动引用设置：上方为选中的条件（pnlSelectedContainer，FrmCreateController 从中读取保存），
    /// 下方为每个模型配置项（UcModelConfigItem）的选项。
    /// </summary>
    public class UcAutoReference : UserControl
    {
        private AutoReferenceItem autoReferenceItem;
        private FrmCreateController frmCreateController = new FrmCreateController();
        private PanelEx pnlSelectedContainer;
        private Panel pnlItems;
        private int index = 1;

        public UcAutoReference(AutoReferenceItem autoReferenceItem)
        {
            this.autoReferenceItem = autoReferenceItem;
            Dock = DockStyle.Fill;
            BackColor = Color.FromArgb(244, 247, 250);
            Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            pnlItems = new Panel { Name = "pnlItems", Dock = DockStyle.Fill, AutoScroll = true };
            pnlSelectedContainer = new PanelEx { Name = "pnlSelectedContainer", Dock = DockStyle.Top, Height = 64, BackColor = Color.White };
            Controls.Add(pnlItems);
            Controls.Add(pnlSelectedContainer);
            Init();
        }

        private void Init()
        {
            if (autoReferenceItem == null || autoReferenceItem.ModelConfigItems == null) return;
            int X = 0, Y = 0;
            foreach (ModelConfigItem item in autoReferenceItem.ModelConfigItems)
            {
                UcModelConfigItem itemCtrl = frmCreateController.CreateUcModelConfigItem(item, ref X, ref Y, ref index, SelectedReferenceItem, autoReferenceItem.EqType);
                itemCtrl.Width = pnlItems.ClientSize.Width;
                itemCtrl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                pnlItems.Controls.Add(itemCtrl);
            }
        }

        /// <summary>
        /// 选中一个选项：多选（CheckBox）在已有的选中项上增删，其余每个模型只留一个选中项
        /// </summary>
        private void SelectedReferenceItem(ModelConfigItem modelConfigItem, object sender)
        {
            if (modelConfigItem == null) return;
            Control[] found = pnlSelectedContainer.Controls.Find(modelConfigItem.ModelName, false);
            if (sender is CheckBox)
            {
                if (found.Length > 0)
                {
                    frmCreateController.EditUcSelectedReferenceItem(pnlSelectedContainer, modelConfigItem, sender);
                    RelayoutSelected();
                    return;
                }
                if (!((CheckBox)sender).Checked) return;
            }
            else
            {
                foreach (Control old in found)
                {
                    pnlSelectedContainer.Controls.Remove(old);
                    old.Dispose();
                }
            }
            int X = 0, Y = 0;
            UcSelectedReferenceItem ucSelected = frmCreateController.CreateUcSelectedReferenceItem(modelConfigItem, sender, ref X, ref Y, ref index, DelSelectedReferenceItem);
            pnlSelectedContainer.Controls.Add(ucSelected);
            RelayoutSelected();
        }

        /// <summary>
        /// 删除一个选中项，其模型的选项恢复未选
        /// </summary>
        private void DelSelectedReferenceItem(ModelConfigItem modelConfigItem, object sender)
        {
            foreach (Control old in pnlSelectedContainer.Controls.Find(modelConfigItem.ModelName, false))
            {
                pnlSelectedContainer.Controls.Remove(old);
                old.Dispose();
            }
            foreach (Control ctrl in pnlItems.Controls.Find(modelConfigItem.ModelName, false))
            {
                (ctrl as UcModelConfigItem)?.RefreshUi();
            }
            RelayoutSelected();
        }

        private void RelayoutSelected()
        {
            int x = 4, y = 4;
            foreach (Control ctrl in pnlSelectedContainer.Controls)
            {
                if (x > 4 && x + ctrl.Width > pnlSelectedContainer.ClientSize.Width)
                {
                    x = 4;
                    y += ctrl.Height + 4;
                }
                ctrl.Location = new Point(x, y);
                x += ctrl.Width + 8;
            }
        }
    }
}
