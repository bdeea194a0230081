/*
 * Hosts a navigation tree on the left and, on the right, either a bill grid or a rich-text
 * explanation editor, and imports a unit-project bill pricing file as Excel or XML into the bill
 * database. InitInterface must run first: it fills the static helper, business-logic and
 * data-adapter fields that every other method reads. InitProject then sets paths, loads
 * configuration, builds the tree and shows the price header. Tree selection loads the grid, and
 * cell edits write back to the database. Imports, edits and saves set the change flag on
 * bll.MainFileItem, and a successful ExportXml clears it; SendPriceSyncMsg copies totals into the
 * bid price file and raises ReceiveMessageHandle.
 */
#region

using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseBillProject;
using Comm.Controls;
using Comm.Controls.Editors;
using Comm.Controls.XmlBill;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BillProject.BLL;
using WELRITEC.BillProject.Controls;
using WELRITEC.BillProject.DAL;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BillProject.Model;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.PriceModels;
using WELRITEC.Res;
using WELRITEC.SinglePrice.Model;
using WELRITEC.XMLBillProject.CommonHelper;
using WELRITEC.XMLBillProject.Model;
using BillCommonHelper = BaseBillProject.BillCommonHelper;
using ExcelDateType = WELRITEC.BillProject.DataModel.ExcelDateType;
using MatchSheet = WELRITEC.BillProject.Model.MatchSheet;
using TreeNodeTag = WELRITEC.BillProject.DataModel.TreeNodeTag;

#endregion

namespace WELRITEC.BillProject
{
  public partial class Frm_BillMainNew : Form
  {
    /// <summary>
    /// Loaded from XmlModel.xml by GetXmlConfig and handed to the XML importer in ImportXml.
    /// </summary>
    public List<StaticticsXMLModel> staticticsXMLModels;
    /// <summary>
    /// The ImportType of the first entry picks the import mode for tree clicks, the right-click
    /// menu and both import handlers; a null or empty list means Excel mode.
    /// </summary>
    public List<BlockStructureXMLModel> blockStructureXMLModels;

    /// <summary>
    /// Set in treeView1_AfterSelect when the node's ImageIndex is 2. It shows the scale panel and
    /// label, and in toolStrip2_VisibleChanged it hides the save button.
    /// </summary>
    private bool isShowScale;
    /// <summary>
    /// Buttons that ChangeBtn enables or disables. InitProject creates the list with only
    /// importSummaryBtn, and it must exist before any tree selection reaches ChangeBtn.
    /// </summary>
    private List<ToolStripButton> stripBtnList;

    /// <summary>
    /// Filled as an out value by bll.LoadOlvOpreation. BillOLV_CellEditStarting allows editing only
    /// for columns whose AspectName appears here.
    /// </summary>
    private List<string> olvEditColumnsNameList;

    /// <summary>
    /// Bound to ImportData in InitProject. ImportExcel starts it asynchronously after a successful
    /// analysis, with CallBackForImportExcel as the completion callback.
    /// </summary>
    private DelegateHelper.DeleteTableError delegateTableErrCall;
    /// <summary>
    /// Bound to RefreshView in InitProject; nothing in this form invokes it.
    /// </summary>
    private DelegateHelper.LoadTreeView delegateLoadTreeViewCall;
    /// <summary>
    /// Bound to BillExport in InitProject and run by ExportXml, which waits for it to finish.
    /// </summary>
    private DelegateHelper.ExportXmDelegatel delegateExportXml;

    #region 支持多种计价方式

    /// <summary>
    /// Set to true once an Excel analysis or XML import succeeds.
    /// </summary>
    public bool isFillData { get; set; }
    /// <summary>
    /// Raised by SendPriceSyncMsg with the updated price dictionary.
    /// </summary>
    public event ReceiveMessageHandle ReceiveMessageHandle;

    /// <summary>
    /// Static, so every instance of this form shares the helper chosen by the most recent
    /// InitInterface call.
    /// </summary>
    private static IExcelHelper excelHelper;
    private static IBLL<IExcelHelper> bll;
    private static IBillDataAdapter<IExcelHelper> dataAdapter;

    public IExcelHelper ExcelHelper => excelHelper;

    #endregion

    #region 单个BIN实例化多种计价方式

    /// <summary>
    /// Caches for the reflection-built candidate lists that InitInterface chooses from.
    /// </summary>
    private static List<IExcelHelper> excelHelperLsList;
    private static List<IBLL<IExcelHelper>> bllList;
    private static List<IBillDataAdapter<IExcelHelper>> dataAdapterList;

    /// <summary>
    /// On first access, scans the executing assembly for non-abstract types that implement an
    /// interface named like IExcelHelper. It creates one instance per matching interface through
    /// the parameterless constructor and caches the list. Matching compares names only, not
    /// namespaces.
    /// </summary>
    private static List<IExcelHelper> ExcelHelperList => excelHelperLsList ?? (excelHelperLsList = Assembly
                                                                                 .GetExecutingAssembly().GetTypes()
                                                                                 .Where(item => !item.IsAbstract)
                                                                                 .SelectMany(item => item.GetInterfaces()
                                                                                   .Where(inter => inter.Name == typeof(IExcelHelper).Name)
                                                                                   .Select(inter => (IExcelHelper)Activator.CreateInstance(item)))
                                                                                 .ToList());

    /// <summary>
    /// The IBLL`1 name matches any closed IBLL interface. Each matching type is closed over
    /// IExcelHelper, so it must be a one-parameter generic type definition, and is built with the
    /// current excelHelper as its constructor argument. Because the list is cached, later calls
    /// reuse instances built with the helper that was current at first access.
    /// </summary>
    private static List<IBLL<IExcelHelper>> BllList => bllList ?? (bllList =
                                                                   (from item in Assembly.GetExecutingAssembly().GetTypes()
                                                                    where !item.IsAbstract
                                                                    from inter in item.GetInterfaces()
                                                                    where inter.Name == typeof(IBLL<IExcelHelper>).Name
                                                                    select item.MakeGenericType(typeof(IExcelHelper)))
                                                                   .Select(genericType => (IBLL<IExcelHelper>)Activator.CreateInstance(genericType, excelHelper))
                                                                   .ToList());

    /// <summary>
    /// Built the same way as BllList: each adapter is constructed with the excelHelper current at
    /// first access and then cached.
    /// </summary>
    private static List<IBillDataAdapter<IExcelHelper>> DataAdapterList => dataAdapterList ?? (dataAdapterList =
                                                                                                 (from item in Assembly.GetExecutingAssembly().GetTypes()
                                                                                                  where !item.IsAbstract
                                                                                                  from inter in item.GetInterfaces()
                                                                                                  where inter.Name == typeof(IBillDataAdapter<IExcelHelper>).Name
                                                                                                  select item.MakeGenericType(typeof(IExcelHelper)))
                                                                                                 .Select(genericType => (IBillDataAdapter<IExcelHelper>)Activator.CreateInstance(genericType, excelHelper))
                                                                                                 .ToList());

    #endregion

    //隐含预警标识
    private string bidEditPath = string.Empty;
    /// <summary>
    /// Reset before each import and passed by ref to AnalysisData. ImportData reads it afterwards
    /// to decide whether to mark nodes as over the limit price.
    /// </summary>
    private bool hasExceedLimitPrice = false;
    /// <summary>
    /// Panel enum to panel. LoadTreeView refills it, and ChangePanel shows only the panel whose key
    /// matches.
    /// </summary>
    private readonly Dictionary<BillCommonHelper.ShowPanelEm, Panel> paneDic = new Dictionary<BillCommonHelper.ShowPanelEm, Panel>();
    /// <summary>
    /// Column name to field type name, filled by LoadOlvOpreation. A "string" type makes the
    /// cell-edit handler quote the new value; a missing column throws, and the handler catches that
    /// and reverts the cell.
    /// </summary>
    private readonly Dictionary<string, string> fieldType = new Dictionary<string, string>();
    /// <summary>
    /// The node an import was started on. ImportData and JudgeUpLimit read it after the background
    /// analysis has finished.
    /// </summary>
    private TreeNode selectedNode = null;

