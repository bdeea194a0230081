/*
 * Starts the editor from the template library, and can first resume a cached project. When no
 * package was imported and startup is "OnLine", Start looks up the user's cached projects by
 * tender number and pack codes. If the user accepts, it deletes the current edit directory, points
 * EditPath at the cache and runs the main form. Otherwise it shows a network or local library
 * dialog, chosen by the IsNetTemplate setting, and runs the main form only when that dialog
 * returns OK. Both PreProducessData overloads call back at once; pack lists come from the platform
 * online or from files offline.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingFileMaker.Model;
using Comm.Library;
using WELRITEC.BiddingFileMaker.Common;
using WELRITEC.BaseLibrary;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using Comm.Library.XML;
using Comm.Library.Security;
using System.IO;
using WELRITEC.BiddingFileMaker.Views.Template;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.BiddingFileMaker.Views.Shared;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 模板库模板文件
    /// </summary>
    public class LibraryTemplateFile : TemplateFileSourceBase
    {
        /// <summary>
        /// 开启模板库查看界面
        /// </summary>
        public override FrmFrame Start()
        {
            //离线操作
            if (Consts.IsImprotEzbFile == false)
            {
                //如果是在线操作, 检查是否本地有标文件
                if (Consts.StartupType == "OnLine")
                {
                    Comm.Library.LogHelper.WriteLog(string.Format("开始判断是否有缓存文件，tenderNo:{0},packageCodes:{1}", Consts.TenderNo, Consts.PackCodes));
                    List<CacheProject> cpLst = FrmMainControl.GetCurrUserProject(Consts.OnlineTempPath);//用户临时文件目录
                    // A cache entry matches only when both TenderNo and PackCodes are exactly
                    // equal; only the first match is used.
                    List<CacheProject> cpLstCur = cpLst.FindAll(x => x.TenderNo == Consts.TenderNo && x.PackCodes == Consts.PackCodes);
                    // Resumes only if a match exists, is non-null and has a non-empty path;
                    // otherwise it falls through to the library dialog.
                    if (cpLstCur.Count > 0 && cpLstCur[0] != null && !string.IsNullOrEmpty(cpLstCur[0].FileFullPath))
                    {
                        Comm.Library.LogHelper.WriteLog(string.Format("存在缓存文件，目录{0}", cpLstCur[0].FileFullPath));
                        DialogResult dlgRet = MessageBox.Show("检查本地已有该项目招标文件，是否使用缓存招标文件继续编辑？", "文件检查", MessageBoxButtons.OKCancel);
                        if (dlgRet == DialogResult.OK)
                        {
                            Consts.IsHadDownloadBiddingFile = true;
                            try
                            {
                                if (Directory.Exists(Consts.EditPath))
                                {
                                    // The edit directory is deleted before the switch; if deletion
                                    // fails, the error is shown and the switch still goes ahead.
                                    Directory.Delete(Consts.EditPath, true);//删除原来的空目录
                                }
                            }
                            catch (Exception ex)
                            {
                                Comm.Library.LogHelper.WriteLog(string.Format("删除编辑目录异常【{0}】", Consts.EditPath), ex);
                                FrmMessage.Show(string.Format("删除编辑目录异常:" + ex.Message));
                            }
                            // From here on, every later step works in the cache directory, and the
                            // project is treated as an imported template document.
                            Consts.EditPath = cpLstCur[0].FileFullPath;
                            Consts.IsTemplateDocument = true;
                            Consts.IsImprotEzbFile = true;
                            Application.Run(InitMainForm());
                            return null;
                        }
                        else
                        {//不使用缓存
                            // Declining keeps the current EditPath and continues to the library
                            // dialog below.
                            Consts.IsHadDownloadBiddingFile = false;
                        }
                    }
                    else
                    {
                        Comm.Library.LogHelper.WriteLog("未找到缓存文件");
                    }
                }
            }
            //使用缓存的话，下面的没机会执行了
            SkinForm.FormUI.FrmSkin frm;
            string strTemlibraryConfig = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsNetTemplate");
            // Only the exact value "true" selects the network library; any other value, or a
            // missing one, selects the local library.
            if (string.Equals(strTemlibraryConfig, "true"))
            {
                frm = new FrmMaterialsTemplateNetLibrary();
            }
            else
            {
                frm = new FrmMaterialsTemplateLibrary();
            }
            // Cancel or any result other than OK ends start-up without running the main form; null
            // is returned either way.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Application.Run(InitMainForm());
            }
            return null;
        }

        /// <summary>
        /// 获取分包信息
        /// </summary>
        /// <param name="startTypeOnline"></param>
        public override void GetPackList(StartTypeOnline startTypeOnline)
        {
            // Needs the user credentials, tender numbers, pack codes and stage ids in Consts; a
            // null result leaves PackList unchanged.
            List<PackInfo> packInfos = FrmMainControl.Manager.GetPackInfoListByStageId(Consts.UserName, Consts.AccessToken, Consts.Password,
                   Consts.TenderNo, Consts.TenderNoNumber, Consts.PackCodes, Consts.StageIds);
            if (packInfos != null)
            {
                FrmMainControl.Manager.PackList = packInfos;
                LogHelper.WriteLog(">>>当前进度：成功从平台获取分包信息");
            }

            //清除所以包评价因素信息
            FrmMainControl.Manager.ClearEvaluationFactors();
            FrmMainControl.Manager.ClearBidPriceTableInfos();
            //重新根据返回的数据更新包评价因素的文件结构信息
            foreach (PackInfo pack in packInfos ?? new List<PackInfo>())
            {
                FrmMainControl.Manager
                    .AddPackEvaluationFactors(pack.PackId, pack.PackCode, pack.PackName);
                //重新根据返回的数据更新包开标一览表的文件结构信息
                FrmMainControl.Manager
                    .AddPackBidPriceTableInfo(pack.PackId, pack.PackCode, pack.PackName);
            }
            // Set after the packs are rebuilt; with a null result the clears still apply and no
            // packs are added.
            FrmMainControl.Manager.IsNeedToEdited = true;
        }

        /// <summary>
        /// 获取分包信息
        /// </summary>
        /// <param name="startTypeOffline"></param>
        public override void GetPackList(StartTypeOffline startTypeOffline)
        {
            List<PackInfo> packInfos = null;
            packInfos = FrmMainControl.Manager.GetPackListFromFile();
            if (packInfos != null)
            {
                FrmMainControl.Manager.PackList = packInfos;
                LogHelper.WriteLog(">>>当前进度：成功从导入的包文件中获取分包信息");
            }
            else
            {
                LogHelper.WriteLog(">>>模板库启动：还未建立标段信息");
            }
            //判断是否为分包项目
            if (FrmMainControl.Manager.PackList != null
                && FrmMainControl.Manager.PackList.Count > 0)
            {
                Consts.IsPack = true;
            }

        }

        /// <summary>
        /// 数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOnline startType, EventHandler preProducessDataDone)
        {
            //模板库不需要下载
            if (preProducessDataDone != null)
            {
                // Nothing is prepared; the callback runs synchronously before this method returns.
                preProducessDataDone(null, null);
            }
        }

        /// <summary>
        /// 数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public override void PreProducessData(StartTypeOffline startType, EventHandler preProducessDataDone)
        {
            //模板库不需要下载
            if (preProducessDataDone != null)
            {
                preProducessDataDone(null, null);
            }
        }

        /// <summary>
        /// 生成相关文件
        /// </summary>
        public override void GenerateFileByStatus(StartTypeOnline startTypeOnline)
        {
            base.GenerateFileByStatus(startTypeOnline);
        }

        /// <summary>
        /// 生成相关文件
        /// </summary>
        public override void GenerateFileByStatus(StartTypeOffline startTypeOffline)
        {
            base.GenerateFileByStatus(startTypeOffline);
        }
    }
}
