/*
 * Base of the average and evaluation price classes, holding one public string field.
 */
namespace WELRITEC.BaseModel.EvaluationFactors
{
  public class CBasePrice
    {
       public  string _basePricePoint = "";
    }
}
