/*
 * Pop-up form that shows a bidding document's packs in pages of ten and lets the user check packs
 * before the pay or add-to-cart button. InitPay or InitAdd stores the document and a mode string,
 * then InitPackListTitle cuts PackList into dcPackList and builds one title control per page, held
 * in _obList in groups of up to four, plus a matching entry in cmsMorePack. A page index string is
 * the shared key: it is the title control's Name, the menu item's Tag and the dcPackList key.
 * SelectPageNo rebuilds flpMain for one page, and each item's check change returns through
 * CheckedChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using  WELRITEC.ProjectService.Model;
using  WELRITEC.BiddingDocumentsService.Model;

using Comm.Library.Log;
using WELRITEC.FormBase.ChoosePackPay;

namespace WELRITEC.FormBase.Controls.ChoosePackPay
{
    public partial class CtrlPackBackground :System.Windows.Forms.Form
    {



        public CtrlPackBackground()
        {
            InitializeComponent();
        }


        #region  变量
        /// <summary>
        /// 购买还是添加购物车
        /// </summary>
        string _addOrBuy = "";
        /// <summary>
        /// 标包list
        /// </summary>
        List<PackInfo> _packInfoList = null;
        /// <summary>
        /// 标文件
        /// </summary>
        BiddingDocument _biddingDocument = null;        
        /// <summary>
        /// 基础数据集
        /// </summary>
        Dictionary<string, List<PackInfo>> dcPackList = new Dictionary<string, List<PackInfo>>();

        /// <summary>
        /// 标题list
        /// </summary>
        List<List<CtrlPackGroupTitle>> _obList;

        /// <summary>
        /// more页 标识
        /// </summary>
        int moreNo = 0;
        #endregion

        //支付标包
        public void  InitPay(BiddingDocument biddingDocument)
        {
            // Same sequence as InitAdd; only the caption and the mode string "Buy" differ, and
            // SelectPageNo passes that string to every CtrlPackItem.Init.
            this.lblAddOrBuy.Text = "去支付";

            _biddingDocument = biddingDocument;
            _packInfoList = biddingDocument.PackList;
            _addOrBuy = "Buy";
            InitPackListTitle();
            // _obList stays empty when PackList has no packs, because pageCount and pageNo both
            // come out 0, so the user then gets the error box instead of a first page.
            if(_obList!=null && _obList.Count > 0)
            {
                // _obList[0][0] is the title for page "0"; ShowFirstPage highlights it and fills
                // flpMain before CheckedChanged reads the new items.
                ShowFirstPage(_obList[0][0].Name);
                CheckedChanged(this, new EventArgs());//判断按钮是否禁用                
            }
            else
            {
                MessageBox.Show(this, "初始化标段失败！", "消息");
            }
        }
        //加入购物车
        public void InitAdd(BiddingDocument biddingDocument)
        {
            this.lblAddOrBuy.Text = "加入购物车";
            _biddingDocument = biddingDocument;
            _packInfoList = biddingDocument.PackList;         
            // Mode string "Add", where InitPay uses "Buy"; each CtrlPackItem.Init receives it.
            _addOrBuy = "Add";
            // Calling InitPay or InitAdd a second time on the same form reaches dcPackList.Add
            // with keys already present, which throws ArgumentException.
            InitPackListTitle();
            if (_obList != null && _obList.Count > 0)
            {
                ShowFirstPage(_obList[0][0].Name);
                CheckedChanged(this, new EventArgs());//判断按钮是否禁用                
            }
            else
            {
                MessageBox.Show(this, "初始化标段失败！", "消息");
            }
        }

        /// <summary>
        /// 加载标段标题
        /// </summary>
        private void InitPackListTitle()
        {
            // Ceiling division into pages of ten: 45 packs give 4 full pages and a remainder of 5,
            // so pageCount becomes 5.
            int pageCount =_packInfoList.Count/10;//页数
            int itemCount = _packInfoList.Count % 10;//余数
            if (itemCount > 0)
            {
                pageCount = pageCount + 1;
            }

            // Pages are grouped four to a title strip: 5 pages give 1 full group plus 1, so pageNo
            // is 2 and the "..." panel is shown.
            int pageNo=pageCount/4;//作为显示几个more点
            int itemNo = pageCount % 4;
            if (itemNo > 0)
            {
                pageNo = pageNo + 1;
            }

            if (pageNo > 1) //大于1个more点
            {
                pnlMore.Visible = true;

            }

            // innum carries the first page index of the next group across outer iterations; with
            // 45 packs group 0 covers pages 0 to 3 and group 1 resumes at page 4.
            int innum = 0;
            _obList = new List<List<CtrlPackGroupTitle>>();
            for (var ss = 0; ss < pageNo; ss++)
            {
                List<CtrlPackGroupTitle> packlist = new List<CtrlPackGroupTitle>();
                for (var kk = innum; kk < pageCount; kk++)
                {
                    CtrlPackGroupTitle ctrl = new CtrlPackGroupTitle();
                    ctrl.Name = kk.ToString();
                    //如果只有一个标包
                    if (_packInfoList.Count == 1)
                    {
                        // A lone pack uses InitOne rather than a page-numbered Init.
                        ctrl.InitOne();
                    }
                    //不是最后一页
                    else if ((kk + 1) != pageCount)
                    {
                        ctrl.Init(kk);
                    }
                    else
                    {
                        // itemCount 0 means the pack count is a multiple of ten, so the last page
                        // is full.
                        if (itemCount == 0)
                        {
                            //最后一页正好10个
                            ctrl.InitLast(kk,10);
                        }
                        else
                        {
                            //最后一页不足10个
                            ctrl.InitLast(kk, itemCount);
                        }
                    }
                    ctrl.SelectPacksPage -= SelectPageNo; // -= 放在前面,确保只有一个委托
                    ctrl.SelectPacksPage += SelectPageNo;

                    packlist.Add(ctrl);
                    // Each page also gets an entry in the "..." menu, with the page index in Tag
                    // so cmsMorePack_ItemClicked can find it again.
                    System.Windows.Forms.ToolStripMenuItem prItem = new System.Windows.Forms.ToolStripMenuItem();
                    prItem.Text = ctrl.Title;
                    prItem.Tag = ctrl.Name;
                    cmsMorePack.Items.Add(prItem);

                    // Every page but the last takes ten packs starting at kk*10; the last takes
                    // itemCount packs, or ten when itemCount is 0. With 45 packs page 4 gets
                    // GetRange(40, 5).
                    if (pageCount > 0 && (kk + 1) != pageCount)
                    {
                        dcPackList.Add(kk.ToString(), _packInfoList.GetRange(kk*10, 10));
                    }
                    else
                    {
                        if (itemCount == 0)
                        {
                            dcPackList.Add(kk.ToString(), _packInfoList.GetRange(kk*10, 10));//最后不足10或就一页
                        }
                        else
                        {
                            dcPackList.Add(kk.ToString(), _packInfoList.GetRange(kk*10, itemCount));//最后不足10             
                        }


                    }


                    // With more than one group, a group closes after its fourth page (ss*4+4 ==
                    // kk+1) or at the last page, and innum records where the next group starts.
                    if ((ss * 4 + 4 == kk + 1 || kk + 1 == pageCount) && pageNo>1)
                    {
                        innum = ss * 4 + 4; //将下次开始角标给外部Int
                        _obList.Add(packlist);                     
                        break;
                    }
                    //如果只有一页。
                    if (pageNo == 1)
                    {

                        _obList.Add(packlist);   

                    }                   
                    
                }
                
            }

            // Only the first group's titles go into the strip here; cmsMorePack_ItemClicked swaps
            // in the others.
            if(_obList.Count>0)
            {
                flpPackTitle.Controls.AddRange(_obList[0].ToArray());
            }
        }
        
        /// <summary>
        /// 切换页面
        /// </summary>
        /// <param name="selectNo"></param>
        private void SelectPageNo(string selectNo)
        {
            // Titles are matched by Name, which holds the page index, so only the tab whose Name
            // equals selectNo is highlighted.
            foreach (Control ctr in flpPackTitle.Controls)
            {
                if (ctr.GetType() == typeof(CtrlPackGroupTitle))
                {

                    CtrlPackGroupTitle ctrl = ctr as CtrlPackGroupTitle;

                    if (ctr.Name == selectNo)
                    {
                        ctrl.SetStyle(true);
                    }
                    else
                    {
                        ctrl.SetStyle(false);
                    }
                }
            }

            // The old items are copied out before Clear so they can still be disposed once the
            // collection is empty.
            List<Control> oldItems = new List<Control>();
            foreach (Control oldItem in flpMain.Controls)
            {
                oldItems.Add(oldItem);
            }
            flpMain.Controls.Clear();
            foreach (Control oldItem in oldItems)
            {
                oldItem.Dispose();
            }
            List<PackInfo> listPack = null;
            // TryGetValue leaves listPack null for an unknown key, and the foreach below would
            // then throw NullReferenceException; the names passed in come from title controls or
            // menu Tags, which are all dcPackList keys.
            dcPackList.TryGetValue(selectNo, out listPack);           
            List< CtrlPackItem> itemList = new List<CtrlPackItem>();
            bool isEnabled = false;//是否存在启用的标包
            foreach (PackInfo pack in listPack)
            {
                CtrlPackItem itemPack = new CtrlPackItem();
                itemPack.checkedChanged -= CheckedChanged;
                itemPack.checkedChanged += CheckedChanged;
                itemPack.Init(pack, _addOrBuy);
                itemList.Add(itemPack);
                // Here an item only counts toward enabling the button when it is checked, enabled
                // and visible; CheckedChanged and cbCheckAll_Click do not test visibility.
                if (itemPack.CheckdState() && itemPack.CheckdEnabled() && itemPack.CheckdVisible())
                {
                    isEnabled = true;
                }

            }
            flpMain.Controls.AddRange(itemList.ToArray());

            if (isEnabled)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);

            }
            else
            {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);

            }

            
        }
        /// <summary>
        /// 选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // isAllCheckd ends true when any item is unchecked, which clears the select-all box;
            // on an empty page it stays false, so the box becomes checked while the button stays
            // disabled.
            bool isAllCheckd = false;
            bool isEnabled = false;
            // The foreach casts every child to CtrlPackItem, which holds because SelectPageNo adds
            // only CtrlPackItem controls to flpMain.
            foreach (CtrlPackItem ctrl in flpMain.Controls)
            {
                if (!ctrl.CheckdState())
                {
                    isAllCheckd = true; //如果全选中上一个肯定false
                }
                if (ctrl.CheckdState() && ctrl.CheckdEnabled()) //如果有存在选中
                {
                    isEnabled = true;
                }
            }
            if (isAllCheckd)
            {
                cbCheckAll.Checked = false;
            }
            else
            {
                cbCheckAll.Checked = true;
            }
            
            
            if (isEnabled)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
                
            }
            else
            {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);

            }
        }
        //刚初始化切换到第一页
        private void ShowFirstPage(string name)
        {
            try
            {
                // Each title is styled here and SelectPageNo restyles them for the matching name;
                // if no title has that name, flpMain keeps its previous items.
                foreach (Control ctr in flpPackTitle.Controls)
                {
                    CtrlPackGroupTitle ctrl = ctr as CtrlPackGroupTitle;
                    if (ctrl != null)
                    {
                        if (ctrl.Name == name)
                        {
                            ctrl.SetStyle(true);
                            SelectPageNo(ctrl.Name);
                        }
                        else
                        {
                            ctrl.SetStyle(false);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the form stays open with whatever page
                // state was reached.
                LogHelper.WriteLog("切换失败",ex);
            }
            
           
        }
        
        /// <summary>
        /// 支付按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddOrBuy_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// 设置背景大小
        /// <param name="pnlHeight">高度</param>
        /// </summary>
        public void HeightChange(int pnlHeight)
        {
            // yspace is the shrink amount: going from 444 to 400 pixels gives 44, and each
            // bottom-bar control moves 44 pixels up.
            int yspace= this.pnlBackGround.Size.Height - pnlHeight;
            this.pnlBackGround.Size = new System.Drawing.Size(this.pnlBackGround.Size.Width, pnlHeight);
            this.cbCheckAll.Location = new System.Drawing.Point(this.cbCheckAll.Location.X, this.cbCheckAll.Location.Y - yspace);
            this.lblCheckAll.Location = new System.Drawing.Point(this.lblCheckAll.Location.X, this.lblCheckAll.Location.Y - yspace);
            this.lblCancel.Location = new System.Drawing.Point(this.lblCancel.Location.X, this.lblCancel.Location.Y - yspace);
            this.lblAddOrBuy.Location = new System.Drawing.Point(this.lblAddOrBuy.Location.X, this.lblAddOrBuy.Location.Y - yspace);
            // 90 is the 40-pixel title strip plus the 50-pixel bottom bar, so the list area takes
            // the rest of the height.
            this.pnlMain.Size = new System.Drawing.Size(this.pnlMain.Size.Width, pnlHeight - 90);
            flpMain.WrapContents = false;
            flpMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0); ;
            flpMain.HorizontalScroll.Maximum = 0;
            flpMain.AutoScroll = true;
            
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblClose_Click(object sender, EventArgs e)
        {
            // The top close icon and lblCancel both end the form with Close.
            this.Close();
        }
        /// <summary>
        /// 下部关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 全选checkbox选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbCheckAll_Click(object sender, EventArgs e)
        {
            // This handler serves both the checkbox and its caption label; a CheckBox has already
            // toggled itself when Click is raised, but the label has not, so the toggle is done by
            // hand only for the label.
            if (sender == lblCheckAll) cbCheckAll.Checked = !cbCheckAll.Checked;
            bool isEnabled = false;
            if (this.flpMain.Controls != null && this.flpMain.Controls.Count>0 )
            {
                foreach (Control ctrl in this.flpMain.Controls)
                {
                    CtrlPackItem item = ctrl as CtrlPackItem;
                    // Disabled items keep their own check state; only enabled ones follow the
                    // select-all box.
                    if (item != null && item.CheckdEnabled())
                    {
                        item.CheckedItem(cbCheckAll.Checked);
                        if (item.CheckdState())
                        {
                            isEnabled = true;
                        }
                    }
                }
            }
            // Orange marks the button as enabled and grey as disabled; the button is enabled
            // only when an enabled item is checked.
            if (isEnabled)
            {
                lblAddOrBuy.Enabled = true;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            }
            else
            {
                lblAddOrBuy.Enabled = false;
                lblAddOrBuy.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
                lblAddOrBuy.BorderColor = System.Drawing.Color.FromArgb(237, 242, 246);

            }
        }

        /// <summary>
        /// 更多选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsMorePack_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Tags hold page indexes as strings, set in InitPackListTitle.
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            if (item.Tag != null)
            {
                           
                // Find with false searches only the strip's direct children by Name, so a hit
                // means the chosen page is in the shown group and only the page content needs
                // changing.
                if (this.flpPackTitle.Controls.Find(item.Tag.ToString(),false).Length == 0)
                {


                    if (_obList != null && _obList.Count > 0)
                    {
                        flpPackTitle.Controls.Clear();
                        // Integer division picks the group: Tag "6" gives group 1, and 6 % 4 = 2
                        // below picks its third title, which is page 6 because group 1 starts at
                        // page 4.
                        moreNo = Convert.ToInt32(item.Tag) / 4;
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
                        int moreRndo = Convert.ToInt32(item.Tag)%4;
                        // ShowFirstPage fills flpMain for the chosen page, and CheckedChanged then
                        // resyncs the select-all box and button.
                        ShowFirstPage(_obList[moreNo][moreRndo].Name);
                        CheckedChanged(this, new EventArgs());
                    
                }
                else
                {
                          // This branch runs only SelectPageNo, which sets the button but leaves
                          // cbCheckAll as it was.
                          SelectPageNo(item.Tag.ToString());
                }
            }

        }
        /// <summary>
        /// more点击弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMore_Click(object sender, EventArgs e)
        {
       
            // Pops the menu built in InitPackListTitle at the "..." label, whose panel is shown
            // only when there is more than one group.
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsMorePack);
            
        }
    }
}
