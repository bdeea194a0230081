/*
 * Lets the user pick a province, city and county from cascading pop-up menus and type a street
 * address. Init reads the district XML into _districtList once and fills the province menu.
 * Choosing a province rebuilds the city menu from records whose PId equals its Id, and choosing a
 * city rebuilds the county menu the same way. CheckData, GetAddressValue and SetAddressValue read
 * and write the selection through the label texts, where a text containing "——" means nothing is
 * chosen. SetAddressValue can only match names once Init has filled the province menu.
 */
using WELRITEC.FormBase.Model;
using Comm.Library.Controls;
using WELRITEC.BaseLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using WELRITEC.FormBase.Controller;
using System.Xml;

namespace WELRITEC.FormBase.Controls.ProvincesCities
{
    public partial class CtrlProvincesCities : UserControl
    {
        /// <summary>
        /// Flat list of every record; the hierarchy exists only through Id and PId links, and Level
        /// "1" marks a province.
        /// </summary>
        List<DistrictInfo> _districtList = new List<DistrictInfo>(); //所有省市区
        /// <summary>
        /// Set to the rebuilt menu item whose Id equals the stored selection of that level.
        /// </summary>
        ToolStripMenuItem _tsmProvince;
        ToolStripMenuItem _tsmCity;
        ToolStripMenuItem _tsmCountry;

        /// <summary>
        /// Ids of the current selections, written by the menu click handlers; empty means that
        /// level has not been chosen yet.
        /// </summary>
        string _OrgProvince = "";
        string _OrgCity = "";
        string _OrgCountry = "";
        /// <summary>
        /// When true, the address box sits below the province panel and its caption is hidden.
        /// </summary>
        bool _bl = false;
        public CtrlProvincesCities()
        {
            InitializeComponent();
        }

        /// <summary>
        /// y is the vertical gap under the province panel; with the designer layout (3,3), height
        /// 26 and y = 5, the address box moves to (3,34).
        /// </summary>
        public CtrlProvincesCities(bool bl, int y)
        {
            InitializeComponent();
            _bl = bl;
            if (_bl)
            {
                lblAddress.Visible = false;
                this.tbxAddress.Location = new System.Drawing.Point(pnlProvince.Location.X, pnlProvince.Location.Y + pnlProvince.Height + y);
            }
        }