    public Frm_BillMainNew()
    {
      InitializeComponent();
      // Applies the shared grid look, using the header style the designer created.
      BillCommonHelper.SetOLVGridSttyle(BillOLV, headerFormatStyle1);
    }

    #region 加载xml配置

    /// <summary>
    /// Reads from excelHelper.BillTemplateDbPath, so InitInterface must have run first. Both files
    /// use "Data" as their root element.
    /// </summary>
    public void GetXmlConfig()
    {
      staticticsXMLModels = XmlSerializerHelper.DeserializerFromFile<List<StaticticsXMLModel>>(
        Path.Combine(excelHelper.BillTemplateDbPath, "XmlModel.xml"), "Data");

      blockStructureXMLModels = XmlSerializerHelper.DeserializerFromFile<List<BlockStructureXMLModel>>(
        Path.Combine(excelHelper.BillTemplateDbPath, "blockStructure.xml"), "Data");
    }

    #endregion

    #region 事件

    private void Frm_BillMainNew_Activated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Shared by both toolbar buttons: shows the hand cursor while hovering and restores the
    /// default cursor on leave.
    /// </summary>
    private void importExcelBTN_MouseEnter(object sender, EventArgs e)
    {
      Cursor = Cursors.Hand;
    }

    private void importExcelBTN_MouseLeave(object sender, EventArgs e)
    {
      Cursor = Cursors.Default;
    }

    private void saveBTN_Click(object sender, EventArgs e)
    {
      // Captures the text first; nothing is saved if the exported files cannot be removed.
      string txt = RichBox.Text;
      try
      {
        string msg;
        if (!DeleteData(out msg))
        {
          FrmMessage.Show("数据文件删除错误：" + msg);
          return;
        }

        // Saves the explanation under the root id. A positive row count counts as success and
        // marks the document changed; zero or less reports failure without touching the flag.
        if (bll.SavaExplain(txt, bll.RootId) > 0)
        {
          FrmMessage.ShowAutoHideMessageBox("保存成功！");
          bll.MainFileItem.IsChangeData = true;
        }
        else
        {
          FrmMessage.ShowAutoHideMessageBox("保存失败！");
        }
      }
      catch (Exception err)
      {
        LogHelper.WriteLog(err.Message, err);
        // The message asks the user to check for special characters, then appends the exception
        // text.
        FrmMessage.ShowAutoHideMessageBox("保存失败！请检查是否包含特殊字符！\n" + err.Message);
      }
    }

    //鼠标右键不选中树结构
    private void ProjectTreeView_MouseDown(object sender, MouseEventArgs e)
    {
      // GetNodeAt takes client coordinates from the mouse event and returns null over empty space,
      // so curOlvTag is then null too.
      var point = new Point(e.X, e.Y);
      TreeNode selectNode = ProjectTreeView.GetNodeAt(point);
      var curOlvTag = selectNode?.Tag as TreeNodeTag;


      // Excel mode applies when the list is null, empty or its first entry says "Excel", as in
      // the import handlers.
      if (blockStructureXMLModels == null || blockStructureXMLModels.Count == 0 || blockStructureXMLModels[0].ImportType == "Excel")
      {
        // Only a right-click on a node of kind "03" enables the menu and selects that node, so
        // InputToolStrip_Click imports into it. Any other right-click leaves the menu disabled and
        // the selection unchanged.
        if (e.Button == MouseButtons.Right)
        {
          if (curOlvTag != null && curOlvTag.TreeInfo.KinId.Equals("03"))
          {
            ProjectTreeView.ContextMenuStrip.Enabled = true;
            ProjectTreeView.SelectedNode = selectNode;
          }
          else
          {
            ProjectTreeView.ContextMenuStrip.Enabled = false;
          }
        }

      }
      else//xml导入
      {
        // In XML mode a right-click selects the node under the cursor, which is null over empty
        // space, and opens the menu with it disabled.
        if (e.Button == MouseButtons.Right)
        {
          this.ProjectTreeView.SelectedNode = selectNode;
          this.ProjectTreeView.ContextMenuStrip.Enabled = false;
          this.ProjectTreeView.ContextMenuStrip.Visible = true;
        }
      }
    }

    /// <summary>
    /// Dispatches on import mode: Excel when the list is null or empty or its first ImportType is
    /// "Excel", XML when it is "Xml". Any other value does nothing. The target is the node
    /// currently selected in the tree.
    /// </summary>
    private void importSummaryBtn_Click(object sender, EventArgs e)
    {
      if (blockStructureXMLModels == null || blockStructureXMLModels.Count == 0)
      {
        ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
      }
      else
      {
        if (blockStructureXMLModels[0].ImportType == "Excel")
        {
          ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
        }
        else if (blockStructureXMLModels[0].ImportType == "Xml")
        {
          ImportXml(ProjectTreeView.SelectedNode);
        }
      }



    }

    /// <summary>
    /// Same dispatch as the toolbar button, reached from the tree's context menu after a
    /// right-click has selected a kind "03" node.
    /// </summary>
    private void InputToolStrip_Click(object sender, EventArgs e)
    {
      if (blockStructureXMLModels == null || blockStructureXMLModels.Count == 0)
      {
        ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
      }
      else
      {
        if (blockStructureXMLModels[0].ImportType == "Excel")
        {
          ImportExcel("ExcelModel.xml", ProjectTreeView.SelectedNode);
        }
        else if (blockStructureXMLModels[0].ImportType == "Xml")
        {
          ImportXml(ProjectTreeView.SelectedNode);
        }
      }

    }

    /// <summary>
    /// Swaps the built-in editor for a plain TextBox on editable columns and cancels the edit on
    /// every other column or when no editable list is loaded. A null row object leaves the default
    /// editor in place, and any exception cancels the edit.
    /// </summary>
    private void BillOLV_CellEditStarting(object sender, CellEditEventArgs e)
    {
      try
      {
        //当编辑框显示的时候
        var t = e.RowObject;
        if (t != null)
        {
          if (olvEditColumnsNameList != null && olvEditColumnsNameList.Count > 0)
          {
            if (olvEditColumnsNameList.Contains(e.Column.AspectName))
            {
              //我们自定义了一个textBox对象替换了原有的显示方式
              var tbox = new TextBox();
              // Keeps the cell's position and width but fixes the editor height at 30 px, which is
              // taller than the grid's 25 px rows.
              tbox.Bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, 30);
              //当原有内容不为空时，转换成字符串
              tbox.Text = e.Value != null ? e.Value.ToString() : "";
              e.Control = tbox;
            }
            else
            {
              e.Cancel = true;
            }
          }
          else
          {
            e.Cancel = true;
          }
        }
      }
      catch
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Writes an edited cell back through bll. Exported files are removed first, unchanged values
    /// and unsupported row types return early, and some row types get extra updates before or
    /// instead of the general column update.
    /// </summary>
    private void objectListView1_CellEditFinished(object sender, CellEditEventArgs e)
    {
      try
      {
        string msg;
        // If the exported bill files cannot be removed, the edit is not written to the database.
        if (!DeleteData(out msg))
        {
          this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.Show("数据文件删除错误：" + msg); }));
          return;
        }

