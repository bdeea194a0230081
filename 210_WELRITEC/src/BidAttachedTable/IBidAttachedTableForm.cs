using System;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseModel;

namespace WELRITEC.BidAttachedTable
{
    /// <summary>
    /// 附表页面（如无表格的附图页 FrmViewWithoutTable）：所属的投标文件目录项、加载、添加附图、保存与页数
    /// </summary>
    public interface IBidAttachedTableForm
    {
        string Id { get; set; }

        int FrmIndex { get; set; }

        string FileSavePath { get; }

        BidFileIndexItem BidFileIndexItem { get; set; }

        bool IsLoaded { get; set; }

        void Init(SynchronizationContext mainThreadContext = null);

        void CallControl();

        void AddPic();

        bool SaveData(out string msg);

        int GetPageCount();

        event EventHandler TableInfoChangeEvent;

        void PdfPanelVisiableChanged();

        Form MainControl { get; }

        bool IsShowMainFrmAddButton { get; set; }

        void LoseFocus();
    }
}
