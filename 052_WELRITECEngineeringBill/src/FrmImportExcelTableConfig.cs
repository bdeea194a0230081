/*
 * Lets the user edit, for each required sheet template, how its columns map to spreadsheet
 * columns, and saves the result back to ExcelModel.xml. On load the template list is read from
 * that file, and only entries with IsMust set go into the left tree. Selecting an entry parses its
 * ConstractValue string into rows for the right-hand grid. Grid edits change those row objects in
 * place, with column indexes held to 0–25. OK rebuilds the string from the grid for the selected
 * entry and writes the whole list back, while LoadBillFile separately lists a workbook's sheet
 * names.
 */
using SkinForm.FormUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;



using System.IO;



using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.EngineeringBill.Common;
using Comm.Library;
using System.Text;

using Comm.Controls.VCL;
using ObjectListViewEx;
using NPOI.HSSF.UserModel;
using WELRITEC.Bill.HB.DBUtility;
using WELRITEC.BillProject.DataModel;
using WELRITEC.BaseModel;

namespace WELRITEC.EngineeringBill
{
    /// <summary>
    /// 造价文件导入
    /// </summary>
    public partial class FrmImportExcelTableConfig : FrmSkin
    {
        /// <summary>
        /// Excel文件全路径名
        /// </summary>
        private string _excelFileFullPath;


        string msg;
        /// <summary>
        /// Every entry read from ExcelModel.xml, required or not; the tree shows only the required
        /// ones, but OK writes this whole list back, so the others are kept.
        /// </summary>
        List<ExcelData> excelDataList;


        /// <summary>
        /// Holds the IsMust checkbox column built in InitializeCustomComponent.
        /// </summary>
        OLVColumn _colSelect;

        public FrmImportExcelTableConfig(string excelFileFullPath)
        {
            InitializeComponent();

            //样式处理
            this.btnCancel.BackColor = Colors.CancelBackColor;
            this.btnCancel.ForeColor = Colors.CancelForeColor;
            this.btnOK.BackColor = Colors.SKIN_BG;
            this.btnOK.ForeColor = Colors.SKIN_FOREGROUND;

            _excelFileFullPath = excelFileFullPath;

            // Runs after InitializeComponent because it adds columns to olvExcelConstract and
            // reuses headerFormatStyle1, both created there.
            InitializeCustomComponent();
        }

        private void FrmImportExcelConfig_Load(object sender, EventArgs e)
        {
            // 加载必填表
            excelDataList = XmlSerializerHelper.DeserializerFromFile<List<ExcelData>>(Path.Combine(Consts.BillDBPath, "ExcelModel.xml"), "Data");

            if (excelDataList != null && excelDataList.Count > 0)
            {
                List<ExcelData> mustExcelDataList = new List<ExcelData>();

                foreach (ExcelData mustExcelData in excelDataList)
                {
                    if (mustExcelData.IsMust)
                    {
                        mustExcelDataList.Add(mustExcelData);
                    }
                }


                // Only IsMust entries are listed; the tree's single column shows each entry's
                // SheetName.
                this.tvExcelNav.SetObjects(mustExcelDataList);

            }

            // Selecting the first row goes through tvExcelNav_SelectedIndexChanged, which fills
            // the grid with that entry's columns when the form opens.
            tvExcelNav.SelectedIndex = 0;
        }



        /// <summary>
        /// 自定义控件样式
        /// </summary>
        public void InitializeCustomComponent()
        {
            //列表样式

            this.olvExcelConstract.OwnerDraw = true;


            OLVColumn colSelect = new OLVColumn();

            this.olvExcelConstract.Columns.Add(colSelect = SetOlvColumn("列名称", "KeyColumnName", false, 100, HorizontalAlignment.Center, headerFormatStyle1));
            colSelect.Name = "columnName";
            this.olvExcelConstract.Columns.Add(colSelect = SetOlvColumn("单元格对应列名称", "ActualColumnName", true, 150, HorizontalAlignment.Center, headerFormatStyle1));
            colSelect.Name = "ActualColumnName";
            colSelect.IsEditable = true;
            colSelect.CellEditUseWholeCell = true;
            this.olvExcelConstract.Columns.Add(colSelect = SetOlvColumn("单元格列号", "ColumnIndex", true, 120, HorizontalAlignment.Center, headerFormatStyle1));
            // Both cell-edit handlers test for the name columnIndex; renaming this column switches
            // off their 0–25 range check.
            colSelect.Name = "columnIndex";
            colSelect.IsEditable = true;
            colSelect.CellEditUseWholeCell = true;
            this.olvExcelConstract.Columns.Add(colSelect = SetOlvColumn("对应列号", "ActualColumnIndex", true, 120, HorizontalAlignment.Center, headerFormatStyle1));
            colSelect.IsEditable = false;
            this.olvExcelConstract.Columns.Add(_colSelect = SetOlvColumn("是否必填", "IsMust", false, 100, HorizontalAlignment.Center, headerFormatStyle1));
            _colSelect.CheckBoxes = true;
            _colSelect.IsEditable = true;

        }

