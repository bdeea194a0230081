using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.ExcelModel;

namespace WELRITEC.Bill.DBAdapter
{
    /// <summary>
    /// 清单导入：把清单XML（“工程量清单数据文件”，总工程/单项工程/单位工程/分部分项，即 056 的 ExportToXml 所写的格式）
    /// 写入项目的清单数据库 bill.mdb，属于供应方 supplierId；再次导入时先删除该供应方原有的工程与清单
    /// </summary>
    public class GlodonBJYJZXV001Adapter
    {
        private readonly string _xmlFile;
        private readonly string _dbFile;
        private readonly string _supplierId;

        public GlodonBJYJZXV001Adapter(string xmlFile, string dbFile, string supplierId)
        {
            _xmlFile = xmlFile;
            _dbFile = dbFile;
            _supplierId = supplierId;
        }

        public void ParseToAccessDB()
        {
            HB_Bill_ExportXmlModel bill = XmlSerializerHelper.DeserializerFromFile<HB_Bill_ExportXmlModel>(_xmlFile, "工程量清单数据文件");
            if (bill == null || bill.PAInfo == null)
            {
                throw new Exception("清单文件中没有总工程：" + _xmlFile);
            }
            AccessHelper.AccessFile = _dbFile;
            ClearSupplierData();

            ProjectAllInfomation all = bill.PAInfo;
            string rootId = InsertProject(all.Name, all.Code, string.Empty, "01", 0, all.Total);
            int singleNo = 0;
            foreach (SingelProjectInformation single in all.SingelProjectInfoList ?? new List<SingelProjectInformation>())
            {
                string singleId = InsertProject(single.Name, single.Code, rootId, "02", ++singleNo, single.Total);
                int partNo = 0;
                foreach (ProjectPartInformation part in single.PartInfoList ?? new List<ProjectPartInformation>())
                {
                    string partId = InsertProject(part.Name, part.Code, singleId, "03", ++partNo, part.Total);
                    if (part.BQitem != null && part.BQitem.BQitemBillList != null)
                    {
                        InsertBills(partId, part.BQitem.BQitemBillList);
                    }
                }
            }
        }

        private void ClearSupplierData()
        {
            OleDbParameter supplier = new OleDbParameter("@SUPPLIER_ID", _supplierId);
            AccessHelper.ExecuteNonQuery("delete from obe_bill_table where PROJECT_ID in (select CONSTRUCT_PROJECT_ID from obe_construct_project where SUPPLIER_ID = ?)", supplier);
            AccessHelper.ExecuteNonQuery("delete from obe_construct_project where SUPPLIER_ID = ?", new OleDbParameter("@SUPPLIER_ID", _supplierId));
        }

        private string InsertProject(string name, string code, string parentId, string kind, int sortNo, string total)
        {
            string id = Guid.NewGuid().ToString("N");
            AccessHelper.ExecuteNonQuery("insert into obe_construct_project (CONSTRUCT_PROJECT_ID, PROJECT_NAME, PROJECT_CODE, PARENT_ID, KIND, SUPPLIER_ID, SORT_NO, TOTAL) values (?,?,?,?,?,?,?,?)",
                new OleDbParameter("@CONSTRUCT_PROJECT_ID", id),
                new OleDbParameter("@PROJECT_NAME", name ?? string.Empty),
                new OleDbParameter("@PROJECT_CODE", code ?? string.Empty),
                new OleDbParameter("@PARENT_ID", parentId),
                new OleDbParameter("@KIND", kind),
                new OleDbParameter("@SUPPLIER_ID", _supplierId),
                new OleDbParameter("@SORT_NO", sortNo),
                new OleDbParameter("@TOTAL", Number(total)));
            return id;
        }

        private void InsertBills(string projectId, List<BQItemBill> bills)
        {
            int sortNo = 0;
            foreach (BQItemBill item in bills)
            {
                AccessHelper.ExecuteNonQuery("insert into obe_bill_table (BILL_TABLE_ID, PROJECT_ID, KIND, SORT_NO, DISP_NO, BILL_CODE, BILL_NAME, PROJECT_ATTR, CONTENT, UNIT, QUANTITY, PRICE, TOTAL, RFEE, CFEE, JFEE, MANAGER_FEE) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    new OleDbParameter("@BILL_TABLE_ID", Guid.NewGuid().ToString("N")),
                    new OleDbParameter("@PROJECT_ID", projectId),
                    new OleDbParameter("@KIND", "02"),
                    new OleDbParameter("@SORT_NO", ++sortNo),
                    new OleDbParameter("@DISP_NO", item.OrderNumber ?? string.Empty),
                    new OleDbParameter("@BILL_CODE", item.Code ?? string.Empty),
                    new OleDbParameter("@BILL_NAME", item.Name ?? string.Empty),
                    new OleDbParameter("@PROJECT_ATTR", item.Feature ?? string.Empty),
                    new OleDbParameter("@CONTENT", item.Content ?? string.Empty),
                    new OleDbParameter("@UNIT", item.Unit ?? string.Empty),
                    new OleDbParameter("@QUANTITY", Number(item.Quantity)),
                    new OleDbParameter("@PRICE", Number(item.Price)),
                    new OleDbParameter("@TOTAL", Number(item.Total)),
                    new OleDbParameter("@RFEE", Number(item.Labour)),
                    new OleDbParameter("@CFEE", Number(item.Material)),
                    new OleDbParameter("@JFEE", Number(item.Equiment)),
                    new OleDbParameter("@MANAGER_FEE", Number(item.Manage)));
            }
        }

        private static object Number(string text)
        {
            double value;
            return double.TryParse(text, out value) ? (object)value : DBNull.Value;
        }
    }
}
