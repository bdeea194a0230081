namespace WELRITEC.DeliveryBidFileV3
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.labProName = new System.Windows.Forms.Label();
            this.labPackName = new System.Windows.Forms.Label();
            this.labTenderTxt = new System.Windows.Forms.Label();
            this.lblTenderMan = new System.Windows.Forms.Label();
            this.labDeadline = new System.Windows.Forms.Label();
            this.lblTenderEndTime = new System.Windows.Forms.Label();
            this.lblChapter = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.panelFileIndex = new System.Windows.Forms.Panel();
            this.lblMemo = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.lnkRecords = new System.Windows.Forms.LinkLabel();
            this.btnBid = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(80, 2, 37, 124);
            this.pnlTop.Controls.Add(this.labProName);
            this.pnlTop.Controls.Add(this.labPackName);
            this.pnlTop.Controls.Add(this.labTenderTxt);
            this.pnlTop.Controls.Add(this.lblTenderMan);
            this.pnlTop.Controls.Add(this.labDeadline);
            this.pnlTop.Controls.Add(this.lblTenderEndTime);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(798, 120);
            // 
            // labProName
            // 
            this.labProName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.labProName.ForeColor = System.Drawing.Color.White;
            this.labProName.Location = new System.Drawing.Point(20, 10);
            this.labProName.Name = "labProName";
            this.labProName.Size = new System.Drawing.Size(760, 24);
            // 
            // labPackName
            // 
            this.labPackName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labPackName.ForeColor = System.Drawing.Color.White;
            this.labPackName.Location = new System.Drawing.Point(20, 38);
            this.labPackName.Name = "labPackName";
            this.labPackName.Size = new System.Drawing.Size(760, 22);
            // 
            // labTenderTxt
            // 
            this.labTenderTxt.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labTenderTxt.ForeColor = System.Drawing.Color.White;
            this.labTenderTxt.Location = new System.Drawing.Point(20, 66);
            this.labTenderTxt.Name = "labTenderTxt";
            this.labTenderTxt.Size = new System.Drawing.Size(80, 22);
            this.labTenderTxt.Text = "投标人：";
            // 
            // lblTenderMan
            // 
            this.lblTenderMan.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTenderMan.ForeColor = System.Drawing.Color.White;
            this.lblTenderMan.Location = new System.Drawing.Point(100, 66);
            this.lblTenderMan.Name = "lblTenderMan";
            this.lblTenderMan.Size = new System.Drawing.Size(680, 22);
            // 
            // labDeadline
            // 
            this.labDeadline.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labDeadline.ForeColor = System.Drawing.Color.White;
            this.labDeadline.Location = new System.Drawing.Point(20, 92);
            this.labDeadline.Name = "labDeadline";
            this.labDeadline.Size = new System.Drawing.Size(80, 22);
            this.labDeadline.Text = "截止时间：";
            // 
            // lblTenderEndTime
            // 
            this.lblTenderEndTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTenderEndTime.ForeColor = System.Drawing.Color.White;
            this.lblTenderEndTime.Location = new System.Drawing.Point(100, 92);
            this.lblTenderEndTime.Name = "lblTenderEndTime";
            this.lblTenderEndTime.Size = new System.Drawing.Size(680, 22);
            // 
            // lblChapter
            // 
            this.lblChapter.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblChapter.Location = new System.Drawing.Point(20, 160);
            this.lblChapter.Name = "lblChapter";
            this.lblChapter.Size = new System.Drawing.Size(300, 22);
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblState.Location = new System.Drawing.Point(340, 160);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(440, 22);
            this.lblState.Text = "正在加载相关数据...";
            // 
            // panelFileIndex
            // 
            this.panelFileIndex.AutoScroll = true;
            this.panelFileIndex.Location = new System.Drawing.Point(1, 190);
            this.panelFileIndex.Name = "panelFileIndex";
            this.panelFileIndex.Size = new System.Drawing.Size(798, 300);
            // 
            // lblMemo
            // 
            this.lblMemo.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblMemo.Location = new System.Drawing.Point(20, 500);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(760, 40);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.lnkRecords);
            this.panBottom.Controls.Add(this.btnBid);
            this.panBottom.Controls.Add(this.btnClose);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(1, 548);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(798, 50);
            // 
            // lnkRecords
            // 
            this.lnkRecords.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lnkRecords.Location = new System.Drawing.Point(20, 14);
            this.lnkRecords.Name = "lnkRecords";
            this.lnkRecords.Size = new System.Drawing.Size(120, 22);
            this.lnkRecords.Text = "投撤标记录";
            this.lnkRecords.Click += new System.EventHandler(this.lnkRecords_Click);
            // 
            // btnBid
            // 
            this.btnBid.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnBid.Location = new System.Drawing.Point(560, 8);
            this.btnBid.Name = "btnBid";
            this.btnBid.Size = new System.Drawing.Size(100, 34);
            this.btnBid.Text = "投标";
            this.btnBid.Click += new System.EventHandler(this.btnBid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnClose.Location = new System.Drawing.Point(680, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 34);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.panelFileIndex);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblChapter);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.pnlTop);
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投标";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.pnlTop.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label labProName;
        private System.Windows.Forms.Label labPackName;
        private System.Windows.Forms.Label labTenderTxt;
        private System.Windows.Forms.Label lblTenderMan;
        private System.Windows.Forms.Label labDeadline;
        private System.Windows.Forms.Label lblTenderEndTime;
        private System.Windows.Forms.Label lblChapter;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Panel panelFileIndex;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.LinkLabel lnkRecords;
        private System.Windows.Forms.Button btnBid;
        private System.Windows.Forms.Button btnClose;
    }
}
