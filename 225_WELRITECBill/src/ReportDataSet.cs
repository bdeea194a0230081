/*
 * Builds report tables from the project database through the static AccessHelper, whose file path
 * and connection are shared by every instance, because DBFile, OpenDatabase and CloseDatabase only
 * forward to it. Project queries read obe_construct_project rows by KIND and link levels through
 * PARENT_ID. The top-level KIND '01' lookup is filtered by SupplierId, while the KIND '02'
 * summaries are not. Values placed in SQL text go through EscapeSql, except in GetDataTableBySQL,
 * which runs its text unchanged.
 */
using System;
using System.Linq;

namespace WELRITEC.Bill
{
    public class ReportDataSet
    {
        /// <summary>
        /// Write-only, and it sets a static path, so a change here affects every other
        /// ReportDataSet and any other AccessHelper user.
        /// </summary>
        public string DBFile 
        {
            set
            {
                WELRITEC.Bill.HB.DBUtility.AccessHelper.AccessFile = value;
            }
        }
        
        private String m_SupplierId;
        /// <summary>
        /// Starts every instance with the supplier filter "02", which GetGChXMB and the three
        /// single-value getters built on it use until SupplierId is changed.
        /// </summary>
        public ReportDataSet()
        {
            SupplierId = "02";
        }

        public String SupplierId
        {
            get { return m_SupplierId; }
            set { m_SupplierId = value; }
        }
        public void OpenDatabase()
        {
            WELRITEC.Bill.HB.DBUtility.AccessHelper.OpenConnection();
        }

        public void CloseDatabase()
        {
            WELRITEC.Bill.HB.DBUtility.AccessHelper.CloseConnection();
        }

        // 转义SQL字符串中的单引号
        private static string EscapeSql(object value)
        {
            // Null becomes an empty string, so the quoted SQL literal becomes '' instead of
            // throwing on ToString.
            if (value == null)
                return "";
            // Each single quote is doubled, so a value like O'Neil is written as O''Neil inside
            // the quoted literal.
            return value.ToString().Replace("'", "''");
        }

        // 获取工程项目主表
        public System.Data.DataTable GetGChXMB()
        {
            // Returns every KIND '01' row for the current SupplierId. The name-, ID- and
            // segment-getters below read only its first row.
            System.Data.DataTable dtTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("select * from obe_construct_project where KIND = '01' AND (SUPPLIER_ID='{0}')",
               EscapeSql(SupplierId)));
            dtTemp.TableName = "obe_construct_project";
            return dtTemp;
        }

        // 获取工程项目名称
        public string GetGChXMMC()
        {
            // Runs the query again on every call, because no result is cached.
            System.Data.DataTable dtTemp = GetGChXMB();

            if (dtTemp.Rows.Count == 0)
                return "";

            System.Data.DataRow drTemp = dtTemp.Rows[0];
            // IndexOf returns -1 when the column is absent, so a missing column gives "" rather
            // than an exception. A DBNull value also gives "" through ToString.
            int index = dtTemp.Columns.IndexOf("PROJECT_NAME");
            if (index > -1)
                return drTemp.ItemArray[index].ToString();
            else
                return "";

        }

