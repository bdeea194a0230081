/*
 * Kinds of items the data check covers: bid files, evaluation factors, bid price.
 */
namespace WELRITEC.BidFileDataCheckV2.Model
{
   public enum CheckItemType
    {
       BidFile,
       EvaluationFactor,
       BidPrice,
    }
}
