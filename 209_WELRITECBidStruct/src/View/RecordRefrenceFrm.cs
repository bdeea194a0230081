using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.Bid.Struct.Operation;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View
{
    /// <summary>
    /// (Written from BusinessFrm's and FinanceFrm's 引用.) Lists the library's records of a chapter (OperationData's
    /// Load...ForService), and takes the ticked ones that the work folder does not hold yet into it: their scans
    /// copied into the work folder's files (a "-<path>" scan from the library's folder, where 162 keeps it, any
    /// other downloaded from its address, as QualificationRefrenceFrm does), the list written to the chapter's file.
    /// The taken records are RefList.
    /// </summary>
    public abstract class RecordRefrenceFrm<T> : Form where T : IStructModel
    {
        private readonly string _caption;
        private readonly string _rootName;
        private readonly string _fileName;
        private readonly ListView lvRecords;
        private readonly CheckBox checkAll;
        private readonly Label labCount;
        private List<T> _records = new List<T>();

        protected abstract List<T> OwnList { get; set; }
        protected abstract List<T> RefList { get; set; }
        protected abstract List<T> LoadList(ref string count, ref string receiveInfo);

        /// <param name="columns">the list's columns: title and the record's property name</param>
        protected RecordRefrenceFrm(string caption, string rootName, string fileName, List<KeyValuePair<string, string>> columns)
        {
            _caption = caption;
            _rootName = rootName;
            _fileName = fileName;
            Text = "引用" + caption;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(760, 460);
            checkAll = new CheckBox { Text = "全选", Name = "checkAll", Location = new Point(12, 10), AutoSize = true };
            checkAll.CheckedChanged += (s, e) => { foreach (ListViewItem item in lvRecords.Items) item.Checked = checkAll.Checked; };
            labCount = new Label { Name = "labCount", Location = new Point(90, 12), Size = new Size(400, 20) };
            lvRecords = new ListView { Name = "lvRecords", View = System.Windows.Forms.View.Details, CheckBoxes = true, FullRowSelect = true, Location = new Point(12, 40), Size = new Size(736, 360) };
            foreach (KeyValuePair<string, string> column in columns)
                lvRecords.Columns.Add(new ColumnHeader { Text = column.Key, Tag = column.Value, Width = 140 });
            Button btnRef = new Button { Text = "引用", Name = "btnRef", Location = new Point(560, 415), Size = new Size(90, 32) };
            btnRef.Click += btnRef_Click;
            Button btnCancel = new Button { Text = "取消", Name = "btnCancel", Location = new Point(658, 415), Size = new Size(90, 32), DialogResult = DialogResult.No };
            Controls.AddRange(new Control[] { checkAll, labCount, lvRecords, btnRef, btnCancel });
            CancelButton = btnCancel;
            RefList = new List<T>();
            Load += (s, e) => LoadRecords();
        }

        private void LoadRecords()
        {
            try
            {
                string count = "", receiveInfo = "";
                _records = LoadList(ref count, ref receiveInfo) ?? new List<T>();
                foreach (T record in _records)
                {
                    ListViewItem item = new ListViewItem { Tag = record };
                    for (int i = 0; i < lvRecords.Columns.Count; i++)
                    {
                        object value = typeof(T).GetProperty((string)lvRecords.Columns[i].Tag).GetValue(record, null);
                        string text = value == null ? "" : value.ToString();
                        if (i == 0) item.Text = text; else item.SubItems.Add(text);
                    }
                    lvRecords.Items.Add(item);
                }
                labCount.Text = "共 " + _records.Count + " 条" + _caption;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Downloads a scan of the cloud library as QualificationRefrenceFrm does, waiting for its end.
        /// </summary>
        private static void DownLoadFile(string url, string saveFile)
        {
            Exception error = null;
            using (System.Threading.ManualResetEvent over = new System.Threading.ManualResetEvent(false))
            {
                Comm.Library.FileTransfer.IDownloadFile download = Comm.Library.FileTransfer.FileTransferFactory.GetDownloadFileIntf(saveFile, url,
                    SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount(), SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes());
                download.FileTranOver += (object s, string fileName, string u, ref object responseData) => over.Set();
                download.FileTransferException += (object s, Exception exception, ref bool abort) => { error = exception; download.Stop(); over.Set(); };
                download.DownFile();
                over.WaitOne();
            }
            if (error != null)
                throw error;
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            if (OwnList == null)
                OwnList = new List<T>();
            List<string> ownIds = OwnList.ConvertAll(own => own.Id);
            List<T> taken = new List<T>();
            foreach (ListViewItem item in lvRecords.Items)
            {
                T record = (T)item.Tag;
                if (item.Checked && !ownIds.Contains(record.Id))
                    taken.Add(record);
            }
            if (taken.Count != 0)
            {
                string filepath = Path.Combine(OperationData.workPath, "files");
                if (!Directory.Exists(filepath))
                    Directory.CreateDirectory(filepath);
                try
                {
                    foreach (T record in taken)
                    {
                        foreach (LinQManage.Models.TEQAttachment scan in record.ScanCertificateList ?? new List<LinQManage.Models.TEQAttachment>())
                        {
                            string source = scan.DownloadUrl;
                            scan.DownloadUrl = Path.Combine(filepath, Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(scan.FileSuffix) ? Path.GetExtension(source) : scan.FileSuffix));
                            if (source.LastIndexOf('-') == 0)
                                File.Copy(Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), source.Split('-')[1]), scan.DownloadUrl);
                            else
                                DownLoadFile(source, scan.DownloadUrl);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("下载引用数据异常：", ex);
                    MessageBox.Show("下载错误 : " + ex.Message, "下载提示");
                    DialogResult = DialogResult.No;
                    return;
                }
                OwnList.AddRange(taken);
                XmlSerializerHelper.SerializerToFile(OwnList, _rootName, Path.Combine(OperationData.workPath, _fileName));
                OperationData.isChange = true;
            }
            RefList = taken;
            DialogResult = DialogResult.Yes;
        }
    }

    public class BusinessRefrenceFrm : RecordRefrenceFrm<BusinessLicense>
    {
        public BusinessRefrenceFrm(string workPath) : base("营业执照", "BusinessLicenses", "BusinessLicense.xml", new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("名称", "CompanyName"),
            new KeyValuePair<string, string>("统一社会信用代码", "RegisterNumber"),
            new KeyValuePair<string, string>("法定代表人", "LegalRepresentative"),
            new KeyValuePair<string, string>("登记机关", "RegisterInstitution"),
        })
        {
        }

        protected override List<BusinessLicense> OwnList { get { return OperationData.BusinessListSTC; } set { OperationData.BusinessListSTC = value; } }
        protected override List<BusinessLicense> RefList { get { return OperationData.BusinessListSTCerf; } set { OperationData.BusinessListSTCerf = value; } }

        protected override List<BusinessLicense> LoadList(ref string count, ref string receiveInfo)
        {
            return OperationData.LoadBusinessForService("", "15", "1", ref count, ref receiveInfo);
        }
    }

    public class FinanceRefrenceFrm : RecordRefrenceFrm<Finance>
    {
        /// <param name="columns">the library's list columns of the 财务报告 form configuration (FinanceFrm.xml's grid)</param>
        public FinanceRefrenceFrm(string workPath, List<TableColumn> columns)
            : base("财务报告", "Finances", "Finance.xml", (columns ?? new List<TableColumn>()).ConvertAll(c => new KeyValuePair<string, string>(c.ClmText, c.ClmAspectName)))
        {
        }

        protected override List<Finance> OwnList { get { return OperationData.FinanceListSTC; } set { OperationData.FinanceListSTC = value; } }
        protected override List<Finance> RefList { get { return OperationData.FinanceListSTCref; } set { OperationData.FinanceListSTCref = value; } }

        protected override List<Finance> LoadList(ref string count, ref string receiveInfo)
        {
            return OperationData.LoadFinanceForService("", "15", "1", ref count, ref receiveInfo);
        }
    }
}
