// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): the Word application, creatable with
// new ApplicationClass() as the callers do. It holds the open documents (read and written through the
// Aspose.Words stand-in) and raises WindowSelectionChange when a document's selection moves. There is
// no Word window: views, panes, dialogs, templates and add-ins only keep what the callers set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Core;
using AW = Aspose.Words;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass : Application
    {
        private readonly List<DocumentObject> _documents = new List<DocumentObject>();
        private readonly CommandBars _commandBars = new CommandBars();
        private DocumentObject _active;
        private int _untitled;
        private static ApplicationClass _running;

        public ApplicationClass()
        {
            _running = this;
        }

        /// <summary>运行中的 Word：最近创建的应用程序，没有时新建一个。</summary>
        internal static ApplicationClass Current => _running ?? new ApplicationClass();

        public event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange;

        public Document ActiveDocument => _active ?? throw ComErrors.Error("This command is not available because no document is open.");
        public Selection Selection => ((DocumentObject)ActiveDocument).SelectionObject;
        public Documents Documents => new DocumentsObject(this);
        public bool ScreenUpdating { get; set; } = true;
        public string Version => "16.0";
        public Templates Templates { get; } = new TemplatesObject();
        public AddIns AddIns { get; } = new AddInsObject();
        public Dialogs Dialogs { get; } = new DialogsObject();
        public CommandBars CommandBars => _commandBars;

        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;

        /// <summary>关闭全部文档（按 SaveChanges 保存或不保存）。</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (DocumentObject doc in _documents.ToList())
                doc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }

        internal IList<DocumentObject> OpenDocuments => _documents;

        internal DocumentObject Open(string file, bool readOnly)
        {
            string full = Path.GetFullPath(file);
            DocumentObject open = _documents.FirstOrDefault(d => string.Equals(d.FullName, full, StringComparison.OrdinalIgnoreCase));
            if (open != null)
            {
                Activate(open);
                return open;
            }
            if (!File.Exists(full))
                throw ComErrors.Error("This file could not be found. (" + full + ")");
            DocumentObject doc = new DocumentObject(this, new AW.Document(full), full, readOnly);
            _documents.Add(doc);
            Activate(doc);
            return doc;
        }

        /// <summary>新建文档：模板是现有文件时以其内容为底，否则为空文档。</summary>
        internal DocumentObject Add(string template)
        {
            AW.Document content = !string.IsNullOrEmpty(template) && File.Exists(template) ? new AW.Document(template) : new AW.Document();
            DocumentObject doc = new DocumentObject(this, content, NextUntitled(), false);
            Adopt(doc);
            return doc;
        }

        internal string NextUntitled() => "文档" + (++_untitled);

        internal void Adopt(DocumentObject doc)
        {
            _documents.Add(doc);
            Activate(doc);
        }

        internal void Activate(DocumentObject doc) => _active = doc;

        internal void Remove(DocumentObject doc)
        {
            _documents.Remove(doc);
            if (_active == doc)
                _active = _documents.LastOrDefault();
        }

        /// <summary>通知选区改变；与 COM 事件一样，处理者的异常不传回 Word。</summary>
        internal void RaiseSelectionChange(Selection selection)
        {
            ApplicationEvents4_WindowSelectionChangeEventHandler handler = WindowSelectionChange;
            if (handler == null)
                return;
            foreach (ApplicationEvents4_WindowSelectionChangeEventHandler h in handler.GetInvocationList())
            {
                try { h(selection); }
                catch (Exception) { }
            }
        }
    }

    internal sealed class DocumentsObject : Documents
    {
        private readonly ApplicationClass _app;

        internal DocumentsObject(ApplicationClass app) { _app = app; }

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible) =>
            _app.Add(Arg.IsMissing(Template) ? null : Convert.ToString(Template));

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform) =>
            _app.Open(Convert.ToString(FileName), !Arg.IsMissing(ReadOnly) && Convert.ToBoolean(ReadOnly));

        public IEnumerator GetEnumerator() => _app.OpenDocuments.ToList().GetEnumerator();
    }

    internal sealed class WindowObject : Window
    {
        private readonly DocumentObject _doc;

        internal WindowObject(DocumentObject doc)
        {
            _doc = doc;
            SelectionObject = new SelectionObject(doc);
            View = new ViewObject();
            ActivePane = new PaneObject(View);
        }

        internal SelectionObject SelectionObject { get; }
        public Selection Selection => SelectionObject;
        public View View { get; }
        public Pane ActivePane { get; }
        public bool DocumentMap { get; set; }
    }

    /// <summary>文档的窗口（只有一个）。</summary>
    internal sealed class WindowsObject : Windows
    {
    }

    internal sealed class ViewObject : View
    {
        public WdViewType Type { get; set; } = WdViewType.wdPrintView;
        public WdSpecialPane SplitSpecial => WdSpecialPane.wdPaneNone;
        public WdSeekView SeekView { get; set; } = WdSeekView.wdSeekMainDocument;
        public bool ShowBookmarks { get; set; }
        public bool ShowFormat { get; set; } = true;

        /// <summary>大纲视图中显示到第 Level 级标题（只记下级别，没有窗口可显示）。</summary>
        public void ShowHeading(int Level) => ShownHeadingLevel = Level;

        public void ShowAllHeadings() => ShownHeadingLevel = ShownHeadingLevel == 9 ? 1 : 9;

        internal int ShownHeadingLevel { get; private set; } = 9;
    }

    internal sealed class PaneObject : Pane
    {
        internal PaneObject(View view) { View = view; }

        public View View { get; }
        public int VerticalPercentScrolled { get; set; }
    }

    /// <summary>模板（文档所附的模板即其名称）。</summary>
    internal sealed class TemplateObject : Template
    {
        private readonly string _fullName;

        internal TemplateObject(string fullName) { _fullName = fullName; }

        public override string ToString() => _fullName;
    }

    internal sealed class TemplatesObject : Templates
    {
    }

    internal sealed class AddInObject : AddIn
    {
        internal AddInObject(string path) { Path = path; }

        internal string Path { get; }
    }

    /// <summary>加载项（模板）：只记下加入的文件。</summary>
    internal sealed class AddInsObject : AddIns
    {
        private readonly List<AddInObject> _items = new List<AddInObject>();

        public AddIn Add(string FileName, ref object Install)
        {
            if (!File.Exists(FileName))
                throw ComErrors.Error("This file could not be found. (" + FileName + ")");
            AddInObject addIn = new AddInObject(FileName);
            _items.Add(addIn);
            return addIn;
        }
    }

    /// <summary>Word 的对话框：没有 Word 窗口可显示，Show 返回 0（与按“取消”相同）。</summary>
    internal sealed class DialogObject : Dialog
    {
        public int Show(ref object TimeOut) => 0;
    }

    internal sealed class DialogsObject : Dialogs
    {
        public Dialog this[WdWordDialog Index] => new DialogObject();
    }
}
