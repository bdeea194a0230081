/*
 * Two property bags for sheet matching: MatchResult carries a Disp and Code pair with a Content
 * message, and MatchSheetModel pairs an expected sheet name with a required flag, a match flag and
 * the name it matched. Neither is marked [Serializable], and every property just stores what is
 * assigned.
 */
namespace WELRITEC.Bill.RALVOBEX.Model
{
    /// <summary>
    /// 匹配结果
    /// </summary>
    public class MatchResult
    {
        /// <summary>
        /// 工作簿编码
        /// </summary>
        private string disp;
        public string Disp
        {
            get
            {
                return disp;
            }
            set
            {
                disp = value;
            }
        }
        /// <summary>
        /// sheet编码
        /// </summary>
        private string code;
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        /// <summary>
        /// 反馈信息
        /// </summary>
        private string content;
        public string Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
            }
        }
    }

    /// <summary>
    /// 工作簿匹配model
    /// </summary>
    public class MatchSheetModel
    {
        /// <summary>
        /// 工作簿名称
        /// </summary>
        private string sheetName;
        public string SheetName
        {
            get
            {
                return sheetName;
            }
            set
            {
                sheetName = value;
            }
        }
        /// <summary>
        /// 对应于数据库表名称
        /// </summary>
        private string sheetIndex;
        /// <summary>
        /// SheetIndex is typed as string, so it holds text rather than a numeric position.
        /// </summary>
        public string SheetIndex
        {
            get
            {
                return sheetIndex;
            }
            set
            {
                sheetIndex = value;
            }
        }
        /// <summary>
        /// 是否是必填项
        /// </summary>
        private bool isMust;
        /// <summary>
        /// IsMust defaults to false, so an instance whose flag is never set counts as not required.
        /// </summary>
        public bool IsMust
        {
            get
            {
                return isMust;
            }
            set
            {
                isMust = value;
            }
        }
        /// <summary>
        /// 是否匹配成功
        /// </summary>
        private bool isMatch;
        /// <summary>
        /// IsMatch and MatchName are set independently; nothing here clears MatchName when IsMatch
        /// is false, so an old MatchName can remain next to a false IsMatch.
        /// </summary>
        public bool IsMatch
        {
            get
            {
                return isMatch;
            }
            set
            {
                isMatch = value;
            }
        }
        /// <summary>
        /// 匹配的工作簿名称
        /// </summary>
        private string matchName;
        public string MatchName
        {
            get
            {
                return matchName;
            }
            set
            {
                matchName = value;
            }
        }
    }
}
