/*
 * Shows a list of packs in pages of ten, with up to four page-title controls in a strip at a time
 * and a "..." menu that lists every page, and lets the user tick packs and confirm them. Init
 * stores the packs and the button mode, then InitGroupControls builds the title controls, the menu
 * entries and a per-page cache in _dcPackList keyed by page index, and asks ShowFirstPage for the
 * first page that already holds a ticked pack, or for the first title when none does. SelectPageNo
 * binds the cached list of the chosen page to olvShowList. Row clicks and the select-all box flip
 * each PackInfo's ChoosePackCheckBoxState and keep _currentPackInfos in step, which in turn
 * enables or disables the confirm button. Confirming hands _currentPackInfos to ChooseClick
 * subscribers and removes the control from its parent, while cancel unticks the chosen packs and
 * only hides it.
 */
using Comm.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectService.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Common;
using WELRITEC.Internationalized;
using System.Linq;
using WELRITEC.GlobalTimer;
using ObjectListViewEx;

namespace WELRITEC.FormBase.ChoosePackPay
{
    public partial class CtrlPackBackground : UserControl
    {
        /// <summary>
        /// 返回按钮文字（加入购物车，去支付，去购票，选择）
        /// </summary>
        FormBaseConsts.ButtonText _buttonText = FormBaseConsts.ButtonText.None;

        /// <summary>
        /// 选择标控件列表
        /// </summary>
        List<List<CtrlPackGroupTitle>> _obList;

        /// <summary>
        /// 所有标段
        /// </summary>
        List<PackInfo> _packInfos = null;

        /// <summary>
        /// 当前显示标段
        /// </summary>
        public List<PackInfo> _currentPagePackInfos = null;

        /// <summary>
        /// 已经选中的标列表
        /// </summary>
        List<PackInfo> _currentPackInfos = null;

        /// <summary>
        /// 当前页
        /// </summary>
        string _currentPage = "";

        /// <summary>
        /// 缓存选做选择的标段
        /// </summary>
        List<PackInfo> _pkList = null;

        /// <summary>
        /// 按页缓存标段
        /// </summary>
        Dictionary<string, List<PackInfo>> _dcPackList = null;

        /// <summary>
        /// 是否是一标一买的项目
        /// </summary>
        bool _onePackBuy = false;

        /// <summary>
        /// Single tooltip shared by olvShowList_CellOver to show pack names that are too wide for
        /// their column.
        /// </summary>
        ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Text of the last tooltip shown by olvShowList_CellOver; the tip is shown only when the
        /// hovered name differs from it, so moving within one cell does not restart the tip.
        /// </summary>
        string t;

        /// <summary>
        /// Raised by the confirm button with the live _currentPackInfos list itself, not a copy.
        /// </summary>
        public event AddPayChooseClickHandle ChooseClick;

        public delegate void AddPayChooseClickHandle(List<PackInfo> packInfos);

        public CtrlPackBackground()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the columns it configures are created there;
            // the getters are set once and read _buttonText each time a cell is drawn.
            SetupColumn();
        }

        /// <summary>
        /// 初始化标段控件（可分页显示）
        /// </summary>
        /// <param name="packInfos"></param>
        public void Init(List<PackInfo> packInfos, FormBaseConsts.ButtonText buttonText, Boolean onePackBuy = false)
        {
            // Clearing the current page key makes the first SelectPageNo after Init load a page,
            // even when the key is the same as before, such as "0".
            this._currentPage = "";
            this._packInfos = packInfos;
            this._buttonText = buttonText;
            this.olvShowList.TreeColumnRenderer = this.treeRendererEx1;
            this._currentPackInfos = new List<PackInfo>();
            this._currentPagePackInfos = new List<PackInfo>();
            this._dcPackList = new Dictionary<string, List<PackInfo>>();
            // Title controls from an earlier Init are dropped; InitGroupControls adds the new
            // ones.
            flpPackTitle.Controls.Clear();
            lblAddPayChoose.Enabled = false;
            // The third argument is the one-pack-buy flag; SetButtonCheckAll stores it in
            // _onePackBuy and hides the select-all box when it is true.
            SetButtonCheckAll(buttonText, onePackBuy);
            InitGroupControls();
        }

