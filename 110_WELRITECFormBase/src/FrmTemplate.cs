/*
 * Skinned form whose constructor builds the designer layout, a white panel filling it.
 */
using System.Windows.Forms;
using SkinForm.FormUI;

namespace WELRITEC.FormBase
{
    public partial class FrmTemplate : FrmSkin
    {
        public FrmTemplate()
        {
            InitializeComponent();
        }

        #region 窗体模板

        #endregion 窗体模板

    }
}
