/*
 * Rewrites the visible strings of a rich-text editor's ribbon in Simplified Chinese, changing the
 * controls passed in rather than building new ones. One static method makes three passes in a
 * fixed order: top-level ribbon pages, then page categories together with the pages nested in
 * each, then bar items. Each control is looked up by its exact Name in a list of string cases. A
 * match overwrites its Text, Caption or tooltip lines, and a Name with no case keeps its current
 * strings. Nothing is stored between calls, and each assignment is a constant, so calling it again
 * on the same ribbon gives the same result.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;

namespace WELRITEC.DevLocalization
{
    /// <summary>
    /// Static class with no fields; ZH_CN is its only member, so nothing has to be created,
    /// initialised or disposed before calling it.
    /// </summary>
    public static class XtraRichEditLocal
    {
        /// <summary>
        /// Receives the ribbon's bar items, top-level pages and page categories, and mutates them
        /// in place; nothing is returned. None of the three collections is null-checked, so a null
        /// argument throws as soon as its foreach starts, after the earlier passes have already
        /// applied their changes. A C# switch on a string compares ordinally and case-sensitively,
        /// so "FileRibbonPage1" would not match "fileRibbonPage1". A null Name matches no case and
        /// is skipped without an exception.
        /// </summary>
        public static void ZH_CN(RibbonBarItems barItems, RibbonPageCollection pages, RibbonPageCategoryCollection pageCategorys)
        {
            // First pass, over the top-level tabs only. Only the eight names listed below get new
            // text. Any other page in the collection keeps whatever Text it already had.
            foreach (RibbonPage p in pages)
            {
                // Only Text is assigned. The page's groups, their captions, its order and its
                // visibility are never touched by this method, so group headers keep their
                // existing wording.
                switch (p.Name)
                {
                    // Every page name here ends in the digit 1, and matching is exact. A page
                    // named, for example, "fileRibbonPage2" would fall through the switch and keep
                    // its caption.
                    case "fileRibbonPage1":
                        p.Text = "文件";
                        break;
                    case "homeRibbonPage1":
                        p.Text = "开始";
                        break;
                    case "insertRibbonPage1":
                        p.Text = "插入";
                        break;
                    case "pageLayoutRibbonPage1":
                        p.Text = "页面布局";
                        break;
                    case "mailingsRibbonPage1":
                        p.Text = "邮件";
                        break;
                    case "viewRibbonPage1":
                        p.Text = "视图";
                        break;
                    case "reviewRibbonPage1":
                        p.Text = "审阅";
                        break;
                    case "referencesRibbonPage1":
                        p.Text = "引用";
                        break;
                }
            }
            // Second pass, over contextual categories. A matched category has its own Text set
            // first, and then its child pages are walked through pc.Pages. Nested pages are
            // renamed only here. Their names differ from the eight handled in the first pass, so
            // that switch would leave them alone even if it saw them.
            foreach(RibbonPageCategory pc in pageCategorys)
            {
                switch(pc.Name)
                {
                    // Header/footer category. Its single listed child page becomes "设计", the same
                    // text given to the table design page below. The two tabs therefore cannot be
                    // told apart by Text, and code that looks pages up should use Name instead.
                    case "headerFooterToolsRibbonPageCategory1":
                        pc.Text = "页眉和页脚工具";
                        // A child page whose name is not listed keeps its text, even though its
                        // category title has just been translated.
                        foreach (RibbonPage p in pc.Pages)
                        {
                            switch (p.Name)
                            {
                                case "headerFooterToolsDesignRibbonPage1":
                                    p.Text = "设计";
                                    break;
                            }
                        }
                        // This break leaves the category case only after the inner loop has
                        // finished. It does not end the outer foreach, which moves on to the next
                        // category.
                        break;
                    // Table tools category, with two child pages handled: design becomes "设计" and
                    // layout becomes "布局". Both are matched inside this category's own Pages
                    // collection.
                    case "tableToolsRibbonPageCategory1":
                        pc.Text = "表格工具";
                        foreach (RibbonPage p in pc.Pages)
                        {
                            switch (p.Name)
                            {
                                case "tableDesignRibbonPage1":
                                    p.Text = "设计";
                                    break;
                                case "tableLayoutRibbonPage1":
                                    p.Text = "布局";
                                    break;
                            }
                        }
                        break;
                    // Picture tools category. The child page name floatingPictureToolsFormatPage1
                    // has no "Ribbon" in it, unlike the other page names, so the case string has
                    // to stay exactly as written to keep matching.
                    case "floatingPictureToolsRibbonPageCategory1":
                        pc.Text = "图片工具";
                        foreach (RibbonPage p in pc.Pages)
                        {
                            switch (p.Name)
                            {
                                case "floatingPictureToolsFormatPage1":
                                    p.Text = "格式";
                                    break;
                            }
                        }
                        break;
                }
            }
            // Third pass, over bar items. Entry 0 of an item's SuperTip holds the tooltip title,
            // often with the keyboard shortcut in parentheses, and entry 1 holds the description.
            // Both are cast to ToolTipItem and indexed directly. An item reaching such a case must
            // therefore have a SuperTip with at least two ToolTipItem entries; otherwise the
            // access or cast throws, the loop stops, and later items in the collection are not
            // reached.
            foreach(BarItem item in barItems)
            {
                // Cases come in three shapes: Caption plus both tooltip lines, tooltip lines only
                // with the caption left as it is, and Caption only. Caption-only cases, used
                // mostly for entries under a parent item, never read SuperTip, so those items need
                // no tooltip at all.
                switch(item.Name)
                {
                    case "fileNewItem1":
                        // Worked example: an item named fileNewItem1 gets the caption "新建", the
                        // tooltip title "新建 (Ctrl+N)" and the body "创建一个新的文档。". The shortcut in
                        // parentheses is only part of the label; this method does not bind any
                        // key.
                        item.Caption = "新建";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "新建 (Ctrl+N)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "创建一个新的文档。";
                        break;
                    case "fileOpenItem1":
                        item.Caption = "打开";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "打开 (Ctrl+O)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "打开文档。";
                        break;
                    case "fileSaveItem1":
                        // Save and Save As follow the same three-assignment shape. Only the title
                        // line carries the shortcut: Ctrl+S for save and F12 for save as.
                        item.Caption = "保存";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "保存 (Ctrl+S)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "保存当前文档。";
                        break;
                    case "fileSaveAsItem1":
                        item.Caption = "另存为";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "另存为 (F12)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "保存文件到一个新的位置。";
                        break;
                    // When an action has no shortcut, the tooltip title simply repeats the
                    // caption, as with quick print and print preview.
                    case "quickPrintItem1":
                        item.Caption = "快速打印";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "快速打印";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "使用默认打印机打印该文件。";
                        break;
                    // The print tooltip body is longer than its title. Entry 1 can hold a full
                    // sentence, while entry 0 stays a short heading.
                    case "printItem1":
                        item.Caption = "打印";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "打印 (Ctrl+P)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择打印机，配置打印机参数并打印。";
                        break;
                    case "printPreviewItem1":
                        item.Caption = "打印预览";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "打印预览";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "打印前预览页面。";
                        break;
                    // Undo and redo both use the same sentence as caption and description, with
                    // the shortcut appearing only in the title line.
                    case "undoItem1":
                        item.Caption = "撤销";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "撤销 (Ctrl+Z)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "撤销。";
                        break;
                    case "redoItem1":
                        item.Caption = "恢复";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "恢复 (Ctrl+Y)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "恢复。";
                        break;
                    // Clipboard actions: paste, cut and copy each get a caption, a title with a
                    // Ctrl shortcut and a one-line description. Their case order follows the
                    // switch and has no effect on the result.
                    case "pasteItem1":
                        item.Caption = "粘贴";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "粘贴 (Ctrl+V)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "粘贴剪贴板的内容。";
                        break;
                    case "cutItem1":
                        item.Caption = "剪切";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "剪切 (Ctrl+X)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "剪切到剪贴板中。";
                        break;
                    case "copyItem1":
                        item.Caption = "复制";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "复制 (Ctrl+C)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将选中内容复制到剪贴板。";
                        break;
                    // The title line for paste special lists a three-key shortcut, "Ctrl+Alt+V",
                    // as plain text.
                    case "pasteSpecialItem1":
                        item.Caption = "选择性粘贴";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "选择性粘贴 (Ctrl+Alt+V)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择性粘贴。";
                        break;
                    // The font name and font size items get captions through the same
                    // BarItem.Caption property used for buttons. Their tooltips have no shortcut.
                    case "changeFontNameItem1":
                        item.Caption = "字体";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "字体";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改字体。";
                        break;
                    case "changeFontSizeItem1":
                        item.Caption = "字号";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "字号";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改字号。";
                        break;
                    // The shortcut labels "Ctrl+Shift+." and "Ctrl+Shift+," are literal characters
                    // inside the title string. The caption itself contains no shortcut.
                    case "fontSizeIncreaseItem1":
                        item.Caption = "增大字体";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "增大字体 (Ctrl+Shift+.)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "增大字号。";
                        break;
                    case "fontSizeDecreaseItem1":
                        item.Caption = "减小字体";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "减小字体 (Ctrl+Shift+,)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "减小字号。";
                        break;
                    // Bold is the last font toggle whose Caption is set. From italic down to font
                    // back color, only the two tooltip lines are rewritten.
                    case "toggleFontBoldItem1":
                        item.Caption = "加粗";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "加粗 (Ctrl+B)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选文字加粗。";
                        break;
                    // Caption is not assigned here, so italic keeps whatever caption it already
                    // had. Only its tooltip changes, unlike bold just above.
                    case "toggleFontItalicItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "倾斜 (Ctrl+I)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选文字设置为倾斜。";
                        break;
                    case "toggleFontUnderlineItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "下划线 (Ctrl+U)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "给所选文字加下划线。";
                        break;
                    case "toggleFontDoubleUnderlineItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "双下划线 (Ctrl+Shift+D)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "给所选文字加双下划线。";
                        break;
                    case "toggleFontStrikeoutItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "删除线";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在所选文字中间画一条线。";
                        break;
                    case "toggleFontDoubleStrikeoutItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "双删除线";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "给所选文字添加双删除线。";
                        break;
                    // The title "上标 (Ctrl+Shift++)" contains two literal plus signs, one joining
                    // the keys and one naming the key. Subscript's "Ctrl++" works the same way.
                    case "toggleFontSuperscriptItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "上标 (Ctrl+Shift++)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文本行上方创建小字符。";
                        break;
                    case "toggleFontSubscriptItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "下标 (Ctrl++)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文字基准线下方创建小字符。";
                        break;
                    case "changeFontColorItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "字体颜色";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改文字颜色。";
                        break;
                    // Highlight colour has the longest title in this group. It also receives no
                    // caption, only its two tooltip lines.
                    case "changeFontBackColorItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "以不同颜色突出显示文字";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "使文字看上去像用荧光笔做了标记一样。";
                        break;
                    // Change-case parent item: it gets a caption and a tooltip. The three cases
                    // after it give their own captions and tooltips to the upper-case, lower-case
                    // and toggle-case entries.
                    case "changeTextCaseItem1":
                        item.Caption = "更改大小写";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "更改大小写";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选所有文字更改为全部大写、全部小写或其他常见的大小写形式。";
                        break;
                    case "makeTextUpperCaseItem1":
                        item.Caption = "全部大写";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "全部大写";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选所有文字更改为全部大写。";
                        break;
                    case "makeTextLowerCaseItem1":
                        item.Caption = "全部小写";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "全部小写";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选所有文字更改为全部小写。";
                        break;
                    case "toggleTextCaseItem1":
                        item.Caption = "切换大小写";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "切换大小写";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选所有文字大写改为小写，小写改为大写。";
                        break;
                    // Clear formatting and the font dialog item are tooltip-only. The dialog's
                    // description wraps the dialog name in Chinese corner quotes “”, which are not
                    // ASCII double quotes and need no escaping in the C# literal.
                    case "clearFormattingItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "清除格式 (Ctrl+Space)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "清除所选内容的所有格式，只保留纯文本。";
                        break;
                    case "showFontFormItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "字体 (Ctrl+D)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示“字体”对话框。";
                        break;
                    // List and indent items are tooltip-only: bulleted, numbered and multi-level
                    // lists, then decrease and increase indent. None of them receives a caption.
                    case "toggleBulletedListItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "项目符号";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "开始创建项目符号列表。";
                        break;
                    case "toggleNumberingListItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "编号";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "开始创建编号列表。";
                        break;
                    case "toggleMultiLevelListItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "多级列表";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "启动多级列表。";
                        break;
                    case "decreaseIndentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "减少缩进量";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "减少段落缩进量。";
                        break;
                    case "increaseIndentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "增加缩进量";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "增加段落缩进量。";
                        break;
                    // The four paragraph alignment toggles set tooltips only, each title ending in
                    // its Ctrl shortcut: L, E, R and J.
                    case "toggleParagraphAlignmentLeftItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "文本左对齐 (Ctrl+L)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将文字左对齐。";
                        break;
                    case "toggleParagraphAlignmentCenterItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "居中 (Ctrl+E)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将文字居中对齐。";
                        break;
                    case "toggleParagraphAlignmentRightItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "文本右对齐 (Ctrl+R)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将文字右对齐。";
                        break;
                    case "toggleParagraphAlignmentJustifyItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "两端对齐 (Ctrl+J)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "同时将文字左右两端同时对齐，并依据需要增加字间距。";
                        break;
                    // Show/hide whitespace is tooltip-only. Its title carries a three-key
                    // shortcut, "Ctrl+Shift+8".
                    case "toggleShowWhitespaceItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "显示/隐藏编辑标记 (Ctrl+Shift+8)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示段落标记和其他隐藏的格式符号。";
                        break;
                    // Line spacing parent: caption plus tooltip. The entries beneath it are
                    // caption-only and read no SuperTip, so single spacing puts its shortcut
                    // "(Ctrl+1)" straight into the caption text.
                    case "changeParagraphLineSpacingItem1":
                        item.Caption = "行距";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "行距";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改行文本之间的间距。";
                        break;
                    case "setSingleParagraphSpacingItem1":
                        item.Caption = "单倍行距 (Ctrl+1)";
                        break;
                    case "setSesquialteralParagraphSpacingItem1":
                        item.Caption = "1.5倍行距";
                        break;
                    case "setDoubleParagraphSpacingItem1":
                        item.Caption = "2倍行距";
                        break;
                    // This caption embeds corner quotes around the dialog name, like the paragraph
                    // dialog tooltip further down.
                    case "showLineSpacingFormItem1":
                        item.Caption = "显示“行间距”对话框";
                        break;
                    // The four add/remove spacing before/after entries set captions only. Each
                    // differs from the others by just one or two characters.
                    case "addSpacingBeforeParagraphItem1":
                        item.Caption = "添加段前行间距";
                        break;
                    case "removeSpacingBeforeParagraphItem1":
                        item.Caption = "移除段前行间距";
                        break;
                    case "addSpacingAfterParagraphItem1":
                        item.Caption = "添加段后行间距";
                        break;
                    case "removeSpacingAfterParagraphItem1":
                        item.Caption = "移除段后行间距";
                        break;
                    // Paragraph shading gets the tooltip title "底纹", the same text used later for
                    // the table cell shading caption and title. The two items are still handled
                    // separately by Name.
                    case "changeParagraphBackColorItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "底纹";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "设置所选段落的背景色。";
                        break;
                    case "showParagraphFormItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "段落";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示“段落”对话框。";
                        break;
                    // Quick styles and the edit-style dialog are tooltip-only. Neither gets a
                    // caption.
                    case "changeStyleItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "快速样式";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "使用样式库中的样式格式化标题、引用及其他文本。";
                        break;
                    case "showEditStyleFormItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "修改样式";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示编辑样式对话框。";
                        break;
                    // Find and replace: captions plus titles carrying Ctrl+F and Ctrl+H.
                    case "findItem1":
                        item.Caption = "查找";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "查找 (Ctrl+F)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文档中查找文本。";
                        break;
                    case "replaceItem1":
                        item.Caption = "替换";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "替换 (Ctrl+H)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "替换文档中的文字。";
                        break;
                    // The page break title labels its shortcut "Ctrl+Return" rather than Enter.
                    // The label is plain text and does not depend on any key mapping.
                    case "insertPageBreakItem1":
                        item.Caption = "分页";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "分页 (Ctrl+Return)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在当前位置插入下一个页面。";
                        break;
                    // Insert items for table, inline picture and floating picture. The inline one
                    // is captioned "内嵌图片" and the floating one just "图片", so the two captions
                    // differ.
                    case "insertTableItem1":
                        item.Caption = "表格";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "表格";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文档中插入表格。";
                        break;
                    case "insertPictureItem1":
                        item.Caption = "内嵌图片";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "内嵌图片";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入来自文件的内嵌图片。";
                        break;
                    case "insertFloatingPictureItem1":
                        item.Caption = "图片";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "图片";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入来自文件的图片。";
                        break;
                    // The bookmark description contains "\n\n", which splits it into two
                    // paragraphs with an empty line between them. Header and footer below use the
                    // same device.
                    case "insertBookmarkItem1":
                        item.Caption = "书签";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "书签";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "创建一个书签，为文档中的某个特定点指定一个名称。\n\n可以创建能够直接跳转到书签位置的超链接。";
                        break;
                    case "insertHyperlinkItem1":
                        item.Caption = "超链接";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "超链接 (Ctrl+K)";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "创建指向网页、图片、电子邮件地址或程序的超链接。";
                        break;
                    // Page header and page footer items: each description is split into two
                    // paragraphs by "\n\n".
                    case "editPageHeaderItem1":
                        item.Caption = "页眉";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "页眉";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "编辑文档的页眉。\n\n页眉内容将显示在每个打印页面的顶端。";
                        break;
                    case "editPageFooterItem1":
                        item.Caption = "页脚";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "页脚";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "编辑文档的页脚。\n\n页脚内容将显示在每个打印页面的底端。";
                        break;
                    // Page number and page count insert items, then text box and symbol. Each gets
                    // a caption plus both tooltip lines.
                    case "insertPageNumberItem1":
                        item.Caption = "页码";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "页码";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将页码插入到文档。";
                        break;
                    case "insertPageCountItem1":
                        item.Caption = "总页数";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "总页数";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将总页数插入到文档中。";
                        break;
                    case "insertTextBoxItem1":
                        item.Caption = "文本框";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "文本框";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入预定格式的文本框。";
                        break;
                    case "insertSymbolItem1":
                        item.Caption = "符号";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "符号";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入键盘上没有的符号，如版权符号、商标符号、段落标记以及Unicode字符等。";
                        break;
                    // Orientation parent with caption and tooltip. The portrait and landscape
                    // entries after it are caption-only.
                    case "changeSectionPageOrientationItem1":
                        item.Caption = "纸张方向";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "纸张方向";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "切换页面的横向布局和纵向布局。";
                        break;
                    case "setPortraitPageOrientationItem1":
                        item.Caption = "纵向";
                        break;
                    case "setLandscapePageOrientationItem1":
                        item.Caption = "横向";
                        break;
                    // Margins parent: caption plus tooltip. The four preset entries that follow
                    // and the custom-margins entry are caption-only.
                    case "changeSectionPageMarginsItem1":
                        item.Caption = "页边距";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "页边距";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择整个文档或当前节的边距大小。";
                        break;
                    case "setNormalSectionPageMarginsItem1":
                        // Preset captions hold two "\n" each, giving three lines: preset name,
                        // top/bottom, and left/right. Runs of spaces pad the values into columns.
                        // For example, the normal preset reads top 0.79, bottom 0.79, left 1.18
                        // and right 0.59, in inches. These strings only label the presets; this
                        // method applies no margins.
                        item.Caption = "普通\n上:   0.79英寸    下:    0.79英寸\n左:   1.18英寸    右:  0.59英寸";
                        break;
                    case "setNarrowSectionPageMarginsItem1":
                        item.Caption = "窄\n上:     0.5英寸    下:     0.5英寸\n左:     0.5英寸    右:     0.5英寸";
                        break;
                    case "setModerateSectionPageMarginsItem1":
                        item.Caption = "适中\n上:        1英寸    下:        1英寸\n左:    0.75英寸    右:   0.75英寸";
                        break;
                    case "setWideSectionPageMarginsItem1":
                        item.Caption = "宽\n上:        1英寸    下:        1英寸\n左:        2英寸    右:        2英寸";
                        break;
                    case "showPageMarginsSetupFormItem1":
                        item.Caption = "自定义边距";
                        break;
                    // Paper size gets only its parent caption and tooltip. No per-size entries are
                    // handled, so any child items keep their existing text.
                    case "changeSectionPaperKindItem1":
                        item.Caption = "纸张大小";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "纸张大小";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择当前节的页面大小。";
                        break;
                    // Columns parent: caption plus tooltip. The one, two and three column entries
                    // and "更多分栏" are caption-only.
                    case "changeSectionColumnsItem1":
                        item.Caption = "分栏";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "分栏";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将文字拆分成两栏或更多栏。";
                        break;
                    case "setSectionOneColumnItem1":
                        item.Caption = "一栏";
                        break;
                    case "setSectionTwoColumnsItem1":
                        item.Caption = "两栏";
                        break;
                    case "setSectionThreeColumnsItem1":
                        item.Caption = "三栏";
                        break;
                    case "showColumnsSetupFormItem1":
                        item.Caption = "更多分栏";
                        break;
                    // Break parent: its tooltip title "插入分页符和分节符" is longer than its caption
                    // "分隔符". The break kinds beneath it are caption-only.
                    case "insertBreakItem1":
                        item.Caption = "分隔符";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "插入分页符和分节符";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文档中添加分页符、分节符或分栏符。";
                        break;
                    case "insertColumnBreakItem1":
                        // The column-break entry gets "分栏", the same text as the columns parent
                        // caption above, though the two are different items.
                        item.Caption = "分栏";
                        break;
                    case "insertSectionBreakNextPageItem1":
                        item.Caption = "下一页分章节";
                        break;
                    case "insertSectionBreakEvenPageItem1":
                        item.Caption = "偶数页分章节";
                        break;
                    case "insertSectionBreakOddPageItem1":
                        item.Caption = "奇数页分章节";
                        break;
                    // Line numbering parent with caption and tooltip. The entries beneath it
                    // (none, continuous, restart per page, restart per section, suppress for the
                    // current paragraph, settings) are caption-only.
                    case "changeSectionLineNumberingItem1":
                        item.Caption = "行号";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "行号";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在每一行前添加行号。";
                        break;
                    case "setSectionLineNumberingNoneItem1":
                        item.Caption = "无行号";
                        break;
                    case "setSectionLineNumberingContinuousItem1":
                        item.Caption = "连续的";
                        break;
                    case "setSectionLineNumberingRestartNewPageItem1":
                        item.Caption = "每页重新开始";
                        break;
                    case "setSectionLineNumberingRestartNewSectionItem1":
                        item.Caption = "每节重新开始";
                        break;
                    case "toggleParagraphSuppressLineNumbersItem1":
                        item.Caption = "当前段落禁用行号";
                        break;
                    case "showLineNumberingFormItem1":
                        item.Caption = "行号设置";
                        break;
                    // Page colour: caption plus tooltip, with no child entries handled.
                    case "changePageColorItem1":
                        item.Caption = "页面颜色";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "页面颜色";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择页面的背景色。";
                        break;
                    // Table of contents insert and update items each get a caption and tooltip.
                    // The update item's description repeats its caption with a full stop.
                    case "insertTableOfContentsItem1":
                        item.Caption = "目录";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "目录";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "在文档中添加目录。";
                        break;
                    case "updateTableOfContentsItem1":
                        item.Caption = "更新目录";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "更新目录";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更新目录。";
                        break;
                    // Add-to-TOC parent: the caption "标题" is shorter than the tooltip title
                    // "添加标题". The heading level entries follow it.
                    case "addParagraphsToTableOfContentItem1":
                        item.Caption = "标题";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "添加标题";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "设置当前段落在目录中的标题。";
                        break;
                    // The name suffix is one higher than the heading number shown. Item1 is "无标题"
                    // (no heading), Item2 becomes "标题1", and so on, so
                    // setParagraphHeadingLevelItem5 gets "标题4" and Item10 gets "标题9".
                    case "setParagraphHeadingLevelItem1":
                        item.Caption = "无标题";
                        break;
                    case "setParagraphHeadingLevelItem2":
                        item.Caption = "标题1";
                        break;
                    case "setParagraphHeadingLevelItem3":
                        item.Caption = "标题2";
                        break;
                    case "setParagraphHeadingLevelItem4":
                        item.Caption = "标题3";
                        break;
                    case "setParagraphHeadingLevelItem5":
                        item.Caption = "标题4";
                        break;
                    case "setParagraphHeadingLevelItem6":
                        item.Caption = "标题5";
                        break;
                    case "setParagraphHeadingLevelItem7":
                        item.Caption = "标题6";
                        break;
                    case "setParagraphHeadingLevelItem8":
                        item.Caption = "标题7";
                        break;
                    case "setParagraphHeadingLevelItem9":
                        item.Caption = "标题8";
                        break;
                    case "setParagraphHeadingLevelItem10":
                        item.Caption = "标题9";
                        break;
                    // Caption-insert parent: caption plus tooltip. The three entries below it end
                    // in "Items1", plural, so the case strings must keep that spelling to match.
                    case "insertCaptionPlaceholderItem1":
                        item.Caption = "插入标题";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "插入标题";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "为图片或其他图像添加标题。";
                        break;
                    case "insertFiguresCaptionItems1":
                        item.Caption = "图标题";
                        break;
                    case "insertTablesCaptionItems1":
                        item.Caption = "表格标题";
                        break;
                    case "insertEquationsCaptionItems1":
                        item.Caption = "函数标题";
                        break;
                    // Table-of-figures parent: its description has a single "\n", a line break
                    // with no empty line. The figure, table and equation entries below it are
                    // caption-only.
                    case "insertTableOfFiguresPlaceholderItem1":
                        item.Caption = "插入表数据";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "插入表数据";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入一个表的数据。\n一个表的数据包括一个目录下的所有文件中的图，表或公式。";
                        break;
                    case "insertTableOfFiguresItems1":
                        item.Caption = "插入数据";
                        break;
                    case "insertTableOfTablesItems1":
                        item.Caption = "插入表格";
                        break;
                    case "insertTableOfEquationsItems1":
                        item.Caption = "插入公式";
                        break;
                    // Update table of figures: caption plus tooltip, with the same wording in
                    // caption and title.
                    case "updateTableOfFiguresItem1":
                        item.Caption = "更新图表";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "更新图表";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更新图表表以包含文档中的所有条目。";
                        break;
                    // Mail-merge group: insert merge field, show field codes, show field results
                    // and preview results. All four set a caption and both tooltip lines.
                    case "insertMergeFieldItem1":
                        item.Caption = "插入合并字段";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "插入合并字段";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "添加一个来自收件人列表或数据表中的字段。";
                        break;
                    case "showAllFieldCodesItem1":
                        item.Caption = "显示所有代码域";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "显示所有代码域";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示所有代码域。";
                        break;
                    case "showAllFieldResultsItem1":
                        item.Caption = "显示所有结果域";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "显示所有结果域";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示所有结果域。";
                        break;
                    case "toggleViewMergedDataItem1":
                        item.Caption = "预览结果";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "预览结果";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将文档中的合并域替换为收件人列表中的实际数据，以便查看这些域的显示情况。";
                        break;
                    // Spelling check: caption plus tooltip, like every item from here to the zoom
                    // buttons.
                    case "checkSpellingItem1":
                        item.Caption = "拼写和语法";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "拼写和语法";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "检查文档中文字和拼写的语法。";
                        break;
                    // Document protection: protect, edit permission ranges and unprotect. The last
                    // two repeat their caption as the description with a full stop.
                    case "protectDocumentItem1":
                        item.Caption = "保护文档";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "保护文档";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "为该文档设置访问密码。";
                        break;
                    case "changeRangeEditingPermissionsItem1":
                        item.Caption = "编辑权限范围";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "编辑权限范围";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "编辑权限范围。";
                        break;
                    case "unprotectDocumentItem1":
                        item.Caption = "取消文档保护";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "取消文档保护";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "取消文档保护。";
                        break;
                    // View switches: simple, draft and print layout. Each description uses "\n" to
                    // put a short heading line above a longer explanation.
                    case "switchToSimpleViewItem1":
                        item.Caption = "简单视图";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "简单视图";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "像简洁的备忘录一样的视图\n简单视图的风格更类似备忘录的结构。相比界面布局更关注的是文档编辑。";
                        break;
                    case "switchToDraftViewItem1":
                        item.Caption = "草稿视图";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "草稿视图";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "用于快速编辑文本的视图\n在该视图下不会显示页眉和页脚的元素。";
                        break;
                    case "switchToPrintLayoutViewItem1":
                        item.Caption = "打印视图";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "打印视图";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "与文件打印效果相同的视图形式。";
                        break;
                    // Horizontal and vertical ruler toggles get matching captions and descriptions
                    // that differ only in the direction word.
                    case "toggleShowHorizontalRulerItem1":
                        item.Caption = "水平标尺";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "水平标尺";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示水平标尺，用于测量和对齐文档中的对象。";
                        break;
                    case "toggleShowVerticalRulerItem1":
                        item.Caption = "竖直标尺";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "竖直标尺";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示竖直标尺，用于测量和对齐文档中的对象。";
                        break;
                    // The zoom out and zoom in tooltips carry no shortcut, so each title equals
                    // its caption.
                    case "zoomOutItem1":
                        item.Caption = "缩小";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "缩小";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "缩小视图。";
                        break;
                    case "zoomInItem1":
                        item.Caption = "放大";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "放大";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "放大视图。";
                        break;
                    // Header/footer navigation: go to header, go to footer, next and previous
                    // section. Each gets a caption plus a two-line tooltip.
                    case "goToPageHeaderItem1":
                        item.Caption = "转至页眉";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "转至页眉";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "激活此页页眉使其可编辑。";
                        break;
                    case "goToPageFooterItem1":
                        item.Caption = "转至页脚";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "转至页脚";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "激活此页页脚使其可编辑。";
                        break;
                    case "goToNextHeaderFooterItem1":
                        item.Caption = "下一节";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "下一节";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "导航至下一节的页眉或页脚。";
                        break;
                    case "goToPreviousHeaderFooterItem1":
                        item.Caption = "上一节";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "上一节";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "导航至上一节的页眉或页脚。";
                        break;
                    // Link-to-previous, different first page and different odd/even toggles, then
                    // close. These complete the header/footer items, all using the
                    // caption-plus-tooltip shape.
                    case "toggleLinkToPreviousItem1":
                        item.Caption = "链接到前一节";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "链接到前一节";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "链接到前一节，使其与前一节的页眉和页脚相同。";
                        break;
                    case "toggleDifferentFirstPageItem1":
                        item.Caption = "首页不同";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "首页不同";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "为文档首页指定特有的页眉和页脚。";
                        break;
                    case "toggleDifferentOddAndEvenPagesItem1":
                        item.Caption = "奇偶页不同";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "奇偶页不同";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "指定奇数页和偶数页应使用不同的页眉和页脚。";
                        break;
                    case "closePageHeaderFooterItem1":
                        item.Caption = "关闭页眉和页脚";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "关闭页眉和页脚";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "关闭页眉和页脚视图。";
                        break;
                    // Table cell shading and borders parents: caption plus tooltip. The border
                    // entries that follow are caption-only.
                    case "changeTableCellsShadingItem1":
                        item.Caption = "底纹";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "底纹";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "设置所选文字或段落的背景色。";
                        break;
                    case "changeTableBordersItem1":
                        item.Caption = "边框";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "边框";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "自定义所选单元格或文字的边框。";
                        break;
                    // The ten border entries set captions only. Reset-all is captioned "无框线" (no
                    // border), while toggle-all is "所有框线" (all borders).
                    case "toggleTableCellsBottomBorderItem1":
                        item.Caption = "下框线";
                        break;
                    case "toggleTableCellsTopBorderItem1":
                        item.Caption = "上框线";
                        break;
                    case "toggleTableCellsLeftBorderItem1":
                        item.Caption = "左框线";
                        break;
                    case "toggleTableCellsRightBorderItem1":
                        item.Caption = "右框线";
                        break;
                    case "resetTableCellsAllBordersItem1":
                        item.Caption = "无框线";
                        break;
                    case "toggleTableCellsAllBordersItem1":
                        item.Caption = "所有框线";
                        break;
                    case "toggleTableCellsOutsideBorderItem1":
                        item.Caption = "外侧框线";
                        break;
                    case "toggleTableCellsInsideBorderItem1":
                        item.Caption = "内部框线";
                        break;
                    case "toggleTableCellsInsideHorizontalBorderItem1":
                        item.Caption = "内部横框线";
                        break;
                    case "toggleTableCellsInsideVerticalBorderItem1":
                        item.Caption = "内部竖框线";
                        break;
                    // Grid lines toggle: caption plus tooltip.
                    case "toggleShowTableGridLinesItem1":
                        item.Caption = "查看网格线";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "查看网格线";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示或隐藏网格线。";
                        break;
                    // Pen style and pen weight are tooltip-only. Pen colour in the next case also
                    // gets the caption "笔颜色".
                    case "changeTableBorderLineStyleItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "笔样式";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改用于绘制边框的线型。";
                        break;
                    case "changeTableBorderLineWeightItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "笔粗细";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改用于绘制边框的线条宽度。";
                        break;
                    case "changeTableBorderColorItem1":
                        item.Caption = "笔颜色";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "笔颜色";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改笔颜色。";
                        break;
                    // Select parent: caption plus tooltip. Its cell, column, row and table entries
                    // are caption-only.
                    case "selectTableElementsItem1":
                        item.Caption = "选择";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "选择";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "选择当前单元格、行、列或整个表格。";
                        break;
                    case "selectTableCellItem1":
                        item.Caption = "选择单元格";
                        break;
                    case "selectTableColumnItem1":
                        item.Caption = "选择列";
                        break;
                    case "selectTableRowItem1":
                        item.Caption = "选择行";
                        break;
                    case "selectTableItem1":
                        item.Caption = "选择表格";
                        break;
                    // Table properties: caption plus tooltip. The description quotes the dialog
                    // name in corner quotes.
                    case "showTablePropertiesFormItem1":
                        item.Caption = "属性";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "属性";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "显示“表格属性”对话框，更改高级表格属性，如缩进、文字环绕等。";
                        break;
                    // Delete parent: caption plus tooltip. The four delete entries beneath it are
                    // caption-only.
                    case "deleteTableElementsItem1":
                        item.Caption = "删除";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "删除";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "删除行、列、单元格或整个表格。";
                        break;
                    case "showDeleteTableCellsFormItem1":
                        item.Caption = "删除单元格";
                        break;
                    case "deleteTableColumnsItem1":
                        item.Caption = "删除列";
                        break;
                    case "deleteTableRowsItem1":
                        item.Caption = "删除行";
                        break;
                    case "deleteTableItem1":
                        item.Caption = "删除表格";
                        break;
                    // Insert row above/below and column left/right: each gets a caption plus two
                    // tooltip lines. The insert-cells case after them follows the same shape.
                    case "insertTableRowAboveItem1":
                        item.Caption = "在上方插入行";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "在上方插入行";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "直接在所选行上方添加新行。";
                        break;
                    case "insertTableRowBelowItem1":
                        item.Caption = "在下方插入行";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "在下方插入行";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "直接在所选行下方添加新行。";
                        break;
                    case "insertTableColumnToLeftItem1":
                        item.Caption = "在左侧插入列";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "在左侧插入列";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "直接在所选列左侧添加新列。";
                        break;
                    case "insertTableColumnToRightItem1":
                        item.Caption = "在右侧插入列";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "在右侧插入列";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "直接在所选列右侧添加新列。";
                        break;
                    case "showInsertTableCellsFormItem1":
                        item.Caption = "插入单元格";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "插入单元格";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "插入单元格。";
                        break;
                    // Merge cells, split cells and split table. The split-cells name is
                    // showSplitTableCellsForm1, without the usual "Item", and the case string must
                    // match it as written.
                    case "mergeTableCellsItem1":
                        item.Caption = "合并单元格";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "合并单元格";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选单元格合并为一个单元格。";
                        break;
                    case "showSplitTableCellsForm1":
                        item.Caption = "拆分单元格";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "拆分单元格";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选单元格拆分为多个单元格。";
                        break;
                    case "splitTableItem1":
                        item.Caption = "拆分表格";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "拆分表格";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将表格拆分为两个表格。\n\n选中的行将成为新表格中的第一行。";
                        break;
                    // Auto-fit parent: caption plus a two-paragraph description. The contents,
                    // window and fixed-width entries below it are caption-only.
                    case "toggleTableAutoFitItem1":
                        item.Caption = "自动调整";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "自动调整";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "根据列中文字的大小自动调整列宽。\n\n可以依据窗口大小设置表格宽度，或者将其恢复为使用固定列宽。";
                        break;
                    case "toggleTableAutoFitContentsItem1":
                        item.Caption = "依据内容自动调整表格";
                        break;
                    case "toggleTableAutoFitWindowItem1":
                        item.Caption = "依据窗口自动调整表格";
                        break;
                    case "toggleTableFixedColumnWidthItem1":
                        item.Caption = "固定列宽";
                        break;
                    // The nine cell alignment toggles, top/middle/bottom by left/center/right, are
                    // tooltip-only. Their captions stay unchanged.
                    case "toggleTableCellsTopLeftAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠上左对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字靠单元格左上角对齐。";
                        break;
                    case "toggleTableCellsMiddleLeftAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "中部左对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字垂直居中，靠单元格左侧对齐。";
                        break;
                    case "toggleTableCellsBottomLeftAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠下左对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字靠单元格左下角对齐。";
                        break;
                    case "toggleTableCellsTopCenterAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠上居中对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字居中，并靠单元格顶部对齐。";
                        break;
                    case "toggleTableCellsMiddleCenterAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "单元格居中对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字在单元格水平和垂直都居中。";
                        break;
                    case "toggleTableCellsBottomCenterAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠下居中对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字居中，并靠单元格底部对齐。";
                        break;
                    case "toggleTableCellsTopRightAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠上右对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字靠单元格右上角对齐。";
                        break;
                    case "toggleTableCellsMiddleRightAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "中部右对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字垂直居中，靠单元格右侧对齐。";
                        break;
                    case "toggleTableCellsBottomRightAlignmentItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "靠下右对齐";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "文字靠单元格右下角对齐。";
                        break;
                    // Cell margins: caption plus tooltip. The name says TableOptionsForm while the
                    // caption reads cell margins.
                    case "showTableOptionsFormItem1":
                        item.Caption = "单元格边距";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "单元格边距";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "自定义单元格边距和间距。";
                        break;
                    // Shape fill, outline colour and outline weight for floating objects are
                    // tooltip-only.
                    case "changeFloatingObjectFillColorItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "形状填充";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "使用纯色、渐变、图片或纹理填充选定形状。";
                        break;
                    case "changeFloatingObjectOutlineColorItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "形状轮廓";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "指定选定形状轮廓的颜色。";
                        break;
                    case "changeFloatingObjectOutlineWeightItem1":
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "轮廓宽度";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "指定选定形状轮廓的宽度。";
                        break;
                    // Text wrap parent: caption plus tooltip. The six wrap types below it are
                    // caption-only.
                    case "changeFloatingObjectTextWrapTypeItem1":
                        item.Caption = "文字环绕";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "文字环绕";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "更改所选对象周围的文字环绕方式。";
                        break;
                    case "setFloatingObjectSquareTextWrapTypeItem1":
                        item.Caption = "四周型环绕";
                        break;
                    case "setFloatingObjectTightTextWrapTypeItem1":
                        item.Caption = "紧密型环绕";
                        break;
                    case "setFloatingObjectThroughTextWrapTypeItem1":
                        item.Caption = "穿越型环绕";
                        break;
                    case "setFloatingObjectTopAndBottomTextWrapTypeItem1":
                        item.Caption = "上下型环绕";
                        break;
                    case "setFloatingObjectBehindTextWrapTypeItem1":
                        item.Caption = "衬于文字下方";
                        break;
                    case "setFloatingObjectInFrontOfTextWrapTypeItem1":
                        item.Caption = "浮于文字上方";
                        break;
                    // Position parent: caption plus a two-paragraph description. The nine
                    // alignment entries that follow, top/middle/bottom by left/center/right, are
                    // caption-only.
                    case "changeFloatingObjectAlignmentItem1":
                        item.Caption = "位置";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "位置";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选对象放置到页面上。\n\n文字将自动设置为环绕对象。";
                        break;
                    case "setFloatingObjectTopLeftAlignmentItem1":
                        item.Caption = "顶端居左";
                        break;
                    case "setFloatingObjectTopCenterAlignmentItem1":
                        item.Caption = "顶端居中";
                        break;
                    case "setFloatingObjectTopRightAlignmentItem1":
                        item.Caption = "顶端居右";
                        break;
                    case "setFloatingObjectMiddleLeftAlignmentItem1":
                        item.Caption = "中间居左";
                        break;
                    case "setFloatingObjectMiddleCenterAlignmentItem1":
                        item.Caption = "中间居中";
                        break;
                    case "setFloatingObjectMiddleRightAlignmentItem1":
                        item.Caption = "中间居右";
                        break;
                    case "setFloatingObjectBottomLeftAlignmentItem1":
                        item.Caption = "底端居左";
                        break;
                    case "setFloatingObjectBottomCenterAlignmentItem1":
                        item.Caption = "底端居中";
                        break;
                    case "setFloatingObjectBottomRightAlignmentItem1":
                        item.Caption = "底端居右";
                        break;
                    // The sub-item carries the caption and tooltip of the bring-forward group. The
                    // three entries under it set captions only, and
                    // floatingObjectBringToFrontItem1 repeats the sub-item's caption.
                    case "floatingObjectBringForwardSubItem1":
                        item.Caption = "置于顶层";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "置于顶层";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选对象置于其他对象前面，使此对象任何部分不被其他对象遮盖。";
                        break;
                    case "floatingObjectBringForwardItem1":
                        item.Caption = "上移一层";
                        break;
                    case "floatingObjectBringToFrontItem1":
                        item.Caption = "置于顶层";
                        break;
                    // This caption, "浮于文字上方", is the same text given to
                    // setFloatingObjectInFrontOfTextWrapTypeItem1 among the wrap types, though the
                    // two items are matched separately.
                    case "floatingObjectBringInFrontOfTextItem1":
                        item.Caption = "浮于文字上方";
                        break;
                    // The send-backward group follows the same layout as the bring-forward group.
                    // floatingObjectSendToBackItem1 repeats the sub-item's caption "置于底层".
                    case "floatingObjectSendBackwardSubItem1":
                        item.Caption = "置于底层";
                        ((ToolTipItem)item.SuperTip.Items[0]).Text = "置于底层";
                        ((ToolTipItem)item.SuperTip.Items[1]).Text = "将所选对象置于其他所有对象后面.";
                        break;
                    case "floatingObjectSendBackwardItem1":
                        item.Caption = "下移一层";
                        break;
                    case "floatingObjectSendToBackItem1":
                        item.Caption = "置于底层";
                        break;
                    // "衬于文字下方" here is the same text set on
                    // setFloatingObjectBehindTextWrapTypeItem1 in the wrap group. This is the last
                    // case, and any item not named in the switch leaves the loop with its strings
                    // unchanged.
                    case "floatingObjectSendBehindTextItem1":
                        item.Caption = "衬于文字下方";
                        break;
                }
            }
        }
    }
}
