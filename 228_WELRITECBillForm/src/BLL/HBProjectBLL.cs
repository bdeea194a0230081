/*
 * Concrete bill layer for bill type "01". It stores each abstract BLLBase property in a private
 * field and reads SCALE from obe_construct_project to show a project's building area in a label.
 * The constructor sets only ExcelHelper, so the caller must assign ConfigWorkPath and
 * dataAdapterInstance before the inherited LoadTreeViewForXml is used. All tree building, list
 * loading and deleting are inherited unchanged.
 */
using WELRITEC.BillForm.DAL;
using WELRITEC.BillForm.DataModel;
using Comm.Library;
using Comm.Library.XML;
using ObjectListViewEx;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BillForm.BLL
{
    /// <summary>
    /// 后付费工程项目管理及相关操作类
    /// </summary>
    /// <typeparam name="T">IExcelHelper派生类型</typeparam>
    public class HBProjectBLL<T> : BLLBase<T>
        where T : IExcelHelper
    {
        /// <summary>
        /// Excel操作助手
        /// </summary>
        private T excelHelper;
        private bool isChangeData;

        private string rootId;
        private string mdbWorkPath;
        private string configWorkPath;
        private IBillDataAdapter<IExcelHelper> dataAdapter;
        /// <summary>
        /// Initializes a new instance of the <see cref="HBProjectBLL{T}" /> class.
        /// </summary>
        /// <param name="excelHelper">The excel helper.</param>
        public HBProjectBLL(T excelHelper)
        {
            // Goes through the property setter, which only stores the value in the field.
            ExcelHelper = excelHelper;
        }
        /// <summary>
        /// 工程项目管理Excel操作助手
        /// </summary>
        public override T ExcelHelper
        {
            get { return excelHelper; }
            set { excelHelper = value; }
        }
        /// <summary>
        /// 后付费工程量清单是否改变
        /// </summary>
        public override bool IsChangeData
        {
            get { return isChangeData; }
            set { isChangeData = value; }
        }

        /// <summary>
        /// 工程项目管理根节点Id
        /// </summary>
        public override string RootId
        {
            get { return rootId; }
            set { rootId = value; }
        }

        /// <summary>
        /// Mdb工作路径
        /// </summary>
        public override string MdbWorkPath
        {
            get { return mdbWorkPath; }
            set { mdbWorkPath = value; }
        }

        /// <summary>
        /// 配置文件工作路径
        /// </summary>
        public override string ConfigWorkPath
        {
            get { return configWorkPath; }
            set { configWorkPath = value; }
        }

        /// <summary>
        /// 数据库操作助手
        /// </summary>
        public override IBillDataAdapter<IExcelHelper> dataAdapterInstance
        {
            get
            {
                return dataAdapter;
            }
            set
            {
                dataAdapter = value;
            }
        }

        /// <summary>
        /// 工程量清单类型
        /// </summary>
        public override string BillType
        {
            get
            {
                // Fixed code for this bill type. The other shown subclasses use "03", "05" and
                // "06".
                return "01";
            }
        }

        /// <summary>
        /// 获取建筑面积、钢筋含量
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="Id">The node id.</param>
        /// <param name="projectName">The project name.</param>
        public override void GetScale(Label label, string Id, string projectName)
        {
            //查询建筑面积
            string sql = "select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID = '" + EscapeSql(Id) + "'";
            // Reads the area for one project id. The Id value is escaped before it is put in the
            // literal.
            object explainText = AccessHelper.ExecuteScalar(sql, null);
            // A missing row or a NULL SCALE still shows the label text, with nothing after the
            // colon. Each text starts with four spaces.
            if (explainText is DBNull || explainText == null)
                label.Text = "    " + projectName + "建筑面积：";
            else
                label.Text = "    " + projectName + "建筑面积：" + explainText.ToString();
        }
    }
}
