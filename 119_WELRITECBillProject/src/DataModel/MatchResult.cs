/*
 * Groups a display number, a code and content text as three independent strings; the class has no
 * base type, no serialization attributes and no constructor of its own.
 */
namespace WELRITEC.BillProject.DataModel
{
    public class MatchResult
    {
        private string disp;
        /// <summary>
        /// 序号
        /// </summary>
        public string Disp
        {
            get { return disp; }
            set { disp = value; }
        }

        private string code;
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string content;
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }
    }
}
