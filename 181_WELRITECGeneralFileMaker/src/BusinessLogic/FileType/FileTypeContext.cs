/*
 * Holds one lazily created FileTypeContext whose constructor picks a FileTypeSuper subclass from
 * Consts.GeneralFileType; every public call is forwarded to that object. The choice is made once,
 * on the first read of Manager. Consts.GeneralFileType therefore has to be set before anything
 * touches Manager, and changing it later has no effect. The form-taking InitControlStyleByFileType
 * also keeps the form in _context.
 */
using Comm.Library;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.GeneralFileMaker.Common;
using WELRITEC.GeneralFileService.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker.BusinessLogic.FileType
{
    /// <summary>
    /// 定义FileType的实体类【变量、行为】
    /// </summary>
    public class FileTypeContext
    {
        private static FileTypeContext instance;

        /// <summary>
        /// Creates the instance on first read and returns that same instance on every later read.
        /// </summary>
        public static FileTypeContext Manager
        {
            get
            {
                if (instance == null)
                {
                    instance = new FileTypeContext();
                }

                return instance;
            }
        }

        /// <summary>
        /// Assigned in InitControlStyleByFileType(FrmMain), which passes it straight on to the
        /// subclass.
        /// </summary>
        private FrmMain _context = null;

        /// <summary>
        /// 状态、行为
        /// </summary>
        private FileTypeSuper fts = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        private FileTypeContext()
        {
            // "01" and "21" both give FileTypeBulletin. Any other value, including null or an
            // unlisted code, falls to default and gets FileTypeDefalut, so fts is assigned on
            // every path.
            string generalFileType = Consts.GeneralFileType;
            switch (generalFileType)
            {
                case "01":
                    fts = new FileTypeBulletin();
                    break;
                case "21":
                    fts = new FileTypeBulletin();
                    break;
                case "31":
                    fts = new FileTypeInvitation();
                    break;
                case "32":
                    fts = new FileTypePreInvitation();
                    break;
                case "33":
                    fts = new FileTypePosInvitation();
                    break;
                case "05":
                    fts = new FileTypeCandidateBulletin();
                    break;
                case "06":
                    fts = new FileTypeResultBulletin();
                    break;
                case "11":
                    fts = new FileTypeChangeBulletin();
                    break;
                case "41":
                    fts = new FileTypeQualifiedNotice();
                    break;
                case "101":
                    fts = new FileTypeQualifiedNoNotice();
                    break;
                case "42":
                    fts = new FileTypeClarificationNotice();
                    break;
                case "43":
                    fts = new FileTypeBidNotice();
                    break;
                case "50":
                    fts = new FileTypeNoBidNotice();
                    break;
                case "60":
                    fts = new FileTypContractFile();
                    break;
                default:
                    fts = new FileTypeDefalut();
                    break;
            }
        }

        /// <summary>
        /// 由注入的子类布局主窗体
        /// </summary>
        public void InitControlStyleByFileType()
        {
            if (fts != null)
            {
                fts.InitialDataByFileType();
            }
        }

        /// <summary>
        /// Stores the form before delegating, so the subclass receives the same form that _context
        /// now holds.
        /// </summary>
        public void InitControlStyleByFileType(FrmMain context)
        {
            _context = context;
            if (fts != null)
            {
                fts.InitialDataByFileType(_context);
            }
        }

        /// <summary>
        /// 由注入的子类增加公告的属性
        /// </summary>
        /// <param name="dataItemList"></param>
        public void AddNewDataItems(DataItemList dataItemList)
        {
            // Forwards the list to the chosen subclass, which may edit its items; nothing is
            // returned.
            fts.AddNewDataItems(dataItemList);
        }

        /// <summary>
        /// 通过选择项目得到文件地址
        /// </summary>
        /// <returns></returns>
        public bool GetUploadApply(out string fileRelationId,out string lInfo)
        {
            // The out values are whatever the chosen subclass assigns; for example,
            // FileTypeBidNotice passes code "01" to the result-notice apply call.
            return fts.GetUploadApply(out fileRelationId, out lInfo);
        }

        /// <summary>
        /// 确认文件制作完成
        /// </summary>
        /// <returns></returns>
        public bool GetConfirmBulletinComplete(string sourceFileName,out string lInfo)
        {
            return fts.GetConfirmBulletinComplete(sourceFileName, out lInfo);
        }

        /// <summary>
        /// 加载与【发布招标文件信息】、【发布招标文件澄清】相关的标段信息 子类实现此方法
        /// </summary>
        /// <param name="lInfo"></param>
        /// <returns></returns>
        public Dictionary<string, string> QueryAllBulletinInfo(out QueryAllBulletinInfoVo bulletinInfo, ref string lInfo)
        {
            // bulletinInfo and the dictionary come from the subclass. The change and clarification
            // types return a null bulletinInfo; the invitation types return the manager's value.
            return fts.QueryAllBulletinInfo(out bulletinInfo, ref lInfo);
        }

        /// <summary>
        /// 生成公告和附件【xml、doc、html】
        /// </summary>
        public void CreateNoticeAndAttachment()
        {
            fts.CreateNoticeAndAttachment();
        }

        /// <summary>
        /// 列表转DataTable
        /// </summary>
        public DataTable ToDataTable<T>(List<T> dataItemList)
        {
            // Any exception from the subclass conversion is logged by its message only and becomes
            // a null return, so callers must handle null as well as a table.
            try
            {
                return fts.ToDataTable<T>(dataItemList);
            }
            catch (Exception error)
            {
                LogHelper.WriteLog(error.Message);
                return null;
            }
        }

        /// <summary>
        /// 插入业务数据表（开标相关表格）
        /// </summary>
        public void InsertTableToFile(string currentFileFullName)
        {
            fts.InsertTableToFile(currentFileFullName);
        }

        public void GetPackCodesAndStageIds()
        {
            fts.GetPackCodesAndStageIds();
        }

        public void GetPackInfoListByStageId()
        {
            fts.GetPackInfoListByStageId();
        }
    }
}
