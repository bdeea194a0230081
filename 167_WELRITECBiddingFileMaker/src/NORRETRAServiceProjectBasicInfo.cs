/*
 * Sets up the application for the platform typed as ZHZH and holds two helpers that build one
 * price table's goods grid in the edit folder. The first helper copies five fixed template files
 * from the goods template folder into the edit folder's BidOpeningList directory and records their
 * target paths in the public properties. The second reloads the copied grid XML, removes every row
 * not marked as a title and appends one row per goods item of the pack. The copy helper has to run
 * first, because the second one does nothing unless the copied grid file already exists. Both
 * helpers log errors and swallow them, so a caller gets no sign that a step failed.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BiddingService;
using WELRITEC.BiddingService.Model;
using WELRITEC.Res;
using PDF.Helper;
using PDF.Interface;
using WELRITEC.BidPriceLibrary.Model;

namespace WELRITEC.BiddingFileMaker
{
    /// <summary>
    /// 国企E采服务的项目实体对象
    /// </summary>
    public class NORRETRAServiceProjectBasicInfo : IProjectBasicInfo
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public NORRETRAServiceProjectBasicInfo()
        {
            // The platform type, application name, window title and export-dialog title are all
            // set here; the first two are process-wide statics.
            Consts.PlatformFormType = PlatformType.ZHZH;
            Consts.ApplicationName = "国企E采招标文件制作";
            this._appTitle = "文件制作";
            this._exportBidFileTitle = "选择文件";

            // Read from the app settings each time an instance is built.
            Consts.IsShowSingleAndMulBidOpening = SettingConfig.SystemConfigManager().GetAppSettingsIsShowSingleAndMulBidOpening();
            // Only bill display is hidden; the budget, bond and evaluation-point flags keep their
            // base values.
            this._isShowBILL = false;
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 复制文件到临时目录
        /// </summary>
        /// <param name="bpti"></param>
        private void CopyNecessaryFilesToTemp(BidPriceTableItemInfo bpti)
        {
            // Any I/O error lands in the catch below; properties assigned before the failure keep
            // their new values and the copies made so far stay on disk.
            try
            {
                //关联投标清单支持多标段
                string bidPriceTableDir = Consts.EditPath + @"\BidOpeningList";          //编辑文件夹下保存投标报价表的文件
                // The copies below need the folder to exist, so it is created first when missing.
                if (!Directory.Exists(bidPriceTableDir))
                {
                    Directory.CreateDirectory(bidPriceTableDir);
                }

                //1、加物资的XML明细表文件（用于生成相关的XML线格表）
                string strModuleFileFolder = Consts.GoodsMulPriceTemplatePath; //物资比例表路径

                // Each target is the shared BidOpeningList folder plus a file name that the price
                // table item supplies, so tables with distinct names get distinct working files in
                // the same folder.
                this.strMulPriceItemXmlFullPath = Path.Combine(bidPriceTableDir, bpti.MulPriceItemXmlFileName);
                this.strMulPriceHtmlFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridHtmlFileName);
                this.strMulPriceGridXMLFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridXMLFileName);
                this.strMulTotalPriceGridXMLFilePath = Path.Combine(bidPriceTableDir, bpti.MulTotalPriceGridXMLFileName);
                this.strMulPriceDocFilePath = Path.Combine(bidPriceTableDir, bpti.MulPriceGridDocFileName);

                // The source names are fixed, so every price table starts from the same five
                // templates, whatever its own target names are.
                string strXMLFile1 = Path.Combine(strModuleFileFolder, "MulPriceFileItem.xml");  //物资明细表的XML文件
                string strXMLFile2 = Path.Combine(strModuleFileFolder, "MulPrice.htm");  //物资明细表的Html文件
                string strXMLFile3 = Path.Combine(strModuleFileFolder, "MulPrice.xml"); //物资线格表的xml文件
                string strXMLFile4 = Path.Combine(strModuleFileFolder, "MulTotalPriceGrid.xml");  //物资线格表的总计文件
                string strXMLFile5 = Path.Combine(strModuleFileFolder, "MulPrice.doc");  //物资线格表的Word文件
                //保存Word文件
                if (File.Exists(strXMLFile5))
                {
                    // Copy with overwrite true replaces any earlier working copy, so each call
                    // starts again from the template.
                    System.IO.File.Copy(strXMLFile5, this.strMulPriceDocFilePath, true);
                }

                //保存XML文件里相应数据
                if (File.Exists(strXMLFile3))
                {
                    // This copy is the file that UpdateXMLFileMaterial_Summary later loads and
                    // rewrites.
                    System.IO.File.Copy(strXMLFile3, this.strMulPriceGridXMLFilePath, true);
                }

                //保存到Html里
                if (File.Exists(strXMLFile2))
                {
                    System.IO.File.Copy(strXMLFile2, this.strMulPriceHtmlFilePath, true);
                }

                // The total-row grid is copied as it is; nothing in this file edits it afterwards.
                if (File.Exists(strXMLFile4))
                {
                    System.IO.File.Copy(strXMLFile4, this.strMulTotalPriceGridXMLFilePath, true);
                }

                //保存XML文件里相应数据
                if (File.Exists(strXMLFile1))
                {
                    // A template that is missing is skipped silently, and whatever file is already
                    // at the target is left in place.
                    System.IO.File.Copy(strXMLFile1, this.strMulPriceItemXmlFullPath, true);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and nothing is rethrown, so the caller cannot tell
                // that a copy failed.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 更新XML文件的物资列表行
        /// </summary>
        /// <param name="packDetailInfo"></param>
        private void UpdateXMLFileMaterial_Summary(PackDetailInfo packDetailInfo, BidPriceTableItemInfo bpti)
        {
            // Every failure below, such as an unreadable XML file or a missing attribute, is
            // caught and logged at the end of the method.
            try
            {
                // A null pack or an empty goods list returns before the file is touched; a null
                // goodsInfoList throws and is logged by the catch.
                if (packDetailInfo == null || packDetailInfo.goodsInfoList.Count <= 0)
                {
                    return;
                }

                //获取XML文件模板路径
                string strModuleFileFolder = Consts.GoodsMulPriceTemplatePath; ;//物资比例表路径
                // The grid path is built again from the price table item, so it matches the target
                // that CopyNecessaryFilesToTemp wrote for the same item.
                this.strMulPriceGridXMLFilePath = Path.Combine(Consts.EditPath + @"\BidOpeningList", bpti.MulPriceGridXMLFileName);
                // Without the copied grid file the method ends quietly and nothing is saved.
                if (File.Exists(this.strMulPriceGridXMLFilePath))
                {
                    //对物资比例表的操作
                    XmlDocument xmlGridDoc = new XmlDocument();
                    xmlGridDoc.Load(this.strMulPriceGridXMLFilePath);
                    // The walk starts at the first row element under the root; both cursors begin
                    // on it.
                    XmlNode xmlCurrentNode = xmlGridDoc.DocumentElement.FirstChild;
                    XmlNode xmlNextNode = xmlGridDoc.DocumentElement.FirstChild;
                    XmlNode parentNode = null;
                    XmlElement xmlElmnt = null;
                    XmlElement childElmt = null;

                    //定义序号j为1，并递增
                    int rowCount = 0;
                    int j = 1;

                    // Parsing throws if columnCount is missing or not an integer, which ends the
                    // method through the catch.
                    int columnCount = int.Parse(xmlGridDoc.DocumentElement.Attributes["columnCount"].Value.ToString());

                    // A row is removed only when its isTitle attribute, trimmed, is exactly False;
                    // any other value keeps the row and counts it as a title row, and a row
                    // without isTitle throws.
                    while (xmlCurrentNode != null)
                    {
                        //删除不是表头的行
                        if (xmlCurrentNode.Attributes["isTitle"].Value.ToString().Trim() == "False")
                        {
                            // The previous sibling is saved before removal, so reading its
                            // NextSibling afterwards gives the node that followed the removed row.
                            xmlNextNode = xmlCurrentNode.PreviousSibling;

                            xmlCurrentNode.ParentNode.RemoveChild(xmlCurrentNode);
                        }
                        else
                        {
                            rowCount++;
                        }

                        // For a kept row xmlNextNode is the row itself, so this moves on to its
                        // next sibling; the loop ends once that is null.
                        xmlCurrentNode = xmlNextNode.NextSibling;
                        xmlNextNode = xmlCurrentNode;
                    }

                    //根据整体包的情况补充
                    if (packDetailInfo != null)
                    {

                        //插入物资列表 
                        foreach (GoodsInfo goodsInfoItem in packDetailInfo.goodsInfoList)
                        {
                            // The new row is appended to the parent of the root's last child,
                            // which is the root itself, so goods rows go after the remaining title
                            // rows.
                            parentNode = xmlGridDoc.DocumentElement.LastChild;
                            // Each new row is marked isTitle False, so the next run's removal loop
                            // deletes it again before the rows are rebuilt.
                            xmlElmnt = xmlGridDoc.CreateElement("tr");
                            xmlElmnt.SetAttribute("height", "27");
                            xmlElmnt.SetAttribute("isTitle", "False");
                            xmlElmnt.SetAttribute("rowType", "data");

                            //序号
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "1");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // Post-increment numbers the rows 1, 2, 3 in goods-list order and
                            // leaves j one past the last number used.
                            childElmt.InnerText = j++.ToString();
                            xmlElmnt.AppendChild(childElmt);

                            //物资名称
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "2");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // The goods fields are copied as the strings they already are, with no
                            // formatting.
                            childElmt.InnerText = goodsInfoItem.productName;
                            xmlElmnt.AppendChild(childElmt);

                            //数量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "4");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.quantity;
                            xmlElmnt.AppendChild(childElmt);

                            //单位
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "6");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.unit;
                            xmlElmnt.AppendChild(childElmt);

                            //招标量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "7");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = goodsInfoItem.tenderQutity;
                            xmlElmnt.AppendChild(childElmt);

                            //决标量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "8");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            // This cell and every cell after it in the row are left empty.
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);


                            //留样量
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "9");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            //折扣
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "10");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            //备注
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "11");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            // The cells with realCol 12 and 14 carry no header comment and stay
                            // empty.
                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "12");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            childElmt = xmlGridDoc.CreateElement("td");
                            childElmt.SetAttribute("rowspan", "1");
                            childElmt.SetAttribute("colspan", "1");
                            childElmt.SetAttribute("realCol", "14");
                            childElmt.SetAttribute("cellType", "defaultCell");
                            childElmt.SetAttribute("style", "text-align:center");
                            childElmt.InnerText = string.Empty;
                            xmlElmnt.AppendChild(childElmt);

                            // The row is appended only after all of its cells are in place.
                            parentNode.ParentNode.AppendChild(xmlElmnt);
                        }
                        //物资列表结束
                    }

                    // For example, 2 title rows and 3 goods leave j at 4, so rowCount becomes 2 +
                    // 4 - 1 = 5, the number of rows in the grid.
                    rowCount = rowCount + j - 1;
                    // The root must already have a rowCount attribute; if it is missing this line
                    // throws and the file is not saved.
                    xmlGridDoc.DocumentElement.Attributes["rowCount"].Value = rowCount.ToString();

                    ((System.Xml.XmlElement)xmlGridDoc.DocumentElement.ChildNodes[0]).SetAttribute("isCanFillRow", "false");

                    // The working copy in the edit folder is overwritten; the template file itself
                    // is never changed.
                    xmlGridDoc.Save(this.strMulPriceGridXMLFilePath);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, the grid file keeps its earlier content, and
                // the caller goes on as if the update had worked.
                LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 物资XMLItem文件的绝对路径
        /// </summary>
        public string strMulPriceItemXmlFullPath { get; set; }

        /// <summary>
        /// 物资Html的绝对路径
        /// </summary>
        public string strMulPriceHtmlFilePath { get; set; }

        /// <summary>
        /// 物资Grid的绝对路径
        /// </summary>
        public string strMulPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// 物资总计行的绝对路径
        /// </summary>
        public string strMulTotalPriceGridXMLFilePath { get; set; }

        /// <summary>
        /// 生成指定物资Doc的绝对路径
        /// </summary>
        public string strMulPriceDocFilePath { get; set; }

    }
}
