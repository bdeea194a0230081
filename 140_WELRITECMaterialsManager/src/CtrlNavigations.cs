/*
 * Builds a two-level navigation tree of template categories and reports the chosen leaf to
 * subscribers. The constructor groups the given categories under synthetic group nodes, then sets
 * up the tree's styling, child lookup and row colouring. The roots only reach the tree when the
 * control loads, which also expands the first group and selects its first child. Selecting a leaf
 * records its code for row colouring and raises ShowTemplateInfoEvent on a new thread. Clicking a
 * group opens or closes it, using a list of expanded groups kept in step with the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using ObjectListViewEx;
using System.Collections.Generic;

using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Models;
using WELRITEC.MaterialsManager.Controllers;

namespace WELRITEC.MaterialsManager
{
public class CtrlNavigations : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel pnlMain;
        public ObjectListViewEx.TreeListView tlvType;
        /// <summary>
        /// Raised with the selected leaf TemplateCategory as sender and null event arguments, from
        /// a worker thread started in tlvType_SelectedIndexChanged.
        /// </summary>
        public System.Windows.Forms.MouseEventHandler ShowTemplateInfoEvent;
        private ObjectListViewEx.OLVColumn colPackageName;
        private System.ComponentModel.IContainer components = null;
        //导航列表
        Dictionary<string, List<TemplateCategory>> groupDic = new Dictionary<string, List<TemplateCategory>>();//分组结构字典，按照导航节点分组
        /// <summary>
        /// Every category passed to the constructor. The tree's ChildrenGetter searches this list
        /// by GroupName, so this list, not groupDic, decides what appears under a group.
        /// </summary>
        List<TemplateCategory> listAll = new List<TemplateCategory>();
        /// <summary>
        /// Root rows: one synthetic TemplateCategory with IsGroup set for each distinct visible
        /// group name, in the order the names first appear.
        /// </summary>
        List<TemplateCategory> listGroup = new List<TemplateCategory>();
        //记录节点的展开，与节点状态相关
        List<TemplateCategory> tlvExpandList = new List<TemplateCategory>();
        //选中的二级节点code
        string SelectedChildItemCode = string.Empty;

        /// <summary>
        /// Order matters: InitializeComponent creates tlvType before CreateTreeControl styles it,
        /// and listAll is set before the tree can ask for children.
        /// </summary>
        public CtrlNavigations(List<TemplateCategory> visibleChapterList)
        {
            this.InitializeComponent();
            this.listAll = visibleChapterList;
            GetModuleNavigationInfo(visibleChapterList);
            CreateTreeControl();
        }

        #region  获取导航信息

        /// <summary>
        /// 获取模块导航数据
        /// </summary>
        private void GetModuleNavigationInfo(List<TemplateCategory> listTemplateType)
        {
            try
            {
                // Only categories whose ExeStartType is "Single" in any letter case take part, and
                // only those with a GroupName and a GroupVisible of "true" in any case form
                // groups.
                string exeStartType = "Single";
                // Cleared even for null or empty input, which leaves the tree with no roots;
                // groupDic is cleared only for non-empty input.
                listGroup.Clear();
                if (listTemplateType != null && listTemplateType.Count > 0)
                {
                    groupDic.Clear();
                    List<TemplateCategory> tranningList = listTemplateType.FindAll(c => !string.IsNullOrEmpty(c.ExeStartType) && c.ExeStartType.ToLower().Equals(exeStartType.ToLower()));
                    if (tranningList != null && tranningList.Count > 0)
                    {
                        for (int i = 0; i < tranningList.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(tranningList[i].GroupName) && !string.IsNullOrEmpty(tranningList[i].GroupVisible) && "true".Equals(tranningList[i].GroupVisible.ToLower()))
                            {
                                // Example: A in group X, B in group Y and C in group X give
                                // listGroup [X, Y] and groupDic X: [A, C], Y: [B]. The first
                                // member of a name creates its parent node, and later members only
                                // join the dictionary.
                                if (groupDic.Keys.Contains(tranningList[i].GroupName))
                                {
                                    groupDic[tranningList[i].GroupName].Add(tranningList[i]);
                                }
                                else
                                {
                                    groupDic.Add(tranningList[i].GroupName, new List<TemplateCategory>() { tranningList[i] });
                                    // The parent carries only IsGroup and Name. Name is what the
                                    // single column shows and what ChildrenGetter matches against
                                    // GroupName.
                                    TemplateCategory parentNode = new TemplateCategory();
                                    parentNode.IsGroup = true;
                                    parentNode.Name = tranningList[i].GroupName;
                                    listGroup.Add(parentNode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取导航列表失败，原因：" + ex.ToString());
            }
        }

        #endregion

        #region 树形控件配置相关

        private void CtrlNavigations_Load(object sender, EventArgs e)
        {
            try
            {
                tlvType.SetObjects(listGroup);
                // An empty listGroup makes this index throw; the catch only logs the message and
                // the tree stays empty.
                tlvType.Expand(listGroup[0]);
                // Recorded so that the first click on this group in tlvType_MouseClick collapses
                // it instead of expanding it again.
                tlvExpandList.Add(listGroup[0]);
                if (tlvType.SelectedObject == null)
                {
                    if (tlvType.Items.Count > 0)
                    {
                        // With the first group expanded, row 1 is its first child, and a group
                        // always has one because a member created it. Setting the index raises
                        // SelectedIndexChanged, which fires ShowTemplateInfoEvent for that child.
                        tlvType.SelectedIndex = 1;
                        tlvType.SelectedItem.SelectedBackColor = Color.Green;
                        tlvType.SelectedItem.SelectedForeColor = Color.Red;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 创建树形控件基础样式
        /// </summary>
        private void CreateTreeControl()
        {
            try
            {
                SetTreeStyle_BidSection(tlvType);

                //设置导航树形控件子节点集合
                tlvType.ChildrenGetter = delegate(object x)
                {
                    IEnumerable<TemplateCategory> list;
                    try
                    {
                        string groupName = (x as TemplateCategory).Name;
                        // Children are all categories in listAll with this GroupName, including
                        // those whose ExeStartType or GroupVisible kept them out of groupDic.
                        list = listAll.FindAll(c => string.Equals(c.GroupName, groupName));
                        
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        list = new List<TemplateCategory>();
                    }
                    return list;
                };

                tlvType.CanExpandGetter = delegate(object x)
                {
                    // Only synthetic group nodes can expand, so the tree stays two levels deep.
                    return (x as TemplateCategory).IsGroup;
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 设置导航树形控件的样式
        /// </summary>
        /// <param name="tlv"></param>
        public void SetTreeStyle_BidSection(ObjectListViewEx.TreeListView tlv)
        {
            try
            {
                //基础样式
                tlv.BorderStyle = System.Windows.Forms.BorderStyle.None;
                tlv.GridLines = false;

                tlv.GridLineStyle.HasBottomLine = true;
                tlv.GridLineStyle.HasTopLine = false;
                tlv.GridLineStyle.HasLeftLine = false;
                tlv.GridLineStyle.HasRightLine = false;
                tlv.GridLineStyle.LineColor = Color.FromArgb(224, 224, 224);


                tlv.HeaderMaximumHeight = 0;
                tlv.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                tlv.FullRowSelect = true;
                tlv.MultiSelect = false;
                tlv.ShowItemToolTips = true;
                tlv.SelectedBackColor = Colors.SKIN_BG;
                tlv.SelectedForeColor = Color.FromArgb(255, 255, 255);
                tlv.UnfocusedSelectedBackColor = Colors.SKIN_BG;
                tlv.UnfocusedSelectedForeColor = Color.FromArgb(255, 255, 255);

                //设置鼠标移动项的形状
                HotItemStyle hs = new HotItemStyle();
                hs.BackColor = Colors.SKIN_BG;
                hs.ForeColor = Colors.SKIN_BG2;
                tlv.HotItemStyle = hs;
                tlv.UseHotItem = true;


                ObjectListViewEx.TreeListView.TreeRenderer BackGround = tlv.TreeColumnRenderer;
                BackGround.IsShowLines = false; //是否显示导航行
                BackGround.IsShowGlyphs = false;

                // Each call subscribes another handler; here the method is called once, from
                // CreateTreeControl.
                tlv.FormatRow += delegate(object sender, FormatRowEventArgs e)
                {
                    TreeListView tlvRef = sender as TreeListView;
                    // Without focus the selected row takes the unfocused colours. In both branches
                    // group rows get SKIN_BG2, and the leaf whose code equals
                    // SelectedChildItemCode gets the selected colours, so it stays highlighted
                    // after a group row is clicked.
                    if (!tlvRef.Focused)
                    {
                        if ((e.Item.RowObject == tlvRef.SelectedObject))
                        {
                            e.Item.BackColor = tlvRef.UnfocusedSelectedBackColor;
                            e.Item.ForeColor = tlvRef.UnfocusedSelectedForeColor;
                        }
                        else
                        {
                            if ((e.Item.RowObject as TemplateCategory).IsGroup)
                            {
                                e.Item.BackColor = Colors.SKIN_BG2;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty((e.Item.RowObject as TemplateCategory).code) && (e.Item.RowObject as TemplateCategory).code.Equals(SelectedChildItemCode))
                                {
                                    e.Item.BackColor = tlvRef.SelectedBackColor;  //设置选择器的颜色
                                    e.Item.ForeColor = tlvRef.SelectedForeColor;
                                }
                            }
                        }

                    }
                    else
                    {
                        if (((e.Item.RowObject) as TemplateCategory).IsGroup)
                        {
                            e.Item.BackColor = Colors.SKIN_BG2;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty((e.Item.RowObject as TemplateCategory).code) && (e.Item.RowObject as TemplateCategory).code.Equals(SelectedChildItemCode))
                            {
                                e.Item.BackColor = tlvRef.SelectedBackColor;  //设置选择器的颜色
                                e.Item.ForeColor = tlvRef.SelectedForeColor;
                            }
                        }
                    }
                };


            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        #endregion

        #region 树形控件 - 选中项放生变化
        private void tlvType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tlvType.SelectedObject != null)
                {
                    TemplateCategory selectedItem = tlvType.SelectedObject as TemplateCategory;
                    // Group rows return here, so SelectedChildItemCode still names the last leaf
                    // and FormatRow keeps painting that leaf as selected.
                    if (selectedItem.IsGroup)
                    {
                        return;
                    }
                    SelectedChildItemCode = selectedItem.code;
                    // Subscribers run on this new thread, not the UI thread; selectedItem is
                    // captured and passed as the sender.
                    Thread thread=new Thread(delegate()
                                      {
                                          if (ShowTemplateInfoEvent != null)
                                              ShowTemplateInfoEvent.Invoke(selectedItem, null);
                                      });
                    thread.Start();

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }
        #endregion

        private void tlvType_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (tlvType.SelectedObject != null)
                {
                    TemplateCategory treeItem = tlvType.SelectedObject as TemplateCategory;
                    if (treeItem.IsGroup)
                    {
                        // tlvExpandList mirrors the groups this control has expanded. Membership
                        // decides whether the click collapses or expands, so the list changes
                        // together with the tree.
                        if (tlvExpandList != null && tlvExpandList.Contains(treeItem))
                        {
                            tlvExpandList.Remove(treeItem);
                            tlvType.Collapse(treeItem);
                        }
                        else
                        {
                            tlvExpandList.Add(treeItem);
                            tlvType.Expand(treeItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the tree in a panel that fills the control, with one column showing each
        /// category's Name, 40-pixel rows in virtual mode, and wires the selection, click and load
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tlvType = new ObjectListViewEx.TreeListView();
            this.colPackageName = new ObjectListViewEx.OLVColumn();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvType)).BeginInit();
            this.SuspendLayout();
            this.pnlMain.Controls.Add(this.tlvType);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(243, 379);
            this.pnlMain.TabIndex = 0;
            this.tlvType.AllColumns.Add(this.colPackageName);
            this.tlvType.AllowSelectNullItem = false;
            this.tlvType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvType.CellEditUseWholeCell = false;
            this.tlvType.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPackageName});
            this.tlvType.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvType.Location = new System.Drawing.Point(0, 0);
            this.tlvType.MultiSelect = false;
            this.tlvType.Name = "tlvType";
            this.tlvType.RowHeight = 40;
            this.tlvType.SelectedBackColor = System.Drawing.Color.FromArgb(0, 124, 204);
            this.tlvType.ShowGroups = false;
            this.tlvType.Size = new System.Drawing.Size(243, 379);
            this.tlvType.TabIndex = 20;
            this.tlvType.UseCompatibleStateImageBehavior = false;
            this.tlvType.View = System.Windows.Forms.View.Details;
            this.tlvType.VirtualMode = true;
            this.tlvType.SelectedIndexChanged += new System.EventHandler(this.tlvType_SelectedIndexChanged);
            this.tlvType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlvType_MouseClick);
            this.colPackageName.AspectName = "Name";
            this.colPackageName.FillsFreeSpace = true;
            this.colPackageName.ForeColor = System.Drawing.Color.Empty;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlNavigations";
            this.Size = new System.Drawing.Size(243, 379);
            this.Load += new System.EventHandler(this.CtrlNavigations_Load);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvType)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
