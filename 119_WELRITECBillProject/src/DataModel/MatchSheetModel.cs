/*
 * Describes one sheet for matching: its name, its index kept as a string, whether it is required,
 * whether it was matched and the sheet name it was matched to. Nothing here sets IsMatch or
 * MatchName, so they keep their values until a caller sets them.
 */
namespace WELRITEC.BillProject.DataModel
{
    public class MatchSheetModel
    {
        private string sheetName;
        /// <summary>
        /// Sheet页名称
        /// </summary>
        public string SheetName
        {
            get { return sheetName; }
            set { sheetName = value; }
        }
        private string sheetIndex;
        /// <summary>
        /// SHeet页索引
        /// </summary>
        public string SheetIndex
        {
            get { return sheetIndex; }
            set { sheetIndex = value; }
        }

        /// <summary>
        /// The explicit false matches the bool default, so a new model counts as optional until
        /// IsMust is set.
        /// </summary>
        private bool isMust= false;
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool IsMust
        {
            get { return isMust; }
            set { isMust = value; }
        }

        private bool isMatch;
        /// <summary>
        /// 是否匹配
        /// </summary>
        public bool IsMatch
        {
            get { return isMatch; }
            set { isMatch = value; }
        }

        private string matchName;
        /// <summary>
        /// 匹配的名称（Sheet表名称）
        /// </summary>
        public string MatchName
        {
            get { return matchName; }
            set { matchName = value; }
        }
    }
}
