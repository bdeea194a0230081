/*
 * Declares an internal class with no members or behavior.
 */
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Model;

namespace WELRITEC.StructuralIndicators.BussinessLogic.EvalTypeVisitor
{
    class EvalTypeStructure
    {
    }
}
