/*
 * Declares the main form's delegate types for callbacks that pass an evaluation method, or a
 * template type code with a material id.
 */
using WELRITEC.StructuralIndicators.Common;
using System.Windows.Forms;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : Form
    {
        public delegate void SaveEvalMethod(EvalMethodEnum evalMethod);
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);
    }
}