        /// <summary>
        /// A call with three arguments binds to the other overload, with its bool taken as
        /// onePackBuy; this one also decides whether the question-deadline hint column is shown.
        /// </summary>
        public void Init(List<PackInfo> packInfos, FormBaseConsts.ButtonText buttonText, Boolean olvHint, Boolean onePackBuy)
        {
            this._currentPage = "";
            this._packInfos = packInfos;
            this._buttonText = buttonText;
            this.olvShowList.TreeColumnRenderer = this.treeRendererEx1;
            this._currentPackInfos = new List<PackInfo>();
            this._currentPagePackInfos = new List<PackInfo>();
            this._dcPackList = new Dictionary<string, List<PackInfo>>();
            flpPackTitle.Controls.Clear();
            lblAddPayChoose.Enabled = false;
            Boolean isShowSubmitQuestionsHint = false;
            // The hint column is considered only in Choose mode with olvHint set, and a single
            // pack whose question end time has passed is enough to turn it on.
            if (buttonText == FormBaseConsts.ButtonText.Choose)
            {
                if (olvHint)
                {
                    foreach (PackInfo pack in packInfos)
                    {
                        if (!PacksStatus(pack))
                        {
                            isShowSubmitQuestionsHint = true;
                            break;
                        }
                    }
                }
            }
            SetButtonCheckAll(buttonText, onePackBuy, isShowSubmitQuestionsHint);
            InitGroupControls();
        }

        /// <summary>
        /// 设置标段状态未选中
        /// </summary>
        /// <param name="packInfos"></param>
        public void SetPackUnChecked(List<PackInfo> packInfos)
        {
            // Only the flags change; packs stay in _currentPackInfos.
            if (packInfos != null && packInfos.Count > 0)
            {
                foreach (PackInfo pack in packInfos)
                {
                    pack.ChoosePackCheckBoxState = false;
                }
            }
        }

        /// <summary>
        /// 设置标段状态选中
        /// </summary>
        /// <param name="packInfos"></param>
        public void SetPackChecked(List<PackInfo> packInfos)
        {
            if (packInfos != null && packInfos.Count > 0)
            {
                // The caller's list is kept by reference, so later ticks and unticks add to and
                // remove from that same list; null or empty input keeps the old list. Call it
                // after Init, because Init replaces _currentPackInfos with a new empty list.
                _currentPackInfos = packInfos;
            }
        }

        public List<PackInfo> GetCurrentPagePacks()
        {
            // Returns the cached page list itself, or null when no page is loaded, so changes to
            // its items show in the control.
            return _currentPagePackInfos;
        }

