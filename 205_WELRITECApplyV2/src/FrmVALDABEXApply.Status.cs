/*
 * Declares a private integer-backed status enum nested in the apply form.
 */
using WELRITEC.BaseLibrary;

namespace WELRITEC.ApplyV2
{
    public partial class FrmVALDABEXApply : FrmTemplate
    {
        /// <summary>
        /// Each value is a distinct single bit, and none is zero.
        /// </summary>
        private enum Status : int
        {
            pass = 4,
            uncom = 8,
            over = 16,
        }
    }
}
