/*
 * Carries nine string settings with no behaviour, validation or defaults, so each property stays
 * null until a caller assigns it.
 */
namespace WELRITEC.BidFileMaker
{
    public class GridHeaderAttribute
    {
        /// <summary>
        /// Even the Is-prefixed properties hold plain text, so callers must parse and check the
        /// values.
        /// </summary>
        public string IsNeedFill { get; set; }
        public string Type { get; set; }
        public string IsMust { get; set; }
        public string ColType { get; set; }
        public string IsCount { get; set; }
        public string IsCanEditRow { get; set; }
        public string SubjectTableID { get; set; }
        public string ColHeaderAlignment { get; set; }
        public string ContentAlignment { get; set; }
    }
}
