/*
 * Wraps an advertisement service obtained from ADServiceFactory behind one lazily created shared
 * instance. Ad lists come from the service using the fixed platform and tools codes in Consts,
 * image lists come from an XML file on disk, and banner downloads get a transfer object set up
 * with the thread count and retry limit from SettingConfig. In the XML path, failures come back as
 * a null return with the reason in the ref lInfo string rather than as an exception.
 */
using WELRITEC.ADService;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.ADService.Model;
using Comm.Library.FileTransferV3;
using WELRITEC.BaseLibrary;
using WELRITEC.AD.Common;
using Comm.Library.XML;
using System.IO;

namespace WELRITEC.AD
{
    public class ADControl
    {
        IADservice _ADservice;

        static ADControl _instance = null;

        /// <summary>
        /// Returns the shared instance and builds it on first use; the private constructor makes
        /// this the only way to get one.
        /// </summary>
        public static ADControl ADControlManager()
        {
            if (_instance == null)
                _instance = new ADControl();
            return _instance;
        }

        private ADControl()
        {
            //获取行服务接口类
            _ADservice = ADServiceFactory.GetADService(); ;
        }

        public List<ServiceADInfo> GetAdvertisementList(string locationId, string keyWords, ref string lInfo)
        {
            string platformCode = Consts.PlatformCode;
            string toolsCode = Consts.ToolsCode;
            return _ADservice.GetAdvertisementList(locationId, toolsCode, platformCode, keyWords, ref lInfo);
        }

        public List<ADImagesInfo> GetADImagesInfosByXML(string xmlpath, string xmlRootName, ref string lInfo)
        {
            try
            {
                // A missing file is reported through lInfo, and any deserialization error is
                // reported the same way by the catch below.
                if (File.Exists(xmlpath))
                {
                    List<ADImagesInfo> _ADImagesInfos = XmlSerializerHelper.DeserializerFromFile<List<ADImagesInfo>>(xmlpath, "adImagesInfos");
                    return _ADImagesInfos;
                }
                else
                {
                    lInfo = "adImagesInfos文件不存在。";
                    return null;
                }
            }
            catch (Exception ex)
            {
                lInfo = ex.Message;
                return null;
            }
        }

        private IDownloadFile _fileDownload;
        /// <summary>
        /// Each call overwrites _fileDownload, so the field only holds the latest transfer; callers
        /// must keep the returned object to attach events and start the download.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, retryTimes);
            return _fileDownload;
        }


    }
}
