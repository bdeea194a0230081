/*
 * Shows a bulletin's attachments as a vertical, scrollable list of CtrlAttachmentItem rows inside
 * a white bordered panel and sizes itself to fit them. Init removes any earlier rows, including
 * the seven designer placeholders on first use, and builds one row per attachment. It adds the
 * rows through FormController.ControlInvoke and sets the height to the rows' total, with a floor
 * of 254 pixels. PanelScroll is a panel that hides its scroll bars on Windows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.Attachment;
using WELRITEC.AttachmentModels;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.BiddingInfo.View.Controls 
{
   public  class CtrlShowAttachment :UserControl
    {
        private int ctrlWidth;
        private int ctrlHeight;

        private static readonly object _obj = new object();
        private static CtrlShowAttachment instance = null;

        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private FlowLayoutPanel flowLayoutPanel1;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack1;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack2;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack3;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack4;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack5;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack6;
        private WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack ctrlChangedPack7;
        private System.ComponentModel.IContainer components = null;

        public CtrlShowAttachment() 
        {
            InitializeComponent();
        }

       /// <summary>
       /// Shared instance created on first access; the public constructor still allows separate
       /// instances.
       /// </summary>
       public static CtrlShowAttachment Instance
       {
           get
           {
               if (instance == null)
               {
                   lock (_obj)
                   {
                       instance = new CtrlShowAttachment();
                   }
               }
               return instance;
           }
        }

       public void Init(BulletinInfo bulletinInfo)
       {
           // The children are copied out before Clear so they can still be disposed afterwards,
           // since Clear alone removes them without disposing.
           Control[] oldControls = new Control[flowLayoutPanel1.Controls.Count];
           flowLayoutPanel1.Controls.CopyTo(oldControls, 0);
           flowLayoutPanel1.Controls.Clear();
           foreach (Control oldControl in oldControls)
           {
               oldControl.Dispose();
           }
           // No wrapping plus a zero horizontal maximum keeps the rows in one column with only
           // vertical scrolling.
           flowLayoutPanel1.WrapContents = false;
           flowLayoutPanel1.HorizontalScroll.Maximum = 0;
           flowLayoutPanel1.AutoScroll = true;
           try
           {
               // With a null bulletin or no attachments the panel stays empty and the height keeps
               // its previous value; a null AttachmentList throws into the catch.
               if (bulletinInfo != null && bulletinInfo.AttachmentList.Count > 0)
               {
                   int hight = 0;
                   List<CtrlAttachmentItem> ctrlAttachmentItems = new List<CtrlAttachmentItem>();

                   foreach (AttachmentFile attachmentFile in bulletinInfo.AttachmentList)
                   {
                       CtrlAttachmentItem ctrlAttachmentItem = new CtrlAttachmentItem();
                       // Each row is named after the attachment Id, so lookups by key in Controls
                       // find it.
                       ctrlAttachmentItem.Name = attachmentFile.Id;
                       ctrlAttachmentItem.Init(attachmentFile);
                       ctrlAttachmentItems.Add(ctrlAttachmentItem);

                       // Sums the row heights without margins or padding.
                       hight += ctrlAttachmentItem.Height;
                   }
                   if (ctrlAttachmentItems.Count>0)
                   {
                       // Only the AddRange goes through ControlInvoke; clearing, disposal and the
                       // height change run on the calling thread.
                       FormController.Instance.ControlInvoke(this, new MethodInvoker(() => flowLayoutPanel1.Controls.AddRange(ctrlAttachmentItems.ToArray())));
                       // For example, rows totalling 105 px give Height 254, and rows totalling
                       // 350 px give Height 350.
                       if (hight>254)
                       {
                           this.Height = hight;
                       }
                       else
                       {
                           this.Height = 254;
                       }
                   }
               }
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("招标公告——显示附件列表失败！"+ex.Message,ex);
           }
       }

       protected override void Dispose(bool disposing)
       {
           if (disposing && components != null)
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

       /// <summary>
       /// Designer layout: a 253x250 control filled by the bordered panel and a top-down flow panel
       /// holding seven placeholder CtrlChangedPack rows, which Init disposes.
       /// </summary>
       private void InitializeComponent()
       {
           Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
           this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
           this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
           this.ctrlChangedPack1 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack2 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack3 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack4 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack5 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack6 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.ctrlChangedPack7 = new WELRITEC.FormBase.Controls.ChangePackInfos.CtrlChangedPack();
           this.pnlAddAttachment.SuspendLayout();
           this.flowLayoutPanel1.SuspendLayout();
           this.SuspendLayout();
           // 
           // pnlAddAttachment
           // 
           this.pnlAddAttachment.BackColor = System.Drawing.Color.White;
           borderRenderStyle.LineColor = System.Drawing.Color.LightGray;
           borderRenderStyle.LineWidth = 1F;
           this.pnlAddAttachment.BorderRenderStyle = borderRenderStyle;
           this.pnlAddAttachment.Controls.Add(this.flowLayoutPanel1);
           this.pnlAddAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
           this.pnlAddAttachment.Location = new System.Drawing.Point(0, 0);
           this.pnlAddAttachment.Name = "pnlAddAttachment";
           this.pnlAddAttachment.Padding = new System.Windows.Forms.Padding(1);
           this.pnlAddAttachment.Size = new System.Drawing.Size(253, 250);
           this.pnlAddAttachment.TabIndex = 36;
           // 
           // flowLayoutPanel1
           // 
           this.flowLayoutPanel1.AutoScroll = true;
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack1);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack2);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack3);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack4);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack5);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack6);
           this.flowLayoutPanel1.Controls.Add(this.ctrlChangedPack7);
           this.flowLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
           this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
           this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
           this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 1);
           this.flowLayoutPanel1.Name = "flowLayoutPanel1";
           this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
           this.flowLayoutPanel1.Size = new System.Drawing.Size(251, 248);
           this.flowLayoutPanel1.TabIndex = 2;
           // 
           // ctrlChangedPack1
           // 
           this.ctrlChangedPack1.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack1.Location = new System.Drawing.Point(13, 4);
           this.ctrlChangedPack1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack1.Name = "ctrlChangedPack1";
           this.ctrlChangedPack1.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack1.TabIndex = 0;
           // 
           // ctrlChangedPack2
           // 
           this.ctrlChangedPack2.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack2.Location = new System.Drawing.Point(13, 47);
           this.ctrlChangedPack2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack2.Name = "ctrlChangedPack2";
           this.ctrlChangedPack2.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack2.TabIndex = 1;
           // 
           // ctrlChangedPack3
           // 
           this.ctrlChangedPack3.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack3.Location = new System.Drawing.Point(13, 90);
           this.ctrlChangedPack3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack3.Name = "ctrlChangedPack3";
           this.ctrlChangedPack3.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack3.TabIndex = 2;
           // 
           // ctrlChangedPack4
           // 
           this.ctrlChangedPack4.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack4.Location = new System.Drawing.Point(13, 133);
           this.ctrlChangedPack4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack4.Name = "ctrlChangedPack4";
           this.ctrlChangedPack4.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack4.TabIndex = 3;
           // 
           // ctrlChangedPack5
           // 
           this.ctrlChangedPack5.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack5.Location = new System.Drawing.Point(13, 176);
           this.ctrlChangedPack5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack5.Name = "ctrlChangedPack5";
           this.ctrlChangedPack5.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack5.TabIndex = 4;
           // 
           // ctrlChangedPack6
           // 
           this.ctrlChangedPack6.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack6.Location = new System.Drawing.Point(187, 4);
           this.ctrlChangedPack6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack6.Name = "ctrlChangedPack6";
           this.ctrlChangedPack6.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack6.TabIndex = 5;
           // 
           // ctrlChangedPack7
           // 
           this.ctrlChangedPack7.BackColor = System.Drawing.Color.White;
           this.ctrlChangedPack7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.ctrlChangedPack7.Location = new System.Drawing.Point(187, 47);
           this.ctrlChangedPack7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ctrlChangedPack7.Name = "ctrlChangedPack7";
           this.ctrlChangedPack7.Size = new System.Drawing.Size(168, 35);
           this.ctrlChangedPack7.TabIndex = 6;
           // 
           // CtrlShowAttachment
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.Controls.Add(this.pnlAddAttachment);
           this.Cursor = System.Windows.Forms.Cursors.Default;
           this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
           this.Name = "CtrlShowAttachment";
           this.Size = new System.Drawing.Size(253, 250);
           this.pnlAddAttachment.ResumeLayout(false);
           this.flowLayoutPanel1.ResumeLayout(false);
           this.ResumeLayout(false);
       }
    }

    /// <summary>
    /// Panel that suppresses its scroll bars on every window message it processes.
    /// </summary>
    public class PanelScroll : Comm.Controls.VCL.PanelEx
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowScrollBar(IntPtr hWnd, int wBar, int bShow);

        private System.ComponentModel.IContainer components = null;

        public PanelScroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowScrollBar with bar 3 (SB_BOTH) and show 0 hides both bars before each message is
        /// handled, so they stay hidden even when scrolling would bring them back.
        /// </summary>
        protected override void WndProc(ref Message m_Msg)
        {
            // user32 exists on Windows only (Mono's X11 windows keep their bars).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                ShowScrollBar(m_Msg.HWnd, 3, 0);
            base.WndProc(ref m_Msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "PanelScroll";
            this.ResumeLayout(false);
        }
    }
}
