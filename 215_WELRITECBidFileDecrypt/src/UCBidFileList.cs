/*
 * Lists the files of a bid folder as a two-level tree and decrypts them with a CA key. LoadData
 * parses BidFileIndex.xml and BidEnvelop.xml on a background thread, sorts the index entries by
 * type into bidFileTypeDic and registers one icon per file, then builds the tree on the UI thread
 * through BidData. Each type with entries becomes a DocGroup root, and its entries become DocName
 * children, which are tracked in docNameList. The decrypt button checks the CA helper on a worker
 * thread, then decrypts every indexed file into the same folder and verifies it by MD5. Each
 * status change is pushed back to the tree through Invoke. Loading must finish first, because
 * decryption walks bidFileTypeDic and uses decEnvelop, and both are filled while loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CA.Helper;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Graphics;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BidFileDecrypt.Properties;
using WELRITEC.BaseModel;
using CA.Helper.Model;
using ObjectListViewEx;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using WELRITEC.FrmMessageBox;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.BidFileDecrypt
{
    public class UCBidFileList : UserControl
    {
        /// <summary>
        /// Folder of the loaded bid files. It is set by BidData, and every path used for sizes,
        /// decryption and opening files is built by appending a backslash and a file name to it.
        /// </summary>
        private string strPath = "";
        private BidEnvelop bidEnvelop;
        /// <summary>
        /// Derived from BidEnvelop.xml by InitXmlClass. For each file, its DecryptFileInfoList
        /// supplies the encrypted key and the expected MD5 that DecryptFile uses.
        /// </summary>
        private DecEnvelop decEnvelop;
        /// <summary>
        /// 数据源
        /// </summary>
        public Dictionary<string, List<BidFileIndexItem>> bidFileTypeDic = new Dictionary<string, List<BidFileIndexItem>>();
        /// <summary>
        /// 解密后的数据
        /// </summary>
        public Dictionary<string, List<BidFileIndexItem>> decryptBidFileTypeDic = new Dictionary<string, List<BidFileIndexItem>>();
        private OLVColumn columnSize;
        private OLVColumn columnFile;
        private OLVColumn columnOpen;
        private CAHelper _caHelper;
        /// <summary>
        /// DocName rows handed to the tree by ChildrenGetter. The decrypt loop updates status only
        /// for rows held here, matching them to index entries by FileId.
        /// </summary>
        List<DocName> docNameList = new List<DocName>();
        private TreeListView treeListView;
        private ImageList imageList1;
        private PanelRound panelTitle;
        private Panel panelBottom;
        private Panel panelTop;
        private Panel panelCenter;
        private Label lbTitle;
        private Panel panelBidFileList;
        private Label lbBidFileList;
        private Label lbLine;
        private Button btnDecrypt;
        private Button btnCancel;
        private PictureBox pictureBox1;

        #region 解密状态的绘制
        /// <summary>
        /// Status values shown in the open column, each a separate bit. AspectGetter maps a row's
        /// IsDecode code to one of them.
        /// </summary>
        private enum TheICon
        {
            Decrypt = 1,
            UnDecrypt = 2,
            Decrypting = 4,
            DecryptFailed = 8,
        }
        #endregion

        #region 数据结构
        /// <summary>
        /// 文件类型分组
        /// </summary>
        class DocGroup
        {
            private string strPath;
            private string title;
            private string theDocType;
            private List<DocName> docNameList;

            public string StrPath
            {
                get
                {
                    return strPath;
                }
                set
                {
                    strPath = value;
                }
            }

            public string Title
            {
                get
                {
                    return title;
                }
                set
                {
                    title = value;
                }
            }
            public string FilePath
            {
                get
                {
                    return "";
                }
            }

            /// <summary>
            /// Group rows have no file, so both this property and FilePath return an empty string
            /// and the size cell stays blank for groups.
            /// </summary>
            public string FileSize
            {
                get
                {
                    return "";
                }
            }

            public string TheDocType
            {
                get { return theDocType; }
                set { theDocType = value; }
            }
            /// <summary>
            /// Builds the child list on the first call only and returns that same list afterwards.
            /// Repeated ChildrenGetter calls therefore yield the same DocName instances, and later
            /// changes to the dictionary are not picked up.
            /// </summary>
            public List<DocName> GetDocNameList(Dictionary<string, List<BidFileIndexItem>> bidFileTypeDic)
            {
                if (docNameList == null)
                {
                    docNameList =  DocName.GetDocNameForGroup(theDocType, bidFileTypeDic, strPath);
                }

                return docNameList;
            }
        }
        /// <summary>
        /// 投标文件
        /// </summary>
        class DocName
        {
            /// <summary>
            /// Status code read by AspectGetter: "01" decrypted, "02" decrypting, "03" failed, and
            /// any other value, such as "00" or null, not decrypted.
            /// </summary>
            private string isDecode;
            private string strPath;
            private string title;
            private string fileSize = "";
            private string docGroup;
            private string fileId;
            private BidFileIndexItem bidFileIndexItem;

            public string IsDecode
            {
                get { return isDecode; }
                set { isDecode = value; }
            }

            public string StrPath
            {
                get
                {
                    return strPath;
                }
                set
                {
                    strPath = value;
                }
            }

            public string Title
            {
                get
                {
                    return title;
                }
                set
                {
                    title = value;
                }
            }

            public string DocGroup
            {
                get
                {
                    return docGroup;
                }
                set
                {
                    docGroup = value;
                }

            }

            public string FileId
            {
                get
                {
                    return fileId;
                }

                set
                {
                    fileId = value;
                }
            }

            public BidFileIndexItem BidFileIndexItem
            {
                get { return bidFileIndexItem; }
            }


            /// <summary>
            /// While IsDecode is "01", returns the text stored by the decrypt loop. Otherwise it
            /// reads the size of the encrypted file from disk, or returns an empty string when that
            /// file is missing.
            /// </summary>
            public string FileSize
            {
                get
                {
                    if (isDecode == "01")
                    {
                        return fileSize;
                    }
                    else
                    {
                        string size = "";
                        if (File.Exists(strPath + "\\" + (string)bidFileIndexItem.FileName))
                        {
                            FileInfo fi = new FileInfo(strPath + "\\" + (string)bidFileIndexItem.FileName);
                            size = "文件大小(已加密)：" + FileUtil.GetFileSizeString(strPath + "\\" + (string)bidFileIndexItem.FileName);
                        }
                        else
                        {
                            size = "";
                        }
                        return size;
                    }

                }
                set
                {
                    fileSize = value;
                }
            }

            /// <summary>
            /// Wraps each index entry of the given type in a DocName that keeps the entry and the
            /// folder path. The result is an empty list when the key is absent, its list is null or
            /// it has no entries.
            /// </summary>
            internal static List<DocName> GetDocNameForGroup(string TheDocType, Dictionary<string, List<BidFileIndexItem>> bidFileTypeDic, string strPath)
            {
                List<DocName> list = new List<DocName>();
                if (bidFileTypeDic.ContainsKey(TheDocType) && bidFileTypeDic[TheDocType] != null && bidFileTypeDic[TheDocType].Count > 0)
                {
                    List<BidFileIndexItem> tempItems = bidFileTypeDic[TheDocType];
                    for (int i = 0; i < tempItems.Count; i++)
                    {
                        list.Add(new DocName() { strPath = strPath, Title =  (string)tempItems[i].Name, DocGroup = tempItems[i].Type, FileId = tempItems[i].FileId, bidFileIndexItem = tempItems[i] });
                    }

                    return list;
                }
                return list;
            }
        }
        #endregion

        public UCBidFileList()
        {
            InitializeComponent();
            InitUI();
        }

        private void InitUI()
        {
            this.treeListView.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeListView.RowHeight = 40;
            //树列表的颜色
            this.treeListView.HighlightBackgroundColor = Color.SkyBlue;
            //去掉树列表的边框
            this.treeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            //显示竖线
            this.treeListView.TreeColumnRenderer.IsShowLines = false;
            this.treeListView.FullRowSelect = false;//悬浮整行高亮
        }

        /// <summary>
        /// Looks only at the folder's top-level files. Without a BidFileIndex.xml the result is an
        /// empty list, and without a BidEnvelop.xml the envelope fields keep whatever they held
        /// before.
        /// </summary>
        private List<BidFileIndexItem> InitXmlClass(string strPath)
        {
            FileInfo fi = null;
            List<BidFileIndexItem> bidFileItemList = new List<BidFileIndexItem>();
            try
            {
                DirectoryInfo di = new DirectoryInfo(strPath);
                FileInfo[] fileInfos = di.GetFiles();
                foreach (var item in fileInfos)
                {
                    fi = item;
                    if (item.Name == "BidFileIndex.xml")
                    {
                        StreamReader str = new StreamReader(item.FullName);
                        string strXML = str.ReadToEnd();
                        str.Close();
                        // The index may use one of three root element names, tested in this order.
                        // Any other content throws, and the catch below adds the file path to the
                        // message.
                        if (strXML.IndexOf("BidFileItemList", StringComparison.Ordinal) >= 0)
                        {
                            bidFileItemList = XmlSerializerHelper.Deserializer<List<BidFileIndexItem>>(strXML, "BidFileItemList");
                        }
                        else if (strXML.IndexOf("bidFileItemList", StringComparison.Ordinal) >= 0)
                        {
                            bidFileItemList = XmlSerializerHelper.Deserializer<List<BidFileIndexItem>>(strXML, "bidFileItemList");
                        }
                        else if (strXML.IndexOf("ArrayOfFileItem", StringComparison.Ordinal) >= 0)
                        {
                            bidFileItemList = XmlSerializerHelper.Deserializer<List<BidFileIndexItem>>(strXML, "ArrayOfFileItem");
                        }
                        else
                        {
                            throw new Exception("文件错误");
                        }
                    }
                    else if (item.Name == "BidEnvelop.xml")
                    {
                        StreamReader str = new StreamReader(item.FullName);
                        string strXML = str.ReadToEnd();
                        str.Close();
                        bidEnvelop = XmlSerializerHelper.Deserializer<BidEnvelop>(strXML, "BidEnvelop");
                        decEnvelop = DecEnvelop.GetDecDevelop(bidEnvelop);
                    }
                }
                return bidFileItemList;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("反序列化失败", exp);
                // fi holds the file being read when the error happened, so the message names it,
                // or names the folder if no file was reached.
                throw new Exception((fi == null ? strPath : fi.FullName) + "\r\n" + exp.Message);
            }
        }

        /// <summary>
        /// Replaces both dictionaries with one empty list per type from DocType.GetDocTypeList and
        /// clears the icons, so a reload keeps nothing from the previous folder.
        /// </summary>
        private void InitDictionary()
        {
            bidFileTypeDic.Clear();
            decryptBidFileTypeDic.Clear();
            imageList1.Images.Clear();
            List<string> docTypeList = DocType.GetDocTypeList();
            for (int i = 0; i < docTypeList.Count; i++)
            {
                bidFileTypeDic.Add(docTypeList[i], new List<BidFileIndexItem>());
                decryptBidFileTypeDic.Add(docTypeList[i], new List<BidFileIndexItem>());
            }
        }

        public void LoadData(string strPath)
        {
            // All loading runs off the UI thread. Any exception is logged and shown as a modal
            // message through BeginInvoke, provided the control's handle exists, and the tree is
            // then left as it was.
            Thread thread = new Thread(() =>
            {
                try
                {
                List<BidFileIndexItem> bidFileItemList = this.InitXmlClass(strPath);
                // The reset runs after parsing, so a parse failure leaves the previously loaded
                // data in place.
                this.InitDictionary();
                foreach (BidFileIndexItem bidFileItem in bidFileItemList)
                {
                    // Entries whose type contains "system", in any letter case, are neither listed
                    // nor decrypted.
                    if (bidFileItem.Type.IndexOf("system", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        continue;
                    }
                    if (this.bidFileTypeDic.ContainsKey(bidFileItem.Type))
                    {
                        // Example: an entry of type "XAttachment", when that is a known key, is
                        // filed under "X". It then appears in the same group as the main files of
                        // that type.
                        if (bidFileItem.Type.IndexOf("Attachment", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            this.bidFileTypeDic[bidFileItem.Type.Substring(0, bidFileItem.Type.Length - "Attachment".Length)].Add(bidFileItem);
                        }
                        else
                        {
                            this.bidFileTypeDic[bidFileItem.Type].Add(bidFileItem);
                        }
                    }
                    else
                    {
                        // Unknown types are filed under "Other", and the continue skips icon
                        // registration for them.
                        this.bidFileTypeDic["Other"].Add(bidFileItem);
                        continue;
                    }
                    try
                    {
                        string file = strPath + "\\" + (string)bidFileItem.FileName;
                        // Example: "report.pdf.x" gives "report.pdf", and its ".pdf" extension
                        // picks the icon. For "report.x" the result "report" has no extension, so
                        // the bare name is passed instead.
                        string fileNameWithoutExt = Path.GetFileNameWithoutExtension((string)bidFileItem.FileName);
                        if (Path.GetExtension(fileNameWithoutExt) == "")
                        {
                            imageList1.Images.Add(FileIconUtil.GetIconForFileExtension(fileNameWithoutExt, true, false));
                        }
                        else
                        {
                            imageList1.Images.Add(FileIconUtil.GetIconForFileExtension(Path.GetExtension(fileNameWithoutExt), true, false));
                        }
                        // The icon is keyed by FileNameWithExt, the same key that ImageGetter
                        // returns for each DocName.
                        imageList1.Images.SetKeyName(this.imageList1.Images.Count - 1, bidFileItem.FileNameWithExt);
                    }
                    catch (Exception exp)
                    {
                        LogHelper.WriteLog("加载数据失败", exp);
                        throw exp;
                    }
                }
                // Invoke blocks the worker thread until BidData has rebuilt the tree on the UI
                // thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.BidData(strPath);
                }));
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog("加载数据失败", exp);
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(new MethodInvoker(() => FrmMessage.ShowModal(exp.Message)));
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Creates one root per type that has at least one entry, titled by
        /// DocType.GetTypeChineseName. It reads this.strPath, so BidData must set that field before
        /// calling here.
        /// </summary>
        private ArrayList GetAllDocGroup()
        {
            ArrayList al = new ArrayList();
            foreach (KeyValuePair<string, List<BidFileIndexItem>> kvp in this.bidFileTypeDic)
            {
                if (kvp.Value.Count > 0)
                {
                    al.Add(new DocGroup() { StrPath = strPath, Title = DocType.GetTypeChineseName(kvp.Key), TheDocType = kvp.Key });
                }
            }

            return al;
        }

        /// <summary>
        /// Runs on the UI thread after each load. It recreates all three columns and the status
        /// renderer, then assigns the roots and the tree delegates.
        /// </summary>
        private void BidData(string strPath)
        {
            this.treeListView.Focus();
            this.strPath = strPath;
            //清除colunm
            this.treeListView.Columns.Clear();
            this.columnFile = new OLVColumn();
            this.columnFile.Name = "columnFile";
            this.columnFile.AspectName = "Title";
            this.columnFile.FillsFreeSpace = true;
            this.columnSize = new OLVColumn();
            this.columnSize.Name = "columnSize";
            this.columnSize.AspectName = "FileSize";
            this.columnSize.Width = 230;
            this.columnOpen = new OLVColumn();
            this.columnOpen.Name = "columnOpen";
            this.columnOpen.Width = 110;

            FlagRendererEx renderer_icon = new FlagRendererEx();
            renderer_icon.Add(TheICon.Decrypt, new Bitmap(Resources.check_128, 20, 20), "查看", Color.FromArgb(255, 36, 162, 215));
            renderer_icon.Add(TheICon.UnDecrypt, new Bitmap(Resources.warning32, 20, 20), "未解密", Color.FromArgb(255, 36, 162, 215));
            renderer_icon.Add(TheICon.Decrypting, new Bitmap(Resources.jiemizhong, 20, 20), "解密中", Color.FromArgb(255, 36, 162, 215));
            renderer_icon.Add(TheICon.DecryptFailed, new Bitmap(Resources.warning32, 20, 20), "解密失败", Color.FromArgb(255, 36, 162, 215));
            columnOpen.Renderer = renderer_icon;
            // Groups get null, so their status cell shows nothing. For files, the IsDecode code
            // selects the icon and text that the renderer draws.
            columnOpen.AspectGetter = delegate (object x)
            {
                if (x is DocGroup)
                {
                    return null;
                }
                else if (x is DocName)
                {
                    DocName item = x as DocName;
                    if (item.IsDecode == "01")
                        return TheICon.Decrypt;
                    else if (item.IsDecode == "02")
                        return TheICon.Decrypting;
                    else if (item.IsDecode == "03")
                        return TheICon.DecryptFailed;
                    else
                        return TheICon.UnDecrypt;
                }
                else
                    return null;
            };

            this.treeListView.Columns.Add(this.columnFile);
            this.treeListView.Columns.Add(this.columnSize);
            this.treeListView.Columns.Add(this.columnOpen);
            this.treeListView.SmallImageList = this.imageList1;

            // Returns the image-list key registered by LoadData for this file. Groups get null and
            // show no icon.
            this.columnFile.ImageGetter = delegate (object obj)
            {
                if (obj is DocName)
                {
                    DocName item = obj as DocName;
                    return item.BidFileIndexItem.FileNameWithExt;
                }
                return null;
            };

            // docNameList is emptied before the new roots are set, so rows from an earlier load
            // are not updated by the decrypt loop.
            this.docNameList.Clear();
            this.treeListView.Roots = this.GetAllDocGroup();
            this.treeListView.CanExpandGetter = delegate (Object x)
            {
                if (x is DocGroup)
                {
                    return true;
                }
                else
                    return false;
            };
            this.treeListView.ChildrenGetter = delegate (Object x)
            {
                DocGroup docGroup = x as DocGroup;
                List<DocName> list = docGroup.GetDocNameList(bidFileTypeDic);
                // Because the cached list returns the same instances, RemoveAll followed by
                // AddRange keeps each DocName in docNameList only once, even when a group's
                // children are requested again.
                docNameList.RemoveAll(n => list.Contains(n));
                docNameList.AddRange(list);
                return list;
            };
            this.treeListView.ExpandAll();
        }

        /// <summary>
        /// Centers the cancel button, title panel, labels and decrypt button in their parents. It
        /// then lays the thin line label along the bottom edge to the right of the list caption.
        /// </summary>
        private void UCBidFileList_Load(object sender, EventArgs e)
        {
            this.HCenter(new List<Control>() { this.btnCancel, this.panelTitle });
            this.VCenter(new List<Control>() { this.lbTitle });
            this.HCenter(new List<Control>() { this.lbBidFileList });
            this.VCenter(new List<Control>() { this.lbBidFileList });
            this.VCenter(new List<Control>() { this.btnDecrypt });
            // With the designer sizes, the caption panel is at (7,0) and 154×31, and the line is 1
            // high, so the line goes to (161,30). Its width is 518−154=364.
            this.lbLine.Location = new Point(panelBidFileList.Location.X + panelBidFileList.Width, panelBidFileList.Location.Y + panelBidFileList.Height - lbLine.Height);
            this.lbLine.Width = this.panelTitle.Width - panelBidFileList.Width;
        }

        /// <summary>
        /// Keeps Y and sets X to half the free width. Example: a 90-wide button in a 533-wide panel
        /// gets X=(533−90)/2=221 by integer division.
        /// </summary>
        private void HCenter(List<Control> conList)
        {
            for (int i = 0; i < conList.Count; i++)
            {
                conList[i].Location = new Point((conList[i].Parent.Width - conList[i].Width) / 2, conList[i].Location.Y);
            }
        }

        /// <summary>
        /// Keeps X and sets Y to half the free height. Example: a 20-high label in a 47-high panel
        /// gets Y=13.
        /// </summary>
        private void VCenter(List<Control> conList)
        {
            for (int i = 0; i < conList.Count; i++)
            {
                conList[i].Location = new Point(conList[i].Location.X, (conList[i].Parent.Height - conList[i].Height) / 2);
            }
        }

        /// <summary>
        /// The handler detaches itself, so clicks in the next half second are ignored. A background
        /// thread reattaches it after 500 ms, removing it first so it is never attached twice.
        /// </summary>
        private void treeListView_CellClick(object sender, CellClickEventArgs e)
        {
            this.treeListView.CellClick -= this.treeListView_CellClick;
            if (e.Model is DocName)
            {
                DocName docName = e.Model as DocName;
                if (e.Column.Name == "columnOpen" && docName.IsDecode == "01")
                {
                    // Opens the decrypted file with its default program. Its name is the encrypted
                    // name minus the last extension, the same name the decrypt loop writes.
                    Process.Start(strPath + "\\" + Path.GetFileNameWithoutExtension((string)docName.BidFileIndexItem.FileName));
                }
            }
            new Thread(() =>
            {
                Thread.Sleep(500);
                this.treeListView.CellClick -= this.treeListView_CellClick;
                this.treeListView.CellClick += this.treeListView_CellClick;
            }).Start();
        }

        /// <summary>
        /// The hand cursor appears only over the status cell of a decrypted row, the same condition
        /// under which a click opens the file.
        /// </summary>
        private void treeListView_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Model is DocName)
            {
                DocName docName = e.Model as DocName;
                if (e.Column.Name == "columnOpen" && docName.IsDecode == "01")
                {
                    ((TreeListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((TreeListView)sender).Cursor = Cursors.Arrow;
                }
            }
            else
            {
                ((TreeListView)sender).Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            this.lbTitle.ForeColor = Color.FromArgb(36, 162, 215);
            this.lbTitle.Text = "请插入CAKEY后，点击“解密”按钮进行解密！";
            foreach (DocName name in docNameList)
            {
                // Every tracked row is marked not decrypted before the run, so earlier results do
                // not carry over.
                name.IsDecode = "00";
            }
            this.btnDecrypt.Text = "解密中";
            this.btnDecrypt.Enabled = false;
            new Thread(() =>
            {
                // Passing true makes an existing helper re-initialise its CA object before the
                // checks.
                CAHelper caHelper = this.GetCAHelperInstance(true);
                try
                {
                    if (caHelper == null)
                    {
                        this.btnDecrypt.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("CA初始化失败！");
                            LogHelper.WriteLog("CA初始化失败！caHelper == null");
                            this.btnDecrypt.Text = "解密";
                            this.btnDecrypt.Enabled = true;
                        }));
                        return;
                    }
                    // A missing certificate ID, CheckCertExpire returning -1, or an empty
                    // signature of a sample string each restore the button and stop without
                    // decrypting. Only a null helper or an exception shows a message.
                    if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                    {
                        this.btnDecrypt.Invoke(new MethodInvoker(() =>
                        {
                            this.btnDecrypt.Text = "解密";
                            this.btnDecrypt.Enabled = true;
                        }));
                        return;
                    }
                    if (caHelper.CheckCertExpire() == -1)
                    {
                        this.btnDecrypt.Invoke(new MethodInvoker(() =>
                        {
                            this.btnDecrypt.Text = "解密";
                            this.btnDecrypt.Enabled = true;
                        }));
                        return;
                    }

                    if (string.IsNullOrEmpty(caHelper.SignData("123")))
                    {
                        this.btnDecrypt.Invoke(new MethodInvoker(() =>
                        {
                            this.btnDecrypt.Text = "解密";
                            this.btnDecrypt.Enabled = true;
                        }));
                        return;
                    }
                }
                catch (Exception exp)
                {
                    LogHelper.WriteLog(exp.Message, exp);
                    this.btnDecrypt.Invoke(new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("CA初始化失败！\r\n" + exp.Message);
                        this.btnDecrypt.Text = "解密";
                        this.btnDecrypt.Enabled = true;
                    }));
                    return;
                }
                bool isAllSucceed = true;
                // Walks every type group in dictionary order, "Other" included, and decrypts each
                // file synchronously on this worker thread. Each row passes through "02" and then
                // becomes "01" or "03".
                foreach (KeyValuePair<string, List<BidFileIndexItem>> pair in this.bidFileTypeDic)
                {
                    foreach (BidFileIndexItem item in pair.Value)
                    {
                        MethodInvoker methodInvoker = delegate
                        {
                            this.lbTitle.Text = "正在解密文件:" + (string)item.Name;
                            foreach (DocName name in docNameList)
                            {
                                if (name.FileId == item.FileId)
                                {
                                    name.IsDecode = "02";
                                    this.treeListView.RefreshObject(name);
                                    break;
                                }
                            }
                        };
                        this.Invoke(methodInvoker);
                        if (this.DecryptFile(strPath + "\\" + (string)item.FileName, strPath + "\\" + Path.GetFileNameWithoutExtension((string)item.FileName), caHelper))
                        {
                            // The Contains check keeps repeated runs from adding the same entry
                            // twice.
                            if (!decryptBidFileTypeDic[pair.Key].Contains(item))
                            {
                                decryptBidFileTypeDic[pair.Key].Add(item);
                            }
                            this.Invoke(new MethodInvoker(() =>
                            {
                                foreach (DocName name in docNameList)
                                {
                                    if (name.FileId == item.FileId)
                                    {
                                        name.IsDecode = "01";
                                        // Stores the decrypted file's size text, which the
                                        // FileSize getter returns while the row is "01".
                                        name.FileSize = "文件大小(已解密)：" + FileUtil.GetFileSizeString(strPath + "\\" + Path.GetFileNameWithoutExtension((string)item.FileName));
                                        this.treeListView.RefreshObject(name);
                                        break;
                                    }
                                }
                            }));
                        }
                        else
                        {
                            // One failure turns the final message red, but the loop goes on with
                            // the remaining files.
                            isAllSucceed = false;
                            this.Invoke(new MethodInvoker(() =>
                            {
                                foreach (DocName name in docNameList)
                                {
                                    if (name.FileId == item.FileId)
                                    {
                                        name.IsDecode = "03";
                                        this.treeListView.RefreshObject(name);
                                        break;
                                    }
                                }
                            }));
                        }
                    }
                }
                // Skips the final update if the control's handle no longer exists.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (isAllSucceed)
                        {
                            this.lbTitle.Text = "恭喜您！您的投标文件可以正常解密！请点击\"查看\"，核对文件内容，如有疑问请联系工作人员。";
                            this.lbTitle.ForeColor = Color.Green;
                        }
                        else
                        {
                            this.lbTitle.Text = "您的投标文件中有部分文件解密失败！请撤标后重新投递或与工作人员联系。";
                            this.lbTitle.ForeColor = Color.Red;
                        }
                        this.btnDecrypt.Text = "重新解密";
                        this.btnDecrypt.Enabled = true;
                    }));
                }
            }).Start();
        }

        /// <summary>
        /// Returns true only when a matching envelope entry exists, the helper reports success, and
        /// the output's MD5 equals the expected value.
        /// </summary>
        private bool DecryptFile(string inFile, string outFile, CAHelper caHelper)
        {
            try
            {
                foreach (DecryptFileInfo item in this.decEnvelop.DecryptFileInfoList)
                {
                    // Matches when the entry's FileID occurs anywhere in the input file name, and
                    // the first match in list order is used. Without any match the result is
                    // false.
                    if (Path.GetFileName(inFile).Contains(item.FileID))
                    {
                        // Decrypts the stored file key with the CA private key, and that key is
                        // then used to decrypt the file body.
                        string structDEBBuffer = caHelper.PriKeyDec(item.EncryptKey);
                        return caHelper.DecryptFile(inFile, outFile, structDEBBuffer) && this.GetMD5HashFromFile(outFile).Equals(item.OriFileMd5, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("解密文件失败", exp);
                // Any exception, including an MD5 failure on the output file, turns into false.
                return false;
            }
            return false;
        }

        private CAHelper GetCAHelperInstance(bool isShowForm)
        {
            // On the first call the helper is created, and null is returned if its COM object
            // failed to start. The field is cleared then, so the next call creates it again.
            if (this._caHelper == null)
            {
                this._caHelper = new CAHelper(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!this._caHelper.CAComObjInitSuccess)
                {
                    this._caHelper = null;
                    return null;
                }
            }
            else
            {
                // Re-initialises the existing helper when asked to, or when no CA is selected.
                if (isShowForm || !this._caHelper.HasSelectCA())
                {
                    this._caHelper.InitCaObject(ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!this._caHelper.HasCertId())
            {
                // Fetches the certificate ID whenever the helper has none yet, on both the new and
                // the reused path.
                this._caHelper.GetCertID();
            }
            return this._caHelper;
        }

        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex characters. Any failure is logged and
        /// rethrown with the message wrapped.
        /// </summary>
        private string GetMD5HashFromFile(string fileName)
        {
            try
            {
                using (FileStream file = new FileStream(fileName, System.IO.FileMode.Open))
                {
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                file.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // "x2" writes two lowercase hex digits per byte, so the 16-byte hash becomes
                    // 32 characters.
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("获取文件的MD5", exp);
                throw new Exception("GetMD5HashFromFile() fail,error:" + exp.Message);
            }
        }

        #region 私有成员
        /// <summary>
        /// Created in InitializeComponent, it owns imageList1 and is disposed in Dispose.
        /// </summary>
        private Container components = null;
        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form that hosts this control.
            this.ParentForm.Close();
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the layout: a header-less, owner-drawn detail tree in virtual mode, a title panel
        /// and a bottom panel. It also wires CellClick, CellOver, both button clicks and the Load
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeListView = new ObjectListViewEx.TreeListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelTitle = new Comm.Controls.VCL.PanelRound();
            this.btnDecrypt = new System.Windows.Forms.Button();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.lbLine = new System.Windows.Forms.Label();
            this.panelBidFileList = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbBidFileList = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelBidFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListView
            // 
            this.treeListView.AllowSelectNullItem = false;
            this.treeListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListView.GridLineStyle.HasLeftLine = false;
            this.treeListView.GridLineStyle.HasRightLine = false;
            this.treeListView.GridLineStyle.HasTopLine = false;
            this.treeListView.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.treeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.treeListView.Location = new System.Drawing.Point(7, 30);
            this.treeListView.Name = "treeListView";
            this.treeListView.OwnerDraw = true;
            this.treeListView.ShowGroups = false;
            this.treeListView.Size = new System.Drawing.Size(518, 151);
            this.treeListView.TabIndex = 0;
            this.treeListView.UseCompatibleStateImageBehavior = false;
            this.treeListView.View = System.Windows.Forms.View.Details;
            this.treeListView.VirtualMode = true;
            this.treeListView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.treeListView_CellClick);
            this.treeListView.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.treeListView_CellOver);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelTitle
            // 
            this.panelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitle.BorderColor = System.Drawing.Color.Gold;
            this.panelTitle.BorderLineWidth = 1;
            this.panelTitle.Controls.Add(this.btnDecrypt);
            this.panelTitle.Controls.Add(this.lbTitle);
            this.panelTitle.Location = new System.Drawing.Point(7, 5);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(8, 5, 8, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
            this.panelTitle.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panelTitle.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelTitle.Size = new System.Drawing.Size(518, 47);
            this.panelTitle.TabIndex = 1;
            // 
            // btnDecrypt
            // 
            this.btnDecrypt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecrypt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnDecrypt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecrypt.FlatAppearance.BorderSize = 0;
            this.btnDecrypt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDecrypt.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnDecrypt.ForeColor = System.Drawing.Color.White;
            this.btnDecrypt.Location = new System.Drawing.Point(414, 10);
            this.btnDecrypt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnDecrypt.Name = "btnDecrypt";
            this.btnDecrypt.Size = new System.Drawing.Size(90, 30);
            this.btnDecrypt.TabIndex = 3;
            this.btnDecrypt.Text = "解密";
            this.btnDecrypt.UseVisualStyleBackColor = false;
            this.btnDecrypt.Click += new System.EventHandler(this.btnDecrypt_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(162)))), ((int)(((byte)(215)))));
            this.lbTitle.Location = new System.Drawing.Point(14, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(394, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "请插入CAKEY后，点击“解密”按钮进行解密！";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 245);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(533, 60);
            this.panelBottom.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Gray;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(227, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(533, 58);
            this.panelTop.TabIndex = 4;
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.lbLine);
            this.panelCenter.Controls.Add(this.panelBidFileList);
            this.panelCenter.Controls.Add(this.treeListView);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 58);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(533, 187);
            this.panelCenter.TabIndex = 5;
            // 
            // lbLine
            // 
            this.lbLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(128)))), ((int)(((byte)(212)))));
            this.lbLine.Location = new System.Drawing.Point(161, 30);
            this.lbLine.Name = "lbLine";
            this.lbLine.Size = new System.Drawing.Size(332, 1);
            this.lbLine.TabIndex = 2;
            this.lbLine.Text = "label1";
            // 
            // panelBidFileList
            // 
            this.panelBidFileList.BackgroundImage = global::WELRITEC.BidFileDecrypt.Properties.Resources.title;
            this.panelBidFileList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelBidFileList.Controls.Add(this.pictureBox1);
            this.panelBidFileList.Controls.Add(this.lbBidFileList);
            this.panelBidFileList.Location = new System.Drawing.Point(7, 0);
            this.panelBidFileList.Name = "panelBidFileList";
            this.panelBidFileList.Size = new System.Drawing.Size(154, 31);
            this.panelBidFileList.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(128)))), ((int)(((byte)(212)))));
            this.pictureBox1.Location = new System.Drawing.Point(4, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lbBidFileList
            // 
            this.lbBidFileList.AutoSize = true;
            this.lbBidFileList.BackColor = System.Drawing.Color.Transparent;
            this.lbBidFileList.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbBidFileList.ForeColor = System.Drawing.Color.White;
            this.lbBidFileList.Location = new System.Drawing.Point(33, 3);
            this.lbBidFileList.Name = "lbBidFileList";
            this.lbBidFileList.Size = new System.Drawing.Size(99, 20);
            this.lbBidFileList.TabIndex = 0;
            this.lbBidFileList.Text = "投标文件列表";
            // 
            // UCBidFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Name = "UCBidFileList";
            this.Size = new System.Drawing.Size(533, 305);
            this.Load += new System.EventHandler(this.UCBidFileList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelBidFileList.ResumeLayout(false);
            this.panelBidFileList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
} 
