/*
 * Sets up the 中标候选人公告 file type. AddNewDataItems turns the two publicity time items into visible,
 * read-only fields filled from Consts. InsertTableToFile fetches the bid-opening details from
 * FrmMainControl.Manager and, when the document has the candidate bookmark, builds three HTML
 * tables from the supplier list: qualification factors, project leaders and prerequisites. Each
 * table is written to a file under Consts.EditPath, converted by XmlToHtml and inserted at its own
 * bookmark through InsertTable. Upload and completion calls go to the candidate-bulletin methods
 * of the manager.
 */
using Comm.Library;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 定义FileType【中标候选人公告】的实体类【变量、行为】
    /// </summary>
    public class FileTypeCandidateBulletin : FileTypeSuper
    {
        /// <summary>
        /// The parameterless overload only sets the shared application name; the form overload
        /// below also sets the window caption.
        /// </summary>
        public override void InitialDataByFileType()
        {
            Consts.ApplicationName = "中标候选人公告";
        }

        public override void InitialDataByFileType(FrmMain _context)
        {
            _context.Text = "中标候选人公告制作工具";
            Consts.ApplicationName = "中标候选人公告";
        }
        public override void AddNewDataItems(DataItemList dataItemList)
        {
            string addItems = string.Empty;
            // A null list or a null ItemList leaves every item untouched.
            if (dataItemList == null || dataItemList.ItemList == null)
                return;

            for (int i = 0; i < dataItemList.ItemList.Count; i++)
            {
                // Both sides are lowered before comparing, so "PublicityStartTime" also matches.
                // The two ifs are independent, and an item with neither id is left as it is.
                if (string.Equals(dataItemList.ItemList[i].DataItemId.ToLower(), "publicityStartTime".ToLower()))
                {
                    dataItemList.ItemList[i].DataItemIsVisible = "Y";
                    dataItemList.ItemList[i].DataItemName = "中标候选人公示开始时间";
                    dataItemList.ItemList[i].DataItemReadOnly = "true";
                    // The stored time string is parsed with Convert.ToDateTime and reformatted
                    // with the item's own FormatString. A null or empty value gives "", and a
                    // string that does not parse throws FormatException, which is not caught here.
                    dataItemList.ItemList[i].DataItemValue = string.IsNullOrEmpty(Consts.PublicityStartTime) ? "" : Convert.ToDateTime(Consts.PublicityStartTime).ToString(dataItemList.ItemList[i].FormatString);
                }
                if (string.Equals(dataItemList.ItemList[i].DataItemId.ToLower(), "publicityEndTime".ToLower()))
                {
                    dataItemList.ItemList[i].DataItemIsVisible = "Y";
                    dataItemList.ItemList[i].DataItemName = "中标候选人公示结束时间";
                    dataItemList.ItemList[i].DataItemReadOnly = "true";
                    dataItemList.ItemList[i].DataItemValue = string.IsNullOrEmpty(Consts.PublicityEndTime) ? "" : Convert.ToDateTime(Consts.PublicityEndTime).ToString(dataItemList.ItemList[i].FormatString);
                }
            }
        }

        public override void InsertTableToFile(string currentFileFullName)
        {
            // 获取开标现场录入的资格审查信息
            BidOpeningDetailInfo bidOpeningDetailInfo = FrmMainControl.Manager.GetBidOpeningInfo();
            // If there is no bid-opening info, or the target document has no candidate bookmark,
            // none of the three tables is inserted.
            if (bidOpeningDetailInfo == null)
                return;

            if (!AsposeWordEx.IsExistBookMark(currentFileFullName, Consts.CandidateInfo_Bookmark))
                return;

            // 资格信息
            List<BidtOpenTenderOpeningBidFactor> bidtOpenTenderOpeningBidFactorList = bidOpeningDetailInfo.BidtOpenTenderOpeningBidFactorList;
            string htmlPathNew = Consts.EditPath + "\\\\candidateInfo.htm";
            string candidateInfoHtml = "<table>";
            List<SupplierDetailInfo> supplierDetailInfoList = bidOpeningDetailInfo.SupplierDetailInfoList;
            int i = 1;
            // Each supplier adds two rows: a label row starting with 排序 followed by its own factor
            // names, then a row with its 1-based rank and its factor values in the same order. For
            // example, two suppliers with factors A and B give 排序|A|B, 1|a1|b1, 排序|A|B, 2|a2|b2.
            foreach (SupplierDetailInfo supplier in supplierDetailInfoList)
            {
                List<BidtOpenTenderOpeningBidSupplierItem> bidtOpenTenderOpeningBidSupplierItemList = supplier.BidtOpenTenderOpeningBidSupplierItemList;

                candidateInfoHtml += "<tr  height ='40'>";
                candidateInfoHtml += "<td>排序</td>";
                foreach (BidtOpenTenderOpeningBidSupplierItem bidtOpenTenderOpeningBidSupplierItem in bidtOpenTenderOpeningBidSupplierItemList)
                {
                    candidateInfoHtml += "<td>" + bidtOpenTenderOpeningBidSupplierItem.FactorName + "</td>";
                }
                candidateInfoHtml += "<tr>";

                candidateInfoHtml += "<td>" + (i.ToString()) + "</td>";
                foreach (BidtOpenTenderOpeningBidSupplierItem bidtOpenTenderOpeningBidSupplierItem in bidtOpenTenderOpeningBidSupplierItemList)
                {
                    candidateInfoHtml += "<td>" + bidtOpenTenderOpeningBidSupplierItem.FactorValue + "</td>";
                }
                candidateInfoHtml += "</tr>";

                i++;
            }
            // 创建xml路径
            string xmlPathNew = Consts.EditPath + "\\\\candidateInfo.xml";
            candidateInfoHtml += "</table>";
            // The file is overwritten, not appended, and written as UTF-8. It is closed before
            // XmlToHtml reads it, so the whole string is on disk first. InsertTable then places
            // the .htm result at the candidate bookmark, and the project-leader and prerequisite
            // tables follow from the same supplier list. Their bookmarks are not checked
            // beforehand.
            StreamWriter xmlFile = new StreamWriter(xmlPathNew, false, System.Text.Encoding.UTF8);
            xmlFile.Write(candidateInfoHtml);
            xmlFile.Close();
            // 生成html网页
            FrmMainControl.Manager.XmlToHtml(xmlPathNew, htmlPathNew, 100);
            // 插入表格
            InsertTable(htmlPathNew, currentFileFullName, Consts.CandidateInfo_Bookmark);
            // 插入项目负责人信息
            InsertProjectLeader(supplierDetailInfoList, currentFileFullName);
            // 插入前置条件信息
            InsertPrerequisites(supplierDetailInfoList, currentFileFullName);
        }

        /// <summary>
        /// 插入项目负责人表格
        /// </summary>
        /// <param name="supplierDetailInfo"></param>
        /// <param name="currentFileFullName"></param>
        public void InsertProjectLeader(List<SupplierDetailInfo> supplierDetailInfo, string currentFileFullName)
        {
            // Uses its own xml/htm file names under Consts.EditPath, so the three tables do not
            // share intermediate files; each run overwrites the previous run's files of the same
            // name.
            string xmlPathNew = Consts.EditPath + "\\\\projectLeader.xml";
            string htmlPathNew = Consts.EditPath + "\\\\projectLeader.htm";
            string candidateInfoHtml = "<table>";
            candidateInfoHtml += "<tr  height ='40'>";
            // The header has four fixed columns; the certificate column stays empty in every data
            // row.
            candidateInfoHtml += "<td>序号</td><td>中标后选人名称</td><td>项目负责人名称</td><td>相关证书及编号</td>";
            int i = 1;
            // Adds one row per supplier, numbered from 1; for example, three suppliers give rows 1
            // to 3 under the header.
            foreach (SupplierDetailInfo supplier in supplierDetailInfo)
            {
                candidateInfoHtml += "<tr>";
                candidateInfoHtml += "<td>" + (i.ToString()) + "</td>";
                candidateInfoHtml += "<td>" + supplier.SupplierName + "</td>";
                candidateInfoHtml += "<td>" + supplier.ManagerName + "</td>";
                candidateInfoHtml += "<td></td>";
                candidateInfoHtml += "</tr>";
                i++;
            }
            candidateInfoHtml += "</table>";
            StreamWriter xmlFile = new StreamWriter(xmlPathNew, false, System.Text.Encoding.UTF8);
            xmlFile.Write(candidateInfoHtml);
            xmlFile.Close();
            // 生成html网页
            FrmMainControl.Manager.XmlToHtml(xmlPathNew, htmlPathNew, 100);
            // 插入表格
            InsertTable(htmlPathNew, currentFileFullName, Consts.ProjectLeade_Bookmark);
        }

        /// <summary>
        /// 插入前置条件表格
        /// </summary>
        /// <param name="supplierDetailInfo"></param>
        /// <param name="currentFileFullName"></param>
        public void InsertPrerequisites(List<SupplierDetailInfo> supplierDetailInfo, string currentFileFullName)
        {
            // Uses the same build, write, convert and insert steps as InsertProjectLeader, with
            // three columns and the response column fixed to 响应 for every supplier.
            string xmlPathNew = Consts.EditPath + "\\\\prerequisites.xml";
            string htmlPathNew = Consts.EditPath + "\\\\prerequisites.htm";
            string candidateInfoHtml = "<table>";
            candidateInfoHtml += "<tr  height ='40'>";
            candidateInfoHtml += "<td>序号</td><td>中标后选人名称</td><td>响应情况</td>";
            int i = 1;
            foreach (SupplierDetailInfo supplier in supplierDetailInfo)
            {
                candidateInfoHtml += "<tr>";
                candidateInfoHtml += "<td>" + (i.ToString()) + "</td>";
                candidateInfoHtml += "<td>" + supplier.SupplierName + "</td>";
                candidateInfoHtml += "<td>响应</td>";
                candidateInfoHtml += "</tr>";
                i++;
            }
            candidateInfoHtml += "</table>";
            StreamWriter xmlFile = new StreamWriter(xmlPathNew, false, System.Text.Encoding.UTF8);
            xmlFile.Write(candidateInfoHtml);
            xmlFile.Close();
            // 生成html网页
            FrmMainControl.Manager.XmlToHtml(xmlPathNew, htmlPathNew, 100);
            // 插入表格
            InsertTable(htmlPathNew, currentFileFullName, Consts.Prerequisites_Bookmark);
        }


        /// <summary>
        /// filePath is the generated .htm source and dfilePath is the Word document it goes into at
        /// bookMarkName. A non-empty message returned through rsg is only logged, not thrown, so
        /// callers get no sign of failure.
        /// </summary>
        public void InsertTable(string filePath, string dfilePath, string bookMarkName)
        {
            string rsg = string.Empty;
            AsposeWordEx.InsertDocumentAtBookmark(filePath, dfilePath, bookMarkName, ref rsg);
            if (!string.IsNullOrEmpty(rsg))
            {
                LogHelper.WriteLog(rsg);
            }
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            // The manager call must assign both out values, so these defaults are overwritten
            // whenever it returns.
            lInfo = string.Empty;
            fileRelationId = string.Empty;
            return FrmMainControl.Manager.GetApplyCandidateBulletin(out fileRelationId, out lInfo);
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            // Passes the file name with the fixed code "01"; the result and message come from the
            // manager unchanged.
            return FrmMainControl.Manager.GetConfirmCandidateBulletinComplete(sourceFileName, "01", out lInfo);
        }
    }
}
