/*
 * Edits floating-point list cells through the ObjectListViewEx float editor, fixed to two decimal
 * places and limited to plus or minus 999999999999999. It is kept out of the designer toolbox.
 */
using ObjectListViewEx;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace WELRITEC.BillProject.RALVOBEX.Component
{
    [ToolboxItem(false)]
    public class FloatCellEditorEx : ObjectListViewEx.FloatCellEditor
    {
        private System.ComponentModel.IContainer components = null;

        public FloatCellEditorEx()
        {
            this.DecimalPlaces = 2;
            this.Minimum = -999999999999999;
            this.Maximum = 999999999999999;
        }

        /// <summary>
        /// This property hides the base Value with new, so it is only reached through a
        /// FloatCellEditorEx reference. Both get and set forward straight to the base property.
        /// </summary>
        public new double Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
