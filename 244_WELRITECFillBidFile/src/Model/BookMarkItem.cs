/*
 * Carries one bookmark's name, value and type as plain strings.
 */
namespace WELRITEC.FillBidFile.Model
{
    public class BookMarkItem
    {
        public string DataId { get; set; }
        public string BookMarkName { get; set; }
        public string BookMarkValue { get; set; }
        public string BookMarkType { get; set; }
    }
}
