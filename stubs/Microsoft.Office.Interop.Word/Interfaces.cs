// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): the Word object model as the parts
// call it. Only the members the callers use; the classes that implement them are in this folder
// (ApplicationClass.cs, DocumentObject.cs, RangeObject.cs, Collections.cs), over the Aspose.Words
// stand-in's document tree. Positions are Word's: characters of the story counted from 0, each
// paragraph ending in "\r" ("\a" at the end of a table cell and of a table row).
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>选区改变事件。</summary>
    public delegate void ApplicationEvents4_WindowSelectionChangeEventHandler(Selection Sel);

    /// <summary>Word 应用程序。</summary>
    public interface _Application
    {
        Document ActiveDocument { get; }
        Selection Selection { get; }
        Documents Documents { get; }
        bool ScreenUpdating { get; set; }
        string Version { get; }
        Templates Templates { get; }
        AddIns AddIns { get; }
        Dialogs Dialogs { get; }
        CommandBars CommandBars { get; }
        float CentimetersToPoints(float Centimeters);
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>应用程序事件。</summary>
    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange;
    }

    /// <summary>可以 new Application() 创建（得到 ApplicationClass），与互操作程序集相同。</summary>
    [ComImport, Guid("C5862CA2-AA66-433A-AB24-C78B3D40900F"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application, ApplicationEvents4_Event
    {
    }

    /// <summary>Word 文档。</summary>
    public interface _Document
    {
        Application Application { get; }
        string FullName { get; }
        Window ActiveWindow { get; }
        Windows Windows { get; }
        Range Content { get; }
        Bookmarks Bookmarks { get; }
        Paragraphs Paragraphs { get; }
        Sections Sections { get; }
        Tables Tables { get; }
        TablesOfContents TablesOfContents { get; }
        Fields Fields { get; }
        Styles Styles { get; }
        Characters Characters { get; }
        Words Words { get; }
        Shapes Shapes { get; }
        InlineShapes InlineShapes { get; }
        ContentControls ContentControls { get; }
        Variables Variables { get; }
        Email Email { get; }
        CommandBars CommandBars { get; }
        object CustomDocumentProperties { get; }
        object AttachedTemplate { get; }
        WdProtectionType ProtectionType { get; }
        bool ReadOnly { get; }
        bool HasPassword { get; }
        bool TrackRevisions { get; set; }
        bool ShowRevisions { get; set; }
        bool FormsDesign { get; }

        Range Range(ref object Start, ref object End);
        void Activate();
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks,
            ref object CompatibilityMode);
        void SaveAs2000(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter);
        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item,
            bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, ref object FixedFormatExtClassPtr);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        void Protect(WdProtectionType Type, ref object NoReset, ref object Password, ref object UseIRM, ref object EnforceStyleLock);
        void Unprotect(ref object Password);
        bool Undo(ref object Times);
        bool Redo(ref object Times);
        void UndoClear();
        void Reload();
        void ReloadAs(Microsoft.Office.Core.MsoEncoding Encoding);
        void ToggleFormsDesign();
        object GetCrossReferenceItems(ref object ReferenceType);
        void Merge(string FileName, ref object MergeTarget, ref object DetectFormatChanges, ref object UseFormattingFrom, ref object AddToRecentFiles);
        void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From,
            ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile,
            ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint, ref object PrintZoomColumn,
            ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight);
        void PrintPreview();
        void ClosePrintPreview();
        void WebPagePreview();
        void ViewCode();
        void Post();
    }

    /// <summary>可以 new Document() 创建（得到 DocumentClass），与互操作程序集相同。</summary>
    [ComImport, Guid("0002096B-0000-0000-C000-000000000046"), CoClass(typeof(DocumentClass))]
    public interface Document : _Document
    {
    }

    /// <summary>文档变量（随文档保存）。</summary>
    public interface Variable
    {
        string Name { get; }
        string Value { get; set; }
        void Delete();
    }

    public interface Variables : IEnumerable
    {
        int Count { get; }
        Variable Add(string Name, ref object Value);
    }

    /// <summary>已打开的文档。</summary>
    public interface Documents : IEnumerable
    {
        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    /// <summary>文档中的一段连续区域。</summary>
    public interface Range
    {
        int Start { get; set; }
        int End { get; set; }
        string Text { get; set; }
        void set_Style(ref object Style);
        Font Font { get; }
        ParagraphFormat ParagraphFormat { get; }
        Paragraphs Paragraphs { get; }
        Bookmarks Bookmarks { get; }
        Editors Editors { get; }
        Fields Fields { get; }
        Tables Tables { get; }
        Find Find { get; }
        void Select();
        void InsertAfter(string Text);
        void InsertParagraphAfter();
        void InsertParagraphBefore();
        void Copy();
        int Delete(ref object Unit, ref object Count);
    }

    /// <summary>窗口中的选区（光标）。</summary>
    public interface Selection
    {
        Application Application { get; }
        Document Document { get; }
        int Start { get; set; }
        int End { get; set; }
        string Text { get; set; }
        Range Range { get; }
        object Style { get; }
        void set_Style(ref object Style);
        Paragraphs Paragraphs { get; }
        Bookmarks Bookmarks { get; }
        Editors Editors { get; }
        Tables Tables { get; }
        ContentControls ContentControls { get; }
        Find Find { get; }
        Range GoTo(ref object What, ref object Which, ref object Count, ref object Name);
        int HomeKey(ref object Unit, ref object Extend);
        int EndKey(ref object Unit, ref object Extend);
        int MoveLeft(ref object Unit, ref object Count, ref object Extend);
        int MoveRight(ref object Unit, ref object Count, ref object Extend);
        int Delete(ref object Unit, ref object Count);
        void WholeStory();
        void TypeParagraph();
        void InsertAfter(string Text);
        void ClearFormatting();
        void PasteAndFormat(WdRecoveryType Type);
        void InsertBreak(ref object Type);
        void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment);
        void InsertCrossReference(ref object ReferenceType, WdReferenceKind ReferenceKind, ref object ReferenceItem,
            ref object InsertAsHyperlink, ref object IncludePosition, ref object SeparateNumbers, ref object SeparatorString);
    }

    /// <summary>文字格式。</summary>
    public interface Font
    {
        string Name { get; set; }
        float Size { get; set; }
        int Bold { get; set; }
        WdColor Color { get; set; }
    }

    /// <summary>段落格式。</summary>
    public interface ParagraphFormat
    {
        WdParagraphAlignment Alignment { get; set; }
    }

    public interface Bookmark
    {
        string Name { get; }
        Range Range { get; }
        int Start { get; }
        int End { get; set; }
        void Select();
        void Delete();
    }

    public interface Bookmarks : IEnumerable
    {
        int Count { get; }
        Bookmark Add(string Name, ref object Range);
        Bookmark Add(string Name);
        bool Exists(string Name);
    }

    public interface Paragraph
    {
        Range Range { get; }
        object Style { get; }
        WdOutlineLevel OutlineLevel { get; }
        Paragraph Previous(ref object Count);
    }

    public interface Paragraphs
    {
        int Count { get; }
        Paragraph this[int Index] { get; }
        Paragraph First { get; }
        Paragraph Last { get; }
    }

    public interface Style
    {
        Application Application { get; }
        string NameLocal { get; }
    }

    public interface Styles
    {
        Style get_Item(ref object Index);
    }

    /// <summary>查找与替换。</summary>
    public interface Find
    {
        string Text { get; set; }
        void ClearFormatting();
        bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl);
    }

    /// <summary>文档受保护时仍可编辑的区域（可编辑者）。</summary>
    public interface Editor
    {
        Range Range { get; }
        void Delete();
    }

    public interface Editors
    {
        int Count { get; }
        Editor Add(ref object EditorID);
        Editor Item(ref object Index);
    }

    public interface Field
    {
    }

    public interface Fields
    {
        int Update();
        Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting);
    }

    public interface Section
    {
        Range Range { get; }
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
    }

    public interface Sections : IEnumerable
    {
        int Count { get; }
        Section this[int Index] { get; }
    }

    public interface HeaderFooter
    {
        Range Range { get; }
    }

    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex Index] { get; }
    }

    public interface Table
    {
        Range Range { get; }
        Rows Rows { get; }
        Columns Columns { get; }
        Borders Borders { get; }
        Cell Cell(int Row, int Column);
    }

    public interface Tables
    {
        int Count { get; }
        Table this[int Index] { get; }
        Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior);
    }

    public interface Row
    {
        Range Range { get; }
        Cells Cells { get; }
    }

    public interface Rows
    {
        int Count { get; }
        Row this[int Index] { get; }
    }

    public interface Column
    {
        Cells Cells { get; }
    }

    public interface Columns
    {
        int Count { get; }
        Column this[int Index] { get; }
    }

    public interface Cell
    {
        Range Range { get; }
        WdCellVerticalAlignment VerticalAlignment { get; set; }
        void Select();
        void Merge(Cell MergeTo);
    }

    public interface Cells
    {
        int Count { get; }
        Cell this[int Index] { get; }
    }

    public interface Borders
    {
        WdLineStyle InsideLineStyle { get; set; }
        WdLineStyle OutsideLineStyle { get; set; }
    }

    public interface TableOfContents
    {
        Range Range { get; }
        void Update();
    }

    public interface TablesOfContents
    {
        int Count { get; }
        TableOfContents this[int Index] { get; }
    }

    /// <summary>文档的字符（含段落标记）。</summary>
    public interface Characters
    {
        int Count { get; }
    }

    public interface Words
    {
        Document Document { get; }
    }

    public interface Shape
    {
        MsoShapeType Type { get; }
    }

    public interface Shapes : IEnumerable
    {
    }

    public interface InlineShapes
    {
    }

    /// <summary>内容控件（Add 的区域参数与互操作程序集一样可不加 ref、可省略）。</summary>
    [ComImport, Guid("804CD967-F83B-432D-9446-C61A45CFEFF0")]
    public interface ContentControls : IEnumerable
    {
        int Count { get; }
        ContentControl Add([Optional] WdContentControlType Type, [Optional] ref object Range);
    }

    public interface ContentControl
    {
        string Tag { get; set; }
        string Title { get; set; }
        Range Range { get; }
        bool LockContents { get; set; }
        bool LockContentControl { get; set; }
        bool Checked { get; set; }
        ContentControlListEntries DropdownListEntries { get; }
        void Delete(bool DeleteContents = false);
    }

    public interface ContentControlListEntry
    {
    }

    public interface ContentControlListEntries
    {
        ContentControlListEntry Add(string Text, string Value = "", int Index = 0);
    }

    public interface Email
    {
    }

    public interface Window
    {
        Selection Selection { get; }
        View View { get; }
        Pane ActivePane { get; }
        bool DocumentMap { get; set; }
    }

    public interface Windows
    {
    }

    public interface View
    {
        WdViewType Type { get; set; }
        WdSpecialPane SplitSpecial { get; }
        WdSeekView SeekView { get; set; }
        bool ShowBookmarks { get; set; }
        bool ShowFormat { get; set; }
        void ShowHeading(int Level);
        void ShowAllHeadings();
    }

    public interface Pane
    {
        View View { get; }
        int VerticalPercentScrolled { get; set; }
    }

    public interface Template
    {
    }

    public interface Templates
    {
    }

    public interface AddIn
    {
    }

    public interface AddIns
    {
        AddIn Add(string FileName, ref object Install);
    }

    public interface Dialog
    {
        int Show(ref object TimeOut);
    }

    public interface Dialogs
    {
        Dialog this[WdWordDialog Index] { get; }
    }

    /// <summary>列表级别（编号格式）。</summary>
    public interface ListLevel
    {
        string NumberFormat { get; set; }
        WdTrailingCharacter TrailingCharacter { get; set; }
        WdListNumberStyle NumberStyle { get; set; }
        float NumberPosition { get; set; }
        WdListLevelAlignment Alignment { get; set; }
        float TextPosition { get; set; }
        float TabPosition { get; set; }
        int ResetOnHigher { get; set; }
        int StartAt { get; set; }
        Font Font { get; }
        string LinkedStyle { get; set; }
    }
}
