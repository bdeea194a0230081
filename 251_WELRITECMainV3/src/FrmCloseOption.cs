/*
 * Dialog that asks what the close button should do: minimize to the notification area or exit. The
 * two radio buttons keep isExit in step, with Exit setting it true and Min setting it false, and
 * the check box sets isRecord. The caller reads IsExit and IsRecord after the dialog closes. OK
 * and Cancel carry DialogResult values and are the Accept and Cancel buttons, so the caller can
 * check the result before acting on the flags.
 */
namespace WELRITEC.MainV3
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmCloseOption : Form
    {
        private IContainer components = null;
        private bool isRecord;
        /// <summary>
        /// Starts false, which matches rbtMin being checked by default; its handler is attached
        /// after Checked is set, so no event fires during setup.
        /// </summary>
        private bool isExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtMin;
        private System.Windows.Forms.RadioButton rbtExit;
        private System.Windows.Forms.CheckBox chkRecord;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox picTop1;


        public FrmCloseOption()
        {
            this.InitializeComponent();
          }


        public bool IsRecord
        {
            get
            {
                return this.isRecord;
            }
            set
            {
                this.isRecord = value;
            }
        }

        public bool IsExit
        {
            get
            {
                return this.isExit;
            }
            set
            {
                this.isExit = value;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK's DialogResult is OK, so closing here reports OK to a ShowDialog caller.
            base.Close();
        }

        private void chkRecord_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRecord.Checked)
            {
                this.isRecord = true;
            }
            else
            {
                this.isRecord = false;
            }
        }

     

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
             System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloseOption)); //资源管理器

            this.label1 = new System.Windows.Forms.Label();
            this.rbtMin = new System.Windows.Forms.RadioButton();
            this.rbtExit = new System.Windows.Forms.RadioButton();
            this.chkRecord = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.picTop1 = new System.Windows.Forms.PictureBox();
           
            ((System.ComponentModel.ISupportInitialize)(this.picTop1)).BeginInit();
         

            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(57)))), ((int)(((byte)(62)))));
          
            this.label1.Location = new System.Drawing.Point(76, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "您点击了关闭按钮，您希望：";
            // 
            // rbtMin
            // 
            this.rbtMin.AutoSize = true;
            this.rbtMin.Checked = true;
            this.rbtMin.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rbtMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(57)))), ((int)(((byte)(62)))));
            
            this.rbtMin.Location = new System.Drawing.Point(95, 53);
            this.rbtMin.Name = "rbtMin";
            this.rbtMin.Size = new System.Drawing.Size(269, 23);
            this.rbtMin.TabIndex = 1;
            this.rbtMin.TabStop = true;
            this.rbtMin.Text = "最小化到任务栏通知区域，不退出程序(&M)";
            this.rbtMin.UseVisualStyleBackColor = true;
            this.rbtMin.CheckedChanged += new System.EventHandler(this.rbtMin_CheckedChanged);
            // 
            // rbtExit
            // 
            this.rbtExit.AutoSize = true;
            this.rbtExit.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.rbtExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(57)))), ((int)(((byte)(62)))));
          
            this.rbtExit.Location = new System.Drawing.Point(95, 76);
            this.rbtExit.Name = "rbtExit";
            this.rbtExit.Size = new System.Drawing.Size(120, 23);
            this.rbtExit.TabIndex = 2;
            this.rbtExit.Text = "直接退出程序(&E)";
            this.rbtExit.UseVisualStyleBackColor = true;
            this.rbtExit.CheckedChanged += new System.EventHandler(this.rbtExit_CheckedChanged);
            // 
            // chkRecord
            // 
            this.chkRecord.AutoSize = true;
            this.chkRecord.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.chkRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(57)))), ((int)(((byte)(62)))));
           
            this.chkRecord.Location = new System.Drawing.Point(19, 115);
            this.chkRecord.Name = "chkRecord";
            this.chkRecord.Size = new System.Drawing.Size(229, 23);
            this.chkRecord.TabIndex = 3;
            this.chkRecord.Text = "下次不再提示，按本次设置执行(&N)";
            this.chkRecord.UseVisualStyleBackColor = true;
            this.chkRecord.CheckedChanged += new System.EventHandler(this.chkRecord_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(213, 155);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 27);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(295, 155);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 27);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // picTop1
            // 
            this.picTop1.BackColor = System.Drawing.Color.Transparent;
            this.picTop1.ErrorImage = ((System.Drawing.Image)(manager.GetObject("picTop1.ErrorImage")));
            this.picTop1.Image = ((System.Drawing.Image)(manager.GetObject("picTop1.Image")));
            this.picTop1.Location = new System.Drawing.Point(19, 42);
            this.picTop1.Name = "picTop1";
            this.picTop1.Size = new System.Drawing.Size(52, 50);
            this.picTop1.TabIndex = 28;
            this.picTop1.TabStop = false;
            // 
            // FrmCloseConfirm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(382, 194);
            this.Controls.Add(this.picTop1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkRecord);
            this.Controls.Add(this.rbtExit);
            this.Controls.Add(this.rbtMin);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCloseConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "关闭设置";
            ((System.ComponentModel.ISupportInitialize)(this.picTop1)).EndInit();
 
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void rbtExit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtExit.Checked)
            {
                this.isExit = true;
            }
            else
            {
                this.isExit = false;
            }
        }

        private void rbtMin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtMin.Checked)
            {
                this.isExit = false;
            }
            else
            {
                this.isExit = true;
            }
        }

   

    }
}
