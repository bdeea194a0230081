/*
 * Shows one shopping-cart group: a header row with a select-all checkbox, title, end time, price
 * and delete label, above one row control per goods in pnlMain. The constructor passes the goods
 * list to InitializeUI, which picks a title goods and chooses a layout from whether the list is
 * sold by project and which fee types it holds. It then builds the rows and sizes the control at
 * 50 pixels per row. Row checkboxes and the select-all checkbox keep each other in step by
 * detaching handlers while setting the other side, and they report outward through HasChecked,
 * NotHasChecked and ShoppingCartGoodsCheckedChangeEvent. Deleting calls the cart service on a
 * background thread and applies the result to the list and layout back on the UI thread.
 */
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.ShoppingCartAndOrderService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    public class CtrlShoppingCartGoodsGroup : UserControl
    {
        /// <summary>
        /// RefData is static, so every subscriber hears a successful delete from any group; it is
        /// raised on the background delete thread, before the ControlInvoke call that updates this
        /// group.
        /// </summary>
        public delegate void RefDataHandler();
        //定义购物车刷新事件
        public static event RefDataHandler RefData;

        /// <summary>
        /// The item argument is the row whose checkbox was just checked, or null when the event
        /// comes from the group checkbox.
        /// </summary>
        public delegate void HasCheckedHandler(CtrlShoppingCartGoodsGroup ctrlShoppingCartGoodsGroup, CtrlShoppingCartGoodsItem ctrGoodsItem);
        public delegate void NotCheckedHandler();

        //定义有选中数据事件
        public event HasCheckedHandler HasChecked;
        //定义无选中数据事件
        public event NotCheckedHandler NotHasChecked;

        //定义当前购物车的选中情况处理改变事件
        public delegate void ShoppingCartGoodsCheckedChangeDel(bool b);
        /// <summary>
        /// Carries the sender row's state after a row change, and the group checkbox state after a
        /// group change or a successful delete.
        /// </summary>
        public event ShoppingCartGoodsCheckedChangeDel ShoppingCartGoodsCheckedChangeEvent;


        /// <summary>
        /// Holds the caller's list reference, not a copy, so removals in AsynDelGoods also change
        /// the list the caller passed in.
        /// </summary>
        public List<ShoppingCartGoods> _goodsList = null;
        /// <summary>
        /// True only when some goods is marked sold by project and has the bid document fee type;
        /// it selects the layout in InitializeUI.
        /// </summary>
        public bool _isSellByProject = false;
        /// <summary>
        /// Passed into every row control as it is built; InitializeUI sets it false for the
        /// combined document-and-service-fee layout, inside the lambda it hands to ControlInvoke,
        /// before the rows are created at the end of that method.
        /// </summary>
        private bool _isCanOperating = true;//默认是可以操作，无论状态是无效，有效还是失效都可以删除
        /// <summary>
        /// Set only on the sell-by-project path, from the first goods' GoodsType; stays empty
        /// otherwise.
        /// </summary>
        public string _PayType = "";

        /// <summary>
        /// Row controls built here receive the default _isCanOperating value of true.
        /// </summary>
        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList)
        {
            InitializeComponent();
            _goodsList = goodsList;
            InitializeUI(goodsList);
        }
        /// <summary>
        /// _isCanOperating is stored before InitializeUI so that the rows built there receive it.
        /// </summary>
        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList,bool isCanOperating)
        {
            InitializeComponent();
            _goodsList = goodsList;
            _isCanOperating = isCanOperating;
            InitializeUI(goodsList);
            // This comes after InitializeUI because that method makes cbProjectGroup visible
            // whenever sale is not by stage.
            if (!isCanOperating)
            {
                lblDel.Visible = false;
                cbProjectGroup.Visible = false;
            }
        }
        /// <summary>
        /// 初始化样式
        /// </summary>
        /// <param name="goodsList"></param>
        private void InitializeUI(List<ShoppingCartGoods> goodsList)
        {
            // When selling by stage, the group checkbox is hidden, so goods are selected only
            // through the per-row checkboxes.
            if (Consts.Instance.SoldByStage())//按标段出售
            {
                cbProjectGroup.Visible = false;
            }
            else
            {
                cbProjectGroup.Visible = true;
            }

            // A null or empty list leaves only the designer header: no rows are built and
            // GoodItemsCount stays 0.
            if (goodsList == null || goodsList.Count == 0)
                return;
            GoodItemsCount = goodsList.Count;

            //线上和线下分组的禁用全选框
            if (goodsList.Find(x => x.PayType == Consts.PayType_OnLine) != null && goodsList.Find(x => x.PayType == Consts.PayType_OffLine) != null)
            {
                cbProjectGroup.Enabled = false;
            }
            // Set inside a ControlInvoke lambda below and read at the end of this method to decide
            // whether rows are built.
            bool IsShowTenderName = false;
            //分标段出售的标书，特殊处理四个参数，并统一设置为无效状态
            if (goodsList.Find(x => x.IsSellByProject == Consts.SellByProjectType && x.GoodsType == Consts.BidDocFeeType) != null)
            {
                _isSellByProject = true;
                _PayType = goodsList[0].GoodsType;
                // Prefers a goods that has an end time as well as a tender name and number. The
                // list must hold at least one goods with a name and number, because scg is
                // dereferenced without a null check.
                ShoppingCartGoods scg = goodsList.Find(x => !string.IsNullOrEmpty(x.sellEndTime) && !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                if (scg == null)
                {
                    scg= goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }

                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.lblTitle.Text = "[ " + scg.TenderNo + " ]" + scg.TenderName;
                    string time = Comm.Library.DateTimeConvert.ToMinutes(scg.sellEndTime) + "截止";
                    this.lblEndTime.Text = time;
                    lblTitle.Visible = true;
                    lblEndTime.Visible = true;
                });
                // When both fee types are present, the header hides its type, end time and price
                // panels, and the rows are built by the last block of this method.
                if (goodsList.Find(x => x.GoodsType == Consts.BidDocFeeType) != null && goodsList.Find(x => x.GoodsType == Consts.BidServiceFee) != null)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlGoodsType.Visible = false;
                        pnlEndTime.Visible = false;
                        pnlPrice.Visible = false;
                        _isCanOperating = false;
                        ShoppingCartGoods sc2 = goodsList.Find(x => x.GoodsType == Consts.BidServiceFee);
                        ShoppingCartGoods sc1 = goodsList.Find(x => x.GoodsType == Consts.BidDocFeeType);
                        // Example: prices "200" and "50" give "250" followed by the unit text for
                        // the service fee's BidPriceUnit. If either price is empty, lblPrice keeps
                        // its old text.
                        if (!string.IsNullOrEmpty(sc1.price) && !string.IsNullOrEmpty(sc2.price))
                        {
                            this.lblPrice.Text = (Convert.ToDecimal(sc1.price) + Convert.ToDecimal(sc2.price)).ToString() + Consts.BidPriceUnitStr(sc2.BidPriceUnit);
                        }
                        // Header plus the 1-pixel separator panel1 plus 50 per row: with the
                        // 50-pixel checkbox and 2 goods, this gives 50 + 1 + 100 = 151.
                        this.Height = cbProjectGroup.Height + 1 + goodsList.Count * 50;
                    });
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        pnlPrice.Visible = true;
                        pnlGoodsType.Visible = true;
                        pnlEndTime.Visible = true;
                        // An empty price leaves lblPrice as it is.
                        if (!string.IsNullOrEmpty(scg.price))
                        {
                            this.lblPrice.Text = Convert.ToDecimal(scg.price).ToString() + Consts.BidPriceUnitStr(scg.BidPriceUnit);
                        }
                        lblPrice.Visible = true;
                        lblDel.Visible = true;
                        // When this returns "01", the header alone shows the goods type and end
                        // time, and the height shrinks to the 50-pixel header. IsShowTenderName
                        // then stops the last block from building any rows.
                        if (Consts.Instance.GetGoodsIsShowTenderName() == "01")
                        {
                            this.lblGoodsType.Text = Consts.Instance.GetStrGoodsType(scg.GoodsType);
                            IsShowTenderName = true;
                            if (!string.IsNullOrEmpty(scg.sellEndTime))
                            {
                                this.lblEndTime.Text = Comm.Library.DateTimeConvert.ToMinutes(scg.sellEndTime) + "截止";
                                pnlEndTime.Visible = true;
                            }
                            if (!string.IsNullOrEmpty(lblGoodsType.Text))
                            {
                                pnlGoodsType.Visible = true;
                            }
                            this.Height = panel2.Height;
                        }
                    });

                }
            }
            else
            {
                _isSellByProject = false;
                ShoppingCartGoods scg = null;
                // For goods types "04" or "05", the title goods does not need an end time.
                if (goodsList.Find(x => x.GoodsType == "04" || x.GoodsType == "05") != null)
                {
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }
                else 
                {
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.sellEndTime) && !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }

                // Same fallback and same precondition as the sell-by-project path: a goods with a
                // tender name and number must exist.
                if (scg == null)
                {
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }
                // Set directly here, while the sell-by-project path sets the title through
                // ControlInvoke.
                this.lblTitle.Text = "[ " + scg.TenderNo + " ]" + scg.TenderName;
                //不显示金额，相关参数，直接隐藏掉，方便删除
                pnlEndTime.Visible = false;
                pnlPrice.Visible = false;
                List<CtrlShoppingCartGoodsItem> ctrlItems = new List<CtrlShoppingCartGoodsItem>();
                foreach (var item in goodsList)
                {
                    // Each row gets its own goods, its validity flag and the group's operating
                    // flag. Its checkbox events go to this group's handlers, so the header
                    // checkbox can follow the rows.
                    CtrlShoppingCartGoodsItem ctrlItem = new CtrlShoppingCartGoodsItem(item, item.IsEffectiveBoolen,_isCanOperating);
                    ctrlItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
                    ctrlItem.cbGoodsItem.EnabledChanged += CbGoodsItem_EnabledChanged;

                    ctrlItem.Tag = item;
                    ctrlItem.Dock = DockStyle.Top;
                    ctrlItems.Add(ctrlItem);
                }
                pnlMain.Controls.AddRange(ctrlItems.ToArray());
                // Same sizing as the other layout: 3 goods give 50 + 1 + 150 = 201 pixels.
                this.Height = cbProjectGroup.Height + 1 + goodsList.Count * 50;
            }

            // Sell-by-project groups build rows the same way as the other path unless the header
            // alone shows the goods. Height is set here as well, because the single-fee branch
            // sizes the control only when it shows the tender name.
            if (_isSellByProject && !IsShowTenderName)
            {
                this.Height = cbProjectGroup.Height + 1 + goodsList.Count * 50;
                List<CtrlShoppingCartGoodsItem> ctrlItems = new List<CtrlShoppingCartGoodsItem>();
                foreach (var item in goodsList)
                {
                    CtrlShoppingCartGoodsItem ctrlItem = new CtrlShoppingCartGoodsItem(item, item.IsEffectiveBoolen,_isCanOperating);
                    ctrlItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
                    ctrlItem.cbGoodsItem.EnabledChanged += CbGoodsItem_EnabledChanged;

                    ctrlItem.Tag = item;
                    ctrlItem.Dock = DockStyle.Top;
                    ctrlItems.Add(ctrlItem);
                }
                pnlMain.Controls.AddRange(ctrlItems.ToArray());
            }
        }
        /// <summary>
        /// 修改各个物品的选中状态，一般用于当选择的物品进行全选操作时用的
        /// </summary>
        /// <param name="b"></param>
        public void ChangeItemCheckedStatus(bool b)
        {
            // Checked rows are skipped, so b only enables or disables unchecked rows. The hard
            // cast requires pnlMain to hold only row controls.
            foreach (Control item in pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem ctrlItem = (CtrlShoppingCartGoodsItem)item;
                if (ctrlItem.cbGoodsItem.Checked == true)
                    continue;
                ctrlItem.Enabled = b;
            }
        }

        /// <summary>
        /// 单个物品选中状态修改事件
        /// 线上线下的状态要手动解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbGoodsItem_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // On uncheck, NotHasChecked fires only when no row in the group is still checked, and
            // the group checkbox is always cleared.
            if (!cb.Checked)
            {
                bool b = false;
                foreach (var item in this.pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem ctrlShoppingCartItem = item as CtrlShoppingCartGoodsItem;
                    if (ctrlShoppingCartItem == null)
                        continue;
                    if (ctrlShoppingCartItem.GetCheckValue())
                    {
                        b = true;
                        break;
                    }
                }
                if (!b)
                {
                    NotHasChecked?.Invoke();
                }
                // The group handler is detached while clearing the group checkbox; otherwise
                // cbProjectGroup_CheckedChanged would run, uncheck every row and raise
                // NotHasChecked again.
                cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                cbProjectGroup.Checked = false;
                cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
            }
            else
            {
                // Finds the row that owns the sender checkbox and reports it through HasChecked.
                foreach (var item in this.pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem ctrlShoppingCartItem = item as CtrlShoppingCartGoodsItem;
                    if (ctrlShoppingCartItem == null)
                        continue;
                    if (ctrlShoppingCartItem.cbGoodsItem.Equals(cb))
                    {
                        HasChecked?.Invoke(this, ctrlShoppingCartItem);
                        break;
                    }
                }
                // IsAllChecked ignores non-effective rows, so the group box becomes checked once
                // every effective row is. It is set silently so the group handler does not
                // re-check all rows and raise HasChecked with a null item.
                if (IsAllChecked())
                {
                    cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                    cbProjectGroup.Checked = true;
                    cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                }
            }
            //如果有当前选中或者非选中处理函数
            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                // Raised for both directions, after the group checkbox has been brought in line
                // with the rows.
                ShoppingCartGoodsCheckedChangeEvent(cb.Checked);
            }
        }

        private void CbGoodsItem_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 全选状态的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbProjectGroup_CheckedChanged(object sender, EventArgs e)
        {
            // A null sender skips the row update and HasChecked/NotHasChecked; only
            // ShoppingCartGoodsCheckedChangeEvent is raised.
            if (sender != null)
            {
                // Copies the group state to every row, including non-effective ones. Each row's
                // handler is detached meanwhile so cbGoodsItem_CheckedChanged does not fire back
                // once per row. The as-cast result is not null-checked, so pnlMain must hold only
                // row controls.
                foreach (var item in this.pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem ctrlShoppingCartItem = item as CtrlShoppingCartGoodsItem;
                    ctrlShoppingCartItem.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;
                    ctrlShoppingCartItem.cbGoodsItem.Checked = this.cbProjectGroup.Checked;
                    ctrlShoppingCartItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
                    ctrlShoppingCartItem.cbGoodsItem.EnabledChanged -= CbGoodsItem_EnabledChanged;
                    ctrlShoppingCartItem.cbGoodsItem.EnabledChanged += CbGoodsItem_EnabledChanged;
                }


                // The sender's state decides between one HasChecked with a null row and one
                // NotHasChecked for the whole group.
                CheckBox cb = (CheckBox)(sender);
                if (cb.Checked)
                {
                    HasChecked?.Invoke(this, null);
                }
                else
                {
                    NotHasChecked?.Invoke();
                }
            }

            //如果有当前选中或者非选中处理函数
            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
            }
        }
        /// <summary>
        /// 判断组内物品是否是全部选中
        /// </summary>
        /// <returns></returns>
        private bool IsAllChecked()
        {
            // Example: rows A (effective, checked), B (effective, checked) and C (not effective,
            // unchecked) give true. An empty panel, or one with no effective rows, also gives
            // true.
            foreach (Control item in pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem ctrlItem = (CtrlShoppingCartGoodsItem)item;
                if (!ctrlItem._goods.IsEffectiveBoolen)
                    continue;
                if (ctrlItem.cbGoodsItem.Checked == false)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 改变所有子控件的选择状态
        /// </summary>
        /// <param name="b">true选中，否则为非选中</param>
        public void ChangeAllChecked(bool b)
        {
            // Sets the group box and all rows with every CheckedChanged handler detached. Unlike a
            // user click, it therefore raises none of HasChecked, NotHasChecked or
            // ShoppingCartGoodsCheckedChangeEvent.
            cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
            cbProjectGroup.Checked = b;
            cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;

            foreach (Control item in this.pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem ctrlShoppingCartItem = (CtrlShoppingCartGoodsItem)item;
                ctrlShoppingCartItem.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;
                ctrlShoppingCartItem.cbGoodsItem.Checked = b;
                ctrlShoppingCartItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;

                ctrlShoppingCartItem.cbGoodsItem.EnabledChanged -= CbGoodsItem_EnabledChanged;
                ctrlShoppingCartItem.cbGoodsItem.EnabledChanged -= CbGoodsItem_EnabledChanged;
            }
        }

        #region 购物车界面操作

        /// <summary>
        /// Set once from the list length in InitializeUI; deletions leave it unchanged.
        /// </summary>
        public int GoodItemsCount = 0;
        /// <summary>
        /// Holds the item control passed to the most recent DelGoods call. Each delete carries its
        /// own item control to the removal step.
        /// </summary>
        CtrlShoppingCartGoodsItem _delSubItem = null;//临时存储删除的物品对象,用于更新列表
        /// <summary>
        /// 删除物品
        /// </summary>
        /// <param name="goods"></param>
        /// <param name="ctrl"></param>
        public void DelGoods(ShoppingCartGoods goods, CtrlShoppingCartGoodsItem ctrl)
        {
            // Goods not in _goodsList are ignored with no message; otherwise the service call runs
            // off the UI thread.
            if (_goodsList.Contains(goods))
            {
                _delSubItem = ctrl;
                //重构成异步方式处理
                System.Threading.Thread thr = new System.Threading.Thread(AsynDelGoods);
                // A background thread, so a pending delete does not keep the process alive when
                // the application exits.
                thr.IsBackground = true;
                // The goods and the row travel as an object array that AsynDelGoods unpacks in the
                // same order.
                thr.Start(new object[] { goods, ctrl });
            }
        }
        /// <summary>
        /// 异步删除
        /// </summary>
        /// <param name="obj"></param>
        private void AsynDelGoods(object obj)
        {
            MethodInvoker mi = new MethodInvoker(() =>
            {
                pnlLoading.Visible = true;
            });
            // Invoke blocks this worker thread until the UI thread has shown the loading panel.
            this.Invoke(mi);
            object[] args = (object[])obj;
            ShoppingCartGoods goods = (ShoppingCartGoods)args[0];
            CtrlShoppingCartGoodsItem delSubItem = (CtrlShoppingCartGoodsItem)args[1];
            MessageInfo mInfo = new MessageInfo();
            //调用接口
            bool res = ShoppingCartController.GetMainController().DelGoodsFromShoppingCar(goods.GoodsId, ref mInfo);
            if (res)
            {
                // Raised on the worker thread, before this group's own list and layout are
                // updated.
                RefData?.Invoke();
                FormController.Instance.ControlInvoke(this, () =>
                {
                    //移除物品列表
                    pnlLoading.Visible = false;
                    // Removing from _goodsList also changes the caller's list, since it is the
                    // same object.
                    _goodsList.Remove(goods);
                    //如果物品列表为空则移除分组
                    if (_goodsList.Count > 0)
                    {
                        // Example: with 3 goods, deleting one leaves 2, so its row is removed and
                        // Height drops by one 50-pixel row. Deleting the last goods removes the
                        // whole group from its parent instead.
                        pnlMain.Controls.Remove(delSubItem);
                        this.Height -= 50;
                        // When the removed row was unchecked, the remaining rows may now all be
                        // checked, so the group checkbox is set silently. A checked removed row
                        // leaves the group state unchanged.
                        if (delSubItem == null || delSubItem.cbGoodsItem.Checked == false)
                        {
                            if (IsAllChecked())
                            {
                                cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                                cbProjectGroup.Checked = true;
                                cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                            }
                        }
                    }
                    else
                    {
                        this.Parent.Controls.Remove(this);
                    }

                    //如果有当前选中或者非选中处理函数
                    if (ShoppingCartGoodsCheckedChangeEvent != null)
                    {
                        ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
                    }
                });
                // Set on the worker thread after the UI update call.
                Consts.IsOperated = true;
            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    pnlLoading.Visible = false;
                    // The message is the fixed prefix followed by the service's MessageDesc; the
                    // list and layout stay as they were.
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("删除失败！" + mInfo.MessageDesc);
                });
            }
        }
        //删除事件处理
        private void lblDel_Click(object sender, EventArgs e)
        {
            // Deletes only the first goods and passes no row control; in a one-goods group this
            // removes the whole group.
            DelGoods(_goodsList[0], null);
        }

        /// <summary>
        /// Only the first row found in pnlMain.Controls gets SetCheckEnabled, and no row's own
        /// Enabled changes, unlike SetItemOfGroupEnable.
        /// </summary>
        public void SetItemEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                //公共全选框
                cbProjectGroup.Enabled = b;
                //子项全选框，都为审核状态，只能合并出售，所以除了第一条物品，其他都为只读状态
                foreach (var item in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem sub = item as CtrlShoppingCartGoodsItem;
                    if (sub != null)
                    {
                        sub.SetCheckEnabled(b);
                        break;
                    }
                }
            });
        }
        /// <summary>
        /// Touches only the group checkbox and leaves the rows as they are.
        /// </summary>
        public void SetGroupEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                cbProjectGroup.Enabled = b;
            });
        }
        /// <summary>
        /// Sets both Enabled and the checkbox state on every row; the group checkbox is left as it
        /// is.
        /// </summary>
        public void SetItemOfGroupEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                foreach (var item in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem sub = item as CtrlShoppingCartGoodsItem;
                    if (sub != null)
                    {
                        sub.Enabled = b;
                        sub.SetCheckEnabled(b);
                    }
                }
            });
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components when disposing, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel2 is the 50-pixel header docked at the top, panel1 is a 1-pixel
        /// separator under it, pnlMain fills the rest with the rows, and pnlLoading (Anchor None)
        /// floats over them, hidden until a delete starts.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.cbProjectGroup = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlEndTime = new System.Windows.Forms.Panel();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.pnlPrice = new System.Windows.Forms.Panel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDel = new System.Windows.Forms.Label();
            this.pnlGoodsType = new System.Windows.Forms.Panel();
            this.lblGoodsType = new Comm.Controls.VCL.LabelRound();
            this.pnlSX = new System.Windows.Forms.Panel();
            this.label1 = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlEndTime.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlGoodsType.SuspendLayout();
            this.pnlSX.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbProjectGroup
            // 
            this.cbProjectGroup.AutoEllipsis = true;
            this.cbProjectGroup.BackColor = System.Drawing.Color.Transparent;
            this.cbProjectGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbProjectGroup.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbProjectGroup.Location = new System.Drawing.Point(39, 0);
            this.cbProjectGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbProjectGroup.Name = "cbProjectGroup";
            this.cbProjectGroup.Size = new System.Drawing.Size(15, 50);
            this.cbProjectGroup.TabIndex = 0;
            this.cbProjectGroup.UseVisualStyleBackColor = false;
            this.cbProjectGroup.CheckedChanged += new System.EventHandler(this.cbProjectGroup_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(952, 1);
            this.panel1.TabIndex = 1;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.DimGray;
            this.pnlLoading.Controls.Add(this.label4);
            this.pnlLoading.Location = new System.Drawing.Point(296, 14);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(380, 100);
            this.pnlLoading.TabIndex = 4;
            this.pnlLoading.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(132, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "正在删除，请稍后...";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.pnlEndTime);
            this.panel2.Controls.Add(this.pnlPrice);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.pnlGoodsType);
            this.panel2.Controls.Add(this.cbProjectGroup);
            this.panel2.Controls.Add(this.pnlSX);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(952, 50);
            this.panel2.TabIndex = 5;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(122, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(415, 50);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "[ WELRITEC-20200202 ]项目名称";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEndTime
            // 
            this.pnlEndTime.Controls.Add(this.lblEndTime);
            this.pnlEndTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEndTime.Location = new System.Drawing.Point(537, 0);
            this.pnlEndTime.Name = "pnlEndTime";
            this.pnlEndTime.Size = new System.Drawing.Size(195, 50);
            this.pnlEndTime.TabIndex = 14;
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.Black;
            this.lblEndTime.Location = new System.Drawing.Point(3, 17);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(137, 17);
            this.lblEndTime.TabIndex = 7;
            this.lblEndTime.Text = "2020-02-02 12:00 截止";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEndTime.Visible = false;
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.lblPrice);
            this.pnlPrice.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPrice.Location = new System.Drawing.Point(732, 0);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(125, 50);
            this.pnlPrice.TabIndex = 15;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblPrice.Location = new System.Drawing.Point(3, 17);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(32, 17);
            this.lblPrice.TabIndex = 8;
            this.lblPrice.Text = "￥元";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(857, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(95, 50);
            this.panel5.TabIndex = 16;
            // 
            // lblDel
            // 
            this.lblDel.BackColor = System.Drawing.Color.White;
            this.lblDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblDel.Image = global::WELRITEC.ShoppingCartAndOrder.Properties.Resources.del;
            this.lblDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDel.Location = new System.Drawing.Point(3, 11);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(50, 30);
            this.lblDel.TabIndex = 9;
            this.lblDel.Text = "删除";
            this.lblDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDel.Visible = false;
            this.lblDel.Click += new System.EventHandler(this.lblDel_Click);
            // 
            // pnlGoodsType
            // 
            this.pnlGoodsType.Controls.Add(this.lblGoodsType);
            this.pnlGoodsType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGoodsType.Location = new System.Drawing.Point(54, 0);
            this.pnlGoodsType.Name = "pnlGoodsType";
            this.pnlGoodsType.Size = new System.Drawing.Size(68, 50);
            this.pnlGoodsType.TabIndex = 13;
            this.pnlGoodsType.Visible = false;
            // 
            // lblGoodsType
            // 
            this.lblGoodsType.AutoSize = true;
            this.lblGoodsType.BackColor = System.Drawing.Color.FromArgb(51, 204, 204);
            this.lblGoodsType.BorderColor = System.Drawing.Color.FromArgb(51, 204, 204);
            this.lblGoodsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoodsType.ForeColor = System.Drawing.Color.White;
            this.lblGoodsType.Location = new System.Drawing.Point(6, 17);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblGoodsType.Size = new System.Drawing.Size(56, 17);
            this.lblGoodsType.TabIndex = 4;
            this.lblGoodsType.Text = "招标文件";
            this.lblGoodsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSX
            // 
            this.pnlSX.Controls.Add(this.label1);
            this.pnlSX.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSX.Location = new System.Drawing.Point(0, 0);
            this.pnlSX.Name = "pnlSX";
            this.pnlSX.Size = new System.Drawing.Size(39, 50);
            this.pnlSX.TabIndex = 11;
            this.pnlSX.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.BorderColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "失效";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(20, 51);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.pnlMain.Size = new System.Drawing.Size(952, 78);
            this.pnlMain.TabIndex = 6;
            // 
            // CtrlShoppingCartGoodsGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlShoppingCartGoodsGroup";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Size = new System.Drawing.Size(972, 129);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlEndTime.ResumeLayout(false);
            this.pnlEndTime.PerformLayout();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.pnlGoodsType.ResumeLayout(false);
            this.pnlGoodsType.PerformLayout();
            this.pnlSX.ResumeLayout(false);
            this.pnlSX.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Public; its CheckedChanged handler is detached around every programmatic change to it in
        /// this class.
        /// </summary>
        public System.Windows.Forms.CheckBox cbProjectGroup;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.Panel pnlSX;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlGoodsType;
        private Comm.Controls.VCL.LabelRound label1;
        private Comm.Controls.VCL.LabelRound lblGoodsType;
        /// <summary>
        /// Holds one CtrlShoppingCartGoodsItem per goods; several methods here cast its children to
        /// that type without checks.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.Panel pnlEndTime;
        public System.Windows.Forms.Label lblPrice;

        #endregion

    }
}
