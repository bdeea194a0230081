/*
 * Checks, recalculates and rolls up bid-bill amounts held in an Access database, for the bill type
 * "01". Every read and write goes through AccessHelper, using positional "?" parameters. The
 * reminder methods build message text about fee tables that have no base amount.
 * GetFinalDataCheckInfo clears the helper's mrList, then fills it with one message per failed fee
 * check; it runs all regulatory-fee checks before all safety-fee checks. The update methods
 * recompute TOTAL and SHEBEIFEI_TOTAL on KIND '02' rows, sum them into the KIND '01' row, and
 * write the resulting total into obe_project_Information as a number and as text. The Set*
 * overrides map query rows onto the summary models.
 */
using Comm.Library;
using WELRITEC.BillForm.DataModel;
using WELRITEC.BillForm.ExcelModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace WELRITEC.BillForm.DAL
{
    /// <summary>
    /// 湖北省投标工程量清单表样
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class HBDataAdapter<T> : BillDataAdapterBase<T> where T : IExcelHelper
    {
        /// <summary>
        /// Keeps the supplied helper in the inherited excelHelper field. GetFinalDataCheckInfo
        /// later replaces that helper's mrList, so the caller reads check results from the same
        /// helper instance it passed in here.
        /// </summary>
        public HBDataAdapter(T ttype)
        {
            this.excelHelper = ttype;
        }

        /// <summary>
        /// 该类型标识
        /// </summary>
        public override string BillType
        {
            get
            {
                // A fixed identifier that callers compare against to pick this adapter. It is
                // returned as is and never computed.
                return "01";
            }
        }

        /// <summary>
        /// 金额为零代码提示
        /// </summary>
        /// <returns></returns>
        public override string GetInputInfoForReminder(string projectId)
        {
            // Returns a newline-separated message string, or an empty string when nothing is
            // missing. A table with no rows for the project, or a null result, adds no message.
            // The reminder only fires when rows exist but none of them carries a usable base
            // amount.
            string _res = string.Empty;
            string _sql = "select * from obe_gfee where project_Id = ?";
            DataTable gfeeDt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", projectId ?? string.Empty) });
            #region//规费
            if (gfeeDt != null && gfeeDt.Rows.Count > 0)
            {
                // FormatModelData maps each DataRow onto a GFee, so the check below works on typed
                // BaseAmount values rather than raw column text.
                List<GFee> gFeeList = FormatModelData<GFee>(gfeeDt);
                if (gFeeList != null)
                {
                    // The message is added only when not a single row has a BaseAmount that has a
                    // value and does not compare equal to zero. One filled row is enough to
                    // suppress the message.
                    if (!gFeeList.Exists(c => c.BaseAmount.HasValue && (!c.BaseAmount.Equals(0d) && !c.BaseAmount.Equals(0))))
                    {
                        _res += " <规费计算表> 无基数金额，请手动输入。\r\n";
                    }
                }
            }
            #endregion
            #region//安全
            // Reuses _sql for the safety-fee table. The same project id and the same rule are
            // applied to obe_safe_fee.
            _sql = "select * from obe_safe_fee where project_Id = ?";
            DataTable safeFeeDt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", projectId ?? string.Empty) });
            if (safeFeeDt != null && safeFeeDt.Rows.Count > 0)
            {
                List<SafeFee> safeFeeList = FormatModelData<SafeFee>(safeFeeDt);
                if (safeFeeList != null)
                {
                    if (!safeFeeList.Exists(c => c.BaseAmount.HasValue && (!c.BaseAmount.Equals(0d) && !c.BaseAmount.Equals(0))))
                    {
                        _res += " <安全生产文明施工费计算表> 无基数金额，请手动输入。\r\n";
                    }
                }
            }
            #endregion
            // Both messages can appear together, the regulatory-fee one first, each ending in
            // CRLF.
            return _res;
        }

        /// <summary>
        /// 金额为零提示
        /// </summary>
        /// <param name="constructProjectId"></param>
        /// <returns></returns>
        public override string GetInputInfo(string constructProjectId)
        {
            //子级
            string _sql = "select * from obe_construct_project where PARENT_ID in(select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID=?)";
            // The query skips one level of the hierarchy: it selects rows whose parent is a direct
            // child of constructProjectId, so only grandchildren of the given project are
            // examined.
            string _res = string.Empty;
            DataTable subProjectDt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ParentId", constructProjectId ?? string.Empty) });
            // These flags make each message appear at most once, however many grandchildren lack
            // base amounts. After a table has failed once, it is no longer queried for later rows.
            bool gfeeUnfilled = false;
            bool safeUnfilled = false;
            if (subProjectDt != null && subProjectDt.Rows.Count > 0)
            {
                foreach (DataRow item in subProjectDt.Rows)
                {
                    #region//规费
                    if (!gfeeUnfilled)
                    {
                        _sql = "select * from obe_gfee where project_Id = ?";
                        DataTable gfeeDt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", item["CONSTRUCT_PROJECT_ID"].ToString()) });
                        if (gfeeDt != null && gfeeDt.Rows.Count > 0)
                        {
                            List<GFee> gFeeList = FormatModelData<GFee>(gfeeDt);
                            if (gFeeList != null)
                            {
                                // This test only excludes BaseAmount values that equal 0d. A
                                // grandchild passes as soon as one of its fee rows has a non-null,
                                // non-zero base.
                                if (!gFeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0d)))
                                {
                                    _res += " 存在<规费计算表> 无基数金额项目。\r\n";
                                    gfeeUnfilled = true;
                                }
                            }
                        }
                    }
                    #endregion
                    #region//安全
                    if (!safeUnfilled)
                    {
                        _sql = "select * from obe_safe_fee where project_Id = ?";
                        DataTable safeFeeDt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", item["CONSTRUCT_PROJECT_ID"].ToString()) });
                        if (safeFeeDt != null && safeFeeDt.Rows.Count > 0)
                        {
                            List<SafeFee> safeFeeList = FormatModelData<SafeFee>(safeFeeDt);
                            if (safeFeeList != null)
                            {
                                if (!safeFeeList.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0d)))
                                {
                                    _res += " 存在<安全生产文明施工费计算表> 无基数金额项目。\r\n";
                                    safeUnfilled = true;
                                }
                            }
                        }
                    }
                    #endregion
                    // Stops scanning once both messages are recorded, because further rows could
                    // add nothing.
                    if (gfeeUnfilled && safeUnfilled)
                    {
                        break;
                    }
                }
            }
            return _res;
        }

        /// <summary>
        /// 湖北特有方法
        /// 规费计算校验
        /// </summary>
        /// <param name="constructProjectId">母项id</param>
        public override void GetFinalDataCheckInfo(string constructProjectId)
        {
            // Replaces the result list before any check runs, so results from an earlier call are
            // dropped. The two checks below append into this same list.
            this.excelHelper.mrList = new List<MatchResult>();
            //子级
            DataTable dt = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND='03'");
            if (dt == null)
            {
                return;
            }
            // Regulatory-fee messages for all projects come first, then safety-fee messages for
            // all projects, because each check loops over the whole table in turn.
            GFeeCheck(dt, this.excelHelper.mrList);
            SafeFeeCheck(dt, this.excelHelper.mrList);
        }

        /// <summary>
        /// 规费计算检查
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="matchResults"></param>
        private void GFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            // Each row supplies its id, name and stored GFEE text. Every row is checked
            // independently, and its exceptions are handled inside SingleGFeeCheck.
            foreach (DataRow item in dt.Rows)
            {
                SingleGFeeCheck(item["CONSTRUCT_PROJECT_ID"].ToString(),
                    item["PROJECT_NAME"].ToString(), item["GFEE"].ToString(),matchResults);
            }
        }

        /// <summary>
        /// 规费计算检查
        /// </summary>
        /// <param name="constructId"></param>
        /// <param name="projectName"></param>
        /// <param name="gfee"></param>
        /// <param name="matchResults"></param>
        private void SingleGFeeCheck(string constructId, string projectName, string gfee,List<MatchResult> matchResults)
        {
            try
            {
                // Looks up the parent project's name so that messages read "parent-name". If there
                // is no parent row, the concatenation shows an empty value.
                object mainProj = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", new[] { new OleDbParameter("@ProjectId", constructId ?? string.Empty) });
                // Tolerance: a difference of up to 20 between the recomputed fee and the stored
                // fee is accepted.
                double tag = 20;
                double anlyVal = 0;//分析结果
                string sql = "select * from obe_gfee where PROJECT_ID=?";
                DataTable gfeedt = AccessHelper.ExecuteDatable(sql, new[] { new OleDbParameter("@ProjectId", constructId ?? string.Empty) });
                // Only a null table yields the "missing table" message. An empty table instead
                // leaves anlyVal at 0 and goes on to the comparison.
                if (gfeedt == null)
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + mainProj + "-" + projectName + "\"  规费校验失败，招标文件缺少 <规费计算表> ，如“继续”可能会对评标产生影响" });
                    return;
                }
                // Recomputes the fee as the sum of base × rate / 100. Example: base 100000 at rate
                // 3.5 gives 3500. Values that do not parse count as 0.
                foreach (DataRow _gfeeRow in gfeedt.Rows)
                {
                    double baseAmount, rate;
                    double.TryParse(_gfeeRow["BaseAmount"].ToString(), out baseAmount);
                    double.TryParse(_gfeeRow["GFeeRate"].ToString(), out rate);
                    anlyVal += baseAmount * rate / 100;
                }

                // An empty stored GFEE is reported separately and ends the check, so no difference
                // is computed for it.
                if (string.IsNullOrEmpty(gfee))
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + mainProj + "-" + projectName + "\"  规费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                    return;
                }
                double defVal = 0;
                double.TryParse(gfee.ToString(), out defVal);
                // The difference is rounded to cents before the tolerance test. Example:
                // recomputed 3500 against stored "3515" gives -15, which is within 20 and adds no
                // message; against "3530" it gives -30, which is reported.
                double sum = Math.Round(anlyVal - defVal, 2);
                if (Math.Abs(sum) > tag)
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + mainProj + "-" + projectName + "\"  规费计算校验有误，如“继续”可能会对评标产生影响" });
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常：" + e.ToString());
                matchResults.Add(new MatchResult { Content = e.ToString() });
            }
        }

        /// <summary>
        /// 安全生产文明施工费计算检查
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="matchResults"></param>
        private void SafeFeeCheck(DataTable dt, List<MatchResult> matchResults)
        {
            // Passes each row's own TOTAL and its PARENT_ID. SingleSafeFeeCheck uses them to
            // choose rates by total price or by the parent's SCALE.
            foreach (DataRow item in dt.Rows)
            {
                SingleSafeFeeCheck(item["CONSTRUCT_PROJECT_ID"].ToString(), item["PROJECT_NAME"].ToString(),
                     item["SAFE_FEE"].ToString(), item["TOTAL"].ToString(), item["PARENT_ID"].ToString(), matchResults);
            }
        }

        /// <summary>
        /// 安全生产文明施工费计算检查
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
                // Fetches the parent's name for the message prefix, the same way SingleGFeeCheck
                // does.
                object bldObj = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", new[] { new OleDbParameter("@ProjectId", projectId ?? string.Empty) });
                double tag = 20;
                double anlyVal = 0;//分析结果
                // SCALE is read from the parent row (parentProjId), not from the project itself.
                // It drives the AREA rate choice below, and a null or DBNull result means no area
                // was entered.
                object scope = AccessHelper.ExecuteScalar("select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID=?", new[] { new OleDbParameter("@ParentId", parentProjId ?? string.Empty) });
                string sql = "select * from obe_safe_fee where PROJECT_ID=?";
                DataTable safeFeeDt = AccessHelper.ExecuteDatable(sql, new[] { new OleDbParameter("@ProjectId", projectId ?? string.Empty) });
                // As in the regulatory-fee check, only a null table counts as missing. Zero rows
                // give a recomputed fee of 0.
                if (safeFeeDt == null)
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + bldObj + "-" + projectName + "\"  安全生产文明施工费校验失败，招标文件缺少 <安全生产文明施工费计算表> ，如“继续”可能会对评标产生影响" });
                    return;
                }
                foreach (DataRow item in safeFeeDt.Rows)
                {
                    double baseAmount;
                    double.TryParse(item["BaseAmount"].ToString(), out baseAmount);
                    double rate = 0;
                    // A DataRow returns DBNull rather than null for empty cells, and DBNull
                    // converts to an empty string. So a blank or null BaseType is handled here and
                    // uses SafeFeeRate directly.
                    if (item["BaseType"] == null || item["BaseType"].ToString().Trim().Equals(string.Empty))
                    {
                        string value = item["SafeFeeRate"].ToString();
                        double.TryParse(value, out rate);
                    }
                    else if (item["BaseType"].ToString().ToUpper().Equals("TOTAL_PRICE"))
                    {
                        double total = 0;
                        double.TryParse(totalFee, out total);
                        // A TOTAL_PRICE row uses SafeFeeRate when the project total exceeds
                        // 50000000, and SecSafeFeeRate otherwise. A total of exactly 50000000 or
                        // one that fails to parse (treated as 0) takes SecSafeFeeRate.
                        string value = total > 50000000 ? item["SafeFeeRate"].ToString() : item["SecSafeFeeRate"].ToString();
                        double.TryParse(value, out rate);
                    }
                    else if (item["BaseType"].ToString().ToUpper().Equals("AREA"))
                    {
                        string value = string.Empty;
                        // When no area was entered, the rate for a large area is assumed.
                        if (scope == null || scope == DBNull.Value)
                        {//如果没填写面积，就按大面积的费率算
                            value = item["SafeFeeRate"].ToString();
                        }
                        else
                        {
                            double area = 0;
                            double.TryParse(scope.ToString(), out area);
                            // An AREA row uses SafeFeeRate when the parent's SCALE is above 10000
                            // and SecSafeFeeRate otherwise. Example: SCALE 8000 with base 200000
                            // and SecSafeFeeRate 2 contributes 4000.
                            value = area > 10000 ? item["SafeFeeRate"].ToString()
                                : item["SecSafeFeeRate"].ToString();
                        }
                        double.TryParse(value, out rate);
                    }
                    else
                    {
                        // An unknown BaseType adds a message but does not stop the loop. The rate
                        // stays 0, so the row contributes nothing to the recomputed fee.
                        matchResults.Add(new MatchResult { Content = "    单位工程：\"" + bldObj + "-" + projectName + "\"  安全生产文明施工费校验失败，<安全生产文明施工费计算表> 存在错误数据校验类型，如“继续”可能会对评标产生影响" });
                        
                    }
                    // Every row is accumulated with base × rate / 100, including rows whose type
                    // was rejected above.
                    anlyVal += baseAmount * rate / 100;
                }
                // An empty stored SAFE_FEE ends the check after its message, so no difference is
                // computed.
                if (string.IsNullOrEmpty(safeFee))
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + bldObj + "-" + projectName + "\"  安全生产文明施工费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                    return;
                }
                double defVal = 0;
                double.TryParse(safeFee.ToString(), out defVal);
                // The tolerance test is the same as for regulatory fees: the difference is rounded
                // to 2 places, and only an absolute value above 20 is reported.
                double sum = Math.Round(anlyVal - defVal, 2);
                if (Math.Abs(sum) > tag)
                {
                    matchResults.Add(new MatchResult { Content = "    单位工程：\"" + bldObj + "-" + projectName + "\"  安全生产文明施工费计算校验有误，如“继续”可能会对评标产生影响" });
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("异常：" + e.ToString());
                matchResults.Add(new MatchResult { Content = e.ToString() });
            }
        }

        #region//填充列表数据

        /// <summary>
        /// 填充主材数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override MaterialOther SetMaterialSumItem(string id)
        {
            // Only rows of the '主材' kind for the given project are read. No ORDER BY is applied,
            // so the list follows the database's row order.
            string _sql = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
            DataTable _dt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", id ?? string.Empty) });
            MaterialOther materialOther = new MaterialOther();
            List<MaterialBill> billList = new List<MaterialBill>();
            foreach (DataRow row in _dt.Rows)
            {
                MaterialBill b = new MaterialBill();
                // The DataRow indexer yields DBNull rather than null, and DBNull converts to an
                // empty string. In practice a missing cell therefore becomes "" through ToString.
                b.DisNo = row["DISP_NO"] == null ? "" : row["DISP_NO"].ToString();
                b.Name = row["MATERIAL_NAME"] == null ? "" : row["MATERIAL_NAME"].ToString();
                b.Code = row["MATERIAL_CODE"] == null ? "" : row["MATERIAL_CODE"].ToString();
                b.Specification = row["SPECIFICATION"] == null ? "" : row["SPECIFICATION"].ToString();
                b.Total = row["TOTAL"] == null ? "" : row["TOTAL"].ToString();
                b.Unit = row["UNIT"] == null ? "" : row["UNIT"].ToString();
                b.Qty = row["QUANTITY"] == null ? "" : row["QUANTITY"].ToString();
                b.Price = row["PRICE"] == null ? "" : row["PRICE"].ToString();
                b.Remark = row["REMARK"] == null ? "" : row["REMARK"].ToString();
                billList.Add(b);
            }
            materialOther.MaterialList = billList;
            return materialOther;
        }

        /// <summary>
        /// 填充单位工程单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected override UnitSumary SetUnitSumItem(string id)
        {
            // Rows are ordered by SORT_NO so that the summary lines appear in their defined
            // sequence.
            string _sql = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
            DataTable _dt = AccessHelper.ExecuteDatable(_sql, new[] { new OleDbParameter("@ProjectId", id ?? string.Empty) });
            UnitSumary summary = new UnitSumary();
            List<UnitSumaryBill> billList = new List<UnitSumaryBill>();
            foreach (DataRow row in _dt.Rows)
            {
                UnitSumaryBill b = new UnitSumaryBill();
                // Each field is guarded by a column check, so a summary table without a given
                // column yields empty strings instead of throwing.
                b.DisNo = _dt.Columns.Contains("DISP_NO") ? row["DISP_NO"].ToString() : string.Empty;
                b.Name = _dt.Columns.Contains("SUMMARY_NAME") ? row["SUMMARY_NAME"].ToString() : string.Empty;
                b.Formula = _dt.Columns.Contains("FORMULA_REMARK") ? row["FORMULA_REMARK"].ToString() : string.Empty;
                b.Rate = _dt.Columns.Contains("RATE") ? row["RATE"].ToString() : string.Empty;
                b.Total = _dt.Columns.Contains("TOTAL") ? row["TOTAL"].ToString() : string.Empty;
                b.RgTotal = _dt.Columns.Contains("ARTIFICIAL_TOTAL") ? row["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
                b.ClTotal = _dt.Columns.Contains("MATERIAL_TOTAL") ? row["MATERIAL_TOTAL"].ToString() : string.Empty;
                b.JxTotal = _dt.Columns.Contains("MECHANICAL_TOTAL") ? row["MECHANICAL_TOTAL"].ToString() : string.Empty;
                billList.Add(b);
            }
            summary.UnitSumList = billList;
            return summary;
        }
        #endregion

        /// <summary>
        /// 更新项目的基本信息（一级单项/二级单项/单位工程表）
        /// </summary>
        protected override void UpdateProjectInformation()
        {
            // The base update runs first, and the unit-project and top-level totals below are then
            // recalculated on top of its results.
            base.UpdateProjectInformation();
            DataTable _dtUnitProject = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
            // The reconciliation runs only when the Engineering_Cost column exists. Without that
            // column, the loop is skipped, but the roll-up to KIND '01' below still runs.
            if (_dtUnitProject != null && _dtUnitProject.Columns.Contains("Engineering_Cost"))
            {
                foreach (DataRow row in _dtUnitProject.Rows)
                {
                    string strTotal = row["TOTAL"].ToString();//总价
                    double total;
                    double.TryParse(strTotal, out total);

                    string strEngineeringCost = row["Engineering_Cost"].ToString();
                    double ZBGS;
                    double.TryParse(strEngineeringCost, out ZBGS);

                    string strSHEBEIFEI_TOTAL = row["SHEBEIFEI_TOTAL"].ToString();
                    double GCGCZJ;
                    double.TryParse(strSHEBEIFEI_TOTAL, out GCGCZJ);

                    // This is an exact double comparison. Example: TOTAL 1000, Engineering_Cost
                    // 900 and SHEBEIFEI_TOTAL 50 differ, because 950 is not 1000. Engineering_Cost
                    // then becomes 1000, and the next update sets TOTAL to 1000 + 50 = 1050.
                    if (GCGCZJ + ZBGS != total)
                    {
                        ZBGS = total;
                        AccessHelper.ExecuteScalar("update obe_construct_project set Engineering_Cost = ? where CONSTRUCT_PROJECT_ID=?", new[] { new OleDbParameter("@EngineeringCost", ZBGS), new OleDbParameter("@ProjectId", row["CONSTRUCT_PROJECT_ID"].ToString()) });
                        // This statement must follow the Engineering_Cost update, because the SQL
                        // adds the equipment amount to the value that was just written.
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = Engineering_Cost + ? where CONSTRUCT_PROJECT_ID=?", new[] { new OleDbParameter("@EquipmentTotal", GCGCZJ), new OleDbParameter("@ProjectId", row["CONSTRUCT_PROJECT_ID"].ToString()) });
                    }
                }
            }
            // The SQL sum over no rows comes back as DBNull, whose text is empty. Together with a
            // zero sum, that ends the method early, and the KIND '01' row and the project
            // information texts are left untouched.
            object sumUnitProjectEquipment = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
            if (string.IsNullOrEmpty(sumUnitProjectEquipment.ToString()) || sumUnitProjectEquipment.ToString().Equals("0"))
            {
                return;
            }
            AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@EquipmentTotal", Convert.ToString(sumUnitProjectEquipment)) });
            object sumUnitProjectTotal = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where KIND = '02'");
            // The KIND '01' TOTAL is replaced with the sum of all KIND '02' totals. It is not
            // adjusted incrementally.
            AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@Total", sumUnitProjectTotal.ToString()) });
            //总项目造价
            object sumTotal = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            string updateProjectInformationInfoContent = "update obe_project_Information set INFO_CONTENT=? where INFO_CODE = 'GCGCZZJX'";
            // Convert.ToDecimal needs the KIND '01' TOTAL read back above to be numeric. The same
            // value is stored both as text from RMBConvert.RMBMoney and as a plain number.
            string strNum = new RMBConvert().RMBMoney(Convert.ToDecimal(sumTotal));
            string updateProjectInformationInfoContent1 = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(updateProjectInformationInfoContent1, new[] { new OleDbParameter("@InfoContent", strNum ?? string.Empty) });
            AccessHelper.ExecuteNonQuery(updateProjectInformationInfoContent, new[] { new OleDbParameter("@InfoContent", Convert.ToString(sumTotal)) });
        }

        /// <summary>
        /// 更新项目的基本信息（一级单项/二级单项/单位工程表）
        /// </summary>
        /// <param name="project">单位工程表记录</param>
        /// <param name="oldMaterialAmout">发生变更是的价格</param>
        public override void UpdateSingleInfo(ObeConstructProject project, double? oldMaterialAmout)
        {
            // With Engineering_Cost, every KIND '02' row is recomputed, not only the one passed in;
            // without it, only the passed project's row is. The passed object is
            // updated in memory when its id matches.
            DataTable _dtUnitProject = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
            if (_dtUnitProject != null)
            {
                if (_dtUnitProject.Columns.Contains("Engineering_Cost"))
                {
                    foreach (var item in _dtUnitProject.Rows)
                    {
                        DataRow row = (DataRow)item;
                        string ZBGS = row["Engineering_Cost"].ToString();
                        string strSHEBEIFEI_TOTAL = row["SHEBEIFEI_TOTAL"].ToString();
                        double engineering, equipment;
                        double.TryParse(ZBGS, out engineering);
                        double.TryParse(strSHEBEIFEI_TOTAL, out equipment);
                        // The total is recomputed from scratch and rounded to cents. Example:
                        // Engineering_Cost 1200.456 and equipment 300 give 1500.46.
                        double total = Math.Round((engineering + equipment), 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", new[] { new OleDbParameter("@Total", total), new OleDbParameter("@ProjectId", row["CONSTRUCT_PROJECT_ID"].ToString()) });
                        // Keeps the caller's object in step with the row just written, so it does
                        // not have to reload the project.
                        if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = equipment;
                            project.TOTAL = total;
                        }
                    }
                }
                else
                {
                    foreach (var item in _dtUnitProject.Rows)
                    {
                        DataRow row = (DataRow)item;
                        // Rows other than the passed project are skipped, so only one row is
                        // changed in this branch.
                        if (!project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            continue;
                        }
                        string strTotal = row["TOTAL"].ToString();//总价
                        string strSHEBEIFEI_TOTAL = row["SHEBEIFEI_TOTAL"].ToString();
                        // A null oldMaterialAmout counts as 0.
                        double o_total = oldMaterialAmout == null ? 0 : (double)oldMaterialAmout,
                               total, shebei;
                        double.TryParse(strTotal, out total);
                        double.TryParse(strSHEBEIFEI_TOTAL, out shebei);
                        // The old amount is replaced by adding the current equipment amount and
                        // removing the previous one. Example: TOTAL 5000, SHEBEIFEI_TOTAL 800 and
                        // old amount 600 give 5200.
                        total = Math.Round((total + shebei - o_total), 2);
                        AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where CONSTRUCT_PROJECT_ID = ?", new[] { new OleDbParameter("@Total", total), new OleDbParameter("@ProjectId", row["CONSTRUCT_PROJECT_ID"].ToString()) });
                        if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                        {
                            project.SHEBEIFEI_TOTAL = shebei;
                            project.TOTAL = total;
                        }
                    }
                }
            }
            //统一工程设备款更新
            object total_amount = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            object sumUnitProjectEquipment = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");

            // When the KIND '01' total is empty or zero, its SHEBEIFEI_TOTAL and TOTAL are both
            // set to the equipment sum of the KIND '02' rows.
            if (total_amount.ToString().Equals(string.Empty) || total_amount.ToString().Equals("0"))
            {
                AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@EquipmentTotal", Convert.ToString(sumUnitProjectEquipment)) });
                AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@Total", Convert.ToString(sumUnitProjectEquipment)) });
            }
            else
            {
                object shebeifei_total = AccessHelper.ExecuteScalar("select SHEBEIFEI_TOTAL from obe_construct_project where KIND = '01'");
                // When the KIND '01' row has no equipment amount yet, the new sum is stored and
                // added to its TOTAL once.
                if (shebeifei_total.ToString().Equals(string.Empty) || shebeifei_total.ToString().Equals("0"))
                {
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@EquipmentTotal", Convert.ToString(sumUnitProjectEquipment)) });
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
                else
                {
                    // The old equipment amount is subtracted before it is overwritten, and only
                    // then is the new one added. Example: TOTAL 10000 and SHEBEIFEI_TOTAL 500 with
                    // a new sum of 700 go to 9500 and then to 10200. Reordering these three
                    // statements would add the new amount without removing the old one.
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL - SHEBEIFEI_TOTAL where KIND = '01'");
                    AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = ? where KIND = '01'", new[] { new OleDbParameter("@EquipmentTotal", Convert.ToString(sumUnitProjectEquipment)) });
                    AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
                }
            }
            // The final total is read back after all updates, then written into project
            // information as a number and as RMBConvert text.
            object sumTotal = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
            string updateProjectInformationInfoContent = "update obe_project_Information set INFO_CONTENT=? where INFO_CODE = 'GCGCZZJX'";
            AccessHelper.ExecuteNonQuery(updateProjectInformationInfoContent, new[] { new OleDbParameter("@InfoContent", Convert.ToString(sumTotal)) });
            string num = new RMBConvert().RMBMoney(Convert.ToDecimal(sumTotal));
            string rmbContent = "update obe_project_Information set INFO_CONTENT = ? where INFO_CODE = 'GCGCZZJD'";
            AccessHelper.ExecuteNonQuery(rmbContent, new[] { new OleDbParameter("@InfoContent", num ?? string.Empty) });
        }

        /// <summary>
        /// 设置项目的汇总信息（甲供材料合计）
        /// </summary>
        /// <param name="projectInfo"></param>
        /// <param name="dataTable"></param>
        protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
        {
            // The base call fills projectInfo first. Its single-project entries supply the
            // MaterialDetailTotal strings that are summed here.
            base.SetAllProjInfo(projectInfo, dataTable);
            double materialDetailTotal = 0;
            if (projectInfo != null)
            {
                foreach (var item in projectInfo.SingelProjectInfoList)
                {
                    double temp = 0;
                    // Entries that are empty or fail to parse count as 0. Example: "1200.5" and ""
                    // give 1200.50 after the F2 formatting below.
                    double.TryParse(item.MaterialDetailTotal, out temp);
                    materialDetailTotal += temp;
                }
            }
            projectInfo.MaterialDetailTotal = materialDetailTotal.ToString("F2");
        }

        /// <summary>
        /// 设置项目单项表的信息
        /// </summary>
        /// <param name="singelInfoList"></param>
        /// <param name="dataTable"></param>
        /// <param name="_row"></param>
        protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
        {
            // After the base call, the list's last entry is treated as the entry for _row. The two
            // assignments below write only to that entry.
            base.SetSingleProjInfo(singelInfoList, dataTable, _row);
            if (singelInfoList == null || singelInfoList.Count == 0)
            {
                return;
            }
            // Engineering_Cost is copied only when the table has that column. Otherwise the entry
            // gets null.
            singelInfoList.Last().EngineeringCost = dataTable.Columns.Contains("Engineering_Cost") ? _row["Engineering_Cost"].ToString() : null; //工程总值

            DataTable _dtSingle = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?", new[] { new OleDbParameter("@ParentId", _row["CONSTRUCT_PROJECT_ID"].ToString()) });
            if (_dtSingle != null && _dtSingle.Rows.Count > 0)
            {
                // One "?" is built per direct child, and the trailing comma is cut by Substring.
                // Example: three children give "?,?,?".
                string constructProjectIds = _dtSingle.Rows.Cast<DataRow>().Aggregate(string.Empty, (c, row) => c + "?,");
                // OleDb binds "?" placeholders by position, not by name. The parameters therefore
                // follow the same row order as the placeholders, even though they all share one
                // name.
                OleDbParameter[] idParameters = _dtSingle.Rows.Cast<DataRow>().Select(row => new OleDbParameter("@ProjectId", row["CONSTRUCT_PROJECT_ID"].ToString())).ToArray();
                // Sums TOTAL over PROVIDER '1' materials of all direct children. A sum with no
                // matching rows returns DBNull, which becomes an empty string. With no children at
                // all, the entry keeps whatever the base call set.
                singelInfoList.Last().MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID in (" + constructProjectIds.Substring(0, constructProjectIds.Length - 1) + ")", idParameters).ToString();
            }
        }

        /// <summary>
        /// 设置单位工程表的数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="partInfoList"></param>
        protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
        {
            // Builds one entry per input row and appends it to the caller's list. Entries already
            // in the list are kept.
            foreach (DataRow _row in dataTable.Rows)
            {
                ProjectPartInformation part = new ProjectPartInformation();
                // Each field is guarded by a column check, so a table without that column yields
                // null for the field instead of throwing.
                part.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null; //工程编码
                part.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null; //工程名称
                part.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null; //工程类别
                part.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null; //总金额
                part.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null; //暂估价
                part.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null; //实体费
                part.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null; //措施项目费
                part.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null; //总价措施项目费
                part.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null; //单价措施项目费
                part.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;   //  其他项目费
                part.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null; //安全施工费
                part.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null; //规费
                part.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null; //税金
                part.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null; //设备费
                part.ZLJE = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null; //质量金额
                part.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : null; //备注
                part.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null; //项目ID
                part.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;   //  税前建安费
                part.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;   //  可抵扣进项税
                part.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;   //  销项税（或应纳税额）
                part.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;   //  增值税
                part.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;   //  附加费
                part.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? _row["Fee_Rate"].ToString() : null;   //  费率
                part.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? _row["Sales_Tax_Rate"].ToString() : null;   //  销项税税率

                // Runs one query per row to sum TOTAL over that project's PROVIDER '1' materials.
                // When no rows match, the DBNull result becomes an empty string.
                part.MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID=?", new[] { new OleDbParameter("@ProjectId", _row["CONSTRUCT_PROJECT_ID"].ToString()) }).ToString();
                partInfoList.Add(part);
            }
        }
    }
}
