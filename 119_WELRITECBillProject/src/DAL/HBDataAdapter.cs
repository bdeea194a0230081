/*
 * Reads a bid file's Access tables for bill type "01" through AccessHelper, and turns the rows
 * into prompts, check results and report models. Every query uses positional "?" parameters made
 * by CreateParameter. Reminder methods return text telling the user which fee tables have no base
 * amounts. GetFinalDataCheckInfo recomputes the regulatory fee and the safety fee of each KIND
 * '03' project as base × rate / 100 and puts mismatches larger than 20 into the helper's
 * MatchErrorList. The update methods bring the TOTAL and equipment columns of KIND '02' rows and
 * the single KIND '01' row back into agreement, then write the top TOTAL into
 * obe_project_Information as figures and as RMB words.
 */
using System;
using WELRITEC.Bill.HB.DBUtility;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.BillProject.DataModel;
using System.Data;
using WELRITEC.BillProject.ExcelModel;
using System.Data.OleDb;
using Comm;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using Comm.Library;
using Comm.Library.XML;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// Uses the loading flow of BillDataAdapterBase and overrides its hooks with queries for bill
    /// type "01".
    /// </summary>
    public class HBDataAdapter<T> : BillDataAdapterBase<T>
         where T : IExcelHelper
    {
        /// <summary>
        /// Keeps the helper in the base's excelHelper field, where GetFinalDataCheckInfo later
        /// attaches the list of check results.
        /// </summary>
        public HBDataAdapter(T ttype)
        {
            this.excelHelper = ttype;
        }

        public override string BillType
        {
            // Type code "01" for this adapter; SXDataAdapter returns "06" and YTDataAdapter "03".
            get { return "01"; }
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so every placeholder is "?" and
        /// parameters must be passed in the order the placeholders appear. A null value is bound as
        /// an empty string instead.
        /// </summary>
        private static OleDbParameter CreateParameter(object value)
        {
            return new OleDbParameter("?", value ?? string.Empty);
        }

        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public override string GetInputInfoForReminder(string projectId)
        {
            // Collects one line per fee table that needs manual input, each ending in CRLF. An
            // empty string means nothing to report.
            string tipinfo = string.Empty;
            string sql_GFee = "select * from obe_gfee where project_Id = ?";
            System.Data.DataTable dt_gfee = AccessHelper.ExecuteDatable(sql_GFee, CreateParameter(projectId));
            // A null or empty fee table produces no message. Only a table whose rows all lack a
            // base amount adds one.
            if (dt_gfee != null && dt_gfee.Rows.Count > 0)
            {
                List<GFee> gfeeList = FormatModelData<GFee>(dt_gfee);
                if (gfeeList != null)
                {
                    // Example: if every row's BaseAmount is null, isHaveData is false and the
                    // prompt is appended. A single row with 1500 suppresses it.
                    var isHaveData = gfeeList.Exists(c => c.BaseAmount.HasValue && !(c.BaseAmount.Equals(0.0) || c.BaseAmount.Equals(0)));
                    if (!isHaveData)
                    {
                        tipinfo += " <规费计算表> 无基数金额，请手动输入。\r\n";
                    }
                }
            }

            // Same test for the safety and civilised construction fee table of the same project.
            string sql_SafeFee = "select * from obe_safe_fee where project_Id = ?";
            System.Data.DataTable dt_Safe = AccessHelper.ExecuteDatable(sql_SafeFee, CreateParameter(projectId));
            if (dt_Safe != null && dt_Safe.Rows.Count > 0)
            {
                // The variable name is reused, but this list holds SafeFee rows.
                List<SafeFee> gfeeList = FormatModelData<SafeFee>(dt_Safe);
                if (gfeeList != null)
                {
                    var isHaveData = gfeeList.Exists(c => c.BaseAmount.HasValue && !(c.BaseAmount.Equals(0.0) || c.BaseAmount.Equals(0)));
                    if (!isHaveData)
                    {
                        tipinfo += " <安全生产文明施工费计算表> 无基数金额，请手动输入。\r\n";
                    }
                }
            }

            // Can hold both messages, one of them, or be empty.
            return tipinfo;
        }

        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="constructProjectId"></param>
        /// <returns></returns>
        public override string GetInputInfo(string constructProjectId)
        {
            // Selects the grandchildren of constructProjectId, meaning rows whose parent is a
            // direct child of it. Each of these is then checked against both fee tables.
            string sql = " select * from obe_construct_project where PARENT_ID in(select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID=?)";
            string tipinfo = string.Empty;
            DataTable dataTable = AccessHelper.ExecuteDatable(sql, CreateParameter(constructProjectId));
            // These flags make each message appear at most once, however many projects lack base
            // amounts.
            Boolean isDescGFee = false, isDescSafeFee = false;
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                foreach (DataRow _row in dataTable.Rows)
                {
                    // Once a project without fee base amounts has been found, the fee query is
                    // skipped for the remaining rows.
                    if (!isDescGFee)
                    {

                        sql = "select * from obe_gfee where project_Id = ?";
                        // The grandchild's CONSTRUCT_PROJECT_ID is matched against project_Id in
                        // the fee table.
                        DataTable dt_gfee = AccessHelper.ExecuteDatable(sql, CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));

                        if (dt_gfee != null && dt_gfee.Rows.Count > 0)
                        {
                            List<GFee> gfeeList = FormatModelData<GFee>(dt_gfee);
                            if (gfeeList != null)
                            {
                                var isHaveData = gfeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0));
                                if (!isHaveData)
                                {
                                    tipinfo += " 存在<规费计算表> 无基数金额项目。\r\n";
                                    isDescGFee = true;
                                }
                            }
                        }

                    }

                    // Tracked apart from the fee flag, so later rows are still checked for the
                    // safety fee table after the fee message is set.
                    if (!isDescSafeFee)
                    {
                        sql = "select * from obe_safe_fee where project_Id = ?";
                        DataTable dt_safe = AccessHelper.ExecuteDatable(sql, CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));

                        if (dt_safe != null && dt_safe.Rows.Count > 0)
                        {
                            List<SafeFee> gfeeList = FormatModelData<SafeFee>(dt_safe);
                            if (gfeeList != null)
                            {
                                var isHaveData = gfeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0));
                                if (!isHaveData)
                                {
                                    tipinfo += " 存在<安全生产文明施工费计算表> 无基数金额项目。\r\n";
                                    isDescSafeFee = true;
                                }
                            }
                        }
                    }


                    // Stops scanning once both messages are in place, because further rows cannot
                    // add anything.
                    if (isDescGFee && isDescSafeFee)
                    {
                        break;
                    }
                }
            }
            // Empty when there are no grandchildren or when each one found has a nonzero base
            // amount in both tables.
            return tipinfo;
        }


        /// <summary>
        /// 获取最终提供的数据信息
        /// </summary>
        public override void GetFinalDataCheckInfo(string constructProjectId)
        {
            // Every KIND '03' project row in the database is checked.
            string sqlCheck = "select * from obe_construct_project where KIND='03'";
            // A new list is assigned before the query runs, so results of an earlier run are
            // discarded. If the query returns null, the list stays empty.
            excelHelper.MatchErrorList = new List<MatchResult>();
            DataTable dtt = AccessHelper.ExecuteDatable(sqlCheck, null);
            if (dtt == null) return;
            // Fee checks run over all rows before the safety fee checks, so all fee messages come
            // before the safety fee messages in the list.
            GFeeCheck(dtt, excelHelper.MatchErrorList);
            SafeFeeCheck(dtt, excelHelper.MatchErrorList);
        }

        /// <summary>
        /// 规费验证
        /// </summary>
        /// <param name="dt"></param>
        private void GFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            // One check per unit row. The row's own GFEE summary value is passed as text and
            // compared with the value rebuilt from its fee table.
            foreach (DataRow row in dt.Rows)
            {
                SingleGFeeCheck(row["CONSTRUCT_PROJECT_ID"].ToString(), row["PROJECT_NAME"].ToString(),
                    row["GFEE"].ToString(), matchResults);
            }
        }

        /// <summary>
        /// Sums BaseAmount × GFeeRate / 100 over the project's obe_gfee rows and compares the
        /// result with GFEE. It adds one MatchResult when the table query returns null, when GFEE
        /// is empty, or when the two differ by more than 20. An exception is logged and its text
        /// recorded, so one bad project does not stop the loop in GFeeCheck.
        /// </summary>
        private void SingleGFeeCheck(string constructId, string projectName, string gfee, List<MatchResult> matchResults)
        {
            try
            {
                // Looks up the name of the parent project. Messages show "parent-unit", with an
                // empty parent part when no parent row exists.
                object obj = AccessHelper.ExecuteScalar(
                    "select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)",
                    CreateParameter(constructId));
                // Differences of up to 20 either way pass. The check fails only when the absolute
                // difference is strictly greater than 20.
                double checValue = 20; //容错计算值
                double gfeeVerifyValue = 0; //需要验证的费用值判断用

                string sql = "select * from obe_gfee where PROJECT_ID=?";
                DataTable dt_gfee = AccessHelper.ExecuteDatable(sql, CreateParameter(constructId));
                // Only a null DataTable counts as a missing table. An empty table sums to 0 and
                // goes on to the comparison.
                if (dt_gfee == null)
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName + "\"  规费校验失败，招标文件缺少 <规费计算表> ，如“继续”可能会对评标产生影响"
                    });
                    return;
                }

                foreach (DataRow dr in dt_gfee.Rows)
                {
                    double baseAmtTmp;
                    // A null or unparsable cell leaves 0 from TryParse, so such a row adds nothing
                    // to the sum.
                    double.TryParse(dr["BaseAmount"].ToString(), out baseAmtTmp);
                    double gfeeRate;
                    double.TryParse(dr["GFeeRate"].ToString(), out gfeeRate);
                    // The rate is a percentage. Example: a base of 200000 at rate 3.5 adds 7000.
                    gfeeVerifyValue += baseAmtTmp * gfeeRate / 100;
                }

                // Checked after the sum, so an empty summary value returns here without any
                // comparison.
                if (string.IsNullOrEmpty(gfee))
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName + "\"  规费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响"
                    });
                    return;
                }

                double selectgfee;
                // A GFEE that cannot be parsed becomes 0 and is compared as such, not reported as
                // empty.
                double.TryParse(gfee.ToString(), out selectgfee);

                // Example: a computed 7000 against a GFEE of 6985 gives 15, which passes; against
                // 6975 it gives 25 and is reported.
                var latestgfeeVerifyValue = Math.Round(gfeeVerifyValue - selectgfee, 2);
                if (Math.Abs(latestgfeeVerifyValue) > checValue)
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName + "\"  规费计算校验有误，如“继续”可能会对评标产生影响"
                    });
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log and also becomes the content of the
                // match result.
                LogHelper.WriteLog(string.Concat("异常：", ex.ToString()));
                matchResults.Add(new MatchResult { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// 安措费验证
        /// </summary>
        private void SafeFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            // TOTAL and PARENT_ID are passed as well, because the rate choice can depend on the
            // unit's total or on the parent's SCALE.
            foreach (DataRow row in dt.Rows)
            {
                SingleSafeFeeCheck(row["CONSTRUCT_PROJECT_ID"].ToString(), row["PROJECT_NAME"].ToString(),
                    row["SAFE_FEE"].ToString(), row["TOTAL"].ToString(), row["PARENT_ID"].ToString(), matchResults);
            }
        }

        /// <summary>
        /// Works like SingleGFeeCheck, but the rate of each row depends on BaseType. A blank
        /// BaseType uses SafeFeeRate. TOTAL_PRICE and AREA choose between SafeFeeRate and
        /// SecSafeFeeRate by a threshold. Any other value is reported and counted with rate 0. The
        /// sum is compared with SAFE_FEE using the same tolerance of 20.
        /// </summary>
        private void SingleSafeFeeCheck(string projectId, string projectName, string safeFee, string totalFee, string parentProjId, List<MatchResult> matchResults)
        {
            try
            {
                object obj = AccessHelper.ExecuteScalar(
                    "select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)",
                    CreateParameter(projectId));
                double checValue = 20; //容错计算值
                double gfeeVerifyValue = 0; //需要验证的费用值判断用

                // SCALE of the parent row is read once per project, before the loop, and serves as
                // the area for AREA rows. It is null when no parent row matches.
                object buildingArea = AccessHelper.ExecuteScalar("select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID=?", CreateParameter(parentProjId));
                string sql = "select * from obe_safe_fee where PROJECT_ID=?";
                DataTable dt_safe = AccessHelper.ExecuteDatable(sql, CreateParameter(projectId));
                // As with the fee table, only a null result is reported as missing. An empty table
                // goes on to the comparison with a sum of 0.
                if (dt_safe == null)
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName +
                                  "\"  安全生产文明施工费校验失败，招标文件缺少 <安全生产文明施工费计算表> ，如“继续”可能会对评标产生影响"
                    });
                    return;
                }

                foreach (DataRow dr in dt_safe.Rows)
                {
                    double baseAmtTmp;
                    double.TryParse(dr["BaseAmount"].ToString(), out baseAmtTmp);

                    #region new

                    // Starts at 0, so a row that takes no rate branch contributes nothing to the
                    // sum.
                    double safeFeeRate = 0;
                    // Null or blank BaseType: SafeFeeRate is used directly, with no threshold.
                    if (!(dr["BaseType"] != null && !dr["BaseType"].ToString().Trim().Equals(string.Empty)))
                    {
                        var rate = dr["SafeFeeRate"].ToString();
                        double.TryParse(rate, out safeFeeRate);
                    }
                    else if (dr["BaseType"].ToString().ToUpper().Equals("TOTAL_PRICE"))
                    {
                        double totle;
                        double.TryParse(totalFee, out totle);
                        string rate = totle > 50000000 ? dr["SafeFeeRate"].ToString() : dr["SecSafeFeeRate"].ToString();
                        double.TryParse(rate, out safeFeeRate);
                    }
                    else if (dr["BaseType"].ToString().ToUpper().Equals("AREA"))
                    {
                        string rate = string.Empty;
                        // When no parent row is found or its SCALE is empty, SafeFeeRate is used.
                        // Example: an area of 8000 gets SecSafeFeeRate.
                        if (buildingArea == null || buildingArea == DBNull.Value)
                        {
                            rate = dr["SafeFeeRate"].ToString();
                        }
                        else
                        {
                            double area;
                            double.TryParse(buildingArea.ToString(), out area);
                            // The threshold is strict: 10000.5 takes SafeFeeRate, and exactly
                            // 10000 takes SecSafeFeeRate.
                            rate = area > 10000 ? dr["SafeFeeRate"].ToString() : dr["SecSafeFeeRate"].ToString();
                        }

                        double.TryParse(rate, out safeFeeRate);
                    }
                    else
                    {
                        // An unknown BaseType is reported, but the loop continues. This row still
                        // enters the sum with rate 0.
                        matchResults.Add(new MatchResult()
                        {
                            Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName +
                                      "\"  安全生产文明施工费校验失败，<安全生产文明施工费计算表> 存在错误数据校验类型，如“继续”可能会对评标产生影响"
                        });
                    }

                    // Example: a base of 1000000 at rate 2.5 adds 25000 to the computed safety
                    // fee.
                    gfeeVerifyValue += baseAmtTmp * safeFeeRate / 100;

                    #endregion
                }

                // An empty SAFE_FEE ends the check after the sum, without comparing.
                if (string.IsNullOrEmpty(safeFee))
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName + "\"  安全生产文明施工费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响"
                    });
                    return;
                }

                double selectgfee;
                double.TryParse(safeFee.ToString(), out selectgfee);

                // Uses the same tolerance as the fee check. Example: computed 25000 against 25030
                // gives -30, which is reported.
                var verifyValue = Math.Round(gfeeVerifyValue - selectgfee, 2);
                if (Math.Abs(verifyValue) > checValue)
                {
                    matchResults.Add(new MatchResult()
                    {
                        Content = "    单位工程：\"" + (obj != null ? obj.ToString() : "") + "-" + projectName + "\"  安全生产文明施工费计算校验有误，如“继续”可能会对评标产生影响"
                    });
                }
            }
            catch (Exception ex)
            {
                // Logged and recorded like the fee check, so SafeFeeCheck continues with the next
                // project.
                LogHelper.WriteLog(string.Concat("异常：", ex.ToString()));
                matchResults.Add(new MatchResult() { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// 获取主材材暂估材料设备设置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override MaterialOther SetMaterialSumItem(string id)
        {
            // Only summary rows of KIND '主材' for the given project are mapped. Every column is
            // copied as text, so a DBNull cell becomes an empty string.
            var strSql_unitsumary = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
            DataTable dataTable_UnitSum = AccessHelper.ExecuteDatable(strSql_unitsumary, CreateParameter(id));
            MaterialOther model = new MaterialOther();
            List<MaterialBill> list = new List<MaterialBill>();
            foreach (DataRow _rowmain in dataTable_UnitSum.Rows)
            {
                MaterialBill billModel = new MaterialBill();
                billModel.DisNo = _rowmain["DISP_NO"].ToString();
                billModel.Name = _rowmain["MATERIAL_NAME"].ToString();
                billModel.Code = _rowmain["MATERIAL_CODE"].ToString();
                billModel.Specification = _rowmain["SPECIFICATION"].ToString();
                billModel.Total = _rowmain["TOTAL"].ToString();
                billModel.Unit = _rowmain["UNIT"].ToString();
                billModel.Qty = _rowmain["QUANTITY"].ToString();
                billModel.Price = _rowmain["PRICE"].ToString();
                billModel.Remark = _rowmain["REMARK"].ToString();
                list.Add(billModel);
            }
            // The list is empty when the project has no matching material rows.
            model.MaterialList = list;
            return model;
        }

        /// <summary>
        /// 获取取费表信息设置
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override UnitSumary SetUnitSumItem(string id)
        {
            // Ordered by SORT_NO, so UnitSumList keeps the sort order stored in the table.
            var strSql_unitsumary = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dataTable_UnitSum = AccessHelper.ExecuteDatable(strSql_unitsumary, CreateParameter(id));
            UnitSumary model = new UnitSumary();
            List<UnitSumaryBill> list = new List<UnitSumaryBill>();
            foreach (DataRow _rowmain in dataTable_UnitSum.Rows)
            {
                UnitSumaryBill billModel = new UnitSumaryBill();
                // Each column is optional. A missing column gives an empty string instead of
                // throwing, so tables without a given column still load.
                billModel.DisNo = dataTable_UnitSum.Columns.Contains("DISP_NO") ? _rowmain["DISP_NO"].ToString() : string.Empty;
                billModel.Name = dataTable_UnitSum.Columns.Contains("SUMMARY_NAME") ? _rowmain["SUMMARY_NAME"].ToString() : string.Empty;
                billModel.Formula = dataTable_UnitSum.Columns.Contains("FORMULA_REMARK") ? _rowmain["FORMULA_REMARK"].ToString() : string.Empty;
                billModel.Rate = dataTable_UnitSum.Columns.Contains("RATE") ? _rowmain["RATE"].ToString() : string.Empty;
                billModel.Total = dataTable_UnitSum.Columns.Contains("TOTAL") ? _rowmain["TOTAL"].ToString() : string.Empty;
                billModel.RgTotal = dataTable_UnitSum.Columns.Contains("ARTIFICIAL_TOTAL") ? _rowmain["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
                billModel.ClTotal = dataTable_UnitSum.Columns.Contains("MATERIAL_TOTAL") ? _rowmain["MATERIAL_TOTAL"].ToString() : string.Empty;
                billModel.JxTotal = dataTable_UnitSum.Columns.Contains("MECHANICAL_TOTAL") ? _rowmain["MECHANICAL_TOTAL"].ToString() : string.Empty;
                list.Add(billModel);
            }
            model.UnitSumList = list;
            return model;
        }

        protected override void UpdateProjectInformation()
        {
            // The base update runs first, and its results are then reconciled here.
            base.UpdateProjectInformation();
            DataTable singleCP = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
            // Reconciliation runs only when the table has an Engineering_Cost column.
            if (singleCP != null && singleCP.Columns.Contains("Engineering_Cost"))
            {
                foreach (DataRow _row in singleCP.Rows)
                {
                    string scTotal = _row["TOTAL"].ToString();
                    double tmp;
                    double.TryParse(scTotal, out tmp);
                    string sbRemark = _row["Engineering_Cost"].ToString();
                    double sb;
                    double.TryParse(sbRemark, out sb);
                    string shebei = _row["SHEBEIFEI_TOTAL"].ToString();
                    double shebei_tmp;
                    double.TryParse(shebei, out shebei_tmp);
                    // Compared after rounding to 2 places. Example: TOTAL 1000, Engineering_Cost 500,
                    // equipment 200 gives 700 ≠ 1000, so Engineering_Cost becomes 1000 and TOTAL
                    // becomes 1200.
                    if (Math.Round(shebei_tmp + sb, 2) != Math.Round(tmp, 2))
                    {
                        sb = tmp;

                        // Engineering_Cost takes the old TOTAL first, then TOTAL is rebuilt in SQL
                        // from that stored value plus equipment. The order matters, because the
                        // second statement reads what the first wrote.
                        AccessHelper.ExecuteScalar("update obe_construct_project set Engineering_Cost = ? where CONSTRUCT_PROJECT_ID=?", CreateParameter(sb), CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = Engineering_Cost + ? where CONSTRUCT_PROJECT_ID=?", CreateParameter(shebei_tmp), CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));
                    }
                }
            }

            //项目设备费
            object total_sbf = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
            // An empty sum, which is what SQL returns when no rows or only null values match, or a
            // sum of 0 leaves the KIND '01' row unchanged.
            if (string.IsNullOrEmpty(total_sbf.ToString()) || total_sbf.ToString().Equals("0"))
            {
                //上传文件时 填报金额中存在设备费，报价中无设备费的情况。先不处理...
            }
            else
            {
                // The top row takes the equipment sum and, as its TOTAL, the sum of the KIND '02'
                // TOTAL values.
                AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", CreateParameter(total_sbf));
                object total_amt = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where KIND = '02'");
                AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where KIND = '01'", CreateParameter(total_amt));
                // TOTAL is read back from the database so the stored value is written out, as
                // figures under GCGCZZJX and in RMB words from RMBConvert under GCGCZZJD.
                object objRemark = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
                string sql = "update obe_project_Information set INFO_CONTENT=? where INFO_CODE = 'GCGCZZJX'";
                string infoContent = new Comm.Library.RMBConvert().RMBMoney(Convert.ToDecimal(objRemark));
                string sqlRmb = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
                AccessHelper.ExecuteNonQuery(sqlRmb, CreateParameter(infoContent));
                AccessHelper.ExecuteNonQuery(sql, CreateParameter(Convert.ToString(objRemark)));
            }
        }

        /// <summary>
        /// With Engineering_Cost, recomputes TOTAL for every KIND '02' row; without it, only the
        /// given project's row. The passed project object is updated in memory so the caller sees
        /// the new values.
        /// </summary>
        public override void UpdateSingleInfo(ObeConstructProject project, double? oldMaterialAmout)
        {
            // Every KIND '02' row is read, but which rows get updated depends on whether the
            // Engineering_Cost column exists.
            DataTable singleCP = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
            if (singleCP != null)
            {
                if (singleCP.Columns.Contains("Engineering_Cost"))
                {
                    foreach (DataRow _row in singleCP.Rows)
                    {
                        string sbRemark = _row["Engineering_Cost"].ToString();
                        string shebei = _row["SHEBEIFEI_TOTAL"].ToString();
                        double totalSBRemark;
                        double.TryParse(sbRemark, out totalSBRemark);
                        double totalShebei;
                        double.TryParse(shebei, out totalShebei);
                        // Example: Engineering_Cost 1000 and SHEBEIFEI_TOTAL 200.5 give a stored
                        // TOTAL of 1200.5.
                        double totalTmp = Math.Round((totalSBRemark + totalShebei), 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", CreateParameter(totalTmp), CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));
                        // Copies the new figures into the caller's object for its own row only.
                        if (project.CONSTRUCT_PROJECT_ID.Equals(_row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = totalShebei;
                            project.TOTAL = totalTmp;
                        }
                    }
                }
                else
                {
                    foreach (DataRow _row in singleCP.Rows)
                    {
                        // Without Engineering_Cost, rows other than the given project are skipped.
                        if (!project.CONSTRUCT_PROJECT_ID.Equals(_row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            continue;
                        }
                        string scTotal = _row["TOTAL"].ToString();
                        string shebei = _row["SHEBEIFEI_TOTAL"].ToString();
                        double tmp = oldMaterialAmout ?? 0;
                        double tmp1;
                        double.TryParse(scTotal, out tmp1);
                        double shebei_tmp;
                        double.TryParse(shebei, out shebei_tmp);
                        // Example: TOTAL 5000, equipment 300 and oldMaterialAmout 200 give 5100. A
                        // null oldMaterialAmout subtracts nothing.
                        tmp1 = Math.Round((tmp1 + shebei_tmp - tmp), 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", CreateParameter(tmp1), CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));
                        if (project.CONSTRUCT_PROJECT_ID.Equals(_row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = shebei_tmp;
                            project.TOTAL = tmp1;
                        }
                    }
                }
            }

            //项目设备费
            object total = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            object total_sbf = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
            // If the top TOTAL is empty or 0, both the equipment field and TOTAL of the KIND '01'
            // row are set to the new equipment sum.
            if (total.ToString().Equals(string.Empty) || total.ToString().Equals("0"))
            {
                AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", CreateParameter(total_sbf));
                AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where KIND = '01'", CreateParameter(total_sbf));
            }
            else
            {
                // Otherwise the stored equipment figure decides how to adjust TOTAL. When none is
                // stored yet, the new sum is only added.
                object tmp = AccessHelper.ExecuteScalar("select SHEBEIFEI_TOTAL from obe_construct_project where KIND = '01'");
                if (tmp.ToString().Equals(string.Empty) || tmp.ToString().Equals("0"))
                {
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", CreateParameter(total_sbf));
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
                else
                {
                    // Takes out the old equipment figure before storing the new one, then adds the
                    // new one. Example: TOTAL 10000, old 500, new 800 gives 9500 and then 10300.
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL - SHEBEIFEI_TOTAL where KIND = '01'");
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", CreateParameter(total_sbf));
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
            }

            // Read back after all updates, then written under both information codes, as figures
            // and as RMB words.
            object objRemark = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            string sql = "update obe_project_Information set INFO_CONTENT=? where INFO_CODE = 'GCGCZZJX'";
            AccessHelper.ExecuteNonQuery(sql, CreateParameter(Convert.ToString(objRemark)));
            string infoContent = new Comm.Library.RMBConvert().RMBMoney(Convert.ToDecimal(objRemark));
            string sqlRmb = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(sqlRmb, CreateParameter(infoContent));
        }

        protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // The base runs first. Afterwards the MaterialDetailTotal text of each single-project
            // entry is summed.
            base.SetAllProjInfo(projectInfo, dataTable);
            double totalMaterial = 0;
            if (projectInfo != null)
            {
                foreach (SingelProjectInformation singelPart in projectInfo.SingelProjectInfoList)
                {
                    double tmp;
                    // Empty or unparsable entries count as 0. Example: "1200.5", "" and "300" give
                    // 1500.50.
                    double.TryParse(singelPart.MaterialDetailTotal, out tmp);
                    totalMaterial += tmp;
                }
            }

            // Stored with two decimals, as text.
            projectInfo.MaterialDetailTotal = totalMaterial.ToString("F2");
        }

        /// <summary>
        /// 获取材料设备表总价
        /// </summary>
        /// <returns></returns>
        protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            // Last() is taken as the entry for _row, so this relies on the base having just
            // appended it.
            base.SetSingleProjInfo(singelInfoList, dataTable, _row);

            // If the base added no entry, there is nothing to extend.
            if (singelInfoList == null || singelInfoList.Count == 0)
            {
                return;
            }
            // Null when the table has no Engineering_Cost column.
            singelInfoList.Last().EngineeringCost = dataTable.Columns.Contains("Engineering_Cost") ? _row["Engineering_Cost"].ToString() : null;
            // Direct children of this single project. Their material summaries are added together
            // below.
            DataTable materialSummary = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?", CreateParameter(_row["CONSTRUCT_PROJECT_ID"].ToString()));
            if (materialSummary != null && materialSummary.Rows.Count > 0)
            {
                List<DataRow> childRows = materialSummary.Rows.Cast<DataRow>().ToList();
                // Builds one placeholder per child. Example: three children give "?,?,?,", and the
                // trailing comma is cut before use. The ids are bound in the same order through
                // idParameters.
                string constructProject = childRows.Aggregate(string.Empty, (c, row) => c + "?,");
                OleDbParameter[] idParameters = childRows.Select(row => CreateParameter(row["CONSTRUCT_PROJECT_ID"].ToString())).ToArray();
                // Only material rows with PROVIDER '1' are summed. When none match, the sum is
                // empty.
                object objDetail = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID in (" + constructProject.Substring(0, constructProject.Length - 1) + ")", idParameters);
                // With no children, MaterialDetailTotal keeps whatever value the base set.
                singelInfoList.Last().MaterialDetailTotal = objDetail.ToString();
            }
        }

        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            // Creates one ProjectPartInformation per row and appends it to partInfoList. Each
            // field is read only if its column exists and is null otherwise.
            foreach (DataRow _singleP in dataTable.Rows)
            {
                ProjectPartInformation partInfo = new ProjectPartInformation();
                partInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _singleP["PROJECT_CODE"].ToString() : null;
                partInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _singleP["PROJECT_NAME"].ToString() : null;
                // Set to an empty string when the PROJECT_CODE column exists and to null
                // otherwise. No row value is read for it.
                partInfo.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                partInfo.Total = dataTable.Columns.Contains("TOTAL") ? _singleP["TOTAL"].ToString() : null;
                partInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _singleP["ZGJ"].ToString() : null;
                partInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _singleP["SHITI_TOTAL"].ToString() : null;
                partInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _singleP["CUOSHI_TOTAL"].ToString() : null;
                partInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _singleP["TOTAL_MEASURE"].ToString() : null;
                partInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _singleP["SINGLE_MEASURE"].ToString() : null;
                partInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _singleP["QTXM_TOTAL"].ToString() : null;
                partInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _singleP["SAFE_FEE"].ToString() : null;
                partInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _singleP["GFEE"].ToString() : null;
                partInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _singleP["SHUIJIN_TOTAL"].ToString() : null;
                partInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _singleP["SHEBEIFEI_TOTAL"].ToString() : null;
                partInfo.ZLJE = dataTable.Columns.Contains("ZLJE") ? _singleP["ZLJE"].ToString() : null;
                partInfo.Remark = dataTable.Columns.Contains("REMARK") ? _singleP["REMARK"].ToString() : null;
                partInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _singleP["CONSTRUCT_PROJECT_ID"].ToString() : null;
                partInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _singleP["Pre_Tax_Construction_Cost"].ToString() : null;
                partInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _singleP["Input_Tax"].ToString() : null;
                partInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _singleP["Substituted_Tax"].ToString() : null;
                partInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _singleP["Added_Value_Tax"].ToString() : null;
                partInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _singleP["Additiona_Fees"].ToString() : null;
                partInfo.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? _singleP["Fee_Rate"].ToString() : null;
                partInfo.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? _singleP["Sales_Tax_Rate"].ToString() : null;
                // Unlike the other fields, this runs one query per row: the sum of TOTAL over
                // PROVIDER '1' material rows of this project, which is an empty string when none
                // match.
                partInfo.MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID=?", CreateParameter(_singleP["CONSTRUCT_PROJECT_ID"].ToString())).ToString();
                partInfoList.Add(partInfo);
            }
        }
    }
}
