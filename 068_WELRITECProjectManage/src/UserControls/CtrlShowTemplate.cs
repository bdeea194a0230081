using System.Windows.Forms;
using WELRITEC.ShowDoc;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 公告模板文档：在 191 的 FrmShowDoc 中显示、编辑模板生成的 Word 文档，并给出其 PDF（提交时上传）
    /// </summary>
    public class CtrlShowTemplate : UserControl
    {
        private FrmShowDoc _frmShowDoc;

        public CtrlShowTemplate()
        {
            BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 文档的 PDF（未打开文档时为空）
        /// </summary>
        public string PdfPath
        {
            get { return _frmShowDoc == null ? null : _frmShowDoc.GetPdfPath(); }
        }

        /// <summary>
        /// 打开文档，数据项取自 FrmMainControl 的 DataItemList
        /// </summary>
        public void OpenFile(string docPath)
        {
            if (_frmShowDoc == null)
            {
                _frmShowDoc = new FrmShowDoc(docPath, FrmMainControl.Manager.DataItemList);
                _frmShowDoc.FormBorderStyle = FormBorderStyle.None;
                _frmShowDoc.TopLevel = false;
                _frmShowDoc.Dock = DockStyle.Fill;
                Controls.Add(_frmShowDoc);
                _frmShowDoc.Show();
            }
            else
            {
                _frmShowDoc.OpenDocFile(docPath, FrmMainControl.Manager.DataItemList);
            }
        }
    }
}
