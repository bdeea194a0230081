namespace WELRITEC.BidLibrary.View.controls
{
    partial class Ctrl_StepControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pcb_Number5 = new System.Windows.Forms.PictureBox();
            this.pcb_Number4 = new System.Windows.Forms.PictureBox();
            this.pcb_Number3 = new System.Windows.Forms.PictureBox();
            this.pcb_Number2 = new System.Windows.Forms.PictureBox();
            this.pcb_Number1 = new System.Windows.Forms.PictureBox();
            this.lbl_StepFive = new System.Windows.Forms.Label();
            this.lbl_StepFour = new System.Windows.Forms.Label();
            this.lbl_StepThree = new System.Windows.Forms.Label();
            this.lbl_StepTwo = new System.Windows.Forms.Label();
            this.lbl_StepOne = new System.Windows.Forms.Label();
            this.pcb_StepFive = new System.Windows.Forms.PictureBox();
            this.pcb_StepFour = new System.Windows.Forms.PictureBox();
            this.pcb_StepThree = new System.Windows.Forms.PictureBox();
            this.pcb_StepTwo = new System.Windows.Forms.PictureBox();
            this.pcb_StepOne = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepOne)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pcb_Number5);
            this.pnlMain.Controls.Add(this.pcb_Number4);
            this.pnlMain.Controls.Add(this.pcb_Number3);
            this.pnlMain.Controls.Add(this.pcb_Number2);
            this.pnlMain.Controls.Add(this.pcb_Number1);
            this.pnlMain.Controls.Add(this.lbl_StepFive);
            this.pnlMain.Controls.Add(this.lbl_StepFour);
            this.pnlMain.Controls.Add(this.lbl_StepThree);
            this.pnlMain.Controls.Add(this.lbl_StepTwo);
            this.pnlMain.Controls.Add(this.lbl_StepOne);
            this.pnlMain.Controls.Add(this.pcb_StepFive);
            this.pnlMain.Controls.Add(this.pcb_StepFour);
            this.pnlMain.Controls.Add(this.pcb_StepThree);
            this.pnlMain.Controls.Add(this.pcb_StepTwo);
            this.pnlMain.Controls.Add(this.pcb_StepOne);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1115, 40);
            this.pnlMain.TabIndex = 4;
            // 
            // pcb_Number5
            // 
            this.pcb_Number5.BackColor = System.Drawing.Color.FromArgb(226, 246, 218);
            this.pcb_Number5.Image = global::WELRITEC.BidLibrary.Properties.Resources._5grey;
            this.pcb_Number5.Location = new System.Drawing.Point(945, 7);
            this.pcb_Number5.Name = "pcb_Number5";
            this.pcb_Number5.Size = new System.Drawing.Size(25, 25);
            this.pcb_Number5.TabIndex = 4;
            this.pcb_Number5.TabStop = false;
            this.pcb_Number5.Click += new System.EventHandler(this.JumpToFifthStep);
            // 
            // pcb_Number4
            // 
            this.pcb_Number4.BackColor = System.Drawing.Color.FromArgb(226, 246, 218);
            this.pcb_Number4.Image = global::WELRITEC.BidLibrary.Properties.Resources._4red;
            this.pcb_Number4.Location = new System.Drawing.Point(712, 7);
            this.pcb_Number4.Name = "pcb_Number4";
            this.pcb_Number4.Size = new System.Drawing.Size(25, 25);
            this.pcb_Number4.TabIndex = 4;
            this.pcb_Number4.TabStop = false;
            this.pcb_Number4.Click += new System.EventHandler(this.JumpToFourthStep);
            // 
            // pcb_Number3
            // 
            this.pcb_Number3.BackColor = System.Drawing.Color.FromArgb(226, 246, 218);
            this.pcb_Number3.Image = global::WELRITEC.BidLibrary.Properties.Resources._3red;
            this.pcb_Number3.Location = new System.Drawing.Point(494, 7);
            this.pcb_Number3.Name = "pcb_Number3";
            this.pcb_Number3.Size = new System.Drawing.Size(25, 25);
            this.pcb_Number3.TabIndex = 4;
            this.pcb_Number3.TabStop = false;
            this.pcb_Number3.Click += new System.EventHandler(this.JumpToThirdStep);
            // 
            // pcb_Number2
            // 
            this.pcb_Number2.BackColor = System.Drawing.Color.FromArgb(226, 246, 218);
            this.pcb_Number2.Image = global::WELRITEC.BidLibrary.Properties.Resources._2green;
            this.pcb_Number2.Location = new System.Drawing.Point(258, 7);
            this.pcb_Number2.Name = "pcb_Number2";
            this.pcb_Number2.Size = new System.Drawing.Size(25, 25);
            this.pcb_Number2.TabIndex = 4;
            this.pcb_Number2.TabStop = false;
            this.pcb_Number2.Click += new System.EventHandler(this.JumpToSecondStep);
            // 
            // pcb_Number1
            // 
            this.pcb_Number1.BackColor = System.Drawing.Color.FromArgb(226, 246, 218);
            this.pcb_Number1.Image = global::WELRITEC.BidLibrary.Properties.Resources._1grey;
            this.pcb_Number1.Location = new System.Drawing.Point(19, 7);
            this.pcb_Number1.Name = "pcb_Number1";
            this.pcb_Number1.Size = new System.Drawing.Size(25, 25);
            this.pcb_Number1.TabIndex = 4;
            this.pcb_Number1.TabStop = false;
            this.pcb_Number1.Click += new System.EventHandler(this.JumpToFirstStep);
            // 
            // lbl_StepFive
            // 
            this.lbl_StepFive.AutoSize = true;
            this.lbl_StepFive.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_StepFive.Location = new System.Drawing.Point(991, 10);
            this.lbl_StepFive.Name = "lbl_StepFive";
            this.lbl_StepFive.Size = new System.Drawing.Size(39, 20);
            this.lbl_StepFive.TabIndex = 1;
            this.lbl_StepFive.Text = "附件";
            this.lbl_StepFive.Click += new System.EventHandler(this.JumpToFifthStep);
            // 
            // lbl_StepFour
            // 
            this.lbl_StepFour.AutoSize = true;
            this.lbl_StepFour.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_StepFour.Location = new System.Drawing.Point(753, 10);
            this.lbl_StepFour.Name = "lbl_StepFour";
            this.lbl_StepFour.Size = new System.Drawing.Size(84, 20);
            this.lbl_StepFour.TabIndex = 1;
            this.lbl_StepFour.Text = "现金流量表";
            this.lbl_StepFour.Click += new System.EventHandler(this.JumpToFourthStep);
            // 
            // lbl_StepThree
            // 
            this.lbl_StepThree.AutoSize = true;
            this.lbl_StepThree.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_StepThree.Location = new System.Drawing.Point(537, 10);
            this.lbl_StepThree.Name = "lbl_StepThree";
            this.lbl_StepThree.Size = new System.Drawing.Size(54, 20);
            this.lbl_StepThree.TabIndex = 1;
            this.lbl_StepThree.Text = "利润表";
            this.lbl_StepThree.Click += new System.EventHandler(this.JumpToThirdStep);
            // 
            // lbl_StepTwo
            // 
            this.lbl_StepTwo.AutoSize = true;
            this.lbl_StepTwo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_StepTwo.Location = new System.Drawing.Point(303, 10);
            this.lbl_StepTwo.Name = "lbl_StepTwo";
            this.lbl_StepTwo.Size = new System.Drawing.Size(84, 20);
            this.lbl_StepTwo.TabIndex = 1;
            this.lbl_StepTwo.Text = "资产负债表";
            this.lbl_StepTwo.Click += new System.EventHandler(this.JumpToSecondStep);
            // 
            // lbl_StepOne
            // 
            this.lbl_StepOne.AutoSize = true;
            this.lbl_StepOne.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_StepOne.Location = new System.Drawing.Point(57, 10);
            this.lbl_StepOne.Name = "lbl_StepOne";
            this.lbl_StepOne.Size = new System.Drawing.Size(103, 20);
            this.lbl_StepOne.TabIndex = 0;
            this.lbl_StepOne.Text = "财务基本情况 ";
            this.lbl_StepOne.Click += new System.EventHandler(this.JumpToFirstStep);
            // 
            // pcb_StepFive
            // 
            this.pcb_StepFive.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcb_StepFive.Image = global::WELRITEC.BidLibrary.Properties.Resources.EndStepUnfinished;
            this.pcb_StepFive.Location = new System.Drawing.Point(900, 0);
            this.pcb_StepFive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pcb_StepFive.Name = "pcb_StepFive";
            this.pcb_StepFive.Size = new System.Drawing.Size(213, 40);
            this.pcb_StepFive.TabIndex = 3;
            this.pcb_StepFive.TabStop = false;
            this.pcb_StepFive.Click += new System.EventHandler(this.JumpToFifthStep);
            // 
            // pcb_StepFour
            // 
            this.pcb_StepFour.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcb_StepFour.Image = global::WELRITEC.BidLibrary.Properties.Resources.MiddleStepFinished;
            this.pcb_StepFour.Location = new System.Drawing.Point(675, 0);
            this.pcb_StepFour.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pcb_StepFour.Name = "pcb_StepFour";
            this.pcb_StepFour.Size = new System.Drawing.Size(225, 40);
            this.pcb_StepFour.TabIndex = 2;
            this.pcb_StepFour.TabStop = false;
            this.pcb_StepFour.Click += new System.EventHandler(this.JumpToFourthStep);
            // 
            // pcb_StepThree
            // 
            this.pcb_StepThree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcb_StepThree.Image = global::WELRITEC.BidLibrary.Properties.Resources.MiddleStepFinished;
            this.pcb_StepThree.Location = new System.Drawing.Point(450, 0);
            this.pcb_StepThree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pcb_StepThree.Name = "pcb_StepThree";
            this.pcb_StepThree.Size = new System.Drawing.Size(225, 40);
            this.pcb_StepThree.TabIndex = 2;
            this.pcb_StepThree.TabStop = false;
            this.pcb_StepThree.Click += new System.EventHandler(this.JumpToThirdStep);
            // 
            // pcb_StepTwo
            // 
            this.pcb_StepTwo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcb_StepTwo.Image = global::WELRITEC.BidLibrary.Properties.Resources.MiddleStepFinished;
            this.pcb_StepTwo.Location = new System.Drawing.Point(225, 0);
            this.pcb_StepTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pcb_StepTwo.Name = "pcb_StepTwo";
            this.pcb_StepTwo.Size = new System.Drawing.Size(225, 40);
            this.pcb_StepTwo.TabIndex = 2;
            this.pcb_StepTwo.TabStop = false;
            this.pcb_StepTwo.Click += new System.EventHandler(this.JumpToSecondStep);
            // 
            // pcb_StepOne
            // 
            this.pcb_StepOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.pcb_StepOne.Image = global::WELRITEC.BidLibrary.Properties.Resources.StartStepFinished;
            this.pcb_StepOne.Location = new System.Drawing.Point(0, 0);
            this.pcb_StepOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pcb_StepOne.Name = "pcb_StepOne";
            this.pcb_StepOne.Size = new System.Drawing.Size(225, 40);
            this.pcb_StepOne.TabIndex = 0;
            this.pcb_StepOne.TabStop = false;
            this.pcb_StepOne.Click += new System.EventHandler(this.JumpToFirstStep);
            // 
            // Ctrl_StepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Ctrl_StepControl";
            this.Size = new System.Drawing.Size(1115, 40);
            this.Load += new System.EventHandler(this.Ctrl_StepControl_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_Number1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_StepOne)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lbl_StepFive;
        private System.Windows.Forms.Label lbl_StepFour;
        private System.Windows.Forms.Label lbl_StepThree;
        private System.Windows.Forms.Label lbl_StepTwo;
        private System.Windows.Forms.Label lbl_StepOne;
        private System.Windows.Forms.PictureBox pcb_StepOne;
        private System.Windows.Forms.PictureBox pcb_StepFour;
        private System.Windows.Forms.PictureBox pcb_StepThree;
        private System.Windows.Forms.PictureBox pcb_StepTwo;
        private System.Windows.Forms.PictureBox pcb_StepFive;
        private System.Windows.Forms.PictureBox pcb_Number1;
        private System.Windows.Forms.PictureBox pcb_Number5;
        private System.Windows.Forms.PictureBox pcb_Number4;
        private System.Windows.Forms.PictureBox pcb_Number3;
        private System.Windows.Forms.PictureBox pcb_Number2;
    }
}
