/*
 * A Windows Forms window whose four buttons drive business-license calls on
 * BidLibraryCloudController. Upload reads the first BusinessLicense from an XML file and registers
 * it to get a relation id. It then zips the scanned certificate images with an XML index and
 * starts a file upload; when the upload completes, its handler hashes the zip and confirms the
 * license by that id. The other buttons fetch a page of licenses, or fetch or delete one license
 * by a fixed id. The static fileReletionId links UploadBusinessList to the completion handler, so
 * confirmation uses whatever id the latest upload stored.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BidLibrary.Common;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.Res;
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary
{
    public class FormTest : Form
    {
        /// <summary>
        /// Written by UploadBusinessList and read by FileUpload_FileTranOver; being static, one
        /// value is shared by every instance, and a new upload overwrites it.
        /// </summary>
        private static String fileReletionId;

        private Button btn_UploadBusiness;
        private Button btn_GetBusinessList;
        private Button btn_GetSingleBusiness;
        private Button btn_DeleteSingleBusiness;
        private System.ComponentModel.IContainer components = null;

        public FormTest()
        {
            InitializeComponent();
        }

        #region SQL

        private static void UploadBusinessList(BusinessLicense businessLicense)
        {
            // A null or empty id returns before any zipping or upload, so nothing is later
            // confirmed.
            fileReletionId = BidLibraryCloudController.GetInstance.AddBusiness(businessLicense, "EQ_BusinessLicense");

            if (string.IsNullOrEmpty(fileReletionId)) return;

            // ZipFileList returns false when any attachment image is missing, which also stops the
            // upload.
            if (!ZipFileList(businessLicense.ScanCertificateList))
                return;

            IUploadFile fileUpload =
                BidLibraryCloudController.GetInstance.UploadInquireCompareFile("QuaCertificate", "EQ_BusinessLicense",
                    fileReletionId);

            // Handlers are attached before UploadFile so events raised during the transfer reach
            // them.
            fileUpload.FileTransferException += FileUpload_FileTransferException;
            fileUpload.ProgressChanged += FileUpload_ProgressChanged;
            fileUpload.OnTimeChanged += FileUpload_OnTimeChanged;
            fileUpload.FileTranOver += FileUpload_FileTranOver;

            fileUpload.UploadFile();
        }

        private static void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Requests an abort on every transfer exception; nothing is logged here.
            abort = true;
        }

        private static void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // The double byte counts are truncated to long before formatting.
            string totalSizeStr = FileUtil.GetFileSizeString((long) totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long) speed);
        }

        private static void FileUpload_ProgressChanged(object sender, double totalBytes, double transBytes,
            double progressPercentage, double speed)
        {
        }

        private static void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // Hashes the same zip that ZipFileList wrote, so that file must still exist when
                // the upload finishes; a null hash skips confirmation.
                String md5Path = FileHelper.ZipPath;
                String md5 = GetFileMD5Hash(md5Path);

                if (string.IsNullOrEmpty(md5))
                    return;

                // Only a true confirmation is logged; any exception in this handler is logged by
                // its message.
                if (BidLibraryCloudController.GetInstance.ConfirmBusiness(fileReletionId))
                {
                    String str = "营业执照文件上传确认完成。";
                    LogHelper.WriteLog(str);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
            finally
            {
            }
        }

        #endregion

        #region 获取文件

        private static void GetBusinessList()
        {
            PageInfo pageInfo = new PageInfo();
            // Passes the table name, an empty string and the strings "10" and "1"; pageInfo goes
            // by ref so the controller can fill it.
            List<BusinessLicense> lists = BidLibraryCloudController.GetInstance.GetBusinessList("EQ_BusinessLicense", "",
                "10", "1", ref pageInfo);
        }

        private static void GetSingleBusiness(String businessId)
        {
            BusinessLicense model = BidLibraryCloudController.GetInstance.GetSingleBusiness(businessId);
        }

        #endregion

        #region 打压缩包

        /// <summary>
        /// Deletes any old zip at FileHelper.ZipPath, resolves each attachment under
        /// BusinessLicense\Images, collects index entries and adds the serialized index as the last
        /// zip entry. The first missing file returns false with no new zip written. An empty list
        /// yields a zip holding only the index.
        /// </summary>
        private static bool ZipFileList(List<TEQAttachment> fileItemList)
        {
            //如果存在文件，则先删除
            if (File.Exists(FileHelper.ZipPath))
                File.Delete(FileHelper.ZipPath);

            //实例化压缩包辅助类
            Comm.Library.Zip.ZipFile zipFile = new Comm.Library.Zip.ZipFile();

            List<String> files = new List<string>();
            List<BidFileIndexItem> itemList = new List<BidFileIndexItem>();

            foreach (TEQAttachment item in fileItemList)
            {
                // For example, FullFileName "a1.jpg" resolves to
                // BidQuaDirectoryPath\BusinessLicense\Images\a1.jpg.
                string filePath = Path.Combine(Path.Combine(ResSystemConfig.BidQuaDirectoryPath, "BusinessLicense\\Images"),
                    item.FullFileName);

                if (!File.Exists(filePath))
                {
                    LogHelper.WriteLog("方法名：ZipfFileList ，文件缺失：" + filePath);
                    return false;
                }

                //添加上传的文件
                files.Add(filePath);

                // FileId drops the extension, so "a1.jpg" gives "a1"; Name and FileName both keep
                // it.
                itemList.Add(new BidFileIndexItem
                {
                    Name = Path.GetFileName(filePath),
                    FileName = Path.GetFileName(filePath),
                    FileFullPath = filePath,
                    Type = "scanCertificate",
                    FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(filePath))
                });
            }

            //保存索引信息
            XmlSerializerHelper.SerializerToFile(itemList, "bidFileItemList", FileHelper.BidFileIndexXmlPath);

            //添加附件索引信息
            files.Add(FileHelper.BidFileIndexXmlPath);

            return zipFile.ZipFiles(files, FileHelper.ZipPath);
        }

        /// <summary>
        /// Returns the lowercase hex MD5 of the file, 32 characters for its 16 bytes; any
        /// exception, such as FileMode.Open on a missing file, is logged and gives null.
        /// </summary>
        private static String GetFileMD5Hash(string fileName)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, System.IO.FileMode.Open))
                {
                    byte[] hashData;
                    using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                    {
                        hashData = md5.ComputeHash(fs);
                    }

                    StringBuilder returnValue = new StringBuilder();
                    for (int i = 0; i < hashData.Length; i++)
                    {
                        // "x2" writes two lowercase hex digits per byte, so byte 10 becomes "0a".
                        returnValue.Append(hashData[i].ToString("x2"));
                    }
                    return returnValue.ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件MD5值异常" + ex);
            }
            return null;
        }

        #endregion

        #region 删除

        private static void DeleteSingleBusiness(String businessId)
        {
            // Uses the same category and table names as the upload path.
            bool flag = BidLibraryCloudController.GetInstance.DeleteSingleBusiness("QuaCertificate",
                "EQ_BusinessLicense", businessId);
        }

        #endregion

        private void btn_UploadBusiness_Click(object sender, EventArgs e)
        {
            // Reads the list from BusinessLicense.xml under the root "BusinessLicenses"; only the
            // first element is uploaded, and an empty list makes the index throw.
            List<BusinessLicense> lists =
                XmlSerializerHelper.DeserializerFromFile<List<BusinessLicense>>(Path.Combine(
                    Path.Combine(ResSystemConfig.BidQuaDirectoryPath, "BusinessLicense"), "BusinessLicense.xml"),
                    "BusinessLicenses");

            UploadBusinessList(lists[0]);
        }

        private void btn_GetBusinessList_Click(object sender, EventArgs e)
        {
            GetBusinessList();
        }

        private void btn_GetSingleBusiness_Click(object sender, EventArgs e)
        {
            GetSingleBusiness("b3447478f1d144d6909af9ae2625646f");
        }

        private void btn_DeleteSingleBusiness_Click(object sender, EventArgs e)
        {
            DeleteSingleBusiness("b3447478f1d144d6909af9ae2625646f");
        }

        /// <summary>
        /// Disposes the component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the four buttons at x 35, each 112 by 23, and wires each Click to its handler;
        /// all share TabIndex 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_UploadBusiness = new Button();
            this.btn_GetBusinessList = new Button();
            this.btn_GetSingleBusiness = new Button();
            this.btn_DeleteSingleBusiness = new Button();
            this.SuspendLayout();
            // 
            // btn_UploadBusiness
            // 
            this.btn_UploadBusiness.Location = new System.Drawing.Point(35, 33);
            this.btn_UploadBusiness.Name = "btn_UploadBusiness";
            this.btn_UploadBusiness.Size = new System.Drawing.Size(112, 23);
            this.btn_UploadBusiness.TabIndex = 0;
            this.btn_UploadBusiness.Text = "上传营业执照";
            this.btn_UploadBusiness.UseVisualStyleBackColor = true;
            this.btn_UploadBusiness.Click += new EventHandler(this.btn_UploadBusiness_Click);
            // 
            // btn_GetBusinessList
            // 
            this.btn_GetBusinessList.Location = new System.Drawing.Point(35, 74);
            this.btn_GetBusinessList.Name = "btn_GetBusinessList";
            this.btn_GetBusinessList.Size = new System.Drawing.Size(112, 23);
            this.btn_GetBusinessList.TabIndex = 0;
            this.btn_GetBusinessList.Text = "获取营业执照";
            this.btn_GetBusinessList.UseVisualStyleBackColor = true;
            this.btn_GetBusinessList.Click += new EventHandler(this.btn_GetBusinessList_Click);
            // 
            // btn_GetSingleBusiness
            // 
            this.btn_GetSingleBusiness.Location = new System.Drawing.Point(35, 116);
            this.btn_GetSingleBusiness.Name = "btn_GetSingleBusiness";
            this.btn_GetSingleBusiness.Size = new System.Drawing.Size(112, 23);
            this.btn_GetSingleBusiness.TabIndex = 0;
            this.btn_GetSingleBusiness.Text = "获取单张营业执照";
            this.btn_GetSingleBusiness.UseVisualStyleBackColor = true;
            this.btn_GetSingleBusiness.Click += new EventHandler(this.btn_GetSingleBusiness_Click);
            // 
            // btn_DeleteSingleBusiness
            // 
            this.btn_DeleteSingleBusiness.Location = new System.Drawing.Point(35, 160);
            this.btn_DeleteSingleBusiness.Name = "btn_DeleteSingleBusiness";
            this.btn_DeleteSingleBusiness.Size = new System.Drawing.Size(112, 23);
            this.btn_DeleteSingleBusiness.TabIndex = 0;
            this.btn_DeleteSingleBusiness.Text = "删除单张营业执照";
            this.btn_DeleteSingleBusiness.UseVisualStyleBackColor = true;
            this.btn_DeleteSingleBusiness.Click += new EventHandler(this.btn_DeleteSingleBusiness_Click);
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btn_DeleteSingleBusiness);
            this.Controls.Add(this.btn_GetSingleBusiness);
            this.Controls.Add(this.btn_GetBusinessList);
            this.Controls.Add(this.btn_UploadBusiness);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
    }
}
