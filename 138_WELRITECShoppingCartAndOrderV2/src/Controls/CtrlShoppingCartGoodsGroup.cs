/*
 * Shows one shopping-cart group: a header row (group checkbox, title, price, deadline, delete)
 * above item rows in pnlMain, all built from a list of ShoppingCartGoods whose first entry decides
 * the layout. The group checkbox and the item checkboxes are kept in step by handlers that are
 * briefly detached whenever the code sets a box itself, so one change does not bounce back through
 * the other handler. Check changes are reported through HasChecked, NotHasChecked and
 * ShoppingCartGoodsCheckedChangeEvent. A delete runs the service call on a background thread, then
 * returns to the UI thread to update rows and height before raising RefData and the static
 * RefData2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.ShoppingCartAndOrderService;
using Comm.Library;
using WELRITEC.ShoppingCartAndOrderV2.Properties;

namespace WELRITEC.ShoppingCartAndOrderV2.Controls
{
    public partial class CtrlShoppingCartGoodsGroup : UserControl
    {

        public event HasCheckedHandler HasChecked;   //当前选中商品（或项目）时调用，标书支付界面收到此事件，“创建订单”按钮可用
        public event NotCheckedHandler NotHasChecked;   //没有商品被选中时也调用，标书支付界面收到此事件，“创建订单”按钮禁用

        /// <summary>
        /// Shared with the worker thread: DelGoods only accepts goods found here, and a successful
        /// delete removes the entry; once it is empty the whole group leaves its parent.
        /// </summary>
        public List<ShoppingCartGoods> _goodsList = null;

        /// <summary>
        /// Passed to every item row in package mode; the first constructor leaves it true.
        /// </summary>
        private bool _isCanOperating = true;  //是否可操作，删除：是否显示checkbox;

        /// <summary>
        /// Holds the row control of the most recent delete request.
        /// </summary>
        private CtrlShoppingCartGoodsItem _delSubItem = null;

        /// <summary>
        /// Set by InitializeUI; cbProjectGroup_CheckedChanged reads it to decide whether item
        /// handlers are reattached.
        /// </summary>
        public bool _isSellByProject;
        /// <summary>
        /// Raised after a successful delete, on the worker thread, with an empty string as sender.
        /// </summary>
        public EventHandler RefData;
        /// <summary>
        /// Static, so it is shared by every group instance; it is raised after each delete attempt,
        /// whether it succeeded or failed.
        /// </summary>
        public static EventHandler RefData2;

        /// <summary>
        /// Tag is set only for a non-empty list, but InitializeUI reads goodsList[0] regardless, so
        /// an empty list throws there.
        /// </summary>
        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList)
        {
            InitializeComponent();
            if (goodsList != null && goodsList.Count > 0)
            {
                this.Tag = goodsList[0];
            }
            _goodsList = goodsList;
            InitializeUI(goodsList);
        }
        /// <summary>
        /// Tag is not set here; lblDel and cbProjectGroup are hidden after InitializeUI because
        /// project mode makes lblDel visible.
        /// </summary>
        public CtrlShoppingCartGoodsGroup(List<ShoppingCartGoods> goodsList, bool isCanOperating)
        {
            InitializeComponent();
            _goodsList = goodsList;
            _isCanOperating = isCanOperating;
            InitializeUI(goodsList);
            if (!isCanOperating)
            {
                lblDel.Visible = false;
                cbProjectGroup.Visible = false;
            }
        }

        //购物车商品视图
        private void InitializeUI(List<ShoppingCartGoods> goodsList)
        {
            //“项目打包”或"项目中商品按商品形式显示购买"
            if (goodsList[0].IsSellByProject == Consts.SellByProjectType )  
            {
                // Project mode: every header value comes from the first goods entry.
                lblEndTime.Visible = true;
                lblPrice.Visible = true;
                lblDel.Visible = true;
                _isSellByProject = true;
                lblTitle.Text = "[ " + goodsList[0].TenderNo + " ]" + goodsList[0].TenderName;

                lblPrice.Text = "￥" + goodsList[0].price + "元";
                var endTime = DateTimeConvert.ToMinutes(goodsList[0].sellEndTime) + "截止";
                lblEndTime.Text = endTime;

                //项目中商品按商品形式显示购买
                if (goodsList[0].PackInfoList != null && goodsList[0].PackInfoList.Count > 0)
                {
                    // The 50 px header, a 1 px divider and 50 px per pack row; three packs give 50
                    // + 1 + 150 = 201.
                    Height = cbProjectGroup.Height + 1 + goodsList[0].PackInfoList.Count * 50;
                    var controlList = new List<CtrlShoppingCartGoodsItem>();
                    foreach (var item in goodsList[0].PackInfoList)
                    {
                        // These rows take type and validity from the group, and their
                        // CheckedChanged is not hooked, so ticking one raises nothing from this
                        // control.
                        var ctrl = new CtrlShoppingCartGoodsItem( item, goodsList[0].GoodsType,goodsList[0].IsEffectiveBoolen);
                        ctrl.Tag = item;
                        ctrl.Dock = DockStyle.Top;
                        controlList.Add(ctrl);
                    }
                    pnlMain.Controls.AddRange(controlList.ToArray());
                }
                else //项目打包
                {
                    Height = 50;  //CtrlShoppingCartGoodsGroup 排序订单时用到此控件
                    if (goodsList[0].GoodsType == Consts.BidDocFeeType)   //招标文件
                    {
                        lblGoodsType.Text = "招标文件";
                        pnlGoodsType.Visible = true;  //有效性lable右侧
                    }
                    else   //无图纸
                    {
                        pnlGoodsType.Visible = false;
                    }
                }

                // An expired group shows the pnlSX badge, drops its group checkbox and greys its
                // labels and type badge.
                if (!goodsList[0].IsEffectiveBoolen)
                {
                    pnlSX.Visible = true;
                    cbProjectGroup.Visible = false;
                    lblTitle.ForeColor = Color.Gray;
                    lblPrice.ForeColor = Color.Gray;
                    lblEndTime.ForeColor = Color.Gray;
                    lblGoodsType.BackColor = Color.FromArgb(224, 224, 224);
                    lblGoodsType.BorderColor = Color.FromArgb(224, 224, 224);
                    lblGoodsType.ForeColor = Color.Gray;
                }
            }
            else  // 标段打包 （  goodsList[0].IsSellByProject == Consts.SellByPackageType）
            {
                // Package mode: the header carries only the title; each goods entry gets its own
                // row with its own checkbox.
                lblEndTime.Visible = false;
                lblPrice.Visible = false;
                _isSellByProject = false;
                lblDel.Visible = false;

                lblTitle.Text = "[ " + goodsList[0].TenderNo + " ]" + goodsList[0].TenderName;
                // Four goods give 50 + 1 + 4 * 50 = 251.
                Height = cbProjectGroup.Height + 1 + goodsList.Count * 50;


                // Becomes true as soon as any goods entry is still effective.
                var isYX = false;

                var controlList = new List<CtrlShoppingCartGoodsItem>();
                foreach (var item in goodsList)
                {
                    var ctrl = new CtrlShoppingCartGoodsItem(item,_isCanOperating);
                    // Lets a row click update the header checkbox and raise this control's events.
                    ctrl.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
                    ctrl.Dock = DockStyle.Top;
                    controlList.Add(ctrl);
                    if (item.IsEffectiveBoolen)
                    {
                        isYX = true;
                    }                   

                }
                pnlMain.Controls.AddRange(controlList.ToArray());

                if (!isYX)  //全部失效不显示，整体选择按键
                {
                    cbProjectGroup.Visible = false;
                }
            }
        }
        /// <summary>
        /// Carries the new checked state after an item toggle, a group toggle and a successful
        /// delete.
        /// </summary>
        public event ShoppingCartGoodsCheckedChangeDel ShoppingCartGoodsCheckedChangeEvent;

        private void cbGoodsItem_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking scans every row and raises NotHasChecked only when none is left checked;
            // checking always raises HasChecked.
            var item = sender as CheckBox;
            if (!item.Checked)
            {
                var hasChecked = false;
                foreach (var ctrl in pnlMain.Controls)  
                {
                    if (ctrl.GetType().Equals(typeof(CtrlShoppingCartGoodsItem)))
                    {
                        var g = ctrl as CtrlShoppingCartGoodsItem;
                        if (g.GetCheckValue())
                        {
                            hasChecked = true;
                        }
                    }
                }
                if (!hasChecked)
                {
                    if (NotHasChecked != null)
                    {
                        NotHasChecked();
                    }
                }

                // Detached so clearing the header does not run cbProjectGroup_CheckedChanged and
                // uncheck every row.
                cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                cbProjectGroup.Checked = false;
                cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
            }
            else
            {
                if (HasChecked != null)
                {
                    HasChecked.Invoke(this);
                }

                // IsAllChecked skips expired rows, so the header ticks once every effective row is
                // checked.
                if (IsAllChecked())
                {

                    cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                    cbProjectGroup.Checked = true;
                    cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                }

            }

            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                ShoppingCartGoodsCheckedChangeEvent(item.Checked);
            }
        }

        private void flowLayoutPanelGoods_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When sender is null, HasChecked and NotHasChecked are skipped and the state is only
        /// pushed to the rows.
        /// </summary>
        private void cbProjectGroup_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                var item = sender as CheckBox;
                if (item.Checked)
                {
                    if (HasChecked != null)
                    {
                        HasChecked.Invoke(this);
                    }
                }
                else
                {
                    if (NotHasChecked != null)
                    {
                        NotHasChecked();
                    }
                }
            }
            // Every row, expired ones included, takes the header state; its handler is detached so
            // the row does not call back into cbGoodsItem_CheckedChanged.
            foreach (var ctrl in pnlMain.Controls)
            {
                var g = ctrl as CtrlShoppingCartGoodsItem;
                g.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;
                g.cbGoodsItem.Checked = cbProjectGroup.Checked;
                // Only package-mode rows had a handler to begin with, so project-mode rows stay
                // unhooked.
                if (!_isSellByProject)
                    g.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
            }

            if (ShoppingCartGoodsCheckedChangeEvent != null)
            {
                ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
            }
        }

        //标段中所有商品是否Check
        private bool IsAllChecked()
        {
            // Expired rows are ignored; with no rows at all the result is true.
            foreach (var ctrl in pnlMain.Controls)
            {
                var g = ctrl as CtrlShoppingCartGoodsItem;
                if (!g._goods.IsEffectiveBoolen)
                {
                    continue;
                }
                if (!g.cbGoodsItem.Checked)
                    return false;
            }
            return true;
        }

        //改变checkbox状态，点击全选。
        public void ChangeAllChecked(bool b)
        {
            // Sets the header and every row without raising any of this control's events, leaving
            // event raising to the caller.
            cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
            cbProjectGroup.Checked = b;
            cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
            foreach (var ctrl in pnlMain.Controls)
            {
                var g = ctrl as CtrlShoppingCartGoodsItem;
                g.cbGoodsItem.CheckedChanged -= cbGoodsItem_CheckedChanged;
                g.cbGoodsItem.Checked = b;
                g.cbGoodsItem.CheckedChanged += cbGoodsItem_CheckedChanged;
            }
        }

        //从购物车中删除一组
        public void DelGoods(ShoppingCartGoods goods, CtrlShoppingCartGoodsItem ctrl)
        {
            // Goods not in this group are ignored. Each request hands its own control to the
            // worker.
            if (_goodsList.Contains(goods))
            {
                // The service call runs off the UI thread so the form stays responsive while the
                // loading panel shows.
                _delSubItem = ctrl;
                var t = new Thread(AsynDelGoods);
                t.IsBackground = true;
                // The goods and its row travel together in the tuple.
                t.Start(Tuple.Create(goods, ctrl));
            }
        }

        //异步删除
        private void AsynDelGoods(object obj)
        {
            MethodInvoker action = () =>
                {
                    pnlLoading.Visible = true;
                };

            // Invoke blocks until the loading panel is visible, before the service call starts.
            this.Invoke(action);



            var args = obj as Tuple<ShoppingCartGoods, CtrlShoppingCartGoodsItem>;
            var goods = args.Item1;
            var delSubItem = args.Item2;
            var msg = new MessageInfo();
            // On failure msg is filled through ref and its MessageDesc is shown to the user.
            var result = ShoppingCartController.GetMainController().DelGoodsFromShoppingCar(goods.GoodsId, ref msg);

            if (result)
            {
                // List and control changes are marshalled back to the UI thread through
                // FormController.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                  {
                      pnlLoading.Visible = false;
                      _goodsList.Remove(goods);
                      if (_goodsList.Count > 0)
                      {
                          // When entries remain, only the deleted row goes and the group shrinks
                          // by one 50 px row.
                          pnlMain.Controls.Remove(delSubItem);
                          Height -= 50;
                          // Removing an unchecked row can leave only checked ones; with three rows
                          // of which two are checked, deleting the third ticks the header.
                          if (delSubItem == null || !delSubItem.cbGoodsItem.Checked)
                          {
                              if (IsAllChecked())
                              {
                                  cbProjectGroup.CheckedChanged -= cbProjectGroup_CheckedChanged;
                                  cbProjectGroup.Checked = true;
                                  cbProjectGroup.CheckedChanged += cbProjectGroup_CheckedChanged;
                              }
                          }

                      }
                      else //若整组都删除，则去掉该组布局
                      {
                          // When a delete empties the list, the group removes itself from its
                          // parent.
                          Parent.Controls.Remove(this);
                      }

                      if (ShoppingCartGoodsCheckedChangeEvent != null)
                      {
                          ShoppingCartGoodsCheckedChangeEvent(cbProjectGroup.Checked);
                      }
                  }));

                // Raised on the worker thread, so handlers that touch controls must marshal
                // themselves.
                if (RefData != null)
                {
                    RefData("", new EventArgs());
                }
            }
            else
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                  {
                      pnlLoading.Visible = false;
                      WELRITEC.FrmMessageBox.FrmMessage.ShowModal("删除失败！" + msg.MessageDesc);
                  }));
            }
            //通知http上的用户账号购物车中的商品数量	
            if (RefData2 != null)
            {
                // Raised on the worker thread after both success and failure.
                RefData2("", new EventArgs());
            }
        }

        private void lblDel_Click(object sender, EventArgs e)
        {
            // Deletes the group's first goods with no row control; lblDel is shown only in project
            // mode.
            DelGoods(_goodsList[0], null);
        }

        public delegate void HasCheckedHandler(CtrlShoppingCartGoodsGroup ctrlShoppingCartGoodsGroup);

        public delegate void NotCheckedHandler();


        /// <summary>
        /// Reports only the header checkbox, not individual rows.
        /// </summary>
        public bool GetCheckValue()
        {
            return cbProjectGroup.Checked;
        }

        /// <summary>
        /// Marshalled through ControlInvoke so it can be called from any thread; it switches the
        /// header and each item row's checkbox.
        /// </summary>
        public void SetCheckEnabled(bool b)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    cbProjectGroup.Enabled = b;
                    foreach (var ctrl in pnlMain.Controls)
                    {
                        if (ctrl.GetType().Equals(typeof(CtrlShoppingCartGoodsItem)))
                        {
                            var g = ctrl as CtrlShoppingCartGoodsItem;
                            g.SetCheckEnabled(b);
                        }

                    }
                }));

        }
    }
}
