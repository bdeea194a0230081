/*
 * Prepares and fills the material price tables for one bid pack: a summary table plus one detail
 * table, and optionally a composition table. CopyTemplateFileByType runs first. It picks template
 * folders by Common.Consts.MaterialPriceTableStyle and replaces the working copies under
 * Common.Consts.EditPath with fresh templates. It also rebuilds bpti.SubjectSubItem.
 * GetSubjectItemsAndUpdateXmlFile then depends on the paths and sub items set by that first call.
 * It fetches subject data for the pack and rewrites each grid XML through one of the private
 * UpdateXMLFile helpers. It then has FrmMainControl.Manager turn each grid into Word, insert it
 * into the table document, update its data items and render HTML. Each helper follows the same
 * pattern: drop the old data rows, find the pack by code, append one row per subject, and rewrite
 * the rowCount attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library.XML;
namespace WELRITEC.BiddingFileMaker.BusinessLogic.Subject
{
    /// <summary>
    /// 委托方式处理材料价格表的业务逻辑
    /// </summary>
    public class SubjectMaterial : SubjectBase
    {
        /// <summary>
        /// Template paths for the sub tables. The detail pass sets them and the composition pass,
        /// when it runs, sets them again, so after CopyTemplateFileByType they hold the templates
        /// of the last sub table prepared.
        /// </summary>
        public string s_priceItemFileEquipment { get; set; }
        public string s_pricehtmFileEquipment { get; set; }
        public string s_priceGridFileEquipment { get; set; }
        public string s_priceTotalGridFileEquipment { get; set; }
        public string s_priceDocFileEquipment { get; set; }

        /// <summary>
        /// Working-copy paths of the summary table under Common.Consts.EditPath, set by
        /// CopyTemplateFileByType. GetSubjectItemsAndUpdateXmlFile reads strMulPriceGridXMLFilePath
        /// from here, so it must run on the same instance after that call.
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }
        public string strMulPriceHtmlFilePath { get; set; }
        public string strMulPriceGridXMLFilePath { get; set; }
        public string strMulTotalPriceGridXMLFilePath { get; set; }
        public string strMulPriceDocFilePath { get; set; }

        /// <summary>
        /// Template paths of the summary table inside the style folder chosen by
        /// CopyTemplateFileByType.
        /// </summary>
        public string s_priceItemFile { get; set; }
        public string s_pricehtmFile { get; set; }
        public string s_priceGridFile { get; set; }
        public string s_priceTotalGridFile { get; set; }
        public string s_priceDocFile { get; set; }

        /// <summary>
        /// Resets the working files of the summary table and its sub tables from templates and
        /// records the sub tables on bpti. Style "01", "02" and "03" each select their own
        /// PriceTableNN folder, containing SummaryTable, DetailTable and CompositionTable
        /// subfolders. For any other style the folder path stays empty. Path.Combine then yields
        /// bare template file names, and each copy is made only when that file exists.
        /// </summary>
        public override void CopyTemplateFileByType(BidPriceTableItemInfo bpti)
        {
            #region 材料汇总表
            //设置数据项
            bpti.SubjectPriceTableType = Common.Consts.SubjectType;
            // The summary entry is marked with item type "00". GetSubjectItemsAndUpdateXmlFile
            // never dispatches on the summary's type; it always handles the summary with
            // UpdateXMLFileMaterial_Summary.
            bpti.SubjectItemPriceTableType = "00";
            bpti.PriceTableType = "02";//设置为汇总表
            // Reused below for the detail and composition template folders, and cleared before
            // each switch.
            string s_subjectPriceTablePath = "";               //模板文件路径
            switch (Common.Consts.MaterialPriceTableStyle)
            {
                case "01":
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable01\\SummaryTable");   //模板文件路径
                    break;
                case "02":
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable02\\SummaryTable");   //模板文件路径
                    break;
                case "03":
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable03\\SummaryTable");   //模板文件路径
                    break;
            }

            //计算文件路径 依据PackCode设置 文件名
            strMulPriceItemXmlFullPath = Path.Combine(Common.Consts.EditPath, bpti.MulPriceItemXmlFileName); //物资设备价格表明细
            strMulPriceHtmlFilePath = Path.Combine(Common.Consts.EditPath, bpti.PriceTableHtmlFileName);
            strMulPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, bpti.MulPriceGridXMLFileName);
            strMulTotalPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, bpti.MulTotalPriceGridXMLFileName);
            strMulPriceDocFilePath = Path.Combine(Common.Consts.EditPath, bpti.PriceTableDocFileName);

            //计算模板路径 依据文件名(根据路径思考)
            s_priceItemFile = Path.Combine(s_subjectPriceTablePath, "MulPriceFileItem.xml");
            s_pricehtmFile = Path.Combine(s_subjectPriceTablePath, "MulPrice.htm");
            s_priceGridFile = Path.Combine(s_subjectPriceTablePath, "MulPriceGrid.xml");
            s_priceTotalGridFile = Path.Combine(s_subjectPriceTablePath, "MulTotalPriceGrid.xml");
            s_priceDocFile = Path.Combine(s_subjectPriceTablePath, "MulPrice.doc");

            //清除原有数据
            if (File.Exists(strMulPriceGridXMLFilePath))
            {
                // Stale working copies are deleted before copying. If a template is missing for
                // the current style, no file from an earlier run is left behind.
                File.Delete(strMulPriceGridXMLFilePath);
            }
            if (File.Exists(strMulTotalPriceGridXMLFilePath))
            {
                File.Delete(strMulTotalPriceGridXMLFilePath);
            }
            if (File.Exists(strMulPriceItemXmlFullPath))
            {
                File.Delete(strMulPriceItemXmlFullPath);
            }
            if (File.Exists(strMulPriceDocFilePath))
            {
                File.Delete(strMulPriceDocFilePath);
            }

            //替换模板数据到操作目录
            if (File.Exists(s_priceGridFile))
            {
                // Copies overwrite existing files, and each is made only when the template exists.
                File.Copy(s_priceGridFile, strMulPriceGridXMLFilePath, true);
            }
            if (File.Exists(s_priceTotalGridFile))
            {
                File.Copy(s_priceTotalGridFile, strMulTotalPriceGridXMLFilePath, true);
            }
            if (File.Exists(s_priceItemFile))
            {
                File.Copy(s_priceItemFile, strMulPriceItemXmlFullPath, true);

            }
            if (File.Exists(s_priceDocFile))
            {
                File.Copy(s_priceDocFile, strMulPriceDocFilePath, true);
            }

            //由 xml生成数据项

            MulPriceFileItem menu = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(strMulPriceItemXmlFullPath);
            // The table name is taken from the freshly copied working item XML, not from the
            // template. The cast assumes Name holds a string.
            bpti.TableName = (string)menu.Name;

            
            // Clearing first means repeated calls rebuild the list instead of adding another
            // detail and composition entry each time.
            bpti.SubjectSubItem.Clear();



            //设置数据项
            BidPriceTableItemInfo subBpti = new BidPriceTableItemInfo();
            // Each sub table gets a new identifier on every call, formatted "N" (32 hex digits, no
            // hyphens).
            subBpti.PackId = Guid.NewGuid().ToString("N");
            // Sub tables are marked "02", while the summary takes Common.Consts.SubjectType.
            subBpti.SubjectPriceTableType = "02";
            s_subjectPriceTablePath = "";
            // The detail table's item type mirrors the style code. GetSubjectItemsAndUpdateXmlFile
            // later switches on it to pick UpdateXMLFileMaterial01_Detail, 02_Detail or 03_Detail.
            // For an unmatched style the type is not set here.
            switch (Common.Consts.MaterialPriceTableStyle)
            {
                case "01":
                    subBpti.SubjectItemPriceTableType = "01";
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable01\\DetailTable");
                    break;
                case "02":
                    subBpti.SubjectItemPriceTableType = "02";
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable02\\DetailTable");
                    break;
                case "03":
                    subBpti.SubjectItemPriceTableType = "03";
                    s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable03\\DetailTable");
                    break;
            }
            // Sharing the summary's PackCode lets every table look up the same pack in the subject
            // list fetched later.
            subBpti.PackCode = bpti.PackCode;
            subBpti.PriceTableType = "02"; ;//设置为明细表 
            // Added to the list before its files are prepared. The entry is therefore present even
            // if a file step below throws.
            bpti.SubjectSubItem.Add(subBpti);

            //计算文件路径 依据PackCode设置 文件名
            string subStrMulPriceItemXmlFullPath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceItemXmlFileName); //物资设备价格表明细
            string subStrMulPriceHtmlFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableHtmlFileName);
            string subStrMulPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceGridXMLFileName);
            string subStrMulTotalPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulTotalPriceGridXMLFileName);
            string subStrMulPriceDocFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableDocFileName);

            //计算模板路径 依据文件名(根据路径思考)
            s_priceItemFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPriceFileItem.xml");
            s_pricehtmFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPrice.htm");
            s_priceGridFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPriceGrid.xml");
            s_priceTotalGridFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulTotalPriceGrid.xml");
            s_priceDocFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPrice.doc");

            //清除原有数据
            if (File.Exists(subStrMulPriceItemXmlFullPath))
            {
                // Unlike the summary, the sub table's HTML working copy is also deleted here.
                File.Delete(subStrMulPriceItemXmlFullPath);
            }
            if (File.Exists(subStrMulPriceHtmlFilePath))
            {
                File.Delete(subStrMulPriceHtmlFilePath);
            }
            if (File.Exists(subStrMulPriceGridXMLFilePath))
            {
                File.Delete(subStrMulPriceGridXMLFilePath);
            }
            if (File.Exists(subStrMulTotalPriceGridXMLFilePath))
            {
                File.Delete(subStrMulTotalPriceGridXMLFilePath);
            }
            if (File.Exists(subStrMulPriceDocFilePath))
            {
                File.Delete(subStrMulPriceDocFilePath);
            }

            //替换模板数据到操作目录
            if (File.Exists(s_priceItemFileEquipment))
            {
                // The item XML, HTML, grid and doc templates are copied for the sub table.
                File.Copy(s_priceItemFileEquipment, subStrMulPriceItemXmlFullPath, true);
            }
            if (File.Exists(s_pricehtmFileEquipment))
            {
                File.Copy(s_pricehtmFileEquipment, subStrMulPriceHtmlFilePath, true);
            }
            if (File.Exists(s_priceGridFileEquipment))
            {
                File.Copy(s_priceGridFileEquipment, subStrMulPriceGridXMLFilePath, true);
            }
            if (File.Exists(s_priceDocFileEquipment))
            {
                File.Copy(s_priceDocFileEquipment, subStrMulPriceDocFilePath, true);
            }
           

            //由 xml生成数据项

            menu = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(s_priceItemFileEquipment);
            // Unlike the summary, the name is read from the template item XML itself, not from the
            // working copy.
            subBpti.TableName = (string)menu.Name;
            subBpti.Name = (string)menu.Name;//此数据与文档里的数据需要一致否则在查找时找不到数据对象;
            subBpti.PackName = (string)menu.Name;

            // The composition table is added only when Common.Consts.IsShowPriceComposition is
            // true. Reusing the subBpti variable does not touch the detail entry already in the
            // list.
            if (Common.Consts.IsShowPriceComposition == true)
            {
                //子项 单独做
                subBpti = new BidPriceTableItemInfo();
                subBpti.PackId = Guid.NewGuid().ToString("N");
                subBpti.SubjectPriceTableType = "02";
                subBpti.PackCode = bpti.PackCode;
                subBpti.PriceTableType = "02"; ;//设置为明细表 
                // The composition table always has item type "11", whatever the style. That value
                // routes it to UpdateXMLFileMaterial_CompositionTable later.
                subBpti.SubjectItemPriceTableType = "11";
                s_subjectPriceTablePath = "";
                switch (Common.Consts.MaterialPriceTableStyle)
                {
                    case "01":
                        // Only the template folder depends on the style here. An unmatched style
                        // leaves the path empty, as above.
                        s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable01\\CompositionTable");
                        break;
                    case "02":
                        s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable02\\CompositionTable");
                        break;
                    case "03":
                        s_subjectPriceTablePath = Path.Combine(Common.Consts.SubjectItemPriceTableTemplatePath, "material\\PriceTable03\\CompositionTable");
                        break;
                }
                // With the composition table included, bpti.SubjectSubItem holds two entries: the
                // detail table then the composition table.
                bpti.SubjectSubItem.Add(subBpti);

                //计算文件路径 依据PackCode设置 文件名
                subStrMulPriceItemXmlFullPath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceItemXmlFileName); //物资设备价格表明细
                subStrMulPriceHtmlFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableHtmlFileName);
                subStrMulPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceGridXMLFileName);
                subStrMulTotalPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulTotalPriceGridXMLFileName);
                subStrMulPriceDocFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableDocFileName);

                //计算模板路径 依据文件名(根据路径思考)
                s_priceItemFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPriceFileItem.xml");
                s_pricehtmFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPrice.htm");
                s_priceGridFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPriceGrid.xml");
                s_priceTotalGridFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulTotalPriceGrid.xml");
                s_priceDocFileEquipment = Path.Combine(s_subjectPriceTablePath, "MulPrice.doc");

                //清除原有数据
                if (File.Exists(subStrMulPriceItemXmlFullPath))
                {
                    // Old composition working files are removed so that only the fresh templates
                    // remain.
                    File.Delete(subStrMulPriceItemXmlFullPath);
                }
                if (File.Exists(subStrMulPriceHtmlFilePath))
                {
                    File.Delete(subStrMulPriceHtmlFilePath);
                }
                if (File.Exists(subStrMulPriceGridXMLFilePath))
                {
                    File.Delete(subStrMulPriceGridXMLFilePath);
                }
                if (File.Exists(subStrMulTotalPriceGridXMLFilePath))
                {
                    File.Delete(subStrMulTotalPriceGridXMLFilePath);
                }
                if (File.Exists(subStrMulPriceDocFilePath))
                {
                    File.Delete(subStrMulPriceDocFilePath);
                }

                //替换模板数据到操作目录
                if (File.Exists(s_priceItemFileEquipment))
                {
                    // Only templates that exist are copied, overwriting nothing since the targets
                    // were just deleted.
                    File.Copy(s_priceItemFileEquipment, subStrMulPriceItemXmlFullPath, true);
                }
                if (File.Exists(s_pricehtmFileEquipment))
                {
                    File.Copy(s_pricehtmFileEquipment, subStrMulPriceHtmlFilePath, true);
                }
                if (File.Exists(s_priceGridFileEquipment))
                {
                    File.Copy(s_priceGridFileEquipment, subStrMulPriceGridXMLFilePath, true);
                }
                if (File.Exists(s_priceDocFileEquipment))
                {
                    File.Copy(s_priceDocFileEquipment, subStrMulPriceDocFilePath, true);
                }

                //由 xml生成数据项

                menu = XmlSerializerHelper.DeserializerFromFile<MulPriceFileItem>(s_priceItemFileEquipment);
                // Name and PackName are kept equal to TableName, all read from the composition
                // template's item XML.
                subBpti.TableName = (string)menu.Name;
                subBpti.Name = (string)menu.Name;//此数据与文档里的数据需要一致否则在查找时找不到数据对象;
                subBpti.PackName = (string)menu.Name;
            }
           
            #endregion
        }
        /// <summary>
        /// Fills every table prepared by CopyTemplateFileByType and regenerates its documents: the
        /// summary first, then each sub table in list order. Each table goes through the same five
        /// steps: rewrite the grid XML, convert the grid to Word, insert it into the table
        /// document, update data items, and convert the document to HTML.
        /// </summary>
        public override void GetSubjectItemsAndUpdateXmlFile(BidPriceTableItemInfo bpti)
        {
            // Starts empty, so without credentials every updater still strips the old data rows
            // but appends none.
            List<SubjectInfosWithPackCode> subjectList = new List<SubjectInfosWithPackCode>();
            if (!string.IsNullOrEmpty(Common.Consts.UserName) && !string.IsNullOrEmpty(Common.Consts.Password))
            {
                // Subject data is fetched only when both Common.Consts.UserName and Password are
                // non-empty.
                subjectList = FrmMainControl.Manager.GetBidSubjectInfoList(Common.Consts.UserName, Common.Consts.AccessToken, Common.Consts.Password, Common.Consts.TenderNo, Common.Consts.TenderNoNumber);
            } 

            // The summary is always rebuilt with UpdateXMLFileMaterial_Summary, whatever the
            // style, using the path stored by CopyTemplateFileByType.
            UpdateXMLFileMaterial_Summary(subjectList, 
                strMulPriceGridXMLFilePath, bpti.PackCode);

            // Bare file names are passed here, while the document path below is combined with
            // EditPath explicitly.
            FrmMainControl.Manager.ConvertMulGridFromXMLToWord(bpti.MulPriceGridXMLFileName,
                bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName, bpti.MulPriceGridDocFileName);

            string DocFileName = Path.Combine(Common.Consts.EditPath, bpti.PriceTableDocFileName);

            // The grid output from the previous call is inserted into the summary's Word document.
            // The same sequence repeats for each sub table inside the loop.
            FrmMainControl.Manager.InsertMulTableToDoc(DocFileName,
                bpti.MulPriceGridDocFileName, bpti.MulPriceGridXMLFileName,
                bpti.MulTotalPriceGridXMLFileName, bpti.MulPriceGridHtmlFileName);

            // A new empty DataItemList is passed for each document.
            DataItemList itemList = new DataItemList();
            FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(DocFileName, itemList, bpti.MulPriceItemXmlFileName);

            // These flags are set once the summary is done, before any sub table is processed.
            Common.Consts.IsMulPriceEdited = false;
            Common.Consts.IsHaveMulPriceFile = true;


            // Same path as DocFileName. The HTML rendering overwrites the summary's HTML working
            // file.
            string strMulPriceWordFile = Path.Combine(Common.Consts.EditPath, bpti.PriceTableDocFileName);
            string strMulPriceHtmlFile = Path.Combine(Common.Consts.EditPath, bpti.PriceTableHtmlFileName);

            FrmMainControl.Manager.WordToHtml(strMulPriceWordFile, strMulPriceHtmlFile);

            
            // Holds the detail table and, when composition is shown, the composition table, as
            // built by CopyTemplateFileByType.
            foreach (BidPriceTableItemInfo subBpti in bpti.SubjectSubItem)
            {
                string subStrMulPriceItemXmlFullPath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceItemXmlFileName);
                string subStrMulPriceHtmlFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableHtmlFileName);
                string subStrMulPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulPriceGridXMLFileName);
                string subStrMulTotalPriceGridXMLFilePath = Path.Combine(Common.Consts.EditPath, subBpti.MulTotalPriceGridXMLFileName);
                string subStrMulPriceDocFilePath = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableDocFileName);

                // The item type set in CopyTemplateFileByType selects the column layout. Any other
                // value skips the XML rewrite, but the table still goes through the conversion
                // steps below.
                switch (subBpti.SubjectItemPriceTableType)
                {
                    case "01":
                        UpdateXMLFileMaterial01_Detail(subjectList, subStrMulPriceGridXMLFilePath, subBpti.PackCode);
                        break;
                    case "02":
                        UpdateXMLFileMaterial02_Detail(subjectList, subStrMulPriceGridXMLFilePath, subBpti.PackCode);
                        break;
                    case "03":
                        UpdateXMLFileMaterial03_Detail(subjectList, subStrMulPriceGridXMLFilePath, subBpti.PackCode);
                        break;
                    case "11":
                        UpdateXMLFileMaterial_CompositionTable(subjectList, subStrMulPriceGridXMLFilePath, subBpti.PackCode);
                        break;

                }

                FrmMainControl.Manager.ConvertMulGridFromXMLToWord(subBpti.MulPriceGridXMLFileName,
                subBpti.MulTotalPriceGridXMLFileName, subBpti.MulPriceGridHtmlFileName, subBpti.MulPriceGridDocFileName);

                // DocFileName and the Word/HTML paths are reassigned on each pass, so they always
                // refer to the current sub table.
                DocFileName = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableDocFileName);

                FrmMainControl.Manager.InsertMulTableToDoc(DocFileName,
                    subBpti.MulPriceGridDocFileName, subBpti.MulPriceGridXMLFileName,
                    subBpti.MulTotalPriceGridXMLFileName, subBpti.MulPriceGridHtmlFileName);

                itemList = new DataItemList();
                FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(DocFileName, itemList, subBpti.MulPriceItemXmlFileName);
            
                strMulPriceWordFile = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableDocFileName);
                strMulPriceHtmlFile = Path.Combine(Common.Consts.EditPath, subBpti.PriceTableHtmlFileName);

                // The sub table's HTML is regenerated from its updated Word document.
                FrmMainControl.Manager.WordToHtml(strMulPriceWordFile, strMulPriceHtmlFile);
            }
        }  


        /// <summary>
        /// Rebuilds the data rows of a four-column summary grid. The root element needs columnCount
        /// and rowCount attributes, and every child needs an isTitle attribute. Rows with isTitle
        /// "False" are removed and the others are counted. Then one row per subject of the matching
        /// pack is appended with serial number, name, size, quantity and empty filler cells. If the
        /// file is missing nothing happens. Any exception is written to the console and the file is
        /// not saved.
        /// </summary>
        private void UpdateXMLFileMaterial_Summary(List<SubjectInfosWithPackCode> list, string XmlFile,
           String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    // node walks the rows. procnode is the anchor whose NextSibling is visited
                    // next. For a removed row the anchor becomes its previous sibling, so no row
                    // is skipped. With title A and data B, C: A counts 1, B is removed with anchor
                    // A, C becomes A's next and is removed, and the walk ends with rowIndex 1. The
                    // first row must be a title row; otherwise the anchor is null and the walk
                    // throws into the catch.
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    // A missing or non-numeric columnCount throws, which ends the method through
                    // the catch without saving.
                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Rows whose isTitle is anything other than "False" after trimming are
                        // kept and counted in rowIndex.
                        if (node.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    // The first pack whose trimmed code equals the trimmed packCode is used. Later
                    // packs with the same code are ignored.
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    // If no pack matches, no rows are added, and rowCount ends up equal to the
                    // number of kept title rows.
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // New rows are appended to the parent of the root's last child, which
                            // is the root itself. At least one row must survive the removal, or
                            // LastChild is null.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");

                            //序号
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // The serial number runs 1, 2, 3 and so on in list order. After the
                            // loop xuhao is one past the number of rows added.
                            td.InnerText = xuhao++.ToString();
                            tr.AppendChild(td);

                            //项目名称
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:left");
                            td.InnerText = info.SubjectName;


                            tr.AppendChild(td);
                            //型号规格

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = info.SubjectSize;
                            tr.AppendChild(td);

                            //数量
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");

                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = info.SubjectNum;
                            tr.AppendChild(td);


                            // Columns from 4 up to columnCount minus 1 get empty cells. With
                            // columnCount 7 that adds realCol 4, 5 and 6. With 4 or fewer, the row
                            // keeps just its four data cells.
                            if (colcount > 4)
                            {
                                for (int k = 4; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // Example: 2 kept title rows and 5 subjects leave xuhao at 6, so rowCount
                    // becomes 2 + 6 - 1 = 7.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // Only the message is reported. The file on disk is left as it was before this
                // call.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Detail layout for style "01". Rows are removed by rowType "data" rather than by isTitle,
        /// so every kept row, whatever its rowType, counts toward rowCount. The new cells carry no
        /// alignment style. Columns 0 to 3 hold serial number, name, size and quantity.
        /// </summary>
        private void UpdateXMLFileMaterial01_Detail(List<SubjectInfosWithPackCode> list, string XmlFile,
            String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Each child needs a rowType attribute. A row whose rowType is missing
                        // throws into the catch.
                        if (node.Attributes["rowType"].Value.ToString().Trim() == "data")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    // The same first-match lookup by trimmed pack code as the summary.
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // Appended rows always go to the end of the root, after any kept
                            // header rows.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");


                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");

                            // Numbering restarts at 1 for each file.
                            td.InnerText = xuhao++.ToString();
                            tr.AppendChild(td);

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.InnerText = info.SubjectName;

                            tr.AppendChild(td);
                            
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");

                            td.InnerText = info.SubjectSize;
                            tr.AppendChild(td);


                            
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");

                            td.InnerText = info.SubjectNum;
                            tr.AppendChild(td);


                            // Filler cells start at column 4 because four data columns were
                            // written.
                            if (colcount > 4)
                            {
                                for (int k = 4; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // The new rowCount is the kept rows plus the subjects added, as in the
                    // summary.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // An error leaves the grid file unsaved.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Composition layout. Like the summary, it removes rows with isTitle "False". Each new row
        /// has three styled data columns: serial number centered, name left, size centered. There
        /// is no quantity column, so filler cells start at column 3.
        /// </summary>
        private void UpdateXMLFileMaterial_CompositionTable(List<SubjectInfosWithPackCode> list, string XmlFile,
          String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Rows marked isTitle "False" are dropped; the first row must be a title
                        // row, as in the summary.
                        if (node.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        // The pack code is matched after trimming both sides.
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // Each new row is appended after the current last row of the root.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");

                            // The style attribute is set after the text here, which has the same
                            // result as setting it before.
                            td.InnerText = xuhao++.ToString();
                            td.SetAttribute("style", "text-align:center");
                            tr.AppendChild(td);

                           
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.InnerText = info.SubjectName;
                            td.SetAttribute("style", "text-align:left");
                            tr.AppendChild(td);

                           
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");

                            td.InnerText = info.SubjectSize;
                            td.SetAttribute("style", "text-align:center");
                            tr.AppendChild(td);


                            // With columnCount 5, filler cells realCol 3 and 4 are added after the
                            // three data cells.
                            if (colcount > 3)
                            {
                                for (int k = 3; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // rowCount is recomputed from the kept rows plus the added subjects.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // An exception stops the method before saving, leaving the file unchanged.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Detail layout for style "02". It removes rows by rowType "data" and writes three
        /// unstyled data columns: serial number, name and size. Empty filler cells run from column
        /// 3 to columnCount minus 1.
        /// </summary>
        private void UpdateXMLFileMaterial02_Detail(List<SubjectInfosWithPackCode> list, string XmlFile,
            String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Only rows whose trimmed rowType equals "data" are removed. Every other
                        // row is kept and counted.
                        if (node.Attributes["rowType"].Value.ToString().Trim() == "data")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        // The first matching pack wins.
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // New rows go to the end of the root.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");


                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");

                            // Serial numbers count from 1 within this file.
                            td.InnerText = xuhao++.ToString();
                            tr.AppendChild(td);

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.InnerText = info.SubjectName;

                            tr.AppendChild(td);

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");

                            td.InnerText = info.SubjectSize;
                            tr.AppendChild(td);


                            // For columnCount 3 or less, no filler cells are added.
                            if (colcount > 3)
                            {
                                for (int k = 3; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // Example: 1 kept header and 3 subjects give xuhao 4, so rowCount is 1 + 4 - 1
                    // = 4.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // Errors are only printed, and the file is not saved.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same four-column summary rows as UpdateXMLFileMaterial_Summary: removal by
        /// isTitle, styled serial number, name, size and quantity cells, and filler cells from
        /// column 4. GetSubjectItemsAndUpdateXmlFile does not call it.
        /// </summary>
        private void UpdateXMLFileMaterial03_Summary(List<SubjectInfosWithPackCode> list, string XmlFile,
           String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Rows with isTitle "False" are removed, using the same anchor walk as the
                        // summary.
                        if (node.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        // The first pack with an equal trimmed code is used.
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // Rows are appended to the root after its last child.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");

                            //序号
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // The serial number is centered and increments per subject.
                            td.InnerText = xuhao++.ToString();
                            tr.AppendChild(td);

                            //项目名称
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:left");
                            td.InnerText = info.SubjectName;


                            tr.AppendChild(td);
                            //型号规格

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = info.SubjectSize;
                            tr.AppendChild(td);

                            //数量
                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");

                            td.SetAttribute("style", "text-align:center");
                            td.InnerText = info.SubjectNum;
                            tr.AppendChild(td);


                            // Empty cells fill columns 4 to columnCount minus 1.
                            if (colcount > 4)
                            {
                                for (int k = 4; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // rowCount is the kept rows plus the added subjects.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // The message is printed and the save is skipped.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Detail layout for style "03". It removes rows by rowType "data". Column 2 holds
        /// SubjectUnit instead of SubjectSize, and the quantity in column 3 is right aligned.
        /// Filler cells start at column 4.
        /// </summary>
        private void UpdateXMLFileMaterial03_Detail(List<SubjectInfosWithPackCode> list, string XmlFile,
           String packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {

                    XmlDocument doc = new XmlDocument();
                    doc.Load(XmlFile);
                    XmlNode node = doc.DocumentElement.FirstChild;
                    XmlNode procnode = doc.DocumentElement.FirstChild;
                    XmlNode fatherTr = null;
                    XmlElement tr = null;
                    XmlElement td = null;
                    int rowIndex = 0;
                    int xuhao = 1;

                    int colcount = int.Parse(doc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    while (node != null)
                    {
                        // Every non-data row is kept and adds to rowIndex.
                        if (node.Attributes["rowType"].Value.ToString().Trim() == "data")
                        {
                            procnode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        else rowIndex++;
                        node = procnode.NextSibling;
                        procnode = node;
                    }

                    SubjectInfosWithPackCode infoWithCode = null;
                    foreach (SubjectInfosWithPackCode info in list)
                    {
                        // Lookup by trimmed pack code. If nothing matches, only the header rows
                        // remain.
                        if (info.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoWithCode = info;
                            break;
                        }
                    }
                    if (infoWithCode != null)
                    {
                        foreach (SubjectInfo info in infoWithCode.SubjectInfoList)
                        {
                            // Each new row is appended after the root's current last row.
                            fatherTr = doc.DocumentElement.LastChild;

                            tr = doc.CreateElement("tr");
                            tr.SetAttribute("height", "27");
                            tr.SetAttribute("isTitle", "False");
                            tr.SetAttribute("rowType", "data");


                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "0");
                            td.SetAttribute("style", "text-align:center");
                            td.SetAttribute("cellType", "defaultCell");

                            // Numbering starts at 1 and follows the order of the pack's subject
                            // list.
                            td.InnerText = xuhao++.ToString();
                            tr.AppendChild(td);

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "1");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:left");
                            td.InnerText = info.SubjectName;

                            tr.AppendChild(td);

                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "2");
                            td.SetAttribute("cellType", "defaultCell");
                            td.SetAttribute("style", "text-align:center");
                            // This layout shows the unit where the other layouts show size.
                            td.InnerText = info.SubjectUnit;
                            tr.AppendChild(td);



                            td = doc.CreateElement("td");
                            td.SetAttribute("rowspan", "1");
                            td.SetAttribute("colspan", "1");
                            td.SetAttribute("realCol", "3");
                            td.SetAttribute("cellType", "defaultCell");
                            // Quantity is right aligned only in this layout; the others center it
                            // or leave it unstyled.
                            td.SetAttribute("style", "text-align:right");
                            td.InnerText = info.SubjectNum;
                            tr.AppendChild(td);


                            // With columnCount 6, filler cells realCol 4 and 5 are added.
                            if (colcount > 4)
                            {
                                for (int k = 4; k < colcount; k++)
                                {
                                    td = doc.CreateElement("td");
                                    td.SetAttribute("rowspan", "1");
                                    td.SetAttribute("colspan", "1");
                                    td.SetAttribute("realCol", k.ToString());
                                    td.SetAttribute("cellType", "defaultCell");
                                    td.InnerText = "";
                                    tr.AppendChild(td);
                                }
                            }

                            fatherTr.ParentNode.AppendChild(tr);
                        }
                    }

                    // rowCount is the header rows plus the subjects added, for example 2 + 3 = 5.
                    rowIndex = rowIndex + xuhao - 1;
                    doc.DocumentElement.Attributes["rowCount"].Value = rowIndex.ToString();
                    doc.Save(XmlFile);
                }

            }
            catch (Exception ex)
            {
                // An exception leaves the file as it was, since the save is never reached.
                Console.Write(ex.Message);
            }
        }
    }
}
