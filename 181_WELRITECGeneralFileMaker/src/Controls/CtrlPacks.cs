using ObjectListViewEx;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.GeneralFileService.Model;

namespace WELRITEC.GeneralFileMaker.Controls
{
    /// <summary>
    /// 标段（包）列表：CtrlShowPacksAndSuppliers 的标段面板，选中的标段显示其供应商
    /// </summary>
    public class CtrlPacks : System.Windows.Forms.UserControl
    {
        public FastObjectListView olvPack;
        private OLVColumn olvPackCode;
        private OLVColumn olvPackName;

        public CtrlPacks(List<PackSupplierInfo> list)
        {
            this.olvPack = new FastObjectListView();
            this.olvPackCode = new OLVColumn();
            this.olvPackName = new OLVColumn();
            this.olvPackCode.AspectName = "PackCode";
            this.olvPackCode.Text = "标段（包）编号";
            this.olvPackCode.Width = 200;
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.Text = "标段（包）名称";
            this.olvPackName.FillsFreeSpace = true;
            this.olvPack.AllColumns.Add(this.olvPackCode);
            this.olvPack.AllColumns.Add(this.olvPackName);
            this.olvPack.Columns.AddRange(new ColumnHeader[] { this.olvPackCode, this.olvPackName });
            this.olvPack.BorderStyle = BorderStyle.None;
            this.olvPack.Dock = DockStyle.Fill;
            this.olvPack.FullRowSelect = true;
            this.olvPack.MultiSelect = false;
            this.olvPack.RowHeight = 30;
            this.olvPack.ShowGroups = false;
            this.olvPack.View = View.Details;
            this.olvPack.Name = "olvPack";
            this.Controls.Add(this.olvPack);
            this.Name = "CtrlPacks";
            if (list != null && list.Count > 0)
            {
                this.olvPack.SetObjects(list);
            }
        }
    }
}
