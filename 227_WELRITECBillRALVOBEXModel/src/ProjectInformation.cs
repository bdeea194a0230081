/*
 * Carries one piece of project information as a plain holder of an id, a type id, a name, content,
 * type text and an Sql string, each property mapping straight to a private field.
 */
using Comm.Library;
using ObjectListViewX;

namespace WELRITEC.Bill.RALVOBEX.Model {
    public class ProjectInformation {
        private int id;
        private int type;
        private string name;
        private string information;
        private string groupId;
        private string sql;

        public int INFO_ID {
            get {
                return id;
            }

            set {
                id = value;
            }
        }

        public int INFO_TYPE_ID {
            get {
                return type;
            }

            set {
                type = value;
            }
        }

        public string INFO_NAME {
            get {
                return name;
            }

            set {
                name = value;
            }
        }

        public string INFO_CONTENT {
            get {
                return information;
            }

            set {
                information = value;
            }
        }


        /// <summary>
        /// INFO_TYPE is a string stored in the field named groupId and is separate from the integer
        /// INFO_TYPE_ID; the constructor fills it from _groupid.
        /// </summary>
        public string INFO_TYPE {
            get {
                return groupId;
            }

            set {
                groupId = value;
            }
        }

        public string Sql {
            get {
                return sql;
            }

            set {
                sql = value;
            }
        }

        public ProjectInformation() { }
        /// <summary>
        /// Sets the first five properties only. Sql is not a parameter and stays null until it is
        /// assigned.
        /// </summary>
        public ProjectInformation(int _id, int _type, string _name,
            string _infor, string _groupid) {
            INFO_ID = _id; INFO_TYPE_ID = _type;
            INFO_NAME = _name; INFO_CONTENT = _infor;
            INFO_TYPE = _groupid;
        }
    }
}
