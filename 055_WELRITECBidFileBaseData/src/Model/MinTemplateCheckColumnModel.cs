/*
 * Pairs a column id with its display name; both start null.
 */
namespace WELRITEC.BidFileBaseData.Model
{
    public class MinTemplateCheckColumnModel
    {
        public string ColumnId { get; set; }

        public string ColumnName { get; set; }
    }
}
