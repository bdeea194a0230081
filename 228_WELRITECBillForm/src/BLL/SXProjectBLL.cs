/*
 * Concrete bill layer for bill type "06". It only stores each abstract BLLBase property in a
 * private field and returns its fixed type code, and the tree, list, export and delete logic are
 * all inherited. The constructor sets ExcelHelper alone, so ConfigWorkPath and dataAdapterInstance
 * must be assigned before LoadTreeViewForXml runs.
 */
using WELRITEC.BillForm.DAL;
using WELRITEC.BillForm.DataModel;
using Comm.Library;
using ObjectListViewEx;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.BillForm.BLL
{
    /// <summary>
    /// 市政工程项目管理及相关操作类
    /// </summary>
    /// <typeparam name="T">IExcelHelper派生类型</typeparam>
    public class SXProjectBLL<T> : BLLBase<T>
        where T : IExcelHelper
    {
        private T excelHelper;

        private bool isChangeData;

        private string rootId;

        private string mdbWorkPath;

        private string configWorkPath;
        /// <summary>
        /// Left null by the constructor. The inherited tree loading calls through it, so it has to
        /// be set from outside first.
        /// </summary>
        private IBillDataAdapter<IExcelHelper> dataAdapter;
        /// <summary>
        /// Initializes a new instance of the <see cref="SXProjectBLL{T}" /> class.
        /// </summary>
        /// <param name="excelHelper">The excel helper.</param>
        public SXProjectBLL(T excelHelper)
        {
            // Stores the helper through the property. The other paths and the adapter stay null
            // until set.
            ExcelHelper = excelHelper;
        }

        /// <summary>
        /// 市政工程项目管理Excel操作助手
        /// </summary>
        public override T ExcelHelper
        {
            get { return excelHelper; }
            set { excelHelper = value; }
        }
        /// <summary>
        /// 市政工程量清单是否改变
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
                // Fixed code for this bill type. The other shown subclasses use "01", "03" and
                // "05".
                return "06";
            }
        }
    }
}
