using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using System.IO;
using WELRITEC.Res;

namespace WELRITEC.FillBidFile.View
{
    public class FrmSavePDF : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private List<Model.BookMarkItem> ListBookMarkItem; //书签列表
        private string WordFilePath;     //模板word文件存储路径
        private string EditBufferPath;   //编制缓冲区路径
        private BaseModel.BidFileIndexItem DocumentStruct;//标书文档结构
        private Comm.Controls.VCL.PanelEx pnlPicWithoutPic;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTipWithoutPic;

        public FrmSavePDF(List<Model.BookMarkItem> listBookMarkItem, string wordFilePath, string editBufferPath, BaseModel.BidFileIndexItem documentStruct)
        {
            InitializeComponent();

            ListBookMarkItem = listBookMarkItem;
            WordFilePath = wordFilePath;
            EditBufferPath = editBufferPath;
            DocumentStruct = documentStruct;
        }

        private void FrmSavePDF_Load(object sender, EventArgs e)
        {
            Thread thrd = new Thread(SavePDFFile);
            thrd.Start();  //赋值完成后启动线程 
        }

        public void SavePDFFile()
        {
            if (ReplaceWordBookMark(ListBookMarkItem, WordFilePath, EditBufferPath, DocumentStruct))
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.DialogResult = DialogResult.OK;
                }));

            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.DialogResult = DialogResult.Cancel;
                }));

            }
        }


        public bool ReplaceWordBookMark(List<Model.BookMarkItem> listBookMarkItem, string wordFilePath, string editBufferPath, BaseModel.BidFileIndexItem documentStruct)
        {
            try
            {
                Dictionary<string, string[]> dicMark = new Dictionary<string, string[]>();
                foreach (Model.BookMarkItem item in listBookMarkItem)
                {
                    string[] arrMarkVal = new string[4] { item.BookMarkValue, item.BookMarkType, "", "" };

                    dicMark.Add(item.BookMarkName, arrMarkVal);
                }

                if (Comm.Library.AsposeHelper.AsposeHelper.ReplaceMark(dicMark, wordFilePath, Path.Combine(EditBufferPath, string.Format("{0}.pdf", documentStruct.FileId)), WaringFunc))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal("生成PDF文件失败" + ex.Message);
                }));
                Comm.Library.Log.LogHelper.WriteLog("替换标签时异常", ex);
                return false;
            }
        }

        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
                }));

            }

        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELRITEC.FillBidFile.View.FrmSavePDF));
            this.pnlPicWithoutPic = new Comm.Controls.VCL.PanelEx();
            this.lblTipWithoutPic = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlPicWithoutPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPicWithoutPic
            // 
            this.pnlPicWithoutPic.BackColor = System.Drawing.Color.DimGray;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlPicWithoutPic.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlPicWithoutPic.Controls.Add(this.picLoading);
            this.pnlPicWithoutPic.Controls.Add(this.lblTipWithoutPic);
            this.pnlPicWithoutPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPicWithoutPic.Location = new System.Drawing.Point(0, 0);
            this.pnlPicWithoutPic.Name = "pnlPicWithoutPic";
            this.pnlPicWithoutPic.Size = new System.Drawing.Size(315, 68);
            this.pnlPicWithoutPic.TabIndex = 8;
            // 
            // lblTipWithoutPic
            // 
            this.lblTipWithoutPic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipWithoutPic.AutoEllipsis = true;
            this.lblTipWithoutPic.BackColor = System.Drawing.Color.Transparent;
            this.lblTipWithoutPic.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipWithoutPic.ForeColor = System.Drawing.Color.White;
            this.lblTipWithoutPic.Location = new System.Drawing.Point(68, 22);
            this.lblTipWithoutPic.Name = "lblTipWithoutPic";
            this.lblTipWithoutPic.Size = new System.Drawing.Size(236, 19);
            this.lblTipWithoutPic.TabIndex = 0;
            this.lblTipWithoutPic.Text = "正在保存数据";
            // 
            // picLoading
            // 
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(7, 7);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(50, 50);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLoading.TabIndex = 18;
            this.picLoading.TabStop = false;
            // 
            // FrmSavePDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 68);
            this.Controls.Add(this.pnlPicWithoutPic);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSavePDF";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSavePDF";
            this.Load += new System.EventHandler(this.FrmSavePDF_Load);
            this.pnlPicWithoutPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion


    }
}
