/*
 * Shows one supplier's purchase details for a stage. The constructor stores the two ids and builds
 * the order list's columns. RefreshData loads the detail on a worker thread, then switches back to
 * the UI thread to fill the labels and the list. The SizeChanged handler keeps the label and value
 * cells in proportion to the form width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.ProjectManage.Properties;
using ObjectListViewEx;
using WELRITEC.ProjectManageService.Model;
using Comm.Controls.VCL;
using Comm.Library;
using System.Threading;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    public partial class FrmObtainDetail : Form
    {
        public EventHandler OnSubmissionFinished;
        string _supplierId = "";
        string _stageId = "";
        /// <summary>
        /// Written on the worker thread in GetTenderRecordDetail and read only inside the Invoke
        /// callback, so the display always uses the latest result.
        /// </summary>
        QueryDocumentDetailVo _purchaseDetail = null;//采购详情
        private HeaderFormatStyle headerFormatStyle; //olv表头样式

        public FrmObtainDetail(string stageId, string supplierId)
        {
            InitializeComponent();
            _stageId = stageId;
            _supplierId = supplierId;
            // Must run after InitializeComponent, which creates olvOrderDetail and
            // headerFormatStyle.
            InitializeOrderDetailContainer();
        }

        /// <summary>
        /// Lists all 16 shaded caption cells in order, for width syncing in
        /// FrmObtainDetail_SizeChanged.
        /// </summary>
        IEnumerable<PanelEx> GetContainerTitle()
        {
            yield return pnlTitle1;
            yield return pnlTitle2;
            yield return pnlTitle3;
            yield return pnlTitle4;
            yield return pnlTitle5;
            yield return pnlTitle6;
            yield return pnlTitle7;
            yield return pnlTitle8;
            yield return pnlTitle9;
            yield return pnlTitle10;
            yield return pnlTitle11;
            yield return pnlTitle12;
            yield return pnlTitle13;
            yield return pnlTitle14;
            yield return pnlTitle15;
            yield return pnlTitle16;
        }

        /// <summary>
        /// Lists the 10 value cells that share a row with a second caption; single-value rows use
        /// Fill-docked panels that are not listed here.
        /// </summary>
        IEnumerable<PanelEx> GetContainerContent()
        {
            yield return pnlContent1;
            yield return pnlContent2;
            yield return pnlContent3;
            yield return pnlContent4;
            yield return pnlContent5;
            yield return pnlContent6;
            yield return pnlContent7;
            yield return pnlContent8;
            yield return pnlContent9;
            yield return pnlContent10;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Hides rather than closes, so the same instance can be shown again and refreshed with
            // RefreshData.
            this.Visible = false;
        }

        private void FrmObtainDetail_SizeChanged(object sender, EventArgs e)
        {
            // Integer division: a 799-pixel form gives captions 133 and listed values 266.
            // Left-docked cells then take 133 + 266 + 133, and the Fill-docked cell on each row
            // takes whatever width is left.
            int lWidth = this.Width / 6;
            foreach (var lItem in GetContainerTitle())
            {
                lItem.Width = lWidth;
            }

            lWidth = 2 * lWidth;
            foreach (var lItem in GetContainerContent())
            {
                lItem.Width = lWidth;
            }
        }

        public void RefreshData()
        {
            GetTenderRecordDetail();
        }

        private void InitializeOrderDetailContainer()
        {
            // Each column binds by the second argument's property name on the order items; "Order"
            // is filled in by InitializeRecordDetailDisplay, not by the service.
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("发售单位", "SaleDepart", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目编号", "TenderNo", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目名称", "TenderName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("文件类型", "FileType", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvOrderDetail.Columns.Add(FrmMainControl.Manager.SetOlvColumn("售价（元）", "DocPrice", false, 150, HorizontalAlignment.Right, headerFormatStyle));

            FrmMainControl.Manager.SetOlvStyle(olvOrderDetail);
        }

        private void GetTenderRecordDetail()
        {
            // The spinner stays visible until the UI-thread callback hides it, on success or on a
            // null result.
            picLoading.Visible = true;
            // Captured by the lambda and passed by ref, so the service's message can be logged
            // when no detail comes back.
            string lInfo= string.Empty;
            Thread t = new Thread(() =>
            {
                _purchaseDetail = FrmMainControl.Manager.QueryTenderRecordDetail(_stageId,_supplierId,ref lInfo);
                // Controls may only be touched on the UI thread, so all display work is marshalled
                // through Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (_purchaseDetail == null)
                    {
                        LogHelper.WriteLog("获取标书购买详情异常，" + lInfo);
                    }
                    else
                    {
                        InitializeRecordDetailDisplay();
                    }
                    picLoading.Visible = false;
                }));
                
            });
            // A background thread does not keep the process alive if the form's owner exits
            // mid-query.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// A null sub-object (for example QueryLinker) throws, and the exception is caught and
        /// logged. Labels set before that point keep their new text, and later ones keep their old
        /// text.
        /// </summary>
        private void InitializeRecordDetailDisplay()
        {
            try
            {
                lblSuppolierName.Text = _purchaseDetail.SupplierName;
                lblLinkerName.Text = _purchaseDetail.QueryLinker.Linker;
                lblLinkerTel.Text = _purchaseDetail.QueryLinker.LinkerTel;
                lblLinkerEmail.Text = _purchaseDetail.QueryLinker.LinkerEmail;
                lblAddresseeUnit.Text = _purchaseDetail.QueryEmail.PostDepart;
                lblPostLinker.Text = _purchaseDetail.QueryEmail.PostLinker;
                lblPostLinkerTel.Text = _purchaseDetail.QueryEmail.LinkerTel;
                lblPostLinkerAddress.Text = _purchaseDetail.QueryEmail.PostLinkerAddress;
                lblInvoiceType.Text = _purchaseDetail.QueryInvoice.InvoiceType;
                lblInvoiceTitle.Text = _purchaseDetail.QueryInvoice.InvoiceTitle;
                lblTaxNo.Text = _purchaseDetail.QueryInvoice.TaxpayerIdentificationNumber;
                lblBank.Text = _purchaseDetail.QueryInvoice.Bank+" "+_purchaseDetail.QueryInvoice.Number;
                lblInvoiceAddr.Text = _purchaseDetail.QueryInvoice.Address + " " + _purchaseDetail.QueryInvoice.Phone;
                if (_purchaseDetail.QueryOrderDetailList != null)
                {
                    // Numbers rows from 1 for the first column, overwriting any Order value the
                    // items carried.
                    int lIndex = 1;
                    foreach (var lItem in _purchaseDetail.QueryOrderDetailList)
                    {
                        lItem.Order = lIndex++;
                    }
                    //增加固定高度
                    pnlOrderDetailContainer.Height = _purchaseDetail.QueryOrderDetailList.Count * 30 + 40;
                }
                // Runs even when the list is null; in that case the container keeps its previous
                // height.
                olvOrderDetail.SetObjects(_purchaseDetail.QueryOrderDetailList);
                lblIsPost.Text = _purchaseDetail.QueryPayDetail.IsPostInvoice;
                lblPayMethod.Text = _purchaseDetail.QueryPayDetail.PayMode;
                lblTotal.Text = _purchaseDetail.QueryPayDetail.PayPrice;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化购买详情信息异常，", ex);
            }
        }

    }
}
