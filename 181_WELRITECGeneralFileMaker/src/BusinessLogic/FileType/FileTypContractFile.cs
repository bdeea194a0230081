/*
 * Supplies the contract-file behaviour of the FileTypeSuper hooks. Each hook either sets shared
 * state or hands the work to FrmMainControl.Manager. AddNewDataItems copies common project values
 * into data items whose id matches. InsertTableToFile fetches the goods of each pack and builds an
 * HTML equipment table, which it writes under Consts.EditPath. The manager converts that table to
 * an .htm sized from the document's page margin, and InsertTable places the .htm at the
 * evaluation-table bookmark. Consts.EditPath must be set before a table is inserted, because both
 * temporary file paths are built from it.
 */
using System.Collections.Generic;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileMaker.Model;
using WELRITEC.GeneralFileService.Model;
using System.Windows.Forms;
using System.Text;
using System.IO;
using PDF.Helper;
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 合同文件类型
    /// </summary>
    public class FileTypContractFile : FileTypeSuper
    {
        /// <summary>
        /// 初始化数据文件对话框显示标题
        /// </summary>
        public override void InitialDataByFileType(FrmMain _context)
        {
            // Consts.ApplicationName is static, so the value set on the next line holds for the
            // whole process until another file type's initialisation overwrites it.
            _context.Text = "合同文件制作工具";
            Consts.ApplicationName = "合同文件";
        }

        /// <summary>
        /// 合同文件中的通用数据项赋值
        /// </summary>
        public override void AddNewDataItems(DataItemList dataItemList)
        {
            // Every key is compared with every item id. Duplicate item ids therefore all receive
            // the value, while items without a matching key keep their old value. For example, a
            // key "tenderName" sets both of two items that carry that id. A null dictionary or a
            // null item list leaves everything unchanged.
            Dictionary<string, string> lKeyValues = FrmMainControl.Manager.GetCommonProjectInfos();
            if (lKeyValues == null) return;
            if (null == dataItemList || null == dataItemList.ItemList) return;
            foreach (KeyValuePair<string, string> keyValue in lKeyValues)
            {
                for (int i = 0; i < dataItemList.ItemList.Count; i++)
                {
                    if (keyValue.Key == dataItemList.ItemList[i].DataItemId)
                    {
                        dataItemList.ItemList[i].DataItemValue = keyValue.Value;
                    }
                }
            }
        }
        
        /// <summary>
        /// 获取上传时文件关联申请
        /// </summary>
        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            //获取合同文件关联ID fileRelationId
            return FrmMainControl.Manager.GetApplyContractFile(out fileRelationId, out lInfo);
        }

        public override void InsertTableToFile(string currentFileFullName)
        {
            // A null result stops the method before any file is touched. An empty list goes on and
            // produces a table with only the header row.
            List<PackDetailInfo> res = FrmMainControl.Manager.GetMattersByContractIds();

            if (null == res) return;

            //书签存在判断
            if (!AsposeWordEx.IsExistBookMark(currentFileFullName, Consts.EvaluationTable_Bookmark))
            {
                // Without the bookmark there is nowhere to insert, so the method returns before
                // the temporary files are written.
                return;
            }

            //生成设备清单保存路径
            string tableXmlFileName = Consts.EditPath + "\\\\packDetailInfoTable.xml";
            // The .xml file holds the raw table markup and the .htm file receives the manager's
            // converted output. The .xml file is overwritten on each call because append is false.
            string tableHtmlFileName = Consts.EditPath + "\\\\packDetailInfoList.htm";
            //生成设备清单表格
            string tableHrml = "<table><tr height ='40'>" +
            "<td>序号</td><td>设备名称 </td><td> 品牌 / 型号</td><td>技术参数 </td><td>单位</td><td>数量</td><td>单价（元）</td><td>小计（元）</td>" +
            "</tr>";

            // Row numbers run on across all packs, because rowNo counts every goods row in the
            // table.
            int rowNo = 0;
            foreach (PackDetailInfo pinfo in res)
            {
                List<GoodsInfo> goodsInfoList = pinfo.goodsInfoList;
                // A pack whose goods list is null adds no rows but does not stop the loop.
                if (goodsInfoList != null)
                {
                    for (var j = 0; j < goodsInfoList.Count; j++)
                    {
                        var venMasObj = goodsInfoList[j];
                        tableHrml += "<tr>";
                        // Pre-increment makes the first row number 1.
                        tableHrml += "<td>" + (++rowNo).ToString() + "</td>";
                        tableHrml += "<td>" + venMasObj.productName + "</td>";
                        tableHrml += "<td>" + venMasObj.productBrand + "</td>";
                        tableHrml += "<td>" + venMasObj.productSpecs + "</td>";
                        tableHrml += "<td>" + venMasObj.unit + "</td>";
                        tableHrml += "<td>" + venMasObj.quantity + "</td>";
                        tableHrml += "<td>" + venMasObj.unitBudget + "</td>";
                        tableHrml += "<td>" + venMasObj.totalBudget + "</td>";
                        tableHrml += "</tr>";
                    }
                }
            }
            tableHrml += "</table>";
            // The whole markup is written as UTF-8 in one string. Close flushes the file before
            // XmlToHtml reads it.
            StreamWriter xmlSw = new StreamWriter(tableXmlFileName, false, Encoding.UTF8);
            xmlSw.Write(tableHrml);
            xmlSw.Close();
            double margin = AsposeWordEx.GetPageMargin(currentFileFullName);
            // The conversion width grows with the margin and is truncated to an int. A margin of
            // 25 gives 90 + 10 = 100, and a margin of 26 gives 100.4, which truncates to 100.
            int xSize = (int)(90 + margin / 2.5);   // 根据左右边距设置合理的转换大小
            FrmMainControl.Manager.XmlToHtml(tableXmlFileName, tableHtmlFileName, xSize);
            //插入相关标准书签中
            InsertTable(tableHtmlFileName, currentFileFullName, Consts.EvaluationTable_Bookmark);
        }

        /// <summary>
        /// Inserts the document at filePath into dfilePath at the named bookmark. Whatever text the
        /// call puts into tempFilePath is written to the log; an empty result logs nothing.
        /// </summary>
        public void InsertTable(string filePath, string dfilePath, string bookMarkName)
        {
            string tempFilePath = string.Empty;
            WELRITEC.GeneralFileMaker.Common.AsposeWordEx.InsertDocumentAtBookmark(filePath, dfilePath, bookMarkName, ref tempFilePath);
            if (!string.IsNullOrEmpty(tempFilePath))
            {
                Comm.Library.LogHelper.WriteLog(tempFilePath);
            }
        }

        /// <summary>
        /// 进入下一步，确认合同文档
        /// </summary>
        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // The result and lInfo come straight from the manager's contract confirmation, called
            // with "01" after the source file.
            return FrmMainControl.Manager.GetConfirmContractComplete(sourceFileName, "01", out lInfo);
        }
    }
}
