/*
 * Imports evaluation indicators from Excel workbooks into the form's compliance and score tree
 * views, and loads bid price items for the price-indicator tree. lblImportExcelIndicators_Click
 * rebuilds both trees from two tables, nesting rows by dotted order numbers. ImportExcelIndicators
 * appends each row of one table as a direct child of the node selected in the active tree. Both
 * copy the chosen file to a GUID-named file under Consts.EditPath, read only the copy and delete
 * it in a finally block. GetPriceItems fills the shared bidPriceInfos list and enables lblPrice,
 * whose click handler then turns those items into tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.StructuralIndicators.Common;
using ObjectListViewEx;
using Comm.Library;
using Comm.Library.XML;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using PriceItem = WELRITEC.PriceModels.PriceItem;
using BidPriceInfo = WELRITEC.PriceModels.BidPriceInfo;
using BidPriceInfoList = WELRITEC.PriceModels.BidPriceInfoList;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 导入Excel评分指标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportExcelIndicators_Click(object sender, EventArgs e)
        {
            // The FrmImportExcel dialog must be confirmed with OK before the file picker opens;
            // only its DialogResult is read here.
            FrmImportExcel frmImportExcel = new FrmImportExcel();

            if (frmImportExcel.ShowDialog() != DialogResult.OK)
                return;

            // Starts empty so the finally block's File.Exists check finds nothing when the method
            // fails before a copy was made.
            string tmpPath = "";

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog { Multiselect = false, Title = "指标文件(excel)选取", Filter = "Excel文件|*.xls;*.xlsx" };

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;

                    if (File.Exists(filePath))
                    {
                        Factor compliancefactor = null, scorefactor = null;

                        // The copy keeps the original extension, and every read below goes through
                        // this copy rather than the user's file.
                        tmpPath = Consts.EditPath + Path.DirectorySeparatorChar + Guid.NewGuid().ToString("N") + Path.GetExtension(filePath);
                        File.Copy(filePath, tmpPath, true);

                        // Required header names for each indicator kind. The entry at position i
                        // is paired with table index i passed to ExcelToDataTable, so compliance
                        // rows come from table 0 and score rows from table 1, relying on the
                        // entries being enumerated in the order written here.
                        var factorsType = new Dictionary<EvaluationFactorsType, string[]>
                        {
                            { EvaluationFactorsType.ComplianceFactors,new string[]{ "序号", "指标名称", "评审选项", "一致性检查", "评审说明" }},
                            { EvaluationFactorsType.ScoreFactors,new string[]{ "序号", "指标名称","分值最小分","分值(0-100)","权重(%)", "一致性检查", "评审说明","客观下拉选择打分明细" }}
                        };

                        if (factorsType[EvaluationFactorsType.ComplianceFactors] == null || factorsType[EvaluationFactorsType.ScoreFactors] == null)
                        {
                            string errmsg = "获取指标标准导入列信息异常";
                            LogHelper.WriteLog(errmsg);
                            FrmMessage.Show(errmsg);
                        }

                        // Accepts only digits and dots, so "2.3.1" passes while "2、3" or an empty
                        // cell fails.
                        Regex regex = new Regex("^[0-9.]+$");
                        for (int i = 0; i < factorsType.Count(); i++)
                        {
                            DataTable fmdt = ImportExcelHelper.ExcelToDataTable(tmpPath, i);
                            var columnsarr = factorsType.ElementAt(i).Value;
                            var factortype = factorsType.ElementAt(i).Key;
                            if (fmdt != null && fmdt.Rows.Count > 0)
                            {
                                // Collects every missing header followed by a space, e.g. "权重(%)
                                // 评审说明 ".
                                string lackFormat = string.Empty;
                                for (int j = 0; j < columnsarr.Length; j++)
                                {
                                    if (!string.IsNullOrEmpty(columnsarr[j]))
                                    {
                                        if (!fmdt.Columns.Contains(columnsarr[j]))
                                        {
                                            lackFormat += columnsarr[j] + " ";
                                        }
                                    }
                                }

                                // This runs before the missing-header check, so a table without a
                                // 序号 column throws on the indexer and ends in the catch block
                                // rather than getting the missing-columns message.
                                for (int k = 0; k < fmdt.Rows.Count; k++)
                                {
                                    string orderStr = fmdt.Rows[k]["序号"].ToString().Trim();
                                    if (!regex.IsMatch(orderStr))
                                    {
                                        // The reported row is k + 2 because Excel row 1 holds the
                                        // headers; k = 0 is reported as row 2.
                                        FrmMessage.ShowModal(string.Format("导入{0}文件的第{1}行，序号格式错误，请检查后重新导入！", factortype == EvaluationFactorsType.ComplianceFactors ? "符合性指标" : "评分指标", k + 2));
                                        // Returning here stops the whole import, so when the score
                                        // table fails, the compliance tree already rebuilt from
                                        // table 0 stays in place.
                                        return;
                                    }
                                }

                                if (!string.IsNullOrEmpty(lackFormat))
                                {
                                    FrmMessage.ShowModal(string.Format("导入{0}文件中缺失项目【{1}】，请下载并使用正确的模板。", factortype == EvaluationFactorsType.ComplianceFactors ? btnComplianceFactors.Text : btnScoreFactors.Text, lackFormat));
                                    return;
                                }

                                var type = factorsType.ElementAt(i).Key;

                                if (type == EvaluationFactorsType.ComplianceFactors)
                                {
                                    // A fresh list each time, so the imported rows replace the
                                    // tree's content instead of merging with it.
                                    var rootFactors = new List<Factor>();
                                    // Passing a null parent with IsSelectNode false makes the
                                    // helper build roots from scratch, so the first non-blank row
                                    // must carry a single-segment order such as "1".
                                    FactorsAddChildeNode(fmdt, columnsarr, compliancefactor, type, rootFactors, false);
                                    tvComplianceFactors.SetObjects(rootFactors);
                                    tvComplianceFactors.ExpandAll();
                                    // Last() needs at least one root; if every row was skipped for
                                    // a blank name it throws and the catch reports failure.
                                    if (rootFactors.Last().ChildFactorList.Count > 0)
                                    {
                                        // After FactorsAddChildeNode, ChildFactorList holds only
                                        // direct children, so this selects the last direct child
                                        // of the last root.
                                        tvComplianceFactors.SelectedObject = rootFactors.Last().ChildFactorList[rootFactors.Last().ChildFactorList.Count - 1];
                                    }
                                    else
                                    {
                                        tvComplianceFactors.SelectedObject = rootFactors.Last();
                                    }
                                    tvComplianceFactors.Focus();
                                }
                                if (type == EvaluationFactorsType.ScoreFactors)
                                {
                                    var rootFactors = new List<Factor>();
                                    FactorsAddChildeNode(fmdt, columnsarr, scorefactor, type, rootFactors, false);
                                    tvScoreFactors.SetObjects(rootFactors);
                                    tvScoreFactors.ExpandAll();
                                    if (rootFactors.Last().ChildFactorList.Count > 0)
                                    {
                                        tvScoreFactors.SelectedObject = rootFactors.Last().ChildFactorList[rootFactors.Last().ChildFactorList.Count - 1];
                                    }
                                    else
                                    {
                                        tvScoreFactors.SelectedObject = rootFactors.Last();
                                    }
                                    tvScoreFactors.Focus();
                                }
                            }
                            else if (fmdt == null || fmdt.Rows.Count == 0)
                            {
                                // Returning here also skips the remaining table and the completion
                                // message.
                                FrmMessage.Show(string.Format("导入的{0}文件中没有数据", factortype == EvaluationFactorsType.ComplianceFactors ? btnComplianceFactors.Text : btnScoreFactors.Text));
                                return;
                            }
                            else
                            {
                                FrmMessage.Show($"请使用正确的Excel模板");
                            }
                        }
                        // Reached only when both tables passed every check.
                        FrmMessage.Show("指标导入完成");
                    }
                    else
                    {
                        FrmMessage.Show("导入的文件不存在");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("通过Excel导入符合性指标 功能异常:" + ex.Message, ex);
                FrmMessage.Show("导入的Excel文件失败");
            }
            finally
            {
                // Runs on every exit path, including the early returns inside the try block.
                if (File.Exists(tmpPath)) File.Delete(tmpPath);
            }
        }
        /// <summary>
        /// excel符合性（评分）指标导入
        /// </summary>
        public void ImportExcelIndicators()
        {
            // Adds rows as direct children of the selected node only; order numbers are not read
            // and no nesting is built from them.
            FrmImportExcel frmImportExcel = new FrmImportExcel();

            if (frmImportExcel.ShowDialog() != DialogResult.OK)
                return;

            string tmpPath = "";
            try
            {
                Factor currfactor = null;

                // currentFactorType picks the tree; any other value leaves currfactor null and
                // ends at the selection message below.
                switch (currentFactorType)
                {
                    case EvaluationFactorsType.ComplianceFactors:
                        currfactor = tvComplianceFactors.SelectedObject as Factor;
                        break;

                    case EvaluationFactorsType.ScoreFactors:
                        currfactor = tvScoreFactors.SelectedObject as Factor;
                        break;
                }

                if (currfactor == null)
                {
                    FrmMessage.Show("请选择需要导入的指标结点");
                    return;
                }

                if (currfactor.Name == "")
                {
                    _ctrlComplianceFactor.tbCName.Text = currfactor.Name;
                    FrmMessage.Show("指标名称不能为空");
                    return;
                }

                // Level is compared as a string; only the exact value "5" is refused here.
                if (currfactor.Level == "5")
                {
                    MessageBox.Show("层级最高为六级");
                    return;
                }

                OpenFileDialog openFileDialog = new OpenFileDialog { Multiselect = false, Title = "指标文件(excel)选取", Filter = "Excel文件|*.xls;*.xlsx" };

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;

                    if (File.Exists(filePath))
                    {
                        ImportExcelHelper importExcel = new ImportExcelHelper();

                        tmpPath = Consts.EditPath + Path.DirectorySeparatorChar + Guid.NewGuid().ToString("N") + Path.GetExtension(filePath);

                        File.Copy(filePath, tmpPath, true);

                        // The whole file is read into one table, unlike the indexed
                        // ExcelToDataTable reads of the full import.
                        DataTable dt = importExcel.ConvertToDataTable(tmpPath);

                        // The field mapping in the two row helpers uses positions in these arrays,
                        // so their order must match the helpers.
                        string[] columArr = null;

                        switch (currentFactorType)
                        {
                            case EvaluationFactorsType.ComplianceFactors:
                                columArr = new string[] { "指标名称", "评审选项", "一致性检查", "评审说明" };
                                break;

                            case EvaluationFactorsType.ScoreFactors:
                                columArr = new string[] { "指标名称", "分值(0-100)", "一致性检查", "评审说明" };
                                break;
                        }

                        if (columArr == null)
                        {
                            string errmsg = "获取指标标准导入列信息异常";
                            LogHelper.WriteLog(errmsg);
                            FrmMessage.Show(errmsg);
                        }


                        if (dt != null && dt.Rows.Count > 0)
                        {
                            string lackFormat = string.Empty;
                            for (int i = 0; i < columArr.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(columArr[i]))
                                {
                                    if (!dt.Columns.Contains(columArr[i]))
                                    {
                                        lackFormat += columArr[i] + " ";
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(lackFormat))
                            {
                                FrmMessage.ShowModal(string.Format("导入的文件中缺失项目【{0}】，请下载并使用正确的模板。", lackFormat));
                                return;
                            }

                            // Each row is handled separately; the helpers catch and log their own
                            // exceptions, so a failing row is left out while the rest are still
                            // added.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                switch (currentFactorType)
                                {
                                    case EvaluationFactorsType.ComplianceFactors:
                                        ComplianceFactorsAddChildeNode(currfactor, dt.Rows[i], columArr);
                                        
                                        break;

                                    case EvaluationFactorsType.ScoreFactors:
                                        ScoreFactorsAddChildeNode(currfactor, dt.Rows[i], columArr);
                                        break;
                                }


                            }
                            // The count includes any children the node had before this import, so
                            // the refresh also runs when no new row was added.
                            if (currfactor.ChildFactorList.Count > 0)
                            {
                                switch (currentFactorType)
                                {
                                    case EvaluationFactorsType.ComplianceFactors:
                                        // Re-assigning the view's own roots makes it rebuild and
                                        // show the newly added children.
                                        tvComplianceFactors.SetObjects(tvComplianceFactors.Objects);
                                        tvComplianceFactors.ExpandAll();
                                        tvComplianceFactors.SelectedObject = currfactor.ChildFactorList[currfactor.ChildFactorList.Count - 1];
                                        tvComplianceFactors.Focus();

                                        FrmMessage.Show("指标导入完成");
                                        break;

                                    case EvaluationFactorsType.ScoreFactors:
                                        tvScoreFactors.SetObjects(tvScoreFactors.Objects);
                                        tvScoreFactors.ExpandAll();
                                        tvScoreFactors.SelectedObject = currfactor.ChildFactorList[currfactor.ChildFactorList.Count - 1];
                                        tvScoreFactors.Focus();

                                        FrmMessage.Show("指标导入完成");
                                        break;
                                }
                            }
                        }
                        else if (dt != null && dt.Rows.Count == 0)
                        {
                            FrmMessage.Show("导入的文件中没有数据");
                        }
                        else
                        {
                            FrmMessage.Show($"请下载并使用正确的Excel模板");
                        }
                    }
                    else
                    {
                        FrmMessage.Show("导入的文件不存在");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged and reported to the user.
                LogHelper.WriteLog("通过Excel导入符合性指标 功能异常:" + ex.Message, ex);
                FrmMessage.Show("导入的Excel文件失败");
            }
            finally
            {
                if (File.Exists(tmpPath)) File.Delete(tmpPath);
            }
        }

        /// <summary>
        /// 符合性指标新增子节点
        /// </summary>
        /// <param name="currFactor"></param>
        /// <param name="row"></param>
        /// <param name="columArr"></param>
        private void ComplianceFactorsAddChildeNode(Factor currFactor, DataRow row, string[] columArr)
        {
            try
            {
                // The factor is created with the row's first cell and the selected node's Id; Name
                // is then overwritten from the 指标名称 column.
                Factor factor = _biddingDocumentsOperating.CreateFactor(row[0].ToString(), currFactor.Id);

                if (factor == null)
                    return;

                factor.Name = !string.IsNullOrEmpty(row[columArr[0]].ToString()) ? row[columArr[0]].ToString() : "";
                factor.EvalContent = row[columArr[1]].ToString();
                // Only an exact "是" gives "01"; blank cells or "是 " with a trailing space give
                // "00".
                factor.Objective = row[columArr[2]].ToString().Equals("是") ? "01" : "00";
                factor.Memo = !string.IsNullOrEmpty(row[columArr[3]].ToString()) ? row[columArr[3]].ToString() : "";

                if (currFactor.ChildFactorList == null)
                {
                    currFactor.ChildFactorList = new List<Factor>();
                }
                currFactor.ChildFactorList.Add(factor);
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the caller continues with the next row and this
                // row adds nothing.
                LogHelper.WriteLog("excel导入指标文件异常:" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Works in two phases: each row first goes into its root's ChildFactorList as a flat list
        /// linked by parent ids, then AppendFactorChildrenNode turns each root's flat list into
        /// nested child lists.
        /// </summary>
        public void FactorsAddChildeNode(DataTable dt, string[] columArr, Factor currFactor, EvaluationFactorsType factorsType, List<Factor> factorList, bool IsSelectNode = false)
        {
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                // Splits the order number into segments, e.g. "2.3.1" gives ["2","3","1"] and len
                // 3.
                string[] levelInfo = row[columArr[0]].ToString().Trim().Split('.');
                int len = levelInfo.Length;
                string PId = "";
                string parentLeval = "";
                // Rows with a blank 指标名称 are skipped even when they carry an order number.
                if (string.IsNullOrEmpty(row[columArr[1]].ToString()))
                {
                    continue;
                }

                if (len == 1)
                {
                    if (!IsSelectNode)
                    {
                        // The new root is created from the cell at position 1 with a fresh GUID.
                        // currFactor now points at it, so the following dotted rows attach under
                        // this root until the next single-segment row.
                        currFactor = _biddingDocumentsOperating.CreateFactor(row[1].ToString(), Guid.NewGuid().ToString("N"));
                        FactorsAddChildeNode(currFactor, currFactor, factorsType, row, columArr);
                        factorList.Add(currFactor);
                    }
                    else
                    {
                        // With IsSelectNode true, single-segment rows become children of the node
                        // passed in rather than new roots.
                        PId = currFactor.Id;
                        Factor childFactor = _biddingDocumentsOperating.CreateFactor(row[1].ToString(), PId);
                        currFactor.ChildFactorList.Add(childFactor);
                        FactorsAddChildeNode(childFactor, currFactor, factorsType, row, columArr);
                    }
                    continue;
                }

                Factor factor = null;
                // Joins every segment except the last to form the parent's order number.
                for (int level = 0; level < levelInfo.Length -1; level++)
                {
                   parentLeval += levelInfo[level] + ".";
                }
                if (!string.IsNullOrEmpty(parentLeval))
                {
                    // Trace: "2.3.1" builds "2.3." and trimming gives "2.3", the order of the
                    // parent row.
                    parentLeval = parentLeval.Trim('.');

                }
                // Falls back to the current root. For "1.5", the parent order "1" belongs to the
                // root itself, which is not in its own list, so the row attaches directly to the
                // root.
                PId = currFactor.Id;
                // Only the current root's flat list is searched, so a parent row must appear
                // earlier in the table and under the same root.
                if (currFactor.ChildFactorList.Count > 0&& currFactor.ChildFactorList.Find(p =>p.Order == parentLeval) != null)
                {
                    PId = currFactor.ChildFactorList.Where(p=> p.Order == parentLeval).First().Id;
                }

                factor = _biddingDocumentsOperating.CreateFactor(row[1].ToString(), PId);
                FactorsAddChildeNode(factor, currFactor, factorsType, row, columArr);
                // Every descendant is added to the root's own list at this stage; the nesting is
                // expressed only through the parent id passed to CreateFactor.
                currFactor.ChildFactorList.Add(factor);

            }

            // Second phase: turns each root's flat list into nested ChildFactorList lists by
            // matching PId against Id.
            for (int i = 0; i < factorList.Count; i++)
            {
                // Keeps a reference to the flat list before AppendFactorChildrenNode replaces the
                // root's ChildFactorList, so the nesting is computed from all imported
                // descendants.
                List<Factor> templList = factorList[i].ChildFactorList;
                for (int j = 0; j < templList.Count; j++)
                {
                    AppendFactorChildrenNode(templList, factorList[i]);
                }
            }


        }

        /// <summary>
        /// Copies cell values into factor by position in columArr, matching the header arrays of
        /// the full import; currFactor supplies only the inherited EvalBidType.
        /// </summary>
        public void FactorsAddChildeNode(Factor factor, Factor currFactor, EvaluationFactorsType factorsType, DataRow row, string[] columArr)
        {
            if (factorsType == EvaluationFactorsType.ComplianceFactors)
            {
                factor.Order = !string.IsNullOrEmpty(row[columArr[0]].ToString()) ? row[columArr[0]].ToString() : "";
                factor.Name = !string.IsNullOrEmpty(row[columArr[1]].ToString()) ? row[columArr[1]].ToString() : "";
                factor.EvalContent = row[columArr[2]].ToString();
                factor.Objective = row[columArr[3]].ToString().Equals("是") ? "01" : "00";
                factor.Memo = !string.IsNullOrEmpty(row[columArr[4]].ToString()) ? row[columArr[4]].ToString() : "";
            }
            else
            {
                // For a root, the caller passes the same factor twice, so it keeps its own
                // EvalBidType or gets "00"; descendants take the root's value.
                factor.EvalBidType = !string.IsNullOrEmpty(currFactor.EvalBidType) ? currFactor.EvalBidType : "00";
                factor.Order = !string.IsNullOrEmpty(row[columArr[0]].ToString()) ? row[columArr[0]].ToString() : "";
                factor.Name = !string.IsNullOrEmpty(row[columArr[1]].ToString()) ? row[columArr[1]].ToString() : "";
                // A blank minimum becomes "0", while the other blank fields become an empty
                // string.
                factor.MinScore = !string.IsNullOrEmpty(row[columArr[2]].ToString()) ? row[columArr[2]].ToString() : "0";
                // Score and MaxScore are both taken from the 分值(0-100) column.
                factor.Score = !string.IsNullOrEmpty(row[columArr[3]].ToString()) ? row[columArr[3]].ToString() : "";
                factor.MaxScore = !string.IsNullOrEmpty(row[columArr[3]].ToString()) ? row[columArr[3]].ToString() : "";
                factor.Weight = !string.IsNullOrEmpty(row[columArr[4]].ToString()) ? row[columArr[4]].ToString() : "";
                factor.Objective = row[columArr[5]].ToString().Equals("是") ? "01" : "00";
                factor.Memo = !string.IsNullOrEmpty(row[columArr[6]].ToString()) ? row[columArr[6]].ToString() : "";
                if (!string.IsNullOrEmpty(row[columArr[7]].ToString()))
                {
                    factor.ScoreItemList = new List<CScoreItem>();
                    // Scoring details are one per line in the form "name;score". For example,
                    // "优;10\n良;6" gives two items. A line without ';' is split at a full-width '；',
                    // and a line without either gets an empty score.
                    string[] array = row[columArr[7]].ToString().Split('\n');
                    foreach (var s in array)
                    {
                        if (string.IsNullOrEmpty(s))
                        {
                            continue;
                        }
                        // Parts after a second separator are dropped: "优;10;x" gives the name "优"
                        // and the score "10".
                        string[] dtilmi = s.Split(s.IndexOf(';') >= 0 ? ';' : '；');
                        CScoreItem item = new CScoreItem();
                        item.Name = dtilmi[0];
                        item.Score = dtilmi.Length > 1 ? dtilmi[1] : "";
                        factor.ScoreItemList.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds curItem's children from the flat list as the items whose PId equals curItem.Id,
        /// then recurses into each child to build the next level.
        /// </summary>
        private void AppendFactorChildrenNode(List<Factor> foctorList, Factor curItem)
        {
            List<Factor> childList = foctorList.Where(ee => (ee.PId == curItem.Id)).ToList();
            // A new list is assigned instead of clearing the old one, because the old list may be
            // the flat list the caller is still searching.
            curItem.ChildFactorList = new List<Factor>();
            curItem.ChildFactorList.AddRange(childList);

            foreach (Factor f in childList)
            {
                AppendFactorChildrenNode(foctorList, f);
            }
        }
        /// <summary>
        /// 评分指标新增子节点
        /// </summary>
        /// <param name="currFactor"></param>
        /// <param name="row"></param>
        /// <param name="columArr"></param>
        private void ScoreFactorsAddChildeNode(Factor currFactor, DataRow row, string[] columArr)
        {
            try
            {
                // Same creation as the compliance helper: first cell plus the selected node's Id,
                // with Name overwritten below.
                Factor factor = _biddingDocumentsOperating.CreateFactor(row[0].ToString(), currFactor.Id);

                if (factor == null)
                    return;

                // Copied straight from the selected node without a default, unlike the full
                // import, which falls back to "00".
                factor.EvalBidType = currFactor.EvalBidType;//评分指标类型
                factor.Name = !string.IsNullOrEmpty(row[columArr[0]].ToString()) ? row[columArr[0]].ToString() : "";
                factor.Score = !string.IsNullOrEmpty(row[columArr[1]].ToString()) ? row[columArr[1]].ToString() : "";
                factor.MaxScore = !string.IsNullOrEmpty(row[columArr[1]].ToString()) ? row[columArr[1]].ToString() : "";
                // MinScore is "0" only when a score is given: 分值 "20" gives Score "20", MaxScore
                // "20" and MinScore "0", while a blank cell leaves all three empty.
                factor.MinScore = !string.IsNullOrEmpty(row[columArr[1]].ToString()) ? "0" : ""; 
                factor.Objective = row[columArr[2]].ToString().Equals("是") ? "01" : "00";
                factor.Memo = !string.IsNullOrEmpty(row[columArr[3]].ToString()) ? row[columArr[3]].ToString() : "";

                if (currFactor.ChildFactorList == null)
                {
                    currFactor.ChildFactorList = new List<Factor>();
                }
                currFactor.ChildFactorList.Add(factor);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("excel导入指标文件异常:" + ex.Message, ex);
            }
        }

        void BtnComplianceFactors_Paint(object sender, PaintEventArgs e)
        {
            // The handler compares its sender with four buttons, so it draws the divider and the
            // highlight for whichever button raised Paint.
            Control btn = sender as Control;
            //按钮上画右侧竖线
            using (Pen pen = new Pen(Color.LightGray, 1f)) e.Graphics.DrawLine(pen, btn.Width - 1, 0, btn.Width - 1, btn.Height);
            //为当前项设置背景图 
            if (btn == btnComplianceFactors && _evaluationFactorsType == EvaluationFactorsType.ComplianceFactors
                || (btn == btnScoreFactors && _evaluationFactorsType == EvaluationFactorsType.ScoreFactors)
                || (btn == btnPriceFactors && _evaluationFactorsType == EvaluationFactorsType.PriceFactors)
                || (btn == btnBOQ && _evaluationFactorsType == EvaluationFactorsType.BoqFactors))
            {
                // A 2-pixel bar at y = 1 marks the button whose indicator type matches
                // _evaluationFactorsType.
                using (Pen pen = new Pen(Colors.SKIN_BG, 2f)) e.Graphics.DrawLine(pen, 0, 1, btn.Width, 1);
            }
        }

        /// <summary>
        /// 导入价格指数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPrice_Click(object sender, EventArgs e)
        {
            // bidPriceInfos is filled by GetPriceItems; an empty list means no price table was
            // found for this pack.
            if (bidPriceInfos == null || bidPriceInfos.Count <= 0)
            {
                FrmMessage.ShowModal("检测到当前包段没有报价项,请创建该标段报价表后再执行此操作！");
                return;
            }

            Factor objOfRoot = null;
            if (tvPriceFactors.SelectedObject != null)
            {
                objOfRoot = tvPriceFactors.SelectedObject as Factor;
            }

            // Only items flagged "01" become nodes, each named after the item and carrying its
            // Code. They go under the selected node when one is selected and become roots
            // otherwise.
            foreach (PriceItem item in bidPriceInfos)
            {
                if (item.IsPriceItem != "01")
                    continue;

                if (objOfRoot != null)
                {
                    TreeViewOperatingInstance.AddNewSubNode(tvPriceFactors, objOfRoot, item.Name, string.Empty, string.Empty, item.Code);
                }
                else
                {
                    Factor factor = TreeViewOperatingInstance.AddRootNode(tvPriceFactors, item.Name, string.Empty, string.Empty, string.Empty, item.Code);
                }
            }
        }

        private void GetPriceItems()
        {
            try
            {
                // The label stays disabled unless the finally block finds collected items, so
                // every early return leaves it disabled.
                lblPrice.Enabled = false;
                string filePath = Path.Combine(Consts.EditPath, "BidPriceTableIndex.xml");
                BidPriceTableInfoList tnpi = null;
                // Cleared first, so a failed or partial load never mixes with items from an
                // earlier call.
                bidPriceInfos.Clear();
                if (File.Exists(filePath))
                {
                    tnpi = XmlSerializerHelper.DeserializerFromFile<BidPriceTableInfoList>(filePath);
                }

                if (tnpi == null || tnpi.ItemList == null)
                {
                    return;
                }

                // Takes the first index entry whose PackId equals the form's _packId.
                BidPriceTableItemInfo bptii = tnpi.ItemList.Find(delegate (BidPriceTableItemInfo item)
                {
                    if (item.PackId == _packId)
                        return true;
                    else
                        return false;
                });

                if (bptii == null)
                {
                    return;
                }

                // Only a price table of type "01" is read; any other or missing type stops the
                // load with an empty list.
                if (bptii.PriceTableType == null || bptii.PriceTableType != "01")
                {
                    return;
                }

                string filePathtwo = Path.Combine(Consts.EditPath + "\\BidOpeningList", bptii.PriceTableXMLFileName);
                BidPriceInfoList bpinfo = null;
                if (!File.Exists(filePathtwo))
                {
                    return;
                }


                Factor objOfRoot = null;
                if (tvPriceFactors.SelectedObject != null)
                {
                    objOfRoot = tvPriceFactors.SelectedObject as Factor;
                }

                // The XML is read with "bidPriceList" as its root element name.
                bpinfo = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filePathtwo, "bidPriceList");
                foreach (BidPriceInfo bInfo in bpinfo.BidPriceItems)
                {
                    //先取出根节点的划价信息
                    if (bInfo.PriceItem != null)
                    {
                        // A root PriceItem is added without checking IsPriceItem; lblPrice_Click
                        // applies that filter when it builds nodes.
                        bidPriceInfos.Add(bInfo.PriceItem);
                    }
                    foreach (var item in bInfo.PriceItems)
                    {
                        if (item.IsPriceItem != "01")
                            continue;

                        //还有根节点里面的子集划价信息
                        bidPriceInfos.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. Items collected before the exception stay in the
                // list, and the finally block still enables the label if there are any.
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                if (bidPriceInfos != null && bidPriceInfos.Count > 0)
                {
                    lblPrice.Enabled = true;
                }
            }
        }


        private void txtRWScore_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
