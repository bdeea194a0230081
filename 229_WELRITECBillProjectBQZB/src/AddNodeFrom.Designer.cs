namespace WELRITEC.BillProject.BQZB
{
    partial class AddNodeFrom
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

        private void InitializeComponent()
        {
            this.Add = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.NameLb = new System.Windows.Forms.Label();
            this.NameTex = new System.Windows.Forms.TextBox();
            this.addChild = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Add
            // 
            this.Add.Location = new System.Drawing.Point(28, 212);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(93, 33);
            this.Add.TabIndex = 0;
            this.Add.Text = "添加节点";
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(286, 212);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 33);
            this.Cancel.TabIndex = 1;
            this.Cancel.Text = "关闭";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // NameLb
            // 
            this.NameLb.AutoSize = true;
            this.NameLb.Location = new System.Drawing.Point(28, 27);
            this.NameLb.Name = "NameLb";
            this.NameLb.Size = new System.Drawing.Size(29, 12);
            this.NameLb.TabIndex = 2;
            this.NameLb.Text = "名称";
            // 
            // NameTex
            // 
            this.NameTex.Location = new System.Drawing.Point(111, 24);
            this.NameTex.Name = "NameTex";
            this.NameTex.Size = new System.Drawing.Size(177, 21);
            this.NameTex.TabIndex = 3;
            // 
            // addChild
            // 
            this.addChild.Location = new System.Drawing.Point(144, 212);
            this.addChild.Name = "addChild";
            this.addChild.Size = new System.Drawing.Size(93, 33);
            this.addChild.TabIndex = 4;
            this.addChild.Text = "添加子节点";
            this.addChild.UseVisualStyleBackColor = true;
            this.addChild.Click += new System.EventHandler(this.addChild_Click);
            // 
            // AddNodeFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 279);
            this.ControlBox = false;
            this.Controls.Add(this.addChild);
            this.Controls.Add(this.NameTex);
            this.Controls.Add(this.NameLb);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.Add);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddNodeFrom";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  添加节点";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Label NameLb;
        private System.Windows.Forms.TextBox NameTex;
        private System.Windows.Forms.Button addChild;
    }
}
