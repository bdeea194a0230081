/*
 * Shows the project's data items as a two-level editable tree, plus a panel of packs and
 * suppliers, and keeps them in step with FrmMainControl.Manager.DataItemList. RefreshData calls
 * InitData, which marks each item visible or hidden against the template schema and saves the
 * list. It then starts a worker thread that groups the items with FilterDataItemList, fetches
 * packs from the server once, and fills derived items in CreatePackInfoDataItems. Edits in the
 * tree are checked, for date items against the neighbouring rows, and written back to the shared
 * list and a local file. Adding or removing a pack in the pack list keeps matching pack_N_code and
 * pack_N_name items, numbered without gaps. The form shares packList with Manager.PackList and
 * sets change flags in Consts and the manager that other forms read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using WELRITEC.Res;
using System.Drawing.Drawing2D;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileService.Model;
using ObjectListViewEx;
using Comm.Controls.VCL;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileMaker.Controls;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.IO;
using Comm.Library;
using WELRITEC.BaseLibrary;

namespace WELRITEC.GeneralFileMaker
{
    public partial class FrmPrjInfo : Form
    {
        /// <summary>
        /// A pair of a text shown to the user and the value it stands for.
        /// </summary>
        private class ComboBoxValueClass
        {
            public string display { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// Created on the first call to ShowToolTipsForm and reused after that; its handlers hide
        /// it rather than close it, so the one instance keeps its text box and handlers.
        /// </summary>
        private Form _toolTipForm;

        /// <summary>
        /// The list returned by Manager.GetDataItemList. Each entry is a group whose DataItemList
        /// holds the child items; LoadPrjAndPackData marks every entry read-only before grouping.
        /// </summary>
        List<DataItem> dataList = null;
        //树List
        List<DataItem> dataListTree = null;

        /// <summary>
        /// Starts empty and is handed to Manager.PackList in the constructor. LoadPrjAndPackData
        /// replaces it with the server result and assigns that to Manager.PackList again, so both
        /// names refer to one list. The add and delete handlers change it in place.
        /// </summary>
        List<PackSupplierInfo> packList = new List<PackSupplierInfo>();

        string importFileFullName = string.Empty;

        /// <summary>
        /// 是否被服务端保存的模板，还是用
        /// </summary>
        private bool _isTemplate = true;

        /// <summary>
        /// 第一次进入编辑
        /// </summary>
        public bool IsFirstLoad = true;

        public FrmPrjInfo()
        {
            InitializeComponent();

            // Turned off for the whole process. With the check on, cross-thread control calls
            // raise InvalidOperationException while a debugger is attached. The setting is static
            // and applies to every control in the process, not only to this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Until the first load replaces it, the manager sees this same empty list, so packs
            // added before then are visible to it.
            WELRITEC.GeneralFileMaker.FrmMainControl.Manager.PackList = packList;

            // In offline mode the last pack column shows a delete flag on every row; the click
            // handler reads HitTest.UserData to decide when a click means delete.
            if (Consts.StartupType == "OffLine")
            {
                olvOperate.Width = 100;
                olvOperate.MinimumWidth = 100;

                FlagRendererEx flagRenderer = new FlagRendererEx();
                flagRenderer.Add(OperTypes.Delete, Properties.Resources.Delete, "删除");
                olvOperate.Renderer = flagRenderer;
                // Every row returns the same aspect, so every row gets the same delete icon no
                // matter what the pack holds.
                olvOperate.AspectGetter = delegate(object x)
                {
                    return OperTypes.Delete;
                };

            }
            else
            {
                // Setting the minimum width to zero as well keeps the hidden column from being
                // dragged open in online mode.
                olvOperate.Width = 0;
                olvOperate.MinimumWidth = 0;
            }

            //委托
            FrmMainControl.Manager.SynchroDataItemValue += new ModifyDataItemValue(Manager_SynchroDataItemValue);

            //初始化行内可编辑控件事件
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Return, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.ChangeRow);
            // Together with Return above, the arrow keys move an open editor to the row above or
            // below instead of ending the edit.
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Up, CellEditCharacterBehaviour.ChangeRowUp, CellEditAtEdgeBehaviour.ChangeRow);
            ItemListTree.CellEditKeyEngine.SetKeyBehaviour(Keys.Down, CellEditCharacterBehaviour.ChangeRowDown, CellEditAtEdgeBehaviour.ChangeRow);
            // Renderers and the tree getters must be in place before SetObjects is first called
            // from the load thread.
            InitContext();
        }

        /// <summary>
        /// 同步dataList与DataItemList数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        void Manager_SynchroDataItemValue(string id, string value)
        {
            // Walks the two-level tree and sets the value on the child whose id matches, then
            // redraws that row. The break only leaves the inner loop, so a matching child in each
            // group is updated. dataListTree must have been set by a finished load first; before
            // that it is null.
            foreach (var dataItem in dataListTree)
            {
                foreach (var item in dataItem.DataItemList)
                {
                    if (item.DataItemId == id)
                    {
                        item.DataItemValue = value;
                        ItemListTree.RefreshObject(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only sets up the tree's rendering and child lookup; it loads no data.
        /// </summary>
        void InitContext()
        {
            InitPrjControl();
        }

        /// <summary>
        /// Public entry point for loading or reloading; it clears IsFirstLoad before the load so
        /// callers can tell a later refresh from the first one.
        /// </summary>
        public void RefreshData()
        {
            this.IsFirstLoad = false;
            InitData();

        }

        /// <summary>
        /// 初始化项目信息
        /// </summary>
        private void InitData()
        {
            // Reset on each load and set to false only when the current template carries no data
            // item schema.
            _isTemplate = true;

            //从模板中提取数据项信息
            string serializerDataItemList = FrmMainControl.Manager.GetDataItemSchema(FrmMainControl.Manager.CurrentTemplateFile);

            // The merged list is written here, in the edit folder, once the visibility flags have
            // been set below.
            string path = Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml");

            //将本地保存的云模板DataItems与DataItemXml做匹配后直接存在本地。为了以后再打开读取数据项时还是最新的数据项数据。
            BusinessLogic.FileType.FileTypeContext.Manager.AddNewDataItems(FrmMainControl.Manager.DataItemList);

            // With a schema, each local item is hidden ("N") unless its id appears in the template
            // list, in which case it becomes "Y" and takes the template's DataItemType. Example:
            // local ids a, b, c and template id b give a and c "N", and b "Y" with the template's
            // type.
            if (!string.IsNullOrEmpty(serializerDataItemList))
            {
                var cloundDataItemList = FrmMainControl.Manager.XmlSerializer(serializerDataItemList);

                if (cloundDataItemList != null && cloundDataItemList.ItemList.Count > 0)
                {
                    var dataItemList = FrmMainControl.Manager.DataItemList;

                    if (dataItemList != null && dataItemList.ItemList.Count > 0)
                    {
                        for (int i = 0; i < dataItemList.ItemList.Count; i++)
                        {
                            // Defaulting to hidden before the search means items the template does
                            // not name end up "N", which FilterDataItemList later drops from the
                            // tree.
                            dataItemList.ItemList[i].DataItemIsVisible = "N";

                            for (int j = 0; j < cloundDataItemList.ItemList.Count; j++)
                            {
                                if (cloundDataItemList.ItemList[j].DataItemId == dataItemList.ItemList[i].DataItemId)
                                {
                                    dataItemList.ItemList[i].DataItemType = cloundDataItemList.ItemList[j].DataItemType;
                                    dataItemList.ItemList[i].DataItemIsVisible = "Y";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a schema the visibility flags stay as they were; LoadPrjAndPackData then
                // keeps only the tender name and number items.
                _isTemplate = false;
            }

            // Written in both branches, before loading, so the edit copy on disk already has the
            // new visibility and types.
            FrmMainControl.Manager.SerializerToFile(FrmMainControl.Manager.DataItemList, path);
            LoadProjectInfo();
        }

        #region control ui event

        /// <summary>
        /// Tag 1 is what lblProjectInfo_Paint checks to draw the underline. The other label is not
        /// reset here; ActiveLabel does that when a label is clicked.
        /// </summary>
        private void SetUIToPrjInfo()
        {
            lblProjectInfo.ForeColor = Color.RoyalBlue;
            lblProjectInfo.Tag = 1;

            pnlPackAndSupplierInfo.Visible = false;

            pnlProjectInfo.Dock = DockStyle.Fill;
            pnlProjectInfo.Visible = true;
        }

        /// <summary>
        /// Mirrors SetUIToPrjInfo, showing the pack and supplier panel in place of the data item
        /// tree.
        /// </summary>
        private void SetUIToPackAndSupplierInfo()
        {
            lblPackAndSupplierInfo.ForeColor = Color.RoyalBlue;
            lblPackAndSupplierInfo.Tag = 1;

            pnlProjectInfo.Visible = false;

            pnlPackAndSupplierInfo.Dock = DockStyle.Fill;
            pnlPackAndSupplierInfo.Visible = true;
        }

        /// <summary>
        /// The resource key is the label name followed by Consts.IsPack converted to text ("True"
        /// or "False"), so the label can read differently for packed projects. Only a found,
        /// non-empty text replaces the designer text.
        /// </summary>
        private void InitUILabel()
        {
            string text = "";
            if (LangRes.Instance().GetKeyRes(lblPackAndSupplierInfo.Name + Consts.IsPack, out text))
            {
                if (!string.IsNullOrEmpty(text))
                {
                    lblPackAndSupplierInfo.Text = text;
                    using (Graphics g = lblPackAndSupplierInfo.CreateGraphics())
                    {
                        // The label is not auto-sized, so its width is set to the measured text
                        // width plus 10 pixels to keep the text from being clipped.
                        lblPackAndSupplierInfo.Width = (int)g.MeasureString(lblPackAndSupplierInfo.Text, lblPackAndSupplierInfo.Font).Width + 10;
                    }
                }
            }
        }

        private void LoadProjectInfo()
        {
            // The editor creator is offered each cell edit before the registry's own editors, so
            // it can supply custom editors for data item values.
            EditorCreatorDelegate creator = new EditorCreatorDelegate(new ObjectListViewAssist().EditorCreatorHandle);
            ObjectListView.EditorRegistry.RegisterFirstChance(creator);
            // With an empty or missing data item list no load starts and the tree keeps whatever
            // it showed before.
            if (FrmMainControl.Manager.DataItemList != null && FrmMainControl.Manager.DataItemList.ItemList.Count > 0)
            {
                #region 开启线程，加载数据

                AsyncLoadPrjAndPackData();

                #endregion
            }
        }

        private void AsyncLoadPrjAndPackData()
        {
            // Runs on a separate thread so the server call below does not block the UI. Updates to
            // controls go through BeginInvoke or Invoke.
            Thread t = new Thread(LoadPrjAndPackData);
            // A new thread is a foreground thread by default, so the process does not exit while a
            // load is still running.
            t.Start();
        }

        /// <summary>
        /// Runs on the worker thread started above. It builds the tree, fetches packs once, fills
        /// pack-derived items, and finally hides the loading overlay. Every control change is
        /// marshalled to the UI thread; the data lists are changed directly on this thread.
        /// </summary>
        private void LoadPrjAndPackData()
        {

            // BeginInvoke queues the show on the UI thread without waiting, so the server work
            // below starts at once.
            this.BeginInvoke((MethodInvoker)delegate
            {
                asynchLoad.Show();
            });
            Application.DoEvents();

            try
            {
                // The rest of the method expects each returned entry to carry a child
                // DataItemList, which FilterDataItemList reads.
                dataList = FrmMainControl.Manager.GetDataItemList(FrmMainControl.Manager.DataItemList);

                foreach (DataItem data in dataList)
                {
                    // Only group entries are marked here; children keep their own
                    // DataItemReadOnly, which itemListTree_CellEditStarting checks when an edit
                    // begins.
                    data.DataItemReadOnly = "true";
                }

                //将dataList中的是否为容器的List分开
                List<DataItem> filteredDataList = FilterDataItemList(dataList);

                // Falls back to the unfiltered list when filtering leaves nothing, for example
                // when every child is marked "N".
                if (filteredDataList != null && filteredDataList.Count > 0)
                {
                    dataListTree = filteredDataList;
                }
                else
                {
                    dataListTree = dataList;
                }

                LogHelper.WriteLog("选择模板中是否包含数据项信息：" + _isTemplate.ToString());
                try
                {
                    // Without a template schema, only the tenderName and tenderNo children
                    // survive. Removal runs backwards so RemoveAt does not skip the next item.
                    // Example: groups A [tenderName, x] and B [y] become A [tenderName], and B is
                    // then dropped as empty.
                    if (!_isTemplate)
                    {
                        if (dataListTree != null)
                        {
                            foreach (var data in dataListTree)
                            {
                                if (data.DataItemList != null)
                                {
                                    for (int i = data.DataItemList.Count - 1; i >= 0; i--)
                                    {
                                        if (data.DataItemList[i].DataItemId != "tenderName" && data.DataItemList[i].DataItemId != "tenderNo")
                                        {
                                            data.DataItemList.RemoveAt(i);
                                        }
                                    }
                                }
                            }

                            // Second pass, again backwards, removes groups that the first pass
                            // left without children.
                            for (int i = dataListTree.Count - 1; i >= 0; i--)
                            {
                                if (dataListTree[i].DataItemList == null || dataListTree[i].DataItemList.Count == 0)
                                {
                                    dataListTree.RemoveAt(i);
                                }
                            }
                        }
                    }
                    // A failure while trimming is only logged; the tree is still shown with
                    // whatever remains.
                    LogHelper.WriteLog("清理数据项成功");
                }
                catch (Exception ex)
                {
                    // Logged without rethrowing, so the load goes on to fill the tree and fetch
                    // packs.
                    LogHelper.WriteLog("模板中不包含数据项信息，执行清理数据项信息时异常", ex);
                }

                //从xml模板文件加载数据，并前端组织为tree

                this.Invoke((MethodInvoker)delegate
                {
                    // Invoke blocks the worker until the tree is filled and expanded, so the pack
                    // steps below run after the tree exists.
                    ItemListTree.SetObjects(dataListTree);
                    ItemListTree.ExpandAll();

                    // Gives the first two rows image 0 of imageList1. With fewer than two rows
                    // this throws; the exception reaches the outer catch, and the pack steps are
                    // skipped.
                    ItemListTree.Items[0].ImageIndex = 0;
                    ItemListTree.Items[1].ImageIndex = 0;
                });

                Application.DoEvents();

                // Packs are fetched only while the panel is empty. Once a pack control is added,
                // later reloads skip the server call. When the server returns no packs no control
                // is added, so the next reload asks again.
                if (this.pnlPackAndSupplierInfo.Controls.Count == 0)
                {
                    // The result replaces the field list, and Manager.PackList is pointed at the
                    // same list on the next line.
                    packList = FrmMainControl.Manager.GetPackInfoListByStageId(Consts.UserName, Consts.AccessToken, Consts.Password, Consts.TenderNo, Consts.TenderNoNumber, Consts.PackCodes, Consts.StageIds);

                    FrmMainControl.Manager.PackList = packList;

                    // Not awaited, so CreatePackInfoDataItems below may run before the pack
                    // control has been created on the UI thread.
                    this.BeginInvoke((MethodInvoker)delegate
                    {
                        if (packList != null && packList.Count > 0)
                        {
                            CtrlShowPacksAndSuppliers ctrlPackAndSupplier = new CtrlShowPacksAndSuppliers(packList, Consts.IsPack, Consts.GetIsShowSupplierInfo(), Consts.GeneralFileType);
                            this.pnlPackAndSupplierInfo.Controls.Add(ctrlPackAndSupplier);
                            // The control is already parented by Controls.Add, so this assignment
                            // keeps the same container.
                            ctrlPackAndSupplier.Parent = pnlPackAndSupplierInfo;
                            ctrlPackAndSupplier.Dock = DockStyle.Fill;
                            ctrlPackAndSupplier.Visible = true;
                        }

                        ItemListTree.Refresh();
                        olvPack.Refresh();

                    });

                    #region 直接签署

                    // Reads the list assigned just above, so this is the same check as on
                    // packList.
                    if (FrmMainControl.Manager.PackList != null && FrmMainControl.Manager.PackList.Count > 0)
                    {
                        #region 包件采购

                        // Changes items in Manager.DataItemList from the worker thread; the Invoke
                        // below then redraws both lists on the UI thread.
                        CreatePackInfoDataItems(packList);
                        #endregion

                        this.Invoke((MethodInvoker)delegate
                        {
                            ItemListTree.Refresh();
                            olvPack.Refresh();
                        });
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the stack trace and exception type are lost.
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
                // In finally, so the overlay is hidden even when loading failed part way.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    asynchLoad.Visible = false;
                });

            }

            Application.DoEvents();
        }


        /// <summary>
        /// Fills bulletin-derived items in Manager.DataItemList from Manager.AllBulletinRuleInfo
        /// and marks each read-only. The project overview item gets numbered lines whose layout
        /// depends on Consts.GeneralFileType. The qualification items get one block per pack, and
        /// the fee item gets one total or one line per pack.
        /// </summary>
        private void CreateBulletinInfoDataItems()
        {
            //从公告(AllBulletinRuleInfo)中获取

            try
            {
                
                // Does nothing when the manager's list or its items are missing; a null
                // AllBulletinRuleInfo throws on the next line and is logged by the catch.
                if (FrmMainControl.Manager.DataItemList != null && FrmMainControl.Manager.DataItemList.ItemList != null)
                {
                    string value = string.Empty;
                    // This local shadows the packList field; here the packs come from the bulletin
                    // info, not from the server pack list.
                    var packList = FrmMainControl.Manager.AllBulletinRuleInfo.QueryAllBulletinPackInfoVoList;
                    foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                    {
                        if (item.DataItemId == "projectOverviewAndBiddingScope")
                        {
                            // Reset per item so text built for an earlier item never leaks into
                            // this one.
                            value = string.Empty;
                            if (Consts.GeneralFileType == "01" || Consts.GeneralFileType == "31" || Consts.GeneralFileType == "33")
                            {
                                // A null BuildAddress gives an empty address even when the detail
                                // address is set; otherwise both parts are joined with a space.
                                // Only the first line starts with two spaces.
                                value += string.Format("  2.1 项目地点：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress == null ? "" : (FrmMainControl.Manager.AllBulletinRuleInfo.BuildAddress + " " + FrmMainControl.Manager.AllBulletinRuleInfo.BuildDetailAddress)) + "\n";
                                value += string.Format("2.2 工期：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.PlanConstructionPeriod) + "\n";
                                value += string.Format("2.3 招标规模：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderScale) + "\n";
                                value += string.Format("2.4 招标范围：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea) + "\n";

                                string packNames = string.Empty;
                                if (packList != null && packList.Count > 0)
                                {
                                    // Names are joined with commas and no newline is added, so
                                    // this is always the last line. Example: packs P1 and P2 give
                                    // the pack line ending in "P1,P2".
                                    packNames = string.Join(",", packList.Select(x => x.PackName).ToList().ToArray());
                                    value += string.Format("2.5 本次招标标段为：{0}", packNames);
                                }
                            }
                            else
                            {
                                // For the other file types only the survey and the area lines are
                                // written, and the pack list line is numbered 2.3 instead of 2.5.
                                value += string.Format("  2.1 项目概况：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderSurvey == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderSurvey) + "\n";
                                value += string.Format("2.2 招标范围：{0}", FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea == null ? "" : FrmMainControl.Manager.AllBulletinRuleInfo.TenderingArea) + "\n";

                                string packNames = string.Empty;
                                if (packList != null && packList.Count > 0)
                                {
                                    packNames = string.Join(",", packList.Select(x => x.PackName).ToList().ToArray());
                                    value += string.Format("2.3 本次招标标段为：{0}", packNames);
                                }


                            }

                            // Visibility is set to "false", not "N"; FilterDataItemList only drops
                            // "N" (in any case), so this item can still appear in the tree.
                            item.DataItemValue=value;
                            item.DataItemReadOnly = "true";
                            item.DataItemIsVisible = "false";
                        }
                        else
                        {
                            value = string.Empty;
                            if (item.DataItemId == "generalQualifications")
                            {
                                #region 获得一般资格要求条件

                                // One block per pack: a name line, then that pack's
                                // QualificationType "00" entries numbered from 1, with numbering
                                // restarting for each pack. Example: pack P with two such entries
                                // gives the name line for P followed by "(1) first" and "(2)
                                // second".
                                value = string.Empty;
                                if (packList != null && packList.Count > 0)
                                {
                                    foreach (var pack in packList)
                                    {
                                        value += string.Format("\n  标段名称：{0}", pack.PackName);
                                        //资格
                                        if (pack.BidtBulletinTenderQualificationEntityVoList != null && pack.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                        {
                                            var qualList = pack.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList();
                                            if (qualList != null && qualList.Count > 0)
                                            {
                                                int seq = 1;
                                                foreach (var qual in qualList)
                                                {
                                                    value += string.Format("\n  ({0}) {1}", seq, qual.QualificationRequirement);
                                                    seq++;
                                                }
                                            }
                                        }
                                    }
                                }
                                item.DataItemValue = value;
                                item.DataItemReadOnly = "true";
                                // "N" keeps the item out of the tree, so its long text is not
                                // edited inline.
                                item.DataItemIsVisible = "N";

                                #endregion
                            }
                            else if (item.DataItemId == "specialQualifications")
                            {
                                #region 获得特定资格要求条件

                                // Same layout as the general qualification block, built from
                                // entries whose QualificationType is "01".
                                value = string.Empty;
                                if (packList != null && packList.Count > 0)
                                {
                                    foreach (var pack in packList)
                                    {
                                        value += string.Format("\n  标段名称：{0}", pack.PackName);

                                        //资格
                                        if (pack.BidtBulletinTenderQualificationEntityVoList != null && pack.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                        {
                                            var qualList = pack.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList();
                                            if (qualList != null && qualList.Count > 0)
                                            {
                                                int seq = 1;
                                                foreach (var qual in qualList)
                                                {
                                                    value += string.Format("\n  ({0}) {1}", seq, qual.QualificationRequirement);
                                                    seq++;
                                                }
                                            }
                                        }
                                    }
                                }
                                item.DataItemValue = value;
                                item.DataItemReadOnly = "true";
                                item.DataItemIsVisible = "N";



                                #endregion
                            }
                            else if (item.DataItemId == "tenderFee")
                            {
                                // When the document is sold per project, one total price is
                                // written; otherwise each pack gets its own line with its
                                // DocumentPrice.
                                if (FrmMainControl.Manager.isSaledByProject)
                                {
                                    value = string.Format("{0}元", FrmMainControl.Manager.documentPrice);
                                }
                                else
                                {
                                    value = "";
                                    if (packList != null && packList.Count > 0)
                                    {
                                        int seq = 1;
                                        foreach (var pack in packList)
                                        {
                                            value += string.Format(" \n  标段'{0}'标书金额：{1}元", pack.PackName, pack.DocumentPrice);
                                            seq++;
                                        }

                                    }
                                }
                                item.DataItemValue = value;
                                item.DataItemReadOnly = "true";
                                // Unlike the other bulletin items this one is marked "true" and
                                // stays visible in the tree.
                                item.DataItemIsVisible = "true";
                            }
                            else if (item.DataItemId == "projectAreaName")
                            {
                                // Copied as it is from the manager, so a null area name gives a
                                // null value.
                                item.DataItemValue = FrmMainControl.Manager.projectAreaName;
                                item.DataItemReadOnly = "true";
                                item.DataItemIsVisible = "false";
                            }
                            else if (item.DataItemId == "buyerAddr")
                            {
                                #region 项目地址


                                // Copied as it is from the manager's buyerAddr field.
                                item.DataItemValue = FrmMainControl.Manager.buyerAddr;
                                item.DataItemReadOnly = "true";
                                item.DataItemIsVisible = "false";

                                #endregion
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Items processed before the failure keep their new values; the rest keep their
                // old ones.
                LogHelper.WriteLog("编辑招标公告规则信息异常，", ex);
            }
        }

        /// <summary>
        /// 创建标段数据项
        /// </summary>
        private void CreatePackInfoDataItems(List<PackSupplierInfo> packs)
        {
            //中标通知
            if (Consts.GeneralFileType.Equals("05".ToString()))
            {
                // Type "05" writes a comma-separated pack name list and a candidate block: a
                // heading per pack, then one line per supplier with ConvertUpperNum applied to its
                // SortNo. Packs whose SupplierInfoList is null add no heading.
                string packName = string.Empty;
                string candidateInfo = "";
                if (packs != null && packs.Count > 0)
                {
                    var packNames = packs.Select(x => x.PackName).ToArray();
                    packName += string.Join(",", packNames);


                    for (int i = 0; i < packs.Count; i++)
                    {
                        if (packs[i].SupplierInfoList != null)
                        {
                            candidateInfo += "\n    " + packs[i].PackName + "中标候选人\n";
                            foreach (var supplier in packs[i].SupplierInfoList)
                            {
                                candidateInfo += "        第" + FrmMainControl.Manager.ConvertUpperNum(supplier.SortNo) + "中标候选人：" + supplier.SupplierName + "\n";
                            }
                        }
                    }
                }

                // Each target item is only changed when its computed text is non-empty; otherwise
                // it keeps its earlier value.
                foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (item.DataItemId == "packName" && !string.IsNullOrEmpty(packName))
                    {
                        item.DataItemName = "包件名称";
                        item.DataItemType = "包信息";
                        item.DataItemValue = packName;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }
                    else if (item.DataItemId == "pack_1_candidateInfo" && !string.IsNullOrEmpty(candidateInfo))
                    {
                        item.DataItemName = "中标候选人信息";
                        item.DataItemType = "项目基本信息";
                        item.DataItemValue = candidateInfo;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }
                }
            }
            //中标公示
            else if (Consts.GeneralFileType.Equals("06".ToString()))
            {
                // Type "06": with more than one pack each pack gets a label before its winners,
                // indented by eight spaces from the second pack on. With one pack there is no
                // label. Example: A (winner W, price 100) and B (winner V) give A's label + "W
                // 金额：100" + newline, then B's indented label + "V" + newline.
                string packNameArray = string.Empty;
                string winningBidderDataValue = string.Empty;
                if (packs != null && packs.Count > 0)
                {
                    var packNames = packs.Select(x => x.PackName).ToArray();
                    packNameArray += string.Join(",", packNames);

                    for (int i = 0; i < packs.Count; i++)
                    {
                        if (packs.Count > 1)
                        {
                            if (i < 1)
                            {
                                winningBidderDataValue += "标段:'" + packs[i].PackName + "'中标人为";
                            }
                            else
                            {
                                winningBidderDataValue += "        标段:'" + packs[i].PackName + "'中标人为";
                            }
                        }

                        if (packs[i].SupplierInfoList != null)
                        {
                            for (int j = 0; j < packs[i].SupplierInfoList.Count; j++)
                            {
                                // Only suppliers marked "01" with a name are listed; address and
                                // price are appended only when present, and each winner ends with
                                // a newline.
                                if (packs[i].SupplierInfoList[j].WinTheBidding == "01"
                                    && !string.IsNullOrEmpty(packs[i].SupplierInfoList[j].SupplierName))
                                {
                                    winningBidderDataValue += packs[i].SupplierInfoList[j].SupplierName;

                                    if (!string.IsNullOrEmpty(packs[i].SupplierInfoList[j].SupplierAddr))
                                    {
                                        winningBidderDataValue += " 地址：" + packs[i].SupplierInfoList[j].SupplierAddr;
                                    }

                                    if (!string.IsNullOrEmpty(packs[i].SupplierInfoList[j].BidPrice))
                                    {
                                        winningBidderDataValue += " 金额：" + packs[i].SupplierInfoList[j].BidPrice;
                                    }

                                    winningBidderDataValue += "\n";
                                }
                            }
                        }
                    }
                }


                // The two ids are checked separately, not with else, so either item or both can be
                // updated in one pass.
                foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (item.DataItemId == "packName" && !string.IsNullOrEmpty(packNameArray))
                    {
                        item.DataItemName = "包件名称";
                        item.DataItemType = "包信息";
                        item.DataItemValue = packNameArray;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }

                    if (item.DataItemId == "pack_1_winningBidder" && !string.IsNullOrEmpty(winningBidderDataValue))
                    {
                        item.DataItemName = "中标人信息";
                        item.DataItemType = "项目基本信息";
                        item.DataItemValue = winningBidderDataValue;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }

                }
            }
            else if (Consts.GeneralFileType.Equals("43".ToString()))
            {
                // Type "43" looks only at the pack whose PackCode equals Consts.PackCodes, and in
                // it at the first supplier that both won ("01") and has Consts.SupplierId.
                string packNames = string.Empty;
                string supplierNames = "";
                string supplierPrice = string.Empty;

                if (packs != null && packs.Count > 0)
                {
                    var pack = packs.FirstOrDefault(x => x.PackCode == Consts.PackCodes);
                    if (pack != null)
                    {
                        packNames = pack.PackName;

                        var supplierList = pack.SupplierInfoList;
                        if (supplierList != null && supplierList.Count > 0)
                        {
                            var supplier = supplierList.FirstOrDefault(x => x.WinTheBidding == "01" && x.SupplierId == Consts.SupplierId);
                            if (supplier != null)
                            {
                                supplierNames = supplier.SupplierName;
                                supplierPrice = supplier.BidPrice;
                            }
                        }
                    }
                }

                foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    // Both items need a matching winning supplier; when none is found neither item
                    // changes, even if the pack name was found.
                    if (item.DataItemId == "pack_1_candidateInfo" && !string.IsNullOrEmpty(supplierNames))
                    {
                        item.DataItemName = "包件中标人";
                        item.DataItemType = "包信息";
                        item.DataItemValue = supplierNames;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }

                    if (item.DataItemId == "pack_1_winningBidder" && !string.IsNullOrEmpty(supplierNames))
                    {
                        // Two lines: the won content, which is the pack name, then the winning
                        // price.
                        string value = string.Empty; ;
                        value += "  中标内容：" + packNames;
                        value += "\n";
                        value += "中标金额：" + supplierPrice;



                        item.DataItemName = "中标信息";
                        item.DataItemType = "项目基本信息";
                        item.DataItemValue = value;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                    }
                }
            }
            else if (Consts.GeneralFileType.Equals("50".ToString()))
            {
                // Type "50" joins the names of every "01" supplier in the pack matching
                // Consts.PackCodes with commas; string.Join turns null names into empty text.
                string supplierNames = "";

                if (packs != null && packs.Count > 0)
                {
                    var pack = packs.FirstOrDefault(x => x.PackCode == Consts.PackCodes);
                    if (pack != null)
                    {
                        var supplierList = pack.SupplierInfoList == null ? null : pack.SupplierInfoList.FindAll(x => x.WinTheBidding == "01");
                        if (supplierList != null && supplierList.Count > 0)
                        {
                            List<string> supplierNameList = supplierList.Select(x => x.SupplierName).ToList();
                            if (supplierNameList != null && supplierNameList.Count > 0)
                            {
                                supplierNames = string.Join(",", supplierNameList.ToArray());
                            }
                        }
                    }
                }

                foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                {
                    if (item.DataItemId == "pack_1_winningBidder" && !string.IsNullOrEmpty(supplierNames))
                    {
                        item.DataItemName = "中标信息";
                        item.DataItemType = "项目基本信息";
                        item.DataItemValue = supplierNames;
                        item.DataItemReadOnly = "true";
                        item.DataItemIsVisible = "N";
                        // Stops at the first matching item, so a second pack_1_winningBidder would
                        // keep its old value.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds new group objects for the tree. Each copies the source group's id, read-only flag
        /// and type, and holds the same child objects, minus those whose visibility is "N" in any
        /// case. Groups left without children are omitted. Each source group must have a non-null
        /// DataItemList. Editing a child in the tree therefore edits the child in the source list
        /// too.
        /// </summary>
        private List<DataItem> FilterDataItemList(List<DataItem> list)
        {
            List<DataItem> tmpList = new List<DataItem>();
            foreach (var p in list)
            {
                DataItem tmpItem = new DataItem();
                tmpItem.DataItemId = p.DataItemId;
                // Changes the input as well: a group with an empty name takes its type as its name
                // in the source list.
                if (p.DataItemName == "") p.DataItemName = p.DataItemType;
                tmpItem.DataItemName = string.Format("{0}({1})", p.DataItemName, p.DataItemList.Count);
                tmpItem.DataItemReadOnly = p.DataItemReadOnly;
                tmpItem.DataItemType = p.DataItemType;

                for (int i = 0; i < p.DataItemList.Count; i++)
                {
                    DataItem tmpChildItem = p.DataItemList[i];
                    // A null visibility counts as visible; only "N" or "n" hides a child.
                    if (tmpChildItem.DataItemIsVisible != null && tmpChildItem.DataItemIsVisible.Equals("N", StringComparison.CurrentCultureIgnoreCase)) continue;
                    tmpItem.DataItemList.Add(tmpChildItem);
                }

                // The final label counts only the kept children. Example: a group "Basic" with
                // three children, one marked "n", is shown as "Basic(2)".
                tmpItem.DataItemName = string.Format("{0}({1})", p.DataItemName, tmpItem.DataItemList.Count);
                if (tmpItem.DataItemList.Count > 0)
                {
                    tmpList.Add(tmpItem);
                }
            }
            return tmpList;
        }

        #endregion

        #region ui init

        /// <summary>
        /// Tree column renderer. Group rows, those with children, get a plain white fill, or the
        /// highlight colour when selected, and a light grey rule under the row; leaf rows are drawn
        /// by the base renderer.
        /// </summary>
        private class ProjectTreeRender : TreeListView.TreeRenderer
        {
            public bool IsExpanded = false;
            public static int PIXELS_PER_HEAD = 17;

            protected override void DrawBackground(Graphics g, Rectangle r)
            {
                object obj = this.ListItem.RowObject;
                var item = (DataItem)obj;
                if (item.DataItemList.Count > 0)
                {
                    var bg = Color.White;
                    if (this.ListItem.Selected)
                    {
                        bg = TreeListView.HighlightBackgroundColorOrDefault;
                    }

                    using (Brush brush = new SolidBrush(bg))
                    {
                        // The fill starts one pixel left of and above r and is one pixel larger,
                        // so it also covers the cell's edge pixels.
                        g.FillRectangle(brush, r.X - 1, r.Y - 1, r.Width + 1, r.Height + 1);
                    }

                    // The rule runs from x 0 to the list's width, so it spans the whole row
                    // whichever cell is being drawn.
                    g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1), new Point(ListView.Width, r.Y + r.Height - 1));
                }
                else
                    base.DrawBackground(g, r);
            }

            /// <summary>
            /// Group row text is drawn black, or in the highlight foreground when selected, on a
            /// transparent background, ends with an ellipsis when too long, and is kept to one line
            /// unless CanWrap is set.
            /// </summary>
            protected override void DrawTextGdi(Graphics g, Rectangle r, string txt)
            {
                object obj = this.ListItem.RowObject;
                var item = (DataItem)obj;
                if (item.DataItemList.Count > 0)
                {
                    var bg = Color.Transparent;
                    var fg = Color.Black;
                    if (this.ListItem.Selected)
                    {
                        fg = TreeListView.HighlightForegroundColorOrDefault;
                    }

                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                         TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform;
                    if (!CanWrap)
                        flags |= TextFormatFlags.SingleLine;

                    // Draw the text
                    TextRenderer.DrawText(g, txt, this.Font, r, fg, bg, flags);
                }
                else

                    base.DrawTextGdi(g, r, txt);
            }
        }

        /// <summary>
        /// Value column renderer that gives group rows the same white or highlight fill and bottom
        /// rule as the tree column; leaf cells use the base background.
        /// </summary>
        class DataItemValueRender : BaseRenderer
        {
            public bool IsExpanded = false;
            private Color backgroundColor = Color.White;

            protected override void DrawBackground(Graphics g, Rectangle r)
            {
                object obj = this.ListItem.RowObject;
                var item = (DataItem)obj;
                if (item.DataItemList.Count > 0)
                {
                    var bg = Color.White;
                    if (this.ListItem.Selected)
                    {
                        bg = ListView.HighlightBackgroundColorOrDefault;
                    }

                    using (Brush brush = new SolidBrush(bg))
                    {
                        // Two pixels of extra width on the left close the gap next to the tree
                        // column for group rows.
                        g.FillRectangle(brush, r.X - 2, r.Y - 1, r.Width + 2, r.Height + 1);
                    }

                    g.DrawLine(Pens.LightGray, new Point(0, r.Y + r.Height - 1), new Point(ListView.Width, r.Y + r.Height - 1));
                }
                else
                    base.DrawBackground(g, r);
            }
        }

        /// <summary>
        /// Row renderer: the base background is drawn first for every row, then group rows are
        /// painted over with white or the highlight colour.
        /// </summary>
        class RowRenderer : BaseRenderer
        {
            private Color backgroundColor = Color.White;

            protected override void DrawBackground(Graphics g, Rectangle r)
            {
                base.DrawBackground(g, r);

                object obj = this.ListItem.RowObject;
                var item = (DataItem)obj;
                if (item.DataItemList.Count > 0)
                {
                    var bg = Color.White;
                    if (this.ListItem.Selected)
                    {
                        bg = ListView.HighlightBackgroundColorOrDefault;
                    }

                    using (Brush brush = new SolidBrush(bg))
                    {
                        // Unlike the cell renderers, this fill keeps the row's height and top
                        // exactly, widening only two pixels to the left.
                        g.FillRectangle(brush, r.Left - 2, r.Y, r.Width + 2, r.Height);
                    }
                }
            }
        }
        #endregion

        #region list event

        /// <summary>
        /// 菜单设置默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSaveAsDefault_Click(object sender, EventArgs e)
        {
            // itemListTree_CellRightClick stores the clicked DataItem in the menu's Tag just
            // before showing the menu, so this is the row that was right-clicked.
            DataItem selectedItem = (DataItem)this.DataItemMenuStrip.Tag;

            if (selectedItem != null)
            {
                // Copies the row's current value into the matching item of the manager's list and
                // writes the whole list to the defaults file.
                bool isSaved = SaveDefaultValue(selectedItem, FrmMainControl.Manager.DataItemList);
                if (isSaved)
                {
                    FrmMessage.Show("默认值保存成功");
                }
            }
        }

        /// <summary>
        /// 菜单清除默认值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCleanDefault_Click(object sender, EventArgs e)
        {
            DataItem selectedItem = (DataItem)this.DataItemMenuStrip.Tag;

            if (selectedItem != null)
            {
                // Clearing the row's own value first means the empty value is what gets saved, and
                // the tree item also loses its value.
                selectedItem.DataItemValue = string.Empty;
                bool isSaved = SaveDefaultValue(selectedItem, FrmMainControl.Manager.DataItemList);
                if (isSaved)
                {
                    FrmMessage.Show("清除默认值成功");
                }
            }
        }

        /// <summary>
        /// 保存节点信息
        /// </summary>
        /// <param name="dataItem"></param>
        public bool SaveDefaultValue(DataItem dataItem, DataItemList list)
        {
            // Writes to DataItemTemplatePath, a different folder from the edit copy used elsewhere
            // in this form. It returns false for a null or empty list or any exception, which is
            // logged. When no id matches, the file is still written unchanged and true is
            // returned.
            bool flag = false;
            try
            {
                string path = Path.Combine(WELRITEC.GeneralFileMaker.Common.Consts.DataItemTemplatePath, "BaseDataItems_WELRITEC.xml");

                // A null ItemList throws here; the catch turns that into a false result.
                if (list == null || list.ItemList.Count == 0)
                {
                    return flag;
                }

                for (int i = 0; i < list.ItemList.Count; i++)
                {
                    if (list.ItemList[i].DataItemId == dataItem.DataItemId)
                    {
                        list.ItemList[i].DataItemValue = dataItem.DataItemValue;

                        break;
                    }
                }

                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<DataItemList>(list, path);

                flag = true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }
            return flag;
        }

        /// <summary>
        /// Selects the row being edited. The name column is never editable, and the value column
        /// only for items whose DataItemReadOnly is not exactly "true". Group rows copy "true" from
        /// the source groups, so they are never edited. The check is case-sensitive, so "True"
        /// stays editable.
        /// </summary>
        private void itemListTree_CellEditStarting(object sender, CellEditEventArgs e)
        {
            e.ListViewItem.Selected = true;

            if (e.Column.Index == 0)
            {
                e.Cancel = true;
            }

            else if (e.Column.Index == 1)
            {
                // The edit starts cancelled for the value column and is reopened only when the
                // item is writable.
                e.Cancel = e.Column.Index == 1;

                DataItem column = (DataItem)e.RowObject;

                if (column.DataItemReadOnly != "true")
                {
                    e.Cancel = false;
                }
            }
        }

        /// <summary>
        /// Checks an edited date value before it is accepted. Nothing is checked when either value
        /// is null or the text is unchanged. For items whose DataType contains "datetime", text
        /// that does not parse needs confirming. Otherwise the value is compared with the previous
        /// row, which must be earlier, or else the next row, which must be later. Answering
        /// anything but Yes cancels the edit.
        /// </summary>
        private void itemListTree_CellEditValidating(object sender, CellEditEventArgs e)
        {
            //是否和当前值相同，若相同，则认为未改变，不做验证
            if (e.Value == null || e.NewValue == null || e.Value.ToString() == e.NewValue.ToString())
            {
            }
            else
            {
                // Neighbours are found by list view index, so they are whatever rows sit above and
                // below in the expanded tree.
                string curValue = e.NewValue.ToString();
                int curListViewIndex = e.ListViewItem.Index;
                int beforeRowIndex = curListViewIndex - 1;
                int afterRowIndex = curListViewIndex + 1;
                object before = null;
                DataItem beforeDataItem = (DataItem)before;
                if (beforeRowIndex > 0)
                {
                    before = ItemListTree.GetModelObject(beforeRowIndex);
                    beforeDataItem = (DataItem)before;
                }

                //在前面的行中查找作为日期的起始时间
                object after = null;
                DataItem afterDataItem = (DataItem)after;
                // The next row is only read when it exists, so an edit on the last row has no
                // following row to compare with.
                if (afterRowIndex < ItemListTree.Items.Count)
                {
                    after = ItemListTree.GetModelObject(afterRowIndex);
                    afterDataItem = (DataItem)after;
                }

                //获得当前编辑的数据项是否为“时间”项

                object cur = ItemListTree.GetModelObject(curListViewIndex);
                DataItem curDataItem = (DataItem)cur;

                // The DataType check is a case-sensitive substring match, while CellEditFinishing
                // compares the whole lowered text with "datetime".
                if (curDataItem != null && curDataItem.DataType != null && curDataItem.DataType.Contains("datetime"))
                {
                    string message = string.Empty;

                    // ValidateDateTime parses with the current culture, so the accepted formats
                    // follow the machine's regional settings.
                    if (!ValidateDateTime(curValue))
                    {
                        message = string.Format("您录入的“{1}”不符合规定的时间格式。{0}{0}请确认是否使用您录入的值“{2}”?", Environment.NewLine, curDataItem.DataItemName, curValue);
                    }
                    else
                    {
                        //当前行的前一行值只对生成的检查信息生效，如果当前行的之前数据项为空时，抛出异常提示
                        if (beforeDataItem != null && beforeDataItem.DataType != null && beforeDataItem.DataType.Contains("datetime") && !string.IsNullOrEmpty(beforeDataItem.DataItemValue))
                        {
                            // When the previous row qualifies, only that row is compared; the
                            // following row is checked only when the previous one is not a dated
                            // item with a value.
                            string beforeValue = beforeDataItem.DataItemValue;

                            //编辑的当前值与之前值进行比较
                            if (!IsBeforeDateTime(beforeValue, curValue))
                                message = string.Format("您录入的“{1}”不应该早于或等于“{2}”。{0}{0}请确认是否使用您录入的值“{3}”?", Environment.NewLine,
                                curDataItem.DataItemName, beforeDataItem.DataItemName, curValue);

                        }
                        else if (afterDataItem != null && afterDataItem.DataType != null && afterDataItem.DataType.Contains("datetime") && !string.IsNullOrEmpty(afterDataItem.DataItemValue))
                        {
                            string afterValue = afterDataItem.DataItemValue;

                            //编辑的当前值与之前值进行比较
                            if (!IsBeforeDateTime(curValue, afterValue))
                                message = string.Format("您录入的“{1}”不应该晚于或等于“{2}”。{0}{0}请确认是否使用您录入的值“{3}”?", Environment.NewLine,
                                curDataItem.DataItemName, afterDataItem.DataItemName, curValue);
                        }
                    }

                    // The dialog appears only when a check failed; answering Yes keeps the entered
                    // value even if it did not parse.
                    if (!string.IsNullOrEmpty(message))
                    {
                        DialogResult res = FrmMessage.Show(message, FrmMessageType.YesNo);
                        if (res != DialogResult.Yes)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the remark as a tooltip for rows with a non-empty DataItemRemark. The remark shown
        /// is kept in the Tag, so moving within a row with the same remark does not show it again.
        /// The cursor point, offset 10 by 3 pixels, is mapped from list coordinates to form
        /// coordinates because the tooltip is shown on the form.
        /// </summary>
        private void itemListTree_CellOver(object sender, CellOverEventArgs e)
        {
            DataItem dataItem = e.Model as DataItem;

            if (dataItem != null && !string.IsNullOrEmpty(dataItem.DataItemRemark))
            {
                string newItemValue = dataItem.DataItemRemark;

                if (tipRemark.Tag == null || !tipRemark.Tag.ToString().Equals(newItemValue))
                {
                    Point point = new Point
                    {
                        X = e.Location.X + 10,
                        Y = e.Location.Y + 3
                    };

                    tipRemark.Tag = newItemValue;

                    tipRemark.ToolTipTitle = dataItem.DataItemName;
                    tipRemark.IsBalloon = false;
                    point = this.PointToClient((sender as ObjectListView).PointToScreen(point));

                    // When the remark has several paragraphs, only the one that starts with the
                    // item's current value is shown.
                    string value = GetKeyWord(dataItem.DataItemRemark, dataItem.DataItemValue);

                    tipRemark.Show(value, this, point);
                }
            }
            else
            {
                // Clearing the Tag lets the same remark show again after the mouse passes over a
                // row without one.
                tipRemark.Hide(this);
                tipRemark.Tag = null;
            }
        }
        /// <summary>
        /// Splits the remark into paragraphs at blank lines ("\r\n\r\n") and returns the first that
        /// starts with key. It returns the whole remark when key is empty or nothing matches.
        /// Example: remark "A: one", blank line, "B: two" with key "B" gives "B: two"; key "C"
        /// gives the whole remark.
        /// </summary>
        private String GetKeyWord(string info, string key)
        {
            string lineValue = string.Empty;
            if (string.IsNullOrEmpty(key))
            {
                lineValue = info;
            }
            else if (!string.IsNullOrEmpty(info))
            {
                string[] lines = info.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);

                foreach (string line in lines)
                {
                    if (line.StartsWith(key))
                    {
                        lineValue = line;
                        break;
                    }
                }
            }

            return !string.IsNullOrEmpty(lineValue) ? lineValue : info;
        }

        /// <summary>
        /// Leaving the list hides the remark and resets the Tag so it shows again on return.
        /// </summary>
        private void itemListTree_MouseLeave(object sender, EventArgs e)
        {
            tipRemark.Hide(this);
            tipRemark.Tag = null;
        }


        /// <summary>
        /// Fills each raised item's whole bounds with gold before anything else is drawn on it.
        /// </summary>
        private void itemListTree_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            using (Brush brush = new SolidBrush(Color.Gold))
            {
                e.Graphics.FillRectangle(brush, e.Item.Bounds);
            }
        }


        /// <summary>
        /// Any text DateTime.TryParse accepts with the current culture counts as valid; null or
        /// empty text does not.
        /// </summary>
        private bool ValidateDateTime(string dateTime)
        {
            bool isSuccess = false;

            DateTime dateTime1;
            isSuccess = DateTime.TryParse(dateTime, out dateTime1);

            return isSuccess;
        }
        /// <summary>
        /// 只适用前面一个值小于后面一个值的判断。
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        private bool IsBeforeDateTime(string dateTime1, string dateTime2)
        {
            // Returns true only when both values parse and the first is strictly earlier. A value
            // that does not parse, or two equal times, gives false, so equal times also trigger
            // the warning.
            bool isSuccess = false;

            DateTime date1;
            isSuccess = DateTime.TryParse(dateTime1, out date1);

            if (!isSuccess)
            {
                return isSuccess;
            }

            DateTime date2;
            isSuccess = DateTime.TryParse(dateTime2, out date2);

            if (!isSuccess)
            {
                return isSuccess;
            }

            //Value比较时，如果Value小于此实例
            int compValue = DateTime.Compare(date1, date2);
            isSuccess = false;

            if (compValue < 0)
            {
                isSuccess = true;
            }
            return isSuccess;
        }


        /// <summary>
        /// Only the value column opens the menu, and only for items with an id, so rows without an
        /// id get no default value menu.
        /// </summary>
        private void itemListTree_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.ColumnIndex != 1)
            {
                return;
            }

            DataItem item = (DataItem)e.Item.RowObject;

            if (string.IsNullOrEmpty(item.DataItemId))
            {
                return;
            }

            // The Tag must be set before Show, because the menu's click handlers read the item
            // from it.
            DataItemMenuStrip.Tag = item;
            DataItemMenuStrip.Show(e.ListView, e.Location);
        }


        /// <summary>
        /// Commits a finished value edit. Null becomes empty text; cancelled or unchanged edits
        /// stop here. Date items are formatted with their FormatString, and the edit copy on disk
        /// is updated. Offline projects without packs also mirror tender name and number into
        /// Consts and the pack_1 items.
        /// </summary>
        private void itemListTree_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.NewValue == null)
            {
                e.NewValue = "";
            }
            if (e.Cancel)
            {
                return;
            }
            //若编辑值相同则不需进行保存处理
            if (e.Value != null && e.NewValue != null && e.Value.ToString() == e.NewValue.ToString())
            {
                return;
            }

            DataItem column = (DataItem)e.RowObject;
            if (column.DataType != null && column.DataType.ToLower() == "datetime")
            {
                try
                {
                    // Applies when the editor returned a DateTime; a null FormatString gives the
                    // general date format. Any other value type makes the cast throw, and the raw
                    // text is stored instead.
                    column.DataItemValue = ((DateTime)e.NewValue).ToString(column.FormatString);
                }
                catch
                {
                    column.DataItemValue = e.NewValue.ToString();
                }
            }
            else
            {
                column.DataItemValue = e.NewValue.ToString();
            }

            //修改本地模板文件的相应数据项，便于保存时整合数据
            FrmMainControl.Manager.ModifyDataItame(column, Path.Combine(Consts.EditPath, "BaseDataItems_WELRITEC.xml"), FrmMainControl.Manager.DataItemList);

            // These flags tell the rest of the program that data items and the document have
            // changed and need saving.
            Consts.IsChangedDataItems = true;
            WELRITEC.GeneralFileMaker.FrmMainControl.Manager.IsDocFileChanged = true;
            FrmMainControl.Manager.IsNeedToEdited = true;
            // Without packs the tender acts as its single pack, so its name and code are copied
            // into pack_1_name and pack_1_code to keep them matching.
            if (Consts.StartupType == "OffLine" && !Consts.IsPack)
            {
                if (column.DataItemId == "tenderName")
                {
                    Consts.TenderName = column.DataItemValue;
                    foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                    {
                        if (item.DataItemId == "pack_1_name")
                        {
                            item.DataItemValue = column.DataItemValue;
                            break;
                        }
                    }
                }
                else if (column.DataItemId == "tenderNo")
                {
                    Consts.TenderNo = column.DataItemValue;
                    foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                    {
                        if (item.DataItemId == "pack_1_code")
                        {
                            item.DataItemValue = column.DataItemValue;
                            break;
                        }
                    }
                }
            }
        }

        private void itemListTree_EnterKeyUp(object sender, EventArgs e)
        {
            try
            {
                // Moves the selection one row down, scrolls it into view and opens the value
                // editor there. On the last row, or with nothing selected, the exception is caught
                // and logged.
                int curListViewIndex = ((TreeListView)sender).SelectedItem.Index;
                ((TreeListView)sender).SelectedIndex = curListViewIndex + 1;
                (((TreeListView)sender)).Items[curListViewIndex + 1].EnsureVisible();
                ((TreeListView)sender).EditSubItem(((TreeListView)sender).SelectedItem, 1);
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("异常", ex);
            }

        }


        /// <summary>
        /// 行内编辑控件快捷键触发相关操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvDataItem_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is a virtual-key code: 48 to 57 are the top-row digits, 65 to 90 the
            // letters, 97 to 122 the keys from NumPad1 through F11, and 229 the IME process key.
            // Any of these, or F2, opens the value editor on the selected row. Exceptions, such as
            // Enter on the last row, are ignored.
            try
            {
                TreeListView tlv = (TreeListView)sender;
                if (e.KeyValue == (char)Keys.Enter)
                {
                    tlv.SelectedIndex += 1;
                    tlv.Items[tlv.SelectedIndex].Selected = true;
                }
                //在可编辑的情况下，非编辑快捷键，
                //先判断是否可以编辑，并且如果是编辑状态就不做如下动作
                if (((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 65 && e.KeyValue <= 90) ||
                    (e.KeyValue >= 97 && e.KeyValue <= 122) || e.KeyValue == 229) || e.KeyCode == Keys.F2)
                {
                    tlv.EditSubItem(tlv.SelectedItem, 1);
                }
            }
            catch (Exception ex)
            {

            }

        }


        #endregion

        #region pack fuction

        /// <summary>
        /// 增加标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPack_Click(object sender, EventArgs e)
        {
            // Once editing has started or a file was imported, adding a pack needs confirmation,
            // because pack-based content is rebuilt.
            if (FrmMainControl.Manager.CurrentEditStatus != EditStatus.UnEdit || Consts.IsImprotEzbFile)
            {
                if (FrmMessage.Show("新添加包件后，包件的指标将重新生成，是否确认添加?", FrmMessageType.YesNo)
                    == DialogResult.No)
                {
                    return;
                }
            }

            // The first real pack replaces the implicit one: every pack_ item, such as pack_1_code
            // and pack_1_name from AddPrjPackDataItems, is removed, so numbering starts fresh.
            if (!Consts.IsPack)
            {
                for (int i = FrmMainControl.Manager.DataItemList.ItemList.Count - 1; i >= 0; i--)
                {
                    if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId.StartsWith("pack_"))
                    {
                        FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                    }
                }
            }

            // The new pack gets placeholder code and name text and the next number, and its two
            // data items are added to the shared list.
            PackSupplierInfo pack = AddPackInfoAndPackDataItems();
            this.olvPack.AddObject(pack);

            // The new row is taken as the last list item, and its code column is put into edit
            // mode for the user.
            OLVListItem ListItem = (OLVListItem)olvPack.Items[olvPack.Items.Count - 1];
            olvPack.EditSubItem(ListItem, 1);
            Consts.IsChangedDataItems = true;
            FrmMainControl.Manager.IsNeedToEdited = true;
            // The status goes back to UnEdit after the change, and IsPack is then set so later
            // adds skip the pack_ cleanup.
            FrmMainControl.Manager.CurrentEditStatus = EditStatus.UnEdit;

            //设置为已经进行标段分包
            Consts.IsPack = true;

        }

        /// <summary>
        /// Sets how pack cells can be edited, then handles deletion. Online, only the purchase
        /// description column opens on double-click; offline every column does. A click whose
        /// HitTest.UserData is 1 deletes the pack after confirmation.
        /// </summary>
        private void olvPack_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null) return;

            #region 设置列表项是否能编辑

            if (Consts.StartupType == "OnLine" && e.ColumnIndex == 3)
            {
                olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            }
            else
            {
                olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            }

            // Offline mode overrides the choice made just above, whatever the column.
            if (Consts.StartupType == "OffLine")
            {
                olvPack.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
            }
            #endregion


            //首先取得用户点击的行信息
            PackSupplierInfo pack = (PackSupplierInfo)e.Item.RowObject;
            // UserData is cast to int, so only an integer marker is expected here.
            if (e.HitTest.UserData != null)
            {
                if ((int)e.HitTest.UserData == 1)
                {
                    // The warning is shown once editing has started or a file was imported;
                    // otherwise a plain confirmation names the pack.
                    if (FrmMainControl.Manager.CurrentEditStatus != EditStatus.UnEdit || Consts.IsImprotEzbFile)
                    {
                        if (FrmMessage.Show("删除包件后，包件的指标将重新生成，是否确认删除?", FrmMessageType.YesNo)
                    == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (FrmMessage.Show("确认要删除'" + pack.PackName + "'吗?", FrmMessageType.YesNo)
                    == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The row leaves the view first; DeletePackAndDataItem then drops the pack
                    // from packList, removes its data items and renumbers the rest.
                    this.olvPack.RemoveObject(pack);
                    this.olvPack.RefreshObject(pack);
                    DeletePackAndDataItem(pack);
                    // Removing the last pack makes the project unpacked again, so the next add
                    // clears pack_ items once more.
                    if (packList == null || packList.Count == 0)
                    {
                        Consts.IsPack = false;
                    }
                    Consts.IsChangedDataItems = true;
                    FrmMainControl.Manager.IsNeedToEdited = true;
                    FrmMainControl.Manager.CurrentEditStatus = EditStatus.UnEdit;

                }
            }
        }

        /// <summary>
        /// Adds the implicit pack 1 items, built from Consts.TenderNo and TenderName, unless a
        /// pack_1_code with that value already exists. It does not add a pack to packList.
        /// </summary>
        public void AddPrjPackDataItems()
        {
            foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
            {
                if (item.DataItemId == "pack_1_code" && item.DataItemValue == Consts.TenderNo)
                {
                    return;
                }
            }
            PackSupplierInfo pack = new PackSupplierInfo();
            pack.PackCode = Consts.TenderNo;
            pack.PackName = Consts.TenderName;
            pack.PackNumber = "1";

            List<DataItem> prjPackList = CreatePackDataItems(pack);
            FrmMainControl.Manager.DataItemList.ItemList.AddRange(prjPackList);
        }

        /// <summary>
        /// The number is the list count plus one, taken before adding. Example: with two packs the
        /// new one is "3", with ids pack_3_code and pack_3_name.
        /// </summary>
        private PackSupplierInfo AddPackInfoAndPackDataItems()
        {
            PackSupplierInfo pack = new PackSupplierInfo();
            pack.PackCode = "请输入标段(包)编号";
            pack.PackName = "请输入标段(包)名称";
            pack.PackNumber = (packList.Count + 1).ToString();

            packList.Add(pack);

            List<DataItem> packDataItemList = CreatePackDataItems(pack);
            FrmMainControl.Manager.DataItemList.ItemList.AddRange(packDataItemList);

            return pack;
        }

        /// <summary>
        /// Builds the two hidden, read-only items that carry a pack's code and name, with ids
        /// formed from PackNumber, so the number must be set first.
        /// </summary>
        private List<DataItem> CreatePackDataItems(PackSupplierInfo pack)
        {
            List<DataItem> list = new List<DataItem>();

            //DataItemList
            DataItem item1 = new DataItem();
            item1.DataItemId = "pack_" + pack.PackNumber.ToString() + "_code";
            item1.DataItemName = "标段(包)编号";
            item1.DataItemType = "project";
            item1.DataItemReadOnly = "true";
            item1.DataItemIsVisible = "N";
            item1.DataItemValue = pack.PackCode;
            list.Add(item1);

            DataItem item2 = new DataItem();
            item2.DataItemId = "pack_" + pack.PackNumber.ToString() + "_name";
            item2.DataItemName = "标段(包)名称";
            item2.DataItemType = "project";
            item2.DataItemReadOnly = "true";
            item2.DataItemIsVisible = "N";
            item2.DataItemValue = pack.PackName;
            list.Add(item2);


            return list;
        }

        /// <summary>
        /// Removes the pack and the data items named after its number, then renumbers the packs and
        /// ids above it. PackIndex is read before the removal and is used as the cut-off for
        /// renumbering.
        /// </summary>
        private void DeletePackAndDataItem(PackSupplierInfo pack)
        {
            int index = pack.PackIndex;
            string packCodeDataId = "pack_" + pack.PackNumber + "_code";
            string packNameDataId = "pack_" + pack.PackNumber + "_name";

            packList.Remove(pack);


            for (int i = FrmMainControl.Manager.DataItemList.ItemList.Count - 1; i >= 0; i--)
            {
                if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId == packCodeDataId)
                {
                    FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                }
                else if (FrmMainControl.Manager.DataItemList.ItemList[i].DataItemId == packNameDataId)
                {
                    FrmMainControl.Manager.DataItemList.ItemList.RemoveAt(i);
                }
            }


            // The packs after the removed one and their data item ids are renumbered; removing
            // the last pack leaves the others as they are.
            if (index <= packList.Count)
            {
                //对deleteColumn后面的每个数据进行顺序减1
                for (int i = this.packList.Count - 1; i >= 0; i--)
                {
                    // Packs whose PackIndex is above the removed one get a PackNumber one below
                    // their PackIndex.
                    if (this.packList[i].PackIndex > index)
                    {
                        this.packList[i].PackNumber = (this.packList[i].PackIndex - 1).ToString();
                    }
                }

                var dataItemList = FrmMainControl.Manager.DataItemList;
                // The loops below expect SimilarID to return the items whose ids match each
                // pattern, in the manager's list.
                var packNames = dataItemList.SimilarID(@"^pack_\d+_name$");
                var packCodes = dataItemList.SimilarID(@"^pack_\d+_code$");
                for (int i = 0; i < packNames.Count; i++)
                {
                    System.Text.RegularExpressions.Regex tmpCond = new System.Text.RegularExpressions.Regex("^pack_(?'number'\\d+)_name");
                    // The number is taken from the id and lowered by one when it is above the
                    // removed index. Example: removing index 2 turns pack_3_name into pack_2_name
                    // and leaves pack_1_name unchanged.
                    int number = int.Parse(tmpCond.Match(packNames[i].DataItemId).Groups["number"].Value);
                    if (number > index) number--;

                    packNames[i].DataItemId = "pack_" + number.ToString() + "_name";
                }

                for (int i = 0; i < packCodes.Count; i++)
                {
                    System.Text.RegularExpressions.Regex tmpCond = new System.Text.RegularExpressions.Regex("^pack_(?'number'\\d+)_code");
                    int number = int.Parse(tmpCond.Match(packCodes[i].DataItemId).Groups["number"].Value);
                    if (number > index) number--;

                    packCodes[i].DataItemId = "pack_" + number.ToString() + "_code";
                }
            }
        }

        /// <summary>
        /// 同步修改编辑的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            // An edit on a cell that had no value, or a cancelled edit, is ignored.
            if (e.Value == null || e.Cancel)
            {
                return;
            }

            // A code or name edit is copied to the matching pack_N item by the pack's current
            // PackNumber. The purchase description column builds no id, so no item matches it.
            PackSupplierInfo pack = (PackSupplierInfo)e.RowObject;
            DataItem column = new DataItem();
            if (e.Column.Index == 1)
            {
                column.DataItemId = "pack_" + pack.PackNumber.ToString() + "_code";
            }
            else if (e.Column.Index == 2)
            {
                column.DataItemId = "pack_" + pack.PackNumber.ToString() + "_name";
            }
            else if (e.Column.Index == 3)
            {

            }

            //修改本地的数据项，本地文件修改在保存时才进行
            foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
            {
                if (item.DataItemId == column.DataItemId)
                {

                    // Only the first item with the id is changed; NewValue must not be null here.
                    item.DataItemValue = e.NewValue.ToString();

                    //修改传参的column中的值，是为了对应的node保存
                    column.DataItemValue = e.NewValue.ToString();

                    //修改该文档已经进行改变的标志，改变了
                    Consts.IsChangedDataItems = true;
                    break;
                }
            }


        }

        /// <summary>
        /// Returns true at once when both the tender number and the name are set in Consts.
        /// Otherwise it copies the first non-empty tenderNo and tenderName item values into Consts,
        /// and returns true only when both end up non-empty. When only the name is missing, the
        /// number is also replaced by the item's value.
        /// </summary>
        public bool JugePrjBaseInfo()
        {
            if (!string.IsNullOrEmpty(Consts.TenderNo) && !string.IsNullOrEmpty(Consts.TenderName))
                return true;

            foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
            {
                if (item.DataItemId == "tenderNo" && !string.IsNullOrEmpty(item.DataItemValue))
                {
                    Consts.TenderNo = item.DataItemValue;
                    break;
                }
            }

            foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
            {
                if (item.DataItemId == "tenderName" && !string.IsNullOrEmpty(item.DataItemValue))
                {
                    Consts.TenderName = item.DataItemValue;
                    break;
                }
            }

            if (string.IsNullOrEmpty(Consts.TenderNo) || string.IsNullOrEmpty(Consts.TenderName))
                return false;
            
            return true;
        }


        /// <summary>
        /// Closes an open cell editor so its text goes through CellEditFinishing before callers
        /// read values.
        /// </summary>
        public void FinishCellEdit()
        {
            ItemListTree.FinishCellEdit();
        }

        /// <summary>
        /// 判断标段(包)是否存在编号相同的
        /// </summary>
        /// <returns></returns>
        public bool JugeIsExsitPackCode()
        {
            // Returns true at the first pack code seen twice, compared exactly and
            // case-sensitively. Example: codes A, B, A give true. A null list gives false.
            if (packList == null)
                return false;

            List<string> codeList = new List<string>();
            foreach (var item in packList)
            {
                if (!codeList.Contains(item.PackCode))
                    codeList.Add(item.PackCode);
                else
                    return true;
            }
            return false;
        }


        /// <summary>
        /// 到表格有下拉选择按钮的单元格编辑时，自动将焦点放到下拉框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPack_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // In details view the editor is sized to the sub-item's bounds; in other views to the
            // item's label area.
            Rectangle r;

            if (olvPack.View == View.Details)
                r = e.ListViewItem.GetSubItemBounds(e.SubItemIndex);

            else
                r = olvPack.GetItemRect(e.ListViewItem.Index, ItemBoundsPortion.Label);
            // Setting the bounds here makes the editor cover exactly the cell being edited.
            e.Control.SetBounds(r.X, r.Y, r.Width, r.Height);
        }

        private void olvPack_CellOver(object sender, CellOverEventArgs e)
        {
            // Column 4 is the operate column with the delete flag, so the hand cursor marks it as
            // clickable.
            if (e.HitTest.ColumnIndex == 4)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Arrow;
            }
        }

        #endregion

        #region ui

        /// <summary>
        /// 添加dataItmeList
        /// </summary>
        private void InitPrjControl()
        {
            //使用自定义渲染器
            ItemListTree.TreeColumnRenderer = new ProjectTreeRender();
            
            // Group and leaf rows differ only in these renderers, which test whether the row's
            // DataItemList has items.
            olvDataItemValue.Renderer = new DataItemValueRender();

            ItemListTree.ItemRenderer = new RowRenderer();
            //设置是否显示树节点间的线条
            ItemListTree.TreeColumnRenderer.IsShowLines = false;

            //设置节点是否带伸缩加减号
            ItemListTree.CanExpandGetter = delegate(object x)
            {
                // Only items with children show an expand button; ChildrenGetter below returns
                // null for leaves.
                bool canExpand = false;
                DataItem dataItem = x as DataItem;
                if (dataItem != null && dataItem.DataItemList != null && dataItem.DataItemList.Count > 0)
                {
                    canExpand = true;
                }
                return canExpand;
            };

            ItemListTree.ChildrenGetter = delegate(object x)
            {
                List<DataItem> children = null;

                DataItem dataItem = x as DataItem;
                if (dataItem != null && dataItem.DataItemList != null && dataItem.DataItemList.Count > 0)
                {
                    children = dataItem.DataItemList;
                }

                return children;
            };
        }
        #endregion


        private void FrmPrjInfo_Load(object sender, EventArgs e)
        {
            // The label text is set before the project tab is shown, so its width is already
            // measured.
            InitUILabel();
            SetUIToPrjInfo();
        }

        /// <summary>
        /// Shared by both tab labels: a label whose Tag is "1" gets a 2-pixel bar in its text
        /// colour along the bottom. The rectangle starts 2 pixels above the bottom edge, so only
        /// that strip falls inside the label.
        /// </summary>
        private void lblProjectInfo_Paint(object sender, PaintEventArgs e)
        {
            Label lbl = (Label)sender;
            if (lbl.Tag != null && lbl.Tag.ToString() == "1")
            {
                Rectangle bounds = new Rectangle(0, lbl.Height - 2, lbl.Width, lbl.Height);

                using (Brush brush = new SolidBrush(lbl.ForeColor))
                {
                    e.Graphics.FillRectangle(brush, bounds);
                }
            }
        }

        private void ActiveLabel(object sender)
        {
            // Resets every other label in the same container to Tag 0 and the normal colour, and
            // marks this one active. Each changed label is invalidated so the underline is
            // redrawn.
            Label lbl = (Label)sender;
            Control parent = lbl.Parent;
            foreach (Control c in parent.Controls)
            {
                if (c is Label && c != lbl)
                {
                    c.Tag = 0;
                    c.ForeColor = GlobalColors.NormalLabelForeColor;
                    c.Invalidate();
                }
            }

            lbl.Tag = 1;
            lbl.ForeColor = GlobalColors.Navi2ActiveIndicateColor;
            lbl.Invalidate();
        }

        private void lblProjectInfo_Click(object sender, EventArgs e)
        {
            ActiveLabel(sender);
            // SetUIToPrjInfo runs after ActiveLabel and sets the label colour again, so its colour
            // is the one that stays.
            SetUIToPrjInfo();
        }

        private void lblPackAndSupplierInfo_Click(object sender, EventArgs e)
        {
            ActiveLabel(sender);
            // Same order as the project label: reset the tabs, then switch the panels.
            SetUIToPackAndSupplierInfo();
        }

        private void ItemListTree_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the focused item equal to the selected one, so key handling acts on the row
            // the user selected.
            if (this.ItemListTree.FocusedItem != this.ItemListTree.SelectedItem)
                this.ItemListTree.FocusedItem = this.ItemListTree.SelectedItem;
        }

        /// <summary>
        /// Values under 500 characters go in the tooltip; longer ones open the scrollable form from
        /// ShowToolTipsForm.
        /// </summary>
        private void ItemListTree_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            DataItem item = e.Model as DataItem;

            if (item != null && !string.IsNullOrEmpty(item.DataItemValue))
            {
                Point point = new Point
                {
                    X = e.Location.X + 10,
                    Y = e.Location.Y + 3
                };

                tipRemark.ToolTipTitle = item.DataItemName;
                tipRemark.IsBalloon = false;
                point = this.PointToClient((sender as ObjectListView).PointToScreen(point));

                if (item.DataItemValue.Length < 500)
                {
                    tipRemark.Show(item.DataItemValue, this, point);
                }
                else
                {
                    ShowToolTipsForm(item.DataItemValue);
                }
            }
        }


        /// <summary>
        /// On first use, builds a borderless 900×400 form centred on screen. A black background and
        /// 1-pixel padding frame a read-only, docked RichTextBox. Leaving the text box,
        /// deactivating or losing focus hides the form. Later calls only replace the text box's
        /// text. The form is shown without blocking.
        /// </summary>
        private Form ShowToolTipsForm(string tip)
        {
            if (this._toolTipForm == null)
            {

                _toolTipForm = new Form()
                {
                    FormBorderStyle = FormBorderStyle.None,

                };
                _toolTipForm.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                _toolTipForm.Size = new Size(900, 400);
                _toolTipForm.ShowInTaskbar = false;
                _toolTipForm.Padding = new Padding(1);
                _toolTipForm.BackColor = Color.Black;
                _toolTipForm.StartPosition = FormStartPosition.Manual;
                _toolTipForm.StartPosition = FormStartPosition.CenterScreen;
                RichTextBox textBox = new RichTextBox();
                textBox.BorderStyle = BorderStyle.None;
                textBox.BackColor = Color.White;
                textBox.Text = tip;
                textBox.ReadOnly = true;
                textBox.ScrollBars = RichTextBoxScrollBars.Both;
                textBox.Multiline = true;
                textBox.Dock = DockStyle.Fill;
                _toolTipForm.Controls.Add(textBox);
                // The handlers are attached only when the form is created, so they are never
                // attached twice.
                textBox.MouseLeave += (x, y) =>
                {
                    _toolTipForm.Visible = false;
                };



                _toolTipForm.Deactivate += (x, y) =>
                {
                    _toolTipForm.Visible = false;
                };
                _toolTipForm.LostFocus += (x, y) =>
                {
                    _toolTipForm.Visible = false;
                };

            }
            else
            {
                (_toolTipForm.Controls[0] as RichTextBox).Text = tip;
            }
            _toolTipForm.Show();
            return _toolTipForm;
        }

        /// <summary>
        /// 提示框的overlay
        /// </summary>
        internal class InfoCardOverlay : AbstractOverlay
        {
            /// <summary>
            /// Draws an info card for the hot row in the lower-right corner of the list, 300×220
            /// pixels and 8 pixels in from the edges. It draws nothing without a hot row or in tile
            /// view.
            /// </summary>
            private InfoCardRenderer infoCardRenderer = new InfoCardRenderer();

            public InfoCardOverlay()
            {
                this.infoCardRenderer.HeaderBackBrush = Brushes.DarkBlue;
                this.infoCardRenderer.BorderPen = new Pen(Color.DarkBlue, 2.0f);
                this.Transparency = 255;
            }

            public override void Draw(ObjectListView olv, Graphics g, Rectangle r)
            {
                if (olv.HotRowIndex < 0)
                    return;

                // TileView has its own hot cell implementation, so we don't use this
                if (olv.View == System.Windows.Forms.View.Tile)
                    return;

                // Find the bounds of the hot row. 
                OLVListItem item = olv.GetItem(olv.HotRowIndex);
                if (item == null)
                    return;
                // Transparency is set to 128 on each draw, replacing the 255 set in the
                // constructor.
                this.Transparency = 128;
                Size size = new Size(300, 220);
                // Example: for a list area of 783×272 at the origin the card's top-left corner is
                // at 475, 44.
                Rectangle infoCardRect = new Rectangle(r.Right - size.Width - 8,
                                                       r.Bottom - size.Height - 8,
                                                       size.Width,
                                                       size.Height);
                this.infoCardRenderer.DrawCard(g, infoCardRect, item.RowObject, olv, item);
            }
        }

        internal class InfoCardRenderer : AbstractRenderer
        {
            public InfoCardRenderer()
            {
            }

            /// <summary>
            /// RenderItem replaces the border pen and header brush on each item, so these starting
            /// values only hold until the first tile is drawn.
            /// </summary>
            internal System.Drawing.Pen BorderPen = new Pen(Color.FromArgb(51, 51, 51));
            internal System.Drawing.Brush TextBrush = new SolidBrush(Color.FromArgb(34, 34, 34));
            internal System.Drawing.Brush HeaderTextBrush = Brushes.AliceBlue;
            internal System.Drawing.Brush HeaderBackBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
            internal System.Drawing.Brush BackBrush = Brushes.LemonChiffon;

            /// <summary>
            /// Draws only in tile view and returns false otherwise, leaving the item to default
            /// drawing. The tile is drawn into a buffer cleared to the list's background, then
            /// copied to the screen in one step. Selected tiles get a blue border and a highlight
            /// header.
            /// </summary>
            public override bool RenderItem(DrawListViewItemEventArgs e, System.Drawing.Graphics g, System.Drawing.Rectangle itemBounds, object rowObject)
            {
                ObjectListView olv = e.Item.ListView as ObjectListView;
                if (olv == null || olv.View != System.Windows.Forms.View.Tile)
                    return false;

                // Manually erase the background because our TileView is owner drawn - even if we design for tiles to have
                // a Gap, this will ensure spaces are covered.
                BufferedGraphics buffer = BufferedGraphicsManager.Current.Allocate(g, itemBounds);
                g = buffer.Graphics;
                g.Clear(olv.BackColor);

                g.SmoothingMode = ObjectListViewEx.ObjectListView.SmoothingMode;
                g.TextRenderingHint = ObjectListViewEx.ObjectListView.TextRenderingHint;

                if (e.Item.Selected)
                {
                    this.BorderPen = Pens.Blue;
                    this.HeaderBackBrush = new SolidBrush(olv.HighlightBackgroundColorOrDefault);
                }
                else
                {
                    this.BorderPen = new Pen(Color.FromArgb(51, 51, 51));
                    this.HeaderBackBrush = new SolidBrush(Color.FromArgb(51, 51, 51));
                }

                this.DrawCard(g, itemBounds, rowObject, olv, (OLVListItem)e.Item);
                // Render copies the buffered drawing to the real surface, and Dispose then frees
                // the buffer.
                buffer.Render();
                buffer.Dispose();
                return true;
            }

            public void DrawCard(Graphics g, Rectangle itemBounds, object rowObject, ObjectListView olv, OLVListItem item)
            {
                // Shrinks the card by 10 pixels on each side, so 300×220 bounds become a 280×200
                // card.
                itemBounds.Inflate(-10, -10);
                GraphicsPath path = this.GetRoundedRect(itemBounds, 20f);
                g.FillPath(this.BackBrush, path);
                g.DrawPath(this.BorderPen, path);
                // Later drawing is clipped to the card; the clip is not restored afterwards.
                g.Clip = new Region(itemBounds);

                Rectangle cardContentRect = itemBounds;
                cardContentRect.Inflate(-8, -8);

                RectangleF r = cardContentRect;

                r.X += cardContentRect.Width + 8;
                r.Width = itemBounds.Right - r.X - 8;

                // The title stays on one line, centred at the top, and is cut with an ellipsis
                // when it does not fit.
                StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap);
                fmt.Trimming = StringTrimming.EllipsisCharacter;
                fmt.Alignment = StringAlignment.Center;
                fmt.LineAlignment = StringAlignment.Near;

                string title = item.Text;
                using (Font font = new Font("Tahoma", 11))
                {
                    SizeF size = g.MeasureString(title, font, (int)r.Width, fmt);

                    RectangleF headerRect = r;
                    headerRect.Height = size.Height;
                    path = this.GetRoundedRect(headerRect, 15f);
                    g.FillPath(this.HeaderBackBrush, path);
                    g.DrawString(title, font, this.HeaderTextBrush, r, fmt);

                    r.Y += size.Height + 8;
                }
            }

            /// <summary>
            /// Joins four quarter arcs with the given diameter, going clockwise from the top-left
            /// corner; CloseFigure adds the straight edges between them. Example: a 280×200
            /// rectangle with diameter 20 gets its arcs in 20×20 squares at the corners.
            /// </summary>
            private GraphicsPath GetRoundedRect(RectangleF rect, float diameter)
            {
                GraphicsPath path = new GraphicsPath();
                RectangleF arc = new RectangleF(rect.X, rect.Y, diameter, diameter);
                path.AddArc(arc, 180, 90);
                arc.X = rect.Right - diameter;
                path.AddArc(arc, 270, 90);
                arc.Y = rect.Bottom - diameter;
                path.AddArc(arc, 0, 90);
                arc.X = rect.Left;
                path.AddArc(arc, 90, 90);
                path.CloseFigure();
                return path;
            }
        }

    }
}
