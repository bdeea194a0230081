/*
 * Shows a bid-opening confirmation as a PDF, lets the user seal it and uploads the sealed file as
 * a zip. The constructor derives the HTML, PDF and zip paths under the given directory and embeds
 * a PDF viewer. On load, status "00" copies the HTML template, fetches the decrypt time on a
 * BackgroundWorker, fills the placeholders, converts the HTML to PDF and then enables the seal and
 * upload buttons. Any other status shows an existing local PDF or downloads one. Worker threads
 * and transfer callbacks reach the UI through Invoke, and a finished upload sets status "01" and
 * DialogResult OK.
 */
using Base.HtmlToPdf;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using WELRITEC.ProjectManager.Properties;
using ObjectListViewEx;
using PDF.Helper;
using PDF.Interface;
using System.Threading;
using System.ComponentModel;

namespace WELRITEC.ProjectManager
{
	/// <summary>
	/// A borderless window: the header panels act as the title bar through the mouse-down handlers,
	/// and picClose takes the place of the system close button.
	/// </summary>
	public class FrmConfirmBidOpenningInfo : Form
	{
		/// <summary>
		/// Used with SendMessage by panelEx1_MouseDown and panel2_MouseDown: releasing mouse
		/// capture before sending the move command lets Windows drag the window.
		/// </summary>
		[DllImport("user32", CharSet=CharSet.Auto)]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		/// <summary>
		/// The embedded viewer, created once by InitializePdfControl from the configured PDF id. It
		/// stays null when PdfHelper.GetPDF returns none, and Load, loadPdfFile and SizeChanged
		/// check for that.
		/// </summary>
		public IPdf _pdfEditorForFinish = null;

		public string _confirmFileName = "confirmFile";

		/// <summary>
		/// "00" takes the generate-and-seal path in Load and asks before closing. Any other value
		/// takes the view path, and uploadFile_FileTranOver sets "01".
		/// </summary>
		public string _confirmStatus = "00";

		/// <summary>
		/// Source HTML template; it is copied to _workPath, and only the copy is edited.
		/// </summary>
		private string _fileName;

		private string _tenderName;

		private string _decryptTime;

		private string _company;

		private string _confirmDate;

		private string _pdfFileName;

		/// <summary>
		/// Full path of the working HTML copy (directory\confirmFile.htm), not a directory.
		/// </summary>
		private string _workPath;

		private string _zipFilePath;

		/// <summary>
		/// Directory the zip is written into; zipFileMethod builds the same PDFConfirmFile.zip name
		/// that _zipFilePath holds.
		/// </summary>
		private string _zipworkPath;

		private string _tenderNo;

		private string _packCode;

		private string _packName;

		private string _stageType;

		private string _stageId;

		private string _tenderNoNumber;

		private string _openstageType;

		/// <summary>
		/// The credentials are read from the login account once, when the form is built.
		/// </summary>
		private string _userName = Consts.MeberShip.LoginAccount.LoginAccount;

		private string _accessToken = Consts.MeberShip.LoginAccount.AccessToken;

		private string _password = Consts.MeberShip.LoginAccount.LoginAccountPassword;

		/// <summary>
		/// Receives error text by ref from GetDeryptTime and GetDownloadUrl, and is shown to the
		/// user when either returns null.
		/// </summary>
		private string _lInfo;

		private Thread _asyncUploadDataThread;

		private IUploadFile _fileUpload;

		private IDownloadFile downloadFile;

		/// <summary>
		/// Sent with wParam SC_MOVE + HTCAPTION = 61456 + 2 = 61458, so Windows starts a move as if
		/// the caption were dragged.
		/// </summary>
		public const int WM_SYSCOMMAND = 274;

		public const int SC_MOVE = 61456;

		public const int HTCAPTION = 2;

		private Panel panelContent;

		private Panel panel2;

		private PictureBox picClose;

		private Label confirmlab;

		private Panel InfoPanel;

		private Label InfoLab;

		private Comm.Controls.VCL.PanelEx panelEx1;

		private Panel panel1;

