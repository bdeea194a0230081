/*
 * Writes the business-license chapter of a bid document with Aspose.Words and opens the dialog for
 * adding or editing license records. SaveDoc walks model.Qualifications: for each license it
 * writes the company name, then a two-column table built from the form's title columns. Image and
 * Word scans are embedded inline, while other attachments become appendix entries with a "see
 * appendix" line. Licenses are separated by page breaks, and the chapter's appendix list is
 * updated before the document is saved. LoadQualificationForService reads one page of records from
 * the library XML, and both editing methods open FrmDealBusinessLicense wired to refEvent.
 */
using Aspose.Words;
using Comm.Controls;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FormBase;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;
using WELRITEC.PluginEvalFactorHelper;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 营业执照列表
    /// </summary>
    public class EQ_BusinessLicenseBLL : BLLBase
    {
        /// <summary>
        /// Holds the same ModelBase given to the base class and supplies the work path, file names,
        /// form columns and license list.
        /// </summary>
        private ModelBase model;
        public EQ_BusinessLicenseBLL(ModelBase t) : base(t)
        {
            model = t;
        }
        /// <summary>
        /// 生成投标文件
        /// </summary>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder builder = doc.GetBuilder();
            // With no licenses the document is saved under model.DocFileName, not the fixed name
            // used at the end, and earlier appendix entries for this chapter are cleared so old
            // attachments do not remain.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(System.IO.Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear("EQ_BusinessLicense", model.workPath);
                return;
            }
            doc.InsertTextToDoc(builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // h1 styles the 40-wide centered label column and h the 144-wide left-aligned value
            // column of each table.
            UCellStyle h1 = new UCellStyle() { CellWidth = 40, CellStyle = "StyletTitleCenter" };

            UCellStyle h = new UCellStyle() { CellWidth = 144, CellStyle = "styleCellTextLeft" };
            //内容

            List<AppendixFiles> appendixFilesList = new List<AppendixFiles>();
            bool isInArea;
            //获取系统配置中的是否是区内企业
            bool.TryParse(SettingConfig.SystemConfigManager().GetAppSettingsIsRegionEnterpris(), out isInArea);
            foreach (BusinessLicense item in model.Qualifications)
            {
                // The dictionary is reused for every license, so it is cleared first; without
                // this, Add would throw on the second license's repeated titles.
                dict.Clear();

                foreach (var titleColumn in model.FormInfos.TitleColumnlist)
                {
                    // Each row's value is read from the license by the property name in ModelName,
                    // with the column's TitleText as the label.
                    dict.Add(titleColumn.TitleText, GetValue<BusinessLicense>(titleColumn.ModelName, item).ToString());
                }
                //区内企业
                if (isInArea)
                {
                    dict.Add("是否为区内企业", item.L_IsInAreaEnterprises ? "区内企业" : "非区内企业");
                }
                doc.InsertTextToDoc(builder, "StyleContent", item.CompanyName);
                builder.Writeln();
                doc.InsertTableToDoc(builder, h1, h, dict);
                Dictionary<string, List<string>> appendDocOrPicture = new Dictionary<string, List<string>>();
                // Company name plus Id, for example "Acme-12", keeps two licenses of the same
                // company apart.
                string key = item.CompanyName + "-" + item.Id;
                List<string> picture = new List<string>();
                List<TEQAttachment> appendPicToDoc = new List<TEQAttachment>();
                foreach (var subitem in item.ScanCertificateList)
                {
                    // The extension is lowercased, so "scan.JPG" is embedded inline, while a file
                    // such as "scan.pdf" goes to the appendix list.
                    if (Path.GetExtension(subitem.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(subitem.DownloadUrl).ToLower() == ".gif"
                        || Path.GetExtension(subitem.DownloadUrl).ToLower() == ".png" || Path.GetExtension(subitem.DownloadUrl).ToLower() == ".bmp"
                        || Path.GetExtension(subitem.DownloadUrl).ToLower() == ".docx" || Path.GetExtension(subitem.DownloadUrl).ToLower() == ".doc")
                    {
                        // Each inline entry is the full path under workPath, a "*" separator, and
                        // the display file name.
                        picture.Add(System.IO.Path.Combine(model.workPath, subitem.DownloadUrl) + "*" + subitem.FileName);
                    }
                    else
                    {
                        appendPicToDoc.Add(subitem);
                    }
                }
                appendDocOrPicture.Add(key, picture);
                doc.AppendDocOrPicture(builder, appendDocOrPicture, true, "StyleContent", true, 4);
                foreach (var subitem in appendPicToDoc)
                {
                    AppendixFiles appendixFiles = new AppendixFiles();
                    appendixFiles.FileName = subitem.FileName;
                    // Unlike the inline entries, the appendix path keeps the raw DownloadUrl
                    // without workPath.
                    appendixFiles.FilePath = subitem.DownloadUrl;
                    appendixFiles.ChapterType = "EQ_BusinessLicense";
                    // The "N" format gives 32 hex digits with no hyphens.
                    appendixFiles.Id = Guid.NewGuid().ToString("N");
                    appendixFilesList.Add(appendixFiles);
                    doc.InsertTextToDoc(builder, "StyleLevel1WithoutLevel", "详见附录： " + subitem.FileName);
                }

                // Last() is compared by reference, so a page break goes only between licenses and
                // none follows the final one.
                if (item != model.Qualifications.Last())
                {
                    builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    builder.Writeln("");
                    builder.InsertBreak(BreakType.PageBreak);
                }
            }
            // The list is always created above, so this update runs on every non-empty save, even
            // when no attachment went to the appendix.
            if (appendixFilesList != null)
            {
                AppendixFiles.UpdateListByChapterType(appendixFilesList, "EQ_BusinessLicense", model.workPath);
            }
            // Saved under a fixed name, which differs from the name used in the empty case.
            doc.Save(System.IO.Path.Combine(model.workPath, "BusinessLicense.docx"));
        }
        /// <summary>
        /// 从资格库加载数据
        /// </summary>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The path is the library root plus FilePath\FilePath.xml, so FilePath "License" gives
            // root\License\License.xml.
            string path = System.IO.Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            var tls = OperationData.quaDataBusiness.GetDataList(model.ChapterType, path, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, "");
            // The loaded records are converted into the caller's requested element type.
            return CommonHelper.TypeChangeForT1ToT2<T, BusinessLicense>(tls);
        }
        /// <summary>
        /// 新建营业执照
        /// </summary>
        public override void AddNewStructData()
        {
            // refEvent receives the license the dialog returns, and the using block disposes the
            // form after it closes.
            using (FrmDealBusinessLicense frm = new FrmDealBusinessLicense(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model))
            {
                frm.EventReturnBusinessLicense += refEvent;
                if (frm.ShowDialog().Equals(DialogResult.OK))
                {
                    // Called only when the dialog closes with OK.
                    BidLibraryController.GetTimeV2("", "0403");
                }
            }
        }
        /// <summary>
        /// 修改感觉某一个结构数据等等
        /// </summary>
        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // With no cards in the container there is nothing to edit, so the user is told to add
            // or reference data first.
            if (RealContainer.Controls.Count == 0)
            {
                FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }

            BusinessLicense model1 = selectedCard.GetModel<BusinessLicense>();
            // Unlike adding, editing also passes the edit path and the selected card's license to
            // the dialog.
            using (FrmDealBusinessLicense frm = new FrmDealBusinessLicense(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, this.model, model1))
            {
                frm.EventReturnBusinessLicense += refEvent;
                if (frm.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0304");
                }

            }
        }
    }
}
