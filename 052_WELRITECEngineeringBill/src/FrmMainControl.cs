/*
 * Keeps one lazily created shared instance, reached through Manager, that other code calls for two
 * kinds of work: helpers for the UI and upkeep of the appendix index. The appendix index is a list
 * of FileIndexItemInfo saved as XML in the file BiddingAppendixIndex.xml under Consts.EditPath.
 * Every reader and writer loads the whole list from disk and writes the whole list back, so
 * nothing is cached between calls. Entries are matched by FileID when they are merged. The bill
 * entry is looked up by either IsBillFile or Type. The UI helpers embed forms in containers, style
 * an ObjectListView and check tree-node siblings for a duplicate name.
 */
namespace WELRITEC.EngineeringBill
{
    using Comm.Controls.VCL;
    using Comm.Library;
    using Comm.Library.FileTransfer;
    using Comm.Library.XML;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel;
    using WELRITEC.BaseModel.DataItems;
    using WELRITEC.MinTemplateModels.DataItems;
    using WELRITEC.Bill.HB.DBAdapter;
    using WELRITEC.EngineeringBill.Common;
    using WELRITEC.StructuralIndicators;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FrmMainControl
    {
        private static bool _isBatchUpdateDataItem;
        private static bool _isDoUpdateDataItemValue;
        private static bool _isGetSelectionEditorLeft;
        private static bool _isHasEditorAtPostion;
        /// <summary>
        /// Backing field for Manager; it stays null until Manager is first read.
        /// </summary>
        private static FrmMainControl _instance;
        private int _currEditorLeft = -1;
        private IDownloadFile _fileDownload;
        private IUploadFile _fileUpload;
        private DataItemList _dataItemList = null;
        private string _oldEditorValue = null;
        public List<string> _emptyBookmarkList = new List<string>();
        public HBZTBAdapter HBZTBAdapterInstance = null;
        public bool IsDocFileChanged = true;
        public bool IsNeedToEdited = true;

        /// <summary>
        /// The constructor is private, so code outside the class can only get the instance through
        /// Manager.
        /// </summary>
        private FrmMainControl()
        {
        }

        /// <summary>
        /// Loads the list once, merges every incoming item and writes once at the end. An item
        /// whose FileID is already present has its values copied into that entry, which keeps the
        /// entry's position; otherwise the item is appended. Appended items join the searched list,
        /// so duplicate FileIDs in the input collapse into one entry. Example: stored [A, B] and
        /// incoming [B', C, C'] give [A, B with B' values, C with C' values].
        /// </summary>
        public void BatchSaveQingDanIndex(List<FileIndexItemInfo> documentStructureInfos)
        {
            List<FileIndexItemInfo> appendixIndexList = this.GetAppendixIndexList();
            foreach (FileIndexItemInfo info in documentStructureInfos)
            {
                bool flag = false;
                foreach (FileIndexItemInfo info2 in appendixIndexList)
                {
                    if (info2.FileID == info.FileID)
                    {
                        // The loop breaks on the first match, so if the file already holds two
                        // entries with the same FileID, only the first is updated.
                        info2.CopyValue(info);
                        flag = true;
                        break;
                    }
                }
                if (!flag)
                {
                    appendixIndexList.Add(info);
                }
            }
            this.SaveAppendixIndexList(appendixIndexList);
        }

        /// <summary>
        /// A missing file is a no-op, and any exception is swallowed, so the caller cannot tell
        /// whether the delete succeeded.
        /// </summary>
        public void DeleteAppendixIndexList(string _fileNameWithExt)
        {
            try
            {
                string path = Path.Combine(Consts.EditPath, _fileNameWithExt);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A Form must have TopLevel set to false before it can take a parent, and it is kept
        /// hidden while it is reparented. The parent's existing children are removed first, so the
        /// new control is the parent's only child and fills it.
        /// </summary>
        public void EmbedControl(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form) 
                    (control)).TopLevel = false;
                ((Form) 
                    (control)).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            parentControl.Controls.Clear();
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        /// <summary>
        /// Same as EmbedControl, except the parent's existing children stay, so this control fills
        /// the parent alongside them.
        /// </summary>
        public void EmbedControlNoClear(Control control, Control parentControl)
        {
            if (control is Form)
            {
                ((Form) 
                    (control)).TopLevel = false;
                ((Form) 
                    (control)).FormBorderStyle = FormBorderStyle.None;
                control.Visible = false;
            }
            control.Parent = parentControl;
            control.Dock = DockStyle.Fill;
            control.Visible = true;
        }

        /// <summary>
        /// A missing file yields an empty list, so callers can add items and save. The root name
        /// "fileItemList" must match the one SaveAppendixIndexList writes.
        /// </summary>
        public List<FileIndexItemInfo> GetAppendixIndexList()
        {
            string filePath = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            if (!File.Exists(filePath))
            {
                return new List<FileIndexItemInfo>();
            }
            return XmlSerializerHelper.DeserializerFromFile<List<FileIndexItemInfo>>(filePath, "fileItemList");
        }

        public DocProps GetDocProps()
        {
            // Path.GetDirectoryName of the combined path gives back Consts.EditPath, so this
            // overload reads DocProps.xml from the edit folder. The result is null when that file
            // is absent.
            string dirPath = Path.Combine(Consts.EditPath, "DocProps.xml");
            return this.GetDocProps(Path.GetDirectoryName(dirPath));
        }

        public DocProps GetDocProps(string path)
        {
            DocProps docProps = null;
            string filePath = Path.Combine(path, "DocProps.xml");
            if (File.Exists(filePath))
            {
                docProps = XmlSerializerHelper.DeserializerFromFile<DocProps>(filePath);
            }
            return docProps;
        }

        /// <summary>
        /// Returns the first entry flagged IsBillFile, or null when no entry is flagged.
        /// ReadQingDanIndex does the same lookup by Type instead.
        /// </summary>
        public FileIndexItemInfo GetQingDanItem()
        {
            List<FileIndexItemInfo> appendixIndexList = this.GetAppendixIndexList();
            foreach (FileIndexItemInfo info in appendixIndexList)
            {
                if (info.IsBillFile)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Overwrites any file of the same name in Consts.EditPath, using docId as the file name. A
        /// failed copy throws rather than returning false.
        /// </summary>
        public bool ImportDocument(string path, string docId)
        {
            string str = Path.Combine(Consts.EditPath, docId);
            File.Copy(path, str, true);
            return File.Exists(str);
        }

        /// <summary>
        /// Unlike EmbedControl, this method makes the form visible before it joins the panel, and
        /// it clears the panel's existing children first.
        /// </summary>
        public void PanelAddForm(Panel p, Form f)
        {
            f.TopLevel = false;
            f.Visible = true;
            f.Dock = DockStyle.Fill;
            f.FormBorderStyle = FormBorderStyle.None;
            p.Controls.Clear();
            p.Controls.Add(f);
        }

        public FileIndexItemInfo ReadQingDanIndex()
        {
            List<FileIndexItemInfo> appendixIndexList = this.GetAppendixIndexList();
            foreach (FileIndexItemInfo info in appendixIndexList)
            {
                // The comparison is exact and case-sensitive, so "Bill" would not match.
                if (info.Type == "bill")
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces the whole file with the given list, so an item left out of the list is removed
        /// from the index.
        /// </summary>
        public void SaveAppendixIndexList(List<FileIndexItemInfo> list)
        {
            string filePath = Path.Combine(Consts.EditPath, "BiddingAppendixIndex.xml");
            
            XmlSerializerHelper.SerializerToFile(list, "fileItemList", filePath);
        }

        /// <summary>
        /// Single-item form of BatchSaveQingDanIndex: it updates the first entry with a matching
        /// FileID, or appends the item, and writes the file exactly once on either path.
        /// </summary>
        public void SaveQingDanIndex(FileIndexItemInfo documentStructureInfo)
        {
            List<FileIndexItemInfo> appendixIndexList = this.GetAppendixIndexList();
            foreach (FileIndexItemInfo info in appendixIndexList)
            {
                if (info.FileID == documentStructureInfo.FileID)
                {
                    info.CopyValue(documentStructureInfo);
                    this.SaveAppendixIndexList(appendixIndexList);
                    return;
                }
            }
            appendixIndexList.Add(documentStructureInfo);
            this.SaveAppendixIndexList(appendixIndexList);
        }

        /// <summary>
        /// Selected rows, unfocused selected rows and hot rows share one colour pair. Grid lines
        /// are drawn only on the bottom, left and right of cells.
        /// </summary>
        public void SetOlvStyle(ObjectListView olv, int headerHeight, int rowHeight)
        {
            olv.AlternateRowBackColor = Color.FromArgb(0xf7, 0xf9, 0xfc);
            olv.BackColor = Color.White;
            olv.RowHeight = rowHeight;
            olv.ForeColor = Color.FromArgb(0x60, 0x62, 0x66);
            olv.SelectedBackColor = Color.FromArgb(0xff, 0xec, 230);
            olv.SelectedForeColor = Color.FromArgb(0x60, 0x62, 0x66);
            olv.UnfocusedSelectedBackColor = Color.FromArgb(0xff, 0xec, 230);
            olv.UnfocusedSelectedForeColor = Color.FromArgb(0x60, 0x62, 0x66);
            olv.GridLineStyle.HasTopLine = false;
            olv.GridLineStyle.HasBottomLine = true;
            olv.GridLineStyle.HasLeftLine = true;
            olv.GridLineStyle.HasRightLine = true;
            olv.GridLineStyle.LineColor = Color.FromArgb(0xdf, 230, 0xec);
            olv.HeaderMinimumHeight = headerHeight;
            olv.HeaderFormatStyle.Hot.BackColor = Color.FromArgb(0xe2, 0xe7, 0xee);
            olv.HeaderFormatStyle.Hot.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            olv.HeaderFormatStyle.Normal.BackColor = Color.FromArgb(0xe2, 0xe7, 0xee);
            olv.HeaderFormatStyle.Normal.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            HotItemStyle style = new HotItemStyle {
                BackColor = Color.FromArgb(0xff, 0xec, 230),
                ForeColor = Color.FromArgb(0x60, 0x62, 0x66)
            };
            olv.HotItemStyle = style;
        }

        /// <summary>
        /// Collects the text of every sibling except tn itself by walking PrevNode and NextNode,
        /// then asks VerifyInformation.HasDuplicate whether str appears among them. Any exception,
        /// including one from a null tn, is logged and reported as false, which means no duplicate.
        /// </summary>
        public bool TreeNodeHasExists(TreeNode tn, string str)
        {
            try
            {
                List<string> list = new List<string>();
                for (TreeNode prevNode = tn.PrevNode; prevNode != null; prevNode = prevNode.PrevNode)
                {
                    list.Add(prevNode.Text);
                }
                for (TreeNode nextNode = tn.NextNode; nextNode != null; nextNode = nextNode.NextNode)
                {
                    list.Add(nextNode.Text);
                }
                return VerifyInformation.HasDuplicate(str, list);
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("", exception);
                return false;
            }
        }

        /// <summary>
        /// Creates the single instance on the first read and returns that same instance on every
        /// later read.
        /// </summary>
        public static FrmMainControl Manager
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FrmMainControl();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Holds whatever list a caller stores here; it is null until it is set.
        /// </summary>
        public DataItemList DataItemList
        {
            get
            {
                return this._dataItemList;
            }
            set
            {
                this._dataItemList = value;
            }
        }
    }
}