        // 获取工程项目ID
        public string GetGChXMID()
        {
            // Same first-row pattern as GetGChXMMC. If several rows match the supplier, only the
            // first in query order is used.
            System.Data.DataTable dtTemp = GetGChXMB();

            if (dtTemp.Rows.Count == 0)
                return "";

            System.Data.DataRow drTemp = dtTemp.Rows[0];
            int index = dtTemp.Columns.IndexOf("CONSTRUCT_PROJECT_ID");
            if (index > -1)
                return drTemp.ItemArray[index].ToString();
            else
                return "";
        }
        
        
        //  获取工程项目下对应的单项工程
        public System.Data.DataTable GetGChDXGC(string gcxmId)
        {
            // The parent ID is compared as a quoted string literal, so it must match PARENT_ID's
            // stored text exactly.
            System.Data.DataTable dtTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("select * from obe_construct_project where KIND = '02' AND  PARENT_ID = '{0}' ",EscapeSql(gcxmId)));
            dtTemp.TableName = "obe_construct_project";
            return dtTemp;
        }
       
        // 获取单项工程下的单位工程。
        public System.Data.DataTable GetGChDWGC(string dxgcId)
        {
            System.Data.DataTable dtTemp  = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("select * from obe_construct_project where KIND = '03' AND  PARENT_ID = '{0}' ", EscapeSql(dxgcId)));
            dtTemp.TableName = "obe_construct_project";
            return dtTemp;
        }

        //  获取分部分项清单、单价措施清单
        public System.Data.DataTable GetFBFXAndDJCShQDJJB(string dwgcid)
        {
            // The result keeps the obe_bill_table schema. Bill rows of KIND 01 and 02 come first,
            // and the measure rows are appended after them.
            System.Data.DataTable dtTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT * from obe_bill_table where PROJECT_ID = '{0}' AND KIND in ('01', '02') ", EscapeSql(dwgcid)));
            dtTemp.TableName = "obe_bill_table";

            System.Data.DataTable dtCShXm = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT * from obe_measure_table where PROJECT_ID = '{0}' AND CSHZMLB='单价项目'", EscapeSql(dwgcid)));

            // Each unit-price measure row is mapped onto a new bill row, for example MEASURE_CODE
            // to BILL_CODE. Columns not assigned keep their defaults, and an indexer throws if a
            // named column is missing from either table.
            foreach (System.Data.DataRow drTemp in dtCShXm.Rows)
            {
                // 赋值
                System.Data.DataRow newRow = dtTemp.NewRow();
                newRow["BILL_CODE"] = drTemp["MEASURE_CODE"];
                newRow["BILL_NAME"] = drTemp["MEASURE_NAME"];
                newRow["PROJECT_ATTR"] = drTemp["PROJECT_ATTR"];
                newRow["UNIT"] = drTemp["UNIT"];
                newRow["QUANTITY"] = drTemp["QUANTITY"];
                newRow["PRICE"] = drTemp["PRICE"];
                newRow["TOTAL"] = drTemp["TOTAL"];
                newRow["ZGJ"] = drTemp["ZGJ"];
                dtTemp.Rows.Add(newRow);
            }
            return dtTemp;

        }
         
        // 获取单项工程费用汇总表
        public System.Data.DataTable GetDXGCFHZB()
        {
            // Reads all KIND '02' rows with no supplier filter. The optional JXSE and ZLJE columns
            // are detected on this result only.
            System.Data.DataTable dtTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT * FROM obe_construct_project WHERE KIND = '02'"));
            bool hasJxse = false;
            if (dtTemp.Columns.Contains("JXSE"))
            {
                hasJxse = true;
            }
            bool hasZlje = false;
            if (dtTemp.Columns.Contains("ZLJE"))
            {
                hasZlje = true;
            }
            // Builds a fresh table instead of reusing dtTemp, so that parents and children can be
            // interleaved in one list with display numbers.
            System.Data.DataTable dataSetResult = new System.Data.DataTable();

            dataSetResult.Columns.Add("PROJECT_NAME", typeof(string));
            dataSetResult.Columns.Add("TOTAL", typeof(double));
            dataSetResult.Columns.Add("GFEE", typeof(double));
            dataSetResult.Columns.Add("SAFE_FEE", typeof(double));
            dataSetResult.Columns.Add("KIND", typeof(string));
            dataSetResult.Columns.Add("DISP_NO", typeof(string));
            dataSetResult.Columns.Add("ZGJ", typeof(string));
            if (hasJxse)
            {
                dataSetResult.Columns.Add("JXSE", typeof(double));
            }
            if (hasZlje)
            {
                dataSetResult.Columns.Add("ZLJE", typeof(double));
            }
            dataSetResult.TableName = "obe_construct_project";

            int i = 0;
            int j = 0;
            foreach (System.Data.DataRow drTemp in dtTemp.Rows)
            {
                i++;
                // Restarts child numbering for each parent. The second parent gets DISP_NO "2",
                // and its children get "2.1", "2.2" and so on.
                j = 0;
                System.Data.DataRow newRow = dataSetResult.NewRow();
                newRow["PROJECT_NAME"] = drTemp["PROJECT_NAME"];
                newRow["TOTAL"] = drTemp["TOTAL"];
                newRow["GFEE"] = drTemp["GFEE"];
                newRow["SAFE_FEE"] = drTemp["SAFE_FEE"];
                newRow["KIND"] = drTemp["KIND"];
                newRow["DISP_NO"] = i.ToString();
                newRow["ZGJ"] = drTemp["ZGJ"];
                if (hasJxse)
                {
                    newRow["JXSE"] = drTemp["JXSE"];
                }
                if (hasZlje)
                {
                    newRow["ZLJE"] = drTemp["ZLJE"];
                }
                dataSetResult.Rows.Add(newRow);

                // Fetches the direct children of this parent of any KIND, one query per parent
                // row, so the query count grows with the number of KIND '02' rows.
                System.Data.DataTable dataSetTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT * from obe_construct_project where PARENT_ID = '{0}'", EscapeSql(drTemp["CONSTRUCT_PROJECT_ID"])));
                foreach (System.Data.DataRow dr in dataSetTemp.Rows)
                {
                    System.Data.DataRow dnewRow = dataSetResult.NewRow();
                    j++;
                    dnewRow["PROJECT_NAME"] = dr["PROJECT_NAME"];
                    dnewRow["TOTAL"] = dr["TOTAL"];
                    dnewRow["GFEE"] = dr["GFEE"];
                    dnewRow["SAFE_FEE"] = dr["SAFE_FEE"];
                    dnewRow["KIND"] = dr["KIND"];
                    dnewRow["DISP_NO"] = i.ToString() + "." + j.ToString();
                    dnewRow["ZGJ"] = dr["ZGJ"];
                    // Child rows come from the same table, so the column checks made on the parent
                    // query also apply to them.
                    if (hasJxse)
                    {
                        dnewRow["JXSE"] = dr["JXSE"];
                    }
                    if (hasZlje)
                    {
                        dnewRow["ZLJE"] = dr["ZLJE"];
                    }
                    dataSetResult.Rows.Add(dnewRow);
                }
  
            }
            return dataSetResult;
        }

        // 获取规费、税金、建筑费、建设项目费
        public System.Data.DataTable GetGFAndShJXMJJB(string dwgcid)
        {
            // Only the first row's CODE is used as the fee prefix. If no row exists, the
            // placeholder "gf" is used instead.
            System.Data.DataTable dtGf = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT CODE from obe_tax_fees where PROJECT_ID = '{0}' AND KIND='规费'",EscapeSql(dwgcid)));
            string sGf = "gf";
            if (dtGf.Rows.Count > 0)
                sGf = dtGf.Rows[0].ItemArray[0].ToString();

            // Same lookup for the tax row, with the placeholder "shj" when none exists.
            System.Data.DataTable dtSH = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT CODE from obe_tax_fees where PROJECT_ID = '{0}' AND KIND='税金'", EscapeSql(dwgcid)));
            string sSHj = "shj";
            if (dtSH.Rows.Count > 0)
                sSHj = dtSH.Rows[0].ItemArray[0].ToString();

            // Prefix matching: if the fee code is "A" and the tax code is "B", codes such as "A",
            // "A1" and "B2" for this project are returned, ordered by SORT_NO.
            System.Data.DataTable dataSetTemp  = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(string.Format("SELECT * from obe_tax_fees where (CODE LIKE '{0}%' OR CODE LIKE '{1}%') AND PROJECT_ID = '{2}' order by SORT_NO ", EscapeSql(sGf), EscapeSql(sSHj), EscapeSql(dwgcid)));
            dataSetTemp.TableName = "obe_tax_fees";
            return dataSetTemp;
        }

        /// <summary>
        /// 直接执行SQL文 返回执行结果
        /// </summary>
        /// <param name="sql">SQL文</param>
        /// <returns>查询结果表</returns>
        public System.Data.DataTable GetDataTableBySQL(string sql)
        {
            // The text is executed as given and no TableName is assigned, so callers must build
            // and quote the SQL themselves.
            System.Data.DataTable dt = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable(sql);
            return dt;
        }

        // 获取子项工程
        public System.Data.DataTable GetGChXMTBBJHZB()
        {
            // Like GetDXGCFHZB's first query, this reads KIND '02' rows with no supplier or parent
            // filter, but returns them flat without child rows or numbering.
            System.Data.DataTable dtTemp = WELRITEC.Bill.HB.DBUtility.AccessHelper.DataTable("select * from obe_construct_project where KIND = '02'");
            dtTemp.TableName = "obe_construct_project";
            return dtTemp;
        }


        // 获取工程标段名称
        public string GetGCHBDMC()
        {
            System.Data.DataTable dtTemp = GetGChXMB();

            if (dtTemp.Rows.Count == 0)
                return "";

            System.Data.DataRow drTemp = dtTemp.Rows[0];
            // Reads SEGMENT from the first supplier-filtered KIND '01' row, returning "" when
            // there are no rows or no such column.
            int index = dtTemp.Columns.IndexOf("SEGMENT");
            if (index > -1)
                return drTemp.ItemArray[index].ToString();
            else
                return "";

        }

    }
 }
