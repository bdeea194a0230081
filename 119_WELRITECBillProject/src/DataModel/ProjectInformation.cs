/*
 * Holds one project information item: a numeric ID, a numeric type ID, a name, content text, a
 * string type label and an SQL string. It has no base type and no serialization attributes. The
 * five-argument constructor sets all of these except Sql, which stays null until assigned.
 */
namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 项目信息
    /// </summary>
    public class ProjectInformation
    {
        private int id;
        /// <summary>
        /// 编号
        /// </summary>
        public int INFO_ID
        {
            get { return id; }
            set { id = value; }
        }

        private int type;
        /// <summary>
        /// 类别
        /// </summary>
        public int INFO_TYPE_ID
        {
            get { return type; }
            set { type = value; }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string INFO_NAME
        {
            get { return name; }
            set { name = value; }
        }

        private string information;
        /// <summary>
        /// 内容
        /// </summary>
        public string INFO_CONTENT
        {
            get { return information; }
            set { information = value; }
        }

        /// <summary>
        /// Backs INFO_TYPE, a string kept apart from the int INFO_TYPE_ID; both carry the same
        /// summary, but nothing here keeps them in step.
        /// </summary>
        private string groupId;
        /// <summary>
        /// 类别
        /// </summary>
        public string INFO_TYPE
        {
            get { return groupId; }
            set { groupId = value; }
        }

        private string sql;
        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql
        {
            get { return sql; }
            set { sql = value; }
        }

        public ProjectInformation()
        { 
        }

        /// <summary>
        /// _groupid fills INFO_TYPE, not INFO_TYPE_ID, which comes from _type.
        /// </summary>
        public ProjectInformation(int _id, int _type, string _name, string _infor, string _groupid)
        {
            INFO_ID = _id;
            INFO_TYPE_ID = _type;
            INFO_NAME = _name;
            INFO_CONTENT = _infor;
            INFO_TYPE = _groupid;
        }
    }
}
