/*
 * Lets the user pick packs from a bidding document and either add them to the shopping cart or pay
 * for them at once. Init splits the document's packs into groups of ten and gives each group a
 * title control. It arranges the titles into pages of four, maps each group name to its packs in
 * dcPackList, and lists every group in cmsMorePack so titles on hidden pages can still be reached.
 * Choosing a group, by title or by menu, ends in SelectPageNo, which rebuilds the item controls in
 * flpMain. Each item's check change calls CheckedChanged, which resyncs the select-all box and the
 * action button. addOrBuy must be set before Init, because Init reads it and passes it to every
 * item; results leave through instance events and through static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Library.Log;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectService.Model;
using Newtonsoft.Json;
using WELRITEC.BiddingDocumentsService.Model;

namespace WELRITEC.ShoppingCartAndOrderV2.Views
{
    /// <summary>
    /// 选包界面
    /// </summary>
    public partial class CtrlPackBackground : UserControl
    {
        /// <summary>
        /// Exactly "Add" selects add-to-cart mode; any other value, including the empty default,
        /// selects direct payment.
        /// </summary>
        public string addOrBuy = "";//Add/Buy
        //集合
        List<List<CtrlPackGroupTitle>> _obList;
        //包集合
        List<PackInfo> packInfoList = null;
        //招标文件信息
        BiddingDocument _biddingDocument = null;
        //包的分组
        Dictionary<string, List<PackInfo>> dcPackList = new Dictionary<string, List<PackInfo>>();
         /// <summary>
        /// 检测至少一个被选中
        /// </summary>
        public static bool checkEn = false;
        //加入购物车成功的包组
        public static List<PackInfo> AddCartPacks = null;
        //购买包
        public static List<PackInfo> BuyPacks = null;

        /// <summary>
        /// AddCartOver 加入购物车成功
        /// </summary>
        public EventHandler AddCartOver;
        /// <summary>
        /// Raised with the pay form's sender when that form reports that payment finished, through
        /// BuyOverClick.
        /// </summary>
        public EventHandler BuyOver;
        //数据刷新事件
        public static EventHandler RefData;
        public EventHandler ReceviceMessage;
        /// <summary>
        /// Raised through PicCloseClick with an empty-string sender when the pay form's close
        /// picture is clicked.
        /// </summary>
        public EventHandler PicClose;


        string pType = "";//标段类型
        /// <summary>
        /// Index into _obList of the title page last shown from the dropdown menu; it is set only
        /// in cmsMorePack_ItemClicked.
        /// </summary>
        int moreNo = 0; //已切换到的次数

        public CtrlPackBackground()
        {
            // The buy path subscribes this instance to the controller's cart-changed event, so
            // disposal must unsubscribe it or the controller would keep calling into a disposed
            // control.
            this.Disposed += (s, ev) => ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChangedEvent;
            InitializeComponent();           
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        public void Init(BiddingDocument biddingDocument) 
        {
            // Any exception is logged and swallowed, so a failed Init leaves whatever groups and
            // menu items were already built. Because dcPackList.Add is used, a second Init on the
            // same instance throws on the repeated group keys and lands in this catch.
            try
            {
                //初始化按钮
                if (addOrBuy == "Add")
                {
                    lblAddOrBuy.Text = "加入购物车";
                }
                else {
                    lblAddOrBuy.Text = "去支付";
                }
            
                //招标文件信息
                _biddingDocument = biddingDocument;
                //包信息集合
                packInfoList = biddingDocument.PackList;
                //每组包的数量（一组10个包）
                int pnc = packInfoList.Count / 10;
                // pnc is the group count rounded up and pnct is the size of the last, partial
                // group. Example: 57 packs give 57/10 = 5 and 57%10 = 7, so pnc becomes 6 and the
                // last group holds 7 packs.
                int pnct = packInfoList.Count % 10;
                if (pnct > 0)
                {
                    pnc++;
                }

                // ncon is the number of title pages of four groups, rounded up the same way. With
                // pnc = 6: 6/4 = 1 remainder 2, so ncon = 2.
                int ncon = pnc/ 4;//每行的组数
                int yy = pnc % 4;//余数
                if (yy > 0)
                {
                    ncon++;
                }
                // The "..." menu button is shown only when there is more than one page of titles.
                if (ncon > 1)
                {
                    pnlMore.Visible = true;
                }

                int start = 0;//开始
                _obList = new List<List<CtrlPackGroupTitle>>();
                for (int nH = 0; nH < ncon; nH++)
                {
                    List<CtrlPackGroupTitle> ob = new List<CtrlPackGroupTitle>();
                    // Each pass of the outer loop resumes at start, the first group of its page,
                    // and the break below ends the page.
                    for (int n = start; n < pnc; n++) {
                        CtrlPackGroupTitle _ctrlPackGroupTitle = new CtrlPackGroupTitle();
                        // The group index as a string is the shared key: dcPackList, the menu item
                        // Tag and Controls.Find all look groups up by this name.
                        _ctrlPackGroupTitle.Name = n.ToString();
                        //判断是否为最后一组包，且为剩余数
                        if (packInfoList.Count == 1)
                        {
                            // A document with a single pack gets a one-pack title and skips the
                            // group-range logic.
                            _ctrlPackGroupTitle.InitOne();
                        }
                        else
                        {
                            // Only the last group can be partial. When pnct is 0 the packs divide
                            // evenly, so the last group is a full ten.
                            if (n + 1 == pnc)
                            {
                                if (pnct == 0)
                                {
                                    _ctrlPackGroupTitle.InitLast(n, 10);
                                }
                                else
                                {
                                    _ctrlPackGroupTitle.InitLast(n, pnct);
                                }
                            }
                            else
                            {
                                _ctrlPackGroupTitle.Init(n);
                            }

                        }
                        // Removing before adding keeps the handler from being attached twice to
                        // the same title.
                        _ctrlPackGroupTitle.SelectPacksPage -= SelectPageNo;
                        _ctrlPackGroupTitle.SelectPacksPage += SelectPageNo;
                        ob.Add(_ctrlPackGroupTitle);

                        ToolStripMenuItem ts = new ToolStripMenuItem();
                        ts.Text = _ctrlPackGroupTitle.Title;
                        ts.Tag = _ctrlPackGroupTitle.Name;
                        cmsMorePack.Items.Add(ts);

                        //添加数据
                        if (pnc > 0)
                        {
                            if (n + 1 == pnc)
                            {
                                if (pnct == 0)
                                {
                                    // Ranges start at n*10. With 57 packs, group 5 gets
                                    // GetRange(50, 7) and every earlier group gets ten packs.
                                    dcPackList.Add(n.ToString(), packInfoList.GetRange(n * 10, 10));
                                }
                                else
                                {
                                    dcPackList.Add(n.ToString(), packInfoList.GetRange(n * 10, pnct));

                                }
                            }
                            else
                            {
                                dcPackList.Add(n.ToString(), packInfoList.GetRange(n * 10, 10));
                            }
                        }

                        // A page closes after its fourth group or after the final group. With pnc
                        // = 6, page 0 closes at n = 3 with start = 4, and page 1 closes at n = 5.
                        if ((nH + 1) * 4 == n + 1 || n + 1 == pnc)
                        {
                            if (ncon > 1)
                            {
                                start = nH * 4 + 4;
                                _obList.Add(ob);
                                break;
                            }
                        }
                        if (ncon == 1)
                        {
                            _obList.Add(ob);
                        }
                    }
                }

                if (_obList.Count > 0)
                {
                    // Only the first page of titles is placed in the header; other pages are
                    // swapped in from the menu.
                    flpPackTitle.Controls.AddRange(_obList[0].ToArray());
                }

                // An empty pack list gives pnc = 0 and ncon = 0, so no titles exist and the
                // failure message is shown.
                if (_obList != null && _obList.Count > 0)
                {
                    //显示第一页
                    ShowFirstPage(_obList[0][0].Name);
                    // Syncs the select-all box and the action button with the first group's items.
                    CheckedChanged(this, new EventArgs());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, "初始化标段失败！", "消息");
                    return;
                }

            }
            catch (Exception ex)
            {
                // The exception message and the exception are both written to the log, and nothing
                // is shown to the user.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 包组分页切换
        /// </summary>
        private void SelectPageNo(string selectNo)
        {
            //所有包组显示未切换状态
            foreach (Control c in flpPackTitle.Controls)
            {
                // The exact type is compared, so only CtrlPackGroupTitle controls, not subclasses,
                // get their style changed.
                if (c.GetType() == typeof(CtrlPackGroupTitle))
                {
                    CtrlPackGroupTitle ctPackGroupTitle = c as CtrlPackGroupTitle;
                    if (c.Name == selectNo)
                    {
                        ctPackGroupTitle.SetStyle(true);
                    }
                    else
                    {
                        ctPackGroupTitle.SetStyle(false);
                    }
                }
            }

            //切换选择页
            foreach (Control old in flpMain.Controls.Cast<Control>().ToList()) old.Dispose();
            // Disposing runs over a copied list, because disposing a child removes it from the
            // live collection being iterated.
            flpMain.Controls.Clear();
            List<PackInfo> packList = null;
            // selectNo must be a group key created by Init. If it is missing, packList stays null
            // and the loop below throws.
            dcPackList.TryGetValue(selectNo, out packList);
            List<CtrlPackItem> packItemList = new List<CtrlPackItem>();
            bool packChecked1 = false;
            foreach (PackInfo p in packList)
            {
                CtrlPackItem _ctrlPackItem = new CtrlPackItem();
                _ctrlPackItem.checkedChanged -= CheckedChanged;
                _ctrlPackItem.checkedChanged += CheckedChanged;
                _ctrlPackItem.Init(p, addOrBuy);
                packItemList.Add(_ctrlPackItem);
                //包含可选择的项目返回True
                if (_ctrlPackItem.CheckdState() && _ctrlPackItem.CheckdEnabled() && _ctrlPackItem.CheckdVisible())
                {
                    packChecked1 = true;
                }
                
            }

            flpMain.Controls.AddRange(packItemList.ToArray());
            // Setting the vertical maximum to 0 scrolls the new page back to its top.
            flpMain.VerticalScroll.Maximum = 0;
            flpMain.AutoScrollPosition = new Point(flpMain.HorizontalScroll.Maximum, flpMain.VerticalScroll.Maximum);
            if (packChecked1)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = Color.FromArgb(255, 102, 0);
            }
            else
            {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = Color.FromArgb(237, 242, 246);
            }
        }

        /// <summary>
        /// 包选中状态改变
        /// </summary>
        private void CheckedChanged(object sender ,EventArgs e)
        {
            bool packChecked = false;
            bool packChecked1 = false;
            // The loop casts every child to CtrlPackItem, which holds because SelectPageNo adds
            // only items to flpMain.
            foreach (CtrlPackItem c in flpMain.Controls)
            {
                if (!c.CheckdState())//每个项目中存在未被选中的，将标准文件全选取消
                {
                    packChecked = true;//至少一个未被选中
                }
                if (c.CheckdState() && c.CheckdEnabled())
                {
                    packChecked1 = true;//至少选中一个的包，且可选中
                }
            }
            // The select-all box ends up checked only when every item on the page is checked; an
            // empty page also leaves it checked. Setting Checked in code does not raise Click, so
            // cbCheckAll_Click is not re-entered.
            if (packChecked)
            {
                cbCheckAll.Checked = false;
            }
            else
            {
                cbCheckAll.Checked = true;
            }

            // Unlike SelectPageNo, this test ignores item visibility, so both methods can disagree
            // about the button for hidden checked items.
            if (packChecked1)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = Color.FromArgb(255, 102, 0);
            }
            else
            {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = Color.FromArgb(237, 242, 246);
            }
        }

        /// <summary>
        /// 切换到第一页
        /// </summary>
        /// <param name="name"></param>
        private void ShowFirstPage(string name)
        {
            try
            {
                // Every title is restyled, and only the one whose name matches also loads its
                // items. Exceptions are logged instead of thrown, so a bad name leaves the page
                // unchanged.
                foreach (Control c in flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle ctPackGroupTitle = c as CtrlPackGroupTitle;
                    if (ctPackGroupTitle != null)
                    {
                        if (ctPackGroupTitle.Name == name)
                        {
                            ctPackGroupTitle.SetStyle(true);
                            SelectPageNo(ctPackGroupTitle.Name);
                        }
                        else
                        {
                            ctPackGroupTitle.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换失败", ex);
            }
        }

        /// <summary>
        /// 点击加入购物车/去购买
        /// </summary>
        private void lblAddOrBuy_Click(object sender, EventArgs e)
        {
            List<PackInfo> _list = new List<PackInfo>();
            List<CtrlPackItem> items = new List<CtrlPackItem>(); 
            //加入购物车
            if (addOrBuy == "Add")
            {
                foreach (CtrlPackItem c in flpMain.Controls)
                {
                    // The pack is read from the item's Tag, so an item without a Tag is skipped
                    // even when it is checked.
                    if (c.CheckdState() && c.CheckdEnabled() && c.cbSelect.Visible && c._packInfo.PayStatus == "00")//标段选择，且此标段状态是未支付的，才可以加入购物车
                    {
                        if (c.Tag != null)
                        {
                            PackInfo pack = (PackInfo)c.Tag;
                            _list.Add(pack);
                            items.Add(c);
                        }
                    }
                }

                string packChecked = "";
                bool isAdd = true;
                if (_list.Count > 0)
                {
                    // Builds a JSON array of objects holding stageId and packId, one per chosen
                    // pack, as the cart request payload.
                    List<Dictionary<string, string>> ls = new List<Dictionary<string, string>>();
                    foreach (PackInfo s in _list)
                    {
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("stageId", s.StageId);
                        dic.Add("packId", s.PackId);
                        ls.Add(dic);
                    }
                    packChecked = JsonConvert.SerializeObject(ls);

                    //加入购物车
                    MessageInfo msg = new MessageInfo();
                    // The call returns success and fills msg by reference with the failure
                    // details.
                    isAdd = ShoppingCartController.GetMainController().AddShoppingCar(_biddingDocument.TenderNoNumber, packChecked, "", ref msg);
                    if (isAdd)
                    {
                        //操作UI
                        foreach (CtrlPackItem c in items)
                        {
                            c.InitEnabledStateAdd();
                        }
                        // Static, so the last successful add from any instance replaces this list,
                        // and PacksAddCart returns it.
                        AddCartPacks = _list;
                        
                        string errorMsg = "加入购物车成功！";
                        MessageBox.Show(errorMsg);
                        //判断最后是否还存在包不可选
                        checkEn = false;
                        // checkEn becomes true when any item on the current page can still be
                        // selected after the add.
                        foreach (CtrlPackItem c1 in flpMain.Controls)
                        {
                            if (c1.CheckdEnabled())
                            {
                                checkEn = true;//能够选择
                            }
                        }
                        
                        if (AddCartOver != null)//执行回调函数返回给上层
                        {
                            AddCartOver(this, new EventArgs());
                        }
                    }
                    else
                    {
                        string errorMsg = "加入购物车失败，请稍候再试！";
                        // A message the controller marked as Error keeps its own text; any other
                        // failure shows the generic retry text.
                        if (msg.MessageCode != MessageCodeStatus.Error)
                        {
                            msg.MessageDesc = errorMsg;
                        }
                        CtrlNetWarn netCtrl = CtrlNetWarn.NewInstance(this, msg, false);
                    }
                }

            //直接去购买
            }
            else {
                // The picker hides before the payment window opens and stays hidden afterwards.
                this.Visible = false;
                StringBuilder packChecked = new StringBuilder("");
                foreach (CtrlPackItem c in flpMain.Controls)
                {
                    // The buy path checks only the checkbox's checked and enabled state, not its
                    // visibility or the pay status.
                    if (c.cbSelect.Checked && c.cbSelect.Enabled)
                    {
                        if (c.Tag != null)
                        {
                            PackInfo pack = (PackInfo)c.Tag;
                            packChecked.Append(pack.StageId);
                            packChecked.Append(",");
                        }
                    }
                }
                if (packChecked.ToString() != "")
                {

                    // Removes only the final comma, because the replacement is limited to the last
                    // character. Example: "s1,s2," becomes "s1,s2".
                    packChecked = packChecked.Replace(",", "", packChecked.Length - 1, 1);


                    FrmPayInfo frmPayInfo = new FrmPayInfo("", packChecked.ToString(), Consts.BidDocFeeType, true);
                    frmPayInfo.BuyOver += BuyOverClick;
                    frmPayInfo.SetVisible(false);
                    frmPayInfo.PicClose += PicCloseClick;

                    FrmMain _frmShoppingCartAndOrder = new FrmMain(Consts.MeberShip.MembershipAccountInfo);

                    //加载数据--仅加载当前世
                    _frmShoppingCartAndOrder.Init(_biddingDocument.TenderNoNumber);
                    _frmShoppingCartAndOrder.FormBorderStyle = FormBorderStyle.None;
                    _frmShoppingCartAndOrder.TopLevel = true;

                    //重新加载当前页的购物车明细
                    _frmShoppingCartAndOrder.LoadShoppingCarData();
                    // Attaching the pay form inside the cart window goes through ControlInvoke on
                    // this control.
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        _frmShoppingCartAndOrder.LoadPayInfo(frmPayInfo);
                    }));

                    // ShowDialog blocks until the window closes, and only then are both forms
                    // disposed.
                    _frmShoppingCartAndOrder.ShowDialog();
                    this.Visible = false;
                    _frmShoppingCartAndOrder.Dispose();
                    frmPayInfo.Dispose();

                    // Removing before adding keeps one subscription per instance however often the
                    // user pays; the constructor's Disposed handler removes it.
                    ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChangedEvent;
                    ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += FrmMain_ShoppingCarGoodsChangedEvent;
                }

            }
            
            // Both branches end by resyncing the select-all box and the button with the items' new
            // states.
            CheckedChanged(this,new EventArgs());

            // RefData is static, so every subscriber hears a refresh from whichever instance
            // raised it.
            if (RefData != null)
            {
                RefData("", new EventArgs());
            }
        }

        /// <summary>
        /// 购物车的支付完成，返回信息给上层页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BuyOverClick(object sender,EventArgs e)
        {
            if (BuyOver != null)//执行回调函数返回给上层
            {
                BuyOver(sender, new EventArgs());
            }
        }

        /// <summary>
        /// 购物车变化
        /// </summary>
        /// <param name="count"></param>
        void FrmMain_ShoppingCarGoodsChangedEvent(int count)
        {
            // The cart event can arrive off the UI thread, so the flag is set through
            // ControlInvoke; the count argument is ignored.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                //更新标志位
                ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = true;
            }));
        }

        public void PicCloseClick(object sender, EventArgs e)
        {
            if (PicClose != null)//执行回调函数返回给上层
            {
                PicClose("", e);
            }
        }


        /// <summary>
        /// 返回添加到购物车的组
        /// </summary>
        public List<PackInfo> PacksAddCart()
        {
            // Returns the shared static list from the most recent successful add by any instance,
            // or null before any add.
            return AddCartPacks;
        }

        /// <summary>
        /// 集成页面修改
        /// </summary>
        /// <param name="pnlHeight"></param>
        public void HeightChange(int pnlHeight)
        {
            // chg is the old height minus the new height, and the footer controls move up by the
            // same amount.
            int chg = pnlBackGround.Size.Height - pnlHeight;
            pnlBackGround.Size = new Size(pnlBackGround.Size.Width, pnlHeight);
            cbCheckAll.Location = new Point(cbCheckAll.Location.X, cbCheckAll.Location.Y - chg);
            lblCheckAll.Location = new Point(lblCheckAll.Location.X, lblCheckAll.Location.Y - chg);
            lblCancel.Location = new Point(lblCancel.Location.X, lblCancel.Location.Y - chg);
            lblAddOrBuy.Location = new Point(lblAddOrBuy.Location.X, lblAddOrBuy.Location.Y - chg);
            // The list area gets the new height less 90 pixels for the header and footer. Example:
            // 400 gives a list 310 high.
            pnlMain.Size = new Size(pnlMain.Size.Width, pnlHeight - 90);
            flpMain.WrapContents = false;
            flpMain.Padding = new Padding(0, 0, 0, 0);
            flpMain.HorizontalScroll.Maximum = 0;
            flpMain.AutoScroll = true;
        }

        /// <summary>
        /// Hides the control without disposing it.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            // Cancel behaves like close and only hides the control.
            this.Visible = false;
        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 标准文件全选/全不选
        /// </summary>
        private void cbCheckAll_Click(object sender, EventArgs e)
        {

            // Disabled items keep their state. The label shares this handler and toggles the box.
            if (sender == lblCheckAll) cbCheckAll.Checked = !cbCheckAll.Checked;
            // Only enabled items follow the box; disabled items keep their current state. With
            // AutoCheck the box has already toggled itself before Click, so its Checked value is
            // the new state.
            if (flpMain.Controls != null && flpMain.Controls.Count > 0)
            {
                foreach (Control c in flpMain.Controls)
                {
                    CtrlPackItem ctrlPackItem = c as CtrlPackItem;
                    if (ctrlPackItem != null && ctrlPackItem.CheckdEnabled())
                    {
                        ctrlPackItem.CheckedItem(cbCheckAll.Checked);
                    }
                }

            }

            // The button follows the box alone: checked enables it even if no item is enabled, and
            // unchecked disables it.
            if (cbCheckAll.Checked)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = Color.FromArgb(255, 102, 0);
            }
            else {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = Color.FromArgb(237, 242, 246);
            }
        }
        /// <summary>
        /// 点击选择包下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsMorePack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every menu item's Tag holds a group index as a string, set by Init.
            ToolStripMenuItem ts = (ToolStripMenuItem)e.ClickedItem;
            if (ts.Tag != null)
            {
                // The group's title is not among the titles shown. moreNo moves to the page of
                // titles that holds the group.
                if (flpPackTitle.Controls.Find(ts.Tag.ToString(), false).Length == 0)
                {
                    if (_obList != null && _obList.Count > 0)
                    {
                        flpPackTitle.Controls.Clear();
                        moreNo = Convert.ToInt32(ts.Tag) / 4;
                        // An index past the last page falls back to page 0.
                        if (moreNo < _obList.Count)
                        {
                            flpPackTitle.Controls.AddRange(_obList[moreNo].ToArray());
                        }
                        else 
                        {
                            moreNo = 0;
                            flpPackTitle.Controls.AddRange(_obList[moreNo].ToArray());
                        }
                    }
                    // The group's position inside its title page. Example: group 5 sits on page
                    // 5/4 = 1 at slot 5%4 = 1.
                    int no = Convert.ToInt32(ts.Tag) % 4;
                    ShowFirstPage(_obList[moreNo][no].Name);
                    
                    // Only the page-switch path resyncs the select-all box here; a switch to an
                    // already shown title calls SelectPageNo alone.
                    CheckedChanged(this, new EventArgs());
                }
                else
                {
                    //选择页切换
                    SelectPageNo(ts.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// 显示未被选择的包组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMore_Click(object sender, EventArgs e)
        {
            // The menu lists every group, including those whose titles are on pages not shown.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsMorePack);        
        }
    }
}
