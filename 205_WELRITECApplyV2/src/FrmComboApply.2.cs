/*
 * Private return codes for the combo-apply form's status results.
 */
namespace WELRITEC.ApplyV2
{
    public partial class FrmComboApply : WELRITEC.BaseLibrary.FrmTemplate
    {
        //返回码
        private enum Status : int
        {
            /// <summary>
            /// Each code is a distinct bit.
            /// </summary>
            pass = 4,
            uncom = 8,
            over = 16
        }
    }
}
