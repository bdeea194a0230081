/*
 * Lets the user pick packs of a bidding document, ten per page, and either add the checked packs
 * to the shopping cart or open a payment dialog for them, depending on addOrBuy. Init splits
 * PackList into pages stored in dcPackList, keyed by page index as a string, adds one
 * CtrlPackGroupTitle per page to the title strip, and shows page "0". Choosing a page runs
 * SelectPageNo, which disposes the current CtrlPackItem controls in flpMain and builds new ones
 * for that page. The check-all box, each item's checkedChanged event and the action button keep
 * lblAddOrBuy's enabled state and colors in step with the visible page. addOrBuy must be set
 * before Init, because Init and every item read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WELRITEC.ProjectService.Model;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.CommonMessage;
using System.Drawing;
using WELRITEC.ShoppingCartAndOrder;
using Comm.Library.Log;
using WELRITEC.FormBase.Controls;

namespace WELRITEC.CtrlForPackInfoAddCart
{
    public partial class CtrlPackBackground : UserControl
    {
        #region 公开属性字段
        /// <summary>
        /// Static, so shared by every instance; after a successful add to cart it is true when any
        /// item on the visible page is still enabled.
        /// </summary>
        public static bool checkEn;
        /// <summary>
        /// 加入购物车，更改样式
        /// </summary>
        public EventHandler AddCartOver;

        /// <summary>
        /// 立即购买
        /// </summary>
        public EventHandler BuyOver;

        /// <summary>
        /// 加入购物车得包
        /// </summary>
        public static List<PackInfo> AddCartPacks;

        /// <summary>
        /// 购买得包
        /// </summary>
        public static List<PackInfo> BuyPacks;
        /// <summary>
        /// 点击加入购物车按钮
        /// </summary>
        public string addOrBuy = "";

        /// <summary>
        /// Raised only after the payment dialog closes with DialogResult.OK.
        /// </summary>
        public EventHandler ReceviceMessage;
        #endregion

        #region 私有属性字段
        /// <summary>
        /// 包件列表
        /// </summary>
        List<PackInfo> packInfoList = null;

        /// <summary>
        /// 招标文件对象
        /// </summary>
        BiddingDocument _biddingDocument = null;

        /// <summary>
        /// 包字典集合
        /// </summary>
        Dictionary<string, List<PackInfo>> dcPackList = new Dictionary<string, List<PackInfo>>();
        #endregion
        public CtrlPackBackground()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(BiddingDocument biddingDocument)
        {
            try
            {

                // Only the exact value "Add" selects cart mode; any other value, including the
                // default empty string, selects payment mode.
                if (addOrBuy == "Add")
                {
                    lblAddOrBuy.Text = "加入购物车";
                }
                else
                {
                    lblAddOrBuy.Text = "去支付";
                }
                _biddingDocument = biddingDocument;
                packInfoList = biddingDocument.PackList;

                // Page count is the ceiling of Count / 10, and packCount10 becomes the size of the
                // last page: 23 packs give 2 + 1 = 3 pages and a last page of 3; 20 packs give 2
                // pages and a last page of 10.
                int packGroupCount = packInfoList.Count / 10;
                int packCount10 = packInfoList.Count % 10;
                if (packCount10 > 0)
                {
                    packGroupCount++;
                }
                else
                {
                    packCount10 = 10;
                }
                // With an empty PackList no title is created, so indexing [0] below throws and the
                // catch logs it.
                List<CtrlPackGroupTitle> ctrlPackGroupTitle = new List<CtrlPackGroupTitle>();
                for (int i = 0; i < packGroupCount; i++)
                {
                    CtrlPackGroupTitle ctrl = new CtrlPackGroupTitle();
                    ctrl.Name = i.ToString();
                    // A single pack uses InitOne instead of InitLast.
                    if (packInfoList.Count == 1)
                    {
                        ctrl.InitOne();
                    }
                    else if (i + 1 == packGroupCount)
                    {
                        ctrl.InitLast(i, packCount10);
                    }
                    else
                    {
                        ctrl.Init(i);
                    }
                    // Removing before adding keeps SelectPageNo attached at most once per title.
                    ctrl.SelectPacksPage -= SelectPageNo;
                    ctrl.SelectPacksPage += SelectPageNo;
                    ctrlPackGroupTitle.Add(ctrl);
                    // Every page but the last takes ten packs; the last takes packCount10. For 23
                    // packs: GetRange(0,10), GetRange(10,10), GetRange(20,3).
                    if (packGroupCount > 0 && i + 1 != packGroupCount)
                    {
                        // Call Init once per instance: dcPackList is never cleared, and
                        // Dictionary.Add throws on a key that already exists.
                        dcPackList.Add(i.ToString(), packInfoList.GetRange(i * 10, 10));
                    }
                    else
                    {
                        dcPackList.Add(i.ToString(), packInfoList.GetRange(i * 10, packCount10));
                    }
                }
                flpPackTitle.Controls.AddRange(ctrlPackGroupTitle.ToArray());
                ShowFirstPage(ctrlPackGroupTitle[0].Name);
                // Brings cbCheckAll and the action button in line with the first page's items.
                CheckedChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 切换包得pageno
        /// </summary>
        /// <param name="selectNo"></param>
        private void SelectPageNo(string selectNo)
        {
            // The controls are copied to a list before Clear, because Clear only detaches them,
            // and each one is disposed afterwards.
            List<Control> oldItems = flpMain.Controls.Cast<Control>().ToList();
            flpMain.Controls.Clear();
            foreach (Control oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            List<PackInfo> pageNum = null;
            // Keys are the page indices written by Init; a key that is not found leaves pageNum
            // null.
            dcPackList.TryGetValue(selectNo, out pageNum);
            List<CtrlPackItem> ctrlPackItem = new List<CtrlPackItem>();
            bool bIsEnabled = false;
            foreach (PackInfo pif in pageNum)
            {
                CtrlPackItem ctl = new CtrlPackItem();
                ctl.checkedChanged -= CheckedChanged;
                ctl.checkedChanged += CheckedChanged;
                ctl.Init(pif, addOrBuy);
                ctrlPackItem.Add(ctl);
                // Here the button is enabled only by an item that is checked, enabled and visible,
                // whereas CheckedChanged ignores visibility.
                if (ctl.CheckdState() && ctl.CheckdEnabled() && ctl.CheckdVisible())
                {
                    bIsEnabled = true;
                }
            }
            flpMain.Controls.AddRange(ctrlPackItem.ToArray());
            if (bIsEnabled)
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
        /// check改变得时候
        /// </summary>
        private void CheckedChanged(Object sender, EventArgs e)
        {
            // The foreach casts every child of flpMain to CtrlPackItem, so that panel must hold
            // only pack items.
            bool isNoChecked = false;
            bool isChecked = false;
            foreach (CtrlPackItem c in flpMain.Controls)
            {
                if (!c.CheckdState())
                {
                    isNoChecked = true;
                }
                if (c.CheckdState() && c.CheckdEnabled())
                {
                    isChecked = true;
                }
            }
            // cbCheckAll is ticked only when every item on the page is checked, disabled ones
            // included; an empty page leaves isNoChecked false and ticks it.
            if (isNoChecked)
            {
                // Setting Checked raises CheckedChanged, whose handler is empty, and not Click, so
                // the items are not toggled again.
                cbCheckAll.Checked = false;
            }
            else
            {
                cbCheckAll.Checked = true;
            }
            // The button is enabled when at least one checked item is also enabled.
            if (isChecked)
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
        /// 显示第一页
        /// </summary>
        /// <param name="name"></param>
        private void ShowFirstPage(string name)
        {
            try
            {
                // Highlights the title whose Name matches, un-highlights the rest, and loads only
                // the matching page.
                foreach (Control ctrl in flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle obj = ctrl as CtrlPackGroupTitle;
                    if (obj != null)
                    {
                        if (obj.Name == name)
                        {
                            obj.SetStyle(true);
                            SelectPageNo(obj.Name);
                        }
                        else
                        {
                            obj.SetStyle(false);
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
        /// 加入购物车或者购买
        /// </summary>
        private void lblAddOrBuy_Click(object sender, EventArgs e)
        {

            // This local list hides the packInfoList field for the rest of the method.
            List<PackInfo> packInfoList = new List<PackInfo>();
            List<CtrlPackItem> listItem = new List<CtrlPackItem>();
            if (addOrBuy == "Add")
            {

                foreach (Control ctrl in flpMain.Controls)
                {
                    // The PackInfo of each item is read from its Tag; checked and enabled items
                    // without a Tag are skipped.
                    CtrlPackItem ctrlItem = (CtrlPackItem)ctrl;
                    if (ctrlItem.CheckdState() == true && ctrlItem.CheckdEnabled() == true)
                    {
                        if (ctrlItem.Tag != null)
                        {
                            packInfoList.Add((PackInfo)ctrlItem.Tag);
                            listItem.Add(ctrlItem);
                        }
                    }
                }

                string json = "";
                bool result = true;
                // With nothing selected no request is sent and no message is shown.
                if (packInfoList.Count > 0)
                {
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(packInfoList);
                    MessageInfo msgFlag = new MessageInfo();
                    // The selected packs are sent as one JSON array together with the document's
                    // TenderNoNumber; msgFlag is filled by the controller.
                    result = ShoppingCartController.GetMainController().AddShoppingCar(_biddingDocument.TenderNoNumber, json, "", ref msgFlag);
                    if (result)
                    {
                        foreach (CtrlPackItem ctrl in listItem)
                        {
                            // Only the items that were actually sent get InitEnabledState.
                            ctrl.InitEnabledState();
                        }
                        // Static, so PacksAddCart on any instance returns the last successful
                        // batch.
                        AddCartPacks = packInfoList;
                        string str = "加入购物车成功！";
                        WELRITEC.FrmMessageBox.FrmMessage.Show(str);
                        checkEn = false;
                        foreach (CtrlPackItem ctrl2 in flpMain.Controls)
                        {
                            if (ctrl2.CheckdEnabled() == true)
                            {
                                checkEn = true;
                            }
                        }
                        if (AddCartOver != null)
                        {
                            AddCartOver(this, new EventArgs());
                        }
                    }
                    else
                    {
                        string msg = "加入购物车失败，请稍候再试！";
                        // The controller's message is kept only for MessageCodeStatus.UnLogining;
                        // any other failure shows the generic retry text.
                        if (msgFlag.MessageCode != MessageCodeStatus.UnLogining)
                        {
                            msgFlag.MessageDesc = msg;
                        }
                        CtrlNetWarn.NewInstance(this, msgFlag, false, null);
                    }
                }
            }
            else
            {
                // The control is hidden before the modal payment dialog opens.
                this.Visible = false;
                StringBuilder stageId = new StringBuilder("");
                foreach (Control ctrl in flpMain.Controls)
                {
                    CtrlPackItem ctrlItem = (CtrlPackItem)ctrl;
                    if (ctrlItem.CheckdState() == true && ctrlItem.CheckdEnabled() == true)
                    {
                        if (ctrlItem.Tag != null)
                        {
                            stageId.Append(((PackInfo)ctrlItem.Tag).StageId);
                            stageId.Append(",");
                        }
                    }
                }
                if (stageId.ToString() != "")
                {
                    // Removes the trailing comma: "12,34," has length 6, so the range starting at
                    // 5 with length 1 is cleared and "12,34" remains.
                    stageId = stageId.Replace(",", "", stageId.Length - 1, 1);

                    // Consts.BidDocFeeType marks the payment as a bidding-document fee for the
                    // selected stage ids.
                    FrmPayInfo frmPayInfo = new FrmPayInfo(_biddingDocument.TenderId, stageId.ToString(), Consts.BidDocFeeType, true);
                    frmPayInfo.ShowDialog();
                    this.Visible = false;
                    if (frmPayInfo.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (ReceviceMessage != null)
                        {
                            ReceviceMessage(this, new EventArgs());
                        }
                    }
                    frmPayInfo.Dispose();
                }
            }
            // Runs in both modes so the check-all box and the button reflect the items after the
            // action.
            CheckedChanged(this, new EventArgs());

        }

        /// <summary>
        /// 返回加入购物车得包数据
        /// </summary>
        public List<PackInfo> PacksAddCart()
        {
            return AddCartPacks;
        }

        /// <summary>
        /// panel高度改变
        /// </summary>
        public void HeightChange(int pnlHeight)
        {
            // heightStart is how far the panel shrinks: going from 481 to 400 gives 81, so
            // cbCheckAll moves from y 446 to 365. A larger pnlHeight gives a negative value and
            // moves the bottom row down.
            int heightStart = pnlBackGround.Size.Height - pnlHeight;
            pnlBackGround.Size = new Size(pnlBackGround.Size.Width, pnlHeight);
            cbCheckAll.Location = new Point(cbCheckAll.Location.X, cbCheckAll.Location.Y - heightStart);
            lblCheckAll.Location = new Point(lblCheckAll.Location.X, lblCheckAll.Location.Y - heightStart);
            lblCancel.Location = new Point(lblCancel.Location.X, lblCancel.Location.Y - heightStart);
            lblAddOrBuy.Location = new Point(lblAddOrBuy.Location.X, lblAddOrBuy.Location.Y - heightStart);
            // pnlMain keeps 90 pixels less than the panel, the same gap as in the designer layout
            // (481 - 391), for the title strip above and the button row below.
            pnlMain.Size = new Size(pnlMain.Size.Width, pnlHeight - 90);

            // TopDown flow without wrapping keeps the items in one column.
            flpMain.WrapContents = false;
            flpMain.Padding = new Padding(0, 0, 0, 0);
            flpMain.HorizontalScroll.Maximum = 0;//隐藏横向滚动条
            flpMain.AutoScroll = true;
        }

        #region 事件
        /// <summary>
        /// Closing only hides the control; pages, checks and static fields stay as they are.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e)
        {

            this.Visible = false;
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }



        /// <summary>
        /// Left empty so that setting Checked from code has no side effects; user clicks are
        /// handled in cbCheckAll_Click.
        /// </summary>
        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// By the time Click fires, the checkbox has already toggled Checked, so its new value is
        /// applied to every enabled item; disabled items keep their state.
        /// </summary>
        private void cbCheckAll_Click(object sender, EventArgs e)
        {
            if (flpMain.Controls != null && flpMain.Controls.Count > 0)
            {
                foreach (Control c in flpMain.Controls)
                {
                    CtrlPackItem ctrl = c as CtrlPackItem;
                    if (ctrl != null && ctrl.CheckdEnabled())
                    {
                        ctrl.CheckedItem(cbCheckAll.Checked);
                    }
                }
            }
            // The button follows the box directly, without rescanning the items.
            if (cbCheckAll.Checked)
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
        /// The label flips the box from code, which does not raise the box's Click, so the item
        /// loop is repeated here.
        /// </summary>
        private void lblCheckAll_Click(object sender, EventArgs e)
        {
            cbCheckAll.Checked = !cbCheckAll.Checked;
            if (flpMain.Controls != null && flpMain.Controls.Count > 0)
            {
                foreach (Control c in flpMain.Controls)
                {
                    CtrlPackItem ctrl = c as CtrlPackItem;
                    if (ctrl != null && ctrl.CheckdEnabled())
                    {
                        ctrl.CheckedItem(cbCheckAll.Checked);
                    }
                }
            }
            if (cbCheckAll.Checked)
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



        #endregion

    }
}
