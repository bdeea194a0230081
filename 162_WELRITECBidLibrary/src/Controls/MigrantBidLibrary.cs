/*
 * Migrates bid-library data from a source library folder into a working folder, and packs, unpacks
 * and deletes those folders. For each category, ContrastImpData builds a destination XML path
 * under strpath and a source path under strLibraryTemp. If the destination XML does not exist yet,
 * a Copy method copies the whole source file. Otherwise an Import method merges in only the source
 * records that have no match. Both kinds of method then copy each carried-over record's
 * attachments through CopyAttToCurrentyEditPath. Every step reports failure by returning false,
 * and the first false stops the whole migration, so categories handled earlier stay migrated.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BidLibrary.Model;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using AttachmentFileWithSign = LinQManage.Models.TEQAttachment;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.BidLibrary.Controls
{
    /// <summary>
    /// Stateless set of static helpers. All shared data passes through file paths and the XML files
    /// on disk, so callers must supply both roots consistently: the working root as the destination
    /// and the library temp root as the source.
    /// </summary>
    public class MigrantBidLibrary
    {
        /// <summary>
        /// 转移数据
        /// </summary>
        /// <param name="strLibraryTemp"></param>
        /// <param name="strpath"></param>
        public static bool ContrastImpData(string strLibraryTemp, string strpath, List<BidFileCategory> BidFileCategoryList)
        {
            // Categories are handled in list order, and an empty list returns true with nothing
            // touched. A category whose FrmClassName matches none of the branches below is skipped
            // silently.
            foreach (BidFileCategory model in BidFileCategoryList)
            {
                // strpathItem is the destination folder for this category and strAtt is the
                // matching source folder. Both use the same relative FilePath, so each category's
                // layout is mirrored between the two roots.
                string strpathItem = Path.Combine(strpath, model.FilePath);
                string strAtt = Path.Combine(strLibraryTemp, model.FilePath);

                // FrmClassName is compared by exact, case-sensitive string equality, so the view
                // class name stored in the category list must match these literals character for
                // character.
                if (model.FrmClassName == "WELRITEC.BidLibrary.View.FrmDocListView")
                {
                    string strNPSFilePath = Path.Combine(strpathItem, "FileIndex.xml");
                    string strAttFilePath = Path.Combine(strAtt, "FileIndex.xml");
                    // Choice of strategy: with no destination file the source file is copied as a
                    // whole, and with an existing destination file the two are merged so that
                    // records already being edited are kept.
                    if (!File.Exists(strNPSFilePath))
                    {
                        // The root element names passed here ("FileInfos", "BusinessLicenses" and
                        // so on) must match the ones the XML files were written with, or
                        // deserialization will not find the list.
                        if (!CopyBidFileBaseToCurrEidt(strNPSFilePath, strAttFilePath, "FileInfos", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!ImportBidFileBaseToCurrEidt(strNPSFilePath, strAttFilePath, "FileInfos", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }

                }
                else if (model.FrmClassName == "WELRITEC.BidLibrary.View.FrmBusinessLicense")
                {
                    string strNPSBusinessLicense = Path.Combine(strpathItem, "BusinessLicense.xml");
                    string strAttBusinessLicense = Path.Combine(strAtt, "BusinessLicense.xml");
                    if (!File.Exists(strNPSBusinessLicense))
                    {
                        if (!CopyBusinessLicenseToCurrEidt(strNPSBusinessLicense, strAttBusinessLicense, "BusinessLicenses", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!ImportBusinessLicenseToCurrEidt(strNPSBusinessLicense, strAttBusinessLicense, "BusinessLicenses", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (model.FrmClassName == "WELRITEC.BidLibrary.View.FrmPerformance")
                {
                    string strPerformance = Path.Combine(strpathItem, "Performance.xml");
                    string strPerformanceAttPath = Path.Combine(strAtt, "Performance.xml");

                    if (!File.Exists(strPerformance))
                    {
                        if (!CopyPerformanceToCurrEidt(strPerformance, strPerformanceAttPath, "Performances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!ImportPerformanceToCurrEidt(strPerformance, strPerformanceAttPath, "Performances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (model.FrmClassName == "WELRITEC.BidLibrary.View.FrmFinance")
                {

                    string strFinancePath = Path.Combine(strpathItem, "Finance.xml");
                    string strFinanceAttPath = Path.Combine(strAtt, "Finance.xml");
                    if (!File.Exists(strFinancePath))
                    {
                        if (!CopyFinanceToCurrEidt(strFinancePath, strFinanceAttPath, "Finances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Only the Finance and Qualification merges receive model.Type.
                        // GetCheckData uses it to decide which properties make two records count
                        // as the same.
                        if (!ImportFinanceLicenseToCurrEidt(strFinancePath, strFinanceAttPath, "Finances", strpath, model.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }

                }
                else if (model.FrmClassName == "WELRITEC.BidLibrary.View.QualificationView.FrmQualificationMain")
                {
                    // Qualification files are named after the category folder itself. For example,
                    // FilePath "Q1" gives "Q1\Q1.xml" under each root, unlike the fixed file names
                    // of the other categories.
                    string strQualificationPath = Path.Combine(strpathItem, model.FilePath + ".xml");
                    string strQualificationAttPath = Path.Combine(strAtt, model.FilePath + ".xml");
                    if (!File.Exists(strQualificationPath))
                    {
                        if (!CopyQualificationToCurrEidt(strQualificationPath, strQualificationAttPath, "Qualifications", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!ImportQualificationToCurrEidt(strQualificationPath, strQualificationAttPath, "Qualifications", strpath, model.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when every category's copy or merge returned true.
            return true;
        }
        /// <summary>
        /// 拷贝附件
        /// </summary>
        /// <param name="listAtt"></param>
        /// <param name="currentyPath"></param>
        /// <param name="hisPath"></param>
        /// <returns></returns>
        public static bool CopyAttToCurrentyEditPath(List<AttachmentFileWithSign> listAtt, string currentyPath, string hisPath)
        {
            // Any exception, including a failing copy, ends the loop and returns false.
            // Attachments already copied before the failure stay in the destination.
            try
            {
                // An empty list copies nothing and returns true. A null list throws inside the
                // try, so it returns false after logging.
                foreach (AttachmentFileWithSign attitem in listAtt)
                {
                    // DownloadUrl is treated as a path relative to both roots with its first
                    // character dropped. A leading separator would otherwise make Path.Combine
                    // return the second path alone. For example, "/Att/a.pdf" becomes "Att/a.pdf",
                    // and its folder "Att" is created under currentyPath first so File.Copy has a
                    // target directory.
                    string pathatt = Path.Combine(currentyPath, Path.GetDirectoryName(attitem.DownloadUrl.Substring(1, attitem.DownloadUrl.Length - 1)));
                    if (!Directory.Exists(pathatt))
                    {
                        Directory.CreateDirectory(pathatt);
                    }
                    // strpath and strhispath share the same relative part, so each attachment
                    // keeps its relative location when it moves from the history root to the
                    // current root.
                    string strpath = Path.Combine(currentyPath, attitem.DownloadUrl.Substring(1, attitem.DownloadUrl.Length - 1));
                    string strhispath = Path.Combine(hisPath, attitem.DownloadUrl.Substring(1, attitem.DownloadUrl.Length - 1));
                    // Overwrite is true, so an attachment already present in the destination is
                    // replaced by the source copy instead of causing an error.
                    File.Copy(strhispath, strpath, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Callers only see false and pass it
                // upward to stop the migration.
                Comm.Library.LogHelper.WriteLog("引用拷贝资质附件出错", ex);

                return false;
            }
        }
        /// <summary>
        /// 拷贝投标文件库
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool CopyBidFileBaseToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {
            // File.Copy needs the destination directory to exist, so it is created first,
            // including any missing parent folders.
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            // Copies without overwrite, so this throws if the destination file exists.
            // ContrastImpData calls this only after File.Exists returned false for it.
            File.Copy(hisFileName, currentyFileName);
            // The list is read back from the fresh copy, not from the source, so the later rewrite
            // works on the destination file's own content.
            List<BidFileBase> modelCustomer = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileBase>>(currentyFileName, rootElementName);
            if (modelCustomer != null)
            {
                //拷贝附件
                foreach (BidFileBase itemInfo in modelCustomer)
                {
                    // The first record whose attachments fail to copy ends the method with false.
                    // The XML copied above stays in place, while attachments of later records are
                    // never copied.
                    if (!CopyAttToCurrentyEditPath(itemInfo.ScanFinance, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                // The list is written back unchanged under the same root element, after all
                // attachments were copied.
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BidFileBase>>(modelCustomer, rootElementName, currentyFileName);
                return true;
            }
            // When deserialization yields null, the copied XML is kept as is and no attachments
            // are copied, yet the result is still true.
            return true;
        }
        /// <summary>
        /// 拷贝项目履约
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool CopyPerformanceToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            // Same steps as CopyBidFileBaseToCurrEidt for Performance records. Here the
            // attachments come from each record's ScanCertificateList instead of ScanFinance.
            File.Copy(hisFileName, currentyFileName);
            List<Performance> modelCustomer = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Performance>>(currentyFileName, rootElementName);
            if (modelCustomer != null)
            {
                //拷贝附件
                foreach (Performance itemInfo in modelCustomer)
                {
                    if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Performance>>(modelCustomer, rootElementName, currentyFileName);
                return true;
            }
            return true;
        }
        /// <summary>
        /// 拷贝项目报表
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool CopyFinanceToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            // Same copy, reload and attachment steps for Finance records. File.Copy again relies
            // on the caller having found no destination file.
            File.Copy(hisFileName, currentyFileName);
            List<Finance> modelCustomer = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Finance>>(currentyFileName, rootElementName);
            if (modelCustomer != null)
            {
                //拷贝附件
                foreach (Finance itemInfo in modelCustomer)
                {
                    if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Finance>>(modelCustomer, rootElementName, currentyFileName);
                return true;
            }
            return true;
        }
        /// <summary>
        /// 拷贝原样数据库
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool CopyQualificationToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            // Same steps for Qualification records, with attachments taken from
            // ScanCertificateList.
            File.Copy(hisFileName, currentyFileName);
            List<Qualification> modelCustomer = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(currentyFileName, rootElementName);
            if (modelCustomer != null)
            {
                //拷贝附件
                foreach (Qualification itemInfo in modelCustomer)
                {
                    if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Qualification>>(modelCustomer, rootElementName, currentyFileName);
                return true;
            }
            return true;
        }
        /// <summary>
        /// Copies the business licence XML from hisFileName to currentyFileName and then copies
        /// each licence's ScanCertificateList attachments. It returns false on the first attachment
        /// failure and true otherwise, including when the file yields no list.
        /// </summary>
        public static bool CopyBusinessLicenseToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            // Throws if the destination exists. The caller only reaches this branch when it does
            // not.
            File.Copy(hisFileName, currentyFileName);
            List<BusinessLicense> modelCustomer = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(currentyFileName, rootElementName);
            if (modelCustomer != null)
            {
                //拷贝附件
                foreach (BusinessLicense itemInfo in modelCustomer)
                {
                    if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BusinessLicense>>(modelCustomer, rootElementName, currentyFileName);
                return true;
            }
            return true;
        }
        #region 导入原样数据库

        /// <summary>
        /// 真实文件，导入是否有补充信息
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportBidFileBaseToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {

            // The destination list is searched and extended below, so the destination file must
            // deserialize to a list. The source may yield null, in which case nothing is added.
            List<BidFileBase> currentyModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileBase>>(currentyFileName, rootElementName);
            List<BidFileBase> modelNPS = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileBase>>(hisFileName, rootElementName);
            if (modelNPS != null)
            {
                foreach (BidFileBase itemInfo in modelNPS)
                {
                    // Records match by FileName alone. A source record is imported only when no
                    // destination record has the same FileName.
                    BidFileBase model = currentyModel.Find(o => o.FileName == itemInfo.FileName);
                    if (model == null)
                    {
                        // The record is added to the destination list while the source is still
                        // being read. A later source record with the same FileName therefore finds
                        // this one and is skipped, so duplicates inside the source are imported
                        // once.
                        currentyModel.Add(itemInfo);
                        if (!CopyAttToCurrentyEditPath(itemInfo.ScanFinance, currentyEditAttFilePath, hisAttFilePath))
                        {
                            return false;
                        }
                    }
                }
            }
            // Written back even when nothing was added. This happens only if every attachment copy
            // succeeded, because an earlier false return skips the write and leaves the
            // destination XML as it was.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BidFileBase>>(currentyModel, "FileInfos", currentyFileName);
            return true;

        }
        /// <summary>
        /// 真实文件，导入是否有补充信息
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportBusinessLicenseToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {

            List<BusinessLicense> currentyModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(currentyFileName, rootElementName);
            List<BusinessLicense> modelNPS = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(hisFileName, rootElementName);
            if (modelNPS != null)
            {
                foreach (BusinessLicense itemInfo in modelNPS)
                {
                    // Business licences match on CompanyName only. Two licences of the same
                    // company but with other differing fields count as one, and the source one is
                    // not imported.
                    BusinessLicense model = currentyModel.Find(o => o.CompanyName == itemInfo.CompanyName);
                    if (model == null)
                    {
                        // Added immediately, so a second source licence with the same CompanyName
                        // is matched against this one and skipped.
                        currentyModel.Add(itemInfo);
                        if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                        {
                            return false;
                        }
                    }
                }
            }
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<BusinessLicense>>(currentyModel, "BusinessLicenses", currentyFileName);
            return true;

        }
        /// <summary>
        /// 真实文件，导入是否有补充信息
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportPerformanceToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath)
        {

            List<Performance> currentyModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Performance>>(currentyFileName, rootElementName);
            List<Performance> modelNPS = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Performance>>(hisFileName, rootElementName);
            if (modelNPS != null)
            {
                foreach (Performance itemInfo in modelNPS)
                {
                    // A performance record counts as already present only when all five fields are
                    // equal. For example, the same project with a different SingningDate is
                    // imported as a separate record.
                    Performance model = currentyModel.Find(o => o.ProjectName == itemInfo.ProjectName
                        && o.SingningTotal == itemInfo.SingningTotal
                        && o.SingningDate == itemInfo.SingningDate
                        && o.Partner == itemInfo.Partner
                        && o.PurchasingUnit == itemInfo.PurchasingUnit
                        );
                    if (model == null)
                    {
                        currentyModel.Add(itemInfo);
                        if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                        {
                            return false;
                        }
                    }
                }
            }
            // Saves the merged list under "Performances" after all new records' attachments were
            // copied.
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Performance>>(currentyModel, "Performances", currentyFileName);
            return true;

        }

        /// <summary>
        /// 真实文件，导入是否有补充信息
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportFinanceLicenseToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string chapterType, string hisAttFilePath)
        {

            // Unlike the other merges, matching is driven by the property names GetCheckData
            // returns for chapterType, so the form definition decides which fields identify a
            // record.
            List<Finance> currentyModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Finance>>(currentyFileName, rootElementName);
            List<Finance> modelNPS = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Finance>>(hisFileName, rootElementName);
            // New records are collected here and appended only after the loop. Each source record
            // is therefore compared against the original destination records alone, and two equal
            // source records would both be appended.
            List<Finance> modelCpy = new List<Finance>();
            if (modelNPS != null)
            {
                List<string> strListCheck = GetCheckData(chapterType);
                foreach (Finance itemInfo in modelNPS)
                {
                    // iisCopy counts the destination records that differ from itemInfo in at least
                    // one checked field.
                    int iisCopy = 0;
                    foreach (Finance itemCurrecnt in currentyModel)
                    {

                        // iisItemInfo counts how many checked fields agree between this
                        // destination record and itemInfo.
                        int iisItemInfo = 0;
                        foreach (string itemStr in strListCheck)
                        {
                            object strCurrentcy = GetValue(itemStr, itemCurrecnt);
                            object strItemCopy = GetValue(itemStr, itemInfo);
                            // Values are compared by their ToString text. GetValue turns null into
                            // "", so a null on one side equals an empty string on the other.
                            if (strItemCopy.ToString() == strCurrentcy.ToString())
                            {
                                iisItemInfo++;
                            }
                        }
                        // A destination record with any differing field is counted as different. A
                        // record equal in all checked fields is a match, and the break stops the
                        // scan, leaving iisCopy below the destination count.
                        if (iisItemInfo < strListCheck.Count)
                        {
                            iisCopy++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Imported only when every destination record differed. Example: with 3
                    // destination records where the second matches, iisCopy reaches 1, the loop
                    // breaks, and 1 != 3 skips the record. With an empty destination both counts
                    // are 0, so the record is added. With no checked fields the first destination
                    // record already matches, so records are imported only into an empty
                    // destination.
                    if (iisCopy == currentyModel.Count)
                    {
                        modelCpy.Add(itemInfo);
                        // Attachments are copied as soon as the record is accepted. A failure
                        // returns false before anything is appended or saved, but attachments
                        // copied for earlier records remain.
                        if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                        {
                            return false;
                        }

                    }
                }
            }
            // Appending after the loop is what keeps later source records from being matched
            // against records imported in this same run.
            currentyModel.AddRange(modelCpy);
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Finance>>(currentyModel, rootElementName, currentyFileName);
            return true;

        }
        /// <summary>
        /// 真实文件，导入是否有补充信息
        /// </summary>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportQualificationToCurrEidt(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string chapterType, string hisAttFilePath)
        {

            // Same field-driven merge as the Finance import, applied to Qualification records and
            // their ScanCertificateList attachments.
            List<Qualification> currentyModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(currentyFileName, rootElementName);
            List<Qualification> modelNPS = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<Qualification>>(hisFileName, rootElementName);
            List<Qualification> modelCpy = new List<Qualification>();
            if (modelNPS != null)
            {
                // Fetched once per merge, so the category list and form definition files are read
                // only when the source yields records.
                List<string> strListCheck = GetCheckData(chapterType);
                foreach (Qualification itemInfo in modelNPS)
                {
                    // Same counting as in the Finance import: a record is taken only when it
                    // differs from every existing record in at least one checked field.
                    int iisCopy = 0;
                    foreach (Qualification itemCurrecnt in currentyModel)
                    {

                        int iisItemInfo = 0;
                        foreach (string itemStr in strListCheck)
                        {
                            object strCurrentcy = GetValue(itemStr, itemCurrecnt);
                            object strItemCopy = GetValue(itemStr, itemInfo);
                            if (strItemCopy.ToString() == strCurrentcy.ToString())
                            {
                                iisItemInfo++;
                            }
                        }
                        if (iisItemInfo < strListCheck.Count)
                        {
                            iisCopy++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    // An empty destination list always takes the record, because both counts are
                    // zero.
                    if (iisCopy == currentyModel.Count)
                    {
                        modelCpy.Add(itemInfo);
                        if (!CopyAttToCurrentyEditPath(itemInfo.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                        {
                            return false;
                        }
                    }
                }
            }
            // New records go after the existing ones, so existing records keep their positions in
            // the saved XML.
            currentyModel.AddRange(modelCpy);
            Comm.Library.XML.XmlSerializerHelper.SerializerToFile<List<Qualification>>(currentyModel, rootElementName, currentyFileName);
            return true;

        }
        /// <summary>
        /// 获取验证项目
        /// </summary>
        /// <param name="chapterType"></param>
        /// <returns></returns>
        public static List<string> GetCheckData(string chapterType)
        {
            // Stays empty when the category is unknown or its template folder is missing. The
            // Finance and Qualification merges then import only into an empty destination.
            List<string> listStr = new List<string>();

            // Form templates are read from the application's install folder, while the category
            // list below comes from the configured work folder. Both locations must be present for
            // the field list to be built.
            string TempPathLibrary = Path.Combine(Application.GetApplicationStartupRootPath(), "Template\\BidLibrary\\Qualifications");
            string strWorkPath = SettingConfig.SystemConfigManager().GetWorkPath() + "\\Qualifications";
            string path = strWorkPath + "\\BidFileCategory.xml";
            string strPath = "";
            // The category list is read anew on every call, so changes on disk are seen by the
            // next merge.
            List<BidFileCategory> CategoryList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(path, "BidFileCategorys");
            // Categories are looked up by Type, which is the same value ContrastImpData passes in
            // as chapterType. Only the first category with that Type is used.
            BidFileCategory model = CategoryList.Find(o => o.Type == chapterType);
            if (model != null)
            {
                strPath = model.FilePath;
                string strFinance = TempPathLibrary + "\\" + strPath;
                if (Directory.Exists(strFinance))
                {
                    // The financial-report chapter is described by FinanceFrm.xml, and every other
                    // chapter by QualificationFrm.xml in the same template folder.
                    if (chapterType == "EQ_FinancialReport")
                    {
                        //财务报表
                        FormInfos modelFormInfo = OperationData.GetQualificationFormInfos(Path.Combine(strFinance, "FinanceFrm.xml"));
                        // Only controls flagged IsCheckExists take part in matching. Their
                        // ModelName must equal a public property name of the record type, because
                        // GetValue looks it up by reflection.
                        List<FrmControl> listCheck = modelFormInfo.FrmControllist.FindAll(o => o.IsCheckExists);
                        if (listCheck != null)
                        {
                            foreach (FrmControl item in listCheck)
                            {
                                listStr.Add(item.ModelName);
                            }
                        }
                    }
                    else
                    {
                        // Same collection of flagged control names as above, taken from the
                        // general qualification form definition.
                        FormInfos modelFormInfo = OperationData.GetQualificationFormInfos(Path.Combine(strFinance, "QualificationFrm.xml"));
                        List<FrmControl> listCheck = modelFormInfo.FrmControllist.FindAll(o => o.IsCheckExists);
                        if (listCheck != null)
                        {
                            foreach (FrmControl item in listCheck)
                            {
                                listStr.Add(item.ModelName);
                            }
                        }
                    }
                }
            }
            return listStr;
        }

        /// <summary>
        /// Reads a public instance property by name through reflection. A null value is returned as
        /// "", so callers can call ToString on the result without a null check. Non-null values are
        /// returned as they are and compared by their text.
        /// </summary>
        public static object GetValue(string propertyName, object item)
        {
            object o = item.GetType().GetProperty(propertyName).GetValue(item, null);
            if (o == null)
            {
                return "";
            }
            else
            {
                return o;
            }
        }
        #endregion


        /// <summary>
        /// 压缩投标工作文件夹
        /// </summary>
        /// <param name="DirectoryToZip"></param>
        /// <param name="ZipedPath"></param>
        /// <param name="ZipedFileName"></param>
        public static void ZipDirectory(string DirectoryToZip, string ZipedPath, string ZipedFileName = "")
        {
            // Raises FileNotFoundException, not DirectoryNotFoundException, when the folder to
            // pack is missing.
            if (!Directory.Exists(DirectoryToZip))
            {
                throw new FileNotFoundException("指定的目录: " + DirectoryToZip + " 不存在!");
            }
            // Output name: with no ZipedFileName the archive takes the folder's own name. For
            // example, packing "Work\Bid1" into "Out" gives "Out\Bid1.zip", and ZipedFileName "A"
            // gives "Out\A.zip". File.Create replaces an existing archive of that name.
            string zipFileName = string.IsNullOrEmpty(ZipedFileName) ? ZipedPath + "\\" + (new DirectoryInfo(DirectoryToZip)).Name + ".zip" : ZipedPath + "\\" + ZipedFileName + ".zip";
            using (FileStream ZipFile = File.Create(zipFileName))
            {
                using (ZipOutputStream ZipStream = new ZipOutputStream(ZipFile))
                {
                    // Starts with an empty prefix, so entries are named relative to the packed
                    // folder and the folder's own name is not part of any entry.
                    ZipSetp(DirectoryToZip, ZipStream, "");
                }
            }
        }
        /// <summary>
        /// Recursive worker that adds every file under strDirectory as an entry. Each entry is
        /// named parentPath plus the file name, which keeps paths relative to the top folder.
        /// Folders without files produce no entries.
        /// </summary>
        private static void ZipSetp(string strDirectory, ZipOutputStream s, string parentPath)
        {
            try
            {
                // Ensures a trailing separator before the folder is listed.
                if (strDirectory[strDirectory.Length - 1] != Path.DirectorySeparatorChar)
                {
                    strDirectory += Path.DirectorySeparatorChar;
                }
                Crc32 crc = new Crc32();
                // Files and subfolders come from a single listing. Each is then checked to decide
                // between recursion and adding an entry.
                string[] filenames = Directory.GetFileSystemEntries(strDirectory);
                foreach (string file in filenames)
                {
                    if (Directory.Exists(file))
                    {
                        string pPath = parentPath;
                        // Builds the prefix for the subfolder's contents. For example, subfolder
                        // "Att" under the root gives "Att\", so its file "a.pdf" is stored as
                        // "Att\a.pdf".
                        pPath += file.Substring(file.LastIndexOf("\\") + 1);
                        pPath += "\\";
                        ZipSetp(file, s, pPath);
                    }
                    else
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            // The whole file is read into one buffer sized to its length. The size
                            // and CRC are set on the entry from this buffer before the entry is
                            // written.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            string fileName = parentPath + file.Substring(file.LastIndexOf("\\") + 1);
                            ZipEntry entry = new ZipEntry(fileName);
                            entry.DateTime = DateTime.Now;
                            entry.Size = fs.Length;
                            fs.Close();
                            // The single Crc32 instance is reused across files, so it must be
                            // reset before each file's checksum is computed.
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;
                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("压缩过程出现异常", ex);
                // Logs and rethrows with the original stack, so ZipDirectory's caller sees the
                // failure, and the using blocks there still close the streams.
                throw;
            }
        }
        /// <summary>
        /// 解压策略
        /// </summary>
        public static bool UnpackFiles(string file, string dir)
        {
            try
            {
                // A missing archive returns false without logging. Other failures go through the
                // catch below.
                if (!File.Exists(file)) return false;
                // Normalizes the target to backslashes with a trailing one, so the prefix check
                // below compares like with like.
                dir = dir.Replace("/", "\\");
                if (!dir.EndsWith("\\")) dir += "\\";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string rootPath = Path.GetFullPath(dir);

                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (ZipInputStream zipStream = new ZipInputStream(fs))
                {
                    ZipEntry entry;
                    while ((entry = zipStream.GetNextEntry()) != null)
                    {
                        // Each entry is resolved to a full path. Entries that land outside the
                        // target folder, such as a name starting with "..\", are skipped and not
                        // written.
                        string entryPath = Path.GetFullPath(Path.Combine(dir, entry.Name));
                        if (!entryPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase)) continue;
                        string directoryName = Path.GetDirectoryName(entry.Name);
                        string fileName = Path.GetFileName(entry.Name);
                        // Entry folders are created before writing. An entry ending in a separator
                        // has an empty file name, so it only creates its folder.
                        if (directoryName != String.Empty) Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                        if (fileName != String.Empty)
                        {
                            // File.Create replaces an existing file at the entry's path.
                            using (FileStream streamWriter = File.Create(entryPath))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Copies the current entry in blocks of up to 2048 bytes until
                                    // Read returns 0, which marks the end of that entry's data.
                                    size = zipStream.Read(data, 0, data.Length);
                                    if (size > 0) streamWriter.Write(data, 0, size);
                                    else break;
                                }
                                streamWriter.Close();
                            }
                        }
                    }
                    zipStream.Close();
                    fs.Close();
                }
                // True means every entry was processed. Files written before an exception stay on
                // disk when false is returned.
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.LogHelper.WriteLog("解压过程出现异常", ex);

                return false;
            }
        }
        /// <summary>
        /// 删除投标匹配文件
        /// </summary>
        /// <param name="str">文件路径</param>
        public static void DeleteFiles(string str)
        {
            // Deletes depth first: the files of this folder, then each subfolder through
            // recursion, then the folder itself. Directory.Delete without the recursive flag needs
            // the folder to be empty already. A missing folder throws instead of returning.
            DirectoryInfo dir = new DirectoryInfo(str);
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                File.Delete(file.FullName);
            }
            DirectoryInfo[] dirs = dir.GetDirectories();
            foreach (DirectoryInfo temp in dirs)
            {
                DeleteFiles(temp.FullName);
            }
            // Reached only after all files and subfolders were removed, so the folder is empty by
            // now.
            Directory.Delete(str);
        }
    }
}
