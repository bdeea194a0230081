/*
 * Holds shared file operations for controllers that work in the Consts.EditPath folder. It reads
 * and writes the appendix index list, the document properties, the evaluation factors and the bid
 * price table index as XML. It also copies imported documents into that folder, unpacks the bid
 * archive, and passes control embedding on to EmbedOperation. Most methods rebuild their paths
 * from Consts and GlobalControl.Manager on each call, so they depend on those being set first. The
 * index helpers read the whole list, change it, and write the whole list back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Security;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;

using Comm.Library.Zip;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.FrmMessageBox;
using PrjEvalFactors = WELRITEC.BaseModel.EvaluationFactors.PrjEvalFactors;
using WELRITEC.InvalidClause.Common;
using WELRITEC.InvalidClause.Models;

namespace WELRITEC.InvalidClause.Controllers
{
    public class BaseController
    {

        /// <summary>
        /// Download and upload helpers for derived controllers. Nothing in this class assigns them.
        /// </summary>
        protected IDownloadFile _fileDownload;
        protected IUploadFile _fileUpload;

        /// <summary>
        /// 获取附件索引列表。
        /// </summary>
        /// <returns></returns>
        public List<FileIndexItemInfo> GetAppendixIndexList()
        {
            // A missing index file gives an empty list, so callers can iterate without checking
            // for null.
            string indexPath = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            if (!File.Exists(indexPath))
            { 
                return new List<FileIndexItemInfo>();
            }
            // The "fileItemList" root name must match the one SaveAppendixIndexList writes.
            return XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(
                indexPath, "fileItemList");
        }

        /// <summary>
        /// 设置当前文档属性
        /// </summary>
        public void SetDocProps()
        {
            // Creates DocProps.xml on the first call. Later calls reload it and refresh its fields
            // from Consts, and each call writes the file back.
            string docPropsPath = Path.Combine(Consts.EditPath, "DocProps.xml");
            string dir = string.Empty;
            // dir is computed here but not read later in the method.
            if (!string.IsNullOrEmpty(GlobalControl.Manager.CurrentTemplateFile))
            dir = Path.GetDirectoryName(GlobalControl.Manager.CurrentTemplateFile);
            string templateName = Path.GetFileNameWithoutExtension(GlobalControl.Manager.CurrentTemplateFile);

            string templateMD5 = string.Empty;
            // Any failure while hashing is ignored, which leaves templateMD5 empty.
            try
            {
                if (File.Exists(GlobalControl.Manager.CurrentTemplateFile))
                templateMD5 = FileUtil.CretaeMD5(GlobalControl.Manager.CurrentTemplateFile);
            }
            catch
            {

            }
           

            DocProps docProps;
            // A new file gets a fresh GUID without dashes. Its template name and MD5 are stored
            // even when the MD5 is empty.
            if (!File.Exists(docPropsPath))//若没有文档属性，创建，并赋值
            {
                docProps = new DocProps();
                docProps.Guid = Guid.NewGuid().ToString("N");
                docProps.PrjCode = Consts.TenderNo;
                docProps.PackCode = Consts.PackCodes;
                docProps.AppVersion = Consts.AssemblyVersion;

            docProps.Template = templateName;
            docProps.TemplateMD5 = templateMD5;  //md5 计算
            }
            else
            {
                // The existing GUID is kept, while project code, pack codes and app version are
                // always overwritten.
                docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsPath);
                docProps.PrjCode = Consts.TenderNo;
                docProps.PackCode = Consts.PackCodes;
                docProps.AppVersion = Consts.AssemblyVersion;

                // The stored template is replaced only when a new MD5 was computed, so a missing
                // or unreadable template keeps the previous values.
                if (!string.IsNullOrEmpty(templateMD5))
                {
                    docProps.Template = templateName;
                    docProps.TemplateMD5 = templateMD5;
                }
            }

            docProps.IsPack = Consts.IsPack.ToString();
            docProps.StageType = Consts.StageType;

            // Stored as the text "true" or "false".
            docProps.IsTemplate = Consts.IsTemplateDocument ? "true" : "false"; 
            XmlSerializerHelper.SerializerToFile<DocProps>(docProps, docPropsPath);
        }

        /// <summary>
        /// 获取文档属性。
        /// </summary>
        /// <returns></returns>
        public DocProps GetDocProps()
        {
            string docPropsPath = Path.Combine(Consts.EditPath, "DocProps.xml");
            // Passes the directory of the combined path, which is EditPath, to the overload.
            return GetDocProps(Path.GetDirectoryName(docPropsPath));
        }

        /// <summary>
        /// 获取文档属性。
        /// </summary>
        /// <returns></returns>
        public DocProps GetDocProps(string path)
        {
            // Returns null when the folder has no DocProps.xml.
            DocProps docProp = null;
            string docPropsPath = Path.Combine(path, "DocProps.xml");
            if (File.Exists(docPropsPath))
            {
                docProp = XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsPath);
            }
            return docProp;
        }

        /// <summary>
        /// 获取清单格式项。
        /// </summary>
        /// <returns></returns>
        public FileIndexItemInfo GetQingDanItem()
        {
            // Returns the first entry flagged IsBillFile, or null if there is none.
            List<FileIndexItemInfo> list= GetAppendixIndexList();

            foreach (FileIndexItemInfo item in list)
            {
                if (item.IsBillFile)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 保存附件索引列表。
        /// </summary>
        /// <returns></returns>
        public void SaveAppendixIndexList(List<FileIndexItemInfo> list)
        {
            string indexPath = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            XmlSerializerHelper.SerializerToFile<List<FileIndexItemInfo>>(list, "fileItemList", indexPath);
        }

        /// <summary>
        /// 读取清单文件是否已设置
        /// 返回结构为null表示未设置文档结构信息
        /// </summary>
        /// <returns></returns>
        public FileIndexItemInfo ReadQingDanIndex()
        {
            var list=GetAppendixIndexList();
            foreach (FileIndexItemInfo item in list)
            {
                // Unlike GetQingDanItem, this matches on Type equal to "bill", not on the
                // IsBillFile flag.
                if (item.Type == "bill")
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// 导入文档。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="docId"></param>
        /// <returns></returns>
        public bool ImportDocument(string path, string docId)
        {
            string docPath = Path.Combine(Consts.EditPath, docId);
            // Copies over any existing file with the same docId. The result only reports whether
            // the target exists after the copy.
            File.Copy(path, docPath,true);
            return File.Exists(docPath);
        }

        /// <summary>
        /// 保存评分项。
        /// </summary>
        /// <returns></returns>
        public  void SaveEvaluationFactors()
        {
            //保存评标条件
            string prjEvalFactorsPath = Path.Combine(Consts.EditPath, "EvaluationFactors.xml");
            // Writes the manager's current evaluation factors, replacing any earlier
            // EvaluationFactors.xml.
            XmlSerializerHelper.SerializerToFile<PrjEvalFactors>(GlobalControl.Manager.EvaluationFactors,  prjEvalFactorsPath);
        }

        /// <summary>
        /// 保存投标价格表索引文件
        /// </summary>
        public void SaveBidPriceTableIndex()
        {
            string indexPath = Path.Combine(Consts.EditPath, BidPriceTableInfoList.BidPriceTableIndexFileName);
            // Uses the file name constant on BidPriceTableInfoList, so readers have to use the
            // same name.
            XmlSerializerHelper.SerializerToFile<BidPriceTableInfoList>(GlobalControl.Manager.BidPriceTableInfos, indexPath);
        }


        /// <summary>
        /// 保存清单Index
        /// </summary>
        /// <param name="documentStructureInfo"></param>
        public void SaveQingDanIndex(FileIndexItemInfo documentStructureInfo)
        {
            var list= GetAppendixIndexList();

            foreach (FileIndexItemInfo item in list)
            {
                // The first entry with the same FileID is updated in place and saved. Otherwise
                // the new entry is appended and saved, so each call writes the file once.
                if (item.FileID == documentStructureInfo.FileID)
                {
                    item.CopyValue(documentStructureInfo);
                    SaveAppendixIndexList(list);
                    return;
                }
            }

            list.Add(documentStructureInfo);
            SaveAppendixIndexList(list);
        }

        /// <summary>
        /// 执行Biz文件的解压加载
        /// </summary>
        public void UnZipBiz()
        {
            try
            {
                LogHelper.WriteLog(">>>当前进度：开始解压文件");

                // The archive name is the 32-character MD5 of the tender number with an .ezb
                // extension, inside EditPath.
                string bizFile = Consts.EditPath + "\\" + StringCryptography.StringTo32MD5(Consts.TenderNo) + ".ezb";

                if (File.Exists(bizFile))
                {
                    // The archive is unpacked into its own folder. A missing archive is skipped
                    // silently.
                    string currentPath = Path.GetDirectoryName(bizFile) + "\\";

                    UnZipFile zipFile = new UnZipFile();
                    zipFile.UnZip(new string[] { bizFile, currentPath });
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user, not rethrown.
                LogHelper.WriteLog("解压标书失败,原因:", ex);
                FrmMessage.Show("解压文件失败，请确认文件是否损坏！");
            }
        }

        ///嵌入编辑区
        public void EmbedControl(Control control, Control parentControl)
        {
            // Each of the three embedding helpers passes its arguments straight through to
            // EmbedOperation.
            EmbedOperation.EmbedControl(control, parentControl);
        }

        ///嵌入编辑区
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            EmbedOperation.EmbedControlNoClear(control, parentControl);
        }

        ///将现有某个form加入到Panel里
        public void PanelAddForm(Panel p, Form f)
        {
            EmbedOperation.PanelAddForm(p,f);
        }
    }
}
