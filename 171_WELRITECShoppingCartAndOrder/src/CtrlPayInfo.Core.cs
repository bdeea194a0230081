using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.Log;
using Newtonsoft.Json;
using WELRITEC.AttachmentModels;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.InvoiceService.Model;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrder.Controls;
using WELRITEC.ShoppingCartAndOrder.Views;
using WELRITEC.ShoppingCartAndOrderService;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 支付界面：唯一实例、对外事件，以及各分部文件共用的商品、订单和支付状态。
    /// 订单中心窗口（FrmMain）先调用 Init，再以购物车商品（SetUiForShoppingCart）、
    /// 项目商品（SetUiForDirectly）、已有订单（LoadByOrderInfo / PayAgin）填充界面。
    /// </summary>
    public partial class CtrlPayInfo : UserControl
    {
        #region 单一实例与事件

        /// <summary>
        /// 支付界面的唯一实例
        /// </summary>
        public static CtrlPayInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new CtrlPayInfo();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 跳转我的订单（参数为商品类型）
        /// </summary>
        public static event GoMyOrderHandle GoMyOder;

        /// <summary>
        /// 返回购物车（"00"）或订单列表（"01"），其它值关闭订单中心
        /// </summary>
        public event ReturnOrderOrShoppingCartHandle ReturnOrderOrShoppingCart;

        /// <summary>
        /// 服务费支付结果
        /// </summary>
        public event ServiceFeePayResultHandle ServiceFeePayResult;

        /// <summary>
        /// 平台服务费支付结果
        /// </summary>
        public event PlatformServicePayResultHandle PlatformServicePayResult;

        #endregion

        #region 订单与支付状态

        /// <summary>
        /// 是否为继续支付已生成的订单（在 Init 之前设置）
        /// </summary>
        public bool isContinuePay = false;

        private bool IsContinuePay
        {
            get { return isContinuePay; }
        }

        /// <summary>
        /// 返回按钮的去向，见 ReturnOrderOrShoppingCart
        /// </summary>
        public string _backType = "";

        /// <summary>
        /// 缴纳投标保证金的账户
        /// </summary>
        public string _accountId = "";

        private List<ShoppingCartGoods> _shoppingCartGoods = new List<ShoppingCartGoods>();
        private string _goodsType = "";
        private string _stageIds = "";
        private OrderInfo _orderInfo = null;
        private OrderDetail _orderDetail = null;
        private InvoiceInfo _invoice = null;
        private List<PayModeInfo> _payModeInfoList = null;
        private PayModeInfo _currentPayMode = null;
        private string _newOrderNo = "";
        private string orderId = "";
        private MessageInfo messageInfo = new MessageInfo();

        /// <summary>
        /// 支付类型：01 在线支付，02 线下（凭证）支付
        /// </summary>
        private string pMode = "01";

        /// <summary>
        /// 销售协议已同意并签章，可以支付
        /// </summary>
        private bool canPayorder = false;
        private IProjectDetailsT xsxyCtrl = null;
        private Control ctrlxsxy = null;

        /// <summary>
        /// 销售协议上传完成的信号，上传结果在 IsUploaded 中
        /// </summary>
        private AutoResetEvent CreatOrder = new AutoResetEvent(false);
        private bool IsUploaded = false;

        /// <summary>
        /// 销售协议控件发回的上传结果（UploadProductAndServiceSaleAgreement，Data 为 true/false）：记下结果并发出完成信号
        /// </summary>
        private void SaleAgreement_ReceviceMessage(WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM msg)
        {
            if (msg == null || msg.Action != WELRITEC.ProjectManagerV2Models.BroadcastMsgForPM.BroadcaseActionType.UploadProductAndServiceSaleAgreement)
                return;
            IsUploaded = "true".Equals(msg.Data as string, StringComparison.OrdinalIgnoreCase);
            CreatOrder.Set();
        }

        /// <summary>
        /// 直接购买招标文件（不经表单校验直接支付）
        /// </summary>
        private bool automaticBuyBidingDocument = false;

        /// <summary>
        /// 各类费用金额：标书费、服务费、保证金，及商品总金额
        /// </summary>
        private decimal _bidAmount = 0;
        private decimal _serviceFeeAmount = 0;
        private decimal _marginAmount = 0;
        private decimal _goodsAmount = 0;

        /// <summary>
        /// 充值的费用类型与金额（"类型-金额"，逗号分隔）
        /// </summary>
        private string _amounts = "";
        private string _goodsTypes = "";
        private CtrlTopUp ctrlTopUp = CtrlTopUp.Instance;

        private List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();
        private string zipFilepath = "";
        private FrmBackground _frmPayBackground = null;

        /// <summary>
        /// 凭证支付完成后在支付界面之上显示结果；否则先关闭支付界面
        /// </summary>
        private bool isOrNot = true;
        private List<string> fileNames = new List<string>();
        private bool hasSignedPdf = false;
        private string applyInvoicePdf = "";
        private string _loadType = "";
        private string strAddress = "";

        #endregion

        private CtrlPayInfo()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        #region 打开支付界面

        /// <summary>
        /// 清空上一次的商品、订单、发票、支付方式和凭证，并按配置显示各区域
        /// </summary>
        public void Init()
        {
            _shoppingCartGoods = new List<ShoppingCartGoods>();
            _orderInfo = null;
            _orderDetail = null;
            _invoice = null;
            _payModeInfoList = null;
            _currentPayMode = null;
            _newOrderNo = "";
            orderId = "";
            _goodsType = "";
            _stageIds = "";
            _backType = "";
            _accountId = "";
            _frmPayBackground = null;
            canPayorder = false;
            automaticBuyBidingDocument = false;
            _bidAmount = _serviceFeeAmount = _marginAmount = _goodsAmount = 0;
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlMain.Controls.Clear();
                flpShowPayMode.Controls.Clear();
                foreach (CtrlVoucher voucher in flplBottomAttachmentList.Controls.OfType<CtrlVoucher>().ToList())
                {
                    flplBottomAttachmentList.Controls.Remove(voucher);
                }
                lblBackCart.Text = @"返回购物车    ";
                lblCount.Text = "0";
                lblPrice.Text = "0";
                pnlInfo.Visible = false;
                lblMore.Visible = false;
                lblChoiceInvoice.Visible = true;
                lblChoiceInvoice.Enabled = true;
                lblChoiceInvoice2.Visible = false;
                lblChoiceInvoice2.Enabled = true;
                // The radio handlers write _invoice, which is empty here.
                rbPP.CheckedChanged -= rbPP_CheckedChanged;
                rbZP.CheckedChanged -= rbZP_CheckedChanged;
                rbPP.Checked = rbZP.Checked = rbIsPrivate.Checked = rbIsNotPrivate.Checked = false;
                rbPP.CheckedChanged += rbPP_CheckedChanged;
                rbZP.CheckedChanged += rbZP_CheckedChanged;
                rbPP.Enabled = rbZP.Enabled = true;
                tbxlink.Text = tbxTel.Text = tbxContent.Text = tbxPhone.Text = tbxMail.Text = "";
                tbxRemittanceUnit.Text = tbxRemittanceAccount.Text = tbxRemittanceUnitBank.Text = "";
                ctrlProvincesCities1.Init();
                dtpRemittanceDate.Value = dtpRemittanceDate.MinDate;
                bool needInvoice = !Consts.Instance.NeedNotInvoiceManager();
                pnlMain3.Visible = needInvoice;
                pnlNewInvoiceInfo.Visible = false;
                pnlPostAddress.Visible = needInvoice;
                rbIsPrivate.Visible = rbIsNotPrivate.Visible = Consts.Instance.GetIsShowPrivateEnterprise() || Consts.Instance.GetMustPrivateEnterprise();
                pnlRemittance.Visible = Consts.Instance.HasVoucherInfo() == "01";
                lblTip.Visible = false;
                SetTextBoxEnable();
                SetEnabled(true);
                SetBtnEnable(false);
            });
            if (!isContinuePay)
            {
                ReadTxtContent();
            }
        }

        /// <summary>
        /// 结算购物车中勾选的商品
        /// </summary>
        public void SetUiForShoppingCart(List<ShoppingCartGoods> shoppingCartGoods)
        {
            Consts.Instance.isShoppingCartToPayInfo = true;
            _shoppingCartGoods = shoppingCartGoods ?? new List<ShoppingCartGoods>();
            LoadGoods();
        }

        /// <summary>
        /// 直接购买项目（标段）的商品；automatic 为 true 时随后直接支付，不校验表单
        /// </summary>
        public void SetUiForDirectly(string tenderId, string stageIds, string goodsType, bool automatic)
        {
            Consts.Instance.isShoppingCartToPayInfo = false;
            automaticBuyBidingDocument = automatic;
            _goodsType = goodsType;
            _stageIds = stageIds;
            messageInfo = new MessageInfo();
            List<ShoppingCartGoods> goods = ShoppingCartController.GetMainController().GetProjectGoodsInfoList(tenderId, stageIds, goodsType, ref messageInfo);
            if (goods == null || goods.Count == 0)
            {
                FrmMessage.ShowModal(string.IsNullOrEmpty(messageInfo.MessageDesc) ? "未获取到商品信息！" : messageInfo.MessageDesc);
                ReturnOrderOrShoppingCart?.Invoke(_backType);
                return;
            }
            _shoppingCartGoods = goods;
            LoadGoods();
        }

        /// <summary>
        /// 继续支付已生成的订单
        /// </summary>
        public void LoadByOrderInfo(OrderInfo orderInfo)
        {
            _orderInfo = orderInfo;
            Thread thread = new Thread(GetOrderDetail);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 凭证审核未通过的订单重新支付
        /// </summary>
        public void PayAgin(OrderDetail orderDetail)
        {
            _backType = "01";
            OrderInfo orderInfo = new OrderInfo();
            orderInfo.OrderNo = orderDetail.OrderNo;
            orderInfo.ShoppingGoodsInfoList = orderDetail.ShoppingGoodsInfoList;
            orderInfo.PayType = orderDetail.PayType;
            orderInfo.OrderStatus = orderDetail.OrderStatus;
            LoadByOrderInfo(orderInfo);
        }

        /// <summary>
        /// 显示商品和金额，并查询可用的支付方式
        /// </summary>
        private void LoadGoods()
        {
            if (_shoppingCartGoods.Count > 0 && string.IsNullOrEmpty(_goodsType))
            {
                _goodsType = _shoppingCartGoods[0].GoodsType;
            }
            if (string.IsNullOrEmpty(_stageIds))
            {
                _stageIds = string.Join(",", _shoppingCartGoods.Where(g => g.PackInfoList != null)
                    .SelectMany(g => g.PackInfoList).Select(p => p.StageId).Where(s => !string.IsNullOrEmpty(s)).Distinct());
            }
            _bidAmount = SumPrice(Consts.BidDocFeeType);
            _serviceFeeAmount = SumPrice(Consts.BidServiceFee);
            _marginAmount = SumPrice(Consts.BidDeposite);
            _goodsAmount = SumPrice(null);
            FormController.Instance.ControlInvoke(this, delegate
            {
                lblCount.Text = _shoppingCartGoods.Count.ToString();
                lblPrice.Text = _goodsAmount.ToString();
                lblUnit.Text = Consts.BidPriceUnitStr(_shoppingCartGoods.Count > 0 ? _shoppingCartGoods[0].BidPriceUnit : "");
                LoadSaleAgreement();
            });
            InitializeGoodsUI(_shoppingCartGoods);
            GetPayModeListAndInitiaPayModeUI();
        }

        /// <summary>
        /// 商品价格之和；goodsType 为空时为全部商品
        /// </summary>
        private decimal SumPrice(string goodsType)
        {
            decimal sum = 0;
            foreach (ShoppingCartGoods goods in _shoppingCartGoods)
            {
                decimal price;
                if ((goodsType == null || goods.GoodsType == goodsType) && decimal.TryParse(goods.price, out price))
                {
                    sum += price;
                }
            }
            return sum;
        }

        #endregion

        #region 界面状态

        /// <summary>
        /// 支付按钮是否可用
        /// </summary>
        private void SetBtnEnable(bool enable)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                lblPay.Enabled = enable;
                lblPay.BackColor = enable ? System.Drawing.Color.FromArgb(18, 67, 133) : System.Drawing.Color.FromArgb(204, 204, 204);
                lblPay.BorderColor = lblPay.BackColor;
            });
        }

        /// <summary>
        /// 在线支付：选择支付方式，支付时打开支付页面
        /// </summary>
        private void SetOnLineStyle()
        {
            pMode = "01";
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlVoucher.Visible = false;
            });
        }

        /// <summary>
        /// 线下支付：上传付款凭证（支付方式 06 不需要凭证）
        /// </summary>
        private void SetReplysStyle()
        {
            pMode = "02";
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlMain2.Visible = false;
                pnlVoucher.Visible = _currentPayMode == null || _currentPayMode.PayMode != "06";
            });
        }

        #endregion

        #region 联系人与发票记录

        /// <summary>
        /// 上一次支付填写的联系人、收票信息和发票（登录账号的项目目录下）
        /// </summary>
        private static string PayInfoRecordFile
        {
            get { return Path.Combine(Consts.Instance.GetLocalProjectPath(), "payInfo.txt"); }
        }

        /// <summary>
        /// 记录本次填写的联系人、收票信息和所选发票，下次支付时自动填入
        /// </summary>
        private void WriteTxtContent()
        {
            try
            {
                OrderDetail record = new OrderDetail();
                FormController.Instance.ControlInvoke(this, delegate
                {
                    record.Linker = tbxlink.Text.Trim();
                    record.LinkerTel = tbxTel.Text.Trim();
                    record.ConsigneeLinker = tbxContent.Text.Trim();
                    record.ConsigneeLinkerTel = tbxPhone.Text.Trim();
                    record.Email = tbxMail.Text.Trim();
                    record.ConsigneeAddress = ctrlProvincesCities1.GetAddressValue();
                });
                record.InvoiceInfo = _invoice;
                File.WriteAllText(PayInfoRecordFile, JsonConvert.SerializeObject(record), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("结算界面——记录联系人和发票信息失败", ex);
            }
        }

        /// <summary>
        /// 填入上一次记录的联系人、收票信息和发票
        /// </summary>
        private void ReadTxtContent()
        {
            try
            {
                if (!File.Exists(PayInfoRecordFile))
                {
                    return;
                }
                OrderDetail record = JsonConvert.DeserializeObject<OrderDetail>(File.ReadAllText(PayInfoRecordFile, Encoding.UTF8));
                if (record == null)
                {
                    return;
                }
                FormController.Instance.ControlInvoke(this, delegate
                {
                    if (record.InvoiceInfo != null && !Consts.Instance.NeedNotInvoiceManager())
                    {
                        _invoice = record.InvoiceInfo;
                        InitialInvoiceUI(_invoice);
                    }
                    tbxlink.Text = record.Linker;
                    tbxTel.Text = record.LinkerTel;
                    tbxContent.Text = record.ConsigneeLinker;
                    tbxPhone.Text = record.ConsigneeLinkerTel;
                    tbxMail.Text = record.Email;
                    if (!string.IsNullOrEmpty(record.ConsigneeAddress))
                    {
                        ctrlProvincesCities1.SetAddressValue(record.ConsigneeAddress);
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("结算界面——读取联系人和发票记录失败", ex);
            }
        }

        /// <summary>
        /// 发票申请单签章窗口的结果："01" 提交（签章后的申请单作为必传附件加入凭证列表），"00" 关闭
        /// </summary>
        private void AddApplyInvoiceFileInfoAttachmentsList(string loadType)
        {
            _loadType = loadType;
            if (loadType != "01")
            {
                return;
            }
            hasSignedPdf = true;
            CtrlVoucher voucher = new CtrlVoucher();
            voucher.MustUploadFileType = "01";
            voucher._att = new AttachmentFile();
            voucher._att.FullFileName = applyInvoicePdf;
            voucher._att.Name = Path.GetFileName(applyInvoicePdf);
            voucher._att.Ext = Path.GetExtension(applyInvoicePdf);
            voucher._att.Id = Path.GetFileNameWithoutExtension(applyInvoicePdf);
            voucher._att.FileType = "01";
            voucher._att.Status = "01";
            flplBottomAttachmentList.Controls.Remove(pnlAddAttachment);
            flplBottomAttachmentList.Controls.Add(voucher);
            flplBottomAttachmentList.Controls.Add(pnlAddAttachment);
        }

        #endregion
    }
}
