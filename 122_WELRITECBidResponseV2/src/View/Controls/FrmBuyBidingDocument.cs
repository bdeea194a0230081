/*
 * Confirmation dialog for buying bidding documents. On load it shows the price text of the given
 * document and sizes itself to that text. On OK it passes the document's packs to the shared
 * shopping-cart order, which opens the payment form, and then raises RefreshMessage. A handler on
 * the shared order's CallbackMessage is attached on OK and detached when the form closes, so the
 * shared object stops calling a closed form.
 */
using WELRITEC.BidResponseV2.Common;
using WELRITEC.BidResponseV2.Controller;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder.Interface;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.BidResponseV2.View.Controls
{
    public partial class FrmBuyBidingDocument : Form
    {
        BiddingDocument biddingDocument = new BiddingDocument();
        public FrmBuyBidingDocument(BiddingDocument _biddingDocument)
        {
            InitializeComponent();
            biddingDocument = _biddingDocument;
        }

        void loadUI()
        {
            lblMessage.Text = string.Format("此操作会自动从您“{0}”， 如您确定参与投标，请点击【确定】按钮。", biddingDocument.DocumentPriceMsg);
            // Form width follows the autosized label plus a 46-pixel margin, and the button panel
            // is centred. With the designer label width of 838 and a panel of 223, the width is
            // 884 and the panel sits at x 330.
            Width = lblMessage.Width + 46;
            pnlBtn.Location = new System.Drawing.Point((this.Width - pnlBtn.Width) / 2, pnlBtn.Location.Y);
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Builds a comma-separated list of stage ids, such as S1,S2, by appending a comma
            // after each id and then removing the last character. PackList must hold at least one
            // pack, because both the trailing-comma removal and PackList[0] depend on it.
            StringBuilder bussinessTypes = new StringBuilder("");
            foreach (PackInfo model in biddingDocument.PackList)
            {
                bussinessTypes.Append(model.StageId);
                bussinessTypes.Append(",");
            }
            StringBuilder fieldBizs = new StringBuilder();
            fieldBizs.Append(WELRITEC.ShoppingCartAndOrder.Consts.BidDocFeeType);
            bussinessTypes = bussinessTypes.Replace(",", "", bussinessTypes.Length - 1, 1);
            // Removing the handler before adding it keeps a single subscription even when OK is
            // clicked more than once.
            WELRITEC.BidResponseV2.Common.Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
            WELRITEC.BidResponseV2.Common.Consts.ShoppingCartOrder.CallbackMessage += new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
            BidResponseV2.Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(biddingDocument.TenderNoNumber, biddingDocument.TenderId, bussinessTypes.ToString(), biddingDocument.PackList[0].TenderDocumentSaleMethod, fieldBizs.ToString(),
                "WELRITEC.BidResponseV2", "", null);


            if (RefreshMessage != null)
                RefreshMessage();
        }

        void ShoppingCartOrder_CallbackMessage(string appName)
        {
            try
            {
                // Only callbacks tagged with this module's name or the home page's name are
                // handled.
                if ((!string.IsNullOrEmpty(appName) && appName.Equals("WELRITEC.BidResponseV2")) || (appName.Equals("WELRITEC.HomePage")))
                {
                    foreach (PackInfo packInfo in biddingDocument.PackList)
                    {
                        if (packInfo != null)
                        {
                            if (packInfo.IsFileDownloading)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("招标文件刷新失败", ex);
            }
        }


        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmBuyBidingDocument_Load(object sender, EventArgs e)
        {
            loadUI();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WELRITEC.BidResponseV2.Common.Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
            base.OnFormClosed(e);
        }

        public delegate void RefreshMessageHandle();
        public event RefreshMessageHandle RefreshMessage;
    }
}
