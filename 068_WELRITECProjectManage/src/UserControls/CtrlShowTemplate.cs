namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 公告模板文档（终止公告）：如公告制作最后一步的文档（CtrlSubmitBulletin），在 191 的 FrmShowDoc 中显示、编辑，并给出其 PDF
    /// </summary>
    public class CtrlShowTemplate : CtrlSubmitBulletin
    {
        public CtrlShowTemplate() : base(null)
        {
        }

        /// <summary>
        /// 文档的 PDF（未打开文档时为空）
        /// </summary>
        public string PdfPath
        {
            get { return _frmShowDoc == null ? null : _frmShowDoc.GetPdfPath(); }
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        public void OpenFile(string docPath)
        {
            RefreshData(docPath, true);
        }
    }
}
