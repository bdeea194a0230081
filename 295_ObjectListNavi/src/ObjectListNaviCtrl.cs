/*
 * Builds a vertical navigation list from arbitrary model objects, reading each model's text,
 * count, new-data flag, images and child list by reflection under the configured Aspect* names.
 * SetObjectList copies the non-null models, rebuilds the flow panel and calls InitializeItemUI,
 * which adds one ObjectListNavItem per model followed by its hidden ObjectListNaviSubItem rows in
 * the same panel. Click handlers climb from the clicked part to its item, let IsStopNaviClickEvent
 * veto, then switch selection through ShowObjectListNavItem and raise NaviClickEvent or
 * SubNaviClickEvent. The selected item is held in _currentObjectListNavItem and its selected child
 * in that item's _currentObjectListNaviSubItem, while lastControlHeight bounds the dotted guide
 * line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ObjectListNavi
{
    public partial class ObjectListNaviCtrl : UserControl
    {
        #region 控件属性设置

        /// <summary>
        /// Backing fields for the color properties below; while a field holds Color.Empty, its
        /// getter returns a built-in fallback color instead.
        /// </summary>
        private Color selectNaviBackColor;

        private Color unSelectNaviBackColor;

        private Color selectNaviForeColor;

        private Color unSelectNaviForeColor;

        private Color selectSubNaviForeColor;//子节点选中时字体颜色

        private Color unSelectSubNaviForeColor;//子节点没选中的字体颜色

        /// <summary>
        /// The getter returns RGB 18,66,133 while the field is empty, so assigning Color.Empty
        /// restores the default rather than clearing the color; the other color properties follow
        /// the same pattern.
        /// </summary>
        [Browsable(true)]
        [Description("选中导航的背景色")]
        [Category("SelectNaviBackColor")]
        [DefaultValue("18, 66, 133")]
        public Color SelectNaviBackColor
        {
            set { selectNaviBackColor = value; }
            get
            {
                if (selectNaviBackColor.IsEmpty)
                    return Color.FromArgb(18, 66, 133);
                else
                    return selectNaviBackColor;
            }
        }

        [Browsable(true)]
        [Description("未选中导航的背景色")]
        [Category("UnSelectNaviBackColor")]
        [DefaultValue("237,243,247")]
        public Color UnSelectNaviBackColor
        {
            set { unSelectNaviBackColor = value; }
            get
            {
                if (unSelectNaviBackColor.IsEmpty)
                    return Color.FromArgb(237, 243, 247);
                else
                    return unSelectNaviBackColor;
            }
        }

        [Browsable(true)]
        [Description("选中导航上的字体颜色")]
        [Category("SelectNaviForeColor")]
        [DefaultValue("White")]
        public Color SelectNaviForeColor
        {
            set { selectNaviForeColor = value; }
            get
            {
                if (selectNaviForeColor.IsEmpty)
                    return Color.White;
                else
                    return selectNaviForeColor;
            }
        }

        [Browsable(true)]
        [Description("未选中导航上的字体颜色")]
        [Category("UnSelectNaviForeColor")]
        [DefaultValue("68,68,68")]
        public Color UnSelectNaviForeColor
        {
            set { unSelectNaviForeColor = value; }
            get
            {
                if (unSelectNaviForeColor.IsEmpty)
                    return Color.FromArgb(68, 68, 68);
                else
                    return unSelectNaviForeColor;
            }
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        [Browsable(true)]
        [Description("显示内容")]
        [Category("AspectName")]
        [DefaultValue("Name")]
        public string AspectName { get; set; }


        /// <summary>
        /// 菜单里面子菜单项的列表的名称
        /// </summary>
        [Browsable(true)]
        [Description("二级节点的列表的名称")]
        [Category("AspectSubModelList")]
        [DefaultValue("")]
        public string AspectSubModelList { get; set; }


        /// <summary>
        /// 功能区选中图片
        /// </summary>
        [Browsable(true)]
        [Description("选中的功能图片")]
        [Category("AspectSelectFuctionImage")]
        [DefaultValue("")]
        public string AspectSelectFuctionImage { get; set; }


        /// <summary>
        /// 功能区未选中图片
        /// </summary>
        [Browsable(true)]
        [Description("未选中的功能图片")]
        [Category("AspectUnSelectFuctionImage")]
        [DefaultValue("")]
        public string AspectUnSelectFuctionImage { get; set; }



        /// <summary>
        /// Falls back to OrangeRed while unset, following the same empty-field rule as the other
        /// colors.
        /// </summary>
        [Browsable(true)]
        [Description("选中子导航上的字体颜色")]
        [Category("SelectSubNaviForeColor")]
        [DefaultValue("")]
        public Color SelectSubNaviForeColor
        {
            set { selectSubNaviForeColor = value; }
            get
            {
                if (selectSubNaviForeColor.IsEmpty)
                    return Color.OrangeRed;
                else
                    return selectSubNaviForeColor;
            }
        }

        [Browsable(true)]
        [Description("未选中子导航上的字体颜色")]
        [Category("UnSelectSubNaviForeColor")]
        [DefaultValue("68,68,68")]
        public Color UnSelectSubNaviForeColor
        {
            set { unSelectSubNaviForeColor = value; }
            get
            {
                if (unSelectSubNaviForeColor.IsEmpty)
                    return Color.FromArgb(68, 68, 68);
                else
                    return unSelectSubNaviForeColor;
            }
        }


        /// <summary>
        /// Holds a model property name, not a number; if that property exists and is non-null, its
        /// ToString() becomes the item's count text.
        /// </summary>
        [Browsable(true)]
        [Description("显示数量")]
        [Category("AspectNum")]
        [DefaultValue("Num")]
        public string AspectNum { get; set; }

        /// <summary>
        /// Holds a model property name; that property's ToString() is handed to each item as its
        /// new-data flag, and an empty name or a missing property passes an empty string.
        /// </summary>
        [Browsable(true)]
        [Description("显示有新的数据")]
        [Category("IsHasNewData")]
        [DefaultValue("isHasNewData")]
        public string IsHasNewData { get; set; }


        #endregion


        //点击委托（外部使用调用）点击事件触发的外部方法（点击的是菜单）
        public delegate void NaviClickDelegate(object model);
        /// <summary>
        /// Raised with the newly selected top-level model after a switch; it is not raised when the
        /// already selected item is clicked or when the switch is vetoed.
        /// </summary>
        public event NaviClickDelegate NaviClickEvent;


        //子菜单项点击事件（点击的是菜单项）
        public event NaviClickDelegate SubNaviClickEvent;


        //导航点击委托（外部调用）	点击导航准备切换的时候触发的外部方法
        public delegate bool IsStopNaviClickDelegate(object beforeModel, object toBeModel);
        /// <summary>
        /// 点击导航准备切换的时候触发的，可用于判断是否停止切换
        /// </summary>
        public event IsStopNaviClickDelegate IsStopNaviClickEvent;


        /// <summary>
        /// Selected top-level item; it is null before the first selection and after ClearObjects, a
        /// rebuilding SetObjectList or ClearSelectedCtrl.
        /// </summary>
        private ObjectListNavItem _currentObjectListNavItem = null;

        /// <summary>
        /// Non-null models from the last SetObjectList; null until SetObjectList or ClearObjects
        /// first runs.
        /// </summary>
        private List<object> _modelObjects = null;


        /// <summary>
        /// Item built for the final model; its Y position ends the dotted guide line.
        /// </summary>
        private ObjectListNavItem _lastObjectListNaviItem;

        /// <summary>
        /// Y offset in flp1 where the guide dots stop; -1 draws nothing because the paint loop
        /// starts at 0.
        /// </summary>
        private int lastControlHeight = -1;




        public void InitSize(int width)
        {
        }

        public ObjectListNaviCtrl()
        {
            InitializeComponent();
            // Turns on user painting and double buffering for the control itself, alongside the
            // designer's DoubleBuffered setting.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }


        /// <summary>
        /// Leaves an empty, non-null model list and removes every row; unlike SetObjectList, it
        /// keeps the existing flp1 and its handlers.
        /// </summary>
        public void ClearObjects()
        {
            _modelObjects = new List<object>();
            _currentObjectListNavItem = null;
            lastControlHeight = -1;
            flp1.Controls.Clear();
            this.Refresh();
        }

        /// <summary>
        /// When the collection is null or AspectName is empty, nothing is rebuilt: the old rows
        /// stay on screen while _modelObjects becomes an empty list.
        /// </summary>
        public void SetObjectList(ICollection modelObjects)
        {
            // Fits flp1 to the current width before the rebuild; the fit is repeated at the end,
            // once the new rows may have brought up scroll bars.
            ObjectListNaviCtrl_SizeChanged(this, new EventArgs());

            _modelObjects = new List<object>();
            if (modelObjects != null && !String.IsNullOrEmpty(AspectName))
            {
                foreach (object o in modelObjects)
                {
                    // Null entries are dropped so the reflection in InitializeItemUI always has an
                    // object to call GetType on.
                    if (o == null) continue;

                    _modelObjects.Add(o);
                }

                _currentObjectListNavItem = null;

                // The old panel and all its rows are disposed, and a fresh panel is set up like
                // the designer's, but with AutoSize so it grows with its rows and the control's
                // AutoScroll can scroll it.
                this.Controls.Clear();
                flp1.Dispose();
                flp1 = new FlowLayoutPanel();
                flp1.AutoSize = true;
                flp1.FlowDirection = FlowDirection.TopDown;
                flp1.Location = new Point(0, 0);
                flp1.Margin = new Padding(0);
                flp1.Name = "flp1";
                flp1.Size = new Size(this.Width, this.Height);
                flp1.TabIndex = 0;
                // The four handlers wired by the designer are attached again because they belonged
                // to the discarded panel.
                flp1.SizeChanged += new EventHandler(flp1_SizeChanged);
                flp1.ControlAdded += new ControlEventHandler(flp1_ControlAdded);
                flp1.ControlRemoved += new ControlEventHandler(flp1_ControlRemoved);
                flp1.Paint += new PaintEventHandler(flp1_Paint);

                this.Controls.Add(flp1);

                // Reset before rows are added; flp1_ControlAdded and item_LocationChanged set it
                // again as the rows are laid out.
                lastControlHeight = -1;

                InitializeItemUI();
            }


            // Removing before adding keeps a single subscription however many times SetObjectList
            // runs.
            this.SizeChanged -= new EventHandler(ObjectListNaviCtrl_SizeChanged);
            this.SizeChanged += new EventHandler(ObjectListNaviCtrl_SizeChanged);
            ObjectListNaviCtrl_SizeChanged(this, new EventArgs());
        }

        //生成控件
        private void InitializeItemUI()
        {
            // For each model, in order: read its values by reflection, build an item, wire its
            // clicks, then append the item and its child rows to flp1, so the panel order is item,
            // its children, next item.
            if (_modelObjects != null && _modelObjects.Count > 0)
            {
                foreach (object o in _modelObjects)
                {

                    // When no property has that name, the text stays empty; when the property
                    // exists, its value must be non-null, because ToString() is called on it
                    // directly.
                    PropertyInfo pi = o.GetType().GetProperty(AspectName);

                    string itemName = "";

                    if (pi != null)
                    {
                        itemName = pi.GetValue(o, null).ToString();
                    }


                    //显示导航的数量，存在model返回的数量为空的情况
                    string itemNum = "";
                    // The count and new-data lookups are skipped for an empty name or a missing
                    // property, and a null value leaves the string empty.
                    PropertyInfo piItemNum = String.IsNullOrEmpty(AspectNum) ? null : o.GetType().GetProperty(AspectNum);
                    if (piItemNum != null)
                    {
                        if (piItemNum.GetValue(o, null) != null)
                        {
                            itemNum = piItemNum.GetValue(o, null).ToString();
                        }
                    }

                    //有新数据提示（小红点）
                    string isHasNewData = "";
                    PropertyInfo piIsHasNewData = String.IsNullOrEmpty(IsHasNewData) ? null : o.GetType().GetProperty(IsHasNewData);
                    if (piIsHasNewData != null)
                    {
                        if (piIsHasNewData.GetValue(o, null) != null)
                        {
                            isHasNewData = piIsHasNewData.GetValue(o, null).ToString();
                        }
                    }


                    // An image is kept only when the property value really is a Bitmap; any other
                    // value leaves null, which is passed to the item as is.
                    Bitmap image = null;
                    //选中功能模块的图片
                    if (!String.IsNullOrEmpty(AspectSelectFuctionImage))
                    {
                        PropertyInfo piSelectFuctionImage = o.GetType().GetProperty(AspectSelectFuctionImage);
                        if (piSelectFuctionImage != null)
                        {
                            object objimage = piSelectFuctionImage.GetValue(o, null);
                            if (objimage is Bitmap)
                            {
                                image = objimage as Bitmap;
                            }
                        }
                    }


                    Bitmap unSelectImage = null;
                    //未选中功能模块的图片
                    if (!String.IsNullOrEmpty(AspectUnSelectFuctionImage))
                    {
                        PropertyInfo piSelectFuctionImage = o.GetType().GetProperty(AspectUnSelectFuctionImage);
                        if (piSelectFuctionImage != null)
                        {
                            object objimage = piSelectFuctionImage.GetValue(o, null);

                            if (objimage is Bitmap)
                            {
                                unSelectImage = objimage as Bitmap;
                            }
                        }
                    }




                    // Colors are read through the getters, so unset fields become their defaults
                    // at the moment each item is built.
                    ObjectListNavItem item = new ObjectListNavItem(itemName, image, unSelectImage, SelectNaviBackColor, UnSelectNaviBackColor, SelectNaviForeColor, UnSelectNaviForeColor, isHasNewData);
                    item.CurrentModel = o;

                    // The arrow has its own handler; the item and each of its other parts route to
                    // Navi_Click, which walks up the parents to find the item.
                    item.picToggle.Click += new EventHandler(picToggle_Click);
                    item.Click += new EventHandler(Navi_Click);
                    item.picFuction.Click += new EventHandler(Navi_Click);
                    item.lblShowText.Click += new EventHandler(Navi_Click);
                    item.pnlBackGround.Click += new EventHandler(Navi_Click);
                    item.label1.Click += new EventHandler(Navi_Click);
                    item.lblNum.Click += new EventHandler(Navi_Click);

                    // Reference comparison with the last list entry: if the same model object
                    // appears more than once, every occurrence matches, and the last one built is
                    // kept.
                    if (o == _modelObjects[_modelObjects.Count - 1])
                    {
                        item.LocationChanged += new EventHandler(item_LocationChanged);
                        _lastObjectListNaviItem = item;
                    }


                    // Width matches the panel now; flp1_SizeChanged keeps it matched after later
                    // resizes.
                    item.Size = new Size(flp1.Width, item.Size.Height);

                    flp1.Controls.Add(item);


                    // The child list is looked up first as a public field and then as a property
                    // under AspectSubModelList; only a non-null IList value produces children.
                    FieldInfo fi = String.IsNullOrEmpty(AspectSubModelList) ? null : o.GetType().GetField(AspectSubModelList);
                    PropertyInfo subListPi = (fi == null && !String.IsNullOrEmpty(AspectSubModelList)) ? o.GetType().GetProperty(AspectSubModelList) : null;
                    object temp = fi != null ? fi.GetValue(o) : (subListPi != null ? subListPi.GetValue(o, null) : null);

                    if (temp != null && temp is IList)
                    {
                        item.SubContrlItemList = new List<ObjectListNaviSubItem>();
                        IList subModels = (IList)temp;

                        // An empty list leaves the arrow hidden and SubContrlItemList empty rather
                        // than null; models without a list keep a null SubContrlItemList.
                        if (subModels.Count > 0)
                        {
                            item.picToggle.Visible = true;

                            foreach (object subModel in subModels)
                            {
                                // Child names use the same AspectName as top-level items, looked
                                // up on the child's own type.
                                PropertyInfo subPi = subModel.GetType().GetProperty(AspectName);

                                string subItemName = "";

                                if (subPi != null)
                                {
                                    subItemName = subPi.GetValue(subModel, null).ToString();
                                }

                                ObjectListNaviSubItem subItem = new ObjectListNaviSubItem(subItemName);
                                subItem.lblSub.Click += new EventHandler(lblSub_Click);
                                // Children start hidden; picToggle_Click flips their visibility.
                                subItem.Visible = false;

                                subItem.CurrentModel = subModel;
                                subItem.ParentModel = o;
                                // Back references let the click handlers reach the parent model
                                // and parent item from a child row.
                                subItem.ParentContrlItem = item;
                                //右侧列表的高度设置
                                subItem.Size = new Size(flp1.Width, subItem.Size.Height);

                                // Added right after the item and its earlier children, so each
                                // item's children sit directly below it in the panel.
                                flp1.Controls.Add(subItem);

                                item.SubContrlItemList.Add(subItem);
                            }

                            //子菜单最后一个后面需要加点空白
                            Size lastSize = item.SubContrlItemList[subModels.Count - 1].Size;
                            // Adds 29 px under the final child, so with the designer height of 39
                            // the last row becomes 68 px tall and leaves a gap before the next
                            // item.
                            item.SubContrlItemList[subModels.Count - 1].Size = new Size(lastSize.Width, lastSize.Height + 29);

                            //由于subModels在业务逻辑中的变化，此表于 if (c != null && c is IList)中无法准确定位数量是否为0，所于每次添加方法结束后，添加doept数量判断，如果为0 隐藏最后一个节点的按钮。
                            if (item.SubContrlItemList == null || item.SubContrlItemList.Count == 0)
                            {
                                item.picToggle.Visible = false;
                            }
                            else {
                                item.picToggle.Visible = true;
                            }

                        }
                        else
                        {
                            item.picToggle.Visible = false;
                        }

                    }
                }


            }
        }


        /// <summary>
        /// Each time the last item moves, its new Y becomes the end of the guide line, so the dots
        /// stop at that item's top edge.
        /// </summary>
        private void item_LocationChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            lastControlHeight = control.Location.Y;
        }

        //点击菜单的触发方法
        private void Navi_Click(object sender, EventArgs e)
        {
            // Finds the clicked item: either the sender itself, or a part whose grandparent or
            // great-grandparent is the item, depending on how deeply that part is nested.
            ObjectListNavItem item = sender as ObjectListNavItem;

            if (sender is ObjectListNavItem)
            {
                item = sender as ObjectListNavItem;
            }
            else if (sender is Control)
            {
                Control control = sender as Control;
                if (control.Parent != null)
                {
                    if (control.Parent.Parent is ObjectListNavItem)
                    {
                        item = control.Parent.Parent as ObjectListNavItem;
                    }
                    else if (control.Parent.Parent.Parent is ObjectListNavItem)
                    {
                        item = control.Parent.Parent.Parent as ObjectListNavItem;
                    }
                }
            }

            // Clicking the item that is already selected only refreshes; an item with CanClick
            // false ignores the click entirely.
            if (item != null && _currentObjectListNavItem != item)
            {
                if (!item.CanClick)
                {
                    return;
                }

                // The veto is asked only when something is already selected; a true result keeps
                // the old selection and skips NaviClickEvent.
                if (this.IsStopNaviClickEvent != null && _currentObjectListNavItem != null)
                {
                    if (IsStopNaviClickEvent(_currentObjectListNavItem.CurrentModel, item.CurrentModel))
                    {
                        return;
                    }
                }

                // Selection changes before NaviClickEvent fires, so handlers already see the new
                // item as open.
                ShowObjectListNavItem(item);
                //外部调用方法
                if (NaviClickEvent != null)
                {
                    NaviClickEvent(item.CurrentModel);
                }
            }

            this.Refresh();
        }


        /// <summary>
        /// Finds the first item whose model is obj by reference and passes the two strings to its
        /// ShowNewData; item and c are the same control, so the Name test holds whenever it is
        /// reached.
        /// </summary>
        public void SetDifferences(string isShowText, object obj, string showText)
        {

            foreach (Control c in flp1.Controls)
            {
                if (c is ObjectListNavItem)
                {
                    ObjectListNavItem item = c as ObjectListNavItem;
                    if (item.CurrentModel == obj)
                    {
                        if (item.Name == c.Name)
                        {
                            item.ShowNewData(isShowText, showText);
                            break;
                        }
                    }
                }
            }

        }



        /// <summary>
        /// The arrow of an unselected item selects it just like Navi_Click; on the selected item it
        /// instead shows or hides that item's children and swaps the arrow image.
        /// </summary>
        private void picToggle_Click(object sender, EventArgs e)
        {
            ObjectListNavItem item = null;

            if (sender is ObjectListNavItem)
            {
                item = sender as ObjectListNavItem;
            }
            else if (sender is Control)
            {
                Control control = sender as Control;
                if (control.Parent != null)
                {
                    // The arrow sits one level shallower than the parts Navi_Click handles, so
                    // only the grandparent is checked.
                    if (control.Parent.Parent is ObjectListNavItem)
                    {
                        item = control.Parent.Parent as ObjectListNavItem;
                    }
                }
            }


            if (item != null && _currentObjectListNavItem != item)
            {
                if (!item.CanClick)
                {
                    return;
                }

                if (this.IsStopNaviClickEvent != null && _currentObjectListNavItem != null)
                {
                    if (IsStopNaviClickEvent(_currentObjectListNavItem.CurrentModel, item.CurrentModel))
                    {
                        return;
                    }
                }
                ShowObjectListNavItem(item);


                if (NaviClickEvent != null)
                {
                    NaviClickEvent(item.CurrentModel);
                }

            }
            else
            {
                if (_currentObjectListNavItem.SubContrlItemList != null && _currentObjectListNavItem.SubContrlItemList.Count > 0)
                {
                    foreach (ObjectListNaviSubItem subItem in _currentObjectListNavItem.SubContrlItemList)
                    {
                        subItem.Visible = !subItem.Visible;
                    }

                    // All children flip together, so the first one shows the state: when shown,
                    // the down image and a zero bottom margin keep them directly under the item;
                    // when hidden, the up image and a 20 px gap are used.
                    if (_currentObjectListNavItem.SubContrlItemList[0].Visible)
                    {
                        _currentObjectListNavItem.picToggle.Image = ObjectListNavi.Properties.Resources.down;
                        _currentObjectListNavItem.Margin = new Padding(0, 0, 0, 0);
                    }
                    else
                    {
                        _currentObjectListNavItem.picToggle.Image = ObjectListNavi.Properties.Resources.up;
                        _currentObjectListNavItem.Margin = new Padding(0, 0, 0, 20);
                    }
                }
            }
        }



        //显示菜单
        private void ShowObjectListNavItem(ObjectListNavItem item)
        {
            // Closes the previous item and gives it a 20 px bottom gap, then opens and records the
            // new one; its margin is zero only when it has children, so they sit against it. Child
            // visibility is not changed here.
            if (_currentObjectListNavItem != item)
            {
                if (_currentObjectListNavItem != null)
                {
                    _currentObjectListNavItem.Margin = new Padding(0, 0, 0, 20);
                    _currentObjectListNavItem.SetCloseUI();
                }


                item.SetOpenUI();
                _currentObjectListNavItem = item;


                if (item.SubContrlItemList != null && item.SubContrlItemList.Count > 0)
                {
                    item.Margin = new Padding(0, 0, 0, 0);
                }
                else
                {
                    item.Margin = new Padding(0, 0, 0, 20);
                }



                // A child remembered from an earlier visit is drawn unselected, but the reference
                // stays stored on the item.
                if (item._currentObjectListNaviSubItem != null)
                {
                    item._currentObjectListNaviSubItem.SetCloseUI();
                }
            }
        }

        //点击子菜单项（lblSub）
        private void lblSub_Click(object sender, EventArgs e)
        {

            // The selected child is tracked on the currently selected item, not on the child's
            // ParentContrlItem; nothing happens while no item is selected or when the stored child
            // is clicked again.
            if (sender is Control)
            {
                Control control = sender as Control;
                if (control.Parent is ObjectListNaviSubItem)
                {
                    ObjectListNaviSubItem item = control.Parent as ObjectListNaviSubItem;
                    if (_currentObjectListNavItem != null && _currentObjectListNavItem._currentObjectListNaviSubItem != item)
                    {
                        // This veto compares child models and is asked only when a child was
                        // already stored; a true result leaves everything unchanged.
                        if (this.IsStopNaviClickEvent != null && _currentObjectListNavItem._currentObjectListNaviSubItem != null)
                        {
                            if (IsStopNaviClickEvent(_currentObjectListNavItem._currentObjectListNaviSubItem.CurrentModel, item.CurrentModel))
                            {
                                return;
                            }
                        }

                        if (_currentObjectListNavItem._currentObjectListNaviSubItem != null)
                        {
                            _currentObjectListNavItem._currentObjectListNaviSubItem.SetCloseUI();
                        }


                        // The old child is closed before the new one is stored and opened, so at
                        // most one child per item looks selected.
                        _currentObjectListNavItem._currentObjectListNaviSubItem = item;

                        item.SetOpenUI();

                        if (SubNaviClickEvent != null)
                        {
                            SubNaviClickEvent(item.CurrentModel);
                        }


                    }
                }
            }

        }

        /// <summary>
        /// Returns the internal list itself, not a copy; it is null until SetObjectList or
        /// ClearObjects runs.
        /// </summary>
        public List<object> ObjectList
        {
            get
            {
                return _modelObjects;
            }
        }

        #region FlowLayout事件

        /// <summary>
        /// Stretches every item and child row to the panel width whenever the panel resizes.
        /// </summary>
        private void flp1_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control control in flp1.Controls)
            {
                if (control is ObjectListNavItem)
                {
                    control.Size = new Size(flp1.Width, control.Height);
                }
                else if (control is ObjectListNaviSubItem)
                {
                    control.Size = new Size(flp1.Width, control.Height);
                }
            }
        }
        #endregion




        //外界选择菜单
        public void SelectModel(object obj)
        {
            // Searches rows in panel order by reference. A top-level match is handled exactly as a
            // click, including the veto and NaviClickEvent. A child match opens its parent
            // directly, without the veto or NaviClickEvent, and then selects the child through
            // lblSub_Click.
            foreach (object o in flp1.Controls)
            {
                if (o is ObjectListNavItem)
                {
                    ObjectListNavItem item = o as ObjectListNavItem;
                    if (item.CurrentModel == obj)
                    {
                        Navi_Click(item, null);
                        break;
                    }
                    else
                    {
                        // Items without children hold a null list, so an empty list is looped over
                        // instead.
                        foreach (ObjectListNaviSubItem subItem in item.SubContrlItemList ?? new List<ObjectListNaviSubItem>())
                        {
                            if (subItem.CurrentModel == obj)
                            {
                                if (_currentObjectListNavItem != null)
                                {
                                    _currentObjectListNavItem.Margin = new Padding(0, 0, 0, 20);
                                    _currentObjectListNavItem.SetCloseUI();
                                }

                                item.Margin = new Padding(0, 0, 0, 0);
                                item.SetOpenUI();
                                _currentObjectListNavItem = item;
                                // Clearing the stored child makes lblSub_Click treat the target as
                                // new and skip the veto, which needs a previous child, so
                                // SubNaviClickEvent always fires.
                                _currentObjectListNavItem._currentObjectListNaviSubItem = null;

                                lblSub_Click(subItem.lblSub, null);
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 清除被选中的控件效果信息。
        /// </summary>
        public void ClearSelectedCtrl()
        {
            // Returns the selected item to its closed look (up arrow, 20 px gap) and forgets both
            // selections; children stay visible or hidden as they were.
            if (this._currentObjectListNavItem != null)
            {
                this._currentObjectListNavItem.SetCloseUI();
                this._currentObjectListNavItem.picToggle.Image = ObjectListNavi.Properties.Resources.up;
                this._currentObjectListNavItem.Margin = new Padding(0, 0, 0, 20);

                if (this._currentObjectListNavItem._currentObjectListNaviSubItem != null)
                {
                    this._currentObjectListNavItem._currentObjectListNaviSubItem.SetCloseUI();
                    this._currentObjectListNavItem._currentObjectListNaviSubItem = null;
                }
                this._currentObjectListNavItem = null;
            }
        }




        #region UI事件

        /// <summary>
        /// Draws a column of 3 px light gray dots at x 34, one every 4 px from y 0 to
        /// lastControlHeight: at -1 it draws none, and at 100 it draws 26 (y 0, 4, …, 100).
        /// </summary>
        private void flp1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush b = Brushes.LightGray;

            int d = 3;
            int dis = 4;


            for (int i = 0; i <= lastControlHeight; i += dis)
            {
                g.FillEllipse(b, 34, i, d, d);
            }

        }

        #endregion

        private void ObjectListNaviCtrl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-reads the last item's Y after every addition while the panel fills, before that
        /// item's final position is known.
        /// </summary>
        private void flp1_ControlAdded(object sender, ControlEventArgs e)
        {
            if (_lastObjectListNaviItem != null)
            {
                lastControlHeight = _lastObjectListNaviItem.Location.Y;
            }
        }

        private void flp1_ControlRemoved(object sender, ControlEventArgs e)
        {

        }

        /// <summary>
        /// Leaves room beside the panel: with a width of 214 it becomes 192 when a scroll bar shows
        /// and 211 otherwise; flp1_SizeChanged then stretches the rows to match.
        /// </summary>
        private void ObjectListNaviCtrl_SizeChanged(object sender, EventArgs e)
        {
            if (this.VerticalScroll.Visible || this.HorizontalScroll.Visible)
            {
                flp1.Width = this.Width - 22;
            }
            else {
                flp1.Width = this.Width - 3;
            }
        }



        /// <summary>
        /// Hiding detaches the dot painter; showing removes it and adds it again, so repeated calls
        /// never stack handlers. SetObjectList builds a new panel with the painter attached, so
        /// hidden dots return after it runs.
        /// </summary>
        public void ShowOrHideNodesLines(bool isShow)
        {
            if (isShow == false)
            {
                flp1.Paint -= flp1_Paint;
                flp1.Refresh();
            }
            else
            {
                flp1.Paint -= flp1_Paint;
                flp1.Paint += flp1_Paint;
                flp1.Refresh();
            }
        }

        /// <summary>
        /// Names are matched against each item's control Name, not its display text; the first
        /// match for each name gets the fore color, tooltip and CanClick value.
        /// </summary>
        public void SetItemColor(List<string> lists, Color backColor, Color foreColor, string tip, bool canClick = true)
        {
            foreach (string name in lists)
            {
                foreach (Control ctl in flp1.Controls)
                {
                    ObjectListNavItem item = ctl as ObjectListNavItem;
                    if (item != null)
                    {
                        if (name == item.Name)
                        {
                            item.SetForeColor(foreColor);
                            item.SetTip(tip);
                            item.CanClick = canClick;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Adds the extended style bit 0x02000000 to the base creation parameters, so it applies
        /// each time the control's window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams c = base.CreateParams;
                c.ExStyle = c.ExStyle | 0x02000000;
                return c;
            }
        }
    }
}