        /// <summary>
        /// 初始化标段组控件
        /// </summary>
        private void InitGroupControls()
        {
            // Pages hold ten packs and the title strip holds four pages per group. Example: 95
            // packs give 9 full pages plus a remainder of 5, so 10 pages; 10 / 4 = 2 with
            // remainder 2 gives 3 groups: pages 0–3, 4–7 and 8–9, and page 9 holds packs 90–94.
            int pageCount = _packInfos.Count / 10;
            int rePackCount = _packInfos.Count % 10;
            if (rePackCount > 0)
            {
                pageCount = pageCount + 1;
            }
            int showCount = pageCount / 4;
            int reShowCount = pageCount % 4;
            if (reShowCount > 0)
            {
                showCount = showCount + 1;
            }
            ///显示更多标
            if (showCount > 1)
            {
                // The "..." button is needed only when the pages do not fit in one group of four
                // titles.
                pnlMore.Visible = true;
            }

            ////////////////////////////////////////生成标段组控件///////////////////
            int indexNo = 0;
            // Rebuilt on each Init, together with the menu, so menu entries and groups match the
            // new pack list.
            _obList = new List<List<CtrlPackGroupTitle>>();
            cmsMorePack.Items.Clear();
            for (int n = 0; n < showCount; n++)
            {
                List<CtrlPackGroupTitle> obList = new List<CtrlPackGroupTitle>();
                // indexNo is the first page of the current group; the inner loop runs until the
                // group closes with a break or the last page is reached.
                for (int i = indexNo; i < pageCount; i++)
                {
                    CtrlPackGroupTitle cpg = new CtrlPackGroupTitle();
                    cpg.Name = i.ToString();
                    // The title init depends on position: one pack overall, a full middle page, or
                    // the last page with its real count (10 when the count divides evenly, else
                    // the remainder).
                    if (_packInfos.Count == 1)//一个标
                    {
                        cpg.InitOne();
                    }
                    else if (i + 1 != pageCount)
                    {
                        cpg.Init(i);
                    }
                    else
                    {
                        if (rePackCount == 0)
                        {
                            cpg.InitLast(i, 10);
                        }
                        else
                        {
                            cpg.InitLast(i, rePackCount);
                        }
                    }
                    // Detaching before attaching keeps a single subscription; SelectPageNo expects
                    // the page key, the same string as the title's Name.
                    cpg.SelectPacksPage -= SelectPageNo;
                    cpg.SelectPacksPage += SelectPageNo;
                    ////////////////////控件控件列表////////////////////
                    obList.Add(cpg);
                    // Each page also gets a menu entry whose Tag is the page key, used by
                    // cmsMorePack_ItemClicked to find and open it.
                    ToolStripMenuItem spn = new ToolStripMenuItem();
                    spn.Text = cpg.Title;
                    spn.Tag = cpg.Name;
                    cmsMorePack.Items.Add(spn);
                    ////////////////////////分离出页（10标/页）///////////////
                    if (pageCount > 0 && i + 1 != pageCount)
                    {
                        //缓存当前页数据
                        if (!_dcPackList.ContainsKey(i.ToString()))
                        {
                            // A middle page caches packs i*10 to i*10+9; for example, page 2 gets
                            // indices 20 to 29.
                            _dcPackList.Add(i.ToString(), _packInfos.GetRange(i * 10, 10));
                        }
                    }
                    else
                    {
                        // On the last page the count is 10 only when the total divides evenly; for
                        // 95 packs, page 9 caches GetRange(90, 5).
                        if (rePackCount == 0)
                        {
                            if (!_dcPackList.ContainsKey(i.ToString()))
                            {
                                _dcPackList.Add(i.ToString(), _packInfos.GetRange(i * 10, 10));
                            }
                        }
                        else
                        {
                            if (!_dcPackList.ContainsKey(i.ToString()))
                            {
                                _dcPackList.Add(i.ToString(), _packInfos.GetRange(i * 10, rePackCount));
                            }
                        }
                    }
                    // After every fourth page, when there are several groups, the group is closed
                    // and indexNo = n * 4 + 4 makes the next group start at the following page,
                    // such as page 4 for group 1. The last, possibly shorter, group is closed by
                    // the i + 1 == pageCount branch. With one group the same list is appended on
                    // each pass, so _obList[0] holds every title.
                    if ((i + 1) % 4 == 0 && showCount > 1)
                    {
                        indexNo = n * 4 + 4;
                        _obList.Add(obList);
                        break;
                    }
                    else
                    {
                        if (showCount == 1)
                        {
                            _obList.Add(obList);
                        }
                        else if (i + 1 == pageCount)
                        {
                            _obList.Add(obList);
                        }
                    }
                }
            }
            ////////////////////填充////////////////
            if (_obList.Count > 0)
            {
                // Only the first group goes into the title strip; later groups are swapped in from
                // the "..." menu.
                flpPackTitle.Controls.AddRange(_obList[0].ToArray());
            }
            // An empty pack list gives zero pages and zero groups, so the failure message is shown
            // and no page is loaded.
            if (_obList == null || _obList.Count <= 0)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("初始化标段失败！");
            }
            else
            {
                // Page keys run "0" to "n-1" without gaps, so indexing by i.ToString() visits
                // every page in order and stops at the first one holding a pack already ticked
                // before Init.
                for (int i = 0; i < _dcPackList.Count; i++)
                {
                    if (_dcPackList[i.ToString()].Find(m => m.ChoosePackCheckBoxState) != null)
                    {
                        ShowFirstPage(i.ToString());
                        return;
                    }
                }
                ShowFirstPage(_obList[0][0].Name);
            }
        }

        /// <summary>
        /// 显示第一页数据
        /// </summary>
        private void ShowFirstPage(string name)
        {
            try
            {
                // Only titles currently in the strip are searched, so a page outside the displayed
                // group matches nothing and no page is loaded.
                foreach (Control ctr in flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle control = ctr as CtrlPackGroupTitle;
                    if (control != null)
                    {
                        if (control.Name == name)
                        {
                            control.SetStyle(true);
                            SelectPageNo(control.Name);
                        }
                        else
                        {
                            control.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("切换失败", ex);
                WELRITEC.FrmMessageBox.FrmMessage.Show("切换失败标段失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 标段选中的事件处理方法
        /// </summary>
        /// <param name="selectNo"></param>
        void SelectPageNo(string selectNo)
        {
            try
            {
                foreach (Control ctr in flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle control = ctr as CtrlPackGroupTitle;
                    if (control != null)
                    {
                        if (ctr.Name == selectNo)
                        {
                            control.SetStyle(true);
                        }
                        else
                        {
                            control.SetStyle(false);
                        }
                    }
                }
                // Reselecting the current page only restyles the titles and keeps the list as it
                // is.
                if (selectNo.Equals(this._currentPage))
                {
                    return;
                }
                this._currentPage = selectNo;
                cbCheckAll.Checked = false;
                // TryGetValue writes straight into _currentPagePackInfos and leaves it null for a
                // missing key. The bound list is the cached page object itself, so ticks made on
                // it stay in _dcPackList across page switches.
                Boolean isHasValue = _dcPackList.TryGetValue(selectNo, out _currentPagePackInfos);
                if (isHasValue)
                {
                    olvShowList.Objects = _currentPagePackInfos;
                    olvShowList.Refresh();
                    // Select-all is ticked only when no pack on the page is unticked, counting
                    // packs with a hidden checkbox, unlike SetAllButtonStyle, which skips those.
                    if (_currentPagePackInfos.Find(m => !m.ChoosePackCheckBoxState) != null)
                    {
                        cbCheckAll.Checked = false;
                    }
                    else
                    {
                        cbCheckAll.Checked = true;
                    }
                }
                else
                {
                    WELRITEC.FrmMessageBox.FrmMessage.Show("加载标段信息失败！");
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("加载标段信息失败", ex);
                WELRITEC.FrmMessageBox.FrmMessage.Show("加载标段信息失败！" + ex.Message);
            }
        }

        /// <summary>
        /// 设置标段列
        /// </summary>
        private void SetupColumn()
        {
            ///////////////////选择CheckBox///////////////////
            olvChecks.ImageGetter = delegate (Object x)
            {
                // Returning null draws no box, so packs with ChoosePackIsShowCheckBox false get an
                // empty cell; the image follows ChoosePackCheckBoxState, so tick changes need a
                // list refresh to show.
                PackInfo packInfo = x as PackInfo;
                if (packInfo == null || !packInfo.ChoosePackIsShowCheckBox)
                {
                    return null;
                }
                else
                {
                    if (packInfo.ChoosePackCheckBoxState)
                    {
                        return Properties.Resources.CheckBox4;
                    }
                    else
                    {
                        return Properties.Resources.CheckBox4UnCheck;
                    }
                }
            };
            ///////////////////标段名称///////////////////
            olvPackName.AspectGetter = delegate (Object x)
            {
                PackInfo packInfo = x as PackInfo;
                if (packInfo != null)
                {
                    // Null or empty names return null, leaving the cell blank.
                    if (packInfo.PackName != "" && packInfo.PackName != null)
                    {
                        return packInfo.PackName;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            };

            ///////////////////标段费用///////////////////
            olvPrice.AspectGetter = delegate (Object x)
            {
                PackInfo packInfo = x as PackInfo;
                if (packInfo != null)
                {
                    // AddCart and ToPay show the pack price and ToPayBidServiceFee the service fee
                    // price; None, Choose and other modes fall through to an empty string.
                    switch (_buttonText)
                    {
                        case FormBaseConsts.ButtonText.None:
                            break;
                        case FormBaseConsts.ButtonText.AddCart:
                            return packInfo.ChoosePackPrice;
                        case FormBaseConsts.ButtonText.ToPay:
                            return packInfo.ChoosePackPrice;
                        case FormBaseConsts.ButtonText.ToPayBidServiceFee:
                            return packInfo.BidServiceFeePrice;
                        case FormBaseConsts.ButtonText.Choose:
                            break;
                        default:
                            break;
                    }
                }
                return "";
            };

            ///////////////////标段状态///////////////////
            olvBuyState.AspectGetter = delegate (Object x)
            {
                PackInfo packInfo = x as PackInfo;
                if (packInfo != null)
                {
                    switch (_buttonText)
                    {
                        case FormBaseConsts.ButtonText.None:
                            break;
                        case FormBaseConsts.ButtonText.AddCart:
                            return packInfo.ChoosePackStateDescription;
                        case FormBaseConsts.ButtonText.ToPay:
                            return packInfo.ChoosePackStateDescription;
                        case FormBaseConsts.ButtonText.ToPayBidServiceFee:
                            // The text "01" gives the localized paid text and any other value the
                            // unpaid one; both keys carry a fallback string.
                            return packInfo.HasPayBidServiceFee == "01" ? FormBaseConsts.GetLangHelperInstance().GetValueByKey("paybidservicefee", "已缴纳") : FormBaseConsts.GetLangHelperInstance().GetValueByKey("paybidservicefee", "未缴纳");
                        case FormBaseConsts.ButtonText.Choose:
                            break;
                        default:
                            break;
                    }
                }
                return "";
            };

            ///////////////////未过提问时间提示///////////////////
            olvHint.AspectGetter = delegate (Object x)
            {
                PackInfo packInfo = x as PackInfo;
                // Filled only for packs whose question end time has passed; the column is visible
                // only when Init in Choose mode found such a pack.
                if (!PacksStatus(packInfo))
                {
                    return FormBaseConsts.GetLangHelperInstance().GetValueByKey("yichaochutoubiaojiezhishijian", "已过提问时间");
                }
                return null;
            };
        }

        /// <summary>
        /// 标段状态设置
        /// </summary>
        private Boolean PacksStatus(PackInfo packInfo)
        {
            // True while the server time has not passed the end time; equal times still count as
            // open. Example: end 10:00 with server time 10:00 gives true, and server time 10:01
            // gives false.
            DateTime dt = Convert.ToDateTime(packInfo.SubmitQuestionsEndTime);
            if (dt < GlobalTimer.GlobalTimer._ServerTime)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 设置基本属性
        /// </summary>
        /// <param name="buttonText"></param>
        /// <param name="showCheckAll"></param>
        /// <param name="showSubmitQuestionsHint"></param>
        private void SetButtonCheckAll(FormBaseConsts.ButtonText buttonText, bool showCheckAll, bool showSubmitQuestionsHint = false)
        {
            try
            {
                this._buttonText = buttonText;
                // showCheckAll carries the one-pack-buy flag from Init: it is stored as
                // _onePackBuy, and true hides the select-all box, since in that mode CellClick
                // allows one tick per page.
                this._onePackBuy = showCheckAll;
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // Hidden first so that only the bid service fee mode ends up showing the
                    // message panel.
                    pnlMessage.Visible = false;
                    switch (buttonText)
                    {
                        case FormBaseConsts.ButtonText.None:
                            break;
                        case FormBaseConsts.ButtonText.AddCart:
                            lblAddPayChoose.Text = "加入购物车";
                            break;
                        case FormBaseConsts.ButtonText.ToPay:
                            lblAddPayChoose.Text = "去支付";
                            break;
                        case FormBaseConsts.ButtonText.ToPayBidServiceFee:
                            lblAddPayChoose.Text = "去支付";
                            pnlMessage.Visible = true;
                            lblMessage.Text = FormBaseConsts.GetLangHelperInstance().GetValueByKey("bidservicetip", "系统默认已选中需要支付的标段，可切换上方标签页进行查看");
                            break;
                        case FormBaseConsts.ButtonText.Choose:
                        default:
                            lblAddPayChoose.Text = "选择";
                            // Choose and unknown modes drop the price and state columns;
                            // RebuildColumns below applies these IsVisible changes to the
                            // displayed columns.
                            this.olvPrice.IsVisible = false;
                            this.olvBuyState.IsVisible = false;
                            if (showSubmitQuestionsHint)
                            {
                                this.olvHint.IsVisible = true;
                            }
                            this.olvShowList.RebuildColumns();
                            break;
                    }
                    if (showCheckAll)
                    {
                        cbCheckAll.Visible = false;
                    }
                    else
                    {
                        cbCheckAll.Visible = true;
                    }
                });
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("加载标段信息失败", ex);
                WELRITEC.FrmMessageBox.FrmMessage.Show("加载标段信息失败！" + ex.Message);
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

        #region 其他事件
        /// <summary>
        /// 选择标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddPayChoose_Click(object sender, EventArgs e)
        {
            // Subscribers get the live selection list; the control then removes itself from
            // Parent, so it has to be hosted when the button is clicked.
            if (ChooseClick != null)
            {
                ChooseClick(this._currentPackInfos);
            }
            Parent.Controls.Remove(this);
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            // Shared by the cancel label and the close icon: it unticks the chosen packs but
            // leaves them in _currentPackInfos and only hides the control.
            if (_currentPackInfos != null && _currentPackInfos.Count > 0)
            {
                foreach (PackInfo pack in _currentPackInfos)
                {
                    pack.ChoosePackCheckBoxState = false;
                }
            }
            this.Visible = false;
        }

        public void SetDataInit()
        {
            // Unticks and hides like cancel, then drops every list and detaches all ChooseClick
            // handlers. Init must run again before the control is used, because the page and
            // selection lists are null until then.
            if (_currentPackInfos != null && _currentPackInfos.Count > 0)
            {
                foreach (PackInfo pack in _currentPackInfos)
                {
                    pack.ChoosePackCheckBoxState = false;
                }
            }

            this.Visible = false;
            _packInfos = null;
            _buttonText = FormBaseConsts.ButtonText.None;

            _currentPackInfos = null;
            _currentPagePackInfos = null;
            flpPackTitle.Controls.Clear();

            _dcPackList = new Dictionary<string, List<PackInfo>>();
            ChooseClick = null;
        }

        public void ClearChoosedPacks()
        {
            // Empties the list object itself, so a list passed to SetPackChecked is emptied too;
            // the pack flags are left as they are.
            if (_currentPackInfos != null)
            {
                _currentPackInfos.Clear();
            }
        }

        /// <summary>
        /// 全选自动获取标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCheckAll_Click(object sender, EventArgs e)
        {
            // Click is raised after the box has toggled, so cbCheckAll.Checked already holds the
            // new state applied to every pack on the page.
            FormController.Instance.ControlInvoke(this, () =>
            {
                foreach (PackInfo pack in _currentPagePackInfos)
                {
                    // With the hint column shown, packs past their question end time keep their
                    // current tick.
                    if (this.olvHint.IsVisible && !PacksStatus(pack))
                    {
                        continue;
                    }
                    // The flag is set even on packs with a hidden checkbox, but only packs with a
                    // visible checkbox join _currentPackInfos; every other pack on the page is
                    // removed from it.
                    pack.ChoosePackCheckBoxState = cbCheckAll.Checked;
                    if (pack.ChoosePackCheckBoxState && pack.ChoosePackIsShowCheckBox)
                    {
                        if (!_currentPackInfos.Contains(pack))
                        {
                            _currentPackInfos.Add(pack);
                        }
                    }
                    else
                    {
                        if (_currentPackInfos.Contains(pack))
                        {
                            _currentPackInfos.Remove(pack);
                        }
                    }
                }
                SetAddPayChooseStyle();
            });
            // Rebuilding and refreshing redraws the checkbox images from the new flags.
            olvShowList.RebuildColumns();
            olvShowList.Refresh();
        }

        private void CtrlPackBackground_Load(object sender, EventArgs e)
        {
            // Styles the confirm button from the current selection and syncs select-all;
            // SetAllButtonStyle does nothing while no page is loaded.
            SetAddPayChooseStyle();
            SetAllButtonStyle();
        }

        private void olvShowList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            PackInfo pack = e.Item.RowObject as PackInfo;
            if (pack == null)
            {
                return;
            }
            // Closed packs (when the hint column is shown) and packs without a visible checkbox
            // ignore clicks; only the others get their flag toggled below.
            if (this.olvHint.IsVisible && !PacksStatus(pack))
            {
                return;
            }
            if (pack.ChoosePackIsShowCheckBox)
            {
                pack.ChoosePackCheckBoxState = !pack.ChoosePackCheckBoxState;
            }
            else
            {
                return;
            }

            if (pack.ChoosePackCheckBoxState)
            {
                if (_currentPackInfos != null && !_currentPackInfos.Contains(pack))
                {
                    _currentPackInfos.Add(pack);
                }

                // One-pack-buy mode: ticking a pack hides the checkbox of every other unticked,
                // selectable pack on the page and remembers them in _pkList. Example: page A, B,
                // C, tick A, so B and C lose their boxes and _pkList is [B, C].
                if (_onePackBuy)
                {
                    if (_pkList == null)
                    {
                        _pkList = new List<PackInfo>();
                    }
                    // Inside this branch the clicked pack is already ticked, so this test depends
                    // only on a page being loaded; the restore branch below runs only when
                    // _currentPagePackInfos is null.
                    if (_currentPagePackInfos != null && pack.ChoosePackCheckBoxState)
                    {
                        foreach (PackInfo p in _currentPagePackInfos)
                        {
                            if (p == pack)
                            {
                                continue;
                            }
                            if (!p.ChoosePackCheckBoxState && p.ChoosePackIsShowCheckBox)
                            {
                                p.ChoosePackIsShowCheckBox = false;
                                _pkList.Add(p);
                            }
                        }
                        // In the two pay modes the modal notice appears on every tick made in
                        // one-pack-buy mode.
                        if (this._buttonText.Equals(FormBaseConsts.ButtonText.ToPay) || this._buttonText.Equals(FormBaseConsts.ButtonText.ToPayBidServiceFee))
                        {
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal("仅支持按标段购买！");
                        }
                    }
                    else
                    {
                        if (_pkList.Count > 0)
                        {
                            foreach (PackInfo p in _pkList)
                            {
                                if (p == pack)
                                {
                                    continue;
                                }
                                p.ChoosePackIsShowCheckBox = true;
                            }
                            _pkList.Clear();
                        }
                    }
                }
                else
                {
                    // Without one-pack-buy, select-all follows the page: ticked when every pack
                    // with a visible checkbox is ticked.
                    if (_currentPagePackInfos != null)
                    {
                        bool checkedAll = true;
                        foreach (PackInfo p in _currentPagePackInfos)
                        {
                            if (!p.ChoosePackCheckBoxState && p.ChoosePackIsShowCheckBox)
                            {
                                checkedAll = false;
                                break;
                            }
                        }
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            this.cbCheckAll.Checked = checkedAll;
                        });
                    }
                }
            }
            else
            {
                // Unticking restores the checkboxes hidden on the current page, or on all pages
                // when none is loaded. Continuing the example, unticking A shows B and C again and
                // RemoveAll empties _pkList; entries hidden on other pages stay in the list.
                if (_pkList != null && _pkList.Count > 0)
                {
                    foreach (PackInfo p in _pkList)
                    {
                        if (_currentPagePackInfos == null || _currentPagePackInfos.Contains(p))
                        {
                            p.ChoosePackIsShowCheckBox = true;
                        }
                    }
                    _pkList.RemoveAll(p => p.ChoosePackIsShowCheckBox);
                }
                // Any untick means the page can no longer be fully ticked.
                cbCheckAll.Checked = false;
                if (_currentPackInfos != null && _currentPackInfos.Contains(pack))
                {
                    _currentPackInfos.Remove(pack);
                }
            }
            // Restyle the confirm button and redraw the rows, since other packs' checkbox
            // visibility may have changed.
            SetAddPayChooseStyle();
            this.olvShowList.RebuildColumns();
            this.olvShowList.Refresh();
        }

        /// <summary>
        /// 确定按钮样式
        /// </summary>
        private void SetAddPayChooseStyle()
        {
            // The button is enabled only while something is chosen, with a dark blue fill for
            // Choose and an orange fill for the other modes; with nothing chosen it goes back to
            // the grey strip color and is disabled.
            if (_currentPackInfos != null && _currentPackInfos.Count > 0)
            {
                if (_buttonText.Equals(FormBaseConsts.ButtonText.Choose))
                {
                    lblAddPayChoose.BackColor = Color.FromArgb(18, 67, 133);
                    lblAddPayChoose.BorderColor = Color.FromArgb(18, 67, 133);
                    lblAddPayChoose.ForeColor = Color.White;
                }
                else
                {
                    lblAddPayChoose.BackColor = Color.FromArgb(255, 102, 0);
                    lblAddPayChoose.BorderColor = Color.FromArgb(255, 102, 0);
                    lblAddPayChoose.ForeColor = Color.White;
                }
                lblAddPayChoose.Enabled = true;
            }
            else
            {
                lblAddPayChoose.BackColor = Color.FromArgb(237, 242, 246);
                lblAddPayChoose.BorderColor = Color.FromArgb(237, 242, 246);
                lblAddPayChoose.ForeColor = Color.FromArgb(51, 51, 51);
                lblAddPayChoose.Enabled = false;
            }
        }

        private void SetAllButtonStyle()
        {
            // Packs with a hidden checkbox are ignored, so a page whose only open pack is ticked
            // counts as fully ticked; a null or empty page leaves the box unchanged.
            if (_currentPagePackInfos != null && _currentPagePackInfos.Count > 0)
            {
                bool checkedAll = true;
                foreach (PackInfo p in _currentPagePackInfos)
                {
                    if (!p.ChoosePackCheckBoxState && p.ChoosePackIsShowCheckBox)
                    {
                        checkedAll = false;
                        break;
                    }
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.cbCheckAll.Checked = checkedAll;
                });
            }
        }

        private void olvShowList_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        private void olvShowList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Raised for each cell because the list uses cell format events; price and state text
            // colors come from each PackInfo.
            PackInfo pack = e.Item.RowObject as PackInfo;
            if (pack == null)
            {
                return;
            }
            if (e.ColumnIndex == olvBuyState.Index)
            {
                e.SubItem.ForeColor = pack.ChoosePackStateDescriptionFontColor;
            }
            else if (e.ColumnIndex == olvPrice.Index)
            {
                e.SubItem.ForeColor = pack.ChoosePackPriceFontColor;
            }
        }

        private void olvShowList_FormatRow(object sender, FormatRowEventArgs e)
        {

        }

        public void RefreshOlvState()
        {
            // Redraws the rows after outside code has changed pack flags or prices.
            olvShowList.Refresh();
        }

        private void CtrlPackBackground_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        private void lblMore_Click(object sender, EventArgs e)
        {
            // The menu lists every page, including those outside the group shown in the title
            // strip.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsMorePack);
        }

        private void cmsMorePack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every menu item is a ToolStripMenuItem built in InitGroupControls, with the page key
            // as its Tag.
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            if (item != null)
            {
                if (item.Tag != null)
                {
                    // Controls.Find with false searches only the strip's direct children, that is,
                    // the titles of the displayed group.
                    if (flpPackTitle.Controls.Find(item.Tag.ToString(), false).Length == 0)
                    {
                        int groupIndex = 0;
                        flpPackTitle.Controls.Clear();
                        // Page keys are unique, so the group holding the key is found; groupIndex
                        // stays 0 if none matches.
                        for (int i = 0; i < _obList.Count; i++)
                        {
                            for (int j = 0; j < _obList[i].Count; j++)
                            {
                                if (_obList[i][j].Name == item.Tag.ToString())
                                {
                                    groupIndex = i;
                                    break;
                                }
                            }
                        }
                        // The strip is swapped to the matching group before selecting, because
                        // SelectPageNo styles only the titles present in the strip.
                        flpPackTitle.Controls.AddRange(_obList[groupIndex].ToArray());
                        SelectPageNo(item.Tag.ToString());
                    }
                    else
                    {
                        SelectPageNo(item.Tag.ToString());
                    }
                }
            }
        }

        private void olvShowList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
            {
                ToolTip?.Hide(this.olvShowList);
            }
            else
            {
                // Only the pack name column gets a tooltip; hovering over another column or off
                // the rows hides it.
                if (e.Column == this.olvPackName)
                {
                    Graphics g = this.CreateGraphics();
                    // Width is measured in the list's font and compared with the column width in
                    // pixels; the Graphics object is disposed right after measuring.
                    float nameWidth = g.MeasureString(e.SubItem.Text, this.olvShowList.Font).Width;
                    g.Dispose();
                    if (nameWidth >= this.olvPackName.Width)
                    {
                        if (t != e.SubItem.Text)
                        {
                            // Shown 20 pixels below the pointer for 3000 milliseconds.
                            ToolTip.Show(e.SubItem.Text, this.olvShowList, new Point(e.Location.X, e.Location.Y + 20), 3000);
                            t = e.SubItem.Text;
                        }
                    }
                    else
                    {
                        ToolTip?.Hide(this.olvShowList);
                    }
                }
                else
                {
                    ToolTip?.Hide(this.olvShowList);
                }
            }
        }
    }
}
