/*
 * Reads, checks and re-totals bid data in an OLE DB database through AccessHelper, filling the
 * report models that the base adapter expects. Every parameterised query uses positional ? marks,
 * whose values come from CreateIdParameters in the same order. Two reminder methods look for fee
 * tables (obe_gfee, obe_safe_fee) with no nonzero BaseAmount. GetFinalDataCheckInfo starts a new
 * excelHelper.MatchErrorList and fills it with results from the GFee and SafeFee checks. Those
 * checks recompute each fee as BaseAmount × rate / 100 and compare it with the stored amount,
 * allowing a difference of up to 20. UpdateProjectInformation and UpdateSingleInfo copy equipment
 * and grand totals from KIND '02' rows into the KIND '01' row, then into two
 * obe_project_Information entries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using WELRITEC.BillProject.DataModel;
using System.Data.OleDb;
using WELRITEC.Bill.HB.DBUtility;
using System.Linq;
using WELRITEC.BillProject.ExcelModel;
using Comm.Library.Log;

namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 浙江省-宁波市计价软件标书数据适配器
    /// </summary>
    public class ZJNYDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        /// <summary>
        /// Keeps the helper in base.excelHelper; GetFinalDataCheckInfo later writes its check
        /// results to that helper's MatchErrorList.
        /// </summary>
        public ZJNYDataAdapter(T ttype)
        {
            base.excelHelper = ttype;
        }

        /// <summary>
        /// 投标项目类型
        /// </summary>
        public override string BillType
        {
            get
            {
                // A fixed identifier for this adapter's bill type; the code here only returns it
                // and never interprets it.
                return "13";
            }
        }

        /// <summary>
        /// 创建项目编号查询参数
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static OleDbParameter[] CreateIdParameters(params string[] ids)
        {
            // Makes one VarWChar parameter per id. They all share the name "@id" because OLE DB
            // binds ? marks by position, not by name, so the ids must be passed in the same order
            // as the ? marks appear. A null id is sent as an empty string, so no parameter ever
            // has a null Value.
            return ids.Select(id => new OleDbParameter("@id", OleDbType.VarWChar) { Value = id ?? string.Empty }).ToArray();
        }

        /// <summary>
        /// 导入校验提醒
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public override string GetInputInfoForReminder(string projectId)
        {
            // Each fee table adds at most one reminder line. The lines are joined, so one call can
            // return both reminders, and an empty string means there is nothing to remind.
            string msg = string.Empty;
            string sql = "select * from obe_gfee where project_Id = ?";
            DataTable dtGFee = AccessHelper.ExecuteDatable(sql, CreateIdParameters(projectId));
            if (dtGFee != null && dtGFee.Rows.Count > 0)
            {
                List<GFee> gFeeList = FormatModelData<GFee>(dtGFee);
                if (gFeeList != null)
                {
                    // The reminder is added only when no row has a BaseAmount that is set and not
                    // zero. For example, rows with BaseAmount null and 0 add the line, and a
                    // single row with 150 stops it. An empty table, or a null list from
                    // FormatModelData, adds nothing.
                    if (!gFeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0) && !c.BaseAmount.Equals(0)))
                        msg += " <规费计算表> 无基数金额，请手动输入。\r\n";
                }
            }

            // The same rule is applied to obe_safe_fee, and any line is added after the fee-table
            // line.
            sql = "select * from obe_safe_fee where project_Id = ?";
            DataTable dtSafeFee = AccessHelper.ExecuteDatable(sql, CreateIdParameters(projectId));
            if (dtSafeFee != null && dtSafeFee.Rows.Count > 0)
            {
                List<SafeFee> safeFeeList = FormatModelData<SafeFee>(dtSafeFee);
                if (safeFeeList != null)
                {
                    if (!safeFeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0) && !c.BaseAmount.Equals(0)))
                        msg += " <安全生产文明施工费计算表> 无基数金额，请手动输入。\r\n";
                }
            }
            return msg;
        }

        /// <summary>
        /// 异常消息
        /// </summary>
        /// <param name="constructProjectId"></param>
        /// <returns></returns>
        public override string GetInputInfo(string constructProjectId)
        {
            // Selects grandchildren of constructProjectId: rows whose PARENT_ID is the id of one
            // of its direct children. Only those rows two levels down are searched for fee tables.
            string sql = "select * from obe_construct_project where PARENT_ID in(select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID=?)";
            string msg = string.Empty;
            DataTable dt = AccessHelper.ExecuteDatable(sql, CreateIdParameters(constructProjectId));
            // These flags make sure each message appears at most once, however many rows lack a
            // base amount.
            bool gfeeMsg = false;
            bool safeMsg = false;
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    if (!gfeeMsg)
                    {
                        sql = "select * from obe_gfee where project_Id = ?";
                        DataTable dtGFeeTemp = AccessHelper.ExecuteDatable(sql, CreateIdParameters(item["CONSTRUCT_PROJECT_ID"].ToString()));
                        if (dtGFeeTemp != null && dtGFeeTemp.Rows.Count > 0)
                        {
                            List<GFee> gFeeListTemp = FormatModelData<GFee>(dtGFeeTemp);
                            if (gFeeListTemp != null)
                            {
                                // A row counts as having a base amount only if BaseAmount is set
                                // and is not 0.0. If no row qualifies, this project triggers the
                                // message.
                                if (!gFeeListTemp.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0)))
                                {
                                    msg += " 存在<规费计算表> 无基数金额项目。\r\n";
                                    gfeeMsg = true;

                                }
                            }
                        }
                    }

                    if (!safeMsg)
                    {
                        sql = "select * from obe_safe_fee where project_Id = ?";
                        DataTable dtSafeFeeTemp = AccessHelper.ExecuteDatable(sql, CreateIdParameters(item["CONSTRUCT_PROJECT_ID"].ToString()));
                        if (dtSafeFeeTemp != null && dtSafeFeeTemp.Rows.Count > 0)
                        {
                            List<SafeFee> safeFeeListTemp = FormatModelData<SafeFee>(dtSafeFeeTemp);
                            if (safeFeeListTemp != null)
                            {
                                if (!safeFeeListTemp.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.0)))
                                {
                                    msg += " 存在<安全生产文明施工费计算表> 无基数金额项目。\r\n";
                                    safeMsg = true;

                                }
                            }
                        }
                    }

                    // Once both messages are found, the loop stops, so no more rows are queried.
                    if (gfeeMsg && safeMsg)
                        break;

                }
            }

            return msg;
        }

        /// <summary>
        /// 生成整合文件之后，进行招标文件校验检查工作
        /// </summary>
        /// <param name="constructProjectId"></param>
        public override void GetFinalDataCheckInfo(string constructProjectId)
        {
            // Starts a new list on each call, so results from an earlier run are dropped. Both
            // checks then add to this same list in turn: fee results first, then safety-fee
            // results.
            excelHelper.MatchErrorList = new List<MatchResult>();
            // Checks every KIND '03' row in the database. When AccessHelper returns null the
            // method exits, leaving the list empty.
            DataTable datatableQD = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND='03'", null);

            if (datatableQD == null) return;

            //规费校验
            GFeeCheck(datatableQD, excelHelper.MatchErrorList);
            //安全措施费校验
            SafeFeeCheck(datatableQD, excelHelper.MatchErrorList);

        }

        /// <summary>
        /// 规费校验
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="matchResults"></param>
        private void GFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            foreach (DataRow item in dt.Rows)
            {
                // The row's GFEE column is the stored amount that gets compared. Reading a missing
                // column here throws outside SingleGFeeCheck's try block, so the exception leaves
                // GetFinalDataCheckInfo.
                SingleGFeeCheck(item["CONSTRUCT_PROJECT_ID"].ToString(), item["PROJECT_NAME"].ToString(), item["GFEE"].ToString(), matchResults);
            }

        }

        /// <summary>
        /// 单项规费校验
        /// </summary>
        /// <param name="constructId"></param>
        /// <param name="projectName"></param>
        /// <param name="gfee"></param>
        /// <param name="matchResults"></param>
        private void SingleGFeeCheck(string constructId, string projectName, string gfee, List<MatchResult> matchResults)
        {
            try
            {
                // Gets the parent row's PROJECT_NAME, used only in message text as "parent-name".
                // A null result joins into the message as an empty string.
                object singleProPart = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", CreateIdParameters(constructId));
                // The largest absolute difference allowed between the recomputed fee and the
                // stored fee.
                double diffRate = 20;
                double result = 0;
                string sql = "select * from obe_gfee where PROJECT_ID=?";
                DataTable dt = AccessHelper.ExecuteDatable(sql, CreateIdParameters(constructId));
                // Only a null table is reported as a missing fee table. An empty table goes on
                // with a recomputed total of 0.
                if (dt == null)
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  规费校验失败，招标文件缺少 <规费计算表> ，如“继续”可能会对评标产生影响" });
                    return;
                }
                //重新统计所有规费费之和
                foreach (DataRow d in dt.Rows)
                {
                    double bAmount;
                    // A failed TryParse leaves 0, so a row with an unreadable amount or rate adds
                    // nothing to the sum.
                    double.TryParse(d["BaseAmount"].ToString(), out bAmount);
                    double gRate;
                    double.TryParse(d["GFeeRate"].ToString(), out gRate);
                    // The rate is a percentage. For example, BaseAmount 100000 with GFeeRate 3.5
                    // adds 3500.
                    result += bAmount * gRate / 100;
                }

                // An empty stored amount is reported separately and ends the check for this
                // project.
                if (string.IsNullOrEmpty(gfee))
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  规费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                    return;
                }

                double tmpGfee;
                // An unreadable stored amount parses to 0, so the recomputed total is compared
                // with 0.
                double.TryParse(gfee.ToString(), out tmpGfee);

                // The difference is rounded to 2 places and flagged only when it is strictly
                // greater than 20. For example, 3500 against 3475 gives 25 and is flagged, while a
                // difference of exactly 20.00 passes.
                double diff = Math.Round(result - tmpGfee, 2);
                if (Math.Abs(diff) > diffRate)
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  规费计算校验有误，如“继续”可能会对评标产生影响" });
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged, and its full text is added as a match result. The loop in
                // GFeeCheck then goes on with the next row.
                LogHelper.WriteLog("异常：" + ex.ToString());
                matchResults.Add(new MatchResult() { Content = ex.ToString() });
            }
        }

        /// <summary>
        /// 安全措施费校验
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="matchResults"></param>
        private void SafeFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            foreach (DataRow item in dt.Rows)
            {
                // Besides the stored SAFE_FEE, the row's TOTAL is passed to choose rates for
                // TOTAL_PRICE rows, and its PARENT_ID is used to look up the area for AREA rows.
                SingleSafeFeeCheck(item["CONSTRUCT_PROJECT_ID"].ToString(), item["PROJECT_NAME"].ToString(), item["SAFE_FEE"].ToString(), item["TOTAL"].ToString(), item["PARENT_ID"].ToString(), matchResults);
            }

        }

        /// <summary>
        /// 单项措施费校验
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="projectName"></param>
        /// <param name="safeFee"></param>
        /// <param name="totalFee"></param>
        /// <param name="parentProjId"></param>
        /// <param name="matchResults"></param>
        private void SingleSafeFeeCheck(string projectId, string projectName, string safeFee, string totalFee, string parentProjId, List<MatchResult> matchResults)
        {
            try
            {
                // The parent name is used only to label messages, the same way SingleGFeeCheck
                // does.
                object singleProPart = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", CreateIdParameters(projectId));
                double diffRate = 20;
                double result = 0;

                //获取面积
                object projArea = AccessHelper.ExecuteScalar("select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID=?", CreateIdParameters(parentProjId));

                // projArea comes from the SCALE column of the parent row and is read only by rows
                // whose BaseType is AREA.
                string sql = "select * from obe_safe_fee where PROJECT_ID=?";
                DataTable dt = AccessHelper.ExecuteDatable(sql, CreateIdParameters(projectId));
                // A null table is reported as missing. An empty table gives a recomputed total of
                // 0 and is then compared like any other.
                if (dt == null)
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  安全生产文明施工费校验失败，招标文件缺少 <安全生产文明施工费计算表> ，如“继续”可能会对评标产生影响" });
                    return;
                }

                //重新统计所有安全生产文明施工费之和
                foreach (DataRow d in dt.Rows)
                {
                    double bAmount;
                    double.TryParse(d["BaseAmount"].ToString(), out bAmount);
                    double gRate = 0;
                    // The rate depends on BaseType, compared without regard to case. A DBNull
                    // BaseType turns into an empty string, so it takes this blank branch and uses
                    // SafeFeeRate.
                    if (d["BaseType"] == null || d["BaseType"].ToString().Trim().Equals(string.Empty))
                    {
                        string rate = d["SafeFeeRate"].ToString();
                        double.TryParse(rate, out gRate);
                    }
                    else if (d["BaseType"].ToString().ToUpper().Equals("TOTAL_PRICE"))
                    {
                        double tFee;
                        double.TryParse(totalFee, out tFee);
                        // Totals strictly above 50000000 use SafeFeeRate, and all others use
                        // SecSafeFeeRate. For example, 60000000 uses SafeFeeRate, while exactly
                        // 50000000 or an unreadable total (parsed as 0) uses SecSafeFeeRate.
                        string rate = tFee > 50000000 ? d["SafeFeeRate"].ToString() : d["SecSafeFeeRate"].ToString();
                        double.TryParse(rate, out gRate);
                    }
                    else if (d["BaseType"].ToString().ToUpper().Equals("AREA"))
                    {
                        string rate = string.Empty;
                        // With no area value the code falls back to SafeFeeRate. A DBNull SCALE is
                        // not null, so it reaches the else branch, parses to 0 and selects
                        // SecSafeFeeRate.
                        if (projArea == null)
                        {
                            rate = d["SafeFeeRate"].ToString();
                        }
                        else
                        {
                            double t;
                            double.TryParse(projArea.ToString(), out t);
                            // Areas strictly above 10000 use SafeFeeRate. For example, 12000 uses
                            // SafeFeeRate and 8000 uses SecSafeFeeRate.
                            rate = t > 10000 ? d["SafeFeeRate"].ToString() : d["SecSafeFeeRate"].ToString();
                        }

                        double.TryParse(rate, out gRate);
                    }
                    else
                    {
                        // An unknown BaseType adds one message per such row, but the loop
                        // continues. gRate stays 0, so the row adds nothing to the sum.
                        matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  安全生产文明施工费校验失败，<安全生产文明施工费计算表> 存在错误数据校验类型，如“继续”可能会对评标产生影响" });
                    }
                    result += bAmount * gRate / 100;
                }

                // As in the fee check, an empty stored amount ends the check with its own message
                // before any comparison.
                if (string.IsNullOrEmpty(safeFee))
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  安全生产文明施工费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                    return;
                }

                double tmpSafeFee;
                double.TryParse(safeFee.ToString(), out tmpSafeFee);

                // Uses the same rounding and the same strict greater-than-20 test as the fee
                // check.
                double diff = Math.Round(result - tmpSafeFee, 2);
                if (Math.Abs(diff) > diffRate)
                {
                    matchResults.Add(new MatchResult() { Content = "    单位工程：\"" + singleProPart + "-" + projectName + "\"  安全生产文明施工费计算校验有误，如“继续”可能会对评标产生影响" });
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常：" + ex.ToString());
                matchResults.Add(new MatchResult() { Content = ex.ToString() });
            }
        }



        /// <summary>
        /// 主材设备材料汇总表-项
        /// </summary>
        /// <returns></returns>
        protected override MaterialOther SetMaterialSumItem(string id)
        {
            // Only rows whose KIND is '主材' for the given project are read. Every column is copied
            // as text, so a DBNull value becomes an empty string.
            string sql = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
            DataTable dt = AccessHelper.ExecuteDatable(sql, CreateIdParameters(id));
            MaterialOther other = new MaterialOther();
            List<MaterialBill> materList = new List<MaterialBill>();
            foreach (DataRow row in dt.Rows)
            {
                MaterialBill mater = new MaterialBill
                {
                    DisNo = row["DISP_NO"].ToString(),
                    Name = row["MATERIAL_NAME"].ToString(),
                    Code = row["MATERIAL_CODE"].ToString(),
                    Specification = row["SPECIFICATION"].ToString(),
                    Total = row["TOTAL"].ToString(),
                    Unit = row["UNIT"].ToString(),
                    Qty = row["QUANTITY"].ToString(),
                    Price = row["PRICE"].ToString(),
                    Remark = row["REMARK"].ToString()
                };
                materList.Add(mater);
            }
            // If no rows match, MaterialList is an empty list, not null.
            other.MaterialList = materList;
            return other;
        }

        /// <summary>
        /// 单项/单位工程费汇总表
        /// </summary>
        /// <returns></returns>
        protected override UnitSumary SetUnitSumItem(string id)
        {
            // SORT_NO ordering decides the order of rows in UnitSumList.
            string sql = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable dt = AccessHelper.ExecuteDatable(sql, CreateIdParameters(id));

            UnitSumary unitSumary = new UnitSumary();
            List<UnitSumaryBill> unitSumList = new List<UnitSumaryBill>();
            foreach (DataRow row in dt.Rows)
            {
                // Each column is read only if the table has it. A missing column gives an empty
                // string instead of throwing from the DataRow indexer.
                UnitSumaryBill bill = new UnitSumaryBill
                {
                    DisNo = dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty,
                    Name = dt.Columns.Contains("SUMMARY_NAME") ? row["SUMMARY_NAME"].ToString() : string.Empty,
                    Formula = dt.Columns.Contains("FORMULA_REMARK") ? row["FORMULA_REMARK"].ToString() : string.Empty,
                    Rate = dt.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty,
                    Total = dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty,
                    RgTotal = dt.Columns.Contains("ARTIFICIAL_TOTAL") ? row["ARTIFICIAL_TOTAL"].ToString() : string.Empty,
                    ClTotal = dt.Columns.Contains("MATERIAL_TOTAL") ? row["MATERIAL_TOTAL"].ToString() : string.Empty,
                    JxTotal = dt.Columns.Contains("MECHANICAL_TOTAL") ? row["MECHANICAL_TOTAL"].ToString() : string.Empty
                };
                unitSumList.Add(bill);
            }
            unitSumary.UnitSumList = unitSumList;
            return unitSumary;
        }

        /// <summary>
        /// 跟新工程-单项-单位工程费
        /// </summary>
        protected override void UpdateProjectInformation()
        {
            // The base update runs first, and the adjustments below are applied on top of what it
            // stored.
            base.UpdateProjectInformation();

            DataTable dt = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");

            //统计单项招标工程量清单费用中的设备费用
            if (dt != null && dt.Columns.Contains("Engineering_Cost"))
            {
                foreach (DataRow row in dt.Rows)
                {
                    string tt = row["TOTAL"].ToString();
                    double temTotal;
                    double.TryParse(tt, out temTotal);
                    string et = row["Engineering_Cost"].ToString();
                    double engineeringTotal;
                    double.TryParse(et, out engineeringTotal);
                    string sh = row["SHEBEIFEI_TOTAL"].ToString();
                    double shebeiTotal;
                    double.TryParse(sh, out shebeiTotal);

                    // When equipment plus Engineering_Cost differs from TOTAL at 2 decimals, the
                    // old TOTAL becomes Engineering_Cost and equipment is added on top. For
                    // example, TOTAL 1000, Engineering_Cost 900 and SHEBEIFEI_TOTAL 50 give 950,
                    // which differs, so Engineering_Cost becomes 1000 and TOTAL becomes 1050.
                    if (Math.Round(shebeiTotal + engineeringTotal, 2) != Math.Round(temTotal, 2))
                    {
                        engineeringTotal = temTotal;
                        // This update must run before the next one, because the next one reads
                        // Engineering_Cost from the database, not from the local variable.
                        AccessHelper.ExecuteScalar("update obe_construct_project set Engineering_Cost = " + engineeringTotal.ToString() + " where CONSTRUCT_PROJECT_ID=?", CreateIdParameters(row["CONSTRUCT_PROJECT_ID"].ToString()));
                        //统计单项工程招标文件清单费所有设备费用
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = Engineering_Cost + " + shebeiTotal.ToString() + " where CONSTRUCT_PROJECT_ID=?", CreateIdParameters(row["CONSTRUCT_PROJECT_ID"].ToString()));
                    }
                }
            }

            //统计单项招标工程量清单费用中的设备费用
            object objShebeifei = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
            // If the equipment sum is empty or "0", the method stops here. The KIND '01' row and
            // both information entries are then left as the base update set them.
            if (string.IsNullOrEmpty(objShebeifei.ToString()) || objShebeifei.ToString().Equals("0"))
            {
                return;
            }

            //将删除设备设置入设备列
            AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + objShebeifei + "' where KIND = '01'");

            //统计单项工程招标文件清单费所有设备费用
            object objSingleTotal = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where KIND = '02'");
            // The KIND '01' TOTAL becomes the sum of the KIND '02' TOTAL values, which by now
            // include the corrections made in the loop above.
            AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + objSingleTotal.ToString() + " where KIND = '01'");

            // The stored value is read back so that both information entries show exactly what the
            // database holds.
            object objEntTotal = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            string sql = "update obe_project_Information set INFO_CONTENT='" + objEntTotal + "' where INFO_CODE = 'GCGCZZJX'";
            // Convert.ToDecimal throws on a DBNull or on text that cannot be read as a number. In
            // that case neither information entry is updated.
            string total = new Comm.Library.RMBConvert().RMBMoney(Convert.ToDecimal(objEntTotal));
            string sql1 = "update obe_project_Information set INFO_CONTENT = '" + total + "' where INFO_CODE = 'GCGCZZJD'";
            // The GCGCZZJD entry gets the string RMBMoney returns for the total, and the GCGCZZJX
            // entry gets the raw total.
            AccessHelper.ExecuteNonQuery(sql1, null);
            AccessHelper.ExecuteNonQuery(sql, null);
        }

        /// <summary>
        /// 更新单个项目信息
        /// </summary>
        /// <param name="project"></param>
        /// <param name="oldMaterialAmout"></param>
        public override void UpdateSingleInfo(ObeConstructProject project, double? oldMaterialAmout)
        {

            // Every KIND '02' row is read again, even though only the passed project is updated in
            // memory.
            DataTable dt = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
            //统计单项招标工程量清单费用中的设备费用
            if (dt != null)
            {
                // When the Engineering_Cost column exists, each KIND '02' row's TOTAL is rebuilt
                // as round(Engineering_Cost + SHEBEIFEI_TOTAL, 2). For example, 900 and 50 give
                // 950, written for every row.
                if (dt.Columns.Contains("Engineering_Cost"))
                    foreach (DataRow row in dt.Rows)
                    {
                        string et = row["Engineering_Cost"].ToString();
                        string sh = row["SHEBEIFEI_TOTAL"].ToString();
                        double engineeringTotal;
                        double.TryParse(et, out engineeringTotal);
                        double shebeiTotal;
                        double.TryParse(sh, out shebeiTotal);
                        double result = Math.Round(engineeringTotal + shebeiTotal, 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + result.ToString() + " where CONSTRUCT_PROJECT_ID = ?", CreateIdParameters(row["CONSTRUCT_PROJECT_ID"].ToString()));

                        // Keeps the caller's project object the same as the row just written, so
                        // the caller sees the new equipment and total values.
                        if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = shebeiTotal;
                            project.TOTAL = result;
                        }
                    }
                else
                    foreach (DataRow row in dt.Rows)
                    {
                        // Without the Engineering_Cost column, only the passed project's row
                        // changes. Its TOTAL gains the equipment amount minus oldMaterialAmout,
                        // which counts as 0 when null. For example, TOTAL 1000, equipment 80 and
                        // old amount 50 give 1030.
                        if (!project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                            continue;
                        string tt = row["TOTAL"].ToString();
                        string sh = row["SHEBEIFEI_TOTAL"].ToString();
                        double oldMC2 = oldMaterialAmout.GetValueOrDefault();
                        double temTotal;
                        double.TryParse(tt, out temTotal);
                        double shebeiTotal;
                        double.TryParse(sh, out shebeiTotal);
                        temTotal = Math.Round(temTotal + shebeiTotal - oldMC2, 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + temTotal.ToString() + " where CONSTRUCT_PROJECT_ID = ?", CreateIdParameters(row["CONSTRUCT_PROJECT_ID"].ToString()));
                        if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = shebeiTotal;
                            project.TOTAL = temTotal;
                        }
                    }
            }

            //统计单项工程招标文件清单费所有设备费用
            object objee = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            // Sum of equipment over all KIND '02' rows, written into the KIND '01' row by one of
            // the three branches below.
            object safemoney = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
            // If the KIND '01' TOTAL is empty or "0", both its equipment and its TOTAL are set to
            // the equipment sum.
            if (objee.ToString().Equals(string.Empty) || objee.ToString().Equals("0"))
            {
                AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + safemoney + "' where KIND = '01'");
                AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = '" + safemoney + "' where KIND = '01'");

            }
            else
            {
                object obj1 = AccessHelper.ExecuteScalar("select SHEBEIFEI_TOTAL from obe_construct_project where KIND = '01'");
                // With no earlier equipment amount, the new sum is stored and then added to the
                // existing TOTAL.
                if (obj1.ToString().Equals(string.Empty) || obj1.ToString().Equals("0"))
                {
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + safemoney + "' where KIND = '01'");
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
                else
                {
                    // The order matters: the old equipment is taken out of TOTAL first, then
                    // replaced, then the new amount is added. For example, TOTAL 5000 with old
                    // equipment 200 and new 300 goes to 4800, then to 5100.
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL - SHEBEIFEI_TOTAL where KIND = '01'");
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + safemoney + "' where KIND = '01'");
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
            }


            // Reads the total back and writes both information entries, as
            // UpdateProjectInformation does, but here the numeric entry is written before the
            // RMBMoney conversion is attempted.
            object objEntTotal = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            string sql = "update obe_project_Information set INFO_CONTENT='" + objEntTotal + "' where INFO_CODE = 'GCGCZZJX'";
            AccessHelper.ExecuteNonQuery(sql, null);
            string total = new Comm.Library.RMBConvert().RMBMoney(Convert.ToDecimal(objEntTotal));
            string sql1 = "update obe_project_Information set INFO_CONTENT = '" + total + "' where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(sql1, null);
        }


        /// <summary>
        /// 封面页项目信息
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="dataTable"></param>
        protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // The base fills projectInfo first; this override then replaces MaterialDetailTotal
            // with the sum over the single-project entries.
            base.SetAllProjInfo(projectInfo, dataTable);

            double total = 0;
            if (projectInfo != null)
            {
                foreach (var item in projectInfo.SingelProjectInfoList)
                {
                    double result;
                    // Values that cannot be parsed count as 0. For example, "100.5" and "" give a
                    // total of 100.5, stored as "100.50".
                    double.TryParse(item.MaterialDetailTotal, out result);
                    total += result;
                }
            }

            projectInfo.MaterialDetailTotal = total.ToString("F2");
        }

        /// <summary>
        /// 单项页项目信息
        /// </summary>
        /// <param name="singelInfoList"></param>
        /// <param name="dataTable"></param>
        /// <param name="_row"></param>
        protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            // The base runs first, and the values below are set on the last entry of the list,
            // which is treated as the entry for _row. An empty list leaves nothing to set.
            base.SetSingleProjInfo(singelInfoList, dataTable, _row);
            if (singelInfoList == null || singelInfoList.Count == 0)
                return;
            // EngineeringCost is null when the table has no Engineering_Cost column.
            singelInfoList.Last().EngineeringCost = dataTable.Columns.Contains("Engineering_Cost") ? _row["Engineering_Cost"].ToString() : null;
            // Finds the direct children of _row; their obe_material_summary rows supply the
            // material total.
            DataTable dtId = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?", CreateIdParameters(_row["CONSTRUCT_PROJECT_ID"].ToString()));
            if (dtId != null && dtId.Rows.Count > 0)
            {
                // Builds one "?," per child and then drops the final comma. For example, three
                // children give "?,?,?", which is bound in order by the parameters from the same
                // rows.
                string ids = dtId.Rows.Cast<DataRow>().Aggregate(string.Empty, (c, row) => c + "?,");
                OleDbParameter[] idParameters = CreateIdParameters(dtId.Rows.Cast<DataRow>().Select(row => row["CONSTRUCT_PROJECT_ID"].ToString()).ToArray());
                // Adds up TOTAL over rows with PROVIDER '1' for all the children. When there are
                // no children, the base value of MaterialDetailTotal is kept.
                singelInfoList.Last().MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID in (" + ids.Substring(0, ids.Length - 1) + ")", idParameters).ToString();
            }
        }

        /// <summary>
        /// 单位工程列表信息
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="partInfoList"></param>
        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            // Does not call the base method; it adds one ProjectPartInformation per row to the
            // caller's list, in row order.
            foreach (DataRow item in dataTable.Rows)
            {
                ProjectPartInformation part = new ProjectPartInformation();
                part.Code = dataTable.Columns.Contains("PROJECT_CODE") ? item["PROJECT_CODE"].ToString() : null;
                part.Name = dataTable.Columns.Contains("PROJECT_NAME") ? item["PROJECT_NAME"].ToString() : null;
                // ProjectStyle is an empty string when a PROJECT_CODE column exists, and null
                // otherwise.
                part.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
                part.Total = dataTable.Columns.Contains("TOTAL") ? item["TOTAL"].ToString() : null;
                part.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? item["ZGJ"].ToString() : null;
                part.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? item["SHITI_TOTAL"].ToString() : null;
                part.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? item["CUOSHI_TOTAL"].ToString() : null;
                part.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? item["TOTAL_MEASURE"].ToString() : null;
                part.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? item["SINGLE_MEASURE"].ToString() : null;
                part.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? item["QTXM_TOTAL"].ToString() : null;
                part.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? item["SAFE_FEE"].ToString() : null;
                part.GfeeTotal = dataTable.Columns.Contains("GFEE") ? item["GFEE"].ToString() : null;
                part.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? item["SHUIJIN_TOTAL"].ToString() : null;
                part.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? item["SHEBEIFEI_TOTAL"].ToString() : null;
                part.ZLJE = dataTable.Columns.Contains("ZLJE") ? item["ZLJE"].ToString() : null;
                part.Remark = dataTable.Columns.Contains("REMARK") ? item["REMARK"].ToString() : null;
                // Id is guarded against a missing column, but the material query below reads
                // CONSTRUCT_PROJECT_ID directly. The DataRow indexer throws if that column is
                // absent.
                part.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? item["CONSTRUCT_PROJECT_ID"].ToString() : null;
                part.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? item["Pre_Tax_Construction_Cost"].ToString() : null;
                part.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? item["Input_Tax"].ToString() : null;
                part.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? item["Substituted_Tax"].ToString() : null;
                part.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? item["Added_Value_Tax"].ToString() : null;
                part.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? item["Additiona_Fees"].ToString() : null;
                part.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? item["Fee_Rate"].ToString() : null;
                part.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? item["Sales_Tax_Rate"].ToString() : null;
                // A separate query for each row adds up TOTAL over that project's
                // obe_material_summary rows with PROVIDER '1'.
                part.MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID=?", CreateIdParameters(item["CONSTRUCT_PROJECT_ID"].ToString())).ToString();
                partInfoList.Add(part);
            }
        }
    }
}