		private Label labConfirm;

		private Label labSignature;

		private ImageList imageList1;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Example: workPath "C:\w" gives _zipFilePath "C:\w\PDFConfirmFile.zip", _workPath
		/// "C:\w\confirmFile.htm" and _pdfFileName "C:\w\confirmFile.pdf".
		/// </summary>
		public FrmConfirmBidOpenningInfo(string confirmStatus, string htmlTemlpateFileName, string workPath, string tenderName, string company, string confirmDate, string tenderNo, string packCode, string packName, string stageType, string stageId, string tenderNoNumber, string openstageType)
		{
			this.InitializeComponent();
			// Both buttons stay disabled until bwConfirm_RunWorkerCompleted sees a decrypt time
			// and no error; on the view path they are never enabled.
			this.labSignature.Enabled = false;
			this.labConfirm.Enabled = false;
			this._confirmStatus = confirmStatus;
			this._fileName = htmlTemlpateFileName;
			this._zipworkPath = workPath;
			this._zipFilePath = workPath + "\\PDFConfirmFile.zip";
			this._workPath = workPath + "\\" + this._confirmFileName + ".htm";
			this._pdfFileName = workPath + "\\" + this._confirmFileName + ".pdf";
			this._tenderName = tenderName;
			this._company = company;
			this._confirmDate = confirmDate;
			this._tenderNo = tenderNo;
			this._packCode = packCode;
			this._packName = packName;
			this._stageType = stageType;
			this._stageId = stageId;
			this._tenderNoNumber = tenderNoNumber;
			this._openstageType = openstageType;
			// The title carries "[packCode]packName" only when a package code is given.
			if (string.IsNullOrEmpty(packCode))
			{
				this.confirmlab.Text = "确认开标结果";
			}
			else
			{
				this.confirmlab.Text = "确认开标结果-[" + packCode + "]" + packName;
			}
			// Must follow InitializeComponent, because the viewer is added to panelContent, which
			// that call creates.
			this.InitializePdfControl();
		}

