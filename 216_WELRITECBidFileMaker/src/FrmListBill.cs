using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Common;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 清单页（DocProps 的清单类型 03、04 及其他）：清单文件（bill.pdf）在编辑目录中时清单即已生成；
    /// 这几类清单的编辑器不在本工具中（HB 清单 01 由 FrmListBridato、RALVOBEX 清单 02 由 FrmListRALVOBEX 编辑），总价不由清单给出。
    /// </summary>
    public class FrmListBill : Form
    {
        private readonly Label lblBill = new Label();
        private bool isCreateFinish = false;

        public FrmListBill()
        {
            this.BackColor = Color.White;
            lblBill.Name = "lblBill";
            lblBill.Dock = DockStyle.Top;
            lblBill.Height = 40;
            lblBill.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(lblBill);
            RefreshState();
        }

        /// <summary>
        /// 记录清单节点（放在清单文件列表的第一位）
        /// </summary>
        protected void InitBill()
        {
            if (Consts.BillFileInfoList == null)
            {
                Consts.BillFileInfoList = new List<BidFileIndexItem>();
            }
            BidFileIndexItem billItem = Consts.BillFileInfoList.Find(o => o.Type != null && o.Type.ToLower() == "bill");
            if (billItem != null)
            {
                Consts.BillFileInfoList.Remove(billItem);
            }
            else
            {
                billItem = new BidFileIndexItem { Name = "工程量清单", FileId = "bill", Type = "Bill", FileName = "清单文件.pdf" };
            }
            Consts.BillFileInfoList.Insert(0, billItem);
            RefreshState();
        }

        /// <summary>
        /// 清单是否已生成
        /// </summary>
        public bool IsCreateFinish
        {
            get { return isCreateFinish; }
        }

        /// <summary>
        /// 保存：清单文件由清单编制软件生成，这里只重新检查它是否已在编辑目录中
        /// </summary>
        public void SaveData()
        {
            RefreshState();
        }

        /// <summary>
        /// 清单总价（这几类清单不给出总价）
        /// </summary>
        protected string GetBillTotalPrice()
        {
            return "";
        }

        private void RefreshState()
        {
            isCreateFinish = !string.IsNullOrEmpty(Consts.BidEditPath) && File.Exists(Path.Combine(Consts.BidEditPath, "bill.pdf"));
            lblBill.Text = "清单文件：" + (isCreateFinish ? "已生成" : "未生成");
        }
    }

    /// <summary>
    /// 清单类型 03
    /// </summary>
    public class FrmListYT : FrmListBill
    {
        public void InitBillYT()
        {
            InitBill();
        }

        public string GetTotalPriceFromYTBill()
        {
            return GetBillTotalPrice();
        }
    }

    /// <summary>
    /// 其他清单类型
    /// </summary>
    public class FrmList : FrmListBill
    {
    }
}
