/*
 * Handles the price-factor tree selection, saving of the evaluation-factor trees, template import
 * and Excel template export for the main form. Selecting a price factor fills the price panel, and
 * current_CpriceFormulaTotal copies that factor's formula into panel-name fields and cached
 * formula objects held on the form. Saving reads the four factor trees, empties the lists the
 * current evaluation method does not use, and passes them to _biddingDocumentsOperating. Switching
 * packages saves the current package before _packId changes, then reloads. The Excel export copies
 * a bundled template and fills it with flattened, numbered factor rows built by RecursiveNode.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.BiddingService.Model;
using WELRITEC.MaterialsManager;
using WELRITEC.MaterialsManagerForChoice;
using WELRITEC.StructuralIndicators.Common;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Fills the price factor editor from the node selected in the price tree and decides which
        /// price panels are visible; any exception while loading is shown in a message box rather
        /// than logged.
        /// </summary>
        private void TvPriceFactors_SelectedIndexChanged(object sender, EventArgs e)
        {
            TreeListView tv = sender as TreeListView;
            if (tv.SelectedObject == null) return;
            // The whole tree is read so the selected node's parent can be looked up; a null parent
            // means the selected factor is at the top level.
            List<WELRITEC.BaseModel.EvaluationFactors.Factor> ls = TreeViewOperating.GetTreeObjects(tv);
            Factor factor = tv.SelectedObject as Factor;
            Factor parentFactor = TreeViewOperating.GetParentFactor(ls, factor);
            try
            {
                // A node with an empty name only copies that empty name into the name box and
                // returns, so score, weight, memo, panels and formula state keep what the previous
                // selection left.
                if ((string)factor.Name == "")
                {
                    _ctrlPriceFactor.tbPName.Text = (string)factor.Name;
                    return;
                }

                Factor factor_p = tv.SelectedObject as Factor;
                _ctrlPriceFactor.tbPName.Text = factor_p.Name;
                _ctrlPriceFactor.tbPScore.Text = factor_p.Score;
                _ctrlPriceFactor.tbPWeights.Text = factor_p.Weight;
                _ctrlPriceFactor.rtbPDescription.Text = factor_p.Memo;
                // Control state and texts are refreshed before the formula is loaded; the formula
                // load reads the tree's own SelectedObject again rather than the local factor.
                ControlOperator(tvPriceFactors);
                ControlText(tvPriceFactors);
                current_CpriceFormulaTotal(tvPriceFactors.SelectedObject as Factor);
                // Only top-level factors show the price weight panel; any factor that has a parent
                // hides it.
                if (parentFactor != null)
                {
                    _ctrlPriceFactor.pnlExPriceWeight.Visible = false;
                }
                else
                {
                    _ctrlPriceFactor.pnlExPriceWeight.Visible = true;
                }
                // The bid price panel appears, and is initialised from bidPriceInfos, only when
                // that list exists and holds at least one entry.
                if (bidPriceInfos != null && bidPriceInfos.Count > 0)
                {
                    _ctrlPriceFactor.pnlExBidPirce.Visible = true;
                    _ctrlPriceFactor.InitBidPrice(bidPriceInfos);
                }
                else
                {
                    _ctrlPriceFactor.pnlExBidPirce.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("树节点被选中后加载数据失败，原因：" + ex.Message);
            }
        }
        private void TvBOQFactors_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 将val的值赋值给对应的计入公式中的各个参数
        /// </summary>
        /// <param name="factor"></param>
        public void current_CpriceFormulaTotal(Factor factor)
        {
            try
            {
                // Copies a factor's saved price formula into the form's panel-name fields and
                // cached formula objects; a null factor disables the formula editor instead and
                // leaves those fields as they were.
                if (factor != null)
                {
                    _ctrlPriceFactor.EnablePriceFormula();
                    current_parent_pl = "pan_Range";
                    // With no saved formula, the panel names fall back to their defaults and every
                    // cached formula object is set to null, so nothing from a previously selected
                    // factor carries over into the editor.
                    if (factor.PriceFormula == null)
                    {
                        current_score_pl = "pan_Score_Cost";
                        current_price_pl = "pan_Price_Evaluate";
                        current_range_pl = "pan_Range_Count";                   
                        csd = null;
                        cpa = null;
                        cat = null;
                        cli = null;
                        ccp = null;
                        cbw = null;
                        cap = null;
                        car = null;
                        cep = null;
                        cor = null;
                        cdp = null;
                        cdr = null;
                        cct = null;
                        _ctrlPriceFactor.rtb_priceFormula.Text = "";
                    }
                    else
                    {                       
                        // Each type code picks one panel name; a code outside the listed cases
                        // leaves that field unchanged, e.g. a SpecimenType of "04" keeps whatever
                        // current_range_pl already held.
                        switch (factor.PriceFormula.SpecimenRange.SpecimenType)
                        {
                            case "01":                             
                                current_range_pl = "pan_Range_Count";
                                break;
                            case "02":
                                current_range_pl = "pan_Range_Scatter";
                                break;
                            case "03":
                                current_range_pl = "pan_Range_Other";
                                break;
                        }
                        // Same mapping pattern for the base price type: "01" to "03" each select
                        // one price panel name, and any other code keeps the earlier value.
                        switch (factor.PriceFormula.BasePrice.BasePriceType)
                        {
                            case "01":                               
                                current_price_pl = "pan_Price_Evaluate";
                                break;
                            case "02":
                                current_price_pl = "pan_Price_Figure";
                                break;
                            case "03":
                                current_price_pl = "pan_Price_AddWeight";
                                break;
                        }
                        // Five calculation codes map to five score panel names; an unmatched code
                        // leaves current_score_pl as it was.
                        switch (factor.PriceFormula.ScoreCalculation.CalculateType)
                        {
                            case "01":                               
                                current_score_pl = "pan_Score_Cost";
                                break;
                            case "02":                              
                                current_score_pl = "pan_Score_Line";
                                break;
                            case "03":                              
                                current_score_pl = "pan_Score_Range";
                                break;
                            case "04":                              
                                current_score_pl = "pan_Score_Price";
                                break;
                            case "05":                            
                                current_score_pl = "pan_Score_Offset";
                                break;
                        }
                        #region 显示计算公式
                        //计量统计
                        cct = factor.PriceFormula.SpecimenRange.Count;
                        //离差统计
                        cdp = factor.PriceFormula.SpecimenRange.Dispersion;
                        //范围值
                        cdr = factor.PriceFormula.SpecimenRange.DispersionRange;
                        //其他范围
                        cor = factor.PriceFormula.SpecimenRange.Other;
                        //统计价
                        cep = factor.PriceFormula.BasePrice.EvaluationPrice;
                        //平均价
                        cap = factor.PriceFormula.BasePrice.AvgPrice;
                        //加权平均价
                        cbw = factor.PriceFormula.BasePrice.AvgPriceByWeight;

                        //基准价
                        cep._basePricePoint = factor.PriceFormula.BasePrice.BasePricePoint;
                        // Both cep and cap receive the same BasePricePoint; if either sub-object
                        // is null the assignment throws, the catch only logs it, and the panel
                        // names set above stay switched.
                        cap._basePricePoint = factor.PriceFormula.BasePrice.BasePricePoint;
                        //性能价格比
                        ccp = factor.PriceFormula.ScoreCalculation.CostPerformance;
                        //线性插入
                        cli = factor.PriceFormula.ScoreCalculation.LinearDeviate;
                        //绝对值
                        cat = factor.PriceFormula.ScoreCalculation.Absolute;
                        //价格偏离度
                        cpa = factor.PriceFormula.ScoreCalculation.PriceDeviateA;
                        //分级偏离
                        csd = factor.PriceFormula.ScoreCalculation.StageDeviate;
                        //被减数
                        ccp._minuend = factor.PriceFormula.ScoreCalculation.Minuend;
                        //减数
                        ccp._subtrahend = factor.PriceFormula.ScoreCalculation.Subtrahend;
                        //除数
                        ccp._divisor = factor.PriceFormula.ScoreCalculation.Divisor;
                        //投标报价得分per
                        ccp._priceScorePoint = factor.PriceFormula.ScoreCalculation.PriceScorePoint;
                        #endregion
                        //价格评审公式
                        _ctrlPriceFactor.rtb_priceFormula.Text = factor.Remarks;
                        //描述
                        _ctrlPriceFactor.rtbPDescription.Text = factor.Memo;
                    }
                }
                else
                {
                    // No selection disables the formula editor; panel names and cached formula
                    // objects are not reset on this path.
                    _ctrlPriceFactor.DisablePriceFormula();
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged and not shown to the user; fields assigned before the
                // failing line keep their new values.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 设置评审指标的类型
        /// </summary>
        /// <param name="factor"></param>
        /// <param name="factorType"></param>
        public void SetFactorType(Factor factor, string factorType)
        {
            // Sets the type on this factor and then, depth first, on every descendant; a null or
            // empty child list ends that branch.
            factor.EvalBidType = factorType;
            if (factor.ChildFactorList != null && factor.ChildFactorList.Count > 0)
            {
                foreach (Factor item in factor.ChildFactorList)
                {
                    SetFactorType(item, factorType);
                }
            }
        }

        /// <summary>
        /// 去除特殊字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns>去除特殊字符以后的字符</returns>
        public string DeleteIllegalCharacter(string str)
        {
            // The result starts as an empty string and is only replaced after the loop finishes,
            // so a null input or a caught exception both give an empty string.
            string strReplaced = string.Empty;
            try
            {
                if (str == null)
                {
                    return "";
                }
                StringBuilder sb = new StringBuilder(str);
                // The loop runs from the end so that removing a character does not shift the
                // positions still waiting to be checked.
                for (int i = sb.Length - 1; i > -1; i--)
                {
                    if (sb[i] < 32 && sb[i] != 32 && sb[i] != 9 && sb[i] != 13 
                        && sb[i] != 10)
                    {
                        sb.Remove(i, 1);
                    }
                }

                strReplaced = sb.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("去除特殊字符时异常" + ex.Message, ex);
            }

            return strReplaced;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveData()
        {
            try
            {
                // The target XML path joins the edit folder, the chapter folder and the evaluation
                // index file name with backslashes.
                string filePath = Consts.EditPath + Consts.CONST_BACKSLASH + Consts.CONST_CHAPTER_FOLDER + Consts.CONST_BACKSLASH + Consts.CONST_EVALUATIONINDEX_XML;
                List<Factor> complianceFactor = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                List<Factor> scoreFactor = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                List<Factor> priceFactor = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                // Under MinBidMethod the price tree is exported as an empty list; the other three
                // trees are exported as read.
                if (_evalMethod == EvalMethodEnum.MinBidMethod)
                {
                    priceFactor = new List<Factor>();
                }
                List<Factor> boqScoreFactor = TreeViewOperating.GetTreeObjects(tvBOQFactors);
                // The evaluation method and expert count are cast to int and written as two-digit
                // strings, e.g. 3 becomes "03"; errors are only logged.
                _biddingDocumentsOperating.Export(complianceFactor,scoreFactor, priceFactor, boqScoreFactor, filePath, _packId, _packName, ((int)_evalMethod).ToString("00"),
                    ((int)_expertNum).ToString("00"));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("错误：", ex);
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveDataToXmlFile()
        {
            // ValidateChildren runs first so child controls raise their validation events before
            // the trees are read.
            ValidateChildren();
            try
            {
                List<Factor> complianceFactor = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                List<Factor> scoreFactor = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                List<Factor> priceFactor = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                // MinBidMethod and LimitedNumMethod drop the price factors, QualifiedMethod drops
                // both score and price factors; compliance and BOQ factors are saved in every
                // case.
                if (_evalMethod == EvalMethodEnum.MinBidMethod)
                {
                    priceFactor = new List<Factor>();
                }
                if(_evalMethod == EvalMethodEnum.QualifiedMethod)
                {
                    scoreFactor = new List<Factor>();
                    priceFactor = new List<Factor>();
                }
                if (_evalMethod == EvalMethodEnum.LimitedNumMethod)
                {
                    priceFactor = new List<Factor>();
                }
                List<Factor> boqScoreFactor = TreeViewOperating.GetTreeObjects(tvBOQFactors);
                _biddingDocumentsOperating.Save(complianceFactor,scoreFactor, priceFactor, boqScoreFactor,
                    _packId, ((int)_evalMethod).ToString("00"),
                    ((int)_expertNum).ToString("00"));

                // After the factors are saved, the evaluation step list is serialized to its own
                // XML path; a failure in either step is shown in a message box.
                EvalStepPack.SerializerToFile(_evalStepPackList, _evalStepXmlPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("暂时保存数据失败。原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 打开模板指标文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblImportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Prequalification mode switches the template chooser to the qualification
                // template name; otherwise the plain evaluation index template is offered.
                string fileName = "";
                string templateName = "EvaluationIndex";
                if (Consts.IsPrequalification)
                {
                    templateName = "EvaluationIndex_Qualification";
                }
                using (TemplateChoiceForm f = new TemplateChoiceForm(templateName, FileId, _professionalTypeCode,_accessToken, ""))
                {
                DialogResult fdresult = f.ShowDialog(this);

                if (fdresult == DialogResult.OK)
                {
                    // Importing replaces all current factors, so the user must confirm; any answer
                    // other than Yes stops here.
                    DialogResult selectResult = FrmMessage.Show("导入素材会覆盖当前所有评审指标，请确认是否继续？", FrmMessageType.AskYesNo);
                    if (selectResult != DialogResult.Yes)
                    {
                        return;
                    }
                    // The chosen material folder must contain EvaluationFactors.xml; if it does
                    // not, the method ends without any message.
                    fileName = Path.Combine(f.MeterialFilePath, "EvaluationFactors.xml");
                    LogHelper.WriteLog(fileName);
                    if (File.Exists(fileName))
                    {
                        if (File.Exists(fileName))
                        {
                            LoadTemplateFile(fileName);
                            // HasChanged marks the document as modified after the template factors
                            // are loaded.
                            Consts.HasChanged = true;
                        }
                        if(FileId == "") ShowPackageImage();
                        FrmMessage.Show("导入文件成功");
                        //更新素材ChapterID                        
                        if (this.UpdateMaterialChapterIDHandle != null)
                        {
                            // Listeners are told the chosen material file id for the evaluation
                            // index chapter, but only if a handler is attached.
                            this.UpdateMaterialChapterIDHandle("EvaluationIndex", f.MaterialFileId);
                        }
                        return;
                    }
                }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("错误：", ex);
                // Errors, including those LoadTemplateFile logs and rethrows, are logged again
                // here and shown to the user.
                FrmMessage.Show("导入文件失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 加载样式文件
        /// </summary>
        private void LoadTemplateFile(string fileName)
        {
            try
            {
                // Reads the template file, takes the first pack id it lists, imports the matching
                // pack into the current _packId and reloads the trees.
                BiddingDocumentsOperating packEvalAction = new BiddingDocumentsOperating(fileName, true);
                List<KeyValuePair<string, string>> packIds = new List<KeyValuePair<string, string>>();
                KeyValuePair<string, string> ss = new KeyValuePair<string, string>();
                packIds.AddRange(packEvalAction.PackIds);
                FrmChoosePackSingle s = new FrmChoosePackSingle(packIds);
                // Only the first pack of the template is used; if the file lists no packs this
                // index throws, which is logged and rethrown to the caller.
                ss = packIds[0];
                foreach (PackEvalFactors item in packEvalAction.GetPacks())
                {
                    if (item.PackId == ss.Key)
                    {
                        _biddingDocumentsOperating.Import(item, _packId);
                        // LoadData runs once for each pack in the file whose id equals the first
                        // pack id.
                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("错误：", ex);
                throw;
            }
        }


        /// <summary>
        /// Places the import-template label directly left of a neighbouring label, its X set to the
        /// neighbour's X minus its own width; which neighbour depends on FileId and the
        /// configuration flags.
        /// </summary>
        private void InitialPackageVisible()
        {
            if (FileId != "")
            {
                // With a FileId set, the package and tenders panels are hidden and the copy label
                // is never used as the anchor.
                pnlExPackage.Visible = false;
                pnlExTenders.Visible = false;
                if (Consts.IsShowDefaultIndicatorsTemplate)
                    lblImportTemplate.Location = new System.Drawing.Point(lblDefaultIndicators.Location.X - lblImportTemplate.Width, lblImportTemplate.Location.Y);
                else
                    lblImportTemplate.Location = new System.Drawing.Point(lblImportFromFile.Location.X - lblImportTemplate.Width, lblImportTemplate.Location.Y);
            }
            else
            {
                if (Consts.IsPack)
                {
                    lblImportTemplate.Location = new System.Drawing.Point(lblCopy.Location.X - lblImportTemplate.Width, lblImportTemplate.Location.Y);
                }
                else if(Consts.IsShowDefaultIndicatorsTemplate)
                    lblImportTemplate.Location = new System.Drawing.Point(lblDefaultIndicators.Location.X - lblImportTemplate.Width, lblImportTemplate.Location.Y);
                else
                    lblImportTemplate.Location = new System.Drawing.Point(lblImportFromFile.Location.X - lblImportTemplate.Width, lblImportTemplate.Location.Y);
            }
        }

        /// <summary>
        /// Switching packages first adds a qualification compliance factor when needed, saves the
        /// old package, then loads the new one.
        /// </summary>
        private void TvPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvPackage.SelectedObject != null)
                {
                    tvPackage.Refresh();
                    PackEvalFactors item = tvPackage.SelectedObject as PackEvalFactors;
                    //资格审查条件:
                    Factor temp = new Factor();
                    temp.Id = Guid.NewGuid().ToString("N");
                    temp.Code = Guid.NewGuid().ToString("N");
                    temp.Name = "投标人资格要求";
                    // The compliance factors are searched for a factor whose name equals temp's; a
                    // new group is built only when none exists and bulletin data is present.
                    Factor AppraisalTemp = item.ComplianceFactors.Where(x => (string)x.Name == (string)temp.Name).FirstOrDefault();
                    if (AppraisalTemp == null && BidderQualificationList != null)
                    {
                        QueryAllBulletinPackInfoVo bulletin = BidderQualificationList.FirstOrDefault(x => x.PackNo == item.PackCode);
                        List<BidtBulletinTenderQualificationEntityVo> BidtBulletinTenderQualificationEntityVoList = bulletin?.BidtBulletinTenderQualificationEntityVoList;
                        // Each qualification requirement of the bulletin matching the package code
                        // becomes a child factor with fresh ids and the requirement text as both
                        // name and memo; the group is inserted at position 0 only when that
                        // bulletin has a list.
                        if (bulletin != null && bulletin.BidtBulletinTenderQualificationEntityVoList != null)
                        {
                            foreach (var qualification in bulletin.BidtBulletinTenderQualificationEntityVoList)
                            {
                                Factor subitem = new Factor();
                                subitem.Id = Guid.NewGuid().ToString("N");
                                subitem.PId = temp.Id;
                                subitem.Code = Guid.NewGuid().ToString("N");
                                subitem.Name = qualification.QualificationRequirement;
                                subitem.Memo = qualification.QualificationRequirement;
                                temp.ChildFactorList.Add(subitem);
                            }

                            item.ComplianceFactors.Insert(0, temp);
                        }


                    }
                    // Saving must run before _packId and _packName change, because
                    // SaveDataToXmlFile writes under _packId; swapping the order would store the
                    // previous package's trees under the new package.
                    SaveDataToXmlFile();
                    _packId = item.PackId;
                    _packName = item.PackName;
                    lblPackName.Text = item.PackCodeAndPackName;
                    LoadData();
                    GetPriceItems();
                    // RW values are set for the new package only when _IsShowRWScore is on.
                    if (_IsShowRWScore)
                    {
                        SetRWValue(item);
                    }
                    
                }
            }
            catch(Exception x)
            {
                // Errors during the switch are logged only, so a failure can leave the form partly
                // switched.
                LogHelper.WriteLog(x.Message);
            }
        }





        /// <summary>
        /// 显示图片
        /// </summary>
        private void ShowPackageImage()
        {
        }

        #region 

        /// <summary>
        /// Explorer's "/e,/select," arguments open the containing folder with the given file
        /// highlighted.
        /// </summary>
        private void OpenFolderAndSelectFile(string fileFullName)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            psi.Arguments = "/e,/select," + fileFullName;
            System.Diagnostics.Process.Start(psi);

        }

        /// <summary>
        /// Copies the bundled Excel template to a path the user picks, then writes the current
        /// compliance and score factors into it.
        /// </summary>
        private void lblDownExcelTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                #region 下载模板
                SaveFileDialog sfg = new SaveFileDialog();
                sfg.Filter = "Excel文件|*.xlsx;*.xls";
                sfg.FileName = " 指标文件";
                sfg.FilterIndex = 2;
                sfg.RestoreDirectory = true;
                if (sfg.ShowDialog() == DialogResult.OK)
                {
                    string tempUrl = sfg.FileName;
                    // The extension of the chosen name is appended to the template base name, so
                    // saving as .xls copies the .xls template and .xlsx the .xlsx one.
                    string extrcName = Path.GetExtension(tempUrl);
                    string urlTemplate = string.Empty;
                    string templatePath = Path.Combine(BaseLibrary.Application.GetZBGJTemplatePath(), "Data");
                    urlTemplate = templatePath + Path.DirectorySeparatorChar + "指标文件Excel导入模板";
                    if (!string.IsNullOrEmpty(extrcName))
                    {
                        urlTemplate = string.Format("{0}{1}", urlTemplate, extrcName);
                    }
                    if (!File.Exists(urlTemplate))
                    {
                        string msg = string.Format("默认指标导入模板文件不存在");
                        FrmMessage.Show(msg);
                        LogHelper.WriteLog(msg);
                        return;
                    }
                    // The copy overwrites any file already at the chosen path.
                    File.Copy(urlTemplate, tempUrl, true);

                    // 导入指标文件,添加标题行
                    Dictionary<EvaluationFactorsType, string[]> factorHeandList = new Dictionary<EvaluationFactorsType, string[]>();
                    factorHeandList.Add(EvaluationFactorsType.ComplianceFactors, new
                        string[] { "序号", "指标名称", "评审选项", "一致性检查", "评审说明" });
                    factorHeandList.Add(EvaluationFactorsType.ScoreFactors, new
                       string[] { "序号", "指标名称", "分值最小分", "分值(0-100)", "权重(%)", "一致性检查", "评审说明", "客观下拉选择打分明细" });
                    List<Factor> factorList = null;
                    string btnText = "";
                    bool isSuccessed = false;
                    // Two passes are made: one for the compliance tree and one for the score tree,
                    // each with its own column titles and DataTable.
                    for (int i = 0; i < factorHeandList.Count(); i++)
                    {
                        string[] titles = factorHeandList.ElementAt(i).Value;
                        EvaluationFactorsType factorsType = factorHeandList.ElementAt(i).Key;
                        DataTable dtLog = new DataTable();
                        if (factorsType == EvaluationFactorsType.ComplianceFactors)
                        {
                            factorList = TreeViewOperating.GetTreeObjects(this.tvComplianceFactors);
                        }
                        else
                        {
                            factorList = TreeViewOperating.GetTreeObjects(this.tvScoreFactors);
                        }
                        // An empty tree is skipped entirely, so no export call is made for that
                        // pass.
                        if (factorList.Count > 0)
                        {
                            ///添加标题
                            foreach (string item in titles)
                            {
                                dtLog.Columns.Add(item);
                            }
                            //递归调用

                            List<Factor> facorList = new List<Factor>();
                            // Root factors are numbered from 1, and RecursiveNode flattens each
                            // root with its descendants in depth-first order using dotted numbers.
                            for (int k = 0; k < factorList.Count(); k++)
                            {
                                RecursiveNode(factorList[k], facorList, k + 1);
                            }
                            // 根据列名称插入数据
                            foreach (var item in facorList)
                            {
                                DataRow dr = dtLog.NewRow();
                                if (factorsType == EvaluationFactorsType.ComplianceFactors)
                                {
                                    btnText = this.btnComplianceFactors.Text;
                                    dr[titles[0]] = (!string.IsNullOrEmpty(item.Order)) ? item.Order : "";
                                    dr[titles[1]] = item.Name;
                                    dr[titles[2]] = (!string.IsNullOrEmpty(item.EvalContent)) ? item.EvalContent : "";
                                    // An Objective of "01" is written as "是", any other value as
                                    // "否".
                                    dr[titles[3]] = item.Objective.Equals("01") ? "是" : "否";
                                    dr[titles[4]] = item.Memo;
                                }
                                if (factorsType == EvaluationFactorsType.ScoreFactors)
                                {
                                    btnText = this.btnScoreFactors.Text;
                                    dr[titles[0]] = (!string.IsNullOrEmpty(item.Order)) ? item.Order : "";
                                    dr[titles[1]] = item.Name;
                                    dr[titles[2]] = item.MinScore;
                                    dr[titles[3]] = item.Score;
                                    dr[titles[4]] = item.Weight;
                                    dr[titles[5]] = item.Objective.Equals("01") ? "是" : "否";
                                    dr[titles[6]] = item.Memo;
                                    //插入下拉列表
                                    List<CScoreItem> scoreItemList = item.ScoreItemList;
                                    if (scoreItemList != null)
                                    {
                                        foreach (var scoreItem in scoreItemList)
                                        {
                                            // Each score item is appended as name;score plus a
                                            // line break, e.g. items A worth 5 and B worth 3 give
                                            // "A;5\nB;3\n".
                                            dr[titles[7]] = dr[titles[7]]?.ToString() + scoreItem.Name + ";" + scoreItem.Score + "\n";
                                        }
                                    }
                                }
                                dtLog.Rows.Add(dr);
                            }
                            // isSuccessed is overwritten by each export, so the final message
                            // follows the last export that ran and stays false when both trees are
                            // empty.
                            isSuccessed = ImportExcelHelper.ExportToExcel(dtLog, tempUrl, i, btnText);
                        }                        
                    }
                    if (isSuccessed)
                        FrmMessage.Show("指标模板导出成功");
                    else
                        FrmMessage.Show("指标模板导出失败");
                }
                #endregion 
            }
            catch (Exception ex)
            {
                FrmMessage.Show("指标模板导出异常，请重新导出");
                LogHelper.WriteLog("指标excel模板导出异常：" + ex.Message, ex);
            }

        }

        /// <summary>
        /// Flattens a factor and its descendants depth first into facorList while writing dotted
        /// order numbers into Order; e.g. the second root with two children gives "2", "2.1",
        /// "2.2", and a child of "2.1" gives "2.1.1".
        /// </summary>
        private void RecursiveNode(Factor factor, List<Factor> facorList, int leval)
        {
            // leval only applies to a factor not already in the list, which in practice is a root
            // passed in from the caller.
            if (!facorList.Contains(factor))
            {
                factor.Order = leval.ToString();
                facorList.Add(factor);
            }

            if (factor.ChildFactorList.Any())
            {
                for (int i = 0; i < factor.ChildFactorList.Count(); i++)
                {
                    factor.ChildFactorList[i].Order = factor.Order + "." + (i + 1).ToString();
                    // The child is added here, so the recursive call finds it already present and
                    // neither adds it twice nor overwrites its dotted number.
                    facorList.Add(factor.ChildFactorList[i]);
                    RecursiveNode(factor.ChildFactorList[i], facorList, leval);
                }
            }
        }

        #endregion

        /// <summary>
        /// 下载的为默认
        /// 符合性清标Excel导入模板
        /// 评分指标Excel导入模板
        /// </summary>
        public void DownExcelTemplate()
        {
            // Copies only the bare default template for the current factor type, without writing
            // any factor data into it.
            try
            {
                #region 下载模板
                SaveFileDialog sfg = new SaveFileDialog();
                sfg.Filter = "Excel文件|*.xlsx;*.xls";
                string urlName = string.Empty;
                // The suggested file name follows the current factor type, with a generic name for
                // any other type.
                switch (currentFactorType)
                {
                    case EvaluationFactorsType.ComplianceFactors:
                        urlName = "初步评审";
                        break;
                    case EvaluationFactorsType.ScoreFactors:
                        urlName = "非价格详评";
                        break;
                    default:
                        urlName = "指标文件";
                        break;
                }
                sfg.FileName = urlName;
                sfg.FilterIndex = 2;
                sfg.RestoreDirectory = true;
                if (sfg.ShowDialog() == DialogResult.OK)
                {
                    string tempUrl = sfg.FileName;
                    string extrcName = Path.GetExtension(tempUrl);
                    string urlTemplate = string.Empty;
                    string templatePath = Path.Combine(BaseLibrary.Application.GetZBGJTemplatePath(), "Data");
                    switch (currentFactorType)
                    {
                        case EvaluationFactorsType.ComplianceFactors:
                            urlTemplate = templatePath + Path.DirectorySeparatorChar + "符合性指标Excel导入模板";
                            break;
                        case EvaluationFactorsType.ScoreFactors:
                            urlTemplate = templatePath + Path.DirectorySeparatorChar + "评分指标Excel导入模板";
                            break;
                        default:
                            // For any other type urlTemplate stays empty, so the path checked
                            // below is only the extension and has no folder or name.
                            break;
                    }
                    if (!string.IsNullOrEmpty(extrcName))
                    {
                        urlTemplate = string.Format("{0}{1}", urlTemplate, extrcName);
                    }
                    if (!File.Exists(urlTemplate))
                    {
                        // The message names the enum value of the current factor type whose
                        // template file was not found.
                        string msg = string.Format("默认【{0}】指标导入模板文件不存在", currentFactorType.ToString());
                        FrmMessage.Show(msg);
                        LogHelper.WriteLog(msg);
                        return;
                    }
                    // The template is copied over any existing file at the chosen path, and
                    // success is reported without checking the copy further.
                    File.Copy(urlTemplate, tempUrl, true);
                    FrmMessage.Show("指标模板导出成功");
                }
                #endregion 
            }
            catch (Exception ex)
            {
                FrmMessage.Show("指标模板导出异常，请重新导出");
                LogHelper.WriteLog("指标excel模板导出异常：" + ex.Message, ex);

            }
        }
    }
}
