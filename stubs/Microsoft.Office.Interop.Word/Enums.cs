// Stand-in for Microsoft.Office.Interop.Word (no Word or COM here): the Wd* enumerations that the parts
// name, with Word's own values, so values stored or compared as numbers keep their meaning.
namespace Microsoft.Office.Interop.Word
{
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0, wdAutoFitContent = 1, wdAutoFitWindow = 2 }

    public enum WdBuiltinStyle
    {
        wdStyleNormal = -1, wdStyleHeading1 = -2, wdStyleHeading2 = -3, wdStyleHeading3 = -4, wdStyleHeading4 = -5,
        wdStyleHeading5 = -6, wdStyleHeading6 = -7, wdStyleHeading7 = -8, wdStyleHeading8 = -9, wdStyleHeading9 = -10
    }

    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1, wdCellAlignVerticalBottom = 3 }

    /// <summary>颜色，按 Word 的 0x00BBGGRR 编码。</summary>
    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0, wdColorBlue = 16711680, wdColorRed = 255 }

    public enum WdConstants { wdUndefined = 9999999, wdToggle = 9999998 }

    public enum WdDefaultTableBehavior { wdWord8TableBehavior = 0, wdWord9TableBehavior = 1 }

    public enum WdDocumentType { wdTypeDocument = 0, wdTypeTemplate = 1 }

    public enum WdContentControlType { wdContentControlRichText = 0, wdContentControlComboBox = 3, wdContentControlCheckBox = 8 }

    public enum WdBreakType { wdSectionBreakContinuous = 3 }

    public enum WdRecoveryType { wdFormatOriginalFormatting = 16 }

    public enum WdEditorType { wdEditorEveryone = -1, wdEditorOwners = -4, wdEditorEditors = -5, wdEditorCurrent = -6 }

    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0, wdExportCreateHeadingBookmarks = 1, wdExportCreateWordBookmarks = 2 }

    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }

    public enum WdExportItem { wdExportDocumentContent = 0, wdExportDocumentWithMarkup = 7 }

    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0, wdExportOptimizeForOnScreen = 1 }

    public enum WdExportRange { wdExportAllDocument = 0, wdExportSelection = 1, wdExportCurrentPage = 2, wdExportFromTo = 3 }

    public enum WdFieldType { wdFieldEmpty = -1 }

    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1, wdFindAsk = 2 }

    public enum WdGoToDirection { wdGoToLast = -1, wdGoToFirst = 1, wdGoToNext = 2, wdGoToPrevious = 3 }

    public enum WdGoToItem { wdGoToBookmark = -1, wdGoToHeading = 11 }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }

    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1 }

    public enum WdListLevelAlignment { wdListLevelAlignLeft = 0, wdListLevelAlignCenter = 1, wdListLevelAlignRight = 2 }

    public enum WdListNumberStyle { wdListNumberStyleArabic = 0 }

    public enum WdMovementType { wdMove = 0, wdExtend = 1 }

    public enum WdOriginalFormat { wdWordDocument = 0, wdOriginalDocumentFormat = 1, wdPromptUser = 2 }

    public enum WdOutlineLevel
    {
        wdOutlineLevel1 = 1, wdOutlineLevel2 = 2, wdOutlineLevel3 = 3, wdOutlineLevel4 = 4, wdOutlineLevel5 = 5,
        wdOutlineLevel6 = 6, wdOutlineLevel7 = 7, wdOutlineLevel8 = 8, wdOutlineLevel9 = 9, wdOutlineLevelBodyText = 10
    }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }

    public enum WdProtectionType { wdNoProtection = -1, wdAllowOnlyRevisions = 0, wdAllowOnlyComments = 1, wdAllowOnlyFormFields = 2, wdAllowOnlyReading = 3 }

    public enum WdReferenceKind { wdContentText = -1 }

    public enum WdReferenceType { wdRefTypeNumberedItem = 0, wdRefTypeHeading = 1, wdRefTypeBookmark = 2 }

    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }

    public enum WdSaveFormat
    {
        wdFormatDocument = 0, wdFormatDocument97 = 0, wdFormatText = 2, wdFormatHTML = 8, wdFormatFilteredHTML = 10,
        wdFormatXMLDocument = 12, wdFormatDocumentDefault = 16, wdFormatPDF = 17
    }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }

    public enum WdSeekView { wdSeekMainDocument = 0, wdSeekPrimaryHeader = 1, wdSeekPrimaryFooter = 4 }

    public enum WdSpecialPane { wdPaneNone = 0 }

    public enum WdTrailingCharacter { wdTrailingTab = 0, wdTrailingSpace = 1, wdTrailingNone = 2 }

    public enum WdUnits { wdCharacter = 1, wdWord = 2, wdParagraph = 4, wdLine = 5, wdStory = 6 }

    public enum WdViewType { wdNormalView = 1, wdOutlineView = 2, wdPrintView = 3, wdWebView = 6 }

    public enum WdWordDialog { wdDialogFilePrint = 88, wdDialogFilePageSetup = 178 }
}
