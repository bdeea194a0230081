/*
 * Runs an import wizard that maps the worksheets of one Excel file to bill tables and saves that
 * mapping. On load, NPOI reads the workbook's sheet names and puts them in the summary combo box.
 * Choosing a sheet scans its rows for the row naming the bill list and turns each numbered row
 * after it into a bill-table entry shown in the list view. OK checks that every listed sheet
 * exists in the workbook, appends an entry for the chosen summary sheet, and writes the whole list
 * to ExcelModel.xml before closing with DialogResult.OK.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.Bill.HB;
using WELRITEC.EngineeringBill.Common;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ObjectListViewEx;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using System.Text.RegularExpressions;

namespace WELRITEC.EngineeringBill
{
    public partial class FrmImportExcelConfig : global::SkinForm.FormUI.FrmSkin
    {
        public FrmImportExcelConfig(string excelFileFullPath)
        {
            InitializeComponent();

            this.btnCancel.BackColor = Colors.CancelBackColor;
            this.btnCancel.ForeColor = Colors.CancelForeColor;

            this.btnOK.BackColor = Colors.SKIN_BG;
            this.btnOK.ForeColor = Colors.SKIN_FOREGROUND;
            // The path must be stored here because the Load handler reads it through InitData;
            // nothing else sets it.
            this._excelFileFullPath = excelFileFullPath;
            this.InitializeCustomComponent();
        }

        private string _excelFileFullPath;
        /// <summary>
        /// Holds the sheet names read from the workbook, in workbook order; btnOK_Click validates
        /// each entry's SheetName against this list.
        /// </summary>
        private List<string> sheetList = new List<string>();
        /// <summary>
        /// Set from the combo box text whenever the selection changes, and used as both Name and
        /// SheetName of the summary entry added on OK.
        /// </summary>
        public string sheetName { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        private string msg;
        /// <summary>
        /// Kept so its Name can be set to "isMust", which the CellOver handler matches to find this
        /// column.
        /// </summary>
        private OLVColumn _colSelect;

        private void FrmImportExcelConfig_Load(object sender, EventArgs e)
        {
            InitData();

            Win32Utility.SetCueText(cbxSummary, "请选择汇总表所对应的工作表名称");
        }


        /// <summary>
        /// 赋值olv控件的数据
        /// </summary>
        public void InitializeCustomComponent()
        {
            #region 对照列表

            // Three columns bound to the ExcelData properties Name, StartRow and IsMust are added
            // here; the designer creates its own columns but never adds them to this list view.
            this.olvSheetMatchList.OwnerDraw = true;
            this.olvSheetMatchList.Columns.Add(SetOlvColumn("工程量清单表", "Name", true, 120, HorizontalAlignment.Center, headerFormatStyle1));
            this.olvSheetMatchList.Columns.Add(SetOlvColumn("数据起始行", "StartRow", false, 200, HorizontalAlignment.Center, headerFormatStyle1));
            //导入数据
            this.olvSheetMatchList.Columns.Add(_colSelect = SetOlvColumn("是否导入", "IsMust", false, 200, HorizontalAlignment.Center, headerFormatStyle1));
            _colSelect.Name = "isMust";
            _colSelect.CheckBoxes = true;
            _colSelect.IsEditable = false;
            this.olvSheetMatchList.Enabled = true;

            #endregion
        }

        /// <summary>
        /// 设置olvColumn列的显示信息
        /// </summary>
        /// <param name="title">列名</param>
        /// <param name="width">列宽度</param>
        /// <param name="aspectName">显示的数据对象字段名称</param>
        /// <param name="textAlignType">文本框显示的原格式</param>
        /// <returns></returns>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType, HeaderFormatStyle headerFormatStyle, string name = "")
        {
            // MinimumWidth is set equal to the starting width, so a column can grow but never
            // shrink below the width given; name defaults to an empty string.
            OLVColumn olvColumn = new OLVColumn();
            olvColumn.Name = name;
            olvColumn.Text = title;
            olvColumn.AspectName = aspectName;
            olvColumn.FillsFreeSpace = isFillFreeSpace;
            olvColumn.Width = width;
            olvColumn.MinimumWidth = width;
            olvColumn.TextAlign = textAlignType;
            olvColumn.HeaderFormatStyle = headerFormatStyle;

            olvColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvColumn.HeaderFont = new Font("Microsoft Yahei", 14, GraphicsUnit.Pixel);
            return olvColumn;
        }

        public void SetOlvStyle(ObjectListView olv)
        {
            // Themed headers are turned off before the shared manager styles the list, passing 40
            // and 40 as it expects.
            olv.HeaderUsesThemes = false;
            FrmMainControl.Manager.SetOlvStyle(olv, 40, 40);
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Rows exist only after a summary sheet has been picked and at least one numbered row
            // was found, so an empty list means there is nothing to save.
            if (olvSheetMatchList.Items.Count < 1)
            {
                FrmMessage.Show("请选择合适的汇总表对应项");
                return;
            }

            List<BillProject.DataModel.ExcelData> dataList = olvSheetMatchList.Objects as List<BillProject.DataModel.ExcelData>;
            // Every bill entry took its sheet name from a cell in the summary sheet, so a name
            // with no matching worksheet stops the save before anything is written.
            foreach (var item in dataList)
            {
                if (!sheetList.Contains(item.SheetName.ToString()))
                {
                    FrmMessage.Show("导入的excel文件中不包含名称为'" + item.SheetName.ToString() + "'的工作表，请检查");
                    return;
                }
            }
            // The summary sheet is added last as its own entry. In ConstractValue each entry reads
            // index:FIELD,type,flag,column letter,header, and the index is the zero-based position
            // of the letter, so 2 pairs with C.
            dataList.Add(new BillProject.DataModel.ExcelData()
            {
                Name = sheetName,
                IsMust = true,
                SheetName = sheetName,
                TableName = "obe_project_summary",
                StartRow = 4,
                ConstractValue = "0:DISP_NO,string,true,A,序号;1:SUMMARY_NAME,string,true,B,项目或费用名称;2:TOTAL,double,false,C,金额;3:REMARK,string,false,D,备注"
            });

            if (dataList != null)
            {
                // The full list, bill entries plus the summary entry, overwrites ExcelModel.xml in
                // Consts.BillDBPath, passing "Data" to the serializer.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BillProject.DataModel.ExcelData>>(dataList, "Data", Path.Combine(Consts.BillDBPath, "ExcelModel.xml"));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region olv控件事件

        private void olvSheetMatchList_CellEditStarting(object sender, CellEditEventArgs e)
        {
        }

        private void olvSheetMatchList_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                var olvSheetMatchList = (ObjectListView)sender;
                // The row is redrawn before Cancel is set on the event args; any exception is only
                // logged, so the edit never reports an error to the user.
                olvSheetMatchList.RefreshItem(e.ListViewItem);
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 从excel文件读取数据到List
        /// </summary>
        /// <param name="excelFileFullPath">文件名称</param>
        /// <param name="msg">错误提示</param>
        /// <returns></returns>
        public List<string> LoadBillFile(string excelFileFullPath, ref string msg)
        {
            try
            {
                using (FileStream stream = File.Open(excelFileFullPath, FileMode.Open, FileAccess.Read))
                {
                    // WorkbookFactory accepts both .xls and .xlsx streams, so one code path serves
                    // either format.
                    IWorkbook workbook = WorkbookFactory.Create(stream);

                    // This local list hides the field of the same name; InitData assigns the
                    // result back to the field.
                    List<string> sheetList = new List<string>();

                    for (int k = 0; k < workbook.NumberOfSheets; k++)
                    {
                        var sheet = workbook.GetSheetName(k);

                        sheetList.Add(sheet);
                    }

                    return sheetList;
                }
            }
            catch (Exception ex)
            {
                // Any read failure is logged and yields an empty list, which leaves the summary
                // combo box empty; the error text is passed back in msg.
                Comm.Library.LogHelper.WriteLog(ex.Message);
                msg = ex.Message;
                return new List<string>();
            }
        }

        private void olvSheetMatchList_CellEditValidating(object sender, CellEditEventArgs e)
        {

        }

        private void olvSheetMatchList_CellOver(object sender, CellOverEventArgs e)
        {
            ((ObjectListView)sender).Cursor = Cursors.Default;
            // IsEditable belongs to the column, not the row, so it is switched each time the mouse
            // passes over a row: off with a No cursor for bill-table rows, on for any other table.
            if (e.Model != null)
            {
                if (e.Column.Name == "isMust")
                {
                    var obe = (BillProject.DataModel.ExcelData)e.Model;
                    if (obe.TableName == "obe_bill_table")
                    {
                        ((ObjectListView)sender).Cursor = Cursors.No;
                        e.Column.IsEditable = false;
                    }
                    else
                    {
                        e.Column.IsEditable = true;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitData()
        {
            // On a read failure this returns an empty list and puts the exception text in msg, so
            // the combo box is left empty.
            sheetList = LoadBillFile(_excelFileFullPath, ref msg);

            cbxSummary.Items.Clear();
            cbxSummary.Items.AddRange(sheetList.ToArray());
        }

        private void cbxSummary_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ms = "";

            sheetName = cbxSummary.Text;

            // Each row returned here is read by index: column 0 as the code and column 1 as the
            // name text.
            var list = Bill.HB.DBUtility.ExcelHelper.GetDatasFromSheet(_excelFileFullPath, sheetName, ref ms);

            List<BillProject.DataModel.ExcelData> lstE = new List<BillProject.DataModel.ExcelData>();
            // The scan starts after the first row whose second cell contains 工程量清单. If no row
            // matches, Find returns null, IndexOf gives -1, and scanning starts at row 0.
            var idx = list.IndexOf(list.Find(p => p[1].Contains("工程量清单")));
            for (int i = idx + 1; i < list.Count; i++)
            {
                var code = list[i][0];
                // Entries are collected only while the code cell is a plain integer. For codes
                // "1", "2", "" the scan makes two entries and stops at the blank; a code such as
                // "1.1" also ends the scan.
                if (code == "")
                    break;

                if (Regex.IsMatch(code, @"^\d+$"))
                {
                    lstE.Add(new BillProject.DataModel.ExcelData()
                    {
                        Name = list[i][1],
                        IsMust = true,
                        SheetName = list[i][1],
                        TableName = "obe_bill_table",
                        StartRow = 4,
                        ConstractValue = "0:DISP_NO,string,false,A,序号;1:BILL_CODE,string,true,B,项目编码;4:BILL_NAME,string,true,E,项目名称;5:PROJECT_ATTR,string,false,F,项目特征;6:UNIT,string,false,G,计量单位;7:QUANTITY,double,false,H,工程量;8:REMARK,string,false,I,备注"
                    });
                }
                else
                    break;
            }

            // Replaces any previous rows, so switching the summary sheet rebuilds the list from
            // that sheet alone.
            olvSheetMatchList.SetObjects(lstE);
        }
    }
}
