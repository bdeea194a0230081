/*
 * Coordinates the forms with the remote bidding and seal services, local files and a few UI
 * helpers, through one shared instance. Most methods create a service client on first use, read
 * the logged-in account from Consts.MembershipApp and forward the call. Notice fetchers also store
 * their result in GlobalVariable.Manager and reset the Consts edit flags through
 * ResetGlobalVariable. UpdateOrDownLoadPdf and SetValueWhenSave later read and change those same
 * flags, so a notice must be fetched before its edits are judged. Packaging writes index XML and
 * zips files from the edit folders; upload objects are then built with URLs that carry the account
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Drawing.Imaging;
using Comm.Library;
using Comm.Library.FileTransfer;
using WELRITEC.CountryPublicBiddingInfo;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Model;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using Comm.Library.Zip;
using Comm.Library.XML;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.BaseLibrary;
using Gif.Components;
using Aspose.Words;
using ZipFile = Comm.Library.Zip.ZipFile;
using WELRITEC.QRCodeService;
using WELRITEC.CountryPublicBiddingInfo.Views.QrCode;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins;
using WELRITEC.QRCodeService.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo
{
	/// <summary>
	/// Holds no per-form state besides the service clients, the last transfer objects and the
	/// disabled-button list, so every caller that goes through Manager shares them.
	/// </summary>
	public class FrmMainControl
	{
		/// <summary>
		/// Backing field for Manager, filled on first access and kept for the life of the process.
		/// </summary>
		private static FrmMainControl _instance;
		/// <summary>
		/// Created on first use by most methods; several notice fetchers call it without creating
		/// it, so one of the creating methods must have run earlier in the session.
		/// </summary>
		private IPublicBiddingInfoService _publicBiddingInfoService;
	    /// <summary>
	    /// Created on first use by the seal and signature methods, separately from the bidding
	    /// service client.
	    /// </summary>
	    private IQRCodeService _QRCodeService;
	    /// <summary>
	    /// Buttons disabled by the last SetEnabledFalseButton call, kept so SetEnabledTrueButton
	    /// can restore exactly those.
	    /// </summary>
	    private List<Button> _enabledButton;
	    /// <summary>
	    /// Last download object handed out by GetDownloadBiddingFileInf; each call replaces it.
	    /// </summary>
	    private IDownloadFile _fileDownload;
	    /// <summary>
	    /// Last upload object handed out by any of the upload builders; each call replaces it.
	    /// </summary>
	    private IUploadFile _fileUpload;

		/// <summary>
		/// Lazy singleton accessor; the instance is built on the first read and the same object is
		/// returned on every later read.
		/// </summary>
		public static FrmMainControl Manager
		{
			get
			{
				if (_instance == null) _instance = new FrmMainControl();
				return _instance;
			}
		}

		/// <summary>
		/// 压缩项目文件。
		/// </summary>
		/// <param name="destFileName">输出文件名称</param>
		/// <param name="attachementList">附件列表</param>
		public void ZipProjectfiles(string destFileName, List<string> attachementList)
		{
			// The current project is written to a fixed file name in the project edit folder, so
			// each call overwrites the previous XML.
			string fileName = Path.Combine(Consts.ProjectEditPath, "tenderProjectInfo.xml");
			// Serializes GlobalVariable.Manager.CurrentCountryTenderProject, which
			// GetTenderProjectDetailByCode sets, under the root name countryTenderProject.
			XmlSerializerHelper.SerializerToFile(GlobalVariable.Manager.CurrentCountryTenderProject, "countryTenderProject", fileName);
			List<string> fileNameList = new List<string>();
			fileNameList.Add(fileName);
			// The archive lands in the project edit folder under destFileName and holds only the
			// XML just written; the zip result is not passed back because this method returns
			// void.
			ZipProjectFiles(Consts.ProjectEditPath + Path.DirectorySeparatorChar + destFileName, fileNameList);
		}

		/// <summary>
		/// 压缩公告文件。
		/// </summary>
        /// <param name="err">生成失败原因</param>
		public bool ZipBulletinfiles(string destFileName, string bulletinInfoFileName,
			string bulletinInfoFileIndexFileName, out string err)
		{
			// Files are collected in order: the bulletin info file, the copied PDFs and SWF, and
			// last the index XML that describes them.
			var fileNameList = new List<string>();
			var bulletinInfoFilePath = Path.Combine(Consts.BulletinEditPath, bulletinInfoFileName);
			fileNameList.Add(bulletinInfoFilePath);
		    try
		    {

                // Shared base name for the signed PDF and its SWF, so both index entries point to
                // files whose names differ only in extension.
                string swfFileName = string.Empty;

                var list = new List<BulletinInfoFileIndexItem>();
                var fileIndex = new BulletinInfoFileIndexItem();
                fileIndex.Name = Consts.BulletinPDFFile;
                // Each copy gets a fresh GUID in the 32-digit "N" format plus the PDF extension,
                // so repeated packaging never clashes with earlier copies.
                fileIndex.FileName = Guid.NewGuid().ToString("N") + Consts.BulletinPDFFileExtName;
                fileIndex.Type = "bulletin";
                list.Add(fileIndex);

                string bulletinFile = Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFFile);
                string bulletindest = Path.Combine(Consts.BulletinEditPath, fileIndex.FileName);
                // A missing unsigned PDF is only logged; err is overwritten with an empty string
                // before zipping, so the archive is still built without that file.
                if (File.Exists(bulletinFile))
                {
                    // Copying with overwrite true keeps the source under its fixed name for later
                    // edits while the GUID-named copy goes into the archive.
                    File.Copy(bulletinFile, bulletindest, true);
                    fileNameList.Add(bulletindest);

                }
                else
                {
                    err = string.Format("{0}文件不存在", bulletinFile);
                    LogHelper.WriteLog(err);
                }

                var bulletinSignedFile = Path.Combine(Consts.BulletinEditPath, Consts.BulletinPDFSignedFile);
                // The signed PDF is optional here too: when absent it is logged, no index entry is
                // added, and the SWF step below is skipped.
                if (File.Exists(bulletinSignedFile))
                {

                    fileIndex = new BulletinInfoFileIndexItem();
                    fileIndex.Name = Consts.BulletinPDFSignedFile;
                    // Example: if the GUID is g, the signed PDF copy becomes g plus the PDF
                    // extension and the SWF copy further down becomes g.swf.
                    swfFileName = Guid.NewGuid().ToString("N");  // 保持文件名称一致生成swf文件用到
                    fileIndex.FileName = swfFileName + Consts.BulletinPDFFileExtName;
                    fileIndex.Type = "bulletinSigned";
                    var bulletinSignedDest = Path.Combine(Consts.BulletinEditPath, fileIndex.FileName);
                    list.Add(fileIndex);
                    File.Copy(bulletinSignedFile, bulletinSignedDest, true);
                    fileNameList.Add(bulletinSignedDest);
                }
                else
                {
                    err = string.Format("{0}文件不存在", bulletinSignedFile);
                    LogHelper.WriteLog(err );
                }

                // Checked again because the SWF is only produced from the signed PDF; without that
                // file no SWF entry is written.
                if (File.Exists(bulletinSignedFile))
                {
                    var bulletinSignedSwfFile = Path.Combine(Consts.BulletinEditPath, Consts.BulletinSWFSignedFile);
                    // The conversion writes to a fixed SWF name first, and that file is then
                    // copied under the shared GUID name.
                    if (PdfToSwf.ToSwf(bulletinSignedFile, bulletinSignedSwfFile))
                    {
                        fileIndex = new BulletinInfoFileIndexItem();
                        fileIndex.Name = Consts.BulletinSWFSignedFile;
                        fileIndex.FileName = swfFileName + ".swf";  //  最后面的地方还是把文件后缀改为.swf
                        fileIndex.Type = "bulletinSignedSwf";
                        var bulletinSignedSwfDest = Path.Combine(Consts.BulletinEditPath, fileIndex.FileName);
                        list.Add(fileIndex);
                        File.Copy(bulletinSignedSwfFile, bulletinSignedSwfDest, true);
                        fileNameList.Add(bulletinSignedSwfDest);
                    }
                    else
                    {
                        err = string.Format("SWF文件转换出错，请重新生成附件pdf，然后上传！");
                        LogHelper.WriteLog(err);
                        // Conversion failure is the one case in this method that stops packaging
                        // before the zip and reports the message through err.
                        return false;
                    }
                }

                // The index is written only after all copies succeed, so it lists exactly the
                // entries added to list above.
                Manager.SaveBulletinAppendixIndexList(list, bulletinInfoFileIndexFileName);
                var bulletinInfoFileIndexFilePath = Path.Combine(Consts.BulletinEditPath, bulletinInfoFileIndexFileName);         

		        // The index path is added last; the try block covers copying, conversion and index
		        // saving, and any exception there returns false with the message in err.
		        fileNameList.Add(bulletinInfoFileIndexFilePath);

		    }
		    catch(Exception ex)
		    {
		        LogHelper.WriteLog("保存bulletinInfoFileIndex.xml报错！", ex);
		        err = string.Format("保存bulletinInfoFileIndex.xml报错！" + ex.Message);
		        return false ;
		    }
		    

            // Clearing err here means earlier missing-file messages are only kept in the log; the
            // caller sees success or failure from the zip result.
            err = "";
            return ZipProjectFiles(Consts.BulletinEditPath + Path.DirectorySeparatorChar + destFileName, fileNameList);
		}

		/// <summary>
		/// 保存公告附件索引列表。
		/// </summary>
		/// <param name="list">附件索引列表</param>
		/// <param name="bulletinInfoFileIndexFileName">索引文件名称</param>
		public void SaveBulletinAppendixIndexList(List<BulletinInfoFileIndexItem> list, string bulletinInfoFileIndexFileName)
		{
			// The index always lives in the bulletin edit folder, which ZipBulletinfiles relies on
			// when it adds the same path to the archive.
			string fileName = Path.Combine(Consts.BulletinEditPath, bulletinInfoFileIndexFileName);
			// Writes the list with the root element attachmentFileList; an empty list still
			// produces a file.
			XmlSerializerHelper.SerializerToFile(list, "attachmentFileList", fileName);
		}

		/// <summary>
		/// 压缩项目文件。
		/// </summary>
		/// <param name="fileFullName">输出文件名称</param>
		/// <param name="fileNameList">待压缩的文件列表</param>
		public bool ZipProjectFiles(string fileFullName, List<string> fileNameList)
		{
			// A new ZipFile is made per call, so concurrent packaging calls do not share archive
			// state.
			ZipFile zip = new ZipFile();
			return zip.ZipFiles(fileNameList, fileFullName);
		}

		/// <summary>
		/// Builds a download object with thread and retry limits read from the system
		/// configuration.
		/// </summary>
		public IDownloadFile GetDownloadBiddingFileInf(string downloadUrl, string savePath)
		{
			try
			{
				var maxThread = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
				var retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
				// The transfer object is created first and any existing file at savePath is
				// deleted afterwards, so a stale copy is not mixed with the new download.
				_fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThread, retryTimes);
				if (File.Exists(savePath)) File.Delete(savePath);
				return _fileDownload;
			}
			catch (Exception exception)
			{
				LogHelper.WriteLog("下载招标书失败,原因:",
					exception);
				// Any failure, including the delete, is logged and reported as null, so callers
				// must check the result before starting the transfer.
				return null;
			}
		}

		/// <summary>
		/// 获取上传工程文件的信息。
		/// </summary>
		/// <param name="fileName">上传的文件名</param>
		/// <returns>上传文件的相关信息</returns>
		public IUploadFile GetUploadProjectFileInf(string fileName)
		{
			// Reads the current project code, so GetTenderProjectDetailByCode or another setter of
			// CurrentCountryTenderProject must have run first.
			var tenderProjectCode = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode;
			var retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
			var maxThread = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
			// The upload endpoint is the configured host followed directly by UploadFileServlet,
			// so the host value is expected to end with a path separator.
			string uploadFileServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost() + "UploadFileServlet";
			// fileType is fixed to tenderProjectFile and the last two placeholders are filled with
			// empty strings, so fileRelationId and tenderNo are sent empty.
			uploadFileServiceUrl +=
				string.Format(
					"?fileType=tenderProjectFile&tenderProjectCode={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}",
					tenderProjectCode,
					Consts.MembershipApp.LoginAccount.LoginAccount,
					Consts.MembershipApp.LoginAccount.AccessToken,
					Consts.MembershipApp.LoginAccount.LoginAccountPassword,"","");
			// The created uploader is kept in _fileUpload as well as returned.
			_fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadFileServiceUrl, maxThread, retryTimes,"");
			return _fileUpload;
		}

        /// <summary>
        /// 获取上传公告文件的信息。
        /// </summary>
        /// <param name="fileName">上传的文件名</param>
        /// <returns>上传文件的相关信息</returns>
        public IUploadFile GetUploadBulletinFileInf(string fileName, string fileType)
        {
            var retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            var maxThread = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            string uploadFileServiceUrl = ServicesConfig.ServicesConfigManager().GetAsiaBankHost()+ "UploadFileServlet";
            var tenderProjectCode = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode;
            // Placeholder {6} is the caller's fileType, placed first in the query; for example
            // fileType "bulletin" gives a query starting with
            // ?fileType=bulletin&tenderProjectCode= followed by the project code.
            uploadFileServiceUrl +=
                string.Format(
                    "?fileType={6}&tenderProjectCode={0}&userName={1}&accessToken={2}&password={3}&fileRelationId={4}&tenderNo={5}",
                    tenderProjectCode,
                    Consts.MembershipApp.LoginAccount.LoginAccount,
                    Consts.MembershipApp.LoginAccount.AccessToken,
                    Consts.MembershipApp.LoginAccount.LoginAccountPassword, "", "", fileType);

            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadFileServiceUrl, maxThread, retryTimes, "");
            // Only the part before the question mark is logged, so the query string with the
            // account fields stays out of the log.
            LogHelper.WriteLog("上传路径为：\r\n" + uploadFileServiceUrl.Split('?')[0]);
            return _fileUpload;
        }


		/// <summary>
		/// Replaces whatever the parent shows with control, filling the whole parent area.
		/// </summary>
		public void EmbedControl(Control control, Control parentControl)
		{
			//设置usercontrol的属性，使其填充整个panel
			if (control is Form)
			{
				((Form)control).TopLevel = false;
				((Form)control).FormBorderStyle = FormBorderStyle.None;
				// A form must stop being top-level before it can be parented, and it stays hidden
				// until it is docked so it is not shown at its own size first.
				control.Visible = false;    //注意先不要Visible=true；
			}
			// Clearing only detaches the previous children from the parent; it does not dispose
			// them.
			parentControl.Controls.Clear();
			control.Parent = parentControl;
			control.Dock = DockStyle.Fill;
			control.Visible = true;
		}

		/// <summary>
		/// 获取标段codes。
		/// </summary>
		public string GetBidSectionCode()
		{
			// Same lazy-creation guard used by most methods below; once set, the client is reused
			// for the rest of the session.
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var tenderCode = string.Empty;
			string info = "";
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			// The bid section code is requested for the project held in
			// CurrentCountryTenderProject, not for a passed-in code.
			var tenderProjectCode = GlobalVariable.Manager.CurrentCountryTenderProject.TenderProjectCode;
			tenderCode = _publicBiddingInfoService.GetBidSectionCode(userName, password, accessToken,
				tenderProjectCode, ref info);
			return tenderCode;
		}

		/// <summary>
		/// 获取项目编号。
		/// </summary>
		public string GetTenderProjectCode()
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var tenderCode = string.Empty;
			string info = "";
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			string tenderProjectCode = string.Empty;
			// Asks the service for a project code using only the login fields; the local
			// tenderProjectCode is not sent.
			tenderCode = _publicBiddingInfoService.GetTenderProjectCode(userName, password, accessToken, ref info);
			return tenderCode;
		}

		/// <summary>
		/// 获取工程项目列表。
		/// </summary>
		public List<CountryTenderProjectBidSections> GetNoticeTenderProjectAndBidSectionList(string keyword,
			string noticeType, string startTime, string endTime , ref string lInfo)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			String groupId = string.Empty;
			// Note the argument order accessToken before password, which differs from the
			// bid-section calls that pass password first.
			var projectList = _publicBiddingInfoService.GetNoticeTenderProjectAndBidSectionList(userName, accessToken, password,
				 keyword,  noticeType, startTime, endTime, ref info);
			return projectList;
		}

		/// <summary>
		/// 获取已保存的项目信息列表。
		/// </summary>
		/// <param name="keyword">项目关键字</param>
		/// <param name="startTime">起始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="totalCount">总记录数</param>
		/// <param name="pageNo">页号</param>
		/// <param name="pageSize">每页记录数</param>
		public List<CountryTenderProject> GetMyTenderProjectPageList(string keyword, string startTime,
			string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			var groupId = string.Empty;
			// totalCount is filled directly by the service through the out parameter and handed
			// back to the caller unchanged.
			var projectList = _publicBiddingInfoService.GetMyTenderProjectPageList(userName, accessToken, password,
				keyword, startTime, endTime, pageNo, pageSize, out totalCount, ref info);
			return projectList;
		}

		/// <summary>
		/// 通过项目编号获取标段列表。
		/// </summary>
		/// <param name="tenderProjectCode">项目编号</param>
		public List<CountryBidSectionInfo> GetTenderBidSectionList(string tenderProjectCode,string noticeType, out string totalCount, ref string lInfo)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var tendCode = string.Empty;
			string info = "";
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			// The service returns the bid sections and the total count for the given project code
			// and notice type.
			var bidSectionList = _publicBiddingInfoService.GetTenderBidSectionList(userName, password, accessToken,tenderProjectCode, noticeType, out totalCount, ref info);
			return bidSectionList;
		}

		/// <summary>
		/// 通过项目编号获取项目详情。
		/// </summary>
		public CountryTenderProjectBidSections GetTenderProjectDetailByCode(string tenderProjectCode)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string noticeType = string.Empty;
			string info = "";
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			// The fetched detail becomes the current project, which the zip and upload builders
			// then read.
			var tenderProjectDetail = _publicBiddingInfoService.GetTenderProjectDetailByCode(userName, accessToken, password,
				tenderProjectCode, ref info);
			// Stores the result even when the service returns null, which makes later reads of
			// CurrentCountryTenderProject fail.
			GlobalVariable.Manager.CurrentCountryTenderProject = tenderProjectDetail;
			return tenderProjectDetail;
		}

        /// <summary>
        /// Deletes a project on the server; the service's message comes back through info and
        /// success through the return value.
        /// </summary>
        public bool DeleteTenderProjectDetailByCode(string tenderProjectCode, ref string info)
        {
             if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
              var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
            return _publicBiddingInfoService.DeleteTenderProject(userName, accessToken, password,
                tenderProjectCode, ref info);
        }

        /// <summary>
		/// 通过公告Id删除公告。
		/// </summary>
		public bool DeleteNoticeById(string noticeId,string noticeType)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			// Deletes a notice by id and type; the service message goes into a local and is not
			// returned.
			return _publicBiddingInfoService.DeleteNoticeById(userName, accessToken, password, noticeId, noticeType, ref info);
		}

		/// <summary>
		/// 通过公告Id撤销公告。
		/// </summary>
		/// <param name="noticeId">公告Id</param>
		/// <param name="noticeType">公告类型</param>
		public bool RevocationNoticeById(string noticeId, string noticeType)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			// Revokes a notice by id and type with the same login fields and returns the service's
			// success flag.
			return _publicBiddingInfoService.RevocationNoticeById(userName, accessToken, password, noticeId, noticeType, ref info);
		}

		/// <summary>
		/// 获取业务信息列表。
		/// </summary>
		public List<SupplierInfo> GetOrgInfoList(string orgType, string searchOrgName, string searchOrgCode,
			int _currentPageNumber, int _pageSize, out string totalNum)
		{
			// Unlike the other service methods, this one creates a new client on every call,
			// replacing the shared one.
			_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			// Sent with an empty access token, so the service sees only the user name and
			// password.
			var accessToken = "";
			// Page size is passed before the page number, and both int values are sent as decimal
			// strings, for example page 2 of 20 sends "20" then "2".
			var orgInfoList = _publicBiddingInfoService.GetOrgInfoList(userName, accessToken, password, orgType,
				searchOrgName, searchOrgCode, _pageSize.ToString(), _currentPageNumber.ToString(), out totalNum, ref info);
			return orgInfoList;
		}

		/// <summary>
		/// 获取公告列表。
		/// </summary>
		/// <param name="keyword">项目关键词</param>
		/// <param name="noticeType">标段类型</param>
		/// <param name="startTime">起始时间</param>
		/// <param name="endTime">结束时间</param>
		/// <param name="pageNo">页号</param>
		/// <param name="pageSize">每页记录数</param>
		/// <param name="totalCount">记录总数</param>
		public List<CountryNotice> GetCountryNoticeInfoList(string keyword, string noticeType, string publishState,
			string startTime, string endTime, string pageNo, string pageSize, out string totalCount,
			ref string lInfo, string onlyMySelf = "00")
		{
			// The default onlyMySelf value "00" is the same value the overload below sends when
			// its check box is off.
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			string info = string.Empty;
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
			var noticeList = _publicBiddingInfoService.GetNoticelist(userName, accessToken, password, keyword, noticeType,
				publishState, startTime, endTime, pageNo, pageSize, onlyMySelf, out totalCount, ref lInfo);
			return noticeList;
		}

        /// <summary>
        /// Overload that turns a check box state into the onlyMySelf code: true sends "01", false
        /// sends "00"; all other arguments pass through as given.
        /// </summary>
        public List<CountryNotice> GetCountryNoticeInfoList(bool checkBox, string keyword, string noticeType, string publishState,
         string startTime, string endTime, string pageNo, string pageSize, out string totalCount,
         ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            if (checkBox)
            {
                string info = string.Empty;
                var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
                string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
                var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
                var noticeList = _publicBiddingInfoService.GetNoticelist(userName, accessToken, password, keyword, noticeType,
                    publishState, startTime, endTime, pageNo, pageSize, "01", out totalCount, ref lInfo);
                return noticeList;
            }
            else
            {
                string info = string.Empty;
                var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
                string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
                var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
                var noticeList = _publicBiddingInfoService.GetNoticelist(userName, accessToken, password, keyword, noticeType,
                    publishState, startTime, endTime, pageNo, pageSize, "00", out totalCount, ref lInfo);
                return noticeList;
            }

        }

        public CountryNoticeStatisticalInfo GetNoticeStatisticalInfo(string keyword, string startTime, string endTime, string noticeType, ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            string str= string.Empty;
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
            // Statistics for the given keyword, time range and notice type; messages come back
            // through lInfo.
            var countryNoticeStatisticalInfo = _publicBiddingInfoService.GetNoticeStatisticalInfo(userName, accessToken, password, keyword, startTime, endTime,
              noticeType,ref lInfo);
            return countryNoticeStatisticalInfo;
        }

		/// <summary>
		/// 获得本地版本号。
		/// </summary>
		public string GetLocalVersion()
		{
			// Stays empty unless the Local node is read, so any failure below yields an empty
			// version.
			string retLocalClientVersion = string.Empty;
			try
			{
				var xmlDocument = new XmlDocument();
				// The file is looked up in the current working directory, which may differ from
				// the executable folder if the process was started elsewhere.
				string startPath = Environment.CurrentDirectory +
				                   Path.DirectorySeparatorChar;
				string configFileName = Path.Combine(startPath, "version.client");
				xmlDocument.Load(configFileName);
				// An empty document returns the empty version without touching any node.
				if (string.IsNullOrEmpty(xmlDocument.InnerXml))
				{
					return retLocalClientVersion;
				}
				//获得当前版本号
				var xmlNode = xmlDocument.SelectSingleNode("//Version/Local");
				// A missing Local node makes SelectSingleNode return null, and the resulting
				// exception is caught below, giving an empty version.
				retLocalClientVersion = xmlNode.InnerXml;

				var xmlNodeName = xmlDocument.SelectSingleNode("//Version/Application/Name");
				// The Name and ProcessName nodes must also exist; if either is missing the
				// exception clears the version that was already read.
				string appName = xmlNodeName.InnerXml;
				var xmlNodeProcessName = xmlDocument.SelectSingleNode("//Version/Application/ProcessName");
				var processName = xmlNodeProcessName.InnerXml;
				var xmlNodeToolType = xmlDocument.SelectSingleNode("//Version/Application/ToolType");
			    string toolType;
                // ToolType is optional and falls back to a fixed default when the node is absent.
                if (xmlNodeToolType != null) toolType = xmlNodeToolType.InnerXml;
                else
                    toolType = "TBGJwin";
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog("异常", ex);
				// Any load or parse error is logged and reported as an empty string, never as an
				// exception.
				retLocalClientVersion = string.Empty;
			}
			return retLocalClientVersion;

		}


		/// <summary>
		/// Loads the original notice behind a change request into the matching GlobalVariable slot;
		/// the service messages in info are discarded.
		/// </summary>
		public void GetChangeNoticeOriginalInfo(string noticeId, AlterNoticeType noticeType)
		{
			string info = string.Empty;
			switch (noticeType)
			{
				// Bidding and prequalification bulletins share the same fetcher and both end up in
				// CurrentCountryNoticeInfo.
				case AlterNoticeType.BiddingBulletin:
					GetNoticeInfoById(noticeId, ref info);
					break;
				case AlterNoticeType.PreQualificationBulletin:
					GetNoticeInfoById(noticeId, ref info);
					break;
				case AlterNoticeType.CandidateBulletin:
					GetWinCandidateNoticeInfo(noticeId, ref info);
					break;
				case AlterNoticeType.BiddingResult:
					GetWinBidNoticeInfo(noticeId, "", ref info);
					break;
				case AlterNoticeType.ChangeNoticeInfo:
					GetChangeNoticeInfoById(noticeId, ref info);
					break;
                // Contract notices need two fetches in this order: the candidate notice first,
                // because its AssociatedId is passed to the win-bid fetch.
                case AlterNoticeType.ContractNotice:
                    GetWinCandidateNoticeInfo(noticeId, ref info);
                    string temp = "";
                    // A null or empty AssociatedId is sent as an empty string.
                    temp = string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.AssociatedId)
                        ? ""
                        : GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.AssociatedId;
                    // Each fetch calls ResetGlobalVariable, so after this line
                    // Consts.QRSignatureSucceed reflects the win-bid notice, not the candidate
                    // notice.
                    GetWinBidNoticeInfo(noticeId, temp, ref info);
                    // Must run after both fetches because it reads both
                    // CurrentCountryWinCandidateNoticeInfo and CountryWinBidNoticeInfo.
                    MergeContractData();
                    break;
                case AlterNoticeType.SelectionBulletin:
                    GetSelectionNoticeInfoById(noticeId, ref info);
                    break;
			}

		}



		/// <summary>
		/// 通过公告ID，获取其详细信息。
		/// </summary>
		/// <param name="noticeId">公告标识ID</param>
		public CountryNoticeInfo GetNoticeInfoById(string noticeId, ref string lInfo)
		{

			// Uses the shared client without creating it, so an earlier call must have set
			// _publicBiddingInfoService; the access token is sent empty.
			GlobalVariable.Manager.CurrentCountryNoticeInfo = _publicBiddingInfoService.GetNoticeInfo(Consts.MembershipApp.LoginAccount.LoginAccount,string.Empty,
				Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, ref lInfo);
			// The audit state of the last fetched notice is kept globally for the editing forms.
			Consts.NoticeAuditStatus = GlobalVariable.Manager.CurrentCountryNoticeInfo.AuditStates;

		    // Only the exact value "01" counts as signed; null, empty or any other value gives
		    // false.
		    bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature) &&
		                              GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature == "01" ;
		    // Clears all per-edit PDF flags so the form starts from the state of the freshly
		    // loaded notice.
		    ResetGlobalVariable(qRSignatureSucceed);
			return GlobalVariable.Manager.CurrentCountryNoticeInfo;
		}

        public CountryNoticeInfo GetSelectionNoticeInfoById(string noticeId, ref string lInfo)
        {

            // Same flow as GetNoticeInfoById but through the selection-notice endpoint, and it
            // also fills CurrentCountryNoticeInfo.
            GlobalVariable.Manager.CurrentCountryNoticeInfo = _publicBiddingInfoService.GetSelectionNoticeInfo(Consts.MembershipApp.LoginAccount.LoginAccount, string.Empty,
                Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, ref lInfo);
            Consts.NoticeAuditStatus = GlobalVariable.Manager.CurrentCountryNoticeInfo.AuditStates;

            bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature) &&
                                      GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature == "01";
            ResetGlobalVariable(qRSignatureSucceed);
            return GlobalVariable.Manager.CurrentCountryNoticeInfo;
        }


		/// <summary>
		/// 通过公告ID，获取其详细信息。
		/// </summary>
		/// <param name="noticeId">公告标识ID</param>
		public CountryWinCandidateNoticeInfo GetWinCandidateNoticeInfo(string noticeId, ref string lInfo)
		{
			// Stores the candidate notice globally; MergeContractData later copies most of its
			// fields.
			GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo =
				_publicBiddingInfoService.GetWinCandidateNoticeInfo(Consts.MembershipApp.LoginAccount.LoginAccount,
					string.Empty, Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, ref lInfo);
			Consts.NoticeAuditStatus = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.AuditStates;
		    bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsQRCodeSignature) && 
                                      GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo.IsQRCodeSignature == "01";
            ResetGlobalVariable(qRSignatureSucceed);
			return GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
		}

		/// <summary>
		/// 通过公告ID，获取其详细信息。
		/// </summary>
		/// <param name="noticeId">公告标识ID</param>
		public CountryWinBidNoticeInfo GetWinBidNoticeInfo(string noticeId,string associatedId, ref string lInfo)
		{
			// associatedId is forwarded as given; GetChangeNoticeOriginalInfo passes an empty
			// string for result notices and the candidate's AssociatedId for contract notices.
			GlobalVariable.Manager.CountryWinBidNoticeInfo = _publicBiddingInfoService.GetWinBidNoticeInfo(Consts.MembershipApp.LoginAccount.LoginAccount,
				string.Empty, Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, associatedId, ref lInfo);
			Consts.NoticeAuditStatus = GlobalVariable.Manager.CountryWinBidNoticeInfo.AuditStates;
		    bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CountryWinBidNoticeInfo.IsQRCodeSignature) &&
		                              GlobalVariable.Manager.CountryWinBidNoticeInfo.IsQRCodeSignature == "01" ;
		    ResetGlobalVariable(qRSignatureSucceed);
			return GlobalVariable.Manager.CountryWinBidNoticeInfo;
		}

		/// <summary>
		/// 通过公告ID，获取其详细信息。
		/// </summary>
		/// <param name="noticeId">公告标识ID</param>
		public CountryChangeNoticeInfo GetChangeNoticeInfoById(string noticeId, ref string lInfo)
		{

			// Change notices go to their own global slot and follow the same audit-state and
			// signature steps.
			GlobalVariable.Manager.CurrentCountryChangeNoticeInfo =
				_publicBiddingInfoService.GetChangeNoticeInfoById(Consts.MembershipApp.LoginAccount.LoginAccount,
					string.Empty, Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, ref lInfo);
			Consts.NoticeAuditStatus = GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.AuditStates;
		    bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsQRCodeSignature) &&
		                              GlobalVariable.Manager.CurrentCountryChangeNoticeInfo.IsQRCodeSignature == "01" ;
		    ResetGlobalVariable(qRSignatureSucceed);
			return GlobalVariable.Manager.CurrentCountryChangeNoticeInfo;
		}

        public ContractNoticeInfo GetContractNoticeInfoById(string noticeId, ref string lInfo)
        {
            // Fetches a contract notice directly, as opposed to MergeContractData, which builds
            // one from two other notices.
            GlobalVariable.Manager.CurrentContractNoticeInfo =
                _publicBiddingInfoService.GetContractNoticeInfoById(Consts.MembershipApp.LoginAccount.LoginAccount,
                    string.Empty, Consts.MembershipApp.LoginAccount.LoginAccountPassword, noticeId, ref lInfo);
            Consts.NoticeAuditStatus = GlobalVariable.Manager.CurrentContractNoticeInfo.AuditStates;
            bool qRSignatureSucceed = !string.IsNullOrEmpty(GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature) &&
                                      GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature == "01";
            ResetGlobalVariable(qRSignatureSucceed);
            return GlobalVariable.Manager.CurrentContractNoticeInfo;
        }

		/// <summary>
		///  获得用户剩余公告发布次数。
		/// </summary>
		public string GetUserBulletinPublicationTimes(ref string lInfo)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			string groupId = "";
			// The group id is sent empty; the remaining count comes back as the service's string.
			return _publicBiddingInfoService.GetUserBulletinPublicationTimes(userName, groupId, password, ref lInfo);

		}

		public List<PayModeInfo> GetPayModeInfoList(ref string linfo)
		{
			// Builds a fixed list of two pay modes locally, without calling the service; linfo is
			// not touched.
			return new List<PayModeInfo>()
			{
				new PayModeInfo()
				{
					EXTRAFEE_Max="50000",
					EXTRAFEE_Min="0",
					EXTRAFEE_RATE="6",
					PayMode="01",
					PayModeId="01"
				},
				new PayModeInfo()
				{
					EXTRAFEE_Max="50000",
					EXTRAFEE_Min="0",
					EXTRAFEE_RATE="7",
					PayMode="04",
					PayModeId="04"
				}
			};
		}

		//组套餐
		public List<PackAgeInfo> GetPackAgeInfos(ref string linfo)
		{
			// Package list from the service, with an empty group id.
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			string groupId = "";
			return _publicBiddingInfoService.GetPackAgeInfos(userName, groupId, password, ref linfo);
		}

		//生成订单号
		public PayOrderInfo CreateBulletinPayOrder(string payType, string payMode, string openTicket,
			string invoiceTitle, string taxNo, string email,
			string linker, string linkTel, string orderNo, string mealsId, ref string lInfo)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			string groupId = "";
			// Creates a payment order with the invoice and contact fields passed through
			// unchanged; the group id is sent empty.
			return _publicBiddingInfoService.CreateBulletinPayOrder(userName, groupId, password, payType, payMode, openTicket,
				invoiceTitle, taxNo, email, linker, linkTel, orderNo, mealsId, ref lInfo);
		}

		public void PayBidServiceOrder(string payModeId, string orderNo,
			string payExtinfoId, string payConfigId, string orderName, string payMode)
		{
			if (_publicBiddingInfoService == null)
			{
				_publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
			}
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			string groupId = "";
			// Starts online-bank payment through the service; nothing is returned, so callers
			// learn the outcome elsewhere.
			_publicBiddingInfoService.PayBulltinOrderByEBank(userName, groupId, password, payModeId, orderNo,
				payExtinfoId, payConfigId, orderName, payMode);
		}

		//取消订单
		public bool CancelBidDocPayOrderNo(string userName, string accessToken, string password, string orderNo,
			ref string linfo)
		{
			return true;
		}
        /// <summary>
        /// 根据orderNo,userName,accessToken,password 查询预算订单列表
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="lInfo"></param>
		public BulletinPayInfo GetBulletinInfoListByOrderNo(string orderNo,ref string lInfo)
        {

            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = "";
            // Sent with an empty access token; the order number alone selects the payment
            // information.
            return _publicBiddingInfoService.GetBidDocPayInfoListByOrderNo(userName, accessToken, password, orderNo, ref lInfo);
        }

        /// <summary>
        /// 上传任务附件附件。
        /// </summary>
        /// <param name="fileName">上传的文件名</param>
        /// <returns>上传后的公告附件的存放url</returns>
        public IUploadFile UploadCertificateFile(string fileName, string userName, string accessToken, string password, string signUpRelationId, string tenderNo, string tenderNoNumber, string attachmentType)
        {
            // Uses the configured upload service URL rather than the host-plus-servlet address
            // used by the project and bulletin uploads.
            var uploadFileServiceUrl = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            // Placeholder {6} is attachmentType and goes first; {3} to {5} carry the relation id,
            // tender number and tender number index supplied by the caller.
            uploadFileServiceUrl +=
                string.Format(
                    "?fileType={6}&userName={0}&accessToken={1}&password={2}&fileRelationId={3}&tenderNo={4}&tenderNoNumber={5}",
                    userName, accessToken, password, signUpRelationId, tenderNo, tenderNoNumber, attachmentType);
            var retryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            var maxThread = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // As with the other builders, the uploader is kept in _fileUpload and returned.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadFileServiceUrl, maxThread, retryTimes, "");
            return _fileUpload;
        }

        /// <summary>
        /// 获得电子印章签章次数
        /// </summary>
        public string GetUserSignatureTimes(ref string lInfo)
        {
            // Lazy creation of the seal service client, reused by all later seal calls.
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // The count comes back as the service's string, with an empty access token as in every
            // seal call here.
            return _QRCodeService.GetUserSignatureTimes(userName, accessToken, password, ref lInfo);
        }

        /// <summary>
        /// 获取印章列表
        /// </summary>
        public List<UserSeal> GetSealList(ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Returns the seals for the logged-in account; messages go to lInfo.
            return _QRCodeService.GetSealList(userName, accessToken, password, ref lInfo);
        }

        /// <summary>
        /// 获得用户印章的二维码(GIF格式)
        /// </summary>
        public string GetQRCode(string hashCode, string sealBelong, string caId, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Requests the QR code for the given hash, seal owner and certificate id; the result
            // is returned as the service's string.
            return _QRCodeService.GetQRCode(userName, accessToken, password, hashCode, sealBelong, caId, ref lInfo);
        }

        /// <summary>
        /// 获取签名原文加密值
        /// </summary>
        /// <param name="sealBelong">所属平台</param>
        public  string GetSignatureValue(string QRCode, string hashCode, string sealBelong, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Passes the QR code and hash to the service and returns the value it computes.
            return _QRCodeService.GetSignatureValue(userName, accessToken, password, QRCode, hashCode, sealBelong, ref lInfo);
        }

        /// <summary>
        /// 提交电子印章使用情况
        /// </summary>
        /// <param name="useTimesType">00: 使用电子印章 01: 身份认证 02： 试用电子印章</param>
        public bool SubtractTimes(string hashCode, string noticeId, string noticeName, string noticeType, string sealBelong, string useTimesType, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // useTimesType is forwarded unchanged, so callers pick one of the codes listed in the
            // parameter note.
            return _QRCodeService.SubtractTimes(userName, accessToken, password, hashCode, noticeId, noticeName, noticeType, sealBelong, useTimesType, ref lInfo);
        }

        /// <summary>
        /// 设置用户基本信息（姓名、手机号、身份证号）
        /// </summary>
        public bool UpdateIdentityInfo(string idNum, string name, string phoneNum, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Identity fields are forwarded as given; the bool is the service's success flag.
            return _QRCodeService.UpdateIdentityInfo(userName, accessToken, password, idNum, name, phoneNum, ref lInfo);
        }

        /// <summary>
        /// 修改手机号
        /// </summary>
        public bool UpdateCaUserMobile(string idNum, string name, string phoneNum, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Same arguments as UpdateIdentityInfo but routed to the mobile-number update.
            return _QRCodeService.UpdateCaUserMobile(userName, accessToken, password, idNum, name, phoneNum, ref lInfo);
        }

        /// <summary>
        /// 获得印章支付记录
        /// </summary>
        public List<WELRITEC.PublicBiddingInfoService.Model.PaymentRecord> GetPaymentRecordList (string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
            string groupId = String.Empty;
            // Payment records are paged on the server; totalCount comes back through the out
            // parameter.
            return _publicBiddingInfoService.GetPaymentRecordList(userName, accessToken, password, keyword, startTime, endTime, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 获得印章使用记录
        /// </summary>
        public List<WELRITEC.PublicBiddingInfoService.Model.SignatureRecord> GetSignatureRecordList (string keyword, string startTime, string endTime, string pageNo, string pageSize, out string totalCount, ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
            string groupId = String.Empty;
            // Same paging contract as GetPaymentRecordList, for seal use records.
            return _publicBiddingInfoService.GetSignatureRecordList(userName, accessToken, password, keyword, startTime, endTime, pageNo, pageSize, out totalCount, ref lInfo);
        }

        /// <summary>
        /// 检查是否开通电子印章服务
        /// </summary>
        public bool IsOpenSignatureService(out CertificateInfo certificateInfo, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // The certificate info is filled by the service through the out parameter alongside
            // the bool result.
            return _QRCodeService.IsOpenSignatureService(userName, accessToken, password, out certificateInfo, ref lInfo);
        }

        /// <summary>
        /// 开通应用分类电子印章服务
        /// </summary>
        public bool OpenSignatureService (out CertificateInfo certificateInfo, ref string lInfo)
        {
            if (_QRCodeService == null)
            {
                _QRCodeService = QRCodeServiceFactory.GetQRCodeService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            string accessToken = string.Empty;
            // Opens the service and returns the resulting certificate info through the out
            // parameter.
            return _QRCodeService.OpenSignatureService(userName, accessToken, password, out certificateInfo, ref lInfo);
        }
	
        //获取轮播广告
        public List<WELRITEC.PublicBiddingInfoService.Model.AdsInfo> GetAdsList(ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
            string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
            var accessToken = Consts.MembershipApp.LoginAccount.AccessToken;
            string groupId = String.Empty;
            // Ads request that sends the login fields; GetRoundAdsList below sends none.
            return _publicBiddingInfoService.GetAds(userName, accessToken, password, ref lInfo);
        }

         public List<RoundAds> GetRoundAdsList(string imgsMd5, string type, ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            // Passes the image MD5 list and type straight through; no account data is sent.
            return _publicBiddingInfoService.GetRoundAdsList(imgsMd5, type, ref lInfo);
        }
        public bool RoundAdsStatisticsInfo(string adsId, string infoType, ref string lInfo)
        {
            if (_publicBiddingInfoService == null)
            {
                _publicBiddingInfoService = PublicBiddingInfoServiceFactory.GetProjectService();
            }
            // Reports an ad event with the local client version read from version.client, which is
            // empty if that file cannot be read.
            return _publicBiddingInfoService.RoundAdsStatisticsInfo(adsId, "", GetLocalVersion(), infoType, ref lInfo);
        }



        public bool GetUserDeviceList(ref string lInfo)
		{
			if (_QRCodeService == null)
			{
				_QRCodeService = QRCodeServiceFactory.GetQRCodeService();
			}
			var userName = Consts.MembershipApp.LoginAccount.LoginAccount;
			string password = Consts.MembershipApp.LoginAccount.LoginAccountPassword;
			string accessToken = string.Empty;
			// Returns only the service's bool; any device details come back through lInfo.
			return _QRCodeService.GetUserDeviceList(userName, accessToken, password, ref lInfo);
		}
       

        /// <summary>
        /// 修改pdf操作.
        /// </summary>
        /// <param name="isCreatedPdf">是否生成pdf</param>
        /// <param name="isChangedField">是否改变字段</param>
        /// <param name="isNew">是否新建公告</param>
        /// <param name="isSavedPdf">是否暂存pdf</param>
        /// <param name="isQrCodeSignaturePdf">是否已签章</param>
        /// <param name="isHaveWordAttach">是否有word附件</param>
        /// <param name="undoField">撤销操作</param>
        public void UpdateOrDownLoadPdf(bool isCreatedPdf,
            bool isChangedField,
            bool isNew,
            bool isSavedPdf,
            bool isQrCodeSignaturePdf,
            bool isHaveWordAttach,
             Action undoField)
        {
            // Read-only clients always get "02", and a change already accepted in this session
            // keeps "01", before any flag below is looked at.
            if (Consts.ClientIsRead)
            {
                Consts.UpdateOrDownLoadPdf = "02";
            }
            else if (Consts.IsSavedChanges)
            {
                // Once IsSavedChanges is true, later calls return here with "01" until
                // ResetGlobalVariable clears it on the next notice load.
                Consts.UpdateOrDownLoadPdf = "01";
            }
            else
            {
                // Stays None when no dialog is shown, which skips the Yes/No handling below.
                var result = DialogResult.None;
                if (isCreatedPdf)
                {
                    if (!isChangedField)
                    {
                        // A generated PDF with no field change keeps "00".
                        Consts.UpdateOrDownLoadPdf = "00";
                    }
                    else if (!Consts.QRSignatureSucceed && !isHaveWordAttach)//重新生成pdf
                    {                        
                        // This is the only changed-field case with no prompt: neither signed nor
                        // carrying a Word attachment, so "01" is set and the change is marked
                        // saved.
                        Consts.UpdateOrDownLoadPdf = "01";
                        Consts.IsSavedChanges = true;
                    }
                    else if (Consts.QRSignatureSucceed && !isHaveWordAttach)
                    {
                        result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新签章，是否继续？", FrmMessageType.YesNo);
                    }
                    else if(!Consts.QRSignatureSucceed & isHaveWordAttach)
                    {
                        result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新添加附件，是否继续？", FrmMessageType.YesNo);
                    }
                    else if(Consts.QRSignatureSucceed & isHaveWordAttach)
                    {
                        result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新添加附件并签章，是否继续？", FrmMessageType.YesNo);
                    }
                    // Example: PDF created, field changed, signed, no attachment: the signing
                    // prompt shows; Yes sets "01" and IsSavedChanges, No sets "00" and calls
                    // undoField to roll the edit back.
                    if (result != DialogResult.None)
                    {
                        if (result == DialogResult.Yes)
                        {
                            Consts.UpdateOrDownLoadPdf = "01";
                            Consts.IsSavedChanges = true;
                        }
                        else
                        {
                            Consts.UpdateOrDownLoadPdf = "00";
                            undoField();
                        }
                    }
                }
                else
                {
                    if (isNew)
                    {
                        // A new notice has no earlier PDF, so it always gets "01".
                        Consts.UpdateOrDownLoadPdf = "01";
                    }
                    else
                    {
                        if (isSavedPdf)
                        {
                            if (!isChangedField)
                            {
                                // A saved PDF with no field change gets "02".
                                Consts.UpdateOrDownLoadPdf = "02";
                            }
                            else if (!isQrCodeSignaturePdf && !isHaveWordAttach)//重新生成pdf
                            {
                                // In this branch the signature state comes from
                                // isQrCodeSignaturePdf and is written to QRSignatureSucceed before
                                // any prompt, not read from it.
                                Consts.QRSignatureSucceed = false;
                                Consts.UpdateOrDownLoadPdf = "01";
                                Consts.IsSavedChanges = true;
                            }
                            else if (isQrCodeSignaturePdf && !isHaveWordAttach)
                            {
                                Consts.QRSignatureSucceed = true;
                                result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新签章，是否继续？", FrmMessageType.YesNo);
                            }
                            else if (!isQrCodeSignaturePdf & isHaveWordAttach)
                            {
                                Consts.QRSignatureSucceed = false;
                                result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新添加附件，是否继续？", FrmMessageType.YesNo);
                            }
                            else if (isQrCodeSignaturePdf & isHaveWordAttach)
                            {
                                Consts.QRSignatureSucceed = true;
                                result = FrmMessage.Show("修改信息后会重新生成pdf，需要重新添加附件并签章，是否继续？", FrmMessageType.YesNo);
                            }
                            // Same Yes/No handling as above, except that No sets "02" here instead
                            // of "00".
                            if (result != DialogResult.None)
                            {
                                if (result == DialogResult.Yes)
                                {
                                    Consts.UpdateOrDownLoadPdf = "01";
                                    Consts.IsSavedChanges = true;
                                }
                                else
                                {
                                    Consts.UpdateOrDownLoadPdf = "02";
                                    undoField();
                                }
                            }
                        }
                        else
                        {
                            // Not new and no PDF saved yet, so "01" is set without asking.
                            Consts.UpdateOrDownLoadPdf = "01";
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 保存前设置数据.
        /// </summary>
        /// <param name="state">公告状态</param>
        /// <param name="noticeInfo">公告数据</param>
        /// <param name="frm">窗口</param>
        public bool SetValueWhenSave(BulletinPubishState state, INoticeInfo noticeInfo, ICheckAndSaveNoticeInfo frm)
        {
            // For the Fourth and Five states the PDF flag is forced to "01" and no save is
            // performed here; the method returns true straight after setting the flags.
            if (state == BulletinPubishState.Fourth || state == BulletinPubishState.Five)
            {//废标公告中的 流标与终止公告 直接以操作状态来判断是否需要生成pdf先签章再暂存，因为其不能直接保存pdf，开发文档有说明
			    noticeInfo.IsCreatePdf = "01";
                // The signature flag is "01" only when QR mode is selected, the attachment was not
                // changed and signing succeeded; any one missing gives "00".
                if ((Consts.IsSelectedQRCode
                        && !Consts.IsChangedAttachment
                        && Consts.QRSignatureSucceed))
                {
                    noticeInfo.IsQRCodeSignature = "01";
                }
                else
                {
                    noticeInfo.IsQRCodeSignature = "00";
                }                
            }
            else
            {
                if (Consts.IsCreatedPdf)
                {
                    noticeInfo.IsCreatePdf = "01";
                    // Only a changed form needs the regenerate prompt; an unchanged one keeps its
                    // signature flag in the else branch.
                    if (frm.CheckIsChanged())
                    {
                        var result = DialogResult.None;
                        // When neither signed nor carrying a Word attachment, no prompt is shown,
                        // result stays None and the save goes ahead as if Yes were chosen.
                        if (!Consts.QRSignatureSucceed && string.IsNullOrEmpty(noticeInfo.WordAttachmentName))
                        {
                        }
                        else if (!Consts.QRSignatureSucceed && !string.IsNullOrEmpty(noticeInfo.WordAttachmentName))
                        {
                            result = FrmMessage.Show("您已生成pdf并且添加word附件，若保存更改会重新生成pdf，需要重新添加word附件，是否继续？", FrmMessageType.YesNo);
                        }
                        else if (Consts.QRSignatureSucceed && string.IsNullOrEmpty(noticeInfo.WordAttachmentName))
                        {
                            result = FrmMessage.Show("您已生成pdf并且签章，若保存更改会重新生成pdf，需要重新签章，是否继续？", FrmMessageType.YesNo);
                        }
                        else if (Consts.QRSignatureSucceed && !string.IsNullOrEmpty(noticeInfo.WordAttachmentName))
                        {
                            result = FrmMessage.Show("您已生成pdf并且签章和添加word附件，若保存更改会重新生成pdf，需要重新签章及添加附件，是否继续？", FrmMessageType.YesNo);
                        }

                        // Accepting clears the signature, Word attachment and PDF flags and the
                        // global IsCreatedPdf before saving, so the next PDF is built from
                        // scratch.
                        if (result == DialogResult.Yes || result == DialogResult.None)
                        {
                            noticeInfo.IsQRCodeSignature = "00";
                            noticeInfo.WordAttachmentName = "";//当Consts.IsCreatedPdf时，word附件已经被合并到pdf中，所以WordAttachmentName可以直接删掉
                            noticeInfo.IsCreatePdf = "00";
                            Consts.IsCreatedPdf = false;
                            // A failed check or save returns false after the flags were already
                            // cleared on noticeInfo and Consts.
                            if (!frm.CheckAndSaveData())
                                return false;
                        }
                        else
                        {
                            // Declining the prompt returns false without changing any flag or
                            // saving.
                            return false;
                        }
                    }
                    else
                    {
                        // Unchanged form: the stored signature flag follows the current
                        // QRSignatureSucceed state before saving.
                        noticeInfo.IsQRCodeSignature = Consts.QRSignatureSucceed ? "01" : "00";
						if (!frm.CheckAndSaveData())
							return false;
                    }
                }
                else
                {
                    // Without a created PDF, an earlier Word attachment would be lost, so the user
                    // is asked first; No cancels the whole save.
                    if (!string.IsNullOrEmpty(noticeInfo.WordAttachmentName))
                    {
                        var result = FrmMessage.Show("您已暂存过添加word附件的pdf文件，此时暂存会丢失此拼接内容，是否继续？", FrmMessageType.YesNo);
                        if (result == DialogResult.No)
                        {
                            return false;
                        }
                        else
                        {
                            noticeInfo.WordAttachmentName = "";
                        }
                    }
                    // A further prompt appears only when all three stored values match: audit
                    // state "03", PDF flag "01" and signature flag "01".
                    if (noticeInfo.AuditStates == "03" && noticeInfo.IsCreatePdf == "01" && noticeInfo.IsQRCodeSignature == "01")
                    {
                        var result = FrmMessage.Show("您已暂存过签章的pdf，该pdf文件还未下载，此时再次暂存会丢失该pdf文件，是否继续？", FrmMessageType.YesNo);
                        if (result == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    // Staging without a PDF always stores both flags as "00" before the save.
                    noticeInfo.IsCreatePdf = "00";
                    noticeInfo.IsQRCodeSignature = "00";
					if (!frm.CheckAndSaveData())
                        return false;
                }
            }
            // Reached only when every prompt was accepted and, where one was called,
            // CheckAndSaveData succeeded.
            return true;
        }

        /// <summary>
        /// 重置pdf上传下载参数
        /// </summary>
        /// <param name="qRSignatureSucceed">二维码状态</param>
        public void ResetGlobalVariable(bool qRSignatureSucceed)
        {
            // Called after each notice fetch; only the signature flag carries over, all other
            // per-edit flags go back to their starting values.
            Consts.UpdateOrDownLoadPdf = "00";
            Consts.IsSelectedQRCode = false;
            Consts.IsChangedAttachment = false;
            Consts.IsSavedChanges = false;
            Consts.IsCreatedPdf = false;
            Consts.QRSignatureSucceed = qRSignatureSucceed;
        }

        /// <summary>
        /// byte[]转换成Bimap
        /// </summary>
        public Bitmap Base64StringToImage(string basestr)
        {
            Bitmap outputBmp = null;
            try
            {
                string inputStr = basestr;
                // Invalid Base64 throws here and ends in the catch block, which returns null.
                byte[] arr = Convert.FromBase64String(inputStr);
                MemoryStream ms = new MemoryStream(arr);
                Bitmap bmp = new Bitmap(ms);
                // The bitmap is copied so the result no longer depends on the memory stream, which
                // GDI+ bitmaps otherwise need to stay open.
                outputBmp = new Bitmap(bmp);
                bmp.Dispose();
                ms.Close();
            }
            catch (Exception ex)
            {
                // Failure shows a modal message and logs it; the caller gets null.
                FrmMessage.ShowModal("Base64StringToImage 转换失败\nException：" + ex.Message);
                LogHelper.WriteLog("base64转图片失败", ex);
            }
            return outputBmp;
        }

        /// <summary>
        /// Bimap 转换成 byte[]
        /// </summary>
        public string ImgToBase64String(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // The image is always encoded as GIF, whatever its source format was.
                bmp.Save(ms, ImageFormat.Gif);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                // The stream is rewound before reading so the whole encoded image is copied; the
                // buffer length equals the stream length.
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("ImgToBase64String 转换失败\nException：" + ex.Message);
                LogHelper.WriteLog("图片转base64失败", ex);
                // On failure a message is shown, the error logged and null returned.
                return null;
            }
        }

        /// <summary>
        /// Bimap 转成 Gif格式
        /// </summary>
        public Bitmap ConvertToGif(Bitmap bmp)
        {
            try
            {
                // The GIF is written to the fixed path in Consts.TempSealPath and read back from
                // the same stream.
                FileStream fs = new FileStream(Consts.TempSealPath, FileMode.OpenOrCreate);
                AnimatedGifEncoder e = new AnimatedGifEncoder();
                e.Start(fs);
                // A single frame with a 500 delay and repeat 0, which per the comment below means
                // repeat always; black pixels become transparent.
                e.SetDelay(500);
                //-1:no repeat,0:always repeat
                e.SetRepeat(0);
                e.SetTransparent(Color.Black);
                e.AddFrame(bmp);
                e.Finish();
                // Rewinding lets the just-written GIF be decoded from the same stream.
                fs.Position = 0;
                var image = new Bitmap(fs);
                fs.Close();
                // Copied into a new bitmap so the result stays usable after the file stream is
                // closed.
                return new Bitmap(image);
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("图片转gif格式失败\r\nException：" + ex.Message);
                LogHelper.WriteLog("图片转gif格式失败", ex);
                // Any error shows a modal message, is logged and gives null.
                return null;
            }
        }

        /// <summary>
        /// 将2个文档合并后保存为pdf文件，3个参数都是完整的路径
        /// </summary>
        /// <param name="fielPath1">文件地址</param>
        /// <param name="filePath2">文件地址</param>
        /// <param name="filePath3">文件地址</param>
        public bool CombineWord(string fielPath1, string filePath2, string filePath3)
        {
            // Both inputs are opened before the try block, so a missing file throws to the caller
            // instead of returning false.
            FileStream fs1 = new FileStream(fielPath1, FileMode.Open);
            FileStream fs2 = new FileStream(filePath2, FileMode.Open);
            try
            {
                Document document = new Document(fs1);                    //main
                Document joinedDocument = new Document(fs2);               //to join

                // Starting from an empty document means the output holds only the two appended
                // documents, main first, both using this document's styles.
                Document document3 = new Document();
                document3.RemoveAllChildren();
                document3.AppendDocument(document, ImportFormatMode.UseDestinationStyles);          //main
                fs1.Close();
                fs2.Close();
                fs1.Dispose();
                fs2.Dispose();
                document3.AppendDocument(joinedDocument, ImportFormatMode.UseDestinationStyles);        //to join
                // The merged result is always saved as PDF at filePath3, whatever that path's
                // extension is.
                document3.Save(filePath3, SaveFormat.Pdf);
                // Success means the output file exists after saving; any exception is logged and
                // returns false.
                if (File.Exists(filePath3))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("合并word文件失败：", exception);
                return false;
            }
            finally
            {
                fs1.Close();
                fs2.Close();
                fs1.Dispose();
                fs2.Dispose();
            }
        }

        /// <summary>
        /// 获取默认签章模式
        /// </summary>
        /// <returns>true: 扫码  false: 印章  null: 请选择</returns>
        public bool? GetDefSignMode()
        {
            //只提供二维码签章
            if (this.GetIsOnlyQrCode())
            {
                // When only QR signing is allowed, the saved default is ignored and QR is
                // returned.
                return true;
            }
            //提供两种签章方式
            if (SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("DefSignMode").Equals("null", StringComparison.InvariantCultureIgnoreCase))
            {
                // The stored text "null" in any letter case means no default, and the caller must
                // ask.
                return null;
            }
            else
            {
                // Any text other than "null" or "true" reads as false; SetDefSignMode(true) stores
                // "True", which reads back as true because the comparison ignores case.
                return SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("DefSignMode").Equals("true", StringComparison.InvariantCultureIgnoreCase);
            }
        }

        /// <summary>
        /// 设置默认签章模式
        /// </summary>
        /// <param name="isQrCode">true：扫码 false: 印章 null: 请选择</param>
        public void SetDefSignMode(bool? isQrCode)
        {
            // Stores the nullable value's text form under DefSignMode, which GetDefSignMode reads
            // back.
            SettingConfig.SystemConfigManager().SetAppSettingsKeyValue("DefSignMode", isQrCode.ToString());
        }

        /// <summary>
        /// 只能扫码签章
        /// </summary>
        /// <returns>true: 是 false: 否</returns>
        public bool GetIsOnlyQrCode()
        {
            // Only "true" in any letter case enables QR-only mode; a missing or other value reads
            // as false if the config call returns a string.
            return SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsOnlyQrCode").Equals("true", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// 打开扫码签章警告弹窗
        /// </summary>
        public void OpenQrCodeWarning()
        {
            // A null Avatar is replaced with an empty string so the Contains check below cannot
            // throw.
            if (Consts.MembershipApp.LoginAccount.Avatar == null)
            {
                Consts.MembershipApp.LoginAccount.Avatar = "";
            }
            // The warning dialog is shown modally only when Avatar contains the given text;
            // otherwise nothing happens.
            if (Consts.MembershipApp.LoginAccount.Avatar.Contains("操作员"))
            {
                var frm = new FrmOpenWarning
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 检查项目经理与服务机构签章警告
        /// </summary>
        /// <param name="iNoticeInfo">公告信息</param>
        /// <returns>true: 完成签章，展示预览界面 false: 未完成签章，否则展示提示</returns>
        public bool SubmitWarningAboutSignature(INoticeInfo iNoticeInfo)
        {
            // Without QR mode no signature checks apply and preview may proceed.
            if (!Consts.IsSelectedQRCode)   //选择印章签章方式
            {
                return true;
            }
            // The personal signature is checked before the company one, so only the first missing
            // one is reported; both must be exactly "01".
            if (iNoticeInfo.IsSignPersonal != "01")    //检查项目负责人签章
            {
                FrmMessage.ShowModal("缺少项目负责人电子签名，请联系管理员为项目负责人分配权限、开通服务，项目负责人扫码签名。");
                return false;
            }
            else if (iNoticeInfo.IsSignCompany != "01") //检查机构签章
            {
                FrmMessage.ShowModal("缺少机构签章。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取平台code
        /// </summary>
        public string GetPlatformCode()
        {
            var doc = new XmlDocument();
            // Reads Services.config under the executable folder, not the current directory used by
            // GetLocalVersion.
            doc.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, @"Config\Services.config"));
            XmlNodeList services = doc.SelectNodes("/services/service");
            foreach (XmlNode service in services)
            {
                // Every service node must carry an isSelected attribute; one without it makes
                // Attributes return null and this line throw.
                var isSelected = service.Attributes["isSelected"].Value;
                if (isSelected == "true")
                {
                    XmlNodeList serviceChild = service.ChildNodes;
                    foreach (XmlNode child in serviceChild)
                    {
                        if (child.Name == "platformCode")
                        {
                            // Returns the platformCode of the first selected service that has one;
                            // if none matches the result is an empty string.
                            return child.InnerText;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 检查是否需要切换平台
        /// </summary>
        /// <param name="area">公告信息-项目信息-项目地区</param>
        /// <returns>是否显示提示框</returns>
        public bool ShouldChangePlatform(string area)
        {
            var noShouldChange = new List<string>() { "中国招标投标公共服务平台" };
            var provinces = new List<string>() { "江苏", "黑龙江", "安徽" };
            // Only the single listed server name triggers the check; on any other server no dialog
            // is shown and false is returned.
            if (!noShouldChange.Contains(Consts.SelectedServerName))
            {
                return false;
            }
            // Provinces are tried in list order and the first one contained in area wins, for
            // example an area containing 江苏 opens the dialog for 江苏省 and returns true.
            foreach (var province in provinces)
            {
                if (area.Contains(province))
                {
                    string province2 = "";
                    string platformName = "";
                    if (province == "江苏")
                    {
                        province2 = "江苏省";
                        platformName = "江苏招标投标公共服务平台";
                    }
                    else if (province == "黑龙江")
                    {
                        province2 = "黑龙江省";
                        platformName = "黑龙江公共资源交易网";
                    }
                    else if (province == "安徽")
                    {
                        province2 = "安徽省";
                        platformName = "安徽省招标投标信息网";
                    }
                    // The dialog is modal, so the method returns true only after the user closes
                    // it.
                    var changeDialog = new FrmChangeRegionDialog(province2, platformName);
                    changeDialog.ShowDialog();
                    return true;
                }
            }
            return false;
        }

		/// <summary>
		/// 中标合同公示公告的数据合并
		/// </summary>
        public void MergeContractData()
        {
            // A new object replaces the current contract notice on every call, so earlier edits to
            // it are lost.
            GlobalVariable.Manager.CurrentContractNoticeInfo = new ContractNoticeInfo();
            // Lists and nested objects are assigned by reference, so cm shares them with the
            // candidate and win-bid notices.
            var cm = GlobalVariable.Manager.CurrentContractNoticeInfo;
            var cs = GlobalVariable.Manager.CurrentCountryWinCandidateNoticeInfo;
            var bd = GlobalVariable.Manager.CountryWinBidNoticeInfo;
            //合并候选人公示公告
            cm.AttachmentCode = cs.AttachmentCode;
            cm.CountryWinCandidateInfoList = cs.CountryWinCandidateInfoList;
            cm.ExaminerName = cs.ExaminerName;
            cm.BidSectionCodes = cs.BidSectionCodes;
            cm.NoticeId = cs.NoticeId;
            cm.IsCreatePdf = cs.IsCreatePdf;
            cm.IsSignCompany = cs.IsSignCompany;
            cm.TenderCode = cs.TenderCode;
            cm.ReleaseDate = cs.ReleaseDate;
            cm.DownUrl = cs.DownUrl;
            cm.AttachmentFileList = cs.AttachmentFileList;
            cm.ObjectionMethod = cs.ObjectionMethod;
            cm.IsSignPersonal = cs.IsSignPersonal;
            cm.BidSectionInfoList = cs.BidSectionInfoList;
            cm.PublicityName = cs.PublicityName;
            cm.NoticeMedia = cs.NoticeMedia;
            cm.IsQRCodeSignature = cs.IsQRCodeSignature;
            cm.TenderInfoList = cs.TenderInfoList;
            cm.ClientCode = cs.ClientCode;
            cm.OtherContent = cs.OtherContent;
            cm.TenderName = cs.TenderName;
            cm.AuditStates = cs.AuditStates;
            cm.NoticeDuty = cs.NoticeDuty;
            cm.WordAttachmentName = cs.WordAttachmentName;
            cm.NoticeNature = cs.NoticeNature;
            cm.NoticeSendTime = cs.NoticeSendTime;
            cm.NoticeUrl = cs.NoticeUrl;
            cm.OrgName = cs.OrgName;
            cm.PlatformCode = cs.PlatformCode;
            // The candidate notice's publicity text becomes the contract notice content.
            cm.NoticeContent = cs.PublicityContent;
            cm.PublicityEndTime = cs.PublicityEndTime;
            cm.PublicityStartTime = cs.PublicityStartTime;
            cm.PublicityType = cs.PublicityType;
            cm.RelationId = cs.RelationId;
            cm.SubmitTimestamp = cs.SubmitTimestamp;
            cm.TenderAgencyInfo = cs.TenderAgencyInfo;
            cm.TenderProjectCode = cs.TenderProjectCode;
            cm.ABankProjectName = cs.ABankProjectName;
            cm.ABankLoanCode = cs.ABankLoanCode;
            cm.ABankContractName = cs.ABankContractName;
            cm.ABankContractCode = cs.ABankContractCode;
            cm.ComplaintAddress = cs.ComplaintAddress;
            cm.ComplaintValidity = cs.ComplaintValidity;
            cm.ComplaintContact = cs.ComplaintContact;
            //合并中标结果公告
            cm.CountryWinBidInfoList = bd.CountryWinBidInfoList;
            cm.NoticeName = bd.NoticeName;
        }

        /// <summary>
        /// 根据平台名称判断是否为潜在投标人
        /// serverName: 平台名称
        /// -- ture : 是潜在投标人
        /// -- false: 不是潜在投标人
        /// </summary>
        public bool GetIsPotentialBiddersByServerName(string serverName)
        {
            // Looks up the potentialBidders setting for the given server name in the services
            // configuration.
            var temp = ServicesConfig.ServicesConfigManager().GetConfigByServerName("potentialBidders", serverName);
            if (string.IsNullOrEmpty(temp)) return false;
            // Null, empty or any text other than exactly "true" gives false; the comparison is
            // case-sensitive.
            return temp == "true";
        }

        /// <summary>
        /// 快速点击保存，上传二维码等操作后将控件置为不可用
        /// </summary>
        public void SetEnabledFalseButton(List<Button> btns)
        {
            // The list is replaced on each call, so buttons disabled by an earlier call that was
            // not yet undone are no longer tracked.
            _enabledButton = new List<Button>();
            if (btns != null)
            {
                foreach (var btn in btns)
                {
                    // Only visible, enabled buttons are disabled and recorded, so buttons that
                    // were already off stay off after SetEnabledTrueButton.
                    if (btn.Visible && btn.Enabled)
                    {
                        btn.Enabled = false;
                        // Grey marks the disabled state; SetEnabledTrueButton sets a fixed blue
                        // instead of restoring each button's own colour.
                        btn.BackColor = Color.FromArgb(204, 204, 204);
                        _enabledButton.Add(btn);
                    }
                }
            }
        }

        /// <summary>
        /// 二维码上传后将置为不可用的控件置为可用
        /// </summary>
        public void SetEnabledTrueButton()
        {
            // Does nothing before the first SetEnabledFalseButton call; afterwards it re-enables
            // recorded buttons that are still visible.
            if (_enabledButton != null)
            {
                foreach (var btn in _enabledButton)
                {
                    // A recorded button that has since been hidden stays disabled and grey.
                    if (btn.Visible)
                    {
                        btn.Enabled = true;
                        btn.BackColor = Color.FromArgb(17, 108, 201);
                    }
                }
            }
        }
	}
}
