/*
 * Three-level province, city and county picker in which each level is a label that pops up its own
 * context menu. On Load, Init resets the labels to placeholders and, the first time it finds data,
 * reads district.xml into one flat list of DistrictInfo records and fills the province menu with
 * the level "1" records. Choosing a province fills the city menu with the records whose PId equals
 * the province's Id, choosing a city fills the county menu the same way, and each choice resets
 * every level below it. The selected values are simply the label texts, and CheckData, the value
 * properties and SetAddressValue all work on those texts and menus.
 */
using Comm.Library.Controls;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.FormBase.Controls.ProvincesCities
{
    public partial class CtrlProvincesCitiesSimple : UserControl
    {
        /// <summary>
        /// Every district of every level in file order; the hierarchy exists only through each
        /// record's PId matching its parent's Id.
        /// </summary>
        private List<DistrictInfo> _districtList = new List<DistrictInfo>();
        /// <summary>
        /// Id of the last chosen province, or empty until a pick; _OrgCity and _OrgCountry do the
        /// same for the lower levels, and Init does not clear them.
        /// </summary>
        private string _OrgProvince = "";
        private string _OrgCity = "";
        private string _OrgCountry = "";
        public CtrlProvincesCitiesSimple()
        {
            InitializeComponent();
            // Init runs on Load rather than in the constructor, so the XML file is read only when
            // the control is first loaded.
            this.Load += CtrlProvincesCities_Load;
        }
        private void CtrlProvincesCities_Load(object sender, EventArgs e)
        {
            Init();
        }

        public void Init()
        {
            FormController.Instance.ControlInvoke(this, delegate()
            {
                // These placeholders match the designer texts, and CheckData treats any label
                // containing "——" as not yet chosen, so keep that mark if the wording changes. The
                // province menu is not cleared here because it is built only once.
                this.lblProvince.Text = "—— 省 ——";
                this.lblCity.Text = "—— 市 ——";
                this.lblCountry.Text = "—— 县 ——";
                this.lblProvince.ForeColor = Color.FromArgb(153, 153, 153);
                this.lblCity.ForeColor = Color.FromArgb(153, 153, 153);
                this.lblCountry.ForeColor = Color.FromArgb(153, 153, 153);
                this.cmsCity.Items.Clear();
                this.cmsCountry.Items.Clear();
            });
            // The district list is loaded and the province menu built only once. Later calls to
            // Init only reset the three labels and empty the city and county menus.
            if (_districtList != null && _districtList.Count > 0)
            {
            }
            else
            {
                // The file is looked up under the application startup root. If it is missing, the
                // list stays empty and the province menu has no items, and the next Init call
                // tries the file again because Count is still zero.
                string districtPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(),
                        @"Template\FormBase\ProvincesCities\district.xml");
                if (File.Exists(districtPath))
                {
                    XmlDocument doc = new XmlDocument();
                    // With a null XmlResolver, the document does not fetch external resources such
                    // as DTDs while loading.
                    doc.XmlResolver = null;
                    doc.Load(districtPath);
                    // The file must have a root RECORDS element, and each of its children is read
                    // as one district record.
                    XmlNode record = doc.SelectSingleNode(@"/RECORDS");
                    XmlNodeList list = record.ChildNodes;
                    foreach (XmlNode node in list)
                    {
                        // The record is added before its fields are filled. Child elements with
                        // other names are ignored, and a missing field keeps the DistrictInfo
                        // default.
                        DistrictInfo district = new DistrictInfo();
                        _districtList.Add(district);
                        XmlNodeList nodelist = node.ChildNodes;//获取当前节点的所有子节点  
                        foreach (XmlNode xm1 in nodelist)
                        {
                            if (xm1.Name == "dis_level")
                            {
                                district.Level = xm1.InnerText;
                            }
                            else if (xm1.Name == "district_name")
                            {
                                district.Name = xm1.InnerText;
                            }
                            else if (xm1.Name == "district_code")
                            {
                                district.Id = xm1.InnerText;
                            }
                            else if (xm1.Name == "district_parent_id")
                            {
                                district.PId = xm1.InnerText;
                            }
                        }
                    }
                }
                // Only records whose Level text is exactly "1" become provinces, in file order.
                foreach (DistrictInfo di in _districtList)
                {
                    if (di.Level == "1")
                    {
                        var menuItem = new ToolStripMenuItem();
                        menuItem.Text = di.Name;
                        menuItem.Tag = di;
                        menuItem.Click += new EventHandler(this.MenuItem_Click);
                        this.cmsProvince.Items.Add(menuItem);
                        // The item whose Id matches the remembered province is kept in
                        // _tsmProvince.
                        if (!string.IsNullOrEmpty(_OrgProvince) && _OrgProvince == di.Id)
                        {
                            _tsmProvince = menuItem;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 省的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // Tag holds the DistrictInfo attached when the item was built, and SetAddressValue
            // also calls this method directly with such an item as sender.
            var menu = sender as ToolStripMenuItem;
            this.lblProvince.Text = menu.Text;
            this.lblProvince.ForeColor = Color.FromArgb(51, 51, 51);
            var di = menu.Tag as DistrictInfo;
            _OrgProvince = di.Id;
            // A new province makes the old city and county invalid, so both menus are emptied and
            // both labels go back to grey placeholders before the cities are rebuilt.
            this.cmsCity.Items.Clear();
            this.cmsCountry.Items.Clear();
            this.lblCity.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblCountry.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblCity.Text = "—— 市 ——";
            this.lblCountry.Text = "—— 县 ——";
            // Children are found by scanning the whole list, so a province with Id "P1" gets every
            // record, of any level, whose PId is "P1".
            foreach (DistrictInfo di2 in _districtList)
            {
                if (di2.PId == di.Id)
                {
                    var menuItem = new ToolStripMenuItem();
                    menuItem.Text = di2.Name;
                    menuItem.Tag = di2;
                    menuItem.Click += new EventHandler(this.MenuItem_City);
                    this.cmsCity.Items.Add(menuItem);
                    if (!string.IsNullOrEmpty(_OrgCity) && _OrgCity == di2.Id)
                    {
                        _tsmCity = menuItem;
                    }
                }
            }
        }

        /// <summary>
        /// 市的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_City(object sender, EventArgs e)
        {
            // Same pattern one level down: the county menu is rebuilt from the records whose PId
            // equals this city's Id.
            var menu = sender as ToolStripMenuItem;
            this.lblCity.Text = menu.Text;
            this.lblCity.ForeColor = Color.FromArgb(51, 51, 51);
            var di = menu.Tag as DistrictInfo;
            _OrgCity = di.Id;
            this.cmsCountry.Items.Clear();
            this.lblCountry.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblCountry.Text = "—— 县 ——";
            foreach (DistrictInfo di2 in _districtList)
            {
                if (di2.PId == di.Id)
                {
                    var menuItem = new ToolStripMenuItem();
                    menuItem.Text = di2.Name;
                    menuItem.Tag = di2;
                    menuItem.Click += new EventHandler(this.MenuItem_Country);
                    this.cmsCountry.Items.Add(menuItem);
                    if (!string.IsNullOrEmpty(_OrgCountry) && _OrgCountry == di2.Id)
                    {
                        _tsmCountry = menuItem;
                    }
                }
            }
        }
        /// <summary>
        /// 县的回调函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Country(object sender, EventArgs e)
        {
            // The county is the last level, so choosing one only records its Id and shows its name
            // in dark text.
            var menu = sender as ToolStripMenuItem;
            var di = menu.Tag as DistrictInfo;
            _OrgCountry = di.Id;
            this.lblCountry.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCountry.Text = menu.Text;
        }
        /// <summary>
        /// 省市县必须全部选择
        /// </summary>
        /// <returns></returns>
        public bool CheckData(bool isDisplay = false)
        {
            // The levels are checked in order, and only the first unchosen one is reported, with
            // the parent as message box owner. When isDisplay is true, that level's menu also pops
            // up. The method returns true only when none of the three labels contains "——".
            if (this.lblProvince.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择省！", "消息");
                if (isDisplay) lblProvince_Click(lblProvince, new EventArgs());
                return false;
            }
            else if (this.lblCity.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择市！", "消息");
                if (isDisplay) lblCity_Click(lblCity, new EventArgs());
                return false;
            }
            else if (this.lblCountry.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择区县！", "消息");
                if (isDisplay) lblCountry_Click(lblCity, new EventArgs());
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 省
        /// </summary>
        /// <returns></returns>
        public string ProvinceValue
        {
            // Returns the placeholder "—— 省 ——" while nothing is chosen, so call CheckData before
            // using the value.
            get { return this.lblProvince.Text; }
        }
        /// <summary>
        /// 市
        /// </summary>
        /// <returns></returns>
        public string CityValue
        {
            get { return this.lblCity.Text; }
        }
        /// <summary>
        /// 县
        /// </summary>
        /// <returns></returns>
        public string CountryValue
        {
            get { return this.lblCountry.Text; }
        }
        /// <summary>
        /// 获取地址值
        /// </summary>
        /// <returns></returns>
        public string GetAddressValue()
        {
            // The texts are joined without separators, for example "A省" + "B市" + "C县" gives
            // "A省B市C县". Any unchosen level adds its placeholder text.
            return this.lblProvince.Text + this.lblCity.Text + this.lblCountry.Text;
        }
        /// <summary>
        /// 赋值地址值
        /// </summary>
        /// <returns></returns>
        public void SetAddressValue(string addrss)
        {
            // A null or empty address leaves the control unchanged. Otherwise, the first province
            // item, in menu order, whose text appears anywhere in the address is selected.
            // MenuItem_Click then rebuilds the city menu, so the city loop below sees only that
            // province's cities, and the county loop depends on the city loop in the same way; the
            // three loops must stay in this order.
            if (!string.IsNullOrEmpty(addrss))
            {
                foreach (ToolStripMenuItem item1 in this.cmsProvince.Items)
                {
                    if (addrss.Contains(item1.Text))
                    {
                        this.lblProvince.Text = item1.Text;
                        MenuItem_Click(item1, new EventArgs());
                        break;
                    }
                }
                // If no province matched, this loop scans whatever the city menu already holds,
                // which is empty right after Init.
                foreach (ToolStripMenuItem item2 in this.cmsCity.Items)
                {
                    if (addrss.Contains(item2.Text))
                    {
                        this.lblCity.Text = item2.Text;
                        MenuItem_City(item2, new EventArgs());
                        break;
                    }
                }
                foreach (ToolStripMenuItem item3 in this.cmsCountry.Items)
                {
                    if (addrss.Contains(item3.Text))
                    {
                        this.lblCountry.Text = item3.Text;
                        MenuItem_Country(item3, new EventArgs());
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 省的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblProvince_Click(object sender, EventArgs e)
        {
            // The designer wires both the text label and the arrow image of each level to that
            // level's handler.
            ContextMenuDecorate.PopContextMenu(lblProvince, this.cmsProvince);
        }
        /// <summary>
        /// 市的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCity_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(lblCity, this.cmsCity);
        }
        /// <summary>
        /// 县的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCountry_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(lblCountry, this.cmsCountry);
        }

        /// <summary>
        /// All three boxes get the same width, with the city and county boxes placed 6 pixels apart
        /// to the right of the province box; for width 100 and province X 0, the city goes to X 106
        /// and the county to X 212. A height of 0 or less keeps the current heights. Location only
        /// has an effect on panels whose Dock is None, and the next OnSizeChanged resets these
        /// widths.
        /// </summary>
        public void SetBoxWidthAndHeight(int width,bool bl, int height=0)
        {
            this.pnlProvince.Width = width;
            this.pnlCity.Width = width;
            this.pnlCounty.Width = width;
            this.pnlCity.Location = new Point(this.pnlProvince.Location.X + width + 6, this.pnlProvince.Location.Y);
            this.pnlCounty.Location = new Point(this.pnlCity.Location.X + width + 6, this.pnlProvince.Location.Y);
            if (height > 0) {
                this.pnlProvince.Height = height;
                this.pnlCounty.Height = height;
                this.pnlCity.Height = height;
            }
        }

        public void SetEnable(bool b)
        {
            // Only direct children are touched, and here that is pnlMain; in WinForms, a disabled
            // container also disables the controls inside it.
            foreach (Control c in this.Controls)
            {
                c.Enabled = b;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The control width minus 4 is split three ways with integer division; for 375 that
            // gives w = 123. The province box docks left at 0–123, the county box docks right at
            // 252–375, and the city box is undocked so it can sit at X 125, from 125 to 248.
            int w = (this.Width - 4) / 3;
            this.pnlProvince.Width = w;
            this.pnlCounty.Width = w;
            pnlCity.Size = this.pnlProvince.Size;
            this.pnlCity.Dock = DockStyle.None;
            this.pnlCity.Location = new Point(w + 2, this.pnlProvince.Location.Y);
        }
    }
}
