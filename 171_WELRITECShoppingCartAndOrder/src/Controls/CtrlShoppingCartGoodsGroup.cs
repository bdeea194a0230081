/*
 * Shows one group of shopping cart goods as a header row (title, end time, price, delete link and
 * a group checkbox) above one CtrlShoppingCartGoodsItem row per goods item in pnlMain. The
 * constructor picks the header layout from the goods list, builds the rows and hooks their
 * checkbox events. Item checkboxes and the group checkbox keep each other in step, and the group
 * reports selection changes through HasChecked, NotHasChecked and
 * ShoppingCartGoodsCheckedChangeEvent. To avoid feedback loops, every programmatic Checked change
 * detaches the matching handler first and reattaches it afterwards. Deleting calls the cart
 * service on a background thread, then either removes one row or removes the whole group from its
 * parent.
 */
using WELRITEC.FormBase.Controller;
using WELRITEC.ShoppingCartAndOrderService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder.Controls
{
    /// <summary>
    /// The header is 50 pixels high plus a 1-pixel divider, and each row adds 50 pixels; the
    /// constructor and the delete path both rely on these sizes.
    /// </summary>
    public class CtrlShoppingCartGoodsGroup : UserControl
    {
        #region Events
        /// <summary>
        /// Static, so one handler attached to the class hears successful deletes from every group.
        /// It is raised on the delete worker thread, before the UI update is dispatched, so
        /// handlers do not run on the UI thread.
        /// </summary>
        public static event RefDataHandler RefData;
        public delegate void RefDataHandler();
        /// <summary>
        /// The item argument is the row whose checkbox was just ticked, or null when the group
        /// checkbox was ticked.
        /// </summary>
        public event HasCheckedHandler HasChecked;
        public delegate void HasCheckedHandler(CtrlShoppingCartGoodsGroup ctrlShoppingCartGoodsGroup, CtrlShoppingCartGoodsItem ctrGoodsItem);
        /// <summary>
        /// Raised when an untick leaves no row checked, or when the group checkbox is unticked.
        /// </summary>
        public event NotCheckedHandler NotHasChecked;
        public delegate void NotCheckedHandler();
        /// <summary>
        /// Carries the new state of whichever checkbox changed. After a delete, it carries the
        /// group checkbox state.
        /// </summary>
        public event ShoppingCartGoodsCheckedChangeDel ShoppingCartGoodsCheckedChangeEvent;
        public delegate void ShoppingCartGoodsCheckedChangeDel(bool b);
        #endregion

        #region fields
        /// <summary>
        /// 购物车信息列表
        /// </summary>
        public List<ShoppingCartGoods> _goodsList = null;
        public bool _isSellByProject = false;
        /// <summary>
        /// Passed to every row as it is built; the combined bid-document-fee and service-fee header
        /// branch clears it.
        /// </summary>
        private bool _isCanOperating = true;
        /// <summary>
        /// Holds the first goods' GoodsType only in the by-project bid-document-fee branch;
        /// otherwise it stays empty.
        /// </summary>
        public string _PayType = "";
        /// <summary>
        /// Set once from the list count at construction; deletes do not update it.
        /// </summary>
        public int GoodItemsCount = 0;

        /// <summary>
        /// 删除的子项
        /// </summary>
        private CtrlShoppingCartGoodsItem _delSubItem = null;
        #endregion

        #region 构造方法
        private IContainer components = null;

        /// <summary>
        /// Keeps a reference to the caller's list, so removals made by a delete are visible to the
        /// caller.
        /// </summary>
        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList)
        {
            InitializeComponent();
            _goodsList = goodsList;
            InitializeUI(goodsList);
        }

        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList,bool isCanOperating)
        {
            InitializeComponent();
            _goodsList = goodsList;
            _isCanOperating = isCanOperating;
            InitializeUI(goodsList);
            // Runs after InitializeUI, so it overrides any visibility that InitializeUI gave these
            // two controls.
            if (!isCanOperating)
            {
                lblDel.Visible = false;
                cbProjectGroup.Visible = false;
             }
        }

        #endregion

        /// <summary>
        /// For a null or empty list, it returns right after setting checkbox visibility: no rows
        /// are built and the designer height and title text remain.
        /// </summary>
        private void InitializeUI(List<ShoppingCartGoods> goodsList)
        {
            if (Consts.Instance.SoldByStage())
            {
                cbProjectGroup.Visible = false;//如果项目是按照分段拆分,则不显示复选框
            }
            else
            {
                cbProjectGroup.Visible = true;
            }

            if (goodsList == null || goodsList.Count == 0)
                return;
            GoodItemsCount = goodsList.Count;

            // A group that mixes online and offline pay types keeps its group checkbox disabled;
            // SetCheckEnabled and CbGoodsItem_EnabledChanged honour the same rule.
            if (goodsList.Find(x => x.PayType == Consts.PayType_OnLine) != null
                && goodsList.Find(x => x.PayType == Consts.PayType_OffLine) != null)
            {
                cbProjectGroup.Enabled = false;
            }

            // Bid-document-fee goods sold by project get a title, an end time and a combined
            // price. All other groups get only a title.
            if (goodsList.Find(x => x.IsSellByProject == Consts.SellByProjectType && x.GoodsType == Consts.BidDocFeeType) != null)
            {
                //标书费 按项目出售
                _PayType = goodsList[0].GoodsType;

                //标题
                ShoppingCartGoods scg = goodsList.Find(x => !string.IsNullOrEmpty(x.sellEndTime) && !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                // Falls back to goods without an end time. At least one goods must have both
                // TenderName and TenderNo, because scg is dereferenced for the title.
                if (scg == null)
                {
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }

                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    lblTitle.Text = "[ " + scg.TenderNo + " ]" + scg.TenderName;

                    //判断开标时间
                    string sellendTitle = Comm.Library.DateTimeConvert.ToMinutes(scg.sellEndTime);
                    string s = sellendTitle + "截止";
                    lblEndTime.Text = s;
                    lblTitle.Visible = true;
                    lblEndTime.Visible = true;
                }));

                // Example: a document fee price of "200" and a service fee price of "50" give 200
                // + 50 = 250. That decimal sum is then followed by the unit string, because the
                // decimal addition is evaluated before the string concatenation.
                if (goodsList.Find(x => x.GoodsType == Consts.BidDocFeeType) != null && goodsList.Find(x => x.GoodsType == Consts.BidServiceFee) != null)
                {
                    //且存在服务费
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlGoodsType.Visible = false;
                        pnlEndTime.Visible = false;
                        pnlPrice.Visible = false;
                        // Rows built afterwards receive this cleared flag through the item
                        // constructor.
                        _isCanOperating = false;
                        ShoppingCartGoods scgs = goodsList.Find(x => x.GoodsType == Consts.BidServiceFee);
                        ShoppingCartGoods scgd = goodsList.Find(x => x.GoodsType == Consts.BidDocFeeType);
                        if (!string.IsNullOrEmpty(scgd.price) && !string.IsNullOrEmpty(scgs.price))
                        {
                            lblPrice.Text = Convert.ToDecimal(scgd.price) + Convert.ToDecimal(scgs.price) + Consts.BidPriceUnitStr(scgs.BidPriceUnit);
                        }
                    }));
                }
                else
                {
                    //只存在标书费
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlPrice.Visible = false;
                        pnlGoodsType.Visible = false;
                        pnlEndTime.Visible = false;
                        // The price comes from the goods chosen for the title, which need not be
                        // the document-fee item itself.
                        if (!string.IsNullOrEmpty(scg.price))
                        {
                            lblPrice.Text = Convert.ToDecimal(scg.price) + Consts.BidPriceUnitStr(scg.BidPriceUnit);
                        }
                        lblPrice.Visible = true;
                        lblDel.Visible = true;
                    }));
                }
            }
            else
            {
                ShoppingCartGoods scg;
                // For goods types "04" and "05", the title comes from the first goods with a
                // tender name and number, whether or not it has an end time.
                if (goodsList.Find(x => x.GoodsType == "04" || x.GoodsType == "05") != null)
                {
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                }
                else
                {
                    //标题
                    scg = goodsList.Find(x => !string.IsNullOrEmpty(x.sellEndTime) && !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                    if (scg == null)
                    {
                        scg = goodsList.Find(x => !string.IsNullOrEmpty(x.TenderName) && !string.IsNullOrEmpty(x.TenderNo));
                    }
                }
                // Unlike the bid-document-fee branch, this branch sets the title directly rather
                // than through ControlInvoke.
                lblTitle.Text = "[ " + scg.TenderNo + " ]" + scg.TenderName;
                pnlEndTime.Visible = false;
                pnlPrice.Visible = false;
            }
            // Example: three goods give 50 (checkbox height) + 1 (divider) + 3 × 50 = 201 pixels.
            // Each successful row delete later subtracts 50.
            this.Height = cbProjectGroup.Height + 1 + goodsList.Count * 50;
            List<CtrlShoppingCartGoodsItem> list = new List<CtrlShoppingCartGoodsItem>();

            CtrlShoppingCartGoodsItem ctrGoodsItem;
            foreach (ShoppingCartGoods t in goodsList)
            {
                // Tag holds the goods so that a delete can find the row again by its goods.
                ctrGoodsItem = new CtrlShoppingCartGoodsItem(t, t.IsEffectiveBoolen, _isCanOperating);
                ctrGoodsItem.cbGoodsItem.CheckedChanged += new EventHandler(cbGoodsItem_CheckedChanged);
                ctrGoodsItem.cbGoodsItem.EnabledChanged += new EventHandler(CbGoodsItem_EnabledChanged);
                ctrGoodsItem.Tag = t;
                ctrGoodsItem.Dock = DockStyle.Top;
                list.Add(ctrGoodsItem);
            }

            pnlMain.Controls.AddRange(list.ToArray());
        }

        /// <summary>
        /// Changes only unticked rows, so ticked rows always stay usable. Every child of pnlMain
        /// must be a CtrlShoppingCartGoodsItem, because the cast result is used without a check.
        /// </summary>
        public void ChangeItemCheckedStatus(bool b)
        {
            foreach (Control ctrl in pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem subCtrl = ctrl as CtrlShoppingCartGoodsItem;                
                if (!subCtrl.cbGoodsItem.Checked)
                {
                    subCtrl.Enabled = b;
                }
            }
        }

        /// <summary>
        /// Handles a single row's checkbox and keeps the group checkbox consistent with the rows.
        /// </summary>
        private void cbGoodsItem_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;

            if (!cb.Checked)
            {
                bool b = false;
                // NotHasChecked fires only when no row remains ticked after this untick.
                foreach (object ctrl in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem goodsItem = ctrl as CtrlShoppingCartGoodsItem;
                    if (goodsItem == null) continue;
                    if (goodsItem.GetCheckValue())
                    {
                        b = true;
                        break;
                    }
                }

                if (!b)
                {
                    NotHasChecked?.Invoke();
                }

                //如果此次点击为取消勾选，则将全选变为否
                cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                cbProjectGroup.Checked = false;
                cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
            }
            else
            {
                foreach (object ctrl in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem goodsItem = ctrl as CtrlShoppingCartGoodsItem;
                    if (goodsItem == null) continue;
                    // The row is found by comparing its checkbox with the sender, so HasChecked
                    // receives the exact row.
                    if (goodsItem.cbGoodsItem.Equals(cb))
                    {
                        HasChecked?.Invoke(this, goodsItem);
                        break;
                    }
                }
                //如果次次点击为勾选，检测如果所有项目被勾选，则将全选也勾选
                if (IsAllChecked())
                {
                    // Detached so that ticking the group does not push Checked onto all rows,
                    // including non-effective ones, or raise HasChecked with a null item.
                    cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                    cbProjectGroup.Checked = true;
                    cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                }
            }

            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                ShoppingCartGoodsCheckedChangeEvent(cb.Checked);
            }
        }

        /// <summary>
        /// Only reacts when a checkbox becomes disabled. Re-enabling a row does not re-enable the
        /// group checkbox here.
        /// </summary>
        private void CbGoodsItem_EnabledChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                CheckBox cb = sender as CheckBox;
                if (cb != null)
                {
                    if (!cb.Enabled)
                    {
                        bool b = false;
                        foreach (Control ctrl in pnlMain.Controls)
                        {
                            CtrlShoppingCartGoodsItem goodsItem = ctrl as CtrlShoppingCartGoodsItem;
                            if (goodsItem != null && goodsItem.cbGoodsItem.Enabled)
                            {
                                b = true;
                                break;
                            }
                        }

                        // If every row checkbox is disabled, the group checkbox is disabled too.
                        // Otherwise it is re-enabled, unless the group mixes pay types.
                        if (!b)
                        {
                            cbProjectGroup.Enabled = false;
                        }
                        else
                        {
                            if (_goodsList.Find(x => x.PayType == Consts.PayType_OnLine) != null
                            && _goodsList.Find(x => x.PayType == Consts.PayType_OffLine) != null)
                            {
                                return;
                            }
                            cbProjectGroup.Enabled = true;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Pushes the group state onto every row. Each row's CheckedChanged handler is detached
        /// while this happens, so cbGoodsItem_CheckedChanged does not run once per row and feed
        /// back into the group.
        /// </summary>
        private void cbProjectGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                foreach (Control ctrl in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem goodsItem = ctrl as CtrlShoppingCartGoodsItem;
                    goodsItem.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;

                    goodsItem.cbGoodsItem.Checked = cbProjectGroup.Checked;

                    goodsItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;

                    goodsItem.cbGoodsItem.EnabledChanged -= CbGoodsItem_EnabledChanged;
                    goodsItem.cbGoodsItem.EnabledChanged += CbGoodsItem_EnabledChanged;
                }
                // HasChecked carries a null item here to mean that the whole group was selected.
                CheckBox cb = sender as CheckBox;
                if (cb.Checked)
                {
                    HasChecked?.Invoke(this, null);
                }
                else
                {
                    NotHasChecked?.Invoke();
                }

            }
            // Raised even when sender is null, which the block above skips.
            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
            }
        }

        /// <summary>
        /// 判断所有项目是否已经被选中
        /// </summary>
        /// <returns></returns>
        private bool IsAllChecked()
        {
            foreach (Control ctrl in pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem item = ctrl as CtrlShoppingCartGoodsItem;
                // Rows whose goods are not effective are ignored, so they never block the group
                // tick. An empty panel counts as all checked.
                if (!item._goods.IsEffectiveBoolen) continue;
                if (!item.cbGoodsItem.Checked)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the group and every row silently: no handler in this control runs and none of its
        /// events are raised, unlike a click on the group checkbox.
        /// </summary>
        public void ChangeAllChecked(bool b)
        {
            cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
            cbProjectGroup.Checked = b;
            cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;

            foreach (Control ctrl in pnlMain.Controls)
            {
                CtrlShoppingCartGoodsItem goodsItem = ctrl as CtrlShoppingCartGoodsItem;

                goodsItem.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;

                goodsItem.cbGoodsItem.Checked = b;

                goodsItem.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;

                goodsItem.cbGoodsItem.EnabledChanged -= CbGoodsItem_EnabledChanged;
                goodsItem.cbGoodsItem.EnabledChanged += CbGoodsItem_EnabledChanged;
            }
        }

        public void DelGoods(ShoppingCartGoods goods, CtrlShoppingCartGoodsItem ctrl)
        {
            // Goods no longer in the list are ignored, so a delete for already-removed goods
            // starts no thread.
            if (_goodsList.Contains(goods))
            {
                // The row is found again by its goods when the delete completes; this is the
                // fallback when none is.
                _delSubItem = ctrl;
                System.Threading.Thread thread = new System.Threading.Thread(AsynDelGoods);
                thread.IsBackground = true;
                thread.Start(goods);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The synchronous Invoke shows the loading overlay before the
        /// service call blocks.
        /// </summary>
        private void AsynDelGoods(object obj)
        {
            MethodInvoker method = new MethodInvoker(() => { pnlLoading.Visible = true; });
            Invoke(method);
            ShoppingCartGoods goods = obj as ShoppingCartGoods;
            WELRITEC.CommonMessage.MessageInfo msg = new WELRITEC.CommonMessage.MessageInfo();
            // Deletes by GoodsId. On failure, msg supplies the text shown to the user.
            bool success = ShoppingCartController.GetMainController().DelGoodsFromShoppingCar(goods.GoodsId, ref msg);
            if (success)
            {
                RefData?.Invoke();

                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlLoading.Visible = false;
                    // The goods is removed before the count check, so deleting the last goods
                    // removes the whole group instead of a single row.
                    _goodsList.Remove(goods);
                    CtrlShoppingCartGoodsItem delItem = _delSubItem;
                    foreach (Control c in pnlMain.Controls)
                    {
                        if (goods.Equals(c.Tag))
                        {
                            delItem = c as CtrlShoppingCartGoodsItem;
                            break;
                        }
                    }
                    if (_goodsList.Count > 0)
                    {
                        this.pnlMain.Controls.Remove(delItem);
                        // Keeps the height consistent with the 50 pixels per row added in
                        // InitializeUI.
                        this.Height -= 50;
                        // If the removed row was unticked and every remaining effective row is
                        // ticked, the group checkbox is ticked silently. Removing a ticked row
                        // leaves the group state as it was.
                        if (!delItem.cbGoodsItem.Checked)
                        {
                            if (IsAllChecked())
                            {
                                //如果项目全部被选中，且将要删除的未被选中，删除成功，需要将全选钩选上
                                cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                                cbProjectGroup.Checked = true;
                                cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                            }
                        }
                    }
                    else
                    {
                        // Requires the control to still have a parent at this point.
                        this.Parent.Controls.Remove(this);
                    }

                    if (ShoppingCartGoodsCheckedChangeEvent != null)
                    {
                        ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
                    }
                }));
                Consts.IsOperated = true;
            }
            else
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlLoading.Visible = false;
                    // On failure, the list, the rows and the height are left unchanged.
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("删除失败！" + msg.MessageDesc);
                }));
            }
        }

        private void lblDel_Click(object sender, EventArgs e)
        {
            // Always deletes the first goods and passes no row, so the row is found through its
            // Tag.
            DelGoods(_goodsList[0], null);
        }

        public void SetCheckEnabled(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Applies the change only when the group does not mix online and offline pay
                // types, so a mixed group stays disabled.
                if (_goodsList.Find(x => x.PayType == Consts.PayType_OnLine) == null
                    || _goodsList.Find(x => x.PayType == Consts.PayType_OffLine) == null)
                {
                    cbProjectGroup.Enabled = b;
                }
            }));
        }
        /// <summary>
        /// Sets the group checkbox, then calls SetCheckEnabled on only the first row found, because
        /// the loop breaks after one row.
        /// </summary>
        public void SetItemEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                cbProjectGroup.Enabled = b;
                foreach (object ctrl in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem item = ctrl as CtrlShoppingCartGoodsItem;
                    if (item != null)
                    {
                        item.SetCheckEnabled(b);
                        break;
                    }
                }
            }));

        }
        /// <summary>
        /// Unlike SetCheckEnabled, this ignores the mixed pay type rule.
        /// </summary>
        public void SetGroupEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                cbProjectGroup.Enabled = b;
            }));
        }
        /// <summary>
        /// Changes every row and its checkbox but leaves the group checkbox as it is.
        /// </summary>
        public void SetItemOfGroupEnable(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                foreach (object ctrl in pnlMain.Controls)
                {
                    CtrlShoppingCartGoodsItem item = ctrl as CtrlShoppingCartGoodsItem;
                    if (item != null)
                    {
                        item.Enabled = b;
                        item.SetCheckEnabled(b);
                    }
                }
            }));
        }


        #region Windows code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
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
            this.lblDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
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
            this.lblGoodsType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblGoodsType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.lblGoodsType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblGoodsType.ForeColor = System.Drawing.Color.White;
            this.lblGoodsType.Location = new System.Drawing.Point(6, 17);
            this.lblGoodsType.Name = "lblGoodsType";
            this.lblGoodsType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.RoundAll;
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
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.RoundAll;
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "失效";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
        #endregion

        private System.Windows.Forms.Panel panel1;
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
        /// Public. Several methods here cast each child to CtrlShoppingCartGoodsItem and use it
        /// without a null check, so only item rows may be added.
        /// </summary>
        public Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.Panel pnlEndTime;
        public System.Windows.Forms.Label lblPrice;

        #endregion
    }
}
