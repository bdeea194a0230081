/*
 * Shows the non-tender navigation tree and raises ShowNaviDetail with the chosen category. The
 * constructor installs the column and tree getters, loads the category list once and binds it.
 * Init then expands the tree, picks a starting node from a plugin name or a flag, and replays a
 * cell click so listeners get the initial selection. Selection is refused for rows whose CanSelect
 * is "false", and the count column shows only positive counts.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BiddingAndProcurementProject.Common;
using WELRITEC.BiddingAndProcurementProject.Controller;
using WELRITEC.BiddingAndProcurementProject.Controller.Main;
using WELRITEC.BiddingProject.BLL.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.BiddingAndProcurementProject.Views.Controls.NonTenderProjectNavi
{
    public partial class CtrlNavi : UserControl
    {
        /// <summary>
        /// Raised with the selected MainNavi on each cell click and at the end of Init. It is not
        /// raised while no row is selected.
        /// </summary>
        public event Action<object> ShowNaviDetail;

        #region 属性
        private List<MainNavi> mainNaviList = null;
        #endregion

        #region 构造方法

        public CtrlNavi()
        {
            InitializeComponent();
            // The getters are installed before SetObjects so the first render already has counts,
            // icons and children.
            SetColumns();
            SetTrees();
            mainNaviList = NonTenderMainNavigateController.GetNonTenderCategoryList();
            this.tlvCategory.TreeColumnRenderer = this.treeRendererCategory;
            this.tlvCategory.SetObjects(this.mainNaviList);
            this.tlvCategory.GridLineStyle.HasBottomLine = true;
        }
        #endregion

        #region 事件方法
        public void Init(string pluginName ,string flags)
        {
            // Expands before selecting, so nested nodes found below are shown as rows.
            this.tlvCategory.ExpandAll();
            //优先处理PluginName插件
            //PluginName不为空，先定位到该插件
            MainNavi findItem = ItemFindController.FindItem(mainNaviList, x => x.EnName == pluginName);
            if (findItem != null) this.tlvCategory.SelectedObject = findItem;
            else
            {
                // Reached when no node has EnName equal to pluginName, which includes a null or
                // empty name.
                switch (pluginName)
                {
                    // "InquiryCanV" has no node of its own and selects the "InquiryCan" node
                    // instead.
                    case "InquiryCanV":
                        MainNavi naviInquiryCan = ItemFindController.FindItem(mainNaviList, x => x.EnName == "InquiryCan");
                        if (naviInquiryCan != null) this.tlvCategory.SelectedObject = naviInquiryCan;
                        break;
                    default:
                        // An unknown non-empty pluginName skips the flags lookup and takes the
                        // platform default below.
                        if (string.IsNullOrEmpty(pluginName) && !string.IsNullOrEmpty(flags))
                        {
                            // FindItem also checks nested categories, as above.
                            MainNavi po = ItemFindController.FindItem(mainNaviList, x => x.EnName == flags);
                            if (po != null) this.tlvCategory.SelectedObject = po;
                        }
                        else
                        {
                            // Platform type "01" starts on the second row; any other type starts
                            // on the first.
                            if (PlatFormInfo.PlatFormType == "01")
                                this.tlvCategory.SelectedIndex=1;
                            else
                                this.tlvCategory.SelectedIndex = 0;
                        }
                        break;
                }
            }
            // Replays a click so ShowNaviDetail fires for the starting node. The handler ignores
            // the sender and the empty event args.
            tlvCategory_CellClick(this.tlvCategory.SelectedObject, new CellClickEventArgs());
        }
        #endregion

        #region 私有方法

        private void SetColumns()
        {
            this.colCount.AspectGetter=((x) =>
            {
                // While isBusy is true, the count column shows nothing.
                if (isBusy)
                    return null;
                MainNavi po = x as MainNavi;
                if (po!=null)
                {
                    // A Count of 3 shows "(3)"; 0 or less leaves the cell empty.
                    if (po.Count > 0)
                        return "(" + po.Count + ")";
                    else return null;
                }
                else
                    return null;
            });

            this.colName.ImageGetter =((x) =>
            {
                if (isBusy)
                    return null;
                MainNavi po = x as MainNavi;
                if (po != null)
                {
                    // IconPath is used as the image-list key, matching names set in the designer
                    // such as "Recent.png". An unknown key gives null, so no icon is drawn.
                    return this.imgListCategory.Images[po.IconPath];
                }
                else
                    return null;
            });
        }

        private void SetTrees()
        {
            // Only nodes with at least one child can expand.
            this.tlvCategory.CanExpandGetter=(x =>
            {
                MainNavi po = x as MainNavi;
                if (po == null)
                    return false;
                return po.MainNaviList != null && po.MainNaviList.Count > 0;
            });

            this.tlvCategory.ChildrenGetter=(x =>
            {
                MainNavi po = x as MainNavi;
                if (po == null)
                    return null;

                if (po.MainNaviList != null && po.MainNaviList.Count > 0)
                {
                    return po.MainNaviList;
                }
                return null;
            });
        }
        private bool isBusy = false;
        private void tlvCategory_CellClick(object sender, CellClickEventArgs e)
        {
            if (this.tlvCategory.SelectedObject == null)
                return;
            if (ShowNaviDetail != null)
                this.ShowNaviDetail(this.tlvCategory.SelectedObject);
        }

        private bool tlvCategory_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            // Decides from the row under the mouse, not from the index about to be selected. When
            // no row is under the mouse, it also returns false.
            MainNavi po = this.tlvCategory.MouseMoveHitTest.RowObject as MainNavi;
            // CanSelect is compared case-insensitively, so "False" also returns false. An empty
            // value or any other text returns true.
            if (po==null|| (!string.IsNullOrEmpty(po.CanSelect) && po.CanSelect.ToLower() == "false"))
            {
                return false;
            }
            return true;
        }
        #endregion

    }
}