        // Returns when the text is unchanged. When the old value is null the comparison is skipped
        // and the update goes ahead.
        if (e.Value != null)
        {
          if (string.Equals(e.NewValue.ToString(), e.Value.ToString()))
          {
            return;
          }
        }

        object value;
        object entity = e.RowObject;
        string entityTypeName = entity.GetType().Name;
        // Only these four row types can be edited. Any other row gets its old value restored and
        // nothing is written.
        if (entityTypeName != "ProjectInformation" && entityTypeName != "GFee" && entityTypeName != "SafeFee" &&
            entityTypeName != "ObeConstructProject")
        {
          e.NewValue = e.Value;
          return;
        }

        // The column comes from the edited subitem's index, and its type from fieldType as filled
        // by LoadOlv.
        string columnName = BillOLV.Columns[e.SubItemIndex].Name;
        if (fieldType[columnName] == "string")
        {
          // Builds a quoted SQL literal by doubling embedded quotes: the input a'b becomes 'a''b'.
          // Other types pass through unchanged.
          value = "'" + e.NewValue?.ToString()?.Replace("'", "''") + "'";
        }
        else
        {
          value = e.NewValue;
        }

        switch (entityTypeName)
        {
          // Only project-information rows whose INFO_TYPE is "投标信息" accept edits; other rows are
          // reverted.
          case "ProjectInformation"://工程信息
            {
              var pi = (ProjectInformation)entity;
              if (pi.INFO_TYPE != "投标信息")
              {
                e.NewValue = e.Value;
                return;
              }

              break;
            }
          // When the edited column is not a TotalAmount column, the row's current TotalAmount is
          // written first. The code then falls through to the general update of the edited column.
          case "GFee":
            {
              var gFee = (GFee)entity;
              if (!columnName.Contains("TotalAmount"))
              {
                if (bll.UpdataOperation(entity, "TotalAmount", gFee.TotalAmount.ToString()) <= 0)
                {
                  this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.Show("数据更新失败!"); }));
                }
              }

              break;
            }
          // Same two-step write as GFee: TotalAmount first, then the edited column.
          case "SafeFee":
            {
              var safeFeeEntity = (SafeFee)entity;
              if (!columnName.Contains("TotalAmount"))
              {
                if (bll.UpdataOperation(entity, "TotalAmount", safeFeeEntity.TotalAmount.ToString()) <= 0)
                {
                  this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.Show("数据更新失败!"); }));
                }
              }

              break;
            }
          // Parses the new value as a double, which stays 0 when parsing fails. For a
          // non-TotalAmount column it stores that value as SHEBEIFEI_TOTAL, updates the adapter,
          // refreshes the header prices and the row, marks the document changed, and returns
          // without the general update.
          case "ObeConstructProject":
            {
              double newShebeiFei;
              double.TryParse(e.NewValue.ToString(), out newShebeiFei);
              var ocp = (ObeConstructProject)entity;
              if (!columnName.Contains("TotalAmount"))
              {
                if (bll.UpdataOperation(entity, "SHEBEIFEI_TOTAL", newShebeiFei.ToString()) <= 0)
                {
                  this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.Show("数据更新失败!"); }));
                }

                dataAdapter.UpdateSingleInfo(ocp, ocp.SHEBEIFEI_TOTAL);
                GetAndSetPriceInfo();
                BillOLV.RefreshObject(e.RowObject);
                Application.DoEvents();
                bll.MainFileItem.IsChangeData = true;
                return;
              }

              break;
            }
        }

        // The general update, reached by project information, fee rows and TotalAmount columns. A
        // count of zero or less is reported as a failure and does not set the change flag.
        int count = bll.UpdataOperation(entity, columnName, value.ToString());
        if (count <= 0)
        {
          this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.Show("数据更新失败!"); }));
        }
        else
        {
          bll.MainFileItem.IsChangeData = true;
        }
      }
      catch (Exception ex)
      {
        LogHelper.WriteLog(ex.Message, ex);
        this.ControlInvoke(new MethodInvoker(delegate { FrmMessage.ShowAutoHideMessageBox("更新发生异常！\n" + ex.Message); }));
        // Restores the cell's previous value so the grid does not show data that was never saved.
        e.NewValue = e.Value;
      }
    }

    //TreeView节点选中事件
    private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Nodes using image 2 show the scale header; toolStrip2_VisibleChanged also reads this flag.
      isShowScale = e.Node.ImageIndex == 2;
      // Resets the header and disables every toolbar button; the branches below enable the import
      // button again only where an import is allowed.
      SetControlVisible(false);
      ChangeBtn("");
      // A node whose Tag is the panel enum stands for the explanation text, which is shown in the
      // rich-text panel.
      if (e.Node.Tag is BillCommonHelper.ShowPanelEm)
      {
        ChangePanel(BillCommonHelper.ShowPanelEm.RICH_PANEL, e.Node.Text);
      }
      else
      {
        ChangePanel(BillCommonHelper.ShowPanelEm.VIEW_PANEL, e.Node.Text);
        TreeNode node = e.Node;

        // With no block structure, Excel rules apply: a kind "03" node clears the grid and enables
        // import, and any other node loads its data.
        if (blockStructureXMLModels == null || blockStructureXMLModels.Count == 0)
        {
          if ((node.Tag as TreeNodeTag).TreeInfo.KinId != "03")
          {
            LoadOlv(node);
          }
          else
          {
            BillOLV.Clear();
            ChangeBtn("importSummaryBtn");
          }
        }
        else
        {
          if (blockStructureXMLModels[0].ImportType == "Excel")
          {
            if ((node.Tag as TreeNodeTag).TreeInfo.KinId != "03")
            {
              LoadOlv(node);
            }
            else
            {
              BillOLV.Clear();
              ChangeBtn("importSummaryBtn");
            }
          }

          // This check runs separately from the Excel check above, and only one of the two can
          // match. XML mode hides the limit-price legend, enables import on kind "00" nodes after
          // loading them, and clears the grid on kind "03" nodes with import left disabled.
          if (blockStructureXMLModels[0].ImportType == "Xml")
          {
            SetControlVisibleXianjia(false);

            if ((node.Tag as TreeNodeTag).TreeInfo.KinId != "03")
            {
              LoadOlv(node);
              if ((node.Tag as TreeNodeTag).TreeInfo.KinId == "00")
              {
                ChangeBtn("importSummaryBtn");
              }
            }
            else
            {
              BillOLV.Clear();
            }
          }
        }



      }
    }

    private void toolStrip2_VisibleChanged(object sender, EventArgs e)
    {
      // The scale label and the save button are never shown together: scale nodes are read-only
      // here.
      lbl_Scale.Visible = isShowScale;
      saveBTN.Visible = !isShowScale;
    }

    private void ViewPanel_Paint(object sender, PaintEventArgs e)
    {
      // Draws a 1 px light-gray border on all four sides. The same handler is attached to all four
      // content panels.
      ControlPaint.DrawBorder(e.Graphics, (sender as Control).ClientRectangle, Color.FromArgb(211, 211, 211), 1,
                              ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid,
                              Color.FromArgb(211, 211, 211), 1, ButtonBorderStyle.Solid, Color.FromArgb(211, 211, 211),
                              1, ButtonBorderStyle.Solid);
    }

    private void pcb_QuestionHelper_Click(object sender, EventArgs e)
    {
      // Shows the import rules built from the Excel template. The template's presence is checked
      // under bll.ConfigWorkPath, but the file is read from excelHelper.WorkPath.
      string excelConfigName = "ExcelModel.xml";
      bool result = IsWork(bll.ConfigWorkPath, excelConfigName);
      if (!result)
      {
        FrmMessage.ShowAutoHideMessageBox("未找到模板文件！");
        return;
      }

      var matchList = new List<MatchSheet>();
      var matchs = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(
        Path.Combine(excelHelper.WorkPath, excelConfigName), "Data");
      foreach (var t in matchs)
      {
        var ms = new MatchSheet { IsMatch = false, IsMust = t.IsMust, MatchName = t.SheetName, ExcelDataMath = t };
        matchList.Add(ms);
      }

      string str = string.Empty;
      // Both a summary sheet and a bill sheet that have data are required; without either, the
      // missing-configuration message is shown instead.
      MatchSheet matchSheetSummary = matchList.Find(c => c.ExcelDataMath.IsHasData() && c.ExcelDataMath.ModelType.Equals("ProjectSummary"));
      MatchSheet matchSheetBill = matchList.Find(c => c.ExcelDataMath.IsHasData() && c.ExcelDataMath.ModelType.Equals("BillTable")); ;

      if (matchSheetSummary != null && matchSheetBill != null)
      {
        // ConstractValue holds ';'-separated entries, and only entries with at least one ':' are
        // used. The column name is everything before the last colon: "A:B:C" splits into A, B and
        // C, the name is rebuilt as "A:B", and C is dropped. Each name is appended in quotes
        // followed by 、.
        var summaryAllowColumns = matchSheetSummary.ExcelDataMath.ConstractValue.Split(';');
        str = "1、投标清单中必须包含《" + matchSheetSummary.ExcelDataMath.SheetName + "》" + Environment.NewLine;
        str = str + "2、《" + matchSheetSummary.ExcelDataMath.SheetName + "》必须包含列：";
        foreach (var t in summaryAllowColumns)
        {
          string[] str1 = t.Split(':');
          if (str1.Length < 2)
          {
            continue;
          }

          var str2 = new string[2];
          for (int i = 0; i < str1.Length - 1; i++)
          {
            str2[0] = str2[0] + str1[i] + ":";
          }

          str2[0] = str2[0].Substring(0, str2[0].Length - 1);
          str2[1] = str1[str1.Length - 1];
          str = str + "\"" + str2[0] + "\"" + "、";
        }

        // Trims the final 、. If no entries qualified, this trims the last character of the
        // preceding text instead.
        str = str.Substring(0, str.Length - 1) + Environment.NewLine;
        str = str + "3、《" + matchSheetSummary.ExcelDataMath.SheetName + "》" + "中项目或费用名称列若含有“工程量清单部分”，则“工程量清单部分”下的项必须有对应的sheet页，同时每个sheet页都必须包含列：";

        // Lists the bill sheet's required columns with the same name-before-last-colon rule.
        var billAllowColumns = matchSheetBill.ExcelDataMath.ConstractValue.Split(';');
        foreach (var t in billAllowColumns)
        {
          string[] str1 = t.Split(':');
          if (str1.Length < 2)
          {
            continue;
          }

          var str2 = new string[2];
          for (int i = 0; i < str1.Length - 1; i++)
          {
            str2[0] = str2[0] + str1[i] + ":";
          }

          str2[0] = str2[0].Substring(0, str2[0].Length - 1);
          str2[1] = str1[str1.Length - 1];
          str = str + "\"" + str2[0] + "\"" + "、";
        }

        str = str.Substring(0, str.Length - 1) + Environment.NewLine;
        str = str + "4、上述3“工程量清单部分”下的sheet页中，序号列必须为3列，3列单元格的字符拼接值作为项目编码，和招标文件比对，若有出入视为不一致项，不允许导入" + Environment.NewLine;
        str = str + "5、上述3“工程量清单部分”下的sheet页中，除直接工程费单价、直接工程费、暂估单价外其余列数据均需与招标文件保持一致" + Environment.NewLine;
        str += "6、上述3“工程量清单部分”下的sheet页中若直接工程费单价和直接工程费为0或为空视为无效项，不允许导入";
        FrmMessage.Show(str, "清单导入规则说明", FrmMessageType.AutoClose);
      }
      else
      {
        FrmMessage.Show("缺少清单配置文件，请联系管理员！", FrmMessageType.AutoClose);
      }
    }
    #endregion

    #region 方法

    //初始化
    private void InitLoad(string path)
    {
      // Each failed check shows a message but the method carries on. If any check fails, both work
      // paths fall back to the application's base directory before the adapter is initialised.
      bool initSuccess = true;
      string verifyPath = excelHelper.BillTemplateDbPath;
      // The project folder must contain bill.mdb.
      if (IsWork(path, "bill.mdb"))
      {
        bll.MdbWorkPath = path;
      }
      else
      {
        MessageBox.Show(@"该项目下找不到清单数据文件！");
        initSuccess = false;
      }

      // Must run before the IsWork(verifyPath) check below, because it fills
      // excelHelper.ConfigFilesName, the list that check verifies.
      if (!GetConfigs(verifyPath, "TotalExcelConfig.xml"))
      {
        MessageBox.Show(@"缺少清单展示配置文件！");
        initSuccess = false;
      }

      if (IsWork(verifyPath))
      {
        bll.ConfigWorkPath = verifyPath;
      }
      else
      {
        MessageBox.Show(@"缺少清单展示模板文件！");
        initSuccess = false;
      }

      if (!initSuccess)
      {
        bll.MdbWorkPath = AppDomain.CurrentDomain.BaseDirectory;
        bll.ConfigWorkPath = AppDomain.CurrentDomain.BaseDirectory;
      }

      // The adapter is always initialised, even after a failure, using bill.mdb under whatever
      // MdbWorkPath ended up as.
      bll.DataAdapterInstance = dataAdapter.Init(Path.Combine(bll.MdbWorkPath, "bill.mdb"), "02", bll.ConfigWorkPath);

      // Configuration must load before the tree, because building the tree selects a node and its
      // handler reads blockStructureXMLModels.
      GetXmlConfig();

      LoadTreeView();
      GetAndSetPriceInfo();
    }

    //验证工作目录
    private bool IsWork(string path, string verifyType = "")
    {
      // A null or empty path never counts as a work directory.
      if (string.IsNullOrEmpty(path))
      {
        return false;
      }

      List<string> fileList;
      // Checks either the single named file or every comma-separated name from ConfigFilesName.
      if (!string.IsNullOrEmpty(verifyType))
      {
        fileList = new List<string> { verifyType };
      }
      else
      {
        fileList = excelHelper.ConfigFilesName.Split(',').ToList();
      }

      // True only if every file exists. An empty name combines to the folder itself, which
      // File.Exists rejects, so an empty ConfigFilesName fails the check.
      return fileList.Select(item => Path.Combine(path, item)).All(File.Exists);
    }

    //获取配置 获取配置文件中需要验证的组件文件
    private bool GetConfigs(string path, string configXmlName)
    {
      try
      {
        if (string.IsNullOrEmpty(path))
        {
          return false;
        }

        string pathCombine = Path.Combine(path, configXmlName);
        if (!File.Exists(pathCombine))
        {
          LogHelper.WriteLog("文件不存在：" + pathCombine);
          return false;
        }

        // Collects the FileName of each entry and stores the names comma-joined. A null result
        // throws inside the try and returns false.
        var fGroup = XmlSerializerHelper.DeserializerFromFile<List<FileConfig>>(pathCombine, "Data");
        var files = fGroup.Select(c => c.FileName).ToList();
        excelHelper.ConfigFilesName = String.Join(",", files.ToArray());
        return true;
      }
      catch (Exception ex)
      {
        LogHelper.WriteLog("异常", ex);
        return false;
      }
    }

    /// <summary>
    /// 加载olv
    /// </summary>
    /// <param name="treeNodeTag"></param>
    private void LoadOlv(TreeNode treeNodeTag)
    {
      // Runs under the progress message, but the grid load itself is marshalled onto the UI thread
      // because it builds BillOLV's columns. It also refills fieldType and olvEditColumnsNameList.
      LoadHelper.ShowMsg(msg =>
      {
        msg.Message = "正在加载数据，请稍后...";
        try
        {
          this.ControlInvoke(new MethodInvoker(delegate
          {
            int rowCount;
            bll.LoadOlvOpreation(treeNodeTag, BillOLV, fieldType, headerFormatStyle1, out olvEditColumnsNameList,
                                 out rowCount);
          }));
        }
        catch (Exception ex)
        {
          LogHelper.WriteLog(ex.Message, ex);
          this.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowAutoHideMessageBox("加载投标文件错误！\n" + ex.Message); }));
        }
      });
    }

    private void LoadTreeView()
    {
      // If bll cannot build the tree, the panel map is left as it was and no node is selected.
      bool result = bll.LoadTreeViewForXml(ProjectTreeView);
      if (!result)
      {
        return;
      }

      paneDic.Clear();
      paneDic.Add(BillCommonHelper.ShowPanelEm.VIEW_PANEL, ViewPanel);
      paneDic.Add(BillCommonHelper.ShowPanelEm.RICH_PANEL, RichBoxPanel);
      ChangePanel(BillCommonHelper.ShowPanelEm.VIEW_PANEL, string.Empty);
      // Selects the second root node when basic information is configured and the first otherwise.
      // Setting SelectedNode raises AfterSelect, which loads that node's view.
      bool hasBasic = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetListBasicInformation();

      if (hasBasic)
      {
        ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[1];
      }
      else
      {
        ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[0];
      }
    }

    //动态设置控件是否可见
    private void SetControlVisible(bool isVisible)
    {
      // Whatever the argument, the rich-text panel is always hidden here.
      label1.Visible = isVisible;
      label2.Visible = isVisible;
      lblExceedCount.Visible = isVisible;
      lblRed.Visible = isVisible;
      panel1.Visible = isVisible;
      RichBoxPanel.Visible = false;
    }

    private void SetControlVisibleXianjia(bool isVisible)
    {
      // Shows or hides the limit-price legend and the import-rules help icon.
      pictureBox1.Visible = isVisible;
      label7.Visible = isVisible;
      pcb_QuestionHelper.Visible = isVisible;
    }

    //设置按钮可用
    private void ChangeBtn(string name)
    {
      // Enables only the button whose Name equals the argument, so passing "" disables them all.
      foreach (ToolStripButton button in stripBtnList)
      {
        button.Enabled = (button.Name.Equals(name));
      }
    }

    //显示面板
    private void ChangePanel(BillCommonHelper.ShowPanelEm em, string selectedText)
    {
      foreach (KeyValuePair<BillCommonHelper.ShowPanelEm, Panel> pair in paneDic)
      {
        // Exactly one registered panel stays visible: the one whose key matches.
        pair.Value.Visible = (em == pair.Key);
      }

      switch (em)
      {
        case BillCommonHelper.ShowPanelEm.RICH_PANEL:
          {
            // Fills the editor with the explanation stored under the root id.
            bll.LoadExplain(RichBox, bll.RootId);
            break;
          }
        case BillCommonHelper.ShowPanelEm.VIEW_PANEL:
          {
            pnl_Scale.Visible = isShowScale;
            lbl_Scale.Visible = isShowScale;
            if (isShowScale)
            {
              // Needs a selected node with a TreeNodeTag whenever the scale is shown.
              bll.GetScale(lbl_Scale, (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id, selectedText);
            }

            break;
          }
      }
    }

    private void CallBackForImportExcel(IAsyncResult ar)
    {
      // Runs on a pool thread when ImportData completes. It marshals to the tree's thread to
      // rebuild the tree from the imported data and re-enables the tree that was disabled at
      // import start.
      LoadHelper.ShowMsg(showMsg => ProjectTreeView.Invoke(new EventHandler(delegate
      {
        bll.ImportExcel(ProjectTreeView);
        ProjectTreeView.Enabled = true;
      })));
    }

    #region 导入清单相关文件
    private void ImportExcel(string fileName, TreeNode selectedNode)
    {
      // Reloads the statistics and total-check configurations on every import by appending the
      // file names directly to BillTemplateDbPath.
      dataAdapter.Statictics =
        XmlSerializerHelper.DeserializerFromFile<List<StaticticsResfreshModel>>(excelHelper.BillTemplateDbPath + "StatisticsConfig.xml",
                                                                                "Data");
      excelHelper.TotalCheckConfigList =
        XmlSerializerHelper.DeserializerFromFile<List<ReportTotalCheckConfigModel>>(excelHelper.BillTemplateDbPath + "TotalCheckConfig.xml",
                                                                                    "Total");
      hasExceedLimitPrice = false;
      this.selectedNode = selectedNode;
      // The construct id comes from the tree's current selection, which both callers also pass in
      // as selectedNode.
      string constructId = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
      OpenFileDialog file = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.xlsx;*.xls");
      if (file == null || string.IsNullOrEmpty(file.FileName))
      {
        return;
      }
      string fileToImport = file.FileName;

      string fileNeedChecked = fileName;
      bool result = IsWork(bll.ConfigWorkPath, fileNeedChecked);
      if (!result)
      {
        FrmMessage.ShowModal("未找到模板文件！");
        return;
      }

      // A nonzero result stops the import and shows the checker's message.
      int checkResult =
        excelHelper.ImportFileCheck(fileToImport, fileNeedChecked, out string checkMsg);
      if (!checkResult.Equals(0))
      {
        FrmMessage.ShowModal(checkMsg);
        return;
      }

      // Existing data for this construct is overwritten only after the user answers Yes.
      if (bll.IsHaveData(constructId))
      {
        System.Windows.Forms.DialogResult dr = MessageBox.Show("已有数据，继续导入将会删除之前的数据！\n是否继续导入数据？", "警告",
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        if (dr == DialogResult.No)
        {
          return;
        }
      }

      var show = new ShowCheckExcelForm();
      show.InitView(excelHelper); //绑定数据

      show.Parent = Owner;
      show.StartPosition = FormStartPosition.CenterParent;
      // The preview dialog is shown before analysis; Cancel ends the import without changing
      // anything.
      DialogResult resultCheck = show.ShowDialog();
      show.Dispose();
      if (resultCheck == DialogResult.Cancel) return;

      LoadHelper.ShowMsg(showMsg =>
      {
        showMsg.Message = "正在导入清单相关文件...";

        //设置不可用，防止连续导入多次
        this.ControlInvoke(new MethodInvoker(() => ProjectTreeView.Enabled = false));

        try
        {
          // Analyses the sheets in excelHelper.MatchList and may set hasExceedLimitPrice through
          // the ref parameter.
          BillCommonHelper.IMPORT_RESULT importResult = excelHelper.AnalysisData(excelHelper.MatchList, constructId, ref hasExceedLimitPrice);
          if (importResult != BillCommonHelper.IMPORT_RESULT.SAVE_SUCCESS)
          {
            this.ControlInvoke(new MethodInvoker(() => ProjectTreeView.Enabled = true));
            // These two results show the mapped error text. Any other failure is a bill match
            // error and opens the error list form.
            if (importResult == BillCommonHelper.IMPORT_RESULT.MATCH_FAIL_OTHER
              || importResult == BillCommonHelper.IMPORT_RESULT.ANALYSIS_ERROR)
            {
              this.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("导入错误:"
                                                                                + excelHelper.DicError[importResult]); }));
              return;
            }

            //工程量清单匹配错误
            this.ControlInvoke(
              new MethodInvoker(() =>
              {
                var from = new BillErrorForm();
                from.LoadOlView(excelHelper);
                from.Parent = Owner;
                from.StartPosition = FormStartPosition.CenterParent;
                from.ShowDialog();
              }));
            return;
          }

          // ImportData runs asynchronously and CallBackForImportExcel rebuilds the tree when it
          // finishes; isFillData is set before that work completes.
          AsyncCallback callback = CallBackForImportExcel;
          delegateTableErrCall.BeginInvoke(callback, null);
          isFillData = true;
        }
        catch (Exception ex)
        {
          LogHelper.WriteLog(ex.Message, ex);
          this.ControlInvoke(new MethodInvoker(delegate
          {
            FrmMessage.ShowModal("导入错误:" + ex.Message);
            ProjectTreeView.Enabled = true;
          }));
        }
      });
    }

    /// <summary>
    /// Imports an XML bill. Unlike the Excel path, it has no template check, no overwrite prompt
    /// and no preview.
    /// </summary>
    private void ImportXml(TreeNode selectedNode)
    {
      dataAdapter.Statictics =
        XmlSerializerHelper.DeserializerFromFile<List<StaticticsResfreshModel>>(excelHelper.BillTemplateDbPath + "StatisticsConfig.xml",
                                                                                "Data");
      excelHelper.TotalCheckConfigList =
        XmlSerializerHelper.DeserializerFromFile<List<ReportTotalCheckConfigModel>>(excelHelper.BillTemplateDbPath + "TotalCheckConfig.xml",
                                                                                    "Total");
      var xmlHelper = new CommonHelper();
      hasExceedLimitPrice = false;
      this.selectedNode = selectedNode;
      string constructId = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
      OpenFileDialog file = FileOperateHelper.GetOpenFileSelectDialog("导入文件", "*.XML;*.xml");
      if (file == null || string.IsNullOrEmpty(file.FileName))
      {
        return;
      }
      string fileToImport = file.FileName;

      // The importer reads the chosen file using the two XML model lists loaded by GetXmlConfig.
      xmlHelper.sourbillFile = fileToImport;
      xmlHelper.staticticsXMLModels = staticticsXMLModels;
      xmlHelper.blockStructureXMLModels = blockStructureXMLModels;
      LoadHelper.ShowMsg(showMsg =>
      {
        showMsg.Message = "正在导入清单相关文件...";

        //设置不可用，防止连续导入多次
        this.ControlInvoke(new MethodInvoker(() => ProjectTreeView.Enabled = false));

        try
        {
          showMsg.Message = "正在进行清单相关文件数据清算检查...";
          bool istrue = xmlHelper.XmlFormatCheck();
          if (!istrue)
          {
            this.ControlInvoke(new MethodInvoker(() => ProjectTreeView.Enabled = true));
            if (!istrue)
            {
              string erro = string.Empty;
              // Each error line ends with ";\r\n", so the errors "a" and "b" become
              // "a;\r\nb;\r\n".
              foreach (string s in xmlHelper.lstErro)
              {
                erro = erro + s + ";\r\n";
              }
              this.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("导入错误:" + erro); }));
              return;
            }
          }
          else
          {
            //清单表解析入库
            showMsg.Message = "正在进行清单相关文件数据解析入库...";
            // The steps run in order: parse into the database, compute statistics, update the
            // import status, then refresh the header prices.
            xmlHelper.XmlParseToAccessDB("Tenderer");
            //清单统计数数据入库
            showMsg.Message = "正在进行清单数据统计计算...";
            xmlHelper.XmlParseToAccessDB_Tj();
            showMsg.Message = "正在进行状态更新...";
            xmlHelper.UpdateIMPORT();
            GetAndSetPriceInfo();

            #region 刷新导航树
            // Invoke blocks until the UI thread has selected the first child of the third root
            // node, which raises AfterSelect. The tree must have that shape.
            this.Invoke(new EventHandler(delegate
            {
              ProjectTreeView.SelectedNode = ProjectTreeView.Nodes[2].Nodes[0];
              ProjectTreeView.Enabled = true;
            }));

            bll.MainFileItem.IsChangeData = true;
            isFillData = true;
            #endregion
          }
        }
        catch (Exception ex)
        {

          LogHelper.WriteLog(ex.Message, ex);
          this.ControlInvoke(new MethodInvoker(delegate
          {
            FrmMessage.ShowModal("导入错误:" + ex.Message);
            ProjectTreeView.Enabled = true;
          }));
        }
      });
    }
    #endregion
    private string GetControlPriceFromDb()
    {

      // Reads the control price stored under info code ZBKZJSUM; a missing row or DBNull gives an
      // empty string.
      object obj = AccessHelper.ExecuteScalar("select INFO_CONTENT from obe_project_Information where INFO_CODE = 'ZBKZJSUM'");
      if (obj is DBNull || obj == null)
        return "";
      return obj.ToString();
    }

    private void ImportData()
    {
      // Everything runs on the UI thread behind the progress message; ImportData is reached
      // through delegateTableErrCall.
      this.ControlInvoke(new MethodInvoker(delegate
      {
        LoadHelper.ShowMsg(showMsg =>
        {
          try
          {
            string strmsg;
            if (!DeleteData(out strmsg))
            {
              FrmMessage.Show("数据文件删除错误：" + strmsg);
              return;
            }

            showMsg.Message = "正在更新清单数据...";
            // The steps run in order: write the updated bill data, recompute project statistics
            // from feeModel.xml for the import id, mark the document changed, then refresh the
            // prices.
            excelHelper.UpdateData();

            string feeModelPath = Path.Combine(bll.ConfigWorkPath, "feeModel.xml");
            bll.StatisticsProject(feeModelPath, excelHelper.ImportId);

            bll.MainFileItem.IsChangeData = true;

            GetAndSetPriceInfo();

            // When the analysis found an over-limit price, the import node and any matching child
            // nodes are marked with the exceeded image.
            if (hasExceedLimitPrice)
            {
              //将节点改红
              if (selectedNode != null)
              {
                this.ControlInvoke(new MethodInvoker(() => selectedNode.StateImageKey = "exceeded.png"));
              }

              JudgeUpLimit();
            }

            InputMessageReminder();
          }
          catch (Exception ex)
          {
            LogHelper.WriteLog(ex.Message, ex);
            this.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("更新数据异常！\n" + ex.Message); }));
          }
        });
      }), false);
    }

    private void ModifyValue(ref Dictionary<string, string> valueDicInput)
    {
      // Works on a deep copy, so the caller's dictionary is left unchanged.
      var valueDic = valueDicInput.DeepCloneBySerialize();
      string path = Path.Combine(BillCommonHelper.BidEditPath, "BidPrice_" + BillCommonHelper.PricePackId + ".xml");

      // When the pack's price file is missing, it is created by copying from the opening-list
      // folder using the price table index. An empty index, or a failed copy, ends the process.
      if (!File.Exists(path))//如果直接打开该页签
      {
        string priceIndex = BillCommonHelper.BidEditPath + "\\BidPriceTableIndex.xml";
        List<BidPriceTableItemInfo> prices =
            XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(
                                                                                  priceIndex, "BidPriceTableInfoList");
        if (prices == null || prices.Count == 0)
        {
          FrmErrorMessage.ShowDataNotCreateErrorModal("BP002");
          string errMsg = "初始化报价表失败：" + priceIndex + "文件中数据有误";
          LogHelper.WriteLog(errMsg);
          Environment.Exit(0);
        }

        foreach (BidPriceTableItemInfo item in prices)
        {
          // In pack mode only the item whose PackId matches is copied. Otherwise the first item is
          // copied and its PackId becomes the current one.
          if (BillCommonHelper.IsPack)
          {
            if (item.PackId == BillCommonHelper.PricePackId)
            {
              //创建投标报价表
              if (BidPriceModelHelper.CopyBidPriceFile(
                  Path.Combine(BillCommonHelper.BidEditDirectory, "BidOpeningList"), BillCommonHelper.BidEditPath, item))
              {
                BillCommonHelper.PricePackId = item.PackId;
                break;
              }
              else
              {
                Environment.Exit(0);
              }
            }
          }
          else
          {
            //创建投标报价表
            if (BidPriceModelHelper.CopyBidPriceFile(Path.Combine(BillCommonHelper.BidEditDirectory, "BidOpeningList"),
                                                     BillCommonHelper.BidEditPath, item))
            {
              BillCommonHelper.PricePackId = item.PackId;
              break;
            }
            else
            {
              Environment.Exit(0);
            }
          }
        }

        // 若不存在报价表则复制之前的标段的报价表
        path = Path.Combine(BillCommonHelper.BidEditPath, "BidPrice_" + BillCommonHelper.PricePackId + ".xml");
      }

      var gzmlCountModel = XmlSerializerHelper.DeserializerFromFile<bidPriceList>(path, "bidPriceList");
      if (valueDic != null)
      {
        foreach (KeyValuePair<string, string> dic in valueDic)
        {
          switch (dic.Key)
          {
            case "TOTAL":
              {
                double bidTota = 0;
                double.TryParse(dic.Value, out bidTota);
                // Stores the total with two decimals. When the unit contains 万, contentValue is
                // the total divided by 10000 with six decimals: 1234567.8 gives "1234567.80" and
                // "123.456780".
                gzmlCountModel.BidPrice.priceItem.Value = bidTota.ToString("F2");
                string unit = gzmlCountModel.BidPrice.priceItem.Unit;
                if (!string.IsNullOrEmpty(unit) && unit.Contains("万"))
                {
                  gzmlCountModel.BidPrice.priceItem.contentValue = (bidTota / 10000).ToString("F6");
                }
                else
                {
                  gzmlCountModel.BidPrice.priceItem.contentValue = gzmlCountModel.BidPrice.priceItem.Value;
                }

                break;
              }
            case "GFEE":
            case "SAFE_FEE":
            case "SHUIJIN_TOTAL":
            case "CUOSHI_TOTAL":
            case "SHITI_TOTAL":
            case "QTXM_TOTAL":
              {
                // Updates the other item whose Code equals the key. Its value is stored as given;
                // with a 万 unit, contentValue is divided by 10000 as "N2", so "250000" becomes
                // "25.00". A key with no matching item is skipped.
                OtherItem fee = gzmlCountModel.BidPrice.OtherItems.Find(c =>
                        !string.IsNullOrEmpty(c.Code) && c.Code.Equals(dic.Key));
                if (fee != null)
                {
                  fee.Value = dic.Value;
                  if (!string.IsNullOrEmpty(fee.Unit) && fee.Unit.Contains("万"))
                  {
                    float feeData;
                    float.TryParse(dic.Value, out feeData);
                    fee.contentValue = (feeData / 10000).ToString("N2");
                  }
                  else
                  {
                    fee.contentValue = dic.Value;
                  }
                }

                break;
              }
          }
        }
      }

      // Rewrites the whole price file with the updated model.
      XmlSerializerHelper.SerializerToFile(gzmlCountModel, path);
    }

    private bool DeleteData(out string msg)
    {
      msg = string.Empty;

      string pathXml = bidEditPath + "\\bill.xml";
      string pathPdf = bidEditPath + "\\bill.pdf";
      try
      {
        // The two exported files are deleted only when both exist. If just one exists, nothing is
        // deleted and the method still returns true.
        if (File.Exists(pathPdf) && File.Exists(pathXml))
        {
          File.Delete(pathPdf);
          File.Delete(pathXml);
        }

        return true;
      }
      catch (UnauthorizedAccessException)
      {
        // Known failures map to fixed messages, and anything else returns the full exception text,
        // so callers can show msg directly.
        msg = "调用方没有所要求的权限";
        LogHelper.WriteLog("异常：调用方没有所要求的权限");
        return false;
      }
      catch (IOException)
      {
        msg = "指定的文件正在使用";
        LogHelper.WriteLog("异常：指定的文件正在使用");
        return false;
      }
      catch (Exception ex)
      {
        msg = ex.ToString();
        LogHelper.WriteLog("异常：" + ex);
        return false;
      }
    }
    /// <summary>
    /// 如果超过限价就将节点额外标注
    /// </summary>
    private void JudgeUpLimit()
    {
      List<LimitPriceTable> limitTable = null;
      // A missing limit-price file, or an empty one, leaves every node unmarked.
      string filename = Path.Combine(bll.ConfigWorkPath, "BQZBLimitPriceTable.xml");
      if (File.Exists(filename))
      {
        limitTable = XmlSerializerHelper.DeserializerFromFile<List<LimitPriceTable>>(filename, "limitPriceTableList");
      }
      if (limitTable != null && limitTable.Count > 0)
      {
        // Scans the direct children of the import node. A child is marked when its text and its
        // TreeInfo.ProjectName both equal a table entry's ProjectName and its SQL, completed with
        // the quoted node id (quotes doubled), reports the price as exceeded.
        foreach (TreeNode item in selectedNode.Nodes.Cast<TreeNode>().Where(item =>
                (from lpt in limitTable
                 where !string.IsNullOrEmpty(item.Text) && !string.IsNullOrEmpty(lpt.ProjectName) && item.Text == lpt.ProjectName
                 let tnt = item.Tag as TreeNodeTag
                 where tnt != null
                 let tvi = tnt.TreeInfo
                 where tvi != null
                 where !string.IsNullOrEmpty(lpt.ProjectName) && !string.IsNullOrEmpty(tvi.ProjectName) && lpt.ProjectName == tvi.ProjectName
                 where bll.IsExceedLimitPriceSql(tvi.Sql + "'" + tnt.Id?.Replace("'", "''") + "'")
                 select tnt).Any()
                                                                                 ))
        {
          this.ControlInvoke(new MethodInvoker(() => item.StateImageKey = "exceeded.png"));
        }
      }
    }

    private void GetAndSetPriceInfo()
    {
      // Resets the over-limit look before recomputing; the total comes from info code GCGCZZJX.
      pictureBox2.Visible = false;
      lblBidTotalPrice.ForeColor = Color.Black;

      string totalPrice = GetTotalPriceFromBill();
      this.ControlInvoke(
        new MethodInvoker(
          () => lblBidTotalPrice.Text = (!string.IsNullOrEmpty(totalPrice)
                                           ? totalPrice
                                           : "0")));
      string controlTotalPrice = GetControlPriceFromDb();//招标控制价

      this.ControlInvoke(new MethodInvoker(() =>
      {
        // A missing or zero control price hides the control-price labels; otherwise the bid total
        // turns red, with the icon shown, when it is above the control price.
        if (!string.IsNullOrEmpty(controlTotalPrice) && Convert.ToDouble(controlTotalPrice) != 0)
        {
          lblControlTotalPrice.Text = controlTotalPrice;
          if (!string.IsNullOrEmpty(totalPrice) &&
              Convert.ToDouble(totalPrice) > Convert.ToDouble(controlTotalPrice))
          {
            pictureBox2.Visible = true;
            lblBidTotalPrice.ForeColor = Color.Red;
            // Both branches lay the labels out again because the AutoSize bid label changes width
            // with its text. With the bid label at x 385 and width 60, label5 moves to 451, and
            // its width of 75 puts the control price at 532.
            label5.Location = new Point(
                                        lblBidTotalPrice.Location.X + lblBidTotalPrice.Width + 6,
                                        label5.Location.Y);
            lblControlTotalPrice.Location = new Point(
                                                      label5.Location.X + label5.Width + 6,
                                                      lblControlTotalPrice.Location.Y);
          }
          else
          {
            label5.Location = new Point(
                                        lblBidTotalPrice.Location.X + lblBidTotalPrice.Width + 6,
                                        label5.Location.Y);
            lblControlTotalPrice.Location = new Point(
                                                      label5.Location.X + label5.Width + 6,
                                                      lblControlTotalPrice.Location.Y);
          }
        }
        else
        {
          lblControlTotalPrice.Visible = false;
          label5.Visible = false;
        }
      }), false);
    }

    //刷新清单
    private void RefreshView()
    {
      LoadTreeView();
    }

    //导出清单xml文件
    private void BillExport()
    {
      // Writes bill.xml into the bill database folder, the same file DeleteData removes before
      // edits.
      bll.ExportBill(Path.Combine(bll.MdbWorkPath, "bill.xml"));
    }

    //获取金额
    private string GetTotalPriceFromBill(string infoCode = "GCGCZZJX")
    {
      return bll.GetProjectInfo(infoCode);
    }

    /// <summary>
    /// 获取清单中单元格的标识
    /// </summary>
    private void InputMessageReminder()
    {
      // Asks the adapter which inputs are still missing for the selected construct. When there are
      // any, the list is shown with a warning appended.
      this.ControlInvoke(new MethodInvoker(() =>
      {
        string constructId = (ProjectTreeView.SelectedNode.Tag as TreeNodeTag).Id;
        string str = dataAdapter.GetInputInfoForReminder(constructId);
        if (!string.IsNullOrEmpty(str))
        {
          str += "注意：不填写可能会对您的评标结果产生影响！";
          FrmMessage.Show(str, FrmMessageType.AutoClose);
        }
      }), false);
    }
    #endregion

    #region 公共接口

    /// <summary>
    /// 初始化不同的计价方式
    /// </summary>
    /// <param name="billType">传入的计价类型用 typeof（IBillExcelHelper）.Name 获取相应的接口类型</param>
    /// <param name="fileItem">多个文件读取索引对象</param>
    public void InitInterface(string billType, BidFileIndexItem fileItem)
    {

      // Resolves all three implementations by billType. excelHelper is assigned first, so the bll
      // and adapter lists, if not yet built, construct their instances with this helper.
      excelHelper = BaseFactory<IExcelHelper>.CreateHelper(billType, ExcelHelperList);
      bll = BaseFactory<IBLL<IExcelHelper>>.CreateHelper(billType, BllList);
      dataAdapter = BaseFactory<IBillDataAdapter<IExcelHelper>>.CreateHelper(billType, DataAdapterList);
      excelHelper.ExcelHelperInit();
      // Must run before InitProject, which depends on these fields.
      bll.MainFileItem = fileItem;
    }

    public void InitProject(string path)
    {
      // DeleteData looks for the exported files in this folder.
      bidEditPath = path;
      stripBtnList = new List<ToolStripButton>
        {
          importSummaryBtn
        };
      // Each call adds another subscription, so calling InitProject twice on one form runs each
      // handler twice.
      delegateTableErrCall += ImportData;
      delegateLoadTreeViewCall += RefreshView;
      delegateExportXml += BillExport;
      // Registers FloatCellEditorEx in ObjectListView's static editor registry, so every grid uses
      // it for double cells.
      ObjectListView.EditorRegistry.Register(typeof(double), typeof(FloatCellEditorEx));
      InitLoad(path);
    }

    /// <summary>
    /// 导出xml
    /// </summary>
    /// <returns></returns>
    public bool ExportXml()
    {
      bool result = true;
      try
      {
        //导出XML
        IAsyncResult iAsyncResult =
            delegateExportXml.BeginInvoke(null, null);
        // EndInvoke waits for the export and rethrows any exception from BillExport, which the
        // catch below reports.
        delegateExportXml.EndInvoke(iAsyncResult);

      }
      catch (Exception ex)
      {
        result = false;
        LogHelper.WriteLog(ex.Message, ex);
        FrmMessage.ShowAutoHideMessageBox("导出XML文件错误！\n" + ex.Message);
      }
      finally
      {
        // The change flag is cleared only when the export succeeded.
        if (result)
        {
          bll.MainFileItem.IsChangeData = false;
        }
      }
      return result;
    }

    /// <summary>
    /// 获取汇总 清单模板页中的金额
    /// </summary>
    /// <returns></returns>
    public string GetProjectInfo(string infoCode = "GCGCZZJX")
    {
      return bll.GetProjectInfo(infoCode);
    }

    /// <summary>
    /// 获取清单中的价格
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, string> GetAllValue()
    {
      // The keys it returns, such as TOTAL and GFEE, are the ones ModifyValue writes into the
      // price file.
      return bll.GetAllPriceInfo();
    }

    /// <summary>
    /// 获取信息提示是否忽略
    /// </summary>
    /// <returns></returns>
    public bool IsMessageReminderPass()
    {
      // An empty result passes at once. Otherwise the missing items are listed and only a Yes
      // answer passes.
      string result = dataAdapter.GetInputInfo(bll.RootId);
      if (!string.IsNullOrEmpty(result))
      {
        result += " 对您的评标结果产生影响,是否继续?";
        return FrmMessage.Show(result, FrmMessageType.AskYesNo) == DialogResult.Yes;
      }

      return true;
    }

    /// <summary>
    /// 获取校验是否忽略
    /// </summary>
    /// <returns></returns>
    public bool IsFinalDataCheckPass()
    {
      // This check fills excelHelper.MatchErrorList. When it is empty the check passes; otherwise
      // the error form opens and only an Ignore result passes.
      dataAdapter.GetFinalDataCheckInfo(bll.RootId);
      if (excelHelper.MatchErrorList == null || excelHelper.MatchErrorList.Count == 0)
      {
        return true;
      }

      var from = new BillErrorForm();
      from.LoadOlView(excelHelper.MatchErrorList);
      from.Parent = Owner;
      from.StartPosition = FormStartPosition.CenterParent;
      DialogResult dr = from.ShowDialog();
      return dr.Equals(DialogResult.Ignore);
    }

    public void SendPriceSyncMsg()
    {
      Dictionary<string, string> valueDic = GetAllValue();
      // Removes the price file named by PriceFileItem before ModifyValue writes the new prices.
      string path = Path.Combine(BillCommonHelper.BidEditPath, BillCommonHelper.PriceFileItem.FileNameWithExt);
      if (File.Exists(path))
      {
        File.Delete(path);
      }

      //修改相应价格
      ModifyValue(ref valueDic);

      if (ReceiveMessageHandle != null)
      {
        // Sends the updated price dictionary to subscribers as a SyncBidPrice action; nothing is
        // sent when no handler is attached.
        ReceiveMessageHandle(new BroadcastMsg
        {
          Action = ActionTypeEnum.SyncBidPrice,
          ObjectData = valueDic
        });
      }
    }
    #endregion
  }
}
