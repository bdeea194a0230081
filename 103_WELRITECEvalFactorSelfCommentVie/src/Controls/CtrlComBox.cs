using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.EvalFactorSelfComment.Controls
{
    /// <summary>
    /// 下拉选择框：自评值为选项（指标的填写说明，每行一项）时的编辑控件
    /// </summary>
    public class CtrlComBox : UserControl
    {
        private readonly ComboBox cmb = new ComboBox();

        public CtrlComBox()
        {
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Dock = DockStyle.Fill;
            this.Controls.Add(cmb);
            this.Height = cmb.PreferredHeight;
        }

        /// <summary>
        /// 下拉框宽度
        /// </summary>
        public int ComBoxWidth
        {
            get { return this.Width; }
            set { this.Width = value; }
        }

        /// <summary>
        /// 选项
        /// </summary>
        public List<string> SelectList
        {
            get
            {
                List<string> list = new List<string>();
                foreach (object item in cmb.Items)
                {
                    list.Add(item.ToString());
                }
                return list;
            }
            set
            {
                cmb.Items.Clear();
                if (value != null)
                {
                    cmb.Items.AddRange(value.ToArray());
                }
            }
        }

        /// <summary>
        /// 选中的文本（没有选中时为空）
        /// </summary>
        public string SelectText
        {
            get { return cmb.SelectedItem == null ? string.Empty : cmb.SelectedItem.ToString(); }
            set { cmb.SelectedItem = value; }
        }

        /// <summary>
        /// 显示的文本：选项中的一项时选中它
        /// </summary>
        public override string Text
        {
            get { return cmb.Text; }
            set { cmb.SelectedItem = value; }
        }
    }
}
