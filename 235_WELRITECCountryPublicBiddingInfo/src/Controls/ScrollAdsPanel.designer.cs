namespace WELRITEC.CountryPublicBiddingInfo.Controls
{
    partial class ScrollAdsPanel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 滚动Panel1
        /// </summary>
        private System.Windows.Forms.Panel _adsPanel1;

        /// <summary>
        /// 滚动panel2
        /// </summary>
        private System.Windows.Forms.Panel _adsPanel2;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
