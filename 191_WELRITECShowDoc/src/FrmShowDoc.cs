/*
 * Shows a Word document as a PDF inside an embedded PDF viewer, next to a right-hand panel of
 * editable data items grouped by type and picked from a vertical navigation strip. Loading runs in
 * two background stages. The first reads the document's data-item and bookmark schemas, merges
 * them and seeds values from the caller's inline list. The second, back on the UI thread, builds
 * the navigation labels while the document is converted to a temporary PDF and loaded into the
 * viewer. Control edits are collected in _modifyBookmark by bookmark name, and the save button
 * writes them into the document, copies values back to the inline list and regenerates the PDF.
 * PDFEditor is static, so every instance of the form uses one shared viewer.
 */
using Aspose.Words.Properties;
using Comm.Controls.Asynchronous;
using Comm.Controls.VCL;
using Comm.Library;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.DataItems;
using WELRITEC.DevLocalization;
using PDF.Helper;
using PDF.Interface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.XML;

namespace WELRITEC.ShowDoc
{
    public partial class FrmShowDoc : Form
    {
        /// <summary>
        /// Passes straight through to the shared viewer, so it reads or sets the page of whatever
        /// PDF the viewer has loaded at that moment.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return PDFEditor.CurrPage;
            }
            set
            {
                PDFEditor.CurrPage = value;
            }
        }

        /// <summary>
        /// Path of the Word document being shown; every FrmControl call in this form reads or
        /// writes this file, and OpenDocFile compares against it to decide whether to reload.
        /// </summary>
        public string _docPath = null;
        /// <summary>
        /// Latest generated PDF. Most regenerations create a new GUID-named file in TEMP, but
        /// UpdateBookmarksAndPdf overwrites this same path.
        /// </summary>
        public string _pdfPath = null;
        /// <summary>
        /// Static, so one viewer is shared by all instances; each constructor call replaces it
        /// through InitPdfControl.
        /// </summary>
        private static IPdf PDFEditor = null;
        /// <summary>
        /// Navigation labels in creation order, one per distinct data item type; the first one is
        /// selected automatically after they are built.
        /// </summary>
        private List<Label> _navList = new List<Label>();
        /// <summary>
        /// Label currently selected; InitEditControl uses it as the cache key into _editPanel, so
        /// it must be set before that call.
        /// </summary>
        private Label _currentNav = null;
        /// <summary>
        /// One CurrentBookmark per data item, created on first jump and reused on later clicks; it
        /// is accessed from pool threads.
        /// </summary>
        private List<CurrentBookmark> _bookmarkList = new List<CurrentBookmark>();
        /// <summary>
        /// Bookmark highlighted last, kept so the next jump can reset it to white before
        /// highlighting another.
        /// </summary>
        private string _bookmarkHasBackColor = null;
        /// <summary>
        /// Pending edits, keyed by bookmark name with the new text as value; an empty dictionary
        /// means there is nothing unsaved (see IsSaved).
        /// </summary>
        private Dictionary<string, string> _modifyBookmark = new Dictionary<string, string>();
        /// <summary>
        /// Items merged from the document's two schemas; their DataItemValue is overwritten as the
        /// user edits controls.
        /// </summary>
        private DataItemList _dataItemListDoc = null;
        /// <summary>
        /// Caller-supplied items: they provide starting values and read-only flags, and they
        /// receive the saved values in UpdateBookmarks.
        /// </summary>
        private DataItemList _dataItemListInline = null;
        /// <summary>
        /// Edit panel built for each navigation label, so switching back shows the same controls
        /// with their unsaved text instead of rebuilding them.
        /// </summary>
        private Dictionary<Label, Panel> _editPanel = new Dictionary<Label, Panel>();
        /// <summary>
        /// When true, JumpToBookmark also recolours bookmarks in the document and reconverts it to
        /// PDF before changing page.
        /// </summary>
        private bool _isChangeBackColor = false;

        /// <summary>
        /// InitializeComponent must run before InitPdfControl, because the viewer is added into
        /// pnlPDF. The actual loading is deferred to the Load event, and the save button stays
        /// disabled until an edit is recorded.
        /// </summary>
        public FrmShowDoc(string docPath, DataItemList dataItemListInline)
        {
            InitializeComponent();
            Localizer.Active = new DateEditLocal();
            _dataItemListInline = dataItemListInline;
            _docPath = docPath;
            btnReloadFile.Enabled = false;
            InitPdfControl();
        }

        /// <summary>
        /// Reloads only when the path differs, ignoring case; reopening the same path does nothing
        /// and keeps any pending edits. Otherwise cached panels and pending edits are dropped
        /// because they belong to the old document, and the viewer's document is closed before the
        /// background reload starts.
        /// </summary>
        public void OpenDocFile(string docPath, DataItemList dataItemListInline)
        {
            if (!docPath.Equals(_docPath, StringComparison.CurrentCultureIgnoreCase))
            {
                _editPanel.Clear();
                _modifyBookmark.Clear();
                _dataItemListInline = dataItemListInline;
                _docPath = docPath;
                PDFEditor.CloseDoc(1);
                btnReloadFile.Enabled = false;
                AsyncInitDataItemAndPdf();
            }
        }

        #region 初始化

        /// <summary>
        /// Starts the first background load once the form exists, so the Invoke calls made from
        /// pool threads have a window handle to marshal to.
        /// </summary>
        private void FrmShowDoc_Load(object sender, EventArgs e)
        {
            AsyncInitDataItemAndPdf();
        }

        /// <summary>
        /// 异步初始化数据项
        /// </summary>
        private void AsyncInitDataItemAndPdf()
        {
            // The overlay stays up through both stages; only the end of AsyncInitEditControlAndPdf
            // hides it.
            asynchLoaderCreateFile.Visible = true;
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                // Reading the schemas opens the document, so this runs on a pool thread to keep
                // the UI responsive.
                string dataSchema = FrmControl.GetDataItemSchema(_docPath);
                string bookmarkSchema = FrmControl.GetBookmarkSchema(_docPath);
                DataItemList tempDataItemList = new DataItemList();
                DataItemList dataItemListBookmark = new DataItemList();
                // An empty schema leaves the freshly created empty list in place, so the AddRange
                // below always has a non-null list to work with.
                if (!string.IsNullOrEmpty(dataSchema))
                {
                    tempDataItemList = XmlSerializerHelper.Deserializer<DataItemList>(dataSchema);
                }
                if (!string.IsNullOrEmpty(bookmarkSchema))
                {
                    dataItemListBookmark = XmlSerializerHelper.Deserializer<DataItemList>(bookmarkSchema);
                }
                // Bookmark items are appended after the data items, so their type comes later in
                // the navigation strip.
                tempDataItemList.ItemList.AddRange(dataItemListBookmark.ItemList);
                _dataItemListDoc = tempDataItemList;

                // Matching is by exact DataItemId. A matching inline value replaces the schema
                // value, and items with no match keep whatever the schema held.
                _dataItemListDoc.ItemList.ForEach(x =>
                {
                    DataItem tempDataItem = _dataItemListInline.ItemList.Find(y => y.DataItemId == x.DataItemId);
                    if (tempDataItem != null)
                    {
                        x.DataItemValue = tempDataItem.DataItemValue;
                    }
                });
                // Invoke blocks this pool thread until the UI thread has started the next stage.
                Invoke(new MethodInvoker(AsyncInitEditControlAndPdf));
            });
        }

        /// <summary>
        /// 异步初始化右侧编辑项目
        /// </summary>
        private void AsyncInitEditControlAndPdf()
        {
            asynchLoaderCreateFile.Visible = true;
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                //同步加载导航按钮
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Posted with BeginInvoke, so the navigation and edit controls appear while
                    // the PDF conversion below is still running.
                    InitNavControl(_dataItemListDoc);
                    picLoading.Visible = false;
                }));

                string msg = "";
                // A fresh name per conversion, e.g. %TEMP%\ followed by 32 hex digits and ".pdf",
                // so an older file still open in the viewer is never overwritten.
                string pdfPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Guid.NewGuid().ToString("N")) + ".pdf";
                _pdfPath = pdfPath;
                // ToPdf reports problems through msg; an empty msg is treated as success.
                FrmControl.ToPdf(_docPath, out msg, pdfPath);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (string.IsNullOrEmpty(msg))
                    {
                        PDFEditor.LoadFile(pdfPath);
                    }
                    else
                    {
                        LogHelper.WriteLog("生成PDF失败，" + msg);
                        FrmMessage.Show("生成PDF失败，" + msg);
                    }
                    // Runs after both success and failure, so the overlay never stays up after a
                    // failed conversion.
                    asynchLoaderCreateFile.Visible = false;
                }));
            });
        }

        /// <summary>
        /// Clears both the edit area and the navigation strip before rebuilding. A null or empty
        /// list shows only the centred "no editable items" label.
        /// </summary>
        private void InitNavControl(DataItemList dataItemList)
        {
            pnlEditControl.Controls.Clear();
            pnlToolBar.Controls.Clear();
            _navList.Clear();
            if (dataItemList == null || dataItemList.ItemList == null || dataItemList.ItemList.Count == 0)
            {
                lblTips.Visible = true;
                lblTips.Location = new Point((pnlEditControl.Width - lblTips.Width) / 2, (pnlEditControl.Height - lblTips.Height) / 2);
                pnlEditControl.Controls.Add(lblTips);
            }
            else
            {
                // Distinct types in first-appearance order; each becomes one navigation label.
                List<string> typeList = new List<string>();
                foreach (var item in dataItemList.ItemList)
                {
                    if (!typeList.Contains(item.DataItemType))
                    {
                        typeList.Add(item.DataItemType);
                    }
                }

                int y = 15;
                int lastLableY = 20;
                // Labels stack downward starting at the header's height (37 in the designer), with
                // a 5-pixel gap after each one.
                int lastLableHeight = panelEx1.Height;
                int lblNavDiwValue = 15;
                foreach (var dataTypeItem in typeList)
                {
                    y = 15;
                    string dataType = dataTypeItem;
                    // Only the displayed text changes; the Tag filter below still uses the
                    // original type string, so those items stay grouped correctly.
                    if (dataType == "位置书签")
                    {
                        dataType = "其他信息";
                    }
                    string displayText = "";
                    // Builds vertical text with one character per line, e.g. a three-character
                    // type "ABC" becomes "A\nB\nC".
                    for (int dataTypeIndex = 0; dataTypeIndex < dataType.Length; dataTypeIndex++)
                    {
                        displayText += dataType[dataTypeIndex];
                        if (dataTypeIndex < dataType.Length - 1)
                        {
                            displayText += "\n";
                        }
                    }
                    Label lblNav = new Label();
                    lblNav.BackColor = Color.FromArgb(214, 230, 253);
                    lblNav.Text = displayText;
                    lblNav.AutoSize = false;
                    lblNav.TextAlign = ContentAlignment.MiddleCenter;
                    // Height is one character's line height times displayText.Length, and that
                    // length includes the newlines, so a four-character type gives 7 line heights.
                    lblNav.Size = new Size(pnlToolBar.Width, TextRenderer.MeasureText("位", lblNav.Font).Height * displayText.Length);
                    pnlToolBar.Controls.Add(lblNav);
                    // X is toolbar width minus label width, which is 0 because the label was just
                    // given the toolbar's width.
                    lblNav.Location = new Point(pnlToolBar.Width - lblNav.Width, lastLableHeight);
                    lastLableHeight = lastLableHeight + lblNav.Height + 5;
                    lblNav.Click += new EventHandler(lblNavClick);
                    // The Tag holds this type's items, and lblNavClick passes them to
                    // InitEditControl.
                    lblNav.Tag = dataItemList.ItemList.FindAll(x => x.DataItemType == dataTypeItem);
                    _navList.Add(lblNav);
                }
                if (_navList.Count > 0)
                {
                    // Selects the first type programmatically; the handler does not read the event
                    // args, so null is acceptable.
                    lblNavClick(_navList[0], null);
                }
            }
        }

        #endregion

        private void lblNavClick(object sender, System.EventArgs e)
        {
            // _currentNav is set before InitEditControl because that method looks up and stores
            // its cached panel under this label.
            Label navLabel = sender as Label;
            _currentNav = navLabel;
            InitEditControl(navLabel.Tag as List<DataItem>);

            // Resets every label to the normal colours, then marks the clicked one with the accent
            // colour.
            foreach (var lblNav in _navList)
            {
                lblNav.BackColor = Color.FromArgb(214, 230, 253);
                lblNav.ForeColor = Color.Black;
            }
            navLabel.BackColor = Color.FromArgb(255, 97, 96);
            navLabel.ForeColor = Color.White;
        }

        #region 编辑项目

        /// <summary>
        /// Shows a loading panel, then either re-shows the cached panel for the current navigation
        /// label or builds a new panel with one label and one input per item, laid out top to
        /// bottom.
        /// </summary>
        public void InitEditControl(List<DataItem> dataItems)
        {
            //清除控件
            pnlEditControl.Controls.Clear();
            // The loading panel is added back after Clear and docked to fill, so it covers the
            // area while controls are built.
            pnlEditControl.Controls.Add(pnlLoading);
            pnlLoading.Dock = DockStyle.Fill;
            pnlLoading.Visible = true;
            pnlLoading.BringToFront();
            // Refresh paints the loading panel now, because the build below runs synchronously on
            // the UI thread.
            pnlLoading.Refresh();
            // For a cached panel, dataItems is ignored and the existing controls, with their
            // current text, are shown again.
            if (_editPanel.ContainsKey(_currentNav))
            {
                pnlEditControl.Controls.Add(_editPanel[_currentNav]);
                _editPanel[_currentNav].Visible = true;
                _editPanel[_currentNav].BringToFront();
                _editPanel[_currentNav].Focus();
                return;
            }
            // x is the left edge of the current row, lastY the running top position, and diw_y the
            // gap after each input.
            int x = 15;
            int lastY = 20;
            int diw_y = 15;
            PanelEx pnlEx = new PanelEx();
            pnlEx.AutoScroll = true;
            pnlEx.Size = pnlEditControl.Size;
            pnlEx.BorderRenderStyle = pnlEditControl.BorderRenderStyle;
            pnlEx.Dock = DockStyle.Fill;
            pnlEx.Click += new EventHandler((object ex, EventArgs ey) => { pnlEx.Focus(); });
            pnlEx.Scroll += new ScrollEventHandler((object ex, ScrollEventArgs ey) => { pnlEx.Refresh(); });
            // Cached before it is filled, so a later click on the same label reuses it.
            _editPanel.Add(_currentNav, pnlEx);
            pnlEditControl.Controls.Add(pnlEx);
            foreach (var dataItem in dataItems)
            {
                //检查该数据项是否只读
                bool isEditabled = true;
                // Read-only status comes from the inline list: only a value equal to "true",
                // ignoring case, disables the input. Items missing from the inline list stay
                // editable.
                DataItem tempDataitem = _dataItemListInline.ItemList.Find(item => item.DataItemId == dataItem.DataItemId);
                if (tempDataitem != null)
                {
                    if (!string.IsNullOrEmpty(tempDataitem.DataItemReadOnly) && tempDataitem.DataItemReadOnly.ToLower() == "true")
                    {
                        isEditabled = false;
                    }
                }
                x = 15;
                //名称label
                Label lblItem = new Label();
                lblItem.Tag = dataItem;
                lblItem.Text = dataItem.DataItemName + "：";
                lblItem.Cursor = Cursors.Hand;
                lblItem.AutoSize = false;
                lblItem.AutoEllipsis = true;
                // Fixed width of 210 with an ellipsis, so long names are cut off instead of
                // widening the panel.
                lblItem.Size = new Size(210, lblItem.Height);
                lblItem.Location = new Point(x, lastY);
                // Clicking an item's name scrolls the viewer to that item's bookmark (see
                // JumpToBookmark).
                lblItem.Click += new EventHandler(JumpToBookmark);
                lblItem.MouseEnter += new EventHandler((object s, EventArgs ex) => { lblItem.ForeColor = Color.FromArgb(255, 97, 96); });
                lblItem.MouseLeave += new EventHandler((object s, EventArgs ex) => { lblItem.ForeColor = Color.Black; });
                lblItem.MouseDown += new MouseEventHandler((object s, MouseEventArgs ex) => { lblItem.ForeColor = Color.FromArgb(235, 77, 76); });
                lblItem.MouseUp += new MouseEventHandler((object s, MouseEventArgs ex) => { lblItem.ForeColor = Color.FromArgb(255, 97, 96); });
                pnlEx.Controls.Add(lblItem);
                // The input for this item is placed directly under its name label.
                lastY = lastY + lblItem.Height;

                if (dataItem.DataItemType == "位置书签")
                {
                    // This branch places three buttons side by side, with x advancing by each
                    // button's width. The row then advances by one button's height plus the gap.
                    if (dataItem.DataType == "02")
                    {
                        //导出按钮
                        Button btnExport = new Button();
                        btnExport.Tag = dataItem;
                        btnExport.Text = "导出";
                        btnExport.Click += new EventHandler(ExportFile);
                        btnExport.Location = new Point(x, lastY);
                        pnlEx.Controls.Add(btnExport);
                        x = x + btnExport.Width;

                        //导入按钮
                        Button btnImport = new Button();
                        btnImport.Tag = dataItem;
                        btnImport.Text = "导入";
                        btnImport.Location = new Point(x, lastY);
                        btnImport.Click += new EventHandler(ImportFile);
                        pnlEx.Controls.Add(btnImport);
                        x = x + btnImport.Width;

                        //编辑按钮
                        Button btnEdit = new Button();
                        btnEdit.Tag = dataItem;
                        btnEdit.Text = "编辑";
                        btnEdit.Location = new Point(x, lastY);
                        btnEdit.Click += new EventHandler(EditFile);
                        pnlEx.Controls.Add(btnEdit);

                        lastY = (btnImport.Size).Height + diw_y + lastY;
                    }
                    else
                    {
                        //内容textBox
                        TextBox tx = new TextBox();
                        // The multi-line box grows to 180 pixels while focused and returns to its
                        // initial height when focus leaves.
                        tx.Multiline = true;
                        tx.ScrollBars = ScrollBars.Both;
                        tx.GotFocus += new EventHandler((object s, EventArgs ex) => { tx.Height = 180; });
                        // Captured once, before any focus change, so LostFocus always restores the
                        // box's original height.
                        int defaultHeight = tx.Height;
                        tx.LostFocus += new EventHandler((object s, EventArgs ex) => { tx.Height = defaultHeight; });
                        tx.Enabled = isEditabled;
                        tx.Tag = dataItem;
                        // The text is filled in later on a pool thread, and the change handler is
                        // attached only after that, so loading the text is not recorded as an
                        // edit.
                        AsyncGetBookMarkContentByName(tx, _docPath, dataItem, true);
                        tx.Location = new Point(x, lastY);
                        tx.Size = new Size(200, tx.Height);
                        pnlEx.Controls.Add(tx);
                        lastY = tx.Size.Height + diw_y + lastY;
                        // Repaints the spinner between items while the panel is being built.
                        this.picLoading2.Refresh();
                    }
                }
                else
                {
                    //如果输入字段类型是日期时间，特殊处理
                    if ((dataItem.DataType == "datetime"))
                    {
                        // The date editor shows only the picker (the text editor is hidden), and a
                        // format string on the item sets both display and mask; otherwise it falls
                        // back to date with hours and minutes.
                        DevExpress.XtraEditors.DateEdit dateEdit = new DateEdit();
                        dateEdit.Enabled = isEditabled;
                        dateEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                        dateEdit.Size = new Size(200, dateEdit.Height);
                        dateEdit.Tag = dataItem;
                        // The value is set before TextChanged is attached, so the initial value is
                        // not recorded as an edit.
                        dateEdit.Text = dataItem.DataItemValue;
                        if (!string.IsNullOrEmpty(dataItem.FormatString))
                        {
                            dateEdit.Properties.DisplayFormat.FormatString = dataItem.FormatString;
                            dateEdit.Properties.EditMask = dataItem.FormatString;
                        }
                        else
                        {
                            dateEdit.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
                            dateEdit.Properties.EditMask = "yyyy-MM-dd HH:mm";
                        }
                        // Time editing is turned on only when the mask contains hours, e.g.
                        // "yyyy-MM-dd HH:mm" but not "yyyy-MM-dd".
                        if (dateEdit.Properties.EditMask.Contains("HH"))
                        {
                            dateEdit.Properties.VistaDisplayMode = DefaultBoolean.True;
                            dateEdit.Properties.VistaEditTime = DefaultBoolean.True;
                        }
                        dateEdit.Location = new Point(x, lastY);
                        pnlEx.Controls.Add(dateEdit);
                        lastY = dateEdit.Size.Height + diw_y + lastY;
                        dateEdit.TextChanged += new EventHandler(TxtChangedEvent);
                    }

                    // A null option string becomes empty, so Split gives one empty option; "A,B"
                    // gives two options. The type checks below are independent ifs, not else-ifs.
                    if (dataItem.DataOptions == null) dataItem.DataOptions = "";
                    string[] options = dataItem.DataOptions.Split(',');
                    if (dataItem.EditType == "dropdownlist")
                    {
                        // A fixed list: the stored value is selected through SelectedValue after
                        // binding, and only after that is the change handler attached.
                        ComboBox cbx = new ComboBox();
                        cbx.Enabled = isEditabled;
                        cbx.Tag = dataItem;
                        cbx.DropDownStyle = ComboBoxStyle.DropDownList;
                        cbx.Size = new Size(200, cbx.Height);
                        List<ComboBoxValueClass> comboBoxClass = new List<ComboBoxValueClass>();
                        foreach (string option in options)
                        {
                            string value = option;
                            if (value == null)
                            {
                                continue;
                            }
                            ComboBoxValueClass temp = new ComboBoxValueClass();
                            temp.display = value;
                            temp.value = value;
                            comboBoxClass.Add(temp);
                        }
                        cbx.DisplayMember = "display";
                        cbx.ValueMember = "value";
                        cbx.DataSource = comboBoxClass;
                        cbx.Location = new Point(x, lastY);
                        pnlEx.Controls.Add(cbx);
                        cbx.SelectedValue = dataItem.DataItemValue;
                        lastY += cbx.Size.Height + diw_y;
                        cbx.SelectedValueChanged += new EventHandler(TxtChangedEvent);
                    }
                    if (dataItem.EditType == "editorDropdownlist")
                    {
                        // An editable combo whose first entry is blank, so it can be cleared. Both
                        // TextChanged and SelectedValueChanged record edits; recording the same
                        // value twice just overwrites the same entry.
                        ComboBox cbx = new ComboBox();
                        cbx.Enabled = isEditabled;
                        cbx.Tag = dataItem;
                        cbx.DropDownStyle = ComboBoxStyle.DropDown;
                        cbx.Size = new Size(200, cbx.Height);
                        //第一个值设为空
                        List<ComboBoxValueClass> comboBoxClass = new List<ComboBoxValueClass>();
                        comboBoxClass.Add(new ComboBoxValueClass());
                        foreach (string option in options)
                        {
                            string value = option;
                            if (value == null)
                            {
                                continue;
                            }
                            ComboBoxValueClass temp = new ComboBoxValueClass();
                            temp.display = value;
                            temp.value = value;
                            comboBoxClass.Add(temp);
                        }
                        cbx.DisplayMember = "display";
                        cbx.ValueMember = "value";
                        cbx.DataSource = comboBoxClass;
                        cbx.Location = new Point(x, lastY);
                        pnlEx.Controls.Add(cbx);
                        cbx.Text = dataItem.DataItemValue;
                        lastY += cbx.Size.Height + diw_y;
                        cbx.TextChanged += new EventHandler(TxtChangedEvent);
                        cbx.SelectedValueChanged += new EventHandler(TxtChangedEvent);
                    }

                    // Items with no EditType, other than datetime items, fall back to a plain text box.
                    if (dataItem.DataType != "datetime" && (dataItem.EditType == "edit" || (dataItem.EditType == "PaymentType") || (string.IsNullOrEmpty(dataItem.EditType))))
                    {
                        //内容textBox
                        TextBox tx = new TextBox();
                        tx.Enabled = isEditabled;
                        tx.Tag = dataItem;
                        tx.Size = new Size(200, tx.Height);
                        // The value is set before TextChanged is attached, so only real user edits
                        // reach _modifyBookmark.
                        tx.Text = dataItem.DataItemValue;
                        tx.Location = new Point(x, lastY);
                        pnlEx.Controls.Add(tx);
                        lastY = tx.Size.Height + diw_y + lastY;
                        tx.TextChanged += new EventHandler(TxtChangedEvent);
                    }
                }
            }
            // Brought to the front so it covers the loading panel underneath.
            pnlEx.BringToFront();
            // A control can have only one parent, so adding lblTips here moves it off whichever
            // panel showed it before.
            if (pnlEx.Controls.Count == 0)
            {
                lblTips.Visible = true;
                lblTips.Location = new Point((pnlEx.Width - lblTips.Width) / 2, (pnlEx.Height - lblTips.Height) / 2);
                pnlEx.Controls.Add(lblTips);
            }
            pnlEx.Focus();
        }

        /// <summary>
        /// Reads the bookmark's text on a pool thread and writes it into the box on the UI thread.
        /// isFullName is passed through to FrmControl unchanged.
        /// </summary>
        private void AsyncGetBookMarkContentByName(TextBox tx, string docPath, DataItem dataItem, bool isFullName)
        {
            ThreadPool.QueueUserWorkItem(obj =>
            {
                string content = FrmControl.GetBookMarkContentByName(docPath, dataItem.DataItemId, isFullName);
                Invoke(new MethodInvoker(() =>
                {
                    // Bare carriage returns become CR LF, which a multi-line TextBox needs in
                    // order to show line breaks.
                    content = content.Replace("\r", "\r\n");
                    tx.Text = content;
                    // Attached only after the initial text is set, so that text is not treated as
                    // an edit.
                    tx.TextChanged += new EventHandler(TxtChangedEvent);
                }));
            });
        }

        /// <summary>
        /// One handler shared by every input type: the control's Tag carries its DataItem, and Text
        /// carries the new value.
        /// </summary>
        private void TxtChangedEvent(object sender, System.EventArgs e)
        {
            Control baseControl = sender as Control;
            DataItem dataItem = baseControl.Tag as DataItem;
            AddToModifyBookmark(dataItem, baseControl.Text);
        }

        /// <summary>
        /// Records the value under bookmark names. An id already containing "gxebd" is used
        /// directly; otherwise every bookmark returned for the prefix "gxebd_" plus the id gets the
        /// same value. Entries whose value matches the inline list are then dropped.
        /// </summary>
        private void AddToModifyBookmark(DataItem dataItem, string bookmarkValue)
        {
            string dataItemBookmarkId = dataItem.DataItemId;
            dataItem.DataItemValue = bookmarkValue;
            if (dataItemBookmarkId.Contains("gxebd"))
            {
                if (_modifyBookmark.ContainsKey(dataItemBookmarkId))
                {
                    _modifyBookmark[dataItemBookmarkId] = bookmarkValue;
                }
                else
                {
                    _modifyBookmark.Add(dataItemBookmarkId, bookmarkValue);
                }
            }
            else
            {
                List<string> list = FrmControl.GetBookMarkListByName(_docPath, "gxebd_" + dataItemBookmarkId);
                foreach (string tempId in list)
                {
                    if (_modifyBookmark.ContainsKey(tempId))
                    {
                        _modifyBookmark[tempId] = bookmarkValue;
                    }
                    else
                    {
                        _modifyBookmark.Add(tempId, bookmarkValue);
                    }
                }
            }
            // Iterates over a snapshot, so entries can be removed from the dictionary inside the
            // loop.
            List<KeyValuePair<string, string>> tempBookmark = _modifyBookmark.ToList();
            foreach (var temp in tempBookmark)
            {
                // Picks the inline item whose id appears in the key, ignoring case, preferring the
                // longest id; e.g. key "gxebd_Name_2" with ids "Name" and "Name_2" picks "Name_2".
                // An edit typed back to its original value is thus no longer pending.
                DataItem tempDataItem = _dataItemListInline.ItemList.Where(x => temp.Key.ToLower().Contains(x.DataItemId.ToLower())).OrderByDescending(x => x.DataItemId.Length).FirstOrDefault();
                if (tempDataItem != null)
                {
                    if (temp.Value == tempDataItem.DataItemValue)
                    {
                        _modifyBookmark.Remove(temp.Key);
                    }
                }
            }
            // The save button is enabled exactly while edits are pending.
            btnReloadFile.Enabled = !(_modifyBookmark.Count == 0);
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 编辑文件
        /// </summary>
        private void EditFile(object sender, EventArgs e)
        {
            // Copies the bookmark's content into a temporary .doc file, opens it in a modal
            // editor, and after it closes asks whether to save. Only Yes writes it back and
            // regenerates the PDF; No and Cancel leave the document unchanged.
            DataItem dataItem = (sender as Button).Tag as DataItem;
            if (dataItem == null)
            {
                return;
            }
            string msg = "";
            string newDocPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Guid.NewGuid().ToString("N")) + ".doc";
            FrmControl.GetBookMarkContentIntoNewFile(_docPath, newDocPath, dataItem.DataItemId);
            FrmEdit showdoc = new FrmEdit(newDocPath);
            showdoc.StartPosition = FormStartPosition.CenterScreen;
            showdoc.ShowDialog(this);
            if (FrmMessage.Show("是否保存！",FrmMessageType.YesNoCancel) == DialogResult.Yes)
            {
                bool isSuccess = FrmControl.InsertDocumentAtBookmark(newDocPath, _docPath, dataItem.DataItemId, ref msg);
                if (!isSuccess)
                {
                    LogHelper.WriteLog("保存失败，" + msg);
                    FrmMessage.Show("保存失败，" + msg);
                    return;
                }
                // The page is captured on the UI thread before regeneration, so the reloaded PDF
                // reopens at the same page.
                int currentPage = PDFEditor.CurrPage;
                asynchLoaderCreateFile.Visible = true;
                ThreadPool.QueueUserWorkItem(obj =>
                {
                    string message = "";
                    string pdfPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Guid.NewGuid().ToString("N")) + ".pdf";
                    _pdfPath = pdfPath;
                    // The message from ToPdf is not checked here; the new file is loaded whatever
                    // it holds.
                    FrmControl.ToPdf(_docPath, out message, pdfPath); Invoke(new MethodInvoker(() =>
                    {
                        PDFEditor.LoadFile(pdfPath);
                        PDFEditor.CurrPage = currentPage;
                        asynchLoaderCreateFile.Visible = false;
                    }));

                });
            }
        }

        /// <summary>
        /// 跳转到书签
        /// </summary>
        private void JumpToBookmark(object sender, EventArgs e)
        {
            // Finds the bookmark name on a pool thread, asks for its page, and moves the viewer
            // there on the UI thread.
            Control c = sender as Control;
            DataItem dataItem = c.Tag as DataItem;
            string bookmarkFullName = "";
            string msg = "";
            ThreadPool.QueueUserWorkItem(obj =>
            {
                CurrentBookmark currentBookmark;
                lock (_bookmarkList)
                if (dataItem.DataItemType == "位置书签")
                {
                    bookmarkFullName = dataItem.DataItemId;
                }
                else if (!_bookmarkList.Exists(x => x._bookmarkName == dataItem.DataItemId))
                {
                    List<string> bookmarkNames = FrmControl.GetBookMarkListByName(_docPath, "gxebd_" + dataItem.DataItemId);
                    currentBookmark = new CurrentBookmark(dataItem.DataItemId, bookmarkNames);
                    _bookmarkList.Add(currentBookmark);
                    bookmarkFullName = currentBookmark.GetCurrentBookmarkName();
                }
                else
                {
                    currentBookmark = _bookmarkList.Find(x => x._bookmarkName == dataItem.DataItemId);
                    bookmarkFullName = currentBookmark.GetCurrentBookmarkName();
                }
                // Errors from here and from any recolouring below accumulate in msg, which decides
                // whether the viewer changes page.
                int pageIndex = FrmControl.GetBookmarkPageIndex(_docPath, bookmarkFullName, ref msg);
                if (_isChangeBackColor)
                {
                    if (!string.IsNullOrEmpty(_bookmarkHasBackColor))
                    {
                        // Clears the previous highlight before applying the new one, so at most
                        // one bookmark is green at a time.
                        FrmControl.SetBookmarkBackColor(_docPath, _bookmarkHasBackColor, Color.White, ref msg);
                    }
                    FrmControl.SetBookmarkBackColor(_docPath, bookmarkFullName, Color.Green, ref msg);
                    _bookmarkHasBackColor = bookmarkFullName;
                    string pdfPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Guid.NewGuid().ToString("N")) + ".pdf";
                    _pdfPath = pdfPath;
                    FrmControl.ToPdf(_docPath, out msg, pdfPath);
                    Invoke(new MethodInvoker(() =>
                    {
                        PDFEditor.LoadFile(pdfPath);
                    }));
                }
                // Either reports the failure or moves the viewer to the bookmark's page; both
                // happen on the UI thread.
                Invoke(new MethodInvoker(() =>
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        FrmMessage.Show("跳转到位置失败，" + msg);
                        LogHelper.WriteLog("跳转到位置失败，" + msg);
                    }
                    else
                    {
                        PDFEditor.CurrPage = pageIndex;
                    }
                }));
            });
        }

        /// <summary>
        /// 导出文件
        /// </summary>
        private void ExportFile(object sender, EventArgs e)
        {
            // Writes the bookmark's content to a path the user chooses, with the item's name
            // offered as the default file name.
            DataItem dataItem = (sender as Button).Tag as DataItem;
            if (dataItem == null)
            {
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Word 文档 (*.docx、*.doc)|*.docx;*.doc"; //设置要选择的文件的类型
            sfd.FilterIndex = 2;
            sfd.RestoreDirectory = true;
            sfd.FileName = dataItem.DataItemName;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                FrmControl.GetBookMarkContentIntoNewFile(_docPath, sfd.FileName, dataItem.DataItemId);
                FrmMessage.Show("导出文件成功");
            }
        }

        /// <summary>
        /// 导入文件
        /// </summary>
        private void ImportFile(object sender, EventArgs e)
        {
            // Inserts the chosen Word file at the item's bookmark. On success it regenerates the
            // PDF in the background and restores the current page; on failure it logs and shows
            // the message.
            DataItem dataItem = (sender as Button).Tag as DataItem;
            if (dataItem == null)
            {
                return;
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string msg = "";
                bool isSuccess = FrmControl.InsertDocumentAtBookmark(openFileDialog1.FileName, _docPath, dataItem.DataItemId, ref msg);
                if (isSuccess)
                {
                    FrmMessage.Show("导入文件成功");
                    int currentPage = PDFEditor.CurrPage;
                    asynchLoaderCreateFile.Visible = true;
                    ThreadPool.QueueUserWorkItem(obj =>
                    {
                        string message = "";
                        string pdfPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), Guid.NewGuid().ToString("N")) + ".pdf";
                        _pdfPath = pdfPath;
                        FrmControl.ToPdf(_docPath, out message, pdfPath);
                        Invoke(new MethodInvoker(() =>
                        {
                            PDFEditor.LoadFile(pdfPath);
                            PDFEditor.CurrPage = currentPage;
                            asynchLoaderCreateFile.Visible = false;
                        }));
                    });
                }
                else
                {
                    LogHelper.WriteLog("导入文件失败，" + msg);
                    FrmMessage.Show("导入文件失败" + msg);
                }
            }
        }

        #endregion

        /// <summary>
        /// 批量更改书签内容
        /// </summary>
        private void UpdateBookmarks()
        {
            // Returns early when nothing is pending. On failure the pending edits are kept so a
            // later save can retry them.
            if (_modifyBookmark.Count == 0)
            {
                return;
            }
            string msg = "";
            // All pending bookmark edits are written to the document in one call.
            bool isOK = FrmControl.ModifyBookMarkText(_docPath, _modifyBookmark, false, ref msg);
            if (!isOK)
            {
                FrmMessage.Show("更新数据项失败，" + msg);
            }
            else
            {
                // Copies every document item's value into inline items with the same id, ignoring
                // case, so the caller's list reflects what was saved.
                foreach (DataItem dataItem in _dataItemListDoc.ItemList)
                {
                    _dataItemListInline.ItemList.ForEach(x =>
                    {
                        if (x.DataItemId.Equals(dataItem.DataItemId, StringComparison.CurrentCultureIgnoreCase))
                        {
                            x.DataItemValue = dataItem.DataItemValue;
                        }
                    });
                }
                // Cleared only after a successful write, which makes IsSaved true again.
                _modifyBookmark.Clear();
                btnReloadFile.Enabled = false;
            }
        }

        #region 控件事件
        private void InitPdfControl()
        {
            // Picks the viewer implementation by the configured PDF id and adds its control to
            // pnlPDF only once, since the static instance may already be there.
            PDFEditor = PdfHelper.GetPDF(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId());
            if (PDFEditor != null)
            {
                PDFEditor.Control.Visible = true;
                if (!pnlPDF.Controls.Contains(PDFEditor.Control))
                {
                    pnlPDF.Controls.Add(PDFEditor.Control);
                }
            }
            // Fill docking places the viewer inside pnlPDF's padding (1, 0, 1, 2); the toolbar,
            // default menu and default view are turned off.
            PDFEditor.Control.Dock = DockStyle.Fill;
            PDFEditor.ShowDefMenu = false;
            PDFEditor.ShowToolBar = false;
            PDFEditor.ShowScrollBarButton = 1;
            PDFEditor.ShowView = 1;
            Size size = new Size(pnlPDF.Size.Width - 2, pnlPDF.Size.Height - 1);
            PDFEditor.Control.Location = new Point(1, 0);
            PDFEditor.Control.Size = size;
        }

        private void PnlPDF_SizeChanged(object sender, EventArgs e)
        {
            if (PDFEditor != null)
            {
                // Keeps the viewer two pixels smaller than the panel in each direction.
                Size size = new Size(pnlPDF.Size.Width - 2, pnlPDF.Size.Height - 2);
                PDFEditor.Control.Size = size;
            }
        }

        #endregion

        private void BtnReloadFile_Click(object sender, EventArgs e)
        {
            UpdateBookmarksAndPdf();
        }

        /// <summary>
        /// Runs synchronously on the UI thread. The viewer's document is closed first because the
        /// same _pdfPath is overwritten, and the page is restored after reload. Conversion runs
        /// even when UpdateBookmarks wrote nothing or failed.
        /// </summary>
        public void UpdateBookmarksAndPdf()
        {
            int currentPage = PDFEditor.CurrPage;
            UpdateBookmarks();
            string msg = "";
            PDFEditor.CloseDoc(1);
            FrmControl.ToPdf(_docPath, out msg, _pdfPath);
            PDFEditor.LoadFile(_pdfPath);
            PDFEditor.CurrPage = currentPage;
        }

        private void pnlEditControl_SizeChanged(object sender, EventArgs e)
        {
            // Forces the custom-drawn borders of the edit area and its footer to repaint after
            // resizing.
            pnlEditControl.Refresh();
            pnlEditHeader.Refresh();
        }

        private void pnlEditControl_Scroll(object sender, ScrollEventArgs e)
        {
            // Same repaint after scrolling, so the borders redraw at their new position.
            pnlEditControl.Refresh();
            pnlEditHeader.Refresh();
        }

        public bool IsSaved()
        {
            // True when no edits are pending, including before any control has been changed.
            return _modifyBookmark.Count == 0;
        }

        private void PnlToolBar_SizeChanged(object sender, EventArgs e)
        {
            // Widens the strip from 35 to 55 while its vertical scrollbar is visible; the
            // navigation labels keep the width they were created with.
            if (pnlToolBar.VerticalScroll.Visible)
            {
                pnlToolBar.Width = 55;
            }
            else
            {
                pnlToolBar.Width = 35;
            }
        }

        private void FrmShowDoc_SizeChanged(object sender, EventArgs e)
        {
            // Same two-pixel inset as PnlPDF_SizeChanged, applied whenever the whole form is
            // resized.
            if (PDFEditor != null)
            {
                Size size = new Size(pnlPDF.Size.Width - 2, pnlPDF.Size.Height - 2);
                PDFEditor.Control.Size = size;
            }
        }

        public string GetPdfPath()
        {
            // Null until the first conversion sets it; afterwards it is the most recently
            // generated PDF.
            return _pdfPath;
        }
    }
}
