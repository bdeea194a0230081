/*
 * Works out and checks bill figures for the bill type "01", reading and writing project tables
 * through AccessHelper with OleDb positional parameters. One group of methods builds warning text
 * about fee tables that have no base amount, either for one project or for every grandchild of a
 * construct project. GetFinalDataCheckInfo clears the helper's MatchErrorList and fills it. For
 * each KIND '03' row, it recomputes the regulatory fee and the safety and civilised construction
 * fee from rate tables and compares them with the stored amounts. The overrides further down fill
 * report models from tables, and they rewrite totals and equipment fees so that KIND '02' rows,
 * the KIND '01' row and the project information entries agree.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Comm;
using Comm.Library.Log;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataFilter;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.ExcelModel;
using WELRITEC.BillProject.ExcelModel.SignalModel;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using Comm.Library;
using System.Windows.Forms;
using System;
using System.Xml.Serialization;
using System.Data.Odbc;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.Util;


namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 湖北数据适配器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class HBDataAdapter<T> : BillDataAdapterBase<T> where T :IExcelHelper 
    {

        /// <summary>
        /// 招标类型
        /// </summary>
        public override string BillType
        {
            // This adapter always reports the bill type as the fixed code "01".
            get { return "01";} 
        }


       /// <summary>
       /// The passed helper is kept for the adapter's lifetime, because GetFinalDataCheckInfo
       /// writes its results into that helper's MatchErrorList.
       /// </summary>
       public HBDataAdapter(T ttype)
        {
            this.excelHelper = ttype;
        }


       #region 生成招标文件执行前的检查

       /// <summary>
       /// Looks up one project's regulatory fee rows and its safety fee rows. It appends one line
       /// of warning text for each table that has rows but no usable base amount. It returns an
       /// empty string when both tables are fine or have no rows.
       /// </summary>
       public override string GetInputInfoForReminder(string projectId)
       {
           string info = string.Empty;
           // OleDb binds "?" placeholders by position, so the order in which OleDbParameter
           // objects are passed is what matters, not their names.
           string sql = "select * from obe_gfee where project_Id = ?";//单位工程造价	
           DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", projectId));
           if (dt != null && dt.Rows.Count > 0)
           {
               var items = base.FormatModelData<GFee>(dt);
               if (items != null) 
               {
                   // An item counts as having a base only when BaseAmount has a value that is not
                   // zero. If every row is null or zero, the warning is added.
                   bool hasItem = items.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.00) && !c.BaseAmount.Equals(0));
                   if (!hasItem) 
                       info += " <规费计算表> 无基数金额，请手动输入。\r\n";

               }
           }
           // The same check is repeated for the safety fee table. Its warning is appended after
           // any regulatory fee warning, so both can appear, each ending in CRLF.
           sql = "select * from obe_safe_fee where project_Id = ?";
           DataTable _dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", projectId));
           if (_dt != null && _dt.Rows.Count > 0) 
           {
               var items = base.FormatModelData<SafeFee>(_dt);
               if (items != null)
               {
                   bool hasItem = items.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.00) && !c.BaseAmount.Equals(0));
                   if (!hasItem)
                       info += " <安全生产文明施工费计算表> 无基数金额，请手动输入。\r\n";

               }
           }
           // An empty result means nothing needs manual input. A null table and an empty table
           // both give no warning.
           return info;
       }

       /// <summary>
       /// 生成招标文件执行前的检查
       /// </summary>
       /// <param name="constructProjectId"></param>
       /// <returns></returns>
       public override string GetInputInfo(string constructProjectId)
       {
           // The subquery picks the direct children of the given construct project, and the outer
           // query returns their children. Only projects two levels below the given id are
           // checked.
           string sql = "select * from obe_construct_project where PARENT_ID in(select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID=?)";
           string info = string.Empty;
           DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@parentId", constructProjectId));

           // Each flag turns true once a project lacking that fee's base has been found. After
           // that, the table is no longer queried, so each warning appears at most once.
           bool hasGfee = false;
           bool hasSafeFee = false;
           if (dt != null && dt.Rows.Count > 0)
           {
               foreach (DataRow row in dt.Rows)
               {
                   //获取规费基数
                   if (!hasGfee)
                   {
                       sql = "select * from obe_gfee where project_Id = ?";//单位工程造价		
                       DataTable _dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", row["CONSTRUCT_PROJECT_ID"].ToString()));
                       if (_dt != null && _dt.Rows.Count > 0)
                       {
                           var items = base.FormatModelData<GFee>(_dt);
                           if (items != null)
                           {
                               // A regulatory fee table passes when at least one row has a
                               // non-null BaseAmount that is not 0.00. A table with no rows is
                               // skipped and raises no warning.
                               bool hasItem = items.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.00));
                               if (!hasItem)
                               {
                                   info += " 存在<规费计算表> 无基数金额项目。\r\n";
                                   hasGfee = true;
                               }
                           }
                       }
                   }
                   //获取安全生产费基数
                   if (!hasSafeFee)
                   {
                       sql = "select * from obe_safe_fee where project_Id = ?";
                       DataTable dtSafeFee = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", row["CONSTRUCT_PROJECT_ID"].ToString()));

                       if (dtSafeFee != null && dtSafeFee.Rows.Count > 0)
                       {
                           List<SafeFee> items = base.FormatModelData<SafeFee>(dtSafeFee);
                           if (items != null)
                           {
                               bool hasItem = items.Exists(c => c.BaseAmount.HasValue && !c.BaseAmount.Equals(0.00));
                               if (!hasItem)
                               {
                                   info += " 存在<安全生产文明施工费计算表> 无基数金额项目。\r\n";
                                   hasSafeFee = true;
                               }
                           }
                       }
                   }
                   // Once both warnings have been recorded, the remaining projects cannot add any
                   // text, so the loop stops early.
                   if (hasGfee && hasSafeFee) 
                   {
                       break;
                   }

               }
               // Returns the collected warnings, which can be empty when every project has a base
               // amount. When no grandchild projects exist, the else branch returns an empty
               // string.
               return info;
           }

           else return string.Empty;
       }
       
       #endregion

       #region 备份电子标前检查
       /// <summary>
       /// 备份电子标前检查
       /// </summary>
       /// <param name="constructProjectId">标段主键</param>
       public override void GetFinalDataCheckInfo(string constructProjectId)
       {
           // A new list replaces any earlier results, so each run reports only this run's findings
           // through excelHelper.MatchErrorList.
           excelHelper.MatchErrorList = new List<MatchResult>();
           // Every KIND '03' row in the database is selected, and each one is checked on its own.
           string sql = "select * from obe_construct_project where KIND='03'";
           DataTable dt = AccessHelper.ExecuteDatable(sql);
           // When the query yields no table, the method returns with an empty result list.
           if (dt == null) return;
           //规费校验
           GFeeCheck(dt, excelHelper.MatchErrorList);
           //安全施工校验
           SafeFeeCheck(dt, excelHelper.MatchErrorList);
       }

       /// <summary>
       /// 规费校验
       /// </summary>
       /// <param name="dt"></param>
       /// <param name="matchResults"></param>
       private void GFeeCheck(DataTable dt, List<MatchResult> matchResults)
       {
           // Runs the regulatory fee check once per row, so messages appear in the same order as
           // the query returned the rows.
           foreach (DataRow row in dt.Rows)
           {
               SingleGFeeCheck(row["CONSTRUCT_PROJECT_ID"].ToString(),
                   row["PROJECT_NAME"].ToString(),
                   row["GFEE"].ToString(), matchResults);
           }
       }

       /// <summary>
       /// Recomputes one project's regulatory fee as the sum of BaseAmount times GFeeRate over its
       /// obe_gfee rows. It adds a message when that sum and the stored GFEE amount differ by more
       /// than 20.
       /// </summary>
       private void SingleGFeeCheck(string constructId, string projectName, string gfee, List<MatchResult> matchResults)
       {
           try
           {
               // Fetches the name of the project's parent for use in messages. A null result joins
               // into the text as an empty string.
               object parentName = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", new OleDbParameter("@id", constructId));
               double constant = 20.00;//常数
               double djGfee = 0;//计算的总规费
               string sql = "select * from obe_gfee where PROJECT_ID=?";
               DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", constructId));
               // A missing table makes the check impossible, so a message is recorded and the
               // comparison is skipped.
               if (dt == null)
               {
                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  规费校验失败，招标文件缺少 <规费计算表> ，如“继续”可能会对评标产生影响" });
                   return;
               }

               foreach (DataRow row in dt.Rows)
               {
                   double baseAmount;
                   // A failed parse, such as an empty cell, leaves 0, so that row adds nothing to
                   // the computed fee.
                   double.TryParse(row["BaseAmount"].ToString(), out baseAmount);
                   double gfeeRate;
                   double.TryParse(row["GFeeRate"].ToString(), out gfeeRate);
                   // Rates are stored as percentages. Example: base 100000 with rate 3.5 adds
                   // 100000 × 3.5 / 100 = 3500.
                   djGfee += baseAmount * gfeeRate / 100;
               }

               //比较规费
               //校审后规费为空
               if (string.IsNullOrEmpty(gfee))
               {
                   // A DBNull GFEE cell was turned into an empty string by the caller, so it ends
                   // up here and no numeric comparison is made.
                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  规费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                   return;
               }
               double zbGfee;
               double.TryParse(gfee.ToString(), out zbGfee);   //招标规费
               // The difference is rounded to cents before the tolerance test. Example: computed
               // 3500 and stored 3490 give 10, so no message. Stored 3470 gives 30, which exceeds
               // 20 and is reported.
               var checkValue = Math.Round(djGfee - zbGfee, 2);
               if (Math.Abs(checkValue) > constant)
               {
                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  规费计算校验有误，如“继续”可能会对评标产生影响" });
               }
           }
           catch (Exception ex)
           {
               // Any failure is logged, and the full exception text is added as a result, so one
               // bad project does not stop the check of the others.
               LogHelper.WriteLog("异常：" + ex.ToString());
               matchResults.Add(new MatchResult { Content = ex.ToString() });
           }
       }

       /// <summary>
       /// 安全施工校验
       /// </summary>
       /// <param name="dt"></param>
       /// <param name="matchResults"></param>
       private void SafeFeeCheck(DataTable dt, List<MatchResult> matchResults)
       {
           // Passes SAFE_FEE, TOTAL and PARENT_ID from each row. TOTAL and the parent's SCALE
           // decide which rate column applies.
           foreach (DataRow row in dt.Rows)
           {
               SingleSafeFeeCheck(row["CONSTRUCT_PROJECT_ID"].ToString(),
                   row["PROJECT_NAME"].ToString(),
                   row["SAFE_FEE"].ToString(), row["TOTAL"].ToString(), row["PARENT_ID"].ToString(), matchResults);
           }
       }

       /// <summary>
       /// Recomputes one project's safety and civilised construction fee from its obe_safe_fee
       /// rows. Each row's BaseType picks the rate: no type uses SafeFeeRate, while TOTAL_PRICE and
       /// AREA choose between SafeFeeRate and SecSafeFeeRate by a threshold. The sum is compared
       /// with SAFE_FEE within 20.
       /// </summary>
       private void SingleSafeFeeCheck(string projectId, string projectName, string safeFee,
           string totalFee, string parentProjId, List<MatchResult> matchResults)
       {
           try
           {
               object parentName = AccessHelper.ExecuteScalar("select PROJECT_NAME from obe_construct_project where CONSTRUCT_PROJECT_ID=(select PARENT_ID from obe_construct_project where CONSTRUCT_PROJECT_ID=?)", new OleDbParameter("@id", projectId));
               double constant = 20.00;//常数
               double djSafeFee = 0;//计算的总安全生产费
               // The area used for AREA rows is the SCALE of the parent project, not of this
               // project.
               object area = AccessHelper.ExecuteScalar("select SCALE from obe_construct_project where CONSTRUCT_PROJECT_ID=?", new OleDbParameter("@id", parentProjId));
               string sql = "select * from obe_safe_fee where PROJECT_ID=?";
               // A null table yields the "missing table" message and an early return. An empty
               // table leaves the computed fee at 0.
               DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", projectId));
               //防止单位工程为没做安全费校验的项目
               if (dt == null)
               {//工程工程文件缺少费率工程
                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  安全生产文明施工费校验失败，招标文件缺少 <安全生产文明施工费计算表> ，如“继续”可能会对评标产生影响" });
                   return;
               }
               foreach (DataRow row in dt.Rows)
               {
                   double baseAmount;
                   double.TryParse(row["BaseAmount"].ToString(), out baseAmount);
                   //取得文明施工费率
                   double safeFeerate = 0;
                   // DataRow returns DBNull rather than null for an empty cell, and DBNull prints
                   // as an empty string, so blank and missing types both take this branch.
                   if (row["BaseType"] == null || row["BaseType"].ToString().Trim().Equals(string.Empty))
                   {
                       //如果工程类型未空取 安全生产文明施工费
                       string _safeFeerate = row["SafeFeeRate"].ToString();
                       double.TryParse(_safeFeerate, out safeFeerate);
                   }
                   else if (row["BaseType"].ToString().ToUpper().Equals("TOTAL_PRICE"))
                   {//如果工程类型为价格  价格大小取值
                       double _totalFee;
                       double.TryParse(totalFee, out _totalFee);
                       // The threshold is 50000 × 1000 = 50,000,000. Example: a total of
                       // 60,000,000 uses SafeFeeRate. A total of 40,000,000, or an unparseable one
                       // read as 0, uses SecSafeFeeRate.
                       string _safeFeerate = _totalFee > (50000 * 1000) ? row["SafeFeeRate"].ToString() : row["SecSafeFeeRate"].ToString();
                       double.TryParse(_safeFeerate, out safeFeerate);
                   }
                   else if (row["BaseType"].ToString().ToUpper().Equals("AREA"))
                   {//如果工程类型为建筑面积 建筑面积取值
                       string _safeFeerate = string.Empty;
                       // When the scalar query returns null, the first rate column is used without
                       // comparing any area.
                       if (area == null)
                       {
                           _safeFeerate = row["SafeFeeRate"].ToString();
                       }
                       else
                       {
                           double _area;
                           double.TryParse(area.ToString(), out _area);
                           // Example: area 12000 is above 10000 and uses SafeFeeRate. Area 8000,
                           // or an unparseable value read as 0, uses SecSafeFeeRate.
                           _safeFeerate = _area > 10000 ? row["SafeFeeRate"].ToString() : row["SecSafeFeeRate"].ToString();
                       }
                       double.TryParse(_safeFeerate, out safeFeerate);
                   }
                   else { matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  安全生产文明施工费校验失败，<安全生产文明施工费计算表> 存在错误数据校验类型，如“继续”可能会对评标产生影响" }); }
                   // For an unknown BaseType, the message was already added and the rate stays 0,
                   // so the row adds nothing. Several such rows add several messages.
                   djSafeFee += baseAmount * safeFeerate / 100;
               }
               //校审后安全文明施工费为空
               if (string.IsNullOrEmpty(safeFee))
               {
                   // An empty SAFE_FEE stops the check after the message, just as an empty GFEE
                   // does in the regulatory fee check.
                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  安全生产文明施工费校验失败，<单位工程费汇总表> 规费金额为空，如“继续”可能会对评标产生影响" });
                   return;
               }
               double zbSafeFee;
               double.TryParse(safeFee.ToString(), out zbSafeFee);   //招标安全文明施工费
               //比较安全文明施工费
               var checkValue = Math.Round(djSafeFee - zbSafeFee, 2);
               // Uses the same rounded, 20-unit tolerance as the regulatory fee check.
               if (Math.Abs(checkValue) > constant)
               {

                   matchResults.Add(new MatchResult { Content = "    单位工程：\"" + parentName + "-" + projectName + "\"  安全生产文明施工费计算校验有误，如“继续”可能会对评标产生影响" });

               }
           }
           catch (Exception ex)
           {
               LogHelper.WriteLog("异常：" + ex.ToString());
               matchResults.Add(new MatchResult { Content = ex.ToString() });
           }
       }
       #endregion


       #region 组织表格数据信息（override）

       /// <summary>
       ///   湖北：主材表
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       protected override MaterialOther SetMaterialSumItem(string id)
       {
           // Returns the KIND '主材' material rows of one project as MaterialBill items, with every
           // column copied as text.
           string sql = "select * from obe_material_summary where KIND='主材' and PROJECT_ID = ?";
           DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", id));
           MaterialOther materialOtherInfo = new MaterialOther();
           List<MaterialBill> infoList = new List<MaterialBill>();
           // Each row becomes one item in query order. No rows produce an empty MaterialList, not
           // a null one.
           foreach (DataRow _row in dt.Rows)
           {
               MaterialBill materialInfo = new MaterialBill();
               materialInfo.DisNo = _row["DISP_NO"].ToString();
               materialInfo.Name = _row["MATERIAL_NAME"].ToString();
               materialInfo.Code = _row["MATERIAL_CODE"].ToString();
               materialInfo.Specification = _row["SPECIFICATION"].ToString();
               materialInfo.Total = _row["TOTAL"].ToString();
               materialInfo.Unit = _row["UNIT"].ToString();
               materialInfo.Qty = _row["QUANTITY"].ToString();
               materialInfo.Price = _row["PRICE"].ToString();
               materialInfo.Remark = _row["REMARK"].ToString();
               infoList.Add(materialInfo);
           }
           materialOtherInfo.MaterialList = infoList;
           return materialOtherInfo;
       }

       /// <summary>
       /// 获取湖北单位工程汇总表
       /// </summary>
       /// <param name="id"></param>
       /// <returns></returns>
       protected override UnitSumary SetUnitSumItem(string id)
       {
           // Rows come back sorted by SORT_NO, so the summary list keeps that order.
           string sql = "select * from obe_project_summary where PROJECT_ID = ? ORDER BY SORT_NO";
           DataTable dt = AccessHelper.ExecuteDatable(sql, new OleDbParameter("@projectId", id));
           UnitSumary materialOtherInfo = new UnitSumary();
           List<UnitSumaryBill> infoList = new List<UnitSumaryBill>();
           foreach (DataRow _row in dt.Rows)
           {
               UnitSumaryBill materialInfo = new UnitSumaryBill();
               // Each column is read only if the table has it. Absent columns give an empty
               // string, so older table layouts still load.
               materialInfo.DisNo = dt.Columns.Contains("DISP_NO") ? _row["DISP_NO"].ToString() : string.Empty;
               materialInfo.Name = dt.Columns.Contains("SUMMARY_NAME") ? _row["SUMMARY_NAME"].ToString() : string.Empty;
               materialInfo.Formula = dt.Columns.Contains("FORMULA_REMARK") ? _row["FORMULA_REMARK"].ToString() : string.Empty;
               materialInfo.Rate = dt.Columns.Contains("RATE") ? _row["RATE"].ToString() : string.Empty;
               materialInfo.Total = dt.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : string.Empty;
               materialInfo.RgTotal = dt.Columns.Contains("ARTIFICIAL_TOTAL") ? _row["ARTIFICIAL_TOTAL"].ToString() : string.Empty;
               materialInfo.ClTotal = dt.Columns.Contains("MATERIAL_TOTAL") ? _row["MATERIAL_TOTAL"].ToString() : string.Empty;
               materialInfo.JxTotal = dt.Columns.Contains("MECHANICAL_TOTAL") ? _row["MECHANICAL_TOTAL"].ToString() : string.Empty;
               infoList.Add(materialInfo);
           }
           materialOtherInfo.UnitSumList = infoList;
           return materialOtherInfo;

       }


       /// <summary>
       /// 湖北："项目上层"信息工程
       /// </summary>
       protected override void UpdateProjectInformation()
       {
           // The base update runs first, and the Hubei-specific totals below are then corrected on
           // top of its results.
           base.UpdateProjectInformation();

           #region 修改施工费占比  (因为安装费只存在汇总施工总价中  个别情况个别单位工程没有设备费导致产生总额不相等现象)
           //更新设备费占比

           DataTable gcfydt = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");

           if (gcfydt != null)
           {

               // The correction only runs when the table has an Engineering_Cost column. Otherwise
               // the KIND '02' rows are left as they are.
               if (gcfydt.Columns.Contains("Engineering_Cost"))
               {

                   foreach (DataRow row in gcfydt.Rows)
                   {
                       //获取单位工程费用
                       string unitProjectFee = row["TOTAL"].ToString();
                       double tFee;
                       double.TryParse(unitProjectFee, out tFee);
                       //获取施工费
                       string Engineering_Cost = row["Engineering_Cost"].ToString();
                       double engineeringCost;
                       double.TryParse(Engineering_Cost, out engineeringCost);
                       //获取设备费
                       string equipmentFee = row["SHEBEIFEI_TOTAL"].ToString();
                       double equipmentCost;
                       double.TryParse(equipmentFee, out equipmentCost);
                       //更新记录信息
                       if (Math.Round(equipmentCost + engineeringCost, 2) != Math.Round(tFee, 2))
                       {
                           // When construction cost plus equipment cost does not match TOTAL to
                           // the cent, construction cost takes TOTAL's value. Example: TOTAL 1000,
                           // construction 900 and equipment 50 give 950, which does not match, so
                           // Engineering_Cost becomes 1000 and TOTAL becomes 1050.
                           engineeringCost = tFee;
                           AccessHelper.ExecuteScalar("update obe_construct_project set Engineering_Cost = " + engineeringCost + " where CONSTRUCT_PROJECT_ID=?", new OleDbParameter("@id", row["CONSTRUCT_PROJECT_ID"].ToString()));
                           // This runs after the Engineering_Cost update, so the new TOTAL is
                           // built from the value just written.
                           AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = Engineering_Cost + " + equipmentCost + " where CONSTRUCT_PROJECT_ID=?", new OleDbParameter("@id", row["CONSTRUCT_PROJECT_ID"].ToString()));
                       }

                   }
               }
           }
           #endregion

           object totalSheBeiFee = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");//更新设备费
           // A sum over no rows, or over only null values, comes back as DBNull, which prints as
           // empty. In that case, and when the sum is zero, the KIND '01' row and the information
           // entries are left unchanged.
           if (string.IsNullOrEmpty(totalSheBeiFee.ToString()) || totalSheBeiFee.ToString().Equals("0")) { return; }
           AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + totalSheBeiFee + "' where KIND = '01'");
           //更新建安费
           object totalCost = AccessHelper.ExecuteScalar("select sum(TOTAL) from obe_construct_project where KIND = '02'");
           // The KIND '01' row's TOTAL becomes the sum of TOTAL over all KIND '02' rows, including
           // any corrected above.
           AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + totalCost.ToString() + " where KIND = '01'");

           object _t = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
           string sql = "update obe_project_Information set INFO_CONTENT='" + _t + "' where INFO_CODE = 'GCGCZZJX'";
           // The final total is written twice: once as the plain number under GCGCZZJX, and once
           // under GCGCZZJD as the text that RMBConvert.RMBMoney produces from it.
           string str = new RMBConvert().RMBMoney(Convert.ToDecimal(_t));
           string str2 = "update obe_project_Information set INFO_CONTENT = '" + str + "' where INFO_CODE = 'GCGCZZJD'";
           AccessHelper.ExecuteNonQuery(str2);
           AccessHelper.ExecuteNonQuery(sql);
       }

       /// <summary>
       /// 恢复单项工程SHEBEIFEI_TOTA字段(湖北)
       /// </summary>
       /// <param name="project">更新的工程信息</param>
       /// <param name="oldMaterialAmout">工程信息更新前金额</param>
       public override void UpdateSingleInfo(ObeConstructProject project, double? oldMaterialAmout)
       {
           #region 修改施工费占比  (因为安装费只存在汇总施工总价中  个别情况个别单位工程没有设备费导致产生总额不相等现象)

           // Brings the totals of the KIND '02' rows, then the KIND '01' row, into line after a
           // project's equipment amount changed. It also copies the new values into the passed
           // project object so that its in-memory copy matches the database.
           DataTable gcfydt = AccessHelper.ExecuteDatable("select * from obe_construct_project where KIND = '02'");
           //但存在"施工费" 时数据的一致性
           if (gcfydt != null)
           {
               if (gcfydt.Columns.Contains("Engineering_Cost"))
               {
                   //一致性操作
                   foreach (DataRow row in gcfydt.Rows)
                   {
                       //获取施工费
                       string Engineering_Cost = row["Engineering_Cost"].ToString();
                       //获取设备费
                       string equipmentFee = row["SHEBEIFEI_TOTAL"].ToString();
                       double engineeringCost;
                       double.TryParse(Engineering_Cost, out engineeringCost);
                       double equipmentCost;
                       double.TryParse(equipmentFee, out equipmentCost);
                       // With an Engineering_Cost column, every KIND '02' row's TOTAL is rebuilt
                       // as construction plus equipment cost, rounded to cents, whatever it held
                       // before.
                       double totals = Math.Round((engineeringCost + equipmentCost), 2);
                       AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + totals + " where CONSTRUCT_PROJECT_ID = ?", new OleDbParameter("@id", row["CONSTRUCT_PROJECT_ID"].ToString()));

                       // Only the row matching the passed project updates the in-memory object.
                       // The other rows change only in the database.
                       if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                       {
                           project.SHEBEIFEI_TOTAL = equipmentCost;
                           project.TOTAL = totals;

                       }
                   }
               }
               else
               {
                   // Without an Engineering_Cost column, only the passed project's row is changed,
                   // by adding the new equipment cost and removing the old amount.
                   foreach (DataRow row in gcfydt.Rows)
                   {
                       if (!project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                           continue;
                       //获取单位工程总价
                       string total = row["TOTAL"].ToString();
                       //获取设备费
                       string equipmentFee = row["SHEBEIFEI_TOTAL"].ToString();
                       // A null old amount counts as 0, so the full equipment cost is added.
                       double oldMaterialTotal = oldMaterialAmout.GetValueOrDefault();
                       double totalValue;
                       double.TryParse(total, out totalValue);
                       double equipmentCost;
                       double.TryParse(equipmentFee, out equipmentCost);
                       // Example: TOTAL 1000, equipment 200 and old amount 150 give 1000 + 200 −
                       // 150 = 1050.
                       totalValue = Math.Round(totalValue + equipmentCost - oldMaterialTotal, 2);
                       AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = " + totalValue + " where CONSTRUCT_PROJECT_ID = ?", new OleDbParameter("@id", row["CONSTRUCT_PROJECT_ID"].ToString()));

                       if (project.CONSTRUCT_PROJECT_ID.Equals(row["CONSTRUCT_PROJECT_ID"].ToString()))
                       {
                           project.SHEBEIFEI_TOTAL = equipmentCost;
                           project.TOTAL = totalValue;

                       }

                   }
               }
           }
           #endregion
           //更新设备费
           object Y_TOTAL = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
           object totalSheBeiFee = AccessHelper.ExecuteScalar("select sum(SHEBEIFEI_TOTAL) from obe_construct_project where KIND = '02'");
           // Handles three cases for the KIND '01' row: no total yet, a total with no equipment
           // fee yet, and a total that already includes an older equipment fee.
           if (Y_TOTAL.ToString().Equals(string.Empty) || Y_TOTAL.ToString().Equals("0"))
           {
               //没有工程信息
               AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + totalSheBeiFee + "' where KIND = '01'");
               //更新建安费
               AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = '" + totalSheBeiFee + "' where KIND = '01'");
           }
           else
           {
               object TOTAL_Y = AccessHelper.ExecuteScalar("select SHEBEIFEI_TOTAL from obe_construct_project where KIND = '01'");
               if (TOTAL_Y.ToString().Equals(string.Empty) || TOTAL_Y.ToString().Equals("0"))
               {
                   //没有工程信息
                   AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + totalSheBeiFee + "' where KIND = '01'");

                   //更新建安费
                   AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
               }
               else
               {
                   // The old equipment fee is first taken out of TOTAL, then replaced, then added
                   // back. Example: TOTAL 5000 with old fee 300 and new sum 400 becomes 4700, then
                   // 5100. Changing the order would count a fee twice or drop it.
                   AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL - SHEBEIFEI_TOTAL where KIND = '01'");
                   AccessHelper.ExecuteScalar("update obe_construct_project set SHEBEIFEI_TOTAL = '" + totalSheBeiFee + "' where KIND = '01'");
                   //更新建安费
                   AccessHelper.ExecuteScalar("update obe_construct_project set TOTAL = TOTAL + SHEBEIFEI_TOTAL where KIND = '01'");
               }
           }
           //总费用
           object _t = AccessHelper.ExecuteScalar("select TOTAL from obe_construct_project where KIND = '01'");
           string sql = "update obe_project_Information set INFO_CONTENT='" + _t + "' where INFO_CODE = 'GCGCZZJX'";
           AccessHelper.ExecuteNonQuery(sql);
           // As in UpdateProjectInformation, the final total is stored both as a number and as the
           // text RMBConvert produces from it.
           string str = new RMBConvert().RMBMoney(Convert.ToDecimal(_t));
           string str2 = "update obe_project_Information set INFO_CONTENT = '" + str + "' where INFO_CODE = 'GCGCZZJD'";
           AccessHelper.ExecuteNonQuery(str2);

       }

       /// <summary>
       /// 工程信息基本体
       /// </summary>
       /// <param name="projectInfo"></param>
       /// <param name="dataTable"></param>
       protected override void SetAllProjInfo(ProjectAllInfomation projectInfo, DataTable dataTable)
       {
           // The base fills projectInfo first, and this override then adds the summed material
           // detail total on top.
           base.SetAllProjInfo(projectInfo, dataTable);

           double total = 0;
           if (projectInfo != null)
           {
               foreach (SingelProjectInformation item in projectInfo.SingelProjectInfoList)
               {
                   double temp;
                   double.TryParse(item.MaterialDetailTotal, out temp);
                   total += temp;
               }
           }
           // Values that fail to parse count as 0, and the sum is formatted with two decimals.
           // Example: "12.5" and "abc" give "12.50".
           projectInfo.MaterialDetailTotal = total.ToString("F2");
       }

       protected override void SetSingleProjInfo(List<SingelProjectInformation> singelInfoList, DataTable dataTable, DataRow _row)
       {
           // The last entry of the list is taken as the one describing _row, and the Hubei-only
           // fields are set on it.
           base.SetSingleProjInfo(singelInfoList, dataTable, _row);
           if (singelInfoList == null || singelInfoList.Count == 0) return;
           singelInfoList.Last().EngineeringCost = dataTable.Columns.Contains("Engineering_Cost") ? _row["Engineering_Cost"].ToString() : null;
           var subPjTable = AccessHelper.ExecuteDatable("select CONSTRUCT_PROJECT_ID from obe_construct_project where PARENT_ID = ?", new OleDbParameter("@parentId", _row["CONSTRUCT_PROJECT_ID"].ToString()));
           if (subPjTable != null && subPjTable.Rows.Count > 0)
           {
               OleDbParameter[] sids = subPjTable.Rows.Cast<DataRow>().Select(row => new OleDbParameter("@id", row["CONSTRUCT_PROJECT_ID"].ToString())).ToArray();
               // One "?" is written for each child project so that the IN list matches the
               // parameter array. Example: three children give "?,?,?" with three parameters bound
               // in the same order.
               string marks = string.Join(",", sids.Select(p => "?"));
               singelInfoList.Last().MaterialDetailTotal
                   = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID in (" + marks + ")", sids).ToString();
           }
       }

       /// <summary>
       /// 单项表数据
       /// </summary>
       /// <param name="dataTable"></param>
       /// <param name="partInfoList"></param>
       protected override void SetUnitProjectInfo(DataTable dataTable, List<ProjectPartInformation> partInfoList)
       {
           // Appends one ProjectPartInformation for each row to the caller's list without clearing
           // it. A column the table lacks becomes null.
           foreach (DataRow _row in dataTable.Rows)
           {
               ProjectPartInformation partInfo = new ProjectPartInformation();
               partInfo.Code = dataTable.Columns.Contains("PROJECT_CODE") ? _row["PROJECT_CODE"].ToString() : null;
               partInfo.Name = dataTable.Columns.Contains("PROJECT_NAME") ? _row["PROJECT_NAME"].ToString() : null;
               // ProjectStyle is set to an empty string whenever the PROJECT_CODE column exists,
               // and to null otherwise. No value is read from the row.
               partInfo.ProjectStyle = dataTable.Columns.Contains("PROJECT_CODE") ? "" : null;
               partInfo.Total = dataTable.Columns.Contains("TOTAL") ? _row["TOTAL"].ToString() : null;
               partInfo.EstimateTotal = dataTable.Columns.Contains("ZGJ") ? _row["ZGJ"].ToString() : null;
               partInfo.BQItemTotal = dataTable.Columns.Contains("SHITI_TOTAL") ? _row["SHITI_TOTAL"].ToString() : null;
               partInfo.MeasureTotal = dataTable.Columns.Contains("CUOSHI_TOTAL") ? _row["CUOSHI_TOTAL"].ToString() : null;
               partInfo.TotalMeasure = dataTable.Columns.Contains("TOTAL_MEASURE") ? _row["TOTAL_MEASURE"].ToString() : null;
               partInfo.SingleMeasure = dataTable.Columns.Contains("SINGLE_MEASURE") ? _row["SINGLE_MEASURE"].ToString() : null;
               partInfo.OtherTotal = dataTable.Columns.Contains("QTXM_TOTAL") ? _row["QTXM_TOTAL"].ToString() : null;
               partInfo.SafeTotal = dataTable.Columns.Contains("SAFE_FEE") ? _row["SAFE_FEE"].ToString() : null;
               partInfo.GfeeTotal = dataTable.Columns.Contains("GFEE") ? _row["GFEE"].ToString() : null;
               partInfo.TaxesTotal = dataTable.Columns.Contains("SHUIJIN_TOTAL") ? _row["SHUIJIN_TOTAL"].ToString() : null;
               partInfo.EquipmentTotal = dataTable.Columns.Contains("SHEBEIFEI_TOTAL") ? _row["SHEBEIFEI_TOTAL"].ToString() : null;
               partInfo.ZLJE = dataTable.Columns.Contains("ZLJE") ? _row["ZLJE"].ToString() : null;
               partInfo.Remark = dataTable.Columns.Contains("REMARK") ? _row["REMARK"].ToString() : null;
               partInfo.Id = dataTable.Columns.Contains("CONSTRUCT_PROJECT_ID") ? _row["CONSTRUCT_PROJECT_ID"].ToString() : null;
               partInfo.Pre_Tax_Construction_Cost = dataTable.Columns.Contains("Pre_Tax_Construction_Cost") ? _row["Pre_Tax_Construction_Cost"].ToString() : null;
               partInfo.Input_Tax = dataTable.Columns.Contains("Input_Tax") ? _row["Input_Tax"].ToString() : null;
               partInfo.Substituted_Tax = dataTable.Columns.Contains("Substituted_Tax") ? _row["Substituted_Tax"].ToString() : null;
               partInfo.Added_Value_Tax = dataTable.Columns.Contains("Added_Value_Tax") ? _row["Added_Value_Tax"].ToString() : null;
               partInfo.Additiona_Fees = dataTable.Columns.Contains("Additiona_Fees") ? _row["Additiona_Fees"].ToString() : null;
               partInfo.FeeRate = dataTable.Columns.Contains("Fee_Rate") ? _row["Fee_Rate"].ToString() : null;
               partInfo.SalesTaxRate = dataTable.Columns.Contains("Sales_Tax_Rate") ? _row["Sales_Tax_Rate"].ToString() : null;
               // Sums the TOTAL of this project's obe_material_summary rows with PROVIDER '1'.
               // With no such rows, the sum is DBNull and the text stored is empty.
               partInfo.MaterialDetailTotal = AccessHelper.ExecuteScalar("SELECT sum(TOTAL) from obe_material_summary where PROVIDER = '1' and PROJECT_ID=?", new OleDbParameter("@projectId", _row["CONSTRUCT_PROJECT_ID"].ToString())).ToString();
               partInfoList.Add(partInfo);
           }
       }
       #endregion
    }
}
