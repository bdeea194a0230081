/*
 * Prepares the equipment summary price table for one bid package: it copies template files into
 * the edit folder and later turns the edited grid into Word and HTML output.
 * CopyTemplateFileByType stamps table-type codes on the BidPriceTableItemInfo, works out target
 * paths under Consts.EditPath from that object's file names, and copies each template found in the
 * Equipment\SummaryTable template folder. GetSubjectItemsAndUpdateXmlFile works out the same paths
 * again, runs the grid XML through FrmMainControl.Manager conversion calls, merges the result into
 * the price table document, then writes the package id into the grid XML. The copy step has to
 * come first, because the second step loads the copied grid file.
 */
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingFileMaker.Common.Enums;
using WELRITEC.GeneralFileService.Model;
using System.IO;
using System.Xml;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.Subject
{
    internal class SubjectEquipment : SubjectBase
    {    //投标报价单：报价单-XXXX包-设备-汇总表    表名：MulPrice.DOC
        //投标报价单：报价单-XXXX包-设备-汇总表    表名：MulPriceItem.xml
        //投标报价单：报价单-XXXX包-设备-汇总表    表名：MulPriceGrid.xml
        //投标报价单：报价单-XXXX包-设备-汇总表    表名：MulTotalPriceGrid.xml
        private string strMulPriceItemXmlFullPath;
        /// <summary>
        /// These five target paths are set by both public methods from the same
        /// BidPriceTableItemInfo file names joined to Consts.EditPath, so both methods resolve to
        /// the same files as long as the names and the edit folder have not changed in between.
        /// </summary>
        private string strMulPriceHtmlFilePath;
        private string strMulPriceGridXMLFilePath;
        private string strMulTotalPriceGridXMLFilePath;
        private string strMulPriceDocFilePath;
        /// <summary>
        /// The template folder and the s_ source paths below are assigned only in
        /// CopyTemplateFileByType; the other method does not read them.
        /// </summary>
        string templatePath;
        //模板文件路径
        string s_priceItemFile;
        string s_pricehtmFile;
        string s_priceGridFile;
        string s_priceTotalGridFile;
        string s_priceDocFile;
        //新增的文件
        string s_priceGridFileEquipment;
        string s_priceTotalGridFileEquipment;
        string s_priceDocFileEquipment;

        public override void CopyTemplateFileByType(BidPriceTableItemInfo bpti)
        {
            // The three type codes are written onto the caller's object before any file is
            // touched, so the caller sees them even if a later copy throws.
            _bpti = bpti;
            bpti.SubjectPriceTableType = Consts.SubjectType;
            bpti.SubjectItemPriceTableType = "00";
            bpti.PriceTableType = "02";
            //创建文件及其复制模板文件
            //主界面的部分
            strMulPriceItemXmlFullPath = Path.Combine(Consts.EditPath, bpti.MulPriceItemXmlFileName);
            strMulPriceHtmlFilePath = Path.Combine(Consts.EditPath, bpti.PriceTableHtmlFileName);
            //
            strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath, bpti.MulPriceGridXMLFileName);
            strMulTotalPriceGridXMLFilePath = Path.Combine(Consts.EditPath, bpti.MulTotalPriceGridXMLFileName);
            //
            strMulPriceDocFilePath = Path.Combine(Consts.EditPath, bpti.PriceTableDocFileName);
            //
            templatePath = Path.Combine(Consts.SubjectItemPriceTableTemplatePath, "Equipment\\SummaryTable");
            s_priceItemFile = Path.Combine(templatePath, "MulPriceFileItem.xml");
            s_pricehtmFile = Path.Combine(templatePath, "MulPrice.htm");
            s_priceGridFile = Path.Combine(templatePath, "MulPriceGrid.xml");
            s_priceTotalGridFile = Path.Combine(templatePath, "MulTotalPriceGrid.xml");
            s_priceDocFile = Path.Combine(templatePath, "MulPrice.doc");
            #region 创建模板文件
            // Each copy is guarded on its own: a missing template is skipped with no error, and an
            // existing target is overwritten because the overwrite flag is true. As a result, a
            // missing template can leave an older target file from an earlier run in place.
            if (File.Exists(s_priceDocFile))
            {
                File.Copy(s_priceDocFile, strMulPriceDocFilePath, true);
            }
            if (File.Exists(s_priceGridFile))
            {
                File.Copy(s_priceGridFile, strMulPriceGridXMLFilePath, true);
            }
            if (File.Exists(s_pricehtmFile))
            {
                File.Copy(s_pricehtmFile, strMulPriceHtmlFilePath, true);
            }
            if (File.Exists(s_priceTotalGridFile))
            {
                File.Copy(s_priceTotalGridFile, strMulTotalPriceGridXMLFilePath, true);
            }
            if (File.Exists(s_priceItemFile))
            {
                File.Copy(s_priceItemFile, strMulPriceItemXmlFullPath, true);
            }
            #endregion
        }

        /// <summary>
        /// Call this only after CopyTemplateFileByType for the same package. The grid XML it loads
        /// must already be in the edit folder, and XmlDocument.Load throws if it is not.
        /// </summary>
        public override void GetSubjectItemsAndUpdateXmlFile(BidPriceTableItemInfo bpti)
        {
            // The paths are rebuilt here rather than taken from the fields, so this works on an
            // instance that never ran the copy step, provided the files exist.
            strMulPriceItemXmlFullPath = Path.Combine(Consts.EditPath, bpti.MulPriceItemXmlFileName);
            strMulPriceHtmlFilePath = Path.Combine(Consts.EditPath, bpti.PriceTableHtmlFileName);
            strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath, bpti.MulPriceGridXMLFileName);
            strMulTotalPriceGridXMLFilePath = Path.Combine(Consts.EditPath, bpti.MulTotalPriceGridXMLFileName);
            strMulPriceDocFilePath = Path.Combine(Consts.EditPath, bpti.PriceTableDocFileName);
            #region 将主界面的网格的部分转换为文档，并更新xml文件中的包编码
            // The document and HTML are generated before the package id is written into the grid
            // XML. The conversion therefore reads the grid as it stood, with the old
            // subjectTableID values.
            GenerateDocAndHtmlByXml(strMulPriceGridXMLFilePath, strMulTotalPriceGridXMLFilePath, strMulPriceHtmlFilePath, bpti);
            // Afterwards the grid file on disk carries bpti.PackId in every matching row, ready
            // for the next load.
            UpdateXMLFileTypeID(strMulPriceGridXMLFilePath, bpti.PackId);
            #endregion
        }
        /// <summary>
        /// 更改TypeID  将包类型行的TypeID更改为实际的包编码
        /// </summary>
        /// <param name="s_priceGridFile"></param>
        private void UpdateXMLFileTypeID(string s_priceGridFile, string packCode)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(s_priceGridFile);
            // These values are not used further, but int.Parse throws if the root lacks either
            // attribute or holds a non-integer. A grid file without them therefore fails here
            // before any row is changed.
            int columnCount = int.Parse(xdoc.DocumentElement.GetAttribute("columnCount"));
            int rowCount = int.Parse(xdoc.DocumentElement.GetAttribute("rowCount"));
            // Only direct children of the root element are visited; nested elements are never
            // examined.
            for (int i = 0; i < xdoc.DocumentElement.ChildNodes.Count; i++)
            {
                if (xdoc.DocumentElement.ChildNodes[i].Attributes["subjectTableType"] != null)
                {
                    string subjectTableType = xdoc.DocumentElement.ChildNodes[i].Attributes["subjectTableType"].Value;
                    //如果是包类型，则选择对包类型进行替换
                    if (subjectTableType == "01")
                    {
                        // This assigns to an existing attribute, so every row whose
                        // subjectTableType is "01" must already carry subjectTableID. Rows with
                        // any other type, or with no type attribute, are left unchanged.
                        xdoc.DocumentElement.ChildNodes[i].Attributes["subjectTableID"].Value = packCode;
                    }
                }
            }
            // The edited document is saved over the same file it was loaded from.
            xdoc.Save(s_priceGridFile);
        }
        /// <summary>
        /// 更新XML文件
        /// </summary>
        /// <param name="list"></param>
        /// <param name="XmlFile"></param>
        private void UpdateXMLFile(List<SubjectInfosWithPackCode> list, string XmlFile, string packCode)
        {
            try
            {
                if (File.Exists(XmlFile))
                {
                    XmlDocument xdoc = new XmlDocument();

                    xdoc.Load(XmlFile);
                    XmlNode node = xdoc.DocumentElement.FirstChild;
                    XmlNode prenode = xdoc.DocumentElement.FirstChild;
                    XmlNode newnode = null;
                    XmlElement newNode_tr = null;
                    XmlElement newNode_td = null;
                    int MaxNoCount = 0;


                    int tblrow = 0;
                    int columnCount = int.Parse(xdoc.DocumentElement.Attributes["columnCount"].Value.ToString());
                    //首先删除掉所有非标题行
                    #region 查看最大的工程子项个数
                    while (node != null)
                    {
                        if (node.Attributes["isTitle"].Value.ToString().Trim() == "True")
                        {
                            MaxNoCount++;
                        }
                        else
                        {
                            prenode = node.PreviousSibling;
                            node.ParentNode.RemoveChild(node);
                        }
                        node = prenode.NextSibling;
                        prenode = node;
                    }
                    #endregion

                    tblrow = MaxNoCount;
                    SubjectInfosWithPackCode infoPackCode = null;
                    foreach (var item in list)
                    {
                        if (item.PackCode.ToString().Trim() == packCode.Trim())
                        {
                            infoPackCode = item;
                            break;
                        }
                    }
                    #region  添加新数据行
                    if (infoPackCode != null)
                    {
                        foreach (SubjectInfo item in infoPackCode.SubjectInfoList)
                        {
                            newnode = xdoc.DocumentElement.LastChild;
                            newNode_tr = xdoc.CreateElement("tr");

                            newNode_tr.SetAttribute("height", "27");
                            newNode_tr.SetAttribute("isTitle", "False");
                            newNode_tr.SetAttribute("rowType", "data");
                            //序号
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "0");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = (MaxNoCount++).ToString();
                            newNode_tr.AppendChild(newNode_td);
                            //工程名称
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "1");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = item.SubjectName;
                            newNode_tr.AppendChild(newNode_td);
                            //型号及规格
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "2");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = item.SubjectSize;
                            newNode_tr.AppendChild(newNode_td);
                            //单位
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "3");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = item.SubjectUnit;
                            newNode_tr.AppendChild(newNode_td);
                            //数量
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "4");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = item.SubjectNum;
                            newNode_tr.AppendChild(newNode_td);
                            //单价
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "5");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = "";
                            newNode_tr.AppendChild(newNode_td);
                            //合计
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "6");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = "";
                            newNode_tr.AppendChild(newNode_td);
                            //单价备注
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "7");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = "";
                            newNode_tr.AppendChild(newNode_td);
                            //合价备注
                            newNode_td = xdoc.CreateElement("td");
                            newNode_td.SetAttribute("rowspan", "1");
                            newNode_td.SetAttribute("colspan", "1");
                            newNode_td.SetAttribute("realCol", "8");
                            newNode_td.SetAttribute("cellType", "defaultCell");
                            newNode_td.InnerText = "";
                            newNode_tr.AppendChild(newNode_td);

                            newnode.ParentNode.AppendChild(newNode_tr);
                        }
                    }
                    #endregion

                    tblrow += infoPackCode.SubjectInfoList.Count;
                    xdoc.DocumentElement.Attributes["rowCount"].Value = tblrow.ToString();
                    xdoc.Save(XmlFile);
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message + "");
            }
        }

        /// <summary>
        /// 根据word表格形成html文件和新的doc文档文件
        /// </summary>
        /// <param name="xmlFile"></param>
        /// <param name="htmlFile"></param>
        private void GenerateDocAndHtmlByXml(string xmlFile, string xmlTotalFile, string htmlFile, BidPriceTableItemInfo bp)
        {
            // The intermediate document sits in the edit folder under bp.MulPriceGridDocFileName.
            // InsertMulTableToDoc then merges it into the price table document, which is why it is
            // named before the conversion.
            string tempDocFile = Path.Combine(Consts.EditPath, bp.MulPriceGridDocFileName);
            // The grid XML, the total grid XML, the HTML path and the intermediate document path
            // are handed to the manager. The next line inserts that intermediate document into the
            // price table document, and silently does nothing if either file is absent.
            FrmMainControl.Manager.ConvertMulGridFromXMLToWord(xmlFile, xmlTotalFile, htmlFile, tempDocFile);
            //插入表格
            InsertMulTableToDoc(tempDocFile, bp.PriceTableDocFileName);
            //更新新的doc文件中的表格部分
            DataItemList list = new DataItemList();
            // An empty DataItemList is passed, so no data items are supplied from this side; only
            // the item XML file name accompanies the document name.
            FrmMainControl.Manager.UpdateMulPriceDataItemInDocFile(bp.PriceTableDocFileName, list, bp.MulPriceItemXmlFileName);
            //然后根据该文档创建一个新的html文件
            string tempMulTableHtmlFile = Path.Combine(Consts.EditPath, bp.PriceTableHtmlFileName);
            string tempDocFileTwo = Path.Combine(Consts.EditPath, bp.PriceTableDocFileName);
            // The HTML path built here is the same one passed in as htmlFile. Regenerating it from
            // the finished document therefore replaces whatever was written at that path earlier
            // in this method.
            FrmMainControl.Manager.WordToHtml(tempDocFileTwo, tempMulTableHtmlFile);
        }

        /// <summary>
        /// 插入列表格宏文件
        /// </summary>
        /// <param name="tempDocFile"></param>
        /// <param name="mulGridPriceDocFile"></param>
        private void InsertMulTableToDoc(string tempDocFile, string mulGridPriceDocFile)
        {
            // Without the intermediate document there is nothing to insert, so the method returns
            // quietly.
            if (!File.Exists(tempDocFile)) return;
            string tempMulTableDocFile = Path.Combine(Consts.EditPath, mulGridPriceDocFile);
            // The insertion happens only when the target price table document already exists,
            // which normally means CopyTemplateFileByType copied MulPrice.doc.
            if (File.Exists(tempMulTableDocFile))
            {
                string errorMessage = string.Empty;
                // Failures come back through the ref string instead of an exception; the fixed
                // name is passed as the third argument.
                AsposeWordEx.InsertWordFile(tempDocFile, tempMulTableDocFile, "gxebdItem_mulprice", ref errorMessage);
                // A non-empty message is only logged. The caller carries on and converts the
                // document to HTML whatever the outcome.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    Comm.Library.LogHelper.WriteLog(errorMessage);
                }
            }
        }
    }
}
