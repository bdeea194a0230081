/*
 * Callback that passes a chosen model config item and its sender.
 */
using WELRITEC.QualificationAutoReference.Model;

namespace WELRITEC.QualificationAutoReference.Controls
{
    public delegate void DeleSelectedReferenceItem(ModelConfigItem modelConfigItem,object sender);
}
