using System.Windows.Forms;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 开标一览表管理（范本制作工具的开标一览表章节）：列出开标一览表索引（BidPriceTableIndex.xml）中的各表及其标段
    /// </summary>
    public class FrmBidPriceManager : Form
    {
        private readonly ListView lvTables = new ListView();

        /// <summary>
        /// 素材更新委托（章节素材 ID 改变时通知框架）
        /// </summary>
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);

        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        /// <summary>
        /// 是否按标段显示
        /// </summary>
        public bool IsPack { get; set; }

        public FrmBidPriceManager(string editPath, bool isShowSingleAndMulBidOpen, DataItemList dataItemList, BidPriceTableInfoList bidPriceTableInfoList,
            string tenderProjectType, string accessToken, string fileId, bool isSingleFileImportVisible)
        {
            Text = "开标一览表";
            lvTables.Name = "lvTables";
            lvTables.Dock = DockStyle.Fill;
            lvTables.View = View.Details;
            lvTables.FullRowSelect = true;
            lvTables.Columns.Add("表格名称", 240);
            lvTables.Columns.Add("标段", 240);
            Controls.Add(lvTables);
            RefreshData(false, bidPriceTableInfoList);
        }

        /// <summary>
        /// 按索引重新列出开标一览表
        /// </summary>
        public void RefreshData(bool isPack, BidPriceTableInfoList bidPriceTableInfoList)
        {
            IsPack = isPack;
            lvTables.Items.Clear();
            if (bidPriceTableInfoList == null || bidPriceTableInfoList.ItemList == null)
            {
                return;
            }
            foreach (BidPriceTableItemInfo item in bidPriceTableInfoList.ItemList)
            {
                lvTables.Items.Add(new ListViewItem(new[] { item.TableName, item.PackName }) { Tag = item });
            }
        }
    }
}
