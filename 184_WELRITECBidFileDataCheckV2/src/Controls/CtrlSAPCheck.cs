/*
 * Counts the rows of the SAP price table read from the edit folder and shows how many are
 * complete. LoadData reads the table through LoadItemPriceInfo, which fills AllPriceCount,
 * UnFinishedCount and FinishedCount and then calls InitData to copy them into the labels.
 * IsVerifyPass then refuses to go on while UnFinishedCount is above zero.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FrmMessageBox;
using System;
using System.Windows.Forms;
using Comm.Library.XML;
using Comm.Controls.VCL;
using Comm.Library.Log;
using System.IO;
namespace WELRITEC.BidFileDataCheckV2.Controls
{
    public partial class CtrlSAPCheck : UserControl, IDataCheckItem
    {
        /// <summary>
        /// Holds the table read by the last load; null until LoadItemPriceInfo runs.
        /// </summary>
        private SourceGridTable mulTableInfo = null;
        public CtrlSAPCheck()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        public bool LoadData()
        {
            return LoadItemPriceInfo();
        }



        /// <summary>
        /// 加载报价信息
        /// </summary>
        /// <returns></returns>

        public bool LoadItemPriceInfo()
        {

            try
            {
                // The file name joins "ItemPrice_" with Consts.SAPPriceXmlFileId, and the XML root
                // element is expected to be "table".
                string priceFileName = "ItemPrice_" + Consts.SAPPriceXmlFileId + ".xml";
                // 获取到当前路径下的 报价xml文件信息
                string priceMultFullFileName = Path.Combine(Consts.EditPath, priceFileName);

                mulTableInfo = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(priceMultFullFileName, "table");
                // With no table or no rows the control hides itself and reports success, so a
                // missing SAP table does not fail the load.
                if (mulTableInfo == null || mulTableInfo.SourceGridRows == null || mulTableInfo.SourceGridRows.Count == 0)
                {
                    this.Visible = false;
                    this.IsVisible = false;
                    return true;
                }
                // Only non-title rows are counted in the total, e.g. 11 rows with
                // one title and 3 incomplete rows give 10 in total and 7 finished.
                AllPriceCount = 0;
                for (int i = 0; i < mulTableInfo.SourceGridRows.Count; i++)
                {
                    var sgRow = mulTableInfo.SourceGridRows[i];
                    // Null rows and rows flagged as titles are neither counted nor checked.
                    if (sgRow == null || (sgRow.IsTitle != null && Convert.ToBoolean(sgRow.IsTitle)))
                    {
                        continue;
                    }
                    AllPriceCount++;
                    // A row is complete only when it has at least one of these six price or tax
                    // column types and none of them is empty; a row with none of them counts as
                    // unfinished.
                    var priceColumns = sgRow.SourceGridColumns.FindAll(c => (c.ColType == "singlePrice") || (c.ColType == "noTaxSinglePrice") || (c.ColType == "price") || (c.ColType == "noTaxPrice") || (c.ColType == "taxRateForSAP") ||(c.ColType == "taxNumberForSAP"));
                    var isEmpty = false;
                    if (priceColumns != null && priceColumns.Count > 0)
                    {
                        foreach (var m in priceColumns)
                        {
                            if (string.IsNullOrEmpty(m.ContentValue))
                            {
                                isEmpty = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        this.UnFinishedCount++; continue;
                    }

                    if (isEmpty)
                    {
                        this.UnFinishedCount++;
                    }
                }
                // The finished count is derived from the other two, so it is only right once the
                // loop has counted every row.
                this.FinishedCount = this.AllPriceCount - this.UnFinishedCount;
                InitData();
                return true;
            }
            catch (Exception e)
            {
                // Errors such as a row with no column list show a notice, are logged, and make the
                // load return false.
                FrmMessage.ShowModal("获取SAP报价信息时出错");
                LogHelper.WriteLog("获取SAP报价信息时出错", e);
                return false;
            }
        }
        /// <summary>
        /// Copies the three stored counts into their labels without recounting the table.
        /// </summary>
        public void InitData()
        {
            this.labAllPriceCount.Text = this.AllPriceCount.ToString();
            this.labFinishedCount.Text = this.FinishedCount.ToString();
            this.labUnFinishedCount.Text = this.UnFinishedCount.ToString();
        }
    }
}
