namespace WELRITEC.BidFileBuilder.View.Controls
{
    partial class CtrlBidFile
    {
        private ObjectListViewEx.OLVColumn olvColFileSize;
        private System.Windows.Forms.ToolStripMenuItem delSelectFile;
    }
}