		/// <summary>
		/// Fits the viewer to panelContent, then picks the generate path or the view path from
		/// _confirmStatus.
		/// </summary>
		private void FrmConfirmBidOpenningInfo_Load(object sender, EventArgs e)
		{
			if (this._pdfEditorForFinish != null)
			{
				Size size = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
				this._pdfEditorForFinish.Control.Location = new Point(0, 0);
				this._pdfEditorForFinish.Control.Size = size;
				this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
			}
			if (this._confirmStatus == "00")
			{
				// If the template is missing nothing else happens: no progress panel, no worker,
				// and the buttons stay disabled.
				if (File.Exists(this._fileName))
				{
					// Overwrite is true, so each opening starts again from a clean copy of the
					// template, replacing placeholders filled earlier.
					File.Copy(this._fileName, this._workPath, true);
					this.InfoLab.Text = "正在获取解密时间......";
					this.InfoPanel.Visible = true;
					using (BackgroundWorker backgroundWorker = new BackgroundWorker())
					{
						backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwConfirm_RunWorkerCompleted);
						backgroundWorker.DoWork += new DoWorkEventHandler(this.bwConfirm_DoWork);
						backgroundWorker.RunWorkerAsync();
					}
				}
			}
			else
			{
				this.InfoLab.Text = "正在获取确认文件......";
				this.InfoPanel.Visible = true;
				using (BackgroundWorker backgroundWorker2 = new BackgroundWorker())
				{
					backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwView_RunWorkerCompleted);
					backgroundWorker2.DoWork += new DoWorkEventHandler(this.bwView_DoWork);
					backgroundWorker2.RunWorkerAsync();
				}
			}
		}

		/// <summary>
		/// Returns what the viewer's LoadFile returns. It returns false when the file does not
		/// exist or there is no viewer, and the viewer control is made visible only when a load is
		/// attempted.
		/// </summary>
		private bool loadPdfFile(string pdfFile)
		{
			bool result = false;
			if (File.Exists(pdfFile))
			{
				if (base.IsHandleCreated)
				{
					if (this._pdfEditorForFinish != null)
					{
						this._pdfEditorForFinish.Control.Visible = true;
						result = this._pdfEditorForFinish.LoadFile(pdfFile);
					}
				}
				else if (this._pdfEditorForFinish != null)
				{
					this._pdfEditorForFinish.Control.Visible = true;
					result = this._pdfEditorForFinish.LoadFile(pdfFile);
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the worker thread. A PDF already on disk is loaded on the UI thread; otherwise
		/// DownloadPDFFile fetches it, and downloadFile_FileTranOver loads it.
		/// </summary>
		private void bwView_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (File.Exists(this._pdfFileName))
				{
					base.Invoke(new MethodInvoker(delegate()
					{
						this.loadPdfFile(this._pdfFileName);
						this.InfoPanel.Hide();
					}));
				}
				else
				{
					this.DownloadPDFFile(this._pdfFileName);
				}
			}
			catch (Exception ex)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					MessageBox.Show(ex.Message, "提示");
				}));
			}
		}

		private void bwView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				this.InfoPanel.Hide();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示");
			}
		}

		/// <summary>
		/// Runs on the worker thread. A null decrypt time signals failure and the reason is in
		/// _lInfo; otherwise the working HTML is filled in place and converted to _pdfFileName.
		/// Exceptions reach bwConfirm_RunWorkerCompleted as e.Error.
		/// </summary>
		private void bwConfirm_DoWork(object sender, DoWorkEventArgs e)
		{
			this._decryptTime = FrmMainControl.FrmMainControlManager().GetDeryptTime(this._userName, this._password, this._accessToken, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, this._openstageType, ref this._lInfo);
			if (this._decryptTime == null)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					MessageBox.Show("获取解密时间出错：" + this._lInfo, "提示");
				}));
			}
			else
			{
				this.LoadHtmlFileAndReplateData(this._workPath, this._tenderName, this._decryptTime, this._company, this._confirmDate);
				this.htmlConvertToPdf(this._workPath, this._pdfFileName);
			}
		}

		private void bwConfirm_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// flag is true when either the decrypt time is missing or the worker threw; only
				// when it is false is the PDF shown and are the buttons enabled.
				bool flag = this._decryptTime == null || e.Error != null;
				if (e.Error != null)
				{
					this.InfoPanel.Hide();
					MessageBox.Show(e.Error.Message, "提示");
				}
				if (!flag)
				{
					this.loadPdfFile(this._pdfFileName);
					this.InfoPanel.Hide();
					this.labSignature.Enabled = true;
					this.labConfirm.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "提示");
			}
		}

		/// <summary>
		/// For viewer types whose PdfType starts with "qrcodepdf", the QR-code interface is
		/// configured first. Types that also contain "minetia", "union" or "qrcodepdf1" then get
		/// the app-service token, CA org type, platform code, transaction code and service URL in
		/// place of the earlier values. Sealing raises OnAddSignature, which saves the PDF.
		/// </summary>
		private void labSignature_Click(object sender, EventArgs e)
		{
			if (this._pdfEditorForFinish.PdfType().ToLower().StartsWith("qrcodepdf"))
			{
                IPdfQRCode pdfQRCode = this._pdfEditorForFinish as IPdfQRCode;
                pdfQRCode.SetServiceUrl(SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl());
				pdfQRCode.SetUserName(this._userName);
				pdfQRCode.SetAccessToken(this._accessToken);
				if (this._pdfEditorForFinish.PdfType().ToLower().Contains("minetia") || this._pdfEditorForFinish.PdfType().ToLower().Contains("union") || this._pdfEditorForFinish.PdfType().ToLower().Contains("qrcodepdf1"))
				{
					pdfQRCode.SetAccessToken(Consts.MeberShip.LoginAccount.AccessToken_AppService);
					pdfQRCode.SetCAOrgType(Consts.MeberShip.LoginAccount.CaOrgType);
					pdfQRCode.SetPlatformCode(ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode());
					pdfQRCode.SetUnifiedTransactionCode(Consts.MeberShip.LoginAccount.UnifiedTransactionCode);
					pdfQRCode.SetServiceUrl(ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl() + "tSBaseUserController/");
				}
			}
			this._pdfEditorForFinish.AddSeal();
		}

		/// <summary>
		/// Upload requires at least one signature in the viewer. It runs on a background thread so
		/// the window keeps painting, and IsBackground keeps that thread from holding the process
		/// open.
		/// </summary>
		private void labConfirm_Click(object sender, EventArgs e)
		{
			if (this._pdfEditorForFinish.SignatureCount() > 0)
			{
				this.InfoPanel.Visible = true;
				this.InfoLab.Text = "正在上传确认文件......";
				this.InfoPanel.BringToFront();
				this._asyncUploadDataThread = new Thread(new ThreadStart(this.UploadConfirmFileThreadMethord));
				this._asyncUploadDataThread.IsBackground = true;
				this._asyncUploadDataThread.Start();
			}
			else
			{
				MessageBox.Show("确认投标文件结果需要签章才能上传", "提示");
			}
		}

		/// <summary>
		/// With status "00" the user must confirm: No returns and keeps the form open. In either
		/// case the working HTML is then deleted, ignoring errors, and DialogResult is set to
		/// Cancel.
		/// </summary>
		private void picClose_Click(object sender, EventArgs e)
		{
			if (this._confirmStatus == "00")
			{
				if (MessageBox.Show("您没确认开标结果，是否关闭该窗体？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
				this.Close();
			}
			try
			{
				if (File.Exists(this._workPath))
				{
					File.Delete(this._workPath);
				}
			}
			catch
			{
			}
			base.DialogResult = DialogResult.Cancel;
		}

		private void FrmConfirmBidOpenningInfo_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Reads the working HTML, substitutes the values and writes the result back over the same
		/// file.
		/// </summary>
		private void LoadHtmlFileAndReplateData(string fileName, string tenderName, string decryptTime, string company, string confirmDate)
		{
			string text = File.ReadAllText(fileName);
			text = this.ReplateValiable(text, tenderName, decryptTime, company, confirmDate);
			this.SaveAduitInfoToFile(text, fileName);
		}

		/// <summary>
		/// Each Replace replaces every occurrence of its placeholder; a placeholder missing from
		/// the template leaves the text unchanged.
		/// </summary>
		private string ReplateValiable(string htmlString, string tenderName, string decryptTime, string company, string confirmDate)
		{
			htmlString = htmlString.Replace("${tenderNameAndPackName}", tenderName);
			htmlString = htmlString.Replace("${decryptTime}", decryptTime);
			htmlString = htmlString.Replace("${company}", company);
			htmlString = htmlString.Replace("${confirmDate}", confirmDate);
			return htmlString;
		}

		/// <summary>
		/// The output encoding is chosen by EncodingType.GetType from the content, and the file is
		/// overwritten because append is false.
		/// </summary>
		public void SaveAduitInfoToFile(string strHtmlManaged, string strModelEssayPathTmp)
		{
			StreamWriter streamWriter = null;
			Encoding type = EncodingType.GetType(strHtmlManaged);
			streamWriter = new StreamWriter(strModelEssayPathTmp, false, type);
			streamWriter.Write(strHtmlManaged);
			streamWriter.Flush();
			streamWriter.Close();
			streamWriter.Dispose();
		}

		/// <summary>
		/// QuitApp and Dispose run in finally, so the converter is shut down even when ToPdf
		/// throws; the out text is discarded.
		/// </summary>
		private void htmlConvertToPdf(string sHtmlFileName, string targetFileName)
		{
			WpsToPdf wpsToPdf = new WpsToPdf();
			string text = "";
			try
			{
				wpsToPdf.ToPdf(sHtmlFileName, out text, targetFileName);
			}
			finally
			{
				wpsToPdf.QuitApp();
				wpsToPdf.Dispose();
			}
		}

		/// <summary>
		/// Zips the single source file into zipFilepath\PDFConfirmFile.zip, deleting any earlier
		/// zip first. If the directory does not exist, nothing is written.
		/// </summary>
		private void zipFileMethod(string SourceFilePath, string zipFilepath)
		{
			List<string> list = new List<string>();
			string destFile = Path.Combine(zipFilepath, "PDFConfirmFile.zip");
			list.Add(SourceFilePath);
			if (Directory.Exists(zipFilepath))
			{
				if (File.Exists(destFile))
				{
					File.Delete(destFile);
				}
				ZipFile zipFile = new ZipFile();
                zipFile.ZipFiles(list, destFile);
			}
		}

		/// <summary>
		/// packCode fills both packCode and packCodes (format slot {4} is used twice), and stageId
		/// goes to stageIds. The uploader is also stored in _fileUpload.
		/// </summary>
		public IUploadFile UploadConfirmFile(string fileName, string userName, string accessToken, string password, string tenderNo, string packCode, string stageType, string stageId, string tenderNoNumber, string fileFrom, string openStageType)
		{
			string text = SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
			text += string.Format("?fileType=bidOpeningConfirmFile&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCode={4}&packCodes={4}&stageType={5}&stageIds={6}&tenderNoNumber={7}&fileFrom={8}&openStageType={9}", new object[]
			{
				userName,
				accessToken,
				password,
				tenderNo,
				packCode,
				stageType,
				stageId,
				tenderNoNumber,
				fileFrom,
				openStageType
			});
			// The retry count and the thread count both come from system configuration and are
			// passed through to FileTransferFactory.
			int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
			int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
			this._fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, text, maxFileTransferThreadCount, exceptionRetryTimes, "");
			return this._fileUpload;
		}

		/// <summary>
		/// The order matters: the zip must exist before the uploader is created, and the handlers
		/// are attached before UploadFile so that no completion or error event is missed. fileFrom
		/// "01" matches the value DownloadPDFFile requests.
		/// </summary>
		private void UploadConfirmFileThreadMethord()
		{
			try
			{
				this.zipFileMethod(this._pdfFileName, this._zipworkPath);
				IUploadFile fileUpload = null;
				fileUpload = this.UploadConfirmFile(this._zipFilePath, this._userName, this._accessToken, this._password, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, "01", this._openstageType);
				fileUpload.FileTransferException += new FileTransferException(this.uploadFile_FileTransferException);
				fileUpload.FileTranOver += new FileTranOver(this.uploadFile_FileTranOver);
				fileUpload.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(this.uploadFile_ProgressChanged);
				fileUpload.UploadFile();
				LogHelper.WriteLog("已压缩准备上传的签章的PDF文件：" + this._zipFilePath);
			}
			catch (Exception ex)
			{
				LogHelper.WriteLog("上传附件失败：" + ex.Message);
				base.Invoke(new MethodInvoker(delegate()
				{
					this.InfoPanel.Visible = false;
					MessageBox.Show("上传附件失败：" + ex.Message);
				}));
			}
		}

		/// <summary>
		/// The byte counts and speed are ignored; each progress event only keeps the progress panel
		/// showing its upload message.
		/// </summary>
		private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
		{
			base.Invoke(new MethodInvoker(delegate()
			{
				this.InfoLab.Text = "正在上传确认文件......";
				this.InfoPanel.Visible = true;
			}));
		}

		/// <summary>
		/// A finished upload marks the confirmation as done ("01"), and setting DialogResult to OK
		/// closes a modally shown form with that result.
		/// </summary>
		private void uploadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
		{
			base.Invoke(new MethodInvoker(delegate()
			{
				this.InfoLab.Text = "确认文件上传完成";
				this.InfoPanel.Visible = false;
			}));
			this._confirmStatus = "01";
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shows and logs the error on the UI thread, then sets abort to true so the uploader is
		/// told to stop.
		/// </summary>
		private void uploadFile_FileTransferException(object sender, Exception exception, ref bool abort)
		{
			MethodInvoker method = delegate()
			{
				this.InfoPanel.Visible = false;
				MessageBox.Show("上传附件失败：" + exception.Message);
				LogHelper.WriteLog("上传附件失败：" + exception.Message);
			};
			base.Invoke(method);
			abort = true;
		}

		/// <summary>
		/// Builds a downloader that saves to savePath, using the same configured thread and retry
		/// limits as the upload.
		/// </summary>
		public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
		{
			int maxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
			int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
			return FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxFileTransferThreadCount, exceptionRetryTimes);
		}

		/// <summary>
		/// Asks for the URL of the confirmation file with fileFrom "01"; a null URL means failure
		/// and _lInfo holds the reason. On success the download goes to filePath, and
		/// downloadFile_FileTranOver shows it.
		/// </summary>
		private void DownloadPDFFile(string filePath)
		{
			string downloadUrl = FrmMainControl.FrmMainControlManager().GetDownloadUrl(this._userName, this._password, this._accessToken, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, "01", this._openstageType, ref this._lInfo);
			if (downloadUrl == null)
			{
				base.Invoke(new MethodInvoker(delegate()
				{
					MessageBox.Show("获取下载链接失败：" + this._lInfo, "提示");
				}));
			}
			else
			{
				this.downloadFile = this.GetDownloadFileInf(downloadUrl, filePath);
				this.downloadFile.FileTranOver += new FileTranOver(this.downloadFile_FileTranOver);
				this.downloadFile.FileTransferException += new FileTransferException(this.downloadFile_FileTransferException);
				this.downloadFile.DownFile();
			}
		}

		private void downloadFile_FileTransferException(object sender, Exception exception, ref bool abort)
		{
			base.Invoke(new MethodInvoker(delegate()
			{
				MessageBox.Show("确认文件下载失败：" + exception.Message);
				this.InfoPanel.Hide();
			}));
		}

		/// <summary>
		/// Loads the path reported by the transfer callback rather than _pdfFileName.
		/// </summary>
		private void downloadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
		{
			base.Invoke(new MethodInvoker(delegate()
			{
				this.loadPdfFile(fileName);
				this.InfoPanel.Hide();
			}));
		}

		/// <summary>
		/// Builds the viewer only once, keeps it hidden until loadPdfFile and adds it to
		/// panelContent only if it is not there already. The toolbar and default menu are turned
		/// off, so sealing is reached only through labSignature.
		/// </summary>
		private void InitializePdfControl()
		{
			if (this._pdfEditorForFinish == null)
			{
				string selectedPDFId = ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
				this._pdfEditorForFinish = PdfHelper.GetPDF(selectedPDFId);
				if (this._pdfEditorForFinish != null)
				{
					this._pdfEditorForFinish.Control.Visible = false;
					if (!this.panelContent.Controls.Contains(this._pdfEditorForFinish.Control))
					{
						this.panelContent.Controls.Add(this._pdfEditorForFinish.Control);
						this._pdfEditorForFinish.Control.Dock = DockStyle.None;
						this._pdfEditorForFinish.ShowScrollBarButton = 1;
						this._pdfEditorForFinish.ShowView = 0;
						this._pdfEditorForFinish.ShowDefMenu = false;
						this._pdfEditorForFinish.ShowToolBar = false;
						Size size = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
						this._pdfEditorForFinish.Control.Location = new Point(0, 0);
						this._pdfEditorForFinish.Control.Size = size;
						this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
						this._pdfEditorForFinish.OnAddSignature += new ControlEventHandler(this._pdfEditorForFinish_OnAddSignature);
					}
				}
			}
		}

		/// <summary>
		/// Overwrites _pdfFileName with the sealed document, so the upload later zips the sealed
		/// version rather than the unsigned conversion.
		/// </summary>
		private void _pdfEditorForFinish_OnAddSignature(object sender, ControlEventArgs e)
		{
			this._pdfEditorForFinish.SaveAs(this._pdfFileName);
			LogHelper.WriteLog("已签章的确认开标结果的PDF文件：" + this._pdfFileName);
		}

		/// <summary>
		/// Starts a window drag from the outer frame panel.
		/// </summary>
		private void panelEx1_MouseDown(object sender, MouseEventArgs e)
		{
			FrmConfirmBidOpenningInfo.ReleaseCapture();
			FrmConfirmBidOpenningInfo.SendMessage(base.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
		}

		/// <summary>
		/// Starts a window drag from the blue header bar.
		/// </summary>
		private void panel2_MouseDown(object sender, MouseEventArgs e)
		{
			FrmConfirmBidOpenningInfo.ReleaseCapture();
			FrmConfirmBidOpenningInfo.SendMessage(base.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
		}

		/// <summary>
		/// Image indexes follow imageList1: 0 and 1 are the seal icons, 2 and 3 the upload icons;
		/// the second of each pair is the hover state.
		/// </summary>
		private void labSignature_MouseEnter(object sender, EventArgs e)
		{
			this.labSignature.ForeColor = Color.FromArgb(19, 110, 224);
			base.Cursor = Cursors.Hand;
			this.labSignature.ImageIndex = 1;
		}

		private void labSignature_MouseLeave(object sender, EventArgs e)
		{
			this.labSignature.ForeColor = Color.Black;
			this.labSignature.ImageIndex = 0;
		}

		private void labConfirm_MouseLeave(object sender, EventArgs e)
		{
			this.labConfirm.ForeColor = Color.Black;
			this.labConfirm.ImageIndex = 2;
		}

		private void labConfirm_MouseEnter(object sender, EventArgs e)
		{
			this.labConfirm.ForeColor = Color.FromArgb(19, 110, 224);
			this.labConfirm.ImageIndex = 3;
			base.Cursor = Cursors.Hand;
		}

		/// <summary>
		/// The MouseEnter handlers set a hand cursor on the whole form and the MouseLeave handlers
		/// do not reset it, so entering the button strip restores the arrow.
		/// </summary>
		private void panel1_MouseEnter(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Arrow;
		}

		/// <summary>
		/// Refits the viewer to panelContent whenever the form size changes.
		/// </summary>
		private void FrmConfirmBidOpenningInfo_SizeChanged(object sender, EventArgs e)
		{
			if (this._pdfEditorForFinish != null)
			{
				Size size = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
				this._pdfEditorForFinish.Control.Location = new Point(0, 0);
				this._pdfEditorForFinish.Control.Size = size;
				this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// Disposes the designer's components container, which owns imageList1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: panelEx1 fills the form and holds the header (panel2), the button strip
		/// (panel1) and panelContent, which hosts InfoPanel and later the viewer.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WELRITEC.ProjectManager.FrmConfirmBidOpenningInfo));
			Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
			this.panelContent = new System.Windows.Forms.Panel();
			this.InfoPanel = new System.Windows.Forms.Panel();
			this.InfoLab = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.picClose = new System.Windows.Forms.PictureBox();
			this.confirmlab = new System.Windows.Forms.Label();
			this.panelEx1 = new Comm.Controls.VCL.PanelEx();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labConfirm = new System.Windows.Forms.Label();
			this.labSignature = new System.Windows.Forms.Label();
			this.panelContent.SuspendLayout();
			this.InfoPanel.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panelContent.Controls.Add(this.InfoPanel);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.panelContent.Location = new System.Drawing.Point(1, 72);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(898, 561);
			this.panelContent.TabIndex = 0;
			this.InfoPanel.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
			this.InfoPanel.Controls.Add(this.InfoLab);
			this.InfoPanel.Location = new System.Drawing.Point(174, 116);
			this.InfoPanel.Name = "InfoPanel";
			this.InfoPanel.Size = new System.Drawing.Size(460, 137);
			this.InfoPanel.TabIndex = 13;
			this.InfoPanel.Visible = false;
			this.InfoLab.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.InfoLab.AutoEllipsis = true;
			this.InfoLab.BackColor = System.Drawing.Color.Transparent;
			this.InfoLab.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.InfoLab.ForeColor = System.Drawing.Color.White;
			this.InfoLab.Location = new System.Drawing.Point(26, 49);
			this.InfoLab.Name = "InfoLab";
			this.InfoLab.Size = new System.Drawing.Size(412, 24);
			this.InfoLab.TabIndex = 23;
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "signature1.png");
			this.imageList1.Images.SetKeyName(1, "signature2.png");
			this.imageList1.Images.SetKeyName(2, "upload1.png");
			this.imageList1.Images.SetKeyName(3, "upload2.png");
			this.panel2.BackColor = System.Drawing.Color.FromArgb(19, 110, 224);
			this.panel2.Controls.Add(this.picClose);
			this.panel2.Controls.Add(this.confirmlab);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(1, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(898, 31);
			this.panel2.TabIndex = 4;
			this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
			this.picClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picClose.Image = WELRITEC.ProjectManager.Properties.Resources.close_01;
			this.picClose.Location = new System.Drawing.Point(868, 4);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(28, 24);
			this.picClose.TabIndex = 4;
			this.picClose.TabStop = false;
			this.picClose.Click += new System.EventHandler(this.picClose_Click);
			this.confirmlab.AutoSize = true;
			this.confirmlab.Font = new System.Drawing.Font("微软雅黑", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.confirmlab.ForeColor = System.Drawing.Color.White;
			this.confirmlab.Location = new System.Drawing.Point(3, 5);
			this.confirmlab.Name = "confirmlab";
			this.confirmlab.Size = new System.Drawing.Size(193, 20);
			this.confirmlab.TabIndex = 0;
			this.confirmlab.Text = "确认开标结果-[包编号]包名称";
			tBorderRenderStyle.LineWidth = 1f;
			this.panelEx1.BorderRenderStyle = tBorderRenderStyle;
			this.panelEx1.Controls.Add(this.panelContent);
			this.panelEx1.Controls.Add(this.panel1);
			this.panelEx1.Controls.Add(this.panel2);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
			this.panelEx1.Size = new System.Drawing.Size(900, 634);
			this.panelEx1.TabIndex = 14;
			this.panelEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEx1_MouseDown);
			this.panel1.Controls.Add(this.labConfirm);
			this.panel1.Controls.Add(this.labSignature);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(1, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(898, 40);
			this.panel1.TabIndex = 5;
			this.panel1.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
			this.labConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labConfirm.ImageIndex = 2;
			this.labConfirm.ImageList = this.imageList1;
			this.labConfirm.Location = new System.Drawing.Point(79, 6);
			this.labConfirm.Name = "labConfirm";
			this.labConfirm.Size = new System.Drawing.Size(95, 28);
			this.labConfirm.TabIndex = 3;
			this.labConfirm.Text = "上传确定文件";
			this.labConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labConfirm.Click += new System.EventHandler(this.labConfirm_Click);
			this.labConfirm.MouseEnter += new System.EventHandler(this.labConfirm_MouseEnter);
			this.labConfirm.MouseLeave += new System.EventHandler(this.labConfirm_MouseLeave);
			this.labSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labSignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labSignature.ImageIndex = 0;
			this.labSignature.ImageList = this.imageList1;
			this.labSignature.Location = new System.Drawing.Point(13, 6);
			this.labSignature.Name = "labSignature";
			this.labSignature.Size = new System.Drawing.Size(49, 28);
			this.labSignature.TabIndex = 2;
			this.labSignature.Text = "签章";
			this.labSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.labSignature.Click += new System.EventHandler(this.labSignature_Click);
			this.labSignature.MouseEnter += new System.EventHandler(this.labSignature_MouseEnter);
			this.labSignature.MouseLeave += new System.EventHandler(this.labSignature_MouseLeave);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(900, 634);
			base.Controls.Add(this.panelEx1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "FrmConfirmBidOpenningInfo";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FrmConfirmBidOpenningInfo";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConfirmBidOpenningInfo_FormClosed);
			base.Load += new System.EventHandler(this.FrmConfirmBidOpenningInfo_Load);
			base.SizeChanged += new System.EventHandler(this.FrmConfirmBidOpenningInfo_SizeChanged);
			this.panelContent.ResumeLayout(false);
			this.InfoPanel.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		public delegate void delStatueChange(string strStatue);
	}
}
