/*
 * Lists every pack of the current tender project as a CtrlOpenItem when no opening status is
 * known, picking which opening time to show for each pack. Clicking an item's enter action passes
 * its packs and open type to EnterOpeningRoomController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.RemoteBidOpening.interfaces;
using WELRITEC.ProjectService.Model;
using WELRITEC.RemoteBidOpening.View.Controls;
using WELRITEC.RemoteBidOpening.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.RemoteBidOpening.Controller;
using WELRITEC.RemoteBidOpening.Common;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using WELRITEC.UnityIOC.Main.Controller;
using WELRITEC.UnityIOC.Main;

namespace WELRITEC.RemoteBidOpening.Views.Controls
{
    public class CtrlNoneStatus : UserControl, IShowPackinfoStyle
    {
        private PanelEx pnlContent;
        private PanelEx pnlMain;
        private System.ComponentModel.IContainer components = null;

        public CtrlNoneStatus()
        {
            InitializeComponent();
        }

        public void Init()
        {
            List<Control> controlList = new List<Control>();
            var time = "";
            foreach (PackInfo pack in ProjectInfo.TenderProjectPacks.PackInfoList)
            {
                var item = new CtrlOpenItem();
                item.EnterOpeningRoom += new CtrlOpenItem.EnterOpeningRoomHandle(EnterOpeningRoom);
                // Time choice: the price opening time by default. For a two-stage pack
                // (IsTwoBidOpening "01") the technical opening time is used, unless
                // TechnicalOpeningStatus is "01", in which case the price time is used again.
                time = pack.OpeningTime;
                if (pack.IsTwoBidOpening == "01")
                {
                    time = pack.TechnicalOpeningTime;
                    if(pack.TechnicalOpeningStatus == "01")
                    {
                        LogHelper.WriteLog("远程开标-没有获取到开标状态，展示价格标时间");
                        time = pack.OpeningTime;
                    }
                    // Written for every two-stage pack, including when the price time was chosen
                    // above.
                    LogHelper.WriteLog("远程开标-没有获取到开标状态，展示商务技术标时间");
                }
                // Items are built with open type UnKnown and a null last argument, since no status
                // has been fetched yet.
                item.Init(EnumOpenType.UnKnown, pack, time, null);
                item.Dock = DockStyle.Top;
                controlList.Add(item);
            }
            // With DockStyle.Top, controls later in the collection end up higher, so reversing the
            // list shows the packs top to bottom in PackInfoList order.
            controlList.Reverse(0, controlList.Count);
            pnlMain.Controls.AddRange(controlList.ToArray());
        }

        /// <summary>
        /// Passes this control as the owner along with the clicked item's packs and open type.
        /// </summary>
        private void EnterOpeningRoom(List<PackInfo> packinfolist, EnumOpenType opentype)
        {
            EnterOpeningRoomController.Instance.EnterOpeningRoom(this, packinfolist, opentype);
        }

        public void RefreshData()
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            this.pnlContent = new PanelEx();
            this.pnlMain = new PanelEx();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.pnlMain);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(657, 311);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(657, 311);
            this.pnlMain.TabIndex = 0;
            // 
            // CtrlNoneStatus
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlContent);
            this.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "CtrlNoneStatus";
            this.Size = new Size(657, 311);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
