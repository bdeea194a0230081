/*
 * Lets the user pick a three-level area from cascading drop-down lists filled from an XML file,
 * and keeps the pick as a comma-joined string in Address. The constructor reads every record of
 * the file into _allList, and BindListData must then be called to fill cbo_district with the
 * top-level records. Each selection change filters _allList by the selected Id and the next level
 * number to fill the next box, and a change in cbo_province rebuilds Address. SetAddressValue
 * walks the same chain by setting box texts in order, so each box is filled before the next one is
 * matched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ExpertLib.Views.controls
{
    /// <summary>
    /// 地域选择控件
    /// </summary>
    public partial class CtrlSelectAddress : UserControl
    {
        /// <summary>
        /// 所有区域数据
        /// </summary>
        List<AreaInfo> _allList =new List<AreaInfo>(); 

        /// <summary>
        /// data节点的所有子节点
        /// </summary>
        XmlNodeList childlist;

        /// <summary>
        /// xml文件路径
        /// </summary>
        static string XmlPath = AppDomain.CurrentDomain.BaseDirectory + "Config\\district.xml";
       
        /// <summary>
        /// 地域信息
        /// </summary>
        public class AreaInfo
        {
            string id;
            public string Id
            {
                set
                {
                    id = value;
                }
                get
                {
                    return id;
                }
            }

            string parentId;
            public string district_parent_id
            {
                get { return parentId; }
                set { parentId = value; }
            }

            string code;
            public string district_code
            {
                get { return code; }
                set { this.code = value; }
            }

            string name;
            /// <summary>
            /// DisplayMember and ValueMember below bind to district_name and Id by their string
            /// names, so renaming these properties breaks the boxes without a compile error.
            /// </summary>
            public string district_name
            {
                get { return name; }
                set { name = value; }
            }

            string level;
            /// <summary>
            /// Levels are compared as text: "1", "2" and "3" for the three boxes in order.
            /// </summary>
            public string dis_level
            {
                get { return level; }
                set { level = value; }
            }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address = string.Empty;

        /// <summary>
        /// 构造
        /// </summary>
        public CtrlSelectAddress()
        {
            InitializeComponent();
            // Loading here has the records ready before BindListData is called; the boxes stay
            // empty until that call.
            getAreaInfoByConfigFile();
        }

        /// <summary>
        /// 从配置文件中读取地域信息
        /// </summary>
        void getAreaInfoByConfigFile()
        {
            try
            {
                // A missing file is not reported: _allList stays empty and so does every box.
                if (System.IO.File.Exists(XmlPath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlPath);
                    // If the file has no /data root, xn is null and the next line throws, which
                    // the catch below shows in a message box.
                    XmlNode xn = doc.SelectSingleNode("/data");
                    // 取得data节点的所有子节点
                    childlist = xn.ChildNodes;

                    foreach (XmlNode node in childlist)
                    {
                        var nodelist = node.ChildNodes;
                        // The record is added before its fields are filled, so an absent child
                        // element leaves that property null, and records read before an exception
                        // stay in the list.
                        var info = new AreaInfo();
                        _allList.Add(info);
                        foreach (XmlNode item in nodelist)
                        {
                            if (item.Name == "dis_level")
                            {
                                info.dis_level=item.InnerText;
                            }
                            if (item.Name == "district_name")
                            {
                                info.district_name=item.InnerText;
                            }
                            if (item.Name == "district_code")
                            {
                                info.district_code=item.InnerText;
                            }
                            if (item.Name == "district_parent_id")
                            {
                                info.district_parent_id=item.InnerText;
                            }
                            if (item.Name == "id")
                            {
                                info.Id=item.InnerText;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void BindListData()
        {
            // Top-level records are those whose parent id is the literal text "(NULL)" and whose
            // level is "1"; assigning DataSource selects the first one, which starts the cascade
            // through the other two boxes.
            List<AreaInfo> list = _allList.FindAll(item => item.district_parent_id == "(NULL)" && item.dis_level == "1");
            cbo_district.DisplayMember = "district_name";
            cbo_district.ValueMember = "Id";
            cbo_district.DataSource = list;

        }

        private void cbo_district_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the Id of the chosen record because ValueMember is "Id"; it is null
            // while the box has no items.
            if (cbo_district.SelectedValue != null)
            {
                cbo_city.DisplayMember = "district_name";
                cbo_city.ValueMember = "Id";
                cbo_city.DataSource = _allList.FindAll(item => item.district_parent_id == cbo_district.SelectedValue.ToString() && item.dis_level == "2");
            }
        }

        private void cbo_city_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbo_city.SelectedValue == null)
            {
                return;
            }
            cbo_province.DisplayMember = "district_name";
            cbo_province.ValueMember = "Id";
            // Children are the level "3" records whose parent id equals the Id chosen in cbo_city.
            cbo_province.DataSource = _allList.FindAll(item => item.district_parent_id == cbo_city.SelectedValue.ToString() && item.dis_level == "3");
            if (cbo_province.Items.Count>0)
            {
                // Makes the first child current so that Address reflects a complete pick.
                cbo_province.SelectedIndex = 0;
            }
        }
        private void cbo_province_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A county-level "县" or "市辖区" under the second box is dropped from the address, giving
            // two parts such as "Lorronix,Zhangjiakou"; the same happens below when the third box
            // holds "市辖区". Only the three-part branch keeps every level.
            if (cbo_city.Text == "县" || cbo_city.Text == "市辖区")
            {
                Address = string.Format("{0}{1}{2}", cbo_district.Text, ",", cbo_province.Text);   
            }
            else if (cbo_province.Text == "市辖区")
            {
                Address = string.Format("{0}{1}{2}", cbo_district.Text, ",", cbo_city.Text);
            }
            else
            {
                // For example, texts A, B and C give "A,B,C", the three-part form that
                // SetAddressValue reads back.
                Address = string.Format("{0}{1}{2}{3}{4}", cbo_district.Text, ",", cbo_city.Text, ",", cbo_province.Text);
            }
        }

        /// <summary>
        /// 设置显示与地址
        /// </summary>
        /// <param name="address">格式 xxxx,xxx,xxx</param>
        public void SetAddressValue(string address)
        {
            if (!string.IsNullOrEmpty(address))
            {
                // Splitting on commas mirrors the Address format; more than three parts leave the
                // boxes unchanged, as does null or empty input.
                string[] abv = address.Split(',');
                if (abv.Length == 3)
                {
                    // Order matters: setting the first box's text selects its item and refills
                    // cbo_city, so abv[1] is matched against the new list, and likewise for
                    // abv[2].
                    cbo_district.Text = abv[0];
                    cbo_city.Text = abv[1];
                    cbo_province.Text = abv[2];
                }
                else if (abv.Length == 2)
                {
                    cbo_district.Text = abv[0];
                    // A two-part value is either first and second level, or first and third level
                    // with the second level being "县" or "市辖区", as built in
                    // cbo_province_SelectedIndexChanged.
                    if (cbo_city.FindStringExact(abv[1]) != -1)
                    {
                        cbo_city.Text = abv[1];
                    }
                    else
                    {
                        // The second part is a third-level name saved under a "县" or "市辖区" item.
                        for (int i = 0; i < cbo_city.Items.Count; i++)
                        {
                            string cityName = cbo_city.GetItemText(cbo_city.Items[i]);
                            if (cityName != "县" && cityName != "市辖区")
                            {
                                continue;
                            }
                            // Selecting the candidate refills cbo_province with its children
                            // before the name is looked up; if no candidate holds the name, the
                            // last one tried stays selected.
                            cbo_city.SelectedIndex = i;
                            if (cbo_province.FindStringExact(abv[1]) != -1)
                            {
                                cbo_province.Text = abv[1];
                                break;
                            }
                        }
                    }
                }
                else if (abv.Length == 1)
                {
                    // A one-part value sets only the first box, and the cascade then picks the
                    // first entries below it.
                    cbo_district.Text = abv[0];
                }
            }
        }
    }
}
