using System.Windows.Forms;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ShowDoc;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 公告制作最后一步的公告文档：以模板生成的 Word 文档在 191 的 FrmShowDoc 中显示、编辑，并给出其 PDF
    /// </summary>
    public class CtrlSubmitBulletin : UserControl
    {
        /// <summary>
        /// 显示公告文档的窗体（提交时取其 PDF）
        /// </summary>
        public FrmShowDoc _frmShowDoc;

        /// <summary>
        /// 公告类型，01：招标公告，21：资格预审公告
        /// </summary>
        private string _bulletinType;

        public CtrlSubmitBulletin(string bulletinType)
        {
            _bulletinType = bulletinType;
            Dock = DockStyle.Fill;
            BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 刷新公告文档
        /// </summary>
        /// <param name="docPath">由模板生成的公告文档；为空时保留已打开的文档</param>
        /// <param name="isNewFile">文档是否为新生成的</param>
        public void RefreshData(string docPath, bool isNewFile)
        {
            if (string.IsNullOrEmpty(docPath))
                return;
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
