using Microsoft.Office.Tools.Ribbon;

namespace BookMarkManager
{
    partial class RBBookmark
    {
        internal RibbonButton btnSplitDoc;
        internal RibbonButton btnInsertSplit;
        internal RibbonButton btnSystemVar;
        internal RibbonButton btnBiddingVar;
        internal RibbonButton btnTableLocation;
        internal RibbonButton btnEvaLocation;
        internal RibbonButton btnOpenList;
        internal RibbonButton btnLocation;
        internal RibbonButton btnUserDefine;
        internal RibbonButton btnAddModelItem;
        internal RibbonButton btnDeleteSelection;
        internal RibbonButton btnAllBK;
        internal RibbonButton btnPDF;
        internal RibbonButton btnSaveVar;
        internal RibbonButton btnLog;
        internal RibbonButton btnLock;
    }
}
