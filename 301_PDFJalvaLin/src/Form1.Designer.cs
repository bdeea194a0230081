namespace PDF.JalvaLin
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.axNPdfPreview1 = new AxNPdfPreviewLib.AxNPdfPreview();
            ((System.ComponentModel.ISupportInitialize)(this.axNPdfPreview1)).BeginInit();
            this.SuspendLayout();
            // 
            // axNPdfPreview1
            // 
            this.axNPdfPreview1.Enabled = true;
            this.axNPdfPreview1.Location = new System.Drawing.Point(464, 167);
            this.axNPdfPreview1.Name = "axNPdfPreview1";
            this.axNPdfPreview1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axNPdfPreview1.OcxState")));
            this.axNPdfPreview1.Size = new System.Drawing.Size(100, 50);
            this.axNPdfPreview1.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.axNPdfPreview1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.axNPdfPreview1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AxNPdfPreviewLib.AxNPdfPreview axNPdfPreview1;
    }
}
