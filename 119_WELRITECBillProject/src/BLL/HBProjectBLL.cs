/*
 * Bill logic for type "01". It keeps its own RootId and shows a project's SCALE value, read from
 * obe_construct_project, in a label.
 */
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DAL;
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BillProject.BLL
{
    public class HBProjectBLL<T> : BLLBase<T> where T : IExcelHelper
    {
        public override T ExcelHelper { get; set; }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="excelHelper"></param>
        public HBProjectBLL(T excelHelper)
        {
            ExcelHelper = excelHelper;
        }

        /// <summary>
        /// 根对象Id
        /// </summary>
        public override string RootId { get; set; }
        public override string BillType
        {
            get { return "01"; }
        }

        public override void GetScale(Label label, string id, string projectName)
        {
            string sql =
       "select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID = ?";
            // A null id is sent as DBNull so the parameter is still bound; OleDb matches the "?"
            // placeholder by position, not by the "@id" name.
            OleDbParameter[] parameters = { new OleDbParameter("@id", (object)id ?? DBNull.Value) };
            object obj = AccessHelper.ExecuteScalar(sql, parameters);

            // If there is no row or SCALE is NULL, the label shows only the padded project name
            // and caption; otherwise the value is appended, for example 1200.
            if (obj is DBNull || obj == null) label.Text = "    " + projectName + "建筑面积：";
            else label.Text = "    " + projectName + "建筑面积：" + obj;
        }
    }
}
