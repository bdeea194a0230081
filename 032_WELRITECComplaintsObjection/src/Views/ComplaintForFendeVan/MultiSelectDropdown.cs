/*
 * A WinForms control for picking several suppliers from a floating checked list and showing each
 * pick as a removable tag. Clicks on the display area, placeholder, tag container and arrow button
 * all go through ToggleDropdown. Opening places the list panel inside the parent container, where
 * ParentChanged added it, and registers a message filter so that an outside left click closes it.
 * ItemCheck keeps the "无" entry exclusive and then defers UpdateSelectedItems, which rebuilds
 * selectedItems and redraws the tags via UpdateDisplay, which raises SelectionChanged.
 * selectedItems may also hold temporary entries for ids that SetSelectedItems could not find in
 * the loaded list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.ComplaintsObjection.Views.ComplaintForFendeVan
{
    /// <summary>
    /// 多选下拉框控件（类似微信好友选择）
    /// </summary>
    public class MultiSelectDropdown : UserControl, IMessageFilter
    {
        /// <summary>
        /// The placeholder and the tag container are stacked in the display area, and UpdateDisplay
        /// decides which one is visible. pnlDropdown is a child of this control's parent rather
        /// than of this control, so it can draw below this control's 32-pixel height.
        /// </summary>
        private Panel pnlDisplayArea;
        private Label lblPlaceholder;
        private Button btnDropdown;
        private Panel pnlDropdown;
        private CheckedListBox chkListBox;
        private FlowLayoutPanel flpSelectedTags;

        // 数据源
        private List<SupplierItem> items = new List<SupplierItem>();
        /// <summary>
        /// Holds either the same objects as items or temporary entries from SetSelectedItems;
        /// SupplierItem does not override Equals, so UpdateSelectedItems tells them apart by
        /// reference. items mirrors chkListBox's entries in the same order.
        /// </summary>
        private List<SupplierItem> selectedItems = new List<SupplierItem>();

        // 状态
        private bool isDropdownOpen = false;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // 属性
        public List<SupplierItem> SelectedItems => selectedItems;
        
        /// <summary>
        /// SelectedItems above returns the live list, not a copy. This property instead reads
        /// checked entries straight from the list box, so temporary entries added by
        /// SetSelectedItems are left out; for example, checked ids "3" and "8" give "3,8", and
        /// nothing checked gives an empty string.
        /// </summary>
        public string SelectedIds
        {
            get
            {
                var ids = new List<string>();
                for (int i = 0; i < chkListBox.Items.Count; i++)
                {
                    if (chkListBox.GetItemChecked(i))
                    {
                        var item = chkListBox.Items[i] as SupplierItem;
                        if (item != null)
                            ids.Add(item.SupplierId);
                    }
                }
                return string.Join(",", ids);
            }
        }
        
        /// <summary>
        /// Uses the same walk as SelectedIds, so names come out in list order at the same positions
        /// as the ids, e.g. "3,8" pairs with "A,B".
        /// </summary>
        public string SelectedNames
        {
            get
            {
                var names = new List<string>();
                for (int i = 0; i < chkListBox.Items.Count; i++)
                {
                    if (chkListBox.GetItemChecked(i))
                    {
                        var item = chkListBox.Items[i] as SupplierItem;
                        if (item != null)
                            names.Add(item.SupplierName);
                    }
                }
                return string.Join(",", names);
            }
        }

        /// <summary>
        /// The placeholder is visible only while selectedItems is empty, as set in UpdateDisplay.
        /// </summary>
        public string PlaceholderText
        {
            get { return lblPlaceholder.Text; }
            set { lblPlaceholder.Text = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MultiSelectDropdown()
        {
            InitializeComponent();
            // Builds every child control and wires their handlers; the child fields stay null
            // until this returns, and the properties above depend on them.
            InitializeCustomComponents();
        }

        /// <summary>
        /// 初始化自定义控件
        /// </summary>
        private void InitializeCustomComponents()
        {
            // 主控件（显示区域）
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = Color.White;
            // A tag is 24 pixels tall with a 2-pixel margin on each side, so about one row fits;
            // further rows wrap and the container's AutoScroll lets them be scrolled.
            this.Height = 32;

            // 显示区域 Panel
            pnlDisplayArea = new Panel();
            pnlDisplayArea.Dock = DockStyle.Fill;
            pnlDisplayArea.BackColor = Color.White;
            pnlDisplayArea.Padding = new Padding(3, 2, 0, 2);
            // Whichever display layer is visible receives the click, so all three toggle the list.
            pnlDisplayArea.Click += (s, e) => ToggleDropdown();

            // 已选标签容器（使用FlowLayoutPanel自动换行）
            flpSelectedTags = new FlowLayoutPanel();
            flpSelectedTags.Dock = DockStyle.Fill;
            flpSelectedTags.BackColor = Color.White;
            flpSelectedTags.AutoScroll = true;
            flpSelectedTags.WrapContents = true;
            flpSelectedTags.Click += (s, e) => ToggleDropdown();

            // 占位符标签
            lblPlaceholder = new Label();
            lblPlaceholder.Text = "请选择投诉单位";
            lblPlaceholder.ForeColor = Color.Gray;
            lblPlaceholder.Dock = DockStyle.Fill;
            lblPlaceholder.TextAlign = ContentAlignment.MiddleLeft;
            lblPlaceholder.Click += (s, e) => ToggleDropdown();
            
            // 先添加占位符，后添加tags容器（后添加的在上层）
            pnlDisplayArea.Controls.Add(lblPlaceholder);
            pnlDisplayArea.Controls.Add(flpSelectedTags);
            
            // 确保flpSelectedTags在最上层
            flpSelectedTags.BringToFront();

            // 下拉按钮
            btnDropdown = new Button();
            btnDropdown.Text = "▼";
            btnDropdown.Width = 24;
            btnDropdown.Dock = DockStyle.Right;
            btnDropdown.FlatStyle = FlatStyle.Flat;
            btnDropdown.FlatAppearance.BorderSize = 0;
            btnDropdown.BackColor = Color.White;
            btnDropdown.Click += (s, e) => ToggleDropdown();

            // 将组件添加到主控件
            this.Controls.Add(pnlDisplayArea);
            // The arrow button docks to the right edge and the display area fills the rest.
            this.Controls.Add(btnDropdown);

            // 下拉面板（浮动在其他控件上方）
            pnlDropdown = new Panel();
            pnlDropdown.BorderStyle = BorderStyle.FixedSingle;
            pnlDropdown.BackColor = Color.White;
            // The panel's location, width and height are set on every open, because this control
            // can move or resize between opens.
            pnlDropdown.Visible = false;
            // 不固定位置和大小，使用时再设置

            // CheckedListBox
            chkListBox = new CheckedListBox();
            chkListBox.BorderStyle = BorderStyle.None;
            // With CheckOnClick, one click toggles an entry, and ItemCheck is raised before the
            // new state is stored.
            chkListBox.CheckOnClick = true;
            chkListBox.Dock = DockStyle.Fill;
            chkListBox.ItemCheck += ChkListBox_ItemCheck;
            
            pnlDropdown.Controls.Add(chkListBox);
            
            // 订阅父容器变化事件，确保pnlDropdown在父容器中
            this.ParentChanged += MultiSelectDropdown_ParentChanged;
            // Each of the three focus handlers defers its check with BeginInvoke, so it sees the
            // control that actually received focus rather than the gap between losing and gaining
            // it.
            this.LostFocus += MultiSelectDropdown_LostFocus;
            pnlDropdown.LostFocus += PnlDropdown_LostFocus;
            chkListBox.LostFocus += ChkListBox_LostFocus;
        }

        /// <summary>
        /// CheckedListBox失去焦点处理（延迟检查，避免与pnlDropdown切换冲突）
        /// </summary>
        private void ChkListBox_LostFocus(object sender, EventArgs e)
        {
            // 使用BeginInvoke延迟执行，让其他控件有机会获取焦点
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Counting the arrow button as inside keeps a click on it from closing the list
                // here and then reopening it in ToggleDropdown.
                if (!this.Focused && !pnlDropdown.Focused && !chkListBox.Focused && !btnDropdown.Focused)
                {
                    CloseDropdown();
                }
            }));
        }

        /// <summary>
        /// pnlDropdown失去焦点处理（延迟检查）
        /// </summary>
        private void PnlDropdown_LostFocus(object sender, EventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Unlike the list box handler, this check does not count the arrow button.
                if (!this.Focused && !pnlDropdown.Focused && !chkListBox.Focused)
                {
                    CloseDropdown();
                }
            }));
        }

        /// <summary>
        /// 父容器变化时，确保pnlDropdown被添加
        /// </summary>
        private void MultiSelectDropdown_ParentChanged(object sender, EventArgs e)
        {
            // Runs whenever the control is placed into a container: the dropdown panel is added
            // there as a sibling, and the Contains check stops it from being added twice. If the
            // control moves to another container, adding the panel there also takes it out of the
            // old one.
            if (this.Parent != null && !this.Parent.Controls.Contains(pnlDropdown))
            {
                this.Parent.Controls.Add(pnlDropdown);
                // Raising the panel keeps it drawn above the sibling controls it overlaps when
                // open.
                pnlDropdown.BringToFront();
            }
        }

        /// <summary>
        /// 主控件失去焦点时关闭下拉框（延迟检查）
        /// </summary>
        private void MultiSelectDropdown_LostFocus(object sender, EventArgs e)
        {
            // 使用BeginInvoke延迟执行，让其他控件有机会获取焦点
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // 检查主控件、pnlDropdown、chkListBox以及它们的子控件是否有焦点
                if (!this.Focused && !pnlDropdown.Focused && !ContainsFocusedControl())
                {
                    CloseDropdown();
                }
            }));
        }

        /// <summary>
        /// 检查是否有任何相关控件获得焦点
        /// </summary>
        private bool ContainsFocusedControl()
        {
            // Searches this control's children and the dropdown panel's children at any depth, so
            // a focused tag label or the list box counts as inside.
            foreach (Control c in this.Controls)
            {
                if (c.Focused || ContainsFocusedChild(c))
                    return true;
            }
            foreach (Control c in pnlDropdown.Controls)
            {
                if (c.Focused || ContainsFocusedChild(c))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 递归检查子控件是否有焦点
        /// </summary>
        private bool ContainsFocusedChild(Control parent)
        {
            // Depth-first search that returns on the first focused descendant; a control with no
            // children gives false.
            foreach (Control c in parent.Controls)
            {
                if (c.Focused)
                    return true;
                if (ContainsFocusedChild(c))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// CheckListBox选项状态改变事件 - 实现"无"和其他选项互斥
        /// </summary>
        private void ChkListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so e.NewValue, not GetItemChecked, tells
            // what the clicked entry is becoming.
            var item = chkListBox.Items[e.Index] as SupplierItem;
            var newValue = e.NewValue == CheckState.Checked;

            if (newValue)
            {
                // 检查当前点击的是否是"无"选项（SupplierId="1" 且 SupplierName="无"）
                bool isWuOption = (item.SupplierId == "1" && item.SupplierName == "无");
                
                if (isWuOption)
                {
                    // 选中"无"时，取消其他所有选项
                    for (int i = 0; i < chkListBox.Items.Count; i++)
                    {
                        // Each uncheck made here raises ItemCheck again with NewValue Unchecked,
                        // which skips this branch and only queues another deferred update.
                        // Example: with B and C checked, ticking "无" unchecks B and C and leaves
                        // only "无".
                        if (i != e.Index && chkListBox.GetItemChecked(i))
                        {
                            chkListBox.SetItemChecked(i, false);
                        }
                    }
                }
                else
                {
                    // 选中其他选项时，取消"无"选项的选中状态
                    for (int i = 0; i < chkListBox.Items.Count; i++)
                    {
                        var checkItem = chkListBox.Items[i] as SupplierItem;
                        // Example: with "无" checked, ticking supplier B unchecks "无", so B becomes
                        // the only checked entry.
                        if ((checkItem.SupplierId == "1" && checkItem.SupplierName == "无") && chkListBox.GetItemChecked(i))
                        {
                            chkListBox.SetItemChecked(i, false);
                            break; // 只处理第一个"无"选项
                        }
                    }
                }
            }

            // 延迟更新，确保状态已经改变
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Runs after the pending check change is committed, so UpdateSelectedItems reads
                // final states; the nested unchecks above queue their own updates, and each one
                // rebuilds the same result.
                UpdateSelectedItems();
            }));
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(List<WELRITEC.ComplaintsObjection.Controllers.SupplierRegisterInfo> supplierList)
        {
            // Clearing all three lists also drops temporary entries from SetSelectedItems, so no
            // earlier selection survives a reload.
            items.Clear();
            selectedItems.Clear();
            chkListBox.Items.Clear();

            // A null or empty list leaves the control empty with the placeholder showing.
            if (supplierList != null && supplierList.Count > 0)
            {
                foreach (var supplier in supplierList)
                {
                    var item = new SupplierItem
                    {
                        SupplierId = supplier.SupplierId,
                        SupplierName = supplier.SupplierName
                    };
                    items.Add(item);
                    // Entries are added unchecked, and items and the list box share the same
                    // SupplierItem objects, which UpdateSelectedItems relies on when it matches by
                    // reference.
                    chkListBox.Items.Add(item, false);
                }
            }

            // Raises SelectionChanged even though the selection has only been cleared.
            UpdateDisplay();
        }

        /// <summary>
        /// 清空选中项
        /// </summary>
        public void ClearSelection()
        {
            selectedItems.Clear();
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                chkListBox.SetItemChecked(i, false);
            }
            UpdateDisplay();
        }

        /// <summary>
        /// 设置已选项（用于初始化）
        /// </summary>
        public void SetSelectedItems(string ids, string names)
        {
            // Null or empty ids clear everything; names is read only when ids has content.
            if (string.IsNullOrEmpty(ids))
            {
                ClearSelection();
                return;
            }

            var idArray = ids.Split(',');
            // ids and names are paired by position, and a missing name becomes "". Example: for
            // ids "5, 9" and names "A" with only "5" loaded, 5 selects the loaded item and 9 gets
            // a temporary item named "".
            var nameArray = names.Split(',');

            selectedItems.Clear();

            for (int i = 0; i < idArray.Length; i++)
            {
                var id = idArray[i].Trim();
                var name = i < nameArray.Length ? nameArray[i].Trim() : "";

                // 先在items中查找
                var item = items.FirstOrDefault(x => x.SupplierId == id);
                // A loaded item is added once per id, while a temporary item is added each time
                // its id appears.
                if (item != null)
                {
                    // 检查是否已存在
                    if (!selectedItems.Any(s => s.SupplierId == id))
                    {
                        selectedItems.Add(item);
                    }
                }
                else
                {
                    // 如果不在列表中，创建临时项
                    var tempItem = new SupplierItem { SupplierId = id, SupplierName = name };
                    selectedItems.Add(tempItem);
                }
            }

            // 更新CheckedListBox
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                var item = chkListBox.Items[i] as SupplierItem;
                bool isSelected = selectedItems.Any(s => s.SupplierId == item.SupplierId);
                // Each changed entry raises ItemCheck, so the "无" rule and a deferred
                // UpdateSelectedItems also apply to the checks set here.
                chkListBox.SetItemChecked(i, isSelected);
            }

            UpdateDisplay();
        }

        /// <summary>
        /// 切换下拉框显示/隐藏
        /// </summary>
        private void ToggleDropdown()
        {
            if (isDropdownOpen)
                CloseDropdown();
            else
                OpenDropdown();
        }

        /// <summary>
        /// 打开下拉框
        /// </summary>
        private void OpenDropdown()
        {
            // Without a parent there is no container holding the panel, so opening does nothing.
            if (this.Parent == null) return;

            // 计算相对于父容器的位置
            var screenPoint = this.PointToScreen(Point.Empty);
            // Converts this control's top-left corner from screen coordinates to the parent's
            // client coordinates, where the panel lives, and places the panel's top edge Height
            // pixels below it.
            var parentPoint = this.Parent.PointToClient(screenPoint);
            
            pnlDropdown.Location = new Point(parentPoint.X, parentPoint.Y + this.Height);
            pnlDropdown.Width = this.Width;
            // Allows 25 pixels per entry plus 10, kept between 100 and 200: 3 entries give 85,
            // raised to 100; 5 give 135; 10 give 260, capped at 200.
            pnlDropdown.Height = Math.Min(200, Math.Max(100, chkListBox.Items.Count * 25 + 10));
            pnlDropdown.Visible = true;
            pnlDropdown.BringToFront();
            isDropdownOpen = true;
            btnDropdown.Text = "▲";

            // 恢复选中状态
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                var item = chkListBox.Items[i] as SupplierItem;
                // Re-syncs the checks from selectedItems so the list matches the tags, and changed
                // entries queue an update. The filter registered next stays active until
                // CloseDropdown or Dispose removes it.
                chkListBox.SetItemChecked(i, selectedItems.Any(s => s.SupplierId == item.SupplierId));
            }
            
            // 添加消息过滤器来监听全局鼠标点击
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// 关闭下拉框
        /// </summary>
        private void CloseDropdown()
        {
            // The filter is removed only when OpenDropdown added it; calling this while closed
            // just hides the panel and resets the arrow.
            if (isDropdownOpen)
            {
                // 移除消息过滤器
                Application.RemoveMessageFilter(this);
            }
            
            pnlDropdown.Visible = false;
            isDropdownOpen = false;
            btnDropdown.Text = "▼";
        }

        /// <summary>
        /// 更新已选项
        /// </summary>
        private void UpdateSelectedItems()
        {
            // The list's checked entries are the source of truth for listed items, rebuilt in list
            // order after the temporary items of ids that are not in the list.
            selectedItems.RemoveAll(s => items.Contains(s));
            // Example: with temporary X selected and loaded A and C checked, the result is X, A,
            // C.
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                if (chkListBox.GetItemChecked(i))
                {
                    selectedItems.Add(chkListBox.Items[i] as SupplierItem);
                }
            }
            UpdateDisplay();
        }

        /// <summary>
        /// 更新显示区域
        /// </summary>
        private void UpdateDisplay()
        {
            // Old tags are captured before Clear so they can still be disposed after leaving the
            // container; BeginInvoke needs a window handle, so without one they are disposed at
            // once.
            var oldTags = flpSelectedTags.Controls.Cast<Control>().ToList();
            flpSelectedTags.Controls.Clear();
            // The old tags are disposed after the current message, since a tag's × may still be
            // handling its click.
            if (oldTags.Count > 0 && this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(() => oldTags.ForEach(DisposeTagControl)));
            else
                oldTags.ForEach(DisposeTagControl);

            // Tags are rebuilt from scratch on every call, in selectedItems order.
            if (selectedItems.Count == 0)
            {
                lblPlaceholder.Visible = true;
                flpSelectedTags.Visible = false;
            }
            else
            {
                lblPlaceholder.Visible = false;
                flpSelectedTags.Visible = true;

                foreach (var item in selectedItems)
                {
                    var tagControl = CreateTagControl(item);
                    flpSelectedTags.Controls.Add(tagControl);
                }
                
                // 强制刷新显示
                flpSelectedTags.PerformLayout();
                flpSelectedTags.Refresh();
                pnlDisplayArea.Refresh();
                this.Refresh();
            }

            // 触发选中项改变事件
            OnSelectionChanged();
        }

        /// <summary>
        /// Disposes children first, copying each Controls collection because a disposed child
        /// leaves its parent's collection.
        /// </summary>
        private static void DisposeTagControl(Control control)
        {
            foreach (var child in control.Controls.Cast<Control>().ToList())
                DisposeTagControl(child);
            // Tag labels are given their own fonts, which Dispose does not release.
            var font = control is Label ? control.Font : null;
            control.Dispose();
            font?.Dispose();
        }

        /// <summary>
        /// 创建标签控件（浅蓝底圆角矩形+灰色叉号）
        /// </summary>
        private Panel CreateTagControl(SupplierItem item)
        {
            // 外层圆角容器
            var rounded = new RoundedPanel();
            // AutoSize lets the tag grow to fit its name.
            rounded.AutoSize = true;
            rounded.BackColor = Color.FromArgb(230, 247, 255);
            rounded.BorderColor = Color.FromArgb(145, 213, 255);
            rounded.CornerRadius = 12;
            rounded.Margin = new Padding(2);
            rounded.Padding = new Padding(6, 3, 6, 3);

            // 标签内部
            var innerPanel = new FlowLayoutPanel();
            innerPanel.AutoSize = true;
            innerPanel.BackColor = Color.Transparent;
            innerPanel.FlowDirection = FlowDirection.LeftToRight;
            innerPanel.WrapContents = false;
            innerPanel.Margin = new Padding(0);
            innerPanel.Padding = new Padding(0);

            // 名称标签（蓝色）
            var lblName = new Label();
            lblName.Text = item.SupplierName;
            lblName.ForeColor = Color.FromArgb(24, 144, 255);
            lblName.Font = new Font("微软雅黑", 9F);
            lblName.AutoSize = true;
            // A width limit of 200 with height 0 leaves the height unbounded, so a long name wraps
            // instead of widening the tag past 200 pixels.
            lblName.MaximumSize = new Size(200, 0);
            lblName.Margin = new Padding(0, 0, 2, 0);

            // 删除按钮（灰色×）
            var btnRemove = new Label();
            btnRemove.Text = "×";
            btnRemove.Size = new Size(14, 14);
            btnRemove.ForeColor = Color.FromArgb(140, 140, 140);
            btnRemove.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            btnRemove.Cursor = Cursors.Hand;
            btnRemove.TextAlign = ContentAlignment.MiddleCenter;
            btnRemove.Margin = new Padding(0);
            // The closure captures this tag's item, so the × removes that exact object.
            btnRemove.Click += (s, e) => {
                RemoveSelectedItem(item);
            };
            
            // 鼠标悬浮效果
            btnRemove.MouseEnter += (s, e) => btnRemove.ForeColor = Color.FromArgb(255, 77, 79);
            btnRemove.MouseLeave += (s, e) => btnRemove.ForeColor = Color.FromArgb(140, 140, 140);

            innerPanel.Controls.Add(lblName);
            innerPanel.Controls.Add(btnRemove);
            rounded.Controls.Add(innerPanel);

            // 让内部面板填满
            innerPanel.Dock = DockStyle.Fill;
            rounded.Height = 24;

            return rounded;
        }

        /// <summary>
        /// 移除选中项
        /// </summary>
        private void RemoveSelectedItem(SupplierItem item)
        {
            // Removal matches by reference. Unchecking the list entry with the same id raises
            // ItemCheck, which queues UpdateSelectedItems to rebuild the tags again after this
            // call's UpdateDisplay.
            selectedItems.Remove(item);
            for (int i = 0; i < chkListBox.Items.Count; i++)
            {
                var checkItem = chkListBox.Items[i] as SupplierItem;
                if (checkItem.SupplierId == item.SupplierId)
                {
                    chkListBox.SetItemChecked(i, false);
                    break;
                }
            }
            UpdateDisplay();
        }

        // 选中项改变事件
        public event EventHandler SelectionChanged;

        protected virtual void OnSelectionChanged()
        {
            // Raised at the end of every UpdateDisplay, so it also fires after SetDataSource,
            // ClearSelection and each deferred update; a single click can raise it more than once.
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        // 消息过滤器接口实现
        public bool PreFilterMessage(ref Message m)
        {
            // 监听鼠标左键点击消息
            if (m.Msg == 0x0201) // WM_LBUTTONDOWN
            {
                // The cursor position in screen coordinates, compared with the screen rectangles
                // of this control and the panel.
                var clickPoint = Control.MousePosition;
                var dropdownBounds = pnlDropdown.RectangleToScreen(pnlDropdown.ClientRectangle);
                
                // 如果点击发生在下拉面板之外，且点击不在控件本身上，则关闭下拉
                if (!this.RectangleToScreen(this.ClientRectangle).Contains(clickPoint) && 
                    !dropdownBounds.Contains(clickPoint))
                {
                    // Clicks on the control itself are left to its own click handlers, which
                    // toggle the list; closing here as well would make that toggle reopen it.
                    CloseDropdown();
                }
            }
            return false; // 不拦截消息，继续传递
        }
        
        protected override void Dispose(bool disposing)
        {
            // Removing the filter while the list is open stops the application from calling
            // PreFilterMessage on a disposed control.
            if (disposing && isDropdownOpen)
            {
                Application.RemoveMessageFilter(this);
                isDropdownOpen = false;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up only the components container and font-based scaling; all visible children come
        /// from InitializeCustomComponents.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        /// <summary>
        /// 供应商项
        /// </summary>
        public class SupplierItem
        {
            /// <summary>
            /// SupplierId "1" together with the name "无" marks the exclusive entry in
            /// ChkListBox_ItemCheck; matching elsewhere uses the id alone.
            /// </summary>
            public string SupplierId { get; set; }
            public string SupplierName { get; set; }

            /// <summary>
            /// CheckedListBox displays each entry through ToString, so the list shows supplier
            /// names, and ids are only compared.
            /// </summary>
            public override string ToString()
            {
                return SupplierName;
            }
        }
    }
}
