/*
 * A confirmation dialog for tender packages turning to negotiation, with two modes chosen in the
 * constructor. The Load handler passes the stored list to Initialize, which fills panContainer
 * with one child control per item. In respond mode each child is a removable confirm item: its
 * RemoveCtrlEvent takes it out of the panel, and the form closes once the panel is empty. In view
 * mode the form retitles itself and lists read-only items grouped by response status. The
 * borderless window is dragged by its blue title bar through the Win32 move command.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManager.TenderTurnNego.Controls;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.TenderTurnNego.View
{
    /// <summary>
    /// 招标转谈判窗口
    /// </summary>
    public partial class FrmTenderTurnNegoResp : Form
    {
        #region API
        /// <summary>
        /// Releases the mouse capture the title bar took on MouseDown, so the system move loop
        /// started by SendMessage can track the mouse instead.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region 方法
        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF010 + 0x0002 = 0xF012) as wParam has Windows
        /// move the window as if its caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #endregion

        /// <summary>
        /// Kept until Load, because the panel is filled there and not in the constructor; a null
        /// list leaves the panel empty.
        /// </summary>
        List<TenderTurnNegoInfo> _tenderTurnNegoInfoList = null;
        bool _isRespOrViewInfo = true;
        /// <summary>
        /// True selects respond mode with removable confirm items; false selects the read-only info
        /// view.
        /// </summary>
        public FrmTenderTurnNegoResp(List<TenderTurnNegoInfo> tenderTurnNegoInfoList, bool isRespOrViewInfo)
        {
            InitializeComponent();

            _tenderTurnNegoInfoList = tenderTurnNegoInfoList;
            _isRespOrViewInfo = isRespOrViewInfo;
        }


        #region 初始化数据
        /// <summary>
        /// Nothing in the panel is cleared first, so each call appends another set of controls.
        /// </summary>
        public void Initialize(List<TenderTurnNegoInfo> tenderTurnNegoInfoList)
        {
            if (_isRespOrViewInfo)
            {
                AddCtrlTenderTurnNegoConfirm(tenderTurnNegoInfoList);
            }
            else
            {
                AddCtrlTenderTurnNegoinfo(tenderTurnNegoInfoList);
            }
        }

        /// <summary>
        /// 删除转谈判确认项的控件
        /// </summary>
        /// <param name="ctrl"></param>
        private void ctrl_RemoveCtrlEvent(UserControl ctrl)
        {
            // The final count check runs even when ctrl was not in the panel, so an already empty
            // panel also closes the form.
            if (panContainer.Controls.Count > 0 && panContainer.Controls.Contains(ctrl))
            {
                panContainer.Controls.Remove(ctrl);
                // Scrolling is reset after a removal so the remaining docked items are laid out
                // from the top.
                panContainer.AutoScrollPosition = new Point(0, 0);
                panContainer.VerticalScroll.Value = 0;
            }
            if (panContainer.Controls.Count == 0)
            {
                //不存在需确认项，关闭窗口
                this.Close();
            }
        }

        private void labClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// In both modes this button only closes the form; view mode just relabels it.
        /// </summary>
        private void lblCofim_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 招标转谈判确认信息控价
        /// </summary>
        /// <param name="tenderTurnNegoInfoList"></param>
        private void AddCtrlTenderTurnNegoConfirm(List<TenderTurnNegoInfo> tenderTurnNegoInfoList)
        {
            // Sorts the caller's list in place by PackId, descending (3, 1, 2 becomes 3, 2, 1).
            // With DockStyle.Top each newly added control docks above the earlier ones, so
            // packages read in ascending order on screen.
            tenderTurnNegoInfoList.Sort((x, y) => -x.PackId.CompareTo(y.PackId));
            foreach (TenderTurnNegoInfo tenderTurnNegoInfo in tenderTurnNegoInfoList)
            {
                CtrlTenderTurnNegoConfirm ctrlTenderTurnNegoConfim = new CtrlTenderTurnNegoConfirm(tenderTurnNegoInfo);
                ctrlTenderTurnNegoConfim.RemoveCtrlEvent += ctrl_RemoveCtrlEvent;
                ctrlTenderTurnNegoConfim.Dock = DockStyle.Top;
                panContainer.Controls.Add(ctrlTenderTurnNegoConfim);
            }
        }

        /// <summary>
        /// 招标转谈判信息
        /// </summary>
        /// <param name="tenderTurnNegoInfoList">招标转谈判</param>
        private void AddCtrlTenderTurnNegoinfo(List<TenderTurnNegoInfo> tenderTurnNegoInfoList)
        {
            this.lblFrmText.Text = "招标转谈判信息";
            // The title comes from the first item, so an empty list throws here.
            this.lblMsg.Text = tenderTurnNegoInfoList[0].TenderName + "项目招标转谈判信息";
            this.lblCofim.Text = "关闭";
            List<TenderTurnNegoInfo> tenderTurnNegoInfoListSort = new List<TenderTurnNegoInfo>();
            // Builds three groups in order: statuses other than "01" or "02" (including null),
            // then "02", then "01". Every item falls into exactly one group.
            tenderTurnNegoInfoListSort.AddRange(tenderTurnNegoInfoList.FindAll(m => m.TenderTurnNegoResponseStatus != "01" && m.TenderTurnNegoResponseStatus != "02"));//等待响应状态
            tenderTurnNegoInfoListSort.AddRange(tenderTurnNegoInfoList.FindAll(m => m.TenderTurnNegoResponseStatus == "02"));//确认响应状态
            tenderTurnNegoInfoListSort.AddRange(tenderTurnNegoInfoList.FindAll(m => m.TenderTurnNegoResponseStatus == "01"));//不响应状态
            foreach (TenderTurnNegoInfo tenderTurnNegoInfo in tenderTurnNegoInfoListSort)
            {
                CtrlTenderTurnNegoInfo ctrlTenderTurnNegoInfo = new CtrlTenderTurnNegoInfo(tenderTurnNegoInfo);
                ctrlTenderTurnNegoInfo.Parent = panContainer;
                ctrlTenderTurnNegoInfo.Dock = DockStyle.Top;
                panContainer.Controls.Add(ctrlTenderTurnNegoInfo);
            }
        }
        #endregion

        #region 窗口事件
        #region 拖拽窗口事件
        private void Lbl_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion
        #endregion

        private void FrmTenderTurnNegoResp_Load(object sender, EventArgs e)
        {
            if (_tenderTurnNegoInfoList != null)
            {
                Initialize(_tenderTurnNegoInfoList);
            }
        }

        private void FrmTenderTurnNegoResp_Shown(object sender, EventArgs e)
        {
            // Runs after the form is first displayed and laid out, so the panel opens scrolled to
            // the top.
            panContainer.AutoScrollPosition = new Point(0, 0);
            panContainer.VerticalScroll.Value = 0;
        }
    }
}