        public void Init()
        {
            // Only the label and menu reset goes through ControlInvoke; the file loading below
            // runs on the calling thread. The province menu is left as is because it is built
            // once.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblProvince.Text = "—— 省 ——";
                lblCity.Text = "—— 市 ——";
                lblCountry.Text = "—— 县 ——";
                lblProvince.ForeColor = Color.FromArgb(153, 153, 153);
                lblCity.ForeColor = Color.FromArgb(153, 153, 153);
                lblCountry.ForeColor = Color.FromArgb(153, 153, 153);
                cmsCity.Items.Clear();
                cmsCountry.Items.Clear();
                this.tbxAddress.Text = "";
            }));

            // The district list is loaded only once. Later calls reset the labels and empty the
            // city and county menus, but neither reread the file nor add menu items again, so the
            // menus are never duplicated.
            if (_districtList != null && _districtList.Count > 0)
            {
              
            }
            else
            {

                //使用Template文件夹下的district.xml文件中的城市数据
                string districtXmlPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"Template\FormBase\ProvincesCities\district.xml");
                // If the file is missing the list stays empty, the province menu stays empty, and
                // the next Init tries to load again.
                if (File.Exists(districtXmlPath))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // With no resolver the document does not fetch external DTDs or entities while
                    // loading.
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(districtXmlPath);
                    // Each child of the RECORDS root is one record; its child elements fill the
                    // matching fields, other element names are ignored and a missing element
                    // leaves that field unset.
                    XmlNode xn = xmldoc.SelectSingleNode("/RECORDS");
                    XmlNodeList xnl = xn.ChildNodes;
                    foreach (XmlNode xn1 in xnl)
                    {
                        DistrictInfo taskInfo = new DistrictInfo();
                        // Added before its fields are filled; the list holds the reference, so
                        // later assignments still show up in it.
                        _districtList.Add(taskInfo);
                        XmlNodeList xnf = xn1.ChildNodes;
                        foreach (XmlNode xn2 in xnf)
                        {
                            if (xn2.Name == "dis_level")
                            {
                                taskInfo.Level = xn2.InnerText;
                            }

                            if (xn2.Name == "district_name")
                            {
                                taskInfo.Name = xn2.InnerText;
                            }
                            if (xn2.Name == "district_code")
                            {
                                taskInfo.Id = xn2.InnerText;
                            }
               
                            if (xn2.Name == "district_parent_id")
                            {
                                taskInfo.PId = xn2.InnerText;
                            }
                        }

                    }
                }


                foreach (DistrictInfo info in _districtList)
                {
                    // Only level "1" records become province items; cities and counties get items
                    // only when their parent is clicked.
                    if (info.Level == "1")
                    {
                        //是省
                        ToolStripMenuItem tsm = new ToolStripMenuItem();
                        tsm.Text = info.Name;
                        tsm.Tag = info;
                        tsm.Click += MenuItem_Click;
                        this.cmsProvince.Items.Add(tsm);
                        if (!string.IsNullOrEmpty(_OrgProvince) && _OrgProvince == info.Id)
                        {
                            _tsmProvince = tsm;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Handles a province pick: shows its name in dark text, resets city and county to gray
        /// placeholders, then scans the whole list for children to build a fresh city menu.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickItem = sender as ToolStripMenuItem;
            lblProvince.Text = clickItem.Text;
            lblProvince.ForeColor = Color.FromArgb(51, 51, 51); 
            DistrictInfo info = clickItem.Tag as DistrictInfo;
            _OrgProvince = info.Id;
            // Both lower menus are emptied so a county from the previous province can never be
            // chosen.
            cmsCity.Items.Clear();
            cmsCountry.Items.Clear();
            lblCity.ForeColor = Color.FromArgb(153, 153, 153);
            lblCountry.ForeColor = Color.FromArgb(153, 153, 153);

            lblCity.Text = "—— 市 ——";
            lblCountry.Text = "—— 县 ——"; 
            foreach (DistrictInfo info1 in _districtList)
            {
                if (info1.PId == info.Id)
                {
                    ToolStripMenuItem tsm = new ToolStripMenuItem();
                    tsm.Text = info1.Name;
                    tsm.Tag = info1;
                    tsm.Click += MenuItem_City;
                    cmsCity.Items.Add(tsm);
                    if (!string.IsNullOrEmpty(_OrgCity) && _OrgCity == info1.Id)
                    {
                        _tsmCity = tsm;
                    }
                }

            }
        }

        /// <summary>
        /// Same cascade one level down: a city pick resets the county and fills its menu with the
        /// city's children.
        /// </summary>
        private void MenuItem_City(object sender, EventArgs e)
        {
            ToolStripMenuItem clickItem = sender as ToolStripMenuItem;
            lblCity.Text = clickItem.Text;
            lblCity.ForeColor = Color.FromArgb(51, 51, 51); 
            DistrictInfo info = clickItem.Tag as DistrictInfo;
            _OrgCity = info.Id;
            cmsCountry.Items.Clear();
            lblCountry.ForeColor = Color.FromArgb(153, 153, 153);
            lblCountry.Text = "—— 县 ——";
            foreach (DistrictInfo info1 in _districtList)
            {
                if (info1.PId == info.Id)
                {
                    ToolStripMenuItem tsm = new ToolStripMenuItem();
                    tsm.Text = info1.Name;
                    tsm.Tag = info1;
                    tsm.Click += MenuItem_Country;
                    cmsCountry.Items.Add(tsm);
                    if (!string.IsNullOrEmpty(_OrgCountry) && _OrgCountry == info1.Id)
                    {
                        _tsmCountry = tsm;
                    }
                }
            }
        }

        /// <summary>
        /// Counties are the last level, so no further menu is built.
        /// </summary>
        private void MenuItem_Country(object sender, EventArgs e)
        {
            ToolStripMenuItem clickItem = sender as ToolStripMenuItem;
            DistrictInfo info = clickItem.Tag as DistrictInfo;
            _OrgCountry = info.Id;
            lblCountry.ForeColor = Color.FromArgb(51, 51, 51);
            lblCountry.Text = clickItem.Text;
        }

        /// <summary>
        /// 判断填写的内容是否合法
        /// </summary>
        /// <returns></returns>
        public bool CheckData()
        {
            // Checks run in order province, city, county, address; the first failure shows its
            // message, opens that menu or focuses the box, and returns, so one call reports a
            // single problem.
            if (lblProvince.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择省！", "消息");
                lblProvince_Click(lblProvince, new EventArgs());
                return false;
            }
            else if (lblCity.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择市！", "消息");
                lblCity_Click(lblCity, new EventArgs());
                return false;
            }
            else if (lblCountry.Text.Contains("——"))
            {
                MessageBox.Show(this.Parent, "请选择区县！", "消息");
                lblCountry_Click(lblCity, new EventArgs());
                return false;
            }
            else if (string.IsNullOrEmpty(tbxAddress.Text.Trim()))
            {
                MessageBox.Show(this.Parent, "请输入详细地址！", "消息");
                tbxAddress.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取地址数值
        /// </summary>
        public string GetAddressValue()
        { 
            // Texts are joined without separators; labels A, B, C and address D give "ABCD", and
            // an unchosen level contributes its placeholder text.
            return lblProvince.Text + lblCity.Text + lblCountry.Text + tbxAddress.Text;
        }

        /// <summary>
        /// 设置地址数值
        /// </summary>
        public void SetAddressValue(string addrss)
        {
            // Null or empty input leaves the control unchanged.
            if (!string.IsNullOrEmpty(addrss))
            {
                // Matching is by substring: the first province whose name occurs anywhere in the
                // string is taken.
                foreach (ToolStripMenuItem item in cmsProvince.Items)
                {
                    if (addrss.Contains(item.Text))
                    {
                        lblProvince.Text = item.Text;
                        // Running the click handler fills the city menu, which the next loop
                        // searches; the three loops must stay in this order.
                        MenuItem_Click(item, new EventArgs());
                        break;
                    }
                }

                foreach (ToolStripMenuItem item in cmsCity.Items)
                {
                    if (addrss.Contains(item.Text))
                    {
                        lblCity.Text = item.Text;
                        MenuItem_City(item, new EventArgs());
                        break;
                    }
                }

                // Searches the county menu that the city handler has just filled; if no city
                // matched, this menu is empty.
                foreach (ToolStripMenuItem item in cmsCountry.Items)
                {
                    if (addrss.Contains(item.Text))
                    {
                        lblCountry.Text = item.Text;
                        MenuItem_Country(item, new EventArgs());
                        break;
                    }
                } 

                // With labels A, B, C and input "ABCD", s is "ABC" and the box gets "D". If a
                // level was not matched, s still holds its placeholder text and the box is set
                // only when the input contains that text.
                string s = this.lblProvince.Text + this.lblCity.Text + this.lblCountry.Text;
                if (addrss.Contains(s))
                {
                    // Replace removes every occurrence of s, not only the leading one.
                    tbxAddress.Text = addrss.Replace(s, "");
                }
            }
        }

        private void lblProvince_Click(object sender, EventArgs e)
        {
            // Both the text label and the arrow label of a panel are wired to this handler in the
            // designer, so either one opens the menu.
            ContextMenuDecorate.PopContextMenu(lblProvince, cmsProvince);
        }

        private void lblCity_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(lblCity, cmsCity);
        }

        private void lblCountry_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(lblCountry, cmsCountry);
        }

        /// <summary>
        /// 设置控件宽度
        /// </summary>
        public void SetBoxWidthAndHeight(int width, bool bl, int height = 0)
        {
            // Panels are laid out left to right with 6-pixel gaps; width 120 from X = 3 puts the
            // city panel at 129 and the county panel at 255.
            this.pnlProvince.Width = width;
            this.pnlCity.Width = width;
            this.pnlCounty.Width = width;
            this.pnlCity.Location = new System.Drawing.Point(this.pnlProvince.Location.X + width + 6, this.pnlProvince.Location.Y);
            this.pnlCounty.Location = new System.Drawing.Point(this.pnlCity.Location.X + width + 6, this.pnlProvince.Location.Y);

            //利润根据获取外部工程编辑界面数据不一样，导致位置不一致问题
            if (!bl)
            {
                this.lblAddress.Location = new System.Drawing.Point(this.pnlCounty.Location.X + width + 15, this.pnlProvince.Location.Y);
                this.tbxAddress.Location = new System.Drawing.Point(this.lblAddress.Location.X + this.lblAddress.Width, this.pnlProvince.Location.Y);
            }

            // A height of 0 or less keeps the current heights.
            if (height > 0)
            {
                this.pnlProvince.Height = height;
                this.pnlCounty.Height = height;
                this.pnlCity.Height = height;
                this.lblAddress.Height = height;
                this.tbxAddress.Height = height;
            }
        }

        public void SetEnable(bool b)
        {
            // Only the direct children of this control are visited; controls nested inside them
            // follow their container's Enabled state.
            foreach (Control c in this.Controls)
            {
                if (c.Name == lblAddress.Name)  //不改变地址框
                {
                     
                }
                else
                    c.Enabled = b;
            }
        }

        /// <summary>
        /// Resets only the texts; unlike Init it keeps the label colors, the stored Ids and the
        /// city and county menus.
        /// </summary>
        public void initializeUI()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                lblProvince.Text = "—— 省 ——";
                lblCity.Text = "—— 市 ——";
                lblCountry.Text = "—— 县 ——";
                this.tbxAddress.Text = "";
            }));
        }
    }
}
