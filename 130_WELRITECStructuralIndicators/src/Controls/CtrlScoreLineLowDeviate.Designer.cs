namespace WELRITEC.StructuralIndicators.Controls
{
    partial class CtrlScoreLineLowDeviate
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
            this.plRadioButton = new System.Windows.Forms.Panel();
            this.lblFive = new System.Windows.Forms.Label();
            this.txtDeviatePercentValue = new System.Windows.Forms.TextBox();
            this.lblFourth = new System.Windows.Forms.Label();
            this.cbxOperation = new System.Windows.Forms.ComboBox();
            this.txtDeviatePercentUnit = new System.Windows.Forms.TextBox();
            this.lblDeleteCurrentCondition = new System.Windows.Forms.Label();
            this.lblThird = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.txtDeviateRateEnd = new System.Windows.Forms.TextBox();
            this.txtDeviateRateStart = new System.Windows.Forms.TextBox();
            this.lblFirst = new System.Windows.Forms.Label();
            this.plRadioButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // plRadioButton
            // 
            this.plRadioButton.Controls.Add(this.lblFive);
            this.plRadioButton.Controls.Add(this.txtDeviatePercentValue);
            this.plRadioButton.Controls.Add(this.lblFourth);
            this.plRadioButton.Controls.Add(this.cbxOperation);
            this.plRadioButton.Controls.Add(this.txtDeviatePercentUnit);
            this.plRadioButton.Controls.Add(this.lblDeleteCurrentCondition);
            this.plRadioButton.Controls.Add(this.lblThird);
            this.plRadioButton.Controls.Add(this.lblSecond);
            this.plRadioButton.Controls.Add(this.txtDeviateRateEnd);
            this.plRadioButton.Controls.Add(this.txtDeviateRateStart);
            this.plRadioButton.Controls.Add(this.lblFirst);
            this.plRadioButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plRadioButton.Location = new System.Drawing.Point(0, 0);
            this.plRadioButton.Margin = new System.Windows.Forms.Padding(0);
            this.plRadioButton.Name = "plRadioButton";
            this.plRadioButton.Size = new System.Drawing.Size(800, 31);
            this.plRadioButton.TabIndex = 0;
            this.plRadioButton.Click += new System.EventHandler(this.Click);
            // 
            // lblFive
            // 
            this.lblFive.AutoSize = true;
            this.lblFive.Location = new System.Drawing.Point(515, 5);
            this.lblFive.Name = "lblFive";
            this.lblFive.Size = new System.Drawing.Size(23, 20);
            this.lblFive.TabIndex = 53;
            this.lblFive.Text = "分";
            // 
            // txtDeviatePercentValue
            // 
            this.txtDeviatePercentValue.Location = new System.Drawing.Point(472, 2);
            this.txtDeviatePercentValue.Name = "txtDeviatePercentValue";
            this.txtDeviatePercentValue.Size = new System.Drawing.Size(40, 26);
            this.txtDeviatePercentValue.TabIndex = 52;
            this.txtDeviatePercentValue.Text = "0.0";
            this.txtDeviatePercentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDeviatePercentValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtDeviatePercentValue.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            this.txtDeviatePercentValue.Validated += new System.EventHandler(this.txtDeviatePercentValue_Validated);
            // 
            // lblFourth
            // 
            this.lblFourth.AutoSize = true;
            this.lblFourth.Location = new System.Drawing.Point(403, 5);
            this.lblFourth.Name = "lblFourth";
            this.lblFourth.Size = new System.Drawing.Size(21, 20);
            this.lblFourth.TabIndex = 51;
            this.lblFourth.Text = "%";
            // 
            // cbxOperation
            // 
            this.cbxOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOperation.FormattingEnabled = true;
            this.cbxOperation.Items.AddRange(new object[] {
            "扣",
            "加"});
            this.cbxOperation.Location = new System.Drawing.Point(430, 1);
            this.cbxOperation.Name = "cbxOperation";
            this.cbxOperation.Size = new System.Drawing.Size(40, 28);
            this.cbxOperation.TabIndex = 50;
            // 
            // txtDeviatePercentUnit
            // 
            this.txtDeviatePercentUnit.Location = new System.Drawing.Point(361, 2);
            this.txtDeviatePercentUnit.Name = "txtDeviatePercentUnit";
            this.txtDeviatePercentUnit.Size = new System.Drawing.Size(40, 26);
            this.txtDeviatePercentUnit.TabIndex = 49;
            this.txtDeviatePercentUnit.Text = "1";
            this.txtDeviatePercentUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDeviatePercentUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtDeviatePercentUnit.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            this.txtDeviatePercentUnit.Validated += new System.EventHandler(this.txtDeviatePercentUnit_Validated);
            // 
            // lblDeleteCurrentCondition
            // 
            this.lblDeleteCurrentCondition.AutoSize = true;
            this.lblDeleteCurrentCondition.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblDeleteCurrentCondition.Location = new System.Drawing.Point(648, 5);
            this.lblDeleteCurrentCondition.Name = "lblDeleteCurrentCondition";
            this.lblDeleteCurrentCondition.Size = new System.Drawing.Size(93, 20);
            this.lblDeleteCurrentCondition.TabIndex = 48;
            this.lblDeleteCurrentCondition.Text = "删除当前条件";
            this.lblDeleteCurrentCondition.Click += new System.EventHandler(this.lblDeleteCurrentCondition_Click);
            // 
            // lblThird
            // 
            this.lblThird.AutoSize = true;
            this.lblThird.Location = new System.Drawing.Point(280, 5);
            this.lblThird.Name = "lblThird";
            this.lblThird.Size = new System.Drawing.Size(77, 20);
            this.lblThird.TabIndex = 48;
            this.lblThird.Text = "%时，每高";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Location = new System.Drawing.Point(129, 5);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(105, 20);
            this.lblSecond.TabIndex = 47;
            this.lblSecond.Text = "%，且大于等于";
            // 
            // txtDeviateRateEnd
            // 
            this.txtDeviateRateEnd.Location = new System.Drawing.Point(237, 2);
            this.txtDeviateRateEnd.Name = "txtDeviateRateEnd";
            this.txtDeviateRateEnd.Size = new System.Drawing.Size(40, 26);
            this.txtDeviateRateEnd.TabIndex = 46;
            this.txtDeviateRateEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDeviateRateEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtDeviateRateEnd.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            this.txtDeviateRateEnd.Validated += new System.EventHandler(this.txtDeviateRateEnd_Validated);
            // 
            // txtDeviateRateStart
            // 
            this.txtDeviateRateStart.Location = new System.Drawing.Point(86, 2);
            this.txtDeviateRateStart.Name = "txtDeviateRateStart";
            this.txtDeviateRateStart.Size = new System.Drawing.Size(40, 26);
            this.txtDeviateRateStart.TabIndex = 45;
            this.txtDeviateRateStart.Text = "0.0";
            this.txtDeviateRateStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDeviateRateStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxIsDouble_KeyPress);
            this.txtDeviateRateStart.Leave += new System.EventHandler(this.TextBoxIsDouble_Leave);
            this.txtDeviateRateStart.Validated += new System.EventHandler(this.txtDeviateRateStart_Validated);
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.Location = new System.Drawing.Point(3, 5);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(79, 20);
            this.lblFirst.TabIndex = 44;
            this.lblFirst.Text = "偏差率小于";
            // 
            // CtrlScoreLineLowDeviate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.plRadioButton);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlScoreLineLowDeviate";
            this.Size = new System.Drawing.Size(800, 31);
            this.plRadioButton.ResumeLayout(false);
            this.plRadioButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plRadioButton;
        private System.Windows.Forms.Label lblThird;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.TextBox txtDeviateRateEnd;
        private System.Windows.Forms.TextBox txtDeviateRateStart;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.TextBox txtDeviatePercentUnit;
        private System.Windows.Forms.Label lblFive;
        private System.Windows.Forms.TextBox txtDeviatePercentValue;
        private System.Windows.Forms.Label lblFourth;
        private System.Windows.Forms.ComboBox cbxOperation;
        private System.Windows.Forms.Label lblDeleteCurrentCondition;
    }
}
