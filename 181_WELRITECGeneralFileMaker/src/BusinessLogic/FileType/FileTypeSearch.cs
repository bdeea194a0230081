/*
 * Sets the application name and window title for the 探寻文件 tool and extracts a notice from the
 * edited document. The parameterless CreateNoticeAndAttachment finds GeneralFile.doc or
 * GeneralFile.docx in Consts.EditPath, copies it into a new buffer folder and passes the copy to
 * the overload. The overload copies the notice bookmark's content into a notice document in the
 * edit folder, then places PDF and HTML versions next to it. Consts.IsExistNoticeDoc reports
 * whether that notice exists after a run. Old outputs are removed through tryToDeleteFile, which
 * moves locked files aside when deletion fails.
 */
namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    using Comm.Library;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.GeneralFileMaker.BusinessLogic.FileHelper;
    using WELRITEC.GeneralFileMaker.Common;
    using System;
    using System.IO;

    public class FileTypeSearch : FileTypeSuper
    {
        public override void InitialDataByFileType()
        {
            Consts.ApplicationName = "探寻文件";
        }

        public override void InitialDataByFileType(FrmMain _context)
        {
            _context.Text = "探寻文件制作工具";
            Consts.ApplicationName = "探寻文件";
        }

        public override void AddNewDataItems(DataItemList dataItemList)
        {
        }

        /// <summary>
        /// The .doc name is tried first, so when both files exist the .docx is ignored. When
        /// neither exists, the miss is logged and nothing else changes, including
        /// Consts.IsExistNoticeDoc. The overload reads only the buffered copy, never the file in
        /// the edit folder.
        /// </summary>
        public override void CreateNoticeAndAttachment()
        {
            // Consts.BufferPath is joined directly with a 32-hex-digit GUID, so each run gets its
            // own folder name.
            var bufferDir = Consts.BufferPath + System.Guid.NewGuid().ToString("N");
            var editPath = Consts.EditPath;
            var biddingFileName = "GeneralFile.doc";
            if (!File.Exists(Path.Combine(editPath, biddingFileName)))
            {
                biddingFileName = "GeneralFile.docx";
            }
            if (!File.Exists(Path.Combine(editPath, biddingFileName)))
            {
                LogHelper.WriteLog("未找到探寻文件");
                return;
            }
            if (Directory.Exists(bufferDir))
                Directory.Delete(bufferDir);
            Directory.CreateDirectory(bufferDir);
            File.Copy(Path.Combine(editPath, biddingFileName), Path.Combine(bufferDir, biddingFileName), true);
            CreateNoticeAndAttachment(bufferDir, biddingFileName);
            // The overload catches its own exceptions, so this recursive delete of the buffer
            // folder runs after both success and failure.
            Directory.Delete(bufferDir, true);
        }

        /// <summary>
        /// 生成公告与附件
        /// </summary>
        /// <param name="filePath">允许制作的文件路径</param>
        /// <param name="biddingFile">允许制作文件名(无路径)</param>
        public void CreateNoticeAndAttachment(string filePath, string biddingFile)
        {
            // The notice document is written straight into Consts.EditPath and is the source for
            // both conversions. The PDF and HTML are produced in a private work folder and then
            // copied into the edit folder with overwrite.
            try
            {
                string lInfo = "";
                var biddingFileFullName = filePath + @"\" + biddingFile;
                string bookMarkName = "gxebdItem_notice"; //公告书签名
                string noticeFileFullNameTemp = Consts.EditPath + @"\NoticeFile" + Consts.BiddingFileNameExt;    //临时公告目录
                string attamentFileFullNameTemp = Consts.EditPath + @"\NoticeFile.pdf";  //生成的附件文件名
                string noticeHtmFileFullNameTemp = Consts.EditPath + @"\NoticeFile.htm";   //生成的公告HTML文件名
                //<1> 不存在公告书签则返回
                if (!AsposeWordClass.IsExistBookMark(biddingFileFullName, bookMarkName))
                {
                    // Without the bookmark, the notice is reported absent and all three earlier
                    // outputs in the edit folder are removed, so no notice from an earlier
                    // document remains.
                    Consts.IsExistNoticeDoc = false;
                    if (File.Exists(noticeFileFullNameTemp))
                        tryToDeleteFile(noticeFileFullNameTemp);
                    if (File.Exists(attamentFileFullNameTemp))
                        tryToDeleteFile(attamentFileFullNameTemp);
                    if (File.Exists(noticeHtmFileFullNameTemp))
                        tryToDeleteFile(noticeHtmFileFullNameTemp);
                    return;
                }
                //<2> 准备工作目录
                var workDir = Consts.BufferPath + Guid.NewGuid().ToString("N");
                if (Directory.Exists(workDir)) Directory.Delete(workDir);
                if (!Directory.Exists(workDir))
                    Directory.CreateDirectory(workDir);
                //<3> 创建工作文件全路径
                string attamentFileFullName = workDir + @"\NoticeFile.pdf";  //生成的附件文件名
                string noticeHtmFileFullName = workDir + @"\NoticeFile.htm";//生成的公告HTML文件名
                //<4> 删除原有公告、附件
                Consts.IsExistNoticeDoc = false;
                // Only the notice document and the PDF are removed here; the HTML is replaced
                // later by an overwriting copy. IsExistNoticeDoc was just set to false, so it
                // stays false if any later step throws.
                if (File.Exists(noticeFileFullNameTemp))
                    tryToDeleteFile(noticeFileFullNameTemp);
                if (File.Exists(attamentFileFullNameTemp))
                    tryToDeleteFile(attamentFileFullNameTemp);

                //<5> 读取书签内容存入临时公告文件，并去掉“第一章”文字
                var bookMarkList = AsposeWordClass.GetBookMarkListByName(biddingFileFullName, bookMarkName);
                // Only the first bookmark returned for the name supplies the notice content.
                AsposeWordClass.GetBookMarkContentIntoNewFile(biddingFileFullName, noticeFileFullNameTemp, bookMarkList[0]);
                // The text 第一章 is removed from the notice document before either conversion, so
                // neither the PDF nor the HTML contains it.
                AsposeWordClass.ReplaceAllText(noticeFileFullNameTemp, "第一章", "", ref lInfo);

                AsposeWordClass.SaveAs(noticeFileFullNameTemp, attamentFileFullName, ref lInfo);//生成可打印公告pdf
                File.Copy(attamentFileFullName, attamentFileFullNameTemp, true);
                AsposeWordClass.SaveAs(noticeFileFullNameTemp, noticeHtmFileFullName, ref lInfo);
                File.Copy(noticeHtmFileFullName, noticeHtmFileFullNameTemp, true);  //放到源文件Editor目录
                // The flag becomes true only after both copies into the edit folder have
                // completed.
                Consts.IsExistNoticeDoc = true;
                Directory.Delete(workDir, true);
            }
            catch (Exception e)
            {
                // The exception is logged with its details and is not rethrown to the
                // parameterless overload.
                LogHelper.WriteLog(e.Message, e);
            }
        }

        /// <summary>
        /// Best-effort removal that never throws. It first tries File.Delete; if the file still
        /// exists, it moves it into a TempDir folder beside it under a unique name, and it logs
        /// only if the file is still there after both attempts. Example: ...\Edit\NoticeFile.pdf
        /// becomes ...\Edit/TempDir/NoticeFile_&lt;32 hex digits&gt;.pdf. Null, empty or missing
        /// names do nothing.
        /// </summary>
        public void tryToDeleteFile(string fileName)
        {
            try
            {
                if (!String.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {

                    #region 直接删除
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                    #region 删除失败则移至临时目录
                    try
                    {
                        if (File.Exists(fileName))
                        {
                            string path = Path.GetDirectoryName(fileName);
                            path = path + Path.AltDirectorySeparatorChar + "TempDir";
                            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                            string newfileName = path + Path.AltDirectorySeparatorChar + Path.GetFileNameWithoutExtension(fileName) + "_"
                                                    + System.Guid.NewGuid().ToString("N")
                                                    + Path.GetExtension(fileName);

                            File.Move(fileName, newfileName);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    #endregion
                    if (File.Exists(fileName))
                        LogHelper.WriteLog("文件删除过程中异常【无权限或者被占用】，文件名:" + fileName);
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog(exp.Message, exp);
            }
        }

        public override bool GetUploadApply(out string fileRelationId, out string lInfo)
        {
            // This file type has no upload apply or completion confirmation; both calls report
            // false with empty out values.
            fileRelationId = string.Empty;
            lInfo = string.Empty;
            return false;
        }

        public override bool GetConfirmBulletinComplete(string sourceFileName, out string lInfo)
        {
            lInfo = string.Empty;
            return false;
        }
    }




}
