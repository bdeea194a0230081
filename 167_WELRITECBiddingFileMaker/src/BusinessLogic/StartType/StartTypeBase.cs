/*
 * Base for start-up modes that hand each stage to a template-source object supplied through
 * Accept. Accept must be called before the stage methods, because subclasses forward to
 * _templateFileSourceBase. SaveStartArgs stores the start-up argument string as the text of the
 * root element of StartArgs.xml in the edit directory. Clone makes a shallow copy that shares the
 * same template source.
 */
using System;
using WELRITEC.BiddingFileMaker.Common;
using System.IO;
using Comm.Library.Zip;
using System.Xml;
using WELRITEC.BiddingFileMaker.Views.Shared;

namespace WELRITEC.BiddingFileMaker.BusinessLogic.StartType
{
    /// <summary>
    /// 启动方式基类
    /// </summary>
    public abstract class StartTypeBase : ICloneable
    {
        /// <summary>
        /// 模板文件来源基类(模板文件,下载模板文件....)
        /// </summary>
        protected TemplateFileSourceBase _templateFileSourceBase;

        /// <summary>
        /// 设置主窗体
        /// </summary>
        /// <param name="frmMain"></param>
        public abstract void SetMainForm(FrmFrame frmMain);

        public abstract void StartMainForm();

        public abstract void GetPackCodesAndStageIds();

        /// <summary>
        /// 获取分包信息
        /// </summary>
        public abstract void GetPackInfoList();

        /// <summary>
        /// 数据预处理流程
        /// </summary>
        /// <param name="preProducessDataDone"></param>
        public abstract void PreProcessData(EventHandler preProducessDataDone);

        /// <summary>
        /// 获取数据项信息
        /// </summary>
        public abstract void GetDataItemsInfo();

        /// <summary>
        /// 显示模板相关信息
        /// </summary>
        public abstract void GenerateFileByStatus();

        /// <summary>
        /// 设置模板文件来源类型
        /// </summary>
        /// <param name="templateFileSourceBase">模板文件来源基类</param>
        public void Accept(TemplateFileSourceBase templateFileSourceBase)
        {
            _templateFileSourceBase = templateFileSourceBase;
        }

        public void SaveStartArgs(string startArgs)
        {
            try
            {
                // Creates the edit directory on first use, so that Save has a folder to write
                // into.
                if (!Directory.Exists(Consts.EditPath)) Directory.CreateDirectory(Consts.EditPath);
                string absPath = Consts.EditPath + Path.DirectorySeparatorChar
                    + "StartArgs.xml";
                XmlDocument xdoc = new XmlDocument();
                // A new file gets a root element named satrtArgs; an existing file keeps its own
                // root element, whatever its name.
                if (!File.Exists(absPath))
                    xdoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><satrtArgs></satrtArgs>");
                else
                    xdoc.Load(absPath);
                var rootNode = xdoc.DocumentElement;
                // Setting InnerText replaces all of the root's child content with this one string,
                // so earlier arguments are overwritten, not appended.
                rootNode.InnerText = startArgs;
                xdoc.Save(absPath);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller is not told that saving failed.
                Comm.Library.LogHelper.WriteLog("保存启动参数失败,原因:", ex);
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies fields by reference, so the clone and the original share one
            // template source.
            var cloneData = (StartTypeBase)this.MemberwiseClone();
            return cloneData;
        }
    }
}
