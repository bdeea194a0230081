using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.EditorPlugins;

namespace WELRITEC.BidAttachedTable.View
{
    /// <summary>
    /// 附表附图章节（ChapterType 为 AttachmentTable）的编辑器插件（EditorPluginsConfig.xml 的 AttachmentTable，
    /// 238 的 AttachedTableBuildder）：左侧为各附表附图的导航（Ctrl_BidAttachedNavigation），右侧为所选附图的页面
    /// （FrmViewWithoutTable，添加附图）。章节没有下级时，章节本身为唯一的附图。
    /// </summary>
    public class FrmBidAttachedTable : Form, IPluginInterfaceBase
    {
        private readonly FlowLayoutPanel pnlNavigation;
        private readonly Panel pnlPage;
        private readonly List<IBidAttachedTableForm> pages = new List<IBidAttachedTableForm>();
        private BidFileIndexItem bidFileIndexItem;
        private Action<BroadcastMsg> receiveMessageAction;

        public FrmBidAttachedTable()
        {
            this.pnlNavigation = new FlowLayoutPanel();
            this.pnlPage = new Panel();
            this.SuspendLayout();
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Dock = DockStyle.Left;
            this.pnlNavigation.Width = 190;
            this.pnlNavigation.FlowDirection = FlowDirection.TopDown;
            this.pnlNavigation.WrapContents = false;
            this.pnlNavigation.AutoScroll = true;
            this.pnlNavigation.BackColor = Color.White;
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Dock = DockStyle.Fill;
            this.Controls.Add(this.pnlPage);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "FrmBidAttachedTable";
            this.Text = "附表附图";
            this.ClientSize = new Size(900, 560);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ResumeLayout(false);
        }

        public List<IPluginInterfaceBase> editorList { get; set; } = new List<IPluginInterfaceBase>();

        public string PluginName
        {
            get { return "AttachmentTable"; }
        }

        public event ReceiveMessageHandle ReceiveMessage;

        /// <summary>
        /// 附表附图章节及编辑目录
        /// </summary>
        public bool InitData(string editBufferPath, BidFileIndexItem docStru, Dictionary<string, string> dic, TransferMessageHandle transferMessage, object bidFileItemListObj = null)
        {
            try
            {
                bidFileIndexItem = docStru;
                BidAttachedTableConsts.editPath = editBufferPath;
                return LoadControl();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("附表附图初始化失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 每个附表附图一个导航和一个页面，显示第一个
        /// </summary>
        public bool LoadControl()
        {
            pnlNavigation.Controls.Clear();
            pnlPage.Controls.Clear();
            pages.Clear();
            List<BidFileIndexItem> items = bidFileIndexItem.BidFileIndexItemList != null && bidFileIndexItem.BidFileIndexItemList.Count > 0
                ? bidFileIndexItem.BidFileIndexItemList.Cast<BidFileIndexItem>().ToList() : new List<BidFileIndexItem> { bidFileIndexItem };
            foreach (BidFileIndexItem item in items)
            {
                FrmViewWithoutTable page = new FrmViewWithoutTable(item) { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill, FrmIndex = pages.Count, Id = item.Id };
                Ctrl_BidAttachedNavigation navigation = new Ctrl_BidAttachedNavigation(item) { Name = item.Id };
                page.TableInfoChangeEvent += (s, e) =>
                {
                    navigation.IsFinished = !string.IsNullOrEmpty(item.FileName);
                    bidFileIndexItem.IsChangeData = true;
                    bidFileIndexItem.IsFillSuccess = pages.All(p => !string.IsNullOrEmpty(p.BidFileIndexItem.FileName));
                };
                navigation.navigationSelectedChanged += (s, e) => ShowPage(page);
                pages.Add(page);
                pnlNavigation.Controls.Add(navigation);
                pnlPage.Controls.Add(page);
            }
            if (pages.Count > 0)
                ShowPage(pages[0]);
            return true;
        }

        private void ShowPage(IBidAttachedTableForm page)
        {
            foreach (IBidAttachedTableForm other in pages.Where(p => p != page))
                other.MainControl.Visible = false;
            page.MainControl.Visible = true;
            page.MainControl.BringToFront();
            foreach (Ctrl_BidAttachedNavigation navigation in pnlNavigation.Controls.OfType<Ctrl_BidAttachedNavigation>())
                navigation.BackColor = navigation.BidFileIndexItem == page.BidFileIndexItem ? Color.FromArgb(232, 240, 254) : Color.White;
        }

        public bool SaveData()
        {
            foreach (IBidAttachedTableForm page in pages)
            {
                string msg;
                if (!page.SaveData(out msg))
                {
                    LogHelper.WriteLog("附表附图保存失败：" + msg);
                    return false;
                }
            }
            return true;
        }

        public bool IsChangeData()
        {
            return pages.Any(p => p.BidFileIndexItem.IsChangeData);
        }

        public bool IsFillData()
        {
            return pages.All(p => !string.IsNullOrEmpty(p.BidFileIndexItem.FileName));
        }

        public object ExtraEditForm()
        {
            return null;
        }

        public int GetCurrentPage()
        {
            return BidAttachedTableConsts.pdfEditor == null ? -1 : BidAttachedTableConsts.pdfEditor.GetCurrPage();
        }

        public bool ShowPageNum(int pageNum)
        {
            return true;
        }

        public void CloseDoc()
        {
            this.ClosePdfFile();
        }

        public void SendMessage(BroadcastMsg msg)
        {
        }

        public string ShowRightToolBarItem()
        {
            return "";
        }

        public bool CancelSaveData()
        {
            return true;
        }

        public void SetReceiveMessageAction(Action<BroadcastMsg> receiveMessage)
        {
            receiveMessageAction = receiveMessage;
        }
    }
}
