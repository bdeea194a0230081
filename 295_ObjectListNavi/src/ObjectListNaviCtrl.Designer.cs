namespace ObjectListNavi
{
    partial class ObjectListNaviCtrl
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
            this.components = new System.ComponentModel.Container();
            this.flp1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // flp1
            // 
            this.flp1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp1.Location = new System.Drawing.Point(0, 0);
            this.flp1.Margin = new System.Windows.Forms.Padding(0);
            this.flp1.Name = "flp1";
            this.flp1.Size = new System.Drawing.Size(265, 491);
            this.flp1.TabIndex = 0;
            this.flp1.SizeChanged += new System.EventHandler(this.flp1_SizeChanged);
            this.flp1.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flp1_ControlAdded);
            this.flp1.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.flp1_ControlRemoved);
            this.flp1.Paint += new System.Windows.Forms.PaintEventHandler(this.flp1_Paint);
            // 
            // ObjectListNaviCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.flp1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ObjectListNaviCtrl";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(214, 440);
            this.Load += new System.EventHandler(this.ObjectListNaviCtrl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp1;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