        /// <summary>
        /// 设置列表列样式
        /// </summary>
        public OLVColumn SetOlvColumn(string title, string aspectName, bool isFillFreeSpace, int width, HorizontalAlignment textAlignType,
                                                                                    HeaderFormatStyle headerFormatStyle, string name = "")
        {
            OLVColumn colSelect = new OLVColumn();
            colSelect.Name = name;
            colSelect.Text = title;
            colSelect.AspectName = aspectName;
            colSelect.FillsFreeSpace = isFillFreeSpace;
            colSelect.Width = width;
            // MinimumWidth equals the starting width, so a column can be widened but not shrunk
            // below it.
            colSelect.MinimumWidth = width;
            colSelect.TextAlign = textAlignType;
            colSelect.HeaderFormatStyle = headerFormatStyle;
            colSelect.HeaderTextAlign = HorizontalAlignment.Center;
            colSelect.HeaderFont = new System.Drawing.Font("Microsoft Yahei", 14f, System.Drawing.GraphicsUnit.Pixel);

            return colSelect;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the entry selected at this moment takes the grid's contents; every other entry
            // is saved as it was loaded.
            SaveContractData();
            if (excelDataList != null)
            {
                XmlSerializerHelper.SerializerToFile<List<ExcelData>>(excelDataList, "Data", Path.Combine(Consts.BillDBPath, "ExcelModel.xml"));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SaveContractData()
        {
            if (this.olvExcelConstract.Objects != null)
            {
                // 数据保存
                StringBuilder lstcolName = new StringBuilder();

                foreach (ConstractValue constractValue in this.olvExcelConstract.Objects)
                {
                    // A separator goes before every row except the first, since the builder is
                    // empty only then.
                    if (!string.IsNullOrEmpty(lstcolName.ToString()))
                    {
                        lstcolName.Append(";");
                    }

                    // A row with ColumnIndex 2, ColumnName Qty, ColumnType decimal, IsMust true,
                    // ActualColumnIndex 4, ActualColumnName Quantity and KeyColumnName Qty gives
                    // 2:Qty,decimal,true,4,Quantity,Qty; two rows give two such parts joined by a
                    // semicolon, the string later handed to ExcelHelper.SerielsConstractValue when
                    // the entry is selected.
                    lstcolName.Append($"{constractValue.ColumnIndex}:{constractValue.ColumnName},{constractValue.ColumnType},{(constractValue.IsMust ? "true" : "false")},{constractValue.ActualColumnIndex},{constractValue.ActualColumnName},{constractValue.KeyColumnName}");
                }

                // With nothing selected in the tree, the built string is dropped and no entry
                // changes.
                if (this.tvExcelNav.SelectedItem != null)
                {
                    ExcelData expression = (ExcelData)this.tvExcelNav.SelectedItem.RowObject;
                    expression.ConstractValue = lstcolName.ToString();
                }


            }


        }



        /// <summary>
        /// 取消操作
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing ExcelModel.xml, so grid edits are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void olvSheetMatchList_CellEditStarting(object sender, CellEditEventArgs e)
        {
        }


        private void olvSheetMatchList_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            try
            {
                // 限制编辑列后的处理
                if (e.Column.Name == "columnIndex")
                {
                    // 校验输入
                    int colIndex = (int)e.NewValue;

                    // Accepts 0 through 25 inclusive; for example 26 or -1 cancels the edit.
                    if (colIndex < 0 || colIndex > 25)
                    {
                        e.Cancel = true;
                    }
                }

                ((ObjectListViewEx.ObjectListView)sender).RefreshItem(e.ListViewItem);
            }
            catch (Exception ex)
            {
                // Failures here, such as NewValue not holding a boxed int, are only logged, so the
                // edit is neither cancelled nor redrawn.
                LogHelper.WriteLog(ex.Message);
            }
        }

        private void olvExcelConstract_CellEditValidating(object sender, CellEditEventArgs e)
        {
            if (e.Column.Name == "columnIndex")
            {
                // 校验输入
                int colIndex = (int)e.NewValue;
                ConstractValue constractValue = (ConstractValue)e.RowObject;
                if (colIndex < 0 || colIndex > 25)
                {
                    e.Cancel = true;
                }
                else
                {
                    // The accepted index is written straight onto the row object; a rejected value
                    // leaves it unchanged.
                    constractValue.ColumnIndex = colIndex;
                }
            }
        }

        /// <summary>
        /// 加载造价文件,选择需要导入的Sheet
        /// </summary>
        public List<string> LoadBillFile(string excelFileFullPath,ref string msg)
        {
            try
            {

                // The file is opened read-only, and the using block closes the stream both on
                // return and on failure. WorkbookFactory picks the workbook format from the
                // stream's content.
                using (FileStream fs = System.IO.File.Open(excelFileFullPath, FileMode.Open, FileAccess.Read))
                {
                    NPOI.SS.UserModel.IWorkbook workbook = NPOI.SS.UserModel.WorkbookFactory.Create(fs);

                    List<string> lst = new List<string>();

                    // Names are added in the workbook's sheet order, so list index i is sheet i.
                    for (int i = 0; i < workbook.NumberOfSheets; i++)
                    {
                        //获取sheet的名字
                        string sheetName = workbook.GetSheetName(i);

                        lst.Add(sheetName);
                    }

                    // On success msg is left as the caller passed it.
                    return lst;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure opening or reading the workbook is logged, and an empty list is
                // returned, with the error text passed back in msg.
                LogHelper.WriteLog(ex.Message);
                msg = ex.Message;

                return new List<string>();
            }
        }

        private void tvExcelNav_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection returns early, leaving the grid showing the previous entry's
                // rows.
                if (this.tvExcelNav.SelectedItem == null)
                {
                    return;
                }

                ExcelData excelData = (ExcelData)this.tvExcelNav.SelectedItem.RowObject;
                if (excelData != null)
                {
                    // The stored string is parsed anew on every selection, so the grid gets new
                    // row objects each time, and edits made to the previous ones are not carried
                    // over.
                    List<ConstractValue> constractValueList = ExcelHelper.SerielsConstractValue(excelData.ConstractValue);

                    this.olvExcelConstract.SetObjects(constractValueList);
                }


            }
            catch (Exception ex)
            {
                // Parse or cast errors are logged, and the grid keeps its current rows.
                LogHelper.WriteLog(ex.Message);
            }


        }
    }


}
