/*
 * Drives the factor-tree editing toolbar and the right-hand editor panels of the main window.
 * ControlOperator enables or disables the move, add and remove labels from the active tree view
 * and the selected node's neighbours, and ControlText passes the tree's node list to the matching
 * editor control. The view-switch handlers set the factor type, redisplay content, then refresh
 * the buttons. The toolbar handlers send each action to the tree chosen by _evaluationFactorsType
 * and set Consts.HasChanged. The copy, import and export handlers move factor sets between packs
 * and XML files through _biddingDocumentsOperating, and usually reload the trees with LoadData
 * afterwards.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.StructuralIndicators.Common;
using ObjectListViewEx;
using System.IO;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.StructuralIndicators.BussinessLogic.Context;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 招标文件指标编辑主窗口
    /// </summary>
    public partial class FrmMain : Form
    {
        #region 控制按钮

        /// <summary>
        /// 控制常用操作按钮的状态
        /// </summary>
        public void ControlOperator(TreeListView currentView)
        {
            // Any exception from the tree lookups or control access is caught and shown in a
            // message box, so a failure partway through leaves the labels in a mix of old and new
            // states.
            try
            {
                // The full top-level node list of the view; its count decides whether anything is
                // selectable at all.
                List<Factor> l_treeObjList = TreeViewOperating.GetTreeObjects(currentView);
                // A null list is treated as an empty tree, so count is 0 and the first branch of
                // each view disables the node-specific labels.
                int count = l_treeObjList == null ? 0 : l_treeObjList.Count;

                //获取当前选中节点
                currentNode = currentView.SelectedObject as Factor;

                //获取同级前置节点
                Factor preNode = TreeViewOperating.GetPrevNode(currentView, currentNode);

                //获取同级后置节点
                Factor nextNode = _treeViewOperating.GetNextNode(currentView, currentNode);

                // The branch is chosen by comparing the control's Name with the enum member name,
                // so each tree control must be named exactly like its TreeViewType member for its
                // branch to run.
                if (currentView.Name == Enum.GetName(typeof(TreeViewType), TreeViewType.tvComplianceFactors))
                {
                    // In the compliance view, add-child is shown and add-root is always enabled,
                    // because a root can be added even to an empty tree.
                    this.lblAddChild.Visible = true;
                    this.lblAddRoot.Enabled = true;
                    // With an empty tree or no selection there is nothing to move, remove or add
                    // under. The compliance editor is made visible with its enterprise-aptitude
                    // panel collapsed to zero height.
                    if (count == 0 || currentNode == null)//列表中存在的节点为0  或者 选中节点为空时
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblAddChild.Enabled = false;
                        this.lblRemove.Enabled = false;
                        _ctrlComplianceFactor.Visible = true;
                        _ctrlComplianceFactor.pnlCFirmAptitude.Height = 0;
                    }
                    else if (preNode == null && nextNode == null)//选中节点没有前置节点 和后置节点
                    {
                        // The node is the only one among its siblings, so there is no target for
                        // moving up or down. Adding a child and removing stay available.
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                    else if (preNode == null)//选中节点没有前置节点
                    {
                        // The node is first among its siblings: it can only move down.
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = true;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                    else if (nextNode == null)//选中节点没有后置节点
                    {
                        // The node is last among its siblings: it can only move up.
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = false;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                    else
                    {
                        // Both neighbours exist, so every operation is allowed.
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = true;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                }
                else if (currentView.Name == Enum.GetName(typeof(TreeViewType), TreeViewType.tvScoreFactors))
                {
                    // The score view starts like the compliance view but then applies its own
                    // rules for nodes reported by IsFloatNode.
                    this.lblAddChild.Visible = true;
                    this.lblAddRoot.Enabled = true;
                    // The empty case also docks the score editor to fill and brings it to the
                    // front. It returns early, so InitTreeOperator below is never called with a
                    // null node.
                    if (count == 0 || currentNode == null)//列表中存在的节点为0 或者 选中节点为空时
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblAddChild.Enabled = false;
                        this.lblRemove.Enabled = false;
                        _ctrlScoreFactor.Visible = true;
                        _ctrlScoreFactor.BringToFront();
                        _ctrlScoreFactor.Dock = DockStyle.Fill;
                        _ctrlScoreFactor.pnlScoreFirmAptitude.Height = 0;
                        return;
                    }
                    // A node for which IsFloatNode is true can only be removed. It cannot be moved
                    // or given children, and the up/down pass below leaves that state unchanged
                    // because every branch there requires a non-float node.
                    if (_treeViewOperating.IsFloatNode(currentNode))
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblAddChild.Enabled = false;
                        this.lblRemove.Enabled = true;
                    }
                    else if (_treeViewOperating.HasFloadNode(currentView, currentNode))
                    {
                        // This branch and the else branch set the same four labels. Up and Down
                        // are then refined by the second pass.
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = true;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                    else
                    {
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = true;
                        this.lblAddChild.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }

                    // The second pass overrides only Up and Down. It uses
                    // HasNextNodeWithOutFloatNode instead of nextNode for the following-sibling
                    // test. For example, a non-float node with no previous sibling for which that
                    // method returns true ends with Up disabled and Down enabled.
                    if (preNode == null && !_treeViewOperating.HasNextNodeWithOutFloatNode(currentView, currentNode) && !_treeViewOperating.IsFloatNode(currentNode))//选中节点没有前置节点和后节点
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                    }
                    else if (preNode == null && _treeViewOperating.HasNextNodeWithOutFloatNode(currentView, currentNode) && !_treeViewOperating.IsFloatNode(currentNode))//选中节点没有前置节点
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = true;
                    }
                    else if (!_treeViewOperating.HasNextNodeWithOutFloatNode(currentView, currentNode) && !_treeViewOperating.IsFloatNode(currentNode))//选中节点没有后置节点
                    {
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = false;
                    }
                    else if (!_treeViewOperating.IsFloatNode(currentNode))
                    {
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = true;
                    }

                    // After the labels are set, the evaluation-type context is initialised with
                    // the selected score node. This is reached only when a node is selected.
                    this._evalTypeContext.InitTreeOperator(currentNode);
                }
                else if (currentView.Name == Enum.GetName(typeof(TreeViewType), TreeViewType.tvBOQFactors))
                {
                    // The BOQ view leaves every label as it was. The context gets a new Factor
                    // with FactorType "Bill" instead of the selected node.
                    Factor _Currentfactor = new Factor
                    {

                        FactorType = "Bill"
                    };
                    this._evalTypeContext.InitTreeOperator(_Currentfactor);
                }
                else
                {
                    // Any other view (the price tree) hides add-child and does not touch add-root.
                    // It otherwise applies the same neighbour rules as the compliance view.
                    this.lblAddChild.Visible = false;
                    if (count == 0 || currentNode == null)//列表中存在的节点为0 或者 选中节点为空时
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblRemove.Enabled = false;
                    }
                    else if (preNode == null && nextNode == null)//选中节点没有前置节点 和后置节点
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = false;
                        this.lblRemove.Enabled = true;
                    }
                    else if (preNode == null)//选中节点没有前置节点
                    {
                        this.lblUp.Enabled = false;
                        this.lblDown.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                    else if (nextNode == null)//选中节点没有后置节点
                    {
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = false;
                        this.lblRemove.Enabled = true;
                    }
                    else
                    {
                        this.lblUp.Enabled = true;
                        this.lblDown.Enabled = true;
                        this.lblRemove.Enabled = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // The failure is only shown to the user and is not logged, unlike the pack and
                // file handlers below.
                MessageBox.Show("控制按钮状态失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 控制文本框内容可用不可用和内容信息
        /// </summary>
        /// <param name="currentView">当前树形视图</param>
        public void ControlText(TreeListView currentView)
        {
            // Exceptions from reading the tree or updating the editor are shown in a message box
            // and the method returns normally.
            try
            {
                // The editor control receives the whole top-level list of the view, not just the
                // selected node.
                List<Factor> l_treeObjList = TreeViewOperating.GetTreeObjects(currentView);
                // The same name comparison as in ControlOperator picks the editor. The price
                // editor is the fallback for every other view, including BOQ.
                if (currentView.Name == Enum.GetName(typeof(TreeViewType), TreeViewType.tvComplianceFactors))
                {
                    _ctrlComplianceFactor.ControlText(l_treeObjList);
                }
                else if (currentView.Name == Enum.GetName(typeof(TreeViewType), TreeViewType.tvScoreFactors))
                {
                    _ctrlScoreFactor.ControlText(l_treeObjList);
                }
                else
                {
                    _ctrlPriceFactor.ControlText(l_treeObjList);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("控制文本框状态失败，原因：" + ex.Message);
            }
        }

        #endregion

        #region 视图切换按钮

        /// <summary>
        /// 响应评审标准切换按钮
        /// </summary>
        public void btnComplianceFactors_Click(object sender, EventArgs e)
        {
            // Each view-switch handler runs in the same order: store the type, show that view's
            // content, refresh the labels for that tree, then reposition the buttons.
            this.currentFactorType = EvaluationFactorsType.ComplianceFactors;
            DisplayFactorsContent(this.currentFactorType);
            ControlOperator(tvComplianceFactors);
            BtnReLocation();
        }

        /// <summary>
        /// 响应评审办法和分值权重切换按钮
        /// </summary>
        public void btnScoreFactors_Click(object sender, EventArgs e)
        {
            this.currentFactorType = EvaluationFactorsType.ScoreFactors;
            DisplayFactorsContent(this.currentFactorType);
            ControlOperator(tvScoreFactors);
            BtnReLocation();
        }

        /// <summary>
        /// 响应除数评审办法切换按钮
        /// </summary>
        public void btnPriceFactors_Click(object sender, EventArgs e)
        {
            this.currentFactorType = EvaluationFactorsType.PriceFactors;
            DisplayFactorsContent(this.currentFactorType);
            ControlOperator(tvPriceFactors);
            BtnReLocation();
        }

        /// <summary>
        /// 响应BOQ评审因素
        /// </summary>
        public void btnBOQ_Click(object sender, EventArgs e)
        {
            this.currentFactorType = EvaluationFactorsType.BoqFactors;
            DisplayFactorsContent(this.currentFactorType);
            ControlOperator(tvBOQFactors);
            BtnReLocation();
        }

        #endregion 

        #region 常见操作

        /// <summary>
        /// 复制招标指标到其他包
        /// </summary>
        private void lblCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is filled straight away from GetPacks, replacing the empty list just
                // created.
                List<PackEvalFactors> l_packList = new List<PackEvalFactors>();
                l_packList = _biddingDocumentsOperating.GetPacks();//获取其他包
                // The loop stops at the first match, so only one entry carrying the current pack
                // id is removed before the list is offered as copy targets.
                for (var i = 0; i < l_packList.Count; i++)
                {
                    if (l_packList[i].PackId == _packId)//删除掉自身包
                    {
                        l_packList.Remove(l_packList[i]);
                        break;
                    }
                }
                // The selection dialog works in copy mode over the remaining packs. Only a Yes
                // result continues, and the list is then replaced by the packs the user picked.
                FrmPackSelect frm = new FrmPackSelect(l_packList, PackOperatorType.CopyPack);
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    l_packList = frm.PackEvalFactorsList;
                    foreach (PackEvalFactors pf in l_packList)
                    {
                        // The three trees are read again for each target pack, and each target
                        // receives the current compliance, score and price trees. The BOQ tree is
                        // not passed to Copy.
                        List<Factor> l_complianceFactorList = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                        List<Factor> l_scoreFactorList = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                        List<Factor> l_priceFactorList = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                        // The method and expert-group enums are passed as two-digit strings; for
                        // example, an enum value of 7 becomes "07".
                        _biddingDocumentsOperating.Copy(l_complianceFactorList, l_scoreFactorList, l_priceFactorList, pf, ((int)_evalMethod).ToString("00"), ((int)_expertNum).ToString("00"));
                    }

                    // The change flag is set once after all targets have been copied. An exception
                    // from any Copy call skips it and goes to the failure message.
                    Consts.HasChanged = true;

                    FrmMessage.Show("复制"+Consts.PackNameConstValue+"成功");
                }

            }
            catch (Exception ex)
            {
                // The failure is both shown and written to the log with only the exception
                // message.
                FrmMessage.Show("复制"+Consts.PackNameConstValue+"失败，原因：" + ex.Message);
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从其它包导入
        /// </summary>
        private void lblImportFromOther_Click(object sender, EventArgs e)
        {
            try
            {
                List<PackEvalFactors> l_packList = new List<PackEvalFactors>();
                l_packList = _biddingDocumentsOperating.GetPacks();
                // The loop walks backwards so that removing entry i does not shift a
                // not-yet-checked entry into an index already visited. A forward loop removing
                // index 2 would skip the entry that moves from 3 to 2.
                for (var i = l_packList.Count - 1; i >= 0; i--)
                {
                    // A pack is dropped if it is the current pack or if all three of its
                    // compliance, score and price lists are empty. BOQ content is not considered.
                    if (l_packList[i].PackId == _packId || (l_packList[i].PriceFactors.Count == 0 //除去其他包为空 ，或  自身包，  其他包
                        && l_packList[i].ScoreFactors.Count == 0 && l_packList[i].ComplianceFactors.Count == 0))
                    {
                        l_packList.Remove(l_packList[i]);
                    }
                }
                FrmPackSelect frm = new FrmPackSelect(l_packList, PackOperatorType.ImportPack);
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    // Only one source pack is chosen. It is imported into the current pack, and
                    // then the trees are reloaded and the pack image is refreshed.
                    PackEvalFactors pe = frm.PackEvalFactor;
                    this._biddingDocumentsOperating.Import(pe, _packId);
                    Consts.HasChanged = true;
                    LoadData();
                    ShowPackageImage();
                    FrmMessage.Show("从其他" + Consts.PackNameConstValue + "导入成功");
                }

            }
            catch (Exception ex)
            {
                FrmMessage.Show("从其他" + Consts.PackNameConstValue + "导入失败，原因：" + ex.Message);
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从文件导入
        /// </summary>
        private void lblImportFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in the factor template folder and lists only XML files.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.InitialDirectory = Consts.FactorTemplatePath;
                dialog.Filter = "XML文件(*.xml)|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string XmlFile = dialog.FileName;
                    // A separate BiddingDocumentsOperating is built over the chosen file. Its pack
                    // id/name pairs are offered in a single-choice dialog.
                    BiddingDocumentsOperating bo = new BiddingDocumentsOperating(XmlFile, true);
                    List<KeyValuePair<string, string>> l_packIDName = new List<KeyValuePair<string, string>>();
                    KeyValuePair<string, string> l_SelectPackIDName = new KeyValuePair<string, string>();
                    l_packIDName.AddRange(bo.PackIds);
                    FrmChoosePackSingle frm = new FrmChoosePackSingle(l_packIDName);
                    if (frm.ShowDialog() == DialogResult.Yes)
                    {
                        l_SelectPackIDName = frm.PackId;
                        // Every pack in the file whose id equals the chosen key is imported into
                        // the current pack, and the trees are reloaded after each import.
                        foreach (PackEvalFactors item in bo.GetPacks())
                        {
                            if (item.PackId == l_SelectPackIDName.Key)
                            {
                                _biddingDocumentsOperating.Import(item, _packId);
                                LoadData();
                            }
                        }
                        // The change flag and success message follow a Yes result even if no pack
                        // in the file matched the chosen key.
                        Consts.HasChanged = true;
                        FrmMessage.Show("导入文件成功");
                    }
                }
                // The pack image is refreshed even when either dialog is cancelled.
                ShowPackageImage();
            }
            catch (System.Exception ex)
            {
                FrmMessage.Show("导入文件失败，原因：" + ex.Message);
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 导入评审指标框架文件
        /// </summary>
        private void lblDefaultIndicators_Click(object sender, EventArgs e)
        {
            try
            {
                //默认指标文件路径
                string factorContentPath = Path.Combine(Consts.FactorTemplatePath, "默认评审指标.xml");

                // The template file depends on the expert group. Groups other than 7, 9 and 11
                // keep the general default file built above.
                if (_expertNum == ExpertGroupEnum.Group7)
                {
                    factorContentPath = Path.Combine(Consts.FactorTemplatePath, "默认评审办法7人专家组.xml");
                }
                else if (_expertNum == ExpertGroupEnum.Group9)
                {
                    factorContentPath = Path.Combine(Consts.FactorTemplatePath, "默认评审办法9人专家组.xml");
                }
                else if (_expertNum == ExpertGroupEnum.Group11)
                {
                    factorContentPath = Path.Combine(Consts.FactorTemplatePath, "默认评审办法11人专家组.xml");
                }



                // A missing template is logged and reported, and nothing is imported.
                if (!File.Exists(factorContentPath))
                {
                    LogHelper.WriteLog("默认指标文件不存在");
                    FrmMessage.Show("默认指标文件不存在");
                    return;
                }

                // The template is loaded like a user-chosen file, but no choice dialog is shown.
                BiddingDocumentsOperating bo = new BiddingDocumentsOperating(factorContentPath, true);
                List<KeyValuePair<string, string>> l_packIDName = new List<KeyValuePair<string, string>>();
                KeyValuePair<string, string> l_SelectPackIDName = new KeyValuePair<string, string>();
                l_packIDName.AddRange(bo.PackIds);
                // The first pack listed in the template is used automatically. If the template
                // lists no packs, this indexing throws and the catch below reports the import as
                // failed.
                l_SelectPackIDName = bo.PackIds[0];


                // Every pack in the template whose id matches that first entry is imported into
                // the current pack, with the trees reloaded each time.
                foreach (PackEvalFactors item in bo.GetPacks())//获取默认文件中的包
                {
                    if (item.PackId == l_SelectPackIDName.Key)
                    {
                        _biddingDocumentsOperating.Import(item, _packId);//导入到当前包
                        LoadData();

                    }
                }

                Consts.HasChanged = true;
                FrmMessage.Show("导入默认指标文件成功");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                FrmMessage.Show("导入默认指标文件失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 导出评审指标框架文件
        /// </summary>
        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();
                // The save dialog starts at the root of drive C and offers only XML files.
                dialog.InitialDirectory = "C:\\";
                dialog.Filter = "XML文件(*.xml)|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName;
                    //获取符合性审查指标信息
                    List<Factor> l_complianceFactorList = TreeViewOperating.GetTreeObjects(tvComplianceFactors);
                    //获取分值权重综合评审指标
                    List<Factor> l_scoreFactorList = TreeViewOperating.GetTreeObjects(tvScoreFactors);
                    //获取单价量化指标
                    List<Factor> l_priceFactorList = TreeViewOperating.GetTreeObjects(tvPriceFactors);
                    // Under MinBidMethod the price list is replaced with an empty one, so price
                    // factors are never exported for that method.
                    if (_evalMethod == EvalMethodEnum.MinBidMethod)
                    {
                        l_priceFactorList = new List<Factor>();
                    }
                    //如果三个信息都为空，则不生成文件
                    if (l_complianceFactorList.Count == 0 && l_scoreFactorList.Count == 0 && l_priceFactorList.Count == 0)
                    {
                        // The emptiness check covers only compliance, score and price. A pack
                        // whose only content is BOQ factors is refused, and the BOQ tree is read
                        // only after this check passes.
                        FrmMessage.Show("各项指标内容均为空，无法导出文件");
                        return;
                    }
                    //获取BOQ符合性审查指标信息
                    List<Factor> l_BOQFactorList = TreeViewOperating.GetTreeObjects(tvBOQFactors);

                    // Export receives all four lists, the target file, the pack id and name, and
                    // the method and expert-group codes as two-digit strings.
                    _biddingDocumentsOperating.Export(l_complianceFactorList, l_scoreFactorList, l_priceFactorList, l_BOQFactorList, fileName,
                        _packId, _packName, ((int)_evalMethod).ToString("00"), ((int)_expertNum).ToString("00"));

                    string l_fileName = System.IO.Path.GetFileName(fileName);
                    string l_Msg = string.Format("成功导出文件 [ {0} ] 是否为您打开目录?", l_fileName);
                    // After a successful export the user is asked whether to open the folder. Yes
                    // calls OpenFolderAndSelectFile with the full path.
                    DialogResult dialogResult = FrmMessage.Show(l_Msg, FrmMessageType.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("导出"+Consts.PackNameConstValue+"失败，原因：" + ex.Message);
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 上移节点
        /// </summary>
        private void lblUp_Click(object sender, EventArgs e)
        {
            // The change flag is set before the switch, so it becomes true even when the type
            // matches no case or the node cannot move.
            Consts.HasChanged = true;
            // The tree is chosen by _evaluationFactorsType. Each case moves the selected node one
            // place up within that tree.
            switch (_evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    _treeViewOperating.MoveUpTreeNode(tvComplianceFactors);
                    break;

                case EvaluationFactorsType.ScoreFactors:
                    _treeViewOperating.MoveUpTreeNode(tvScoreFactors);
                    break;

                case EvaluationFactorsType.PriceFactors:
                    _treeViewOperating.MoveUpTreeNode(tvPriceFactors);
                    break;

                case EvaluationFactorsType.BoqFactors:
                    _treeViewOperating.MoveUpTreeNode(tvBOQFactors);
                    break;
            }
        }

        /// <summary>
        /// 下移节点
        /// </summary>
        private void lblDown_Click(object sender, EventArgs e)
        {
            // As for moving up, the flag is set first and the tree is chosen from
            // _evaluationFactorsType.
            Consts.HasChanged = true;
            switch (_evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    _treeViewOperating.MoveDownTreeNode(tvComplianceFactors);
                    break;

                case EvaluationFactorsType.ScoreFactors:
                    _treeViewOperating.MoveDownTreeNode(tvScoreFactors);
                    break;

                case EvaluationFactorsType.PriceFactors:
                    _treeViewOperating.MoveDownTreeNode(tvPriceFactors);
                    break;
                case EvaluationFactorsType.BoqFactors:
                    _treeViewOperating.MoveDownTreeNode(tvBOQFactors);
                    break;
            }
        }

        /// <summary>
        /// 添加父节点
        /// </summary>
        private void lblAddRoot_Click(object sender, EventArgs e)
        {
            // Each case adds a root named "新建节点" with its other fields empty. The pack image is
            // refreshed for every tree except BOQ.
            Consts.HasChanged = true;
            switch (_evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    _treeViewOperating.AddRootNode(tvComplianceFactors, "新建节点", "", "", "", "");
                    ShowPackageImage();
                    break;

                case EvaluationFactorsType.ScoreFactors:
                    _treeViewOperating.AddRootNode(tvScoreFactors, "新建节点", "", "", "", "");
                    ShowPackageImage();
                    break;

                case EvaluationFactorsType.PriceFactors:
                    _treeViewOperating.AddRootNode(tvPriceFactors, "新建节点", "", "", "", "");
                    ShowPackageImage();
                    break;
                case EvaluationFactorsType.BoqFactors:
                    _treeViewOperating.AddRootNode(tvBOQFactors, "新建节点", "", "", "", "");
                    break;
            }
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        private void lblAddChild_Click(object sender, EventArgs e)
        {
            Consts.HasChanged = true;
            // Only the compliance and score trees handle add-child. Other types do nothing, which
            // matches ControlOperator hiding the label outside those views.
            switch (_evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    // The new child is added under the node selected in the compliance tree.
                    _treeViewOperating.AddNewSubNode(tvComplianceFactors,
                        tvComplianceFactors.SelectedObject as Factor, "新建节点", "", "", "");
                    break;

                case EvaluationFactorsType.ScoreFactors:
                    // Score children are created by the evaluation-type context. The tree is then
                    // fully expanded and focused so the new node can be seen.
                    this._evalTypeContext.AddNewScoreSubFactor(this.tvScoreFactors.SelectedObject as Factor);
                    tvScoreFactors.ExpandAll();
                    tvScoreFactors.Focus();
                    break;
            }
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        private void lblRemove_Click(object sender, EventArgs e)
        {
            // Removal goes through RemoveTreeNode for every type. The pack image is refreshed for
            // every tree except BOQ.
            Consts.HasChanged = true;
            switch (_evaluationFactorsType)
            {
                case EvaluationFactorsType.ComplianceFactors:
                    RemoveTreeNode(tvComplianceFactors);
                    ShowPackageImage();
                    break;

                case EvaluationFactorsType.ScoreFactors:
                    RemoveTreeNode(tvScoreFactors);
                    ShowPackageImage();
                    break;

                case EvaluationFactorsType.PriceFactors:
                    RemoveTreeNode(tvPriceFactors);
                    ShowPackageImage();
                    break;
                case EvaluationFactorsType.BoqFactors:
                    RemoveTreeNode(tvBOQFactors);
                    break;
            }
        }

        /// <summary>
        /// 删除树节点 
        /// </summary>
        private void RemoveTreeNode(TreeListView tv)
        {
            // Errors are shown in a message box and not logged. The tree keeps whatever state it
            // had before the failing step.
            try
            {
                // The parent and both neighbours are looked up before anything is removed, so one
                // of them can be selected once the node is gone.
                List<Factor> l_treeObjList = TreeViewOperating.GetTreeObjects(tv);//获取树节点

                Factor currentFactor = tv.SelectedObject as Factor;//当前节点
                Factor parentFactor = TreeViewOperating.GetParentFactor(l_treeObjList, currentFactor);//父节点
                Factor preNode = TreeViewOperating.GetPrevNode(tv, currentFactor);//同级前置节点
                Factor nextNode = this._treeViewOperating.GetNextNode(tv, currentFactor);//同级后置节点

                // The null check comes after the lookups, so those helpers receive a null node
                // when nothing is selected.
                if (currentFactor == null) return;

                // Confirmation is asked only when the node has children. Any answer other than Yes
                // cancels without changing the tree.
                if (currentFactor.HasChildFactor)
                {
                    DialogResult r = FrmMessage.Show("该节点下包含子节点，删除该节点，将会将当前结点及其子节点一起删除，您确定要执行此操作吗？"
                    , "删除节点", FrmMessageType.Confirm);
                    if (r != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // A top-level node is removed from the root list; any other node is removed from
                // its parent's ChildFactorList. Either way its whole subtree goes with it.
                if (parentFactor == null)//移除根节点
                {
                    l_treeObjList.Remove(currentFactor);
                }
                else
                {
                    parentFactor.ChildFactorList.Remove(currentFactor);
                }


                // The view is rebuilt from the modified root list and fully expanded, so the
                // removal appears in the view.
                tv.SetObjects(l_treeObjList);
                tv.ExpandAll();
                // Selection moves to the next sibling, otherwise the previous sibling, otherwise
                // the parent. Removing the last remaining root leaves nothing selected.
                if (nextNode != null)
                {
                    tv.SelectedObject = nextNode;
                }
                else if (preNode != null)
                {
                    tv.SelectedObject = preNode;
                }
                else if (parentFactor != null)
                {
                    tv.SelectedObject = parentFactor;
                }
                tv.Focus();

                // The labels and editor text are refreshed for the new selection, which also
                // covers the now-empty tree case.
                ControlOperator(tv);
                ControlText(tv);

            }
            catch (Exception ex)
            {
                MessageBox.Show("删除节点失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 对信用评分要素需要执行的方法
        /// </summary>
        /// <param name="childFactor"></param>

        public bool CalcSoreFactorsTodo(Factor childFactor, ref string Msg)
        {
            // The method walks the whole subtree recursively. A node without children returns
            // true, and nothing in the walk sets the result to false except a caught exception,
            // including one raised by a null node. Msg is passed down unchanged.
            bool result = true;
            try
            {
                if (childFactor.HasChildFactor)
                {
                    // The loop does not stop at the first false child, so every descendant is
                    // still visited.
                    for (int i = 0; i < childFactor.ChildFactorList.Count; i++)
                    {
                        Factor child = childFactor.ChildFactorList[i];
                        if (!CalcSoreFactorsTodo(child, ref Msg))
                        {
                            result = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 将XML格式的评审指标文件转换为HTML格式的文件
        /// </summary>
        public void ConvertXmlToHtml()
        {
            // The XML is expected in the edit folder. If it is missing, the problem is only logged
            // and no HTML is produced.
            string evaluationFactorsFile = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");// 评审指标文件路径
            if (!File.Exists(evaluationFactorsFile))
            {
                LogHelper.WriteLog(string.Format("{0}文件不存在", evaluationFactorsFile));
            }
            else
            {
                string dirPath = Consts.EditPath;//临时文件夹路径
                string l_Dest = Path.Combine(Consts.EditPath, "EvaluationFactors.htm");//Dest路径
                // The transformer is given the edit folder as its source directory and
                // "EvaluationFactors.htm" in the same folder as its output.
                TurnXmlToHtmlTable ttht = new TurnXmlToHtmlTable(dirPath, l_Dest);
                ttht.ExecuteTransformByTree();
            }
        }

        #endregion

        #region 右侧显示界面相关

        /// <summary>
        /// 相应符合性审查指标树形视图选中项改变事件--显示数据
        /// </summary>
        private void TvComplianceFactors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting nothing returns at once, leaving the editor showing the previous node.
            TreeListView currentView = sender as TreeListView;
            if (currentView.SelectedObject == null) return;


            // The node list and parent are resolved before the try block, so an exception from
            // these lookups is not caught here.
            List<Factor> allFactor = TreeViewOperating.GetTreeObjects(currentView);                         //获取树节点

            Factor selectFactor = currentView.SelectedObject as Factor; //当前节点
            Factor parentFactor = TreeViewOperating.GetParentFactor(allFactor, selectFactor);               //父节点
            try
            {
                if (selectFactor == null) return;
                // A node with an empty name only has the name box cleared. The method returns
                // before the labels, text and other fields are refreshed.
                if (selectFactor.Name == "")
                {
                    this._ctrlComplianceFactor.tbCName.Text = selectFactor.Name;
                    return;
                }
                ControlOperator(tvComplianceFactors);
                ControlText(tvComplianceFactors);
                this._ctrlComplianceFactor.tbCName.Text = selectFactor.Name;

                // A null Memo is replaced with an empty string and stored back on the factor, so
                // the replacement below cannot throw.
                if (string.IsNullOrEmpty(selectFactor.Memo))
                {
                    selectFactor.Memo = string.Empty;
                }
                // Line breaks are stored as "<br/>" in Memo and turned into newlines for the rich
                // text box.
                this._ctrlComplianceFactor.rtbCDescription.Text = selectFactor.Memo.ToString().Replace("<br/>", "\n");//包含回车
                this._ctrlComplianceFactor.tbCOption.Text = selectFactor.EvalContent;
                // Objective is compared with the Yes_No values formatted as two digits. Any other
                // value, including an empty one, falls through to Yes.
                if (selectFactor.Objective == ((int)Yes_No.Yes).ToString("00"))
                {
                    this._ctrlComplianceFactor.rbCYes.Checked = true;
                    this._ctrlComplianceFactor.rbCNo.Checked = false;
                }
                else if (selectFactor.Objective == ((int)Yes_No.No).ToString("00"))
                {
                    this._ctrlComplianceFactor.rbCYes.Checked = false;
                    this._ctrlComplianceFactor.rbCNo.Checked = true;
                }
                else
                {
                    this._ctrlComplianceFactor.rbCYes.Checked = true;
                    this._ctrlComplianceFactor.rbCNo.Checked = false;
                }

                // A child node hides the factor-type panel. The enterprise-aptitude panel is shown
                // only when EvalBidType is "01" and Consts.IsShowEnterpriseAptitude is set.
                if (parentFactor != null)
                {
                    //响应父节点类型
                    this._ctrlComplianceFactor.pnlComType.Visible = false;
                    //(当常规或特殊技术条款中，关于企业资质适用节点的表述为“适用”时，评审内容录入框的附近显示一个“企业资质”下拉框)
                    if (selectFactor.EvalBidType == 1.ToString("00") && Consts.IsShowEnterpriseAptitude)
                    {
                        // The aptitude panel is opened by copying the type panel's height; setting
                        // it to 0 hides it again.
                        _ctrlComplianceFactor.pnlCFirmAptitude.Height = _ctrlComplianceFactor.pnlComType.Height;
                        //性能指标需要设置默认选项
                        if (!string.IsNullOrEmpty(selectFactor.RelChapterType))
                        {
                            // RelChapterType is matched against the keys of firmAptitudeList and
                            // the combo text is set to that entry's value. With no match, the
                            // combo keeps its previous text.
                            foreach (FirmAptitude item in firmAptitudeList)
                            {
                                if (item.key == selectFactor.RelChapterType)
                                {
                                    this._ctrlComplianceFactor.cbxCFirmaptitude.Text = item.value;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A node without RelChapterType starts on the first aptitude entry.
                            _ctrlComplianceFactor.cbxCFirmaptitude.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        _ctrlComplianceFactor.pnlCFirmAptitude.Height = 0;
                    }
                }
                else
                {
                    //响应父节点类型
                    this._ctrlComplianceFactor.pnlComType.Visible = true;
                    // EvalBidType is parsed as the combo index; for example, "01" selects index 1.
                    // A non-numeric value throws and is reported by the catch below.
                    if (!string.IsNullOrEmpty(selectFactor.EvalBidType))
                    {
                        this._ctrlComplianceFactor.cbxCFactorType.SelectedIndex = Convert.ToInt32(selectFactor.EvalBidType);
                    }
                    else
                    {
                        this._ctrlComplianceFactor.cbxCFactorType.SelectedIndex = 0;
                    }
                    // For a root node the aptitude panel appears only when the root has no
                    // children, EvalBidType is "01" and the enterprise-aptitude flag is set.
                    if ((selectFactor.ChildFactorList == null || selectFactor.ChildFactorList.Count == 0)
                        && selectFactor.EvalBidType == 1.ToString("00") && Consts.IsShowEnterpriseAptitude)
                    {
                        _ctrlComplianceFactor.pnlCFirmAptitude.Height = _ctrlComplianceFactor.pnlComType.Height;
                        if (!string.IsNullOrEmpty(selectFactor.RelChapterType))
                        {
                            foreach (FirmAptitude item in firmAptitudeList)
                            {
                                if (item.key == selectFactor.RelChapterType)
                                {
                                    this._ctrlComplianceFactor.cbxCFirmaptitude.Text = item.value;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            _ctrlComplianceFactor.cbxCFirmaptitude.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this._ctrlComplianceFactor.pnlCFirmAptitude.Height = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not logged, and the editor may be only partly
                // filled.
                MessageBox.Show("初步评审节点被选中后加载数据失败，原因：" + ex.Message);
            }
        }

        /// <summary>
        /// 相应分值权重综合评审指标树形视图选中项改变事件--显示数据
        /// </summary>
        private void TvScoreFactors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For score nodes the labels and editor text are refreshed first. The score editor
            // control then loads the selected node's data itself.
            TreeListView currentView = sender as TreeListView;
            if (currentView.SelectedObject == null) return;

            ControlOperator(tvScoreFactors);
            ControlText(tvScoreFactors);
            this._ctrlScoreFactor.TvScoreFactorsSelectedIndexChanged();
        }

        #endregion
    }
}
