/*
 * Shows a dialog for choosing regions. The left tree is built from a district XML file, and the
 * arrow button copies the chosen node, its ancestors and its descendants into a right-hand tree;
 * OK then turns that selection into comma-separated names and codes. The constructor sets up the
 * left tree's getters, then loads the file into one flat list whose entries link to their parent
 * through PId. btn_right_Click fills two lists, one of root nodes and one of all other chosen
 * nodes, and then rebinds the right tree from them. btnOK_Click walks those lists from each root
 * downward to build ConfirmString and ConfirmAreaCode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using ExpertLib.Model;
using WELRITEC.ProjectManage.Views;
using System.IO;
using System.Xml;
using Comm.Library;


namespace ExpertLib.Views.controls
{
    public partial class FrmSelectMultiArea : SkinForm.FormUI.FrmSkin
    {
        #region 属性
        /// <summary>
        /// Stays empty until OK succeeds; after that it holds the selected names without a trailing
        /// comma, in the same order as ConfirmAreaCode.
        /// </summary>
        public string ConfirmString
        {
            get
            {
                return confirmString;
            }
        }

        /// <summary>
        /// Holds the district codes in the same order as ConfirmString, one code per name.
        /// </summary>
        public string ConfirmAreaCode
        {
            get
            {
                return confirmAreaCode;
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// Every record parsed from the XML file, kept flat; a node's children are the entries
        /// whose PId equals its Id.
        /// </summary>
        private List<DistrictInfo> _districtList = new List<DistrictInfo>();
        /// <summary>
        /// Entries whose Level is the string "1"; these are the top-level rows of the left tree.
        /// </summary>
        private List<DistrictInfo> _provinceDistrictList = new List<DistrictInfo>();
        /// <summary>
        /// Set when the constructor gets a non-empty argument; it switches loading to
        /// districtExpert.xml.
        /// </summary>
        private bool isBidArea = false;
        private string confirmString = string.Empty;
        private string confirmAreaCode = string.Empty;//确定的地区Code
        private int count = 0;
        /// <summary>
        /// Root nodes of the right tree, kept unique by Id.
        /// </summary>
        private List<DistrictInfo> _parentIndustryCategoryRightList = new List<DistrictInfo>();
        /// <summary>
        /// Other selected nodes, kept unique by Id; the right tree finds its children here. Roots
        /// can also be added here by the two AddChildren methods.
        /// </summary>
        private List<DistrictInfo> _industryCategoryRightList = new List<DistrictInfo>();
        /// <summary>
        /// Scratch buffer for FindParentElement; the list it returns is this same instance, so the
        /// next call overwrites it.
        /// </summary>
        private List<DistrictInfo> _parents = new List<DistrictInfo>();
        #endregion
        public FrmSelectMultiArea(string labview)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(labview))
            {
                isBidArea = true;
            }
            // The getters must be in place before LoadAreaTree hands objects to the tree.
            InitTreeList();
            LoadAreaTree();
        }

        #region 树形结构
        /// <summary>
        /// 加载地区树
        /// </summary>
        public void LoadAreaTree()
        {         
            // Appends to the lists without clearing them, so each call adds the file's entries
            // again.
            getAreaInfoByConfigFile();
            var list = _provinceDistrictList;
            areaTreeList.SetObjects(list);
        }

        private void InitTreeList()
        {
            try
            {
                this.areaTreeList.TreeColumnRenderer = new ProjectTreeRender();
                this.olvDataItemName.Renderer = new DataItemValueRender();
                this.areaTreeList.ItemRenderer = new RowRenderer();

                // Expandability comes only from the is_leaf flag, not from whether children really
                // exist.
                this.areaTreeList.CanExpandGetter = delegate(object x)
                {
                    DistrictInfo info = (DistrictInfo)x;
                    return !info.isLeaf;
                };

                this.areaTreeList.ChildrenGetter = delegate(object x)
                {
                    List<DistrictInfo> result = null;

                    DistrictInfo info = x as DistrictInfo;
                    if (info != null)
                    {
                        // Scans the whole flat list on each expand, matching children by PId.
                        result = _districtList.FindAll(item => item.PId == info.Id);
                    }

                    return result;
                };
            }
            catch (Exception e)
            {
                // Only the message is logged; the form keeps whatever setup had finished before
                // the error.
                LogHelper.WriteLog(e.Message);
            }
        }

        private void getAreaInfoByConfigFile()
        {
            try
            {
                string configFilePath = Application.StartupPath + "//Config//district.xml";

                if (isBidArea)
                {
                    configFilePath = Application.StartupPath + "//Config//districtExpert.xml";
                }
                else
                {
                    configFilePath = Application.StartupPath + "//Config//district.xml";
                }
                // If the file is missing, both lists stay empty and the left tree shows nothing.
                if (File.Exists(configFilePath))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(configFilePath);
                    // Expects a root data element whose children are records; each record's child
                    // elements supply the fields, and unknown element names are ignored.
                    XmlNode xn = xmldoc.SelectSingleNode("/data");
                    XmlNodeList xnl = xn.ChildNodes;
                    foreach (XmlNode xnf in xnl)
                    {
                        DistrictInfo info = new DistrictInfo();
                        // Added before its fields are read, so a record with no known elements
                        // still appears with default values.
                        _districtList.Add(info);
                        XmlNodeList xnlf = xnf.ChildNodes;
                        foreach (XmlNode xno in xnlf)
                        {
                            if (xno.Name == "dis_level")
                            {
                                info.Level = xno.InnerText;
                            }
                            else if (xno.Name == "district_name")
                            {
                                info.Name = xno.InnerText;
                            }
                            else if (xno.Name == "district_code")
                            {
                                info.Id = xno.InnerText;
                            }
                            else if (xno.Name == "district_parent_id")
                            {
                                info.PId = xno.InnerText;
                            }
                            else if (xno.Name == "is_leaf")
                            {
                                // Any text other than "0", including empty text, marks the node as
                                // a leaf.
                                info.isLeaf = xno.InnerText == "0" ? false : true;
                            }
                        }
                    }
                }

                foreach (var item in _districtList)
                {
                    // Level is compared as text, so "01" would not count as a province.
                    if (item.Level == "1")
                    {
                        _provinceDistrictList.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }
        #endregion

        #region 按钮控制


        private void btnOK_Click(object sender, EventArgs e)
        {
            // With nothing moved to the right, the click does nothing and the dialog stays open.
            if (_parentIndustryCategoryRightList.Count == 0)
            {
                return;
            }
            else
            {
                // Appends to the existing strings, so each root contributes its own subtree in
                // order.
                foreach (var item in _parentIndustryCategoryRightList)
                {
                    GetResultValue(item);
                }

                if (confirmString.Length > 0)
                {
                    // Removes the trailing comma: roots A(11) with child B(1101) give "A,B," and
                    // then "A,B".
                    confirmString = confirmString.Substring(0, confirmString.Length - 1);
                }
                if (confirmAreaCode.Length > 0)
                {
                    confirmAreaCode = confirmAreaCode.Substring(0, confirmAreaCode.Length - 1);
                }
                DialogResult = DialogResult.OK;                            
            }
        }

        /// <summary>
        /// 拼接根节点及其已选择的子节点的名称和编码
        /// </summary>
        /// <param name="model"></param>
        private void GetResultValue(DistrictInfo model)
        {
            // Only a node whose PId is empty or a NULL spelling counts as a root and adds its own
            // name. Deeper nodes are written by their parent's loop, which adds the name first and
            // then recurses, giving a depth-first pre-order.
            if (model.PId.ToUpper()=="NULL" || model.PId.ToUpper() == "（NULL）" || model.PId.ToUpper() == "(NULL)" || model.PId=="")
            {
                confirmString = confirmString + model.Name+",";
                confirmAreaCode = confirmAreaCode + model.Id + ",";
            }
          
            foreach (var item in _industryCategoryRightList)
            {
                // Only nodes already in the right-hand list are visited, so descendants that were
                // never added are left out.
                if (item.PId == model.Id)
                {
                    confirmString = confirmString + item.Name + ",";
                    confirmAreaCode = confirmAreaCode + item.Id + ",";
                    GetResultValue(item);
                }
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Expanding everything lets matches inside collapsed branches show through the filter.
            if (txtSearch.Text!="")
            {
                this.areaTreeList.ExpandAll();
            }
            else
            {
                this.areaTreeList.CollapseAll();
            }


            TextMatchFilter filter = null;
            filter = TextMatchFilter.Contains(this.areaTreeList, new string[] { txtSearch.Text} );

          
            this.areaTreeList.AdditionalFilter = filter;

        
        }
        #endregion

        private void FrmSelectProjectArea_Shown(object sender, EventArgs e)
        {

        }

        private void btn_right_Click(object sender, EventArgs e)
        {
            // The node is added only when the focused row is also the selected row, but the right
            // tree is rebuilt in every case.
            if (areaTreeList.SelectedItem != null)
            {
                if (areaTreeList.FocusedItem == areaTreeList.SelectedItem)
                {
                    DistrictInfo model = (DistrictInfo)areaTreeList.SelectedItem.RowObject;
                    InitList(model);
                }
            }
            InitPrjRightControl();
        }

        #region 方法
        
        //筛选按钮向右箭头
        private void InitList(DistrictInfo model)
        {
            // Picking a root adds the root and its descendants, skipping every level "3" node.
            if (model.PId.ToUpper() == "NULL" || model.PId.ToUpper() == "（NULL）" || model.PId.ToUpper() == "(NULL)" || model.PId == "")
            {
                if (_parentIndustryCategoryRightList.Find(m => m.Id == model.Id) == null)
                {
                    _parentIndustryCategoryRightList.Add(model);
                }
                AddChildrenElementExceptThreeLevel(model);


            }
            else if (model.PId != "NULL")
            {
                //向上添加父节点
                List<DistrictInfo> parents = FindParentElement(model, true);
                //向下添加子节点
                AddChildrenElement(model);
                // The picked node and its whole subtree are already added. Here each ancestor is
                // sorted into the root list or the child list, skipping Ids that are already
                // present, so the right tree can reach the picked node from its province.
                foreach (var item in parents)
                {
                    if (item.PId.ToUpper() == "NULL" || item.PId.ToUpper() == "（NULL）" || item.PId.ToUpper() == "(NULL)" || item.PId == "")
                    {
                        if (_parentIndustryCategoryRightList.Find(m => m.Id == item.Id) == null)
                        {
                            _parentIndustryCategoryRightList.Add(item);
                        }
                    }
                    else
                    {
                        if (_industryCategoryRightList.Find(m => m.Id == item.Id) == null)
                        {
                            _industryCategoryRightList.Add(item);
                        }                      
                    }
                    
                }              
            }
        }

        /// <summary>
        /// 增加子节点（不含第三级）
        /// </summary>
        /// <param name="model"></param>
        private void AddChildrenElementExceptThreeLevel(DistrictInfo model)
        {      
            // A level "3" node is never added and never searched below, so a root's descendants
            // stop above level 3.
            if (model.Level != "3")
            {
                if (_industryCategoryRightList.Find(m => m.Id == model.Id) == null)
                {
                    _industryCategoryRightList.Add(model);
                }
                foreach (var item in _districtList)
                {
                    if (item.PId == model.Id)
                    {
                        if (_industryCategoryRightList.Find(m => m.Id == item.Id) == null)
                        {                        
                            // Checked after the duplicate test; level 3 children are skipped
                            // without being descended into.
                            if (item.Level == "3")
                            {
                                continue;                            
                            }
                            _industryCategoryRightList.Add(item);
                            //继续向下查询子节点
                            AddChildrenElementExceptThreeLevel(item);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 增加子节点
        /// </summary>
        /// <param name="model"></param>
        private void AddChildrenElement(DistrictInfo model)
        {
         
            // Unlike the root branch, this has no level limit.
            if (_industryCategoryRightList.Find(m => m.Id == model.Id) == null)
            {
                _industryCategoryRightList.Add(model);
            }
            foreach (var item in _districtList)
            {
                if (item.PId == model.Id)
                {
                    // A child already in the list is not searched again, which keeps nodes unique
                    // even if the branch is added twice.
                    if (_industryCategoryRightList.Find(m => m.Id == item.Id) == null)
                    {
                        _industryCategoryRightList.Add(item);
                        //继续向下查询子节点
                        AddChildrenElement(item);
                    }
                }

            }
        }

        /// <summary>
        /// 查找父节点
        /// </summary>
        /// <param name="model"></param>
        /// <param name="isClear"></param>
        /// <returns></returns>
        private List<DistrictInfo> FindParentElement(DistrictInfo model, bool isClear)
        {
            // The recursive calls pass false so that ancestors keep accumulating. For a county
            // 110101 under city 1101 under province 11, the result is [1101, 11], nearest ancestor
            // first.
            if (isClear)
            {
                _parents.Clear();
            }
            foreach (var item in _districtList)
            {
                if (item.Id == model.PId)
                {
                    _parents.Add(item);
                    //继续向上查找父节点
                    FindParentElement(item, false);
                }

            }

            return _parents;
        }

        //右边区域
        private void InitPrjRightControl()
        {
            try
            {

                // Renderers and getters are assigned again on every arrow click.
                this.IndustryCateGoryTreeRightList.TreeColumnRenderer = new ProjectTreeRender();
              
                this.IndustryCateGoryTreeRightList.ItemRenderer = new RowRenderer();

                this.IndustryCateGoryTreeRightList.TreeColumnRenderer.IsShowLines = false;
              
                this.IndustryCateGoryTreeRightList.CanExpandGetter = delegate(object x)
                {
                    DistrictInfo info = (DistrictInfo)x;
                    return !info.isLeaf;
                };
             
                // Roots are the top-level objects; their children come from the getter below,
                // which reads the other list.
                IndustryCateGoryTreeRightList.SetObjects(_parentIndustryCategoryRightList);

                this.IndustryCateGoryTreeRightList.ChildrenGetter = delegate(object x)
                {
                    List<DistrictInfo> result = null;

                    DistrictInfo info = x as DistrictInfo;
                    if (info != null)
                    {
                        // Only chosen non-root nodes show as children, matched to their parent by
                        // PId.
                        result = _industryCategoryRightList.FindAll(item => item.PId == info.Id);
                    }

                    return result;
                };

                      
            
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(e.Message);
            }
        }
        #endregion
    }
}
