/*
 * Holds an id, a string value and a highlight flag that defaults to false.
 */
namespace WELRITEC.BidFileBaseData.Model
{
    public class MinTemplateCheckDataModel
    {
        public string Id { get; set; }

        public string DataValue { get; set; }

        public bool IsHighlight { get; set; }
    }
}
