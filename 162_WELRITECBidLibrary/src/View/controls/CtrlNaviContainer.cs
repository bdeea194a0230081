/*
 * Horizontal step bar holding one CtrlNavi per table plus a trailing attachment item, and tracking
 * which step is current. Items are built on Load from tableInfo, so the list must be set before
 * the control loads. GetControlX places items left to right 20 pixels apart and the container is
 * resized to fit them. LastStep and NextStep move CurrentNaviNo and call SetNaviStatus, which
 * marks earlier items passed and the current one selected; Paint draws a dashed line across the
 * middle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    public partial class CtrlNaviContainer : UserControl
    {
        /// <summary>
        /// 导航容器控件
        /// </summary>
        public CtrlNaviContainer()
        {
            InitializeComponent();
        }

        public string CurrentTableName
        {
            get
            {
                // Finds the item whose NaviNo equals CurrentNaviNo and returns its TableName, or
                // an empty string when that name is null.
                return ctrlNaviList.Find(o => o.NaviNo == CurrentNaviNo).TableName??"";
            }
        }

        public CtrlNaviContainer(List<WELRITEC.QualificationModels.BidFile.ViewModel.Table> tables)
            : this()
        {
            // Replaces the empty default list; nothing is built until Load runs CreateNavi.
            this.tableInfo = tables;
        }
        /// <summary>
        /// 导航项
        /// </summary>
        public List<WELRITEC.QualificationModels.BidFile.ViewModel.Table> tableInfo = new List<WELRITEC.QualificationModels.BidFile.ViewModel.Table>();
        /// <summary>
        /// 导航集合
        /// </summary>
        List<CtrlNavi> ctrlNaviList = new List<CtrlNavi>();
        /// <summary>
        /// Item count including the attachment item, set by CreateNavi; 0 before Load.
        /// </summary>
        public int NaviCount = 0;
        /// <summary>
        /// 1-based, matching the NaviNo given to the first item.
        /// </summary>
        public int CurrentNaviNo = 1;

        /// <summary>
        /// 创建导航
        /// </summary>
        private void CreateNavi()
        {

            int controlWidth = 0;

            int no = 0;
            //循环创建导航
            foreach (WELRITEC.QualificationModels.BidFile.ViewModel.Table item in tableInfo)
            {
                // Becomes each item's NaviNo and, after the loop, equals the table count.
                no = no + 1;
                CtrlNavi c = new CtrlNavi(no, item.TableName,item);
                this.Controls.Add(c);
                this.ctrlNaviList.Add(c);


                // Only the first item starts selected; none starts passed.
                c.IsSelect = no == 1 ? true : false;//设置导航选中状态
                // Called after Add because GetControlX skips the last control, which is this new
                // item.
                c.Location = new Point(GetControlX(), 8);
                controlWidth = controlWidth + c.Width;
            }

            // The attachment item always comes last, numbered one past the tables and without a
            // table; with 3 tables it is NaviNo 4.
            CtrlNavi ctrladd = new CtrlNavi(no+1,"附件",null);
            this.Controls.Add(ctrladd);
            this.ctrlNaviList.Add(ctrladd);

            ctrladd.Location = new Point(GetControlX(), 8);
            // The width set below adds 20 per gap: items 136, 120 and 80 wide give 336 + 2 × 20 =
            // 376.
            controlWidth = controlWidth + ctrladd.Width;

            //重设定容器的宽度
            this.Width = controlWidth + (this.Controls.Count - 1) * 20;

            //设置记录总数
            NaviCount = no+1;
        }

        /// <summary>
        /// 当前可用Controls的宽所占用的Width值(x的可用值)
        /// </summary>
        /// <returns></returns>
        public int GetControlX()
        {
            // With zero or one control the loop is skipped and x stays 0, so the first item sits
            // at the left edge.
            int x = 0;

            //首次创建每个导航
            if (this.Controls.Count > 1)
            {
                // Earlier items 136 and 120 wide give x = (136 + 20) + (120 + 20) = 296.
                for (int i = 0; i < this.Controls.Count - 1; i++)
                {
                    //+间距
                    CtrlNavi ctrlNavi = this.Controls[i] as CtrlNavi;
                    if (ctrlNavi != null)
                    {
                        x += ctrlNavi.Width + 20;
                    }
                }
            }

            return x;
        }

        /// <summary>
        /// 向上一步 业务层若通过Flase则问点击页码减一步处理
        /// </summary>
        /// <returns>还有上一步：true，没有false</returns>
        public bool LastStep()
        {
            //页码已到第一步，不能再往上一步
            if (CurrentNaviNo - 1 < 1)
            {
                // At step 1 nothing changes and no state is redrawn.
                return false;
            }

            CurrentNaviNo--;
            SetNaviStatus(CurrentNaviNo);//设置导航的状态
            return true;
        }
       /// <summary>
        /// 向下一步 业务层若通过Flase则问点击页码加一步处理
       /// </summary>
       /// <returns>还有下一步：true，没有false</returns>
        public bool NextStep()
        {
            //页码已到最后一步
            if (CurrentNaviNo + 1 >= this.NaviCount)
            {
                // Reaching the last item clamps to NaviCount and returns false: with NaviCount 4,
                // NextStep from step 3 selects step 4 and returns false.
                CurrentNaviNo = this.NaviCount;
                SetNaviStatus(CurrentNaviNo);//设置导航的状态

                return false;
            }

            CurrentNaviNo++;
            SetNaviStatus(CurrentNaviNo);//设置导航的状态
            return true;
        }
        /// <summary>
        /// 设置导航的状态
        /// </summary>
        /// <param name="currentNaviNo"></param>
        private void SetNaviStatus(int currentNaviNo)
        {
            //循环所有导航设置状态
            foreach (var item in this.ctrlNaviList)
            {
                //1.通过状态
                if (item.NaviNo < currentNaviNo)
                {
                    // With current step 3, items 1 and 2 are passed, and item 4 is neither passed
                    // nor selected.
                    item.IsPassCurrentNavi = true;
                }
                else
                {
                    item.IsPassCurrentNavi = false;//设置没有通过
                }
                //2.选中状态
                if (item.NaviNo == currentNaviNo)
                {
                    item.IsSelect = true;
                }
                else
                {
                    item.IsSelect = false;//设置为没有选中
                }

            }
        }
        /// <summary>
        /// 加载用户控件
        /// </summary>
        private void CtrlNaviContainer_Load(object sender, EventArgs e)
        {
            // Because items are built here, a tableInfo assigned after construction but before
            // Load is still used.
            CreateNavi();
        }

        /// <summary>
        /// 绘制虚线
        /// </summary>
        private void CtrlNaviContainer_Paint(object sender, PaintEventArgs e)
        {

            Graphics g = e.Graphics;//创建画图画面  
            // 实例化一个画笔 画笔颜色为银色 宽度为1个像素  
            using (Pen p = new Pen(Color.Silver, 1))
            {
                //设置为虚线  
                p.DashStyle = DashStyle.Dash;
                //自定义虚线的间隔为 3个空格 3个实线  
                p.DashPattern = new float[] { 3, 3 };
                // From x = 10 to the right edge at half height; at the designer size 741x48 it
                // runs along y = 24.
                g.DrawLine(p, 10, this.Height / 2, this.Width, this.Height / 2);
            }
        }
    }
}
