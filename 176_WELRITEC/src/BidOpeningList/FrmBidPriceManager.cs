using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.MinTemplateModels.DataItems;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 开标一览表管理（招标文件制作的开标一览表页）：每个标段（包）的报价表，类型与是否已生成
    /// （编辑目录 BidOpeningList 下的报价表文件）
    /// </summary>
    public class FrmBidPriceManager : Form
    {
        private readonly DataGridView dgvPriceTables = new DataGridView();
        private readonly string _editPath;
        private BidPriceTableInfoList _bidPriceTableInfoList;

        /// <summary>
        /// 是否分标段（包）
        /// </summary>
        public bool IsPack { get; set; }

        /// <summary>
        /// 素材更新委托（章节素材 ID 改变时通知框架）
        /// </summary>
        public delegate void UpdateMaterialChapterID(string templateTypeCode, string materialId);

        public event UpdateMaterialChapterID UpdateMaterialChapterIDHandle;

        /// <summary>
        /// 编辑（生成）一个标段（包）的报价表：双击其行，由宿主打开报价表编辑窗（FrmCreateOpeningList）
        /// </summary>
        public event Action<BidPriceTableItemInfo> EditPriceTableHandle;

        /// <summary>
        /// 范本制作工具（039）的开标一览表章节：素材文件 ID 之外同七个参数的构造，随即列出索引中的表
        /// </summary>
        public FrmBidPriceManager(string editPath, bool isShowSingleAndMulBidOpening, DataItemList dataItemList,
            BidPriceTableInfoList bidPriceTableInfoList, string tenderProjectType, string accessToken, string fileId, bool isSingleFileImportVisible)
            : this(editPath, isShowSingleAndMulBidOpening, dataItemList, bidPriceTableInfoList, tenderProjectType, accessToken, isSingleFileImportVisible)
        {
            RefreshData(false, bidPriceTableInfoList);
        }

        public FrmBidPriceManager(string editPath, bool isShowSingleAndMulBidOpening, DataItemList dataItemList,
            BidPriceTableInfoList bidPriceTableInfoList, string accessToken, bool isSingleFileImportVisible)
            : this(editPath, isShowSingleAndMulBidOpening, dataItemList, bidPriceTableInfoList, string.Empty, accessToken, isSingleFileImportVisible)
        {
        }

        /// <remarks>
        /// 单/多报价表的选择、数据项、令牌、单文件导入是报价表编辑窗（FrmCreateOpeningList）的参数，
        /// 该编辑窗由宿主打开（EditPriceTableHandle），此页列出各标段（包）的报价表
        /// </remarks>
        /// <param name="tenderProjectType">招标项目类型（两位代码）</param>
        public FrmBidPriceManager(string editPath, bool isShowSingleAndMulBidOpening, DataItemList dataItemList,
            BidPriceTableInfoList bidPriceTableInfoList, string tenderProjectType, string accessToken, bool isSingleFileImportVisible)
        {
            _editPath = editPath;
            _bidPriceTableInfoList = bidPriceTableInfoList;

            Text = "开标一览表";
            dgvPriceTables.Name = "dgvPriceTables";
            dgvPriceTables.Dock = DockStyle.Fill;
            dgvPriceTables.ReadOnly = true;
            dgvPriceTables.AllowUserToAddRows = false;
            dgvPriceTables.AllowUserToDeleteRows = false;
            dgvPriceTables.RowHeadersVisible = false;
            dgvPriceTables.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvPriceTables.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvPriceTables.Columns.Add("colPackCode", "标段（包）编号");
            dgvPriceTables.Columns.Add("colPackName", "标段（包）名称");
            dgvPriceTables.Columns.Add("colPriceTableType", "报价表类型");
            dgvPriceTables.Columns.Add("colState", "状态");
            dgvPriceTables.CellDoubleClick += (sender, e) =>
            {
                if (e.RowIndex >= 0 && EditPriceTableHandle != null)
                    EditPriceTableHandle((BidPriceTableItemInfo)dgvPriceTables.Rows[e.RowIndex].Tag);
            };
            Controls.Add(dgvPriceTables);
        }

        /// <summary>
        /// 按标段（包）刷新报价表列表；不分包时只有项目一行
        /// </summary>
        public void RefreshData(bool isPack, BidPriceTableInfoList bidPriceTableInfoList)
        {
            IsPack = isPack;
            _bidPriceTableInfoList = bidPriceTableInfoList;
            dgvPriceTables.Columns["colPackCode"].Visible = isPack;
            dgvPriceTables.Columns["colPackName"].HeaderText = isPack ? "标段（包）名称" : "项目名称";
            dgvPriceTables.Rows.Clear();
            if (bidPriceTableInfoList == null || bidPriceTableInfoList.ItemList == null) return;
            foreach (BidPriceTableItemInfo item in bidPriceTableInfoList.ItemList)
            {
                int index = dgvPriceTables.Rows.Add(item.PackCode, item.PackName, GetPriceTableTypeName(item.PriceTableType),
                    HasPriceTableFile(item) ? "已生成" : "未生成");
                dgvPriceTables.Rows[index].Tag = item;
            }
        }

        /// <summary>
        /// 报价表类型：01 单报价表，02 多报价表，03 主从报价表（与工厂 CreatePriceTableType 的代码相同，其他按单报价表）
        /// </summary>
        private static string GetPriceTableTypeName(string priceTableType)
        {
            switch (priceTableType)
            {
                case "02":
                    return "多报价表";
                case "03":
                    return "主从报价表";
                default:
                    return "单报价表";
            }
        }

        private bool HasPriceTableFile(BidPriceTableItemInfo item)
        {
            if (string.IsNullOrEmpty(_editPath) || string.IsNullOrEmpty(item.PriceTableHtmlFileName)) return false;
            return File.Exists(Path.Combine(Path.Combine(_editPath, "BidOpeningList"), item.PriceTableHtmlFileName));
        }
    }
}
