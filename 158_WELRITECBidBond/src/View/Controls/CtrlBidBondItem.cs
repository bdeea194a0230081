using System;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Comm.Library.Log;
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Controller;
using WELRITEC.BidBond.Model;
using WELRITEC.BidBond.Properties;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.GlobalTimer;
using WELRITEC.JsonHelper;
using WELRITEC.Order.BankFlow.Models;
using WELRITEC.PDFAndSign;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.UnityIOC.Main.Common;
using WELRITEC.UnityIOC.Main.Controller;
using Comm.Library.Controls;
using Comm.Library.FileTransferV3;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlBidBondItem : UserControl
    {
        public event ShowSubmitFormHandle ShowSubmitForm;
        public event ShowPayInfoHandle ShowPayInfo;

        public event Action<string, string, string> Pay;

        public event RefBondListHandle RefBondList;

        public event LoadPayFrmStatusHandle LoadPayFrmStatus;

        public BidCashDepositInfo _bcdi = null;

        //报文消息对象
        private MessageInfo messageInfo = null;

        private PaidCashDepositInfo paidCashDepositInfo = null;

        private string _downloadFilePath = "";

        private bool payStatus = false;

        private CountdownTimeController ctc = null;//倒计时

        private System.Windows.Forms.Form pluginForm;//关联流水窗体

        private IProjectDetailsT bankFlowPlugin;

        private string _filePath = "";//凭证下载路径;

        public CtrlBidBondItem()
        {
            InitializeComponent();
            this.InitializeLanguage();
            // The countdown ticks on a timer thread into this row: it ends with the row (it ticked on for good
            // after the page closed, invoking on a window whose thread was gone).
            this.Disposed += (s, e) => ctc?.StopCountDown();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(BidCashDepositInfo bd)
        {
            if (bd == null) return;

            if (Consts.Instance.GetIsBailPriceMsg().ToLower() == "true")
            {
                lblBailPriceMsg.Visible = true;
                this.pnlPrice.Width = 125;
            }
            _bcdi = bd;

            FormController.Instance.ControlInvoke(this, () =>
            {
                lblName.Text = bd.Title;
            });

            if (!string.IsNullOrEmpty(bd.Price) && Convert.ToDecimal(bd.Price) > 0)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    lblPrice.Text = bd.Price + Consts.PriceUnitStr(bd.BidPriceUnit);
                    lblBailPriceMsg.Text += bd.BailPriceMsg;
                });
                _downloadFilePath = System.IO.Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(), Consts.TenderProjectPacks.TenderNoNumber +
                           $"\\{_bcdi.Id}\\");

                if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.Id))
                {
                    string attachmentPath = System.IO.Path.Combine(_downloadFilePath, _bcdi.AttachmentFile.Id + "." + _bcdi.AttachmentFile.Ext);
                    if (IsInsideFolder(WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath(), _downloadFilePath) && IsInsideFolder(_downloadFilePath, attachmentPath))
                    {
                        _downloadFilePath = attachmentPath;
                    }
                    else
                    {
                        LogHelper.WriteLog($"回执或凭证文件名无效：{_bcdi.AttachmentFile.Id}.{_bcdi.AttachmentFile.Ext}");
                    }
                }
                else
                {
                    string tips = "";
                    if (_bcdi.PayType == "03")
                    {
                        tips = "保证金回执文件不存在";
                    }
                    else if (_bcdi.PayType == "04")
                    {
                        tips = "保证金凭证文件不存在";
                    }
                    LogHelper.WriteLog($"{tips}回执或凭证文件目录：{_downloadFilePath}");
                }

                SetPayStatus(bd.Status, bd.TransferTypes, bd.BidCashDepositPayStatus);
                SetAccountInfo(bd);

                if (Consts.Instance.GetIsShowBondPrompt())
                {
                    lblPrompt.Visible = true;
                    lblPrompt.Text = Consts.GetLangHelperInstance().GetValueByKey("bidBondPrompt", "收款账号仅对当前标段有效");
                }
            }
            else
            {
                SetFreeStyle();
            }

            if (Consts.Instance.GetAppSettingsLetterGuarantee())
            {
                pnlGuaranteeCert.Visible = false;
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            string root = System.IO.Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase) && full.Length > root.Length;
        }

        public delegate void ShowSubmitFormHandle(BidCashDepositInfo bcdi, string transferType);

        public delegate void ShowPayInfoHandle(BidCashDepositInfo bcdi, bool isReturn = false, string transferType = null);

        private void SetPayStatus(string status, string transferTypes, string bidCashDepositPayStatus)
        {
            switch (bidCashDepositPayStatus)
            {
                case "00":
                    SetNotPayStyle(transferTypes, status);
                    break;
                case "01"://已缴纳
                    SetHasPayStyle();
                    break;
                case "02"://已退付
                    SetPayBackStyle();
                    break;
                case "03"://退款中
                    SetRefundingStyle();
                    break;
                case "04"://待退款
                    SetWaitToRefundStyle();
                    break;
                case "05"://欠款
                    SetArrearsStyle();
                    break;
            }
        }

        /// <summary>
        /// 保函方式申请，还没提交申请
        /// </summary>
        private void SetNotPayLetterGuaranteeStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = "未支付";
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);

                pnlGuaranteeCert.Visible = true;

                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01" || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("lblApplyGuaranteeCert", "电子保函");
                }

                lblApplyGuaranteeCert.Visible = true;
                this.SetMessageVisible();
            });
        }

        /// <summary>
        /// 其他转账方式，意向：账户支付，线上支付，凭证
        /// </summary>
        /// <param name="status"></param>
        /// <param name="transferTypes"></param>
        private void SetNotPayStyle(string transferTypes, string status)
        {
            if (!string.IsNullOrEmpty(transferTypes))
            {
                SetLablTransferText(transferTypes);

                //保函
                if (transferTypes.Contains("01"))
                {
                    this.SetNotPayLetterGuaranteeStyle();                    
                }

                //账户支付或线上支付
                if (transferTypes.Contains("00"))
                {
                    this.SetOnlineNotPayStyle();
                }

                //工行在线转账（虚拟账户）
                if (transferTypes.Contains("03"))
                {
                    this.SetSerialNumberNotPayStyle();
                }

                //工行在线支付（转一次账）
                if (transferTypes.Contains("04"))
                {
                    this.SetICBankOnlineStyle();
                }
                //资金池支付
                if (transferTypes.Contains("06"))
                {
                    this.SetMoneyPoolStyle();
                }

                //关联资金流水（去掉"00"以后还有串）
                //上传回执
                if (transferTypes.Contains("02") ||
                    !string.IsNullOrEmpty(transferTypes.Replace("00", "").Replace("03", "").Replace("06", "")))
                {

                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        switch (status)
                        {
                            case "00"://驳回
                                this.SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhebohui", "审核驳回");
                                lblPayStatus.BackColor = Color.Red;
                                lblPayStatus.BorderColor = Color.Red;
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";

                                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblApplyGuaranteeCert.Tag = "01";
                                break;
                            case "01"://已通过
                                this.SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "审核通过");
                                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";

                                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblApplyGuaranteeCert.Tag = "01";
                                break;
                            case "02"://已经提交
                                this.SetMessageVisible();
                                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhezhong", "审核中");
                                lblPayStatus.BackColor = Color.FromArgb(255, 102, 0);
                                lblPayStatus.BorderColor = Color.FromArgb(255, 102, 0);
                                lblPayStatus.ForeColor = Color.White;
                                pnlTime.Visible = true;
                                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblOper.Tag = "01";

                                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                                lblApplyGuaranteeCert.Tag = "01";
                                break;
                            case "03"://未提交
                                if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                                {
                                    pnlBankFlow.Visible = true;
                                    lbLookBankFlow.Visible = true;
                                }
                                else
                                {
                                    pnlBankFlow.Visible = false;
                                }

                                break;
                            case "04"://上传回执失败
                            default:
                                StatusNotPayStyle();
                                break;
                        }
                    });
                }
            }
            else//没有转账方式的话也没有审核状态
            {

                FormController.Instance.ControlInvoke(this, () =>
                {
                    StatusNotPayStyle();
                    pnlTransferType.Visible = false;
                });
            }

            SetTime();
        }

        /// <summary>
        /// 已经缴纳
        /// </summary>
        private void SetHasPayStyle()
        {

            FormController.Instance.ControlInvoke(this, () =>
            {
                switch (_bcdi.PayType)
                {
                    case "00":
                        this.pnlPay.Visible = false;
                        break;
                    case "01":
                    case "02":
                        lblBailPriceMsg.Visible = false;
                        //保函方式
                        if (_bcdi.TransferTypes.Contains("01") && _bcdi.PayType == "01")
                        {
                            if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01" || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                            {
                                pnlGuaranteeCert.Visible = false;
                                pnlCert.Visible = false;
                            }
                            else
                            {
                                pnlGuaranteeCert.Visible = true;
                                pnlCert.Visible = false;
                            }
                        }
                        else if (_bcdi.TransferTypes.Contains("02") && _bcdi.PayType == "02")
                        {
                            //上传凭证
                            pnlCert.Visible = true;
                            pnlGuaranteeCert.Visible = false;
                        }
                        this.SetOffLinePayStyle();

                        break;
                    case "03":

                        if (_bcdi.AttachmentFile != null && !string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                        {
                            pnlBankFlow.Visible = true;
                            lbLookBankFlow.Visible = true;
                        }
                        else
                        {
                            pnlBankFlow.Visible = false;
                        }
                        break;
                    case "04":
                        if (System.IO.File.Exists(this._downloadFilePath))
                        {
                            this.lblDowlaodOper.Image = Resources.look;
                            this.lblDowlaodOper.Text = Consts.GetLangHelperInstance().GetValueByKey("chakanpingzheng", "查看凭证");
                        }

                        this.lblOnline.Visible = false;
                        this.lblDowlaodOper.Visible = true;
                        pnlOnline.Visible = true;
                        lblTransferType.Text = Consts.GetLangHelperInstance().GetValueByKey("gonghangzaixian", "工行在线");
                        break;
                    case "06":
                        pnlCert.Visible = false;
                        pnlGuaranteeCert.Visible = false;
                        pnlTime.Visible = false;
                        pnlPay.Visible = false;
                        lblPay.Visible = false;
                        lblBailPriceMsg.Visible = true;
                        this.SetMessageVisible();
                        break;
                    default:
                        lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                        lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                        lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                        lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                        lblOper.Tag = "00";

                        lblApplyGuaranteeCert.Tag = "00";
                        CtrlNetWarn.MessageShow(this,
                            Consts.GetLangHelperInstance().GetValueByKey("zhifufangshiyuxiangmuxinxibupipei", "支付方式与项目信息不匹配，请联系客服人员！"), MessageBoxButtons.OK);
                        break;
                }

                lblTransferType.Text = GetTransStr();
            });

        }

        /// <summary>
        /// 已退付
        /// </summary>
        private void SetPayBackStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("payBack", "已退付");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";

                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                this.SetMessageVisible();

            });
        }

        /// <summary>
        /// 退款中
        /// </summary>
        private void SetRefundingStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("refunding", "退款中");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";

                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                this.SetMessageVisible();
            });
        }

        /// <summary>
        /// 待退款
        /// </summary>
        private void SetWaitToRefundStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("waitToRefund", "待退款");
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";

                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                this.SetMessageVisible();
            });
        }

        /// <summary>
        /// 欠款
        /// </summary>
        private void SetArrearsStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("arrears", "欠款");
                lblPayStatus.BackColor = Color.FromArgb(254, 254, 239);
                lblPayStatus.BorderColor = Color.FromArgb(254, 254, 239);
                lblPayStatus.ForeColor = Color.Red;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "02";

                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "02";
                this.SetMessageVisible();
            });
        }

        /// <summary>
        /// 按钮文字
        /// </summary>
        /// <param name="transferTypes"></param>
        private void SetLablTransferText(string transferTypes)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                string[] arry = transferTypes.Split(',');
                StringBuilder sb = new StringBuilder();
                foreach (string item in arry)
                {
                    switch (item)
                    {
                        case "00":
                            sb.Append($"{Consts.Instance.GetAppSettingsOnlinName()}，");
                            break;
                        case "01":
                            sb.Append($"保函，");
                            break;
                        case "03":
                            sb.Append($"关联流水，");
                            break;
                        case "04":
                            sb.Append($"工行在线，");
                            break;
                        case "06":
                            sb.Append($"资金池支付，");
                            break;
                        default:
                            if (sb.ToString().Contains("保证金凭证"))
                            {
                                break;
                            }
                            sb.Append($"保证金凭证，");
                            break;
                    }
                }

                lblTransferType.Text = sb.ToString().TrimEnd('，');
            });
        }

        /// <summary>
        /// 免费
        /// </summary>
        private void SetFreeStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("mianfei", "免费");
                lblPayStatus.BackColor = Color.White;
                lblPayStatus.ForeColor = Color.FromArgb(102, 102, 102);
                lblPayStatus.BorderColor = Color.FromArgb(225, 225, 225);
                pnlTransferType.Visible = false;
                pnlPrice.Visible = false;
                SetMessageVisible();
                SetBidAcountStyle(false);
            });
        }

        /// <summary>
        /// 账户支付
        /// </summary>
        private void SetOnlineNotPayStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);

                pnlTime.Visible = true;
                //如此判断，可以保证页面加载的时候及其他时间能显示支付按钮
                if (Consts.Instance.GetAppSettingsHasCharging())
                {
                    pnlPay.Visible = true;
                }
                else
                {
                    pnlPay.Visible = false;
                }
            });
        }

        private void StatusNotPayStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                lblOper.Tag = "00";

                lblApplyGuaranteeCert.Tag = "00";
            });
        }

        /// <summary>
        /// 资金池
        /// </summary>
        private void SetMoneyPoolStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlPay.Visible = true;
                this.SetMessageVisible();
            });
        }

        /// <summary>
        /// 设置消息可见性
        /// </summary>
        private void SetMessageVisible()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblAccountGenerate.Visible = false;
                panelAccountInfo.Visible = false;
                panelAccountName.Visible = false;
                panelBankName.Visible = false;
                panelName.Dock = DockStyle.Fill;
                lblName.Dock = DockStyle.Fill;
                lblName.TextAlign = ContentAlignment.MiddleLeft;
            });
        }

        /// <summary>
        /// 线下支付页面样式
        /// </summary>
        private void SetOffLinePayStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.SetMessageVisible();
                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01" || Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    pnlCert.Visible = false;
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "已申请");
                    lblPayStatus.Text = "已申请";
                }
                else
                {
                    pnlCert.Visible = true;
                    lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("shenhetongguo", "审核通过");
                    lblPayStatus.Text = "审核通过";
                }
                pnlTime.Visible = false;
                lblPayStatus.BackColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.BorderColor = Color.FromArgb(73, 172, 30);
                lblPayStatus.ForeColor = Color.White;
                lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblOper.Tag = "01";

                lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifuxinxi", "支付信息");
                lblApplyGuaranteeCert.Tag = "01";
            });
        }

        /// <summary>
        /// 关联流水
        /// </summary>
        private void SetSerialNumberNotPayStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlBankFlow.Visible = true;

            });
        }

        /// <summary>
        /// 工行在线支付
        /// </summary>
        private void SetICBankOnlineStyle()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblPayStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("weizhifu", "未支付");
                lblPayStatus.BackColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.BorderColor = Color.FromArgb(241, 241, 241);
                lblPayStatus.ForeColor = Color.FromArgb(120, 120, 120);
                pnlOnline.Visible = true;
            });
        }

        public void SetTime()
        {
            if (_bcdi == null) return;
            if (_bcdi.BidCashDepositPayStatus == "01")//已经缴纳
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (!string.IsNullOrEmpty(_bcdi.PayTime))
                    {
                        lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifushijian", "支付时间：") + _bcdi.PayTime;
                        pnlPayTime.Visible = true;
                        lblTransferType.Text = GetTransStr();
                    }
                   
                });
            }
            else if (_bcdi.BidCashDepositPayStatus == "00")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    ctc?.StopCountDown();
                    ctc = new CountdownTimeController();
                    ctc.CountdownTime += AddCountdownTime;
                    var ed = Convert.ToDateTime(_bcdi.EndTime);
                    ctc.StartCountDown(ed, 1000);
                    lblDeadLine.Text = Consts.GetLangHelperInstance().GetValueByKey("jiezhi", "截止：") + Convert.ToDateTime(_bcdi.EndTime).GetDateTimeFormats('g')[0].ToString();
                    pnlTime.Visible = true;
                });
            }
            else if (_bcdi.BidCashDepositPayStatus == "02")
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    if (_bcdi != null)
                    {
                        string message = "";
                        paidCashDepositInfo = GetBidBondPayInfoController.Instance.GetPayInfo(_bcdi.Id, ref message);
                    }

                    if (!string.IsNullOrEmpty(paidCashDepositInfo.RefundTime))
                    {
                        lblPayTime.Text = Consts.GetLangHelperInstance().GetValueByKey("tuifushijian", "退付时间：") + paidCashDepositInfo.RefundTime;
                        pnlPayTime.Visible = true;
                        lblTransferType.Text = GetTransStr();
                    }
                 
                });
            }
        }

        private string GetTransStr()
        {
            if (!string.IsNullOrEmpty(_bcdi.PayType))
            {
                if (_bcdi.PayType == "00")//线上支付
                {
                    return WELRITEC.BidBond.Common.Consts.Instance.GetAppSettingsOnlinName();
                }
                else if (_bcdi.PayType == "01")//保函
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("baohan", "保函");
                }
                else if (_bcdi.PayType == "03")//已关联流水号
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("yiguanlianliushuihao", "已关联流水号:") + _bcdi.Hstseqnum;
                }
                else if (_bcdi.PayType == "04")//工行在线
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("gonghangzaixian", "工行在线");
                }
                else if (_bcdi.PayType == "06")//资金池支付
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("zijinchizhifu", "资金池支付");
                }
                else//保证金凭证
                {
                    return Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzheng", "保证金凭证");
                }
            }
            return "";
        }

        private void AddCountdownTime(TimeSpan ts)
        {
            this.cdPay.Init(ts);
        }

        private void SetAccountInfo(BidCashDepositInfo bd)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                if (bd.TransferTypes == "00")
                {
                    if(Consts.Instance.GetAppSettingsServiceFeePool())
                    {
                        SetMessageVisible();
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(bd.Account))
                        {
                            lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + bd.Account;
                            lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhang", "开   户   行：") + bd.BankName;
                            lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                        }
                        else
                        {
                            pnlAccountInfo.Visible = false;
                            lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghaozhengzaishengchengzhong", "保证金帐号正在生成中，请稍后再来查看");
                            lblAccountGenerate.Visible = true;
                            panelName.Height = 35;
                            panelAccountInfo.Visible = false;
                            panelAccountName.Visible = false;
                        }
                    }
                }
                else if (bd.TransferTypes == "03")
                {
                    SetMessageVisible();
                }
                else if (bd.TransferTypes == "04")
                {
                    if (_bcdi.BidCashDepositPayStatus == "00")
                    {
                        if (Consts.Instance.GetIsShowBondAccount() && !string.IsNullOrEmpty(bd.AccountName))
                        {
                            lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangmingcheng", "收款方名称：") + bd.AccountName;
                            lblAccountInfo.Text =Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangkahao", "收款方卡号：") + bd.Account;
                            lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhangmingcheng", "开户行名称：") + bd.BankName;
                            lblBankLineNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhanghanghao", "开户行行号：") + bd.BankLineNumber;
                            SetBidAcountStyle(true);
                        }
                        else
                        {
                            SetMessageVisible();
                            SetBidAcountStyle(false);
                        }
                    }
                    else
                    {                       
                        if (Consts.Instance.GetIsShowBondAccount() && !string.IsNullOrEmpty(bd.AccountName))
                        {
                            lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangmingcheng", "收款方名称：") + bd.AccountName;
                            lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("shoukuanfangkahao", "收款方卡号：") + bd.Account;
                            lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhangmingcheng", "开户行名称：") + bd.BankName;
                            lblBankLineNumber.Text = Consts.GetLangHelperInstance().GetValueByKey("kaihuhanghanghao", "开户行行号：") + bd.BankLineNumber;
                            SetBidAcountStyle(true);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(bd.Account))
                            {
                                lblAccountInfo.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinzhanghao", "保证金帐号：") + bd.Account;
                                panelAccountInfo.Visible = true;
                            }
                            if (!string.IsNullOrEmpty(bd.AccountName))
                            {
                                lblAccountName.Text = Consts.GetLangHelperInstance().GetValueByKey("huming", "户         名：") + bd.AccountName;
                                panelAccountName.Visible = true;
                            }
                            if (!string.IsNullOrEmpty(bd.OrderNo))
                            {
                                lblBankName.Text = Consts.GetLangHelperInstance().GetValueByKey("dingdanhao", "订   单   号：") + bd.OrderNo;
                                panelBankName.Visible = true;
                            }
                            SetBidAcountStyle(false);
                        }
                    }
                }
                else if (bd.TransferTypes == "06")
                {
                    SetMessageVisible();
                }
                else
                {
                    lblAccountGenerate.Visible = true;
                    if (!string.IsNullOrEmpty(bd.Status))
                    {
                        if (!bd.Status.Equals("01") && !bd.Status.Equals("02"))
                        {
                            if (bd.TransferTypes.Contains("02") && bd.TransferTypes.Contains("01"))
                            {
                                lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号");
                                pnlCert.Visible = true;
                                pnlGuaranteeCert.Visible = true;
                            }
                            else if (bd.TransferTypes.Contains("01"))
                            {
                                lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("baohanzhifushibuxuyaobaozhengjinzizhanghao", "保函支付时不需要保证金子账号");
                            }
                            else if (bd.TransferTypes.Contains("02"))
                            {
                                lblAccountGenerate.Text = Consts.GetLangHelperInstance().GetValueByKey("pingzhengzhifushibuxuyaobaozhengjinzizhanghao", "凭证支付时不需要保证金子账号");
                                if (Consts.Instance.GetIsOfflineTransaction())
                                {
                                    pnlCert.Visible = false;
                                    pnlPayStatus.Visible = false;
                                }
                                else
                                {
                                    pnlCert.Visible = true;
                                }

                            }
                        }
                        else if (bd.Status.Equals("01") || bd.Status.Equals("02"))
                        {
                            if (bd.PayType.Contains("01"))
                            {
                                pnlGuaranteeCert.Visible = true;
                                pnlCert.Visible = false;
                            }
                            else if (bd.PayType.Contains("02"))
                            {
                                pnlCert.Visible = true;
                                pnlGuaranteeCert.Visible = false;
                            }
                        }
                    }


                    pnlAccountInfo.Visible = false;
                    lblAccountGenerate.Visible = true;
                    panelName.Height = 35;
                    panelAccountInfo.Visible = false;
                    panelAccountName.Visible = false;
                    panelBankName.Visible = false;
                }
            });

            FormController.Instance.ControlInvoke(this, () =>
            {
                lblCopy.Location = new Point(lblAccountInfo.Location.X + lblAccountInfo.Width + 12, lblCopy.Location.Y);
            });
        }


        private void SetBidAcountStyle(bool isShow)
        {
            if (isShow)
            {
                this.Height = 115;
                lblPayStatus.Location = new Point(12, 45);
                lblPayTime.Location = new Point(4, 49);
                lblPrice.Location = new Point(6, 49);
                lblTransferType.Location = new Point(3, 49);
                label8.Location = new Point(4, 26);
                cdPay.Location = new Point(0, 45);
                lblDeadLine.Location = new Point(4, 72);
                lblOnline.Location = new Point(6, 49);
                lblDowlaodOper.Location = new Point(6, 49);
            }
            else
            {
                this.Height = 95;
                lblPayStatus.Location = new Point(12, 35);
                lblPayTime.Location = new Point(4, 39);
                lblPrice.Location = new Point(6, 39);
                lblTransferType.Location = new Point(3, 39);
                label8.Location = new Point(4, 16);
                cdPay.Location = new Point(0, 35);
                lblDeadLine.Location = new Point(4, 62);
                lblOnline.Location = new Point(6, 39);
                lblDowlaodOper.Location = new Point(6, 39);
            }
        }

        #region 事件

        private void lblOper_Click(object sender, EventArgs e)
        {
            if (Consts.Instance.GetIsBondEffective() == "01")
            {
                PackInfo pi = Consts.TenderProjectPacks.PackInfoList.Find(x => x.StageId == this._bcdi.StageId);
                if (!String.IsNullOrEmpty(pi.Price) && pi.PayStatus != "03")
                {
                    
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshubingchayuebiaoshu", "请先购买标书，并查阅标书！")}", MessageBoxButtons.OK);
                    return;
                }
                if (_bcdi.HasDownloadedBiddingDocument != "01")
                {

                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("toubiaobaozhengjin", "请查阅标书！")}", MessageBoxButtons.OK);
                    return;
                }
            }
            switch (lblOper.Tag.ToString())
            {
                case "00":
                    if (ShowSubmitForm != null)
                    {
                        if (Convert.ToDateTime(_bcdi.EndTime).CompareTo(DateTime.Now) <= 0)
                        {
                           
                            CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！")}", MessageBoxButtons.OK);
                        }
                        else
                        {
                           
                            var lbl = sender as Label;
                            if (lbl.Name == lblApplyGuaranteeCert.Name)
                            {
                                ShowSubmitForm(_bcdi, "01");
                            }
                            else
                            {
                                ShowSubmitForm(_bcdi, "02");
                            }
                        }
                    }
                    break;
                case "01"://查看支付信息
                    if (ShowPayInfo != null)
                    {                       
                        var lbl = sender as Label;
                        if (lbl.Name == lblApplyGuaranteeCert.Name)
                        {
                            ShowPayInfo(_bcdi,false,"01");
                        }
                        else
                        {
                            ShowPayInfo(_bcdi,false,"02");
                        }
                    }
                    break;
                case "02"://退款
                    if (ShowPayInfo != null)
                    {
                        ShowPayInfo(_bcdi, true);
                    }
                    break;
            }
        }

        private void lblAccountInfo_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblAccountInfo.Text + "\r\n" + lblBankName.Text + "\r\n" + lblAccountName.Text + "\r\n" + lblBankLineNumber.Text);
            CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggonggantonghao", "复制成功！")}", MessageBoxButtons.OK);
        }

        private void lblPay_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_bcdi.Id))
            {  
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("qingxiangoumaibiaoshu", "请先购买标书！")}", MessageBoxButtons.OK);
            }
            else if (Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) <= 0)
            {
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！")}", MessageBoxButtons.OK);
            }
            else
            {
                Pay?.Invoke(_bcdi.Price, _bcdi.Id, _bcdi.StageId);
            }
        }

        public delegate void RefBondListHandle();

        public delegate void LoadPayFrmStatusHandle(string orderNo, string payUrl);

        private void CtrlBidBondItem_SizeChanged(object sender, EventArgs e)
        {
            //名称面板垂直居中
            panelName.Location = new Point(0, (pnlContent.Height - panelName.Height) / 2);
        }

        private bool BankFlowInitCallBack(BankFlowInfo bankFlowInfo)
        {
            if (bankFlowInfo.Result)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    pluginForm.ShowDialog(this);
                    // The plugin is the process's one (171's bank-flow payment uses it too): its choices reach this row
                    // only while the row shows it, and its window, ended, goes (the plugin makes a new one).
                    bankFlowPlugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
                    pluginForm.Dispose();
                });
            }
            else
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    CtrlNetWarn.MessageShow(this, bankFlowInfo.MessageDesc, MessageBoxButtons.OK);
                });
            }
            return true;
        }

        private void lblBankFlow_Click(object sender, EventArgs e)
        {
            try
            {
                ThreadPool.QueueUserWorkItem(x =>
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        CtrlLoading.NewInstance(this).ShowLoading(Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuishujuzhong", "加载流水数据中..."));
                    });
                });
                bankFlowPlugin = PluginsContainer.Resolve<IProjectDetailsT>("BackFlow", IOCConsts.LifeType.Singleton);
                if (bankFlowPlugin != null)
                {
                    this.pluginForm = bankFlowPlugin.MainForm;
                    //插件传值
                    var bankFlowInfo = new BankFlowInfo();
                    bankFlowInfo.StageId = _bcdi.StageId;
                    bankFlowInfo.GoodsType = "02";
                    //开启插件流水界面
                    PluginCallback<BankFlowInfo>.InitCallback handle = BankFlowInitCallBack;
                    bankFlowPlugin.ReceviceMessage -= BankFlowPlugin_ReceviceMessage;
                    bankFlowPlugin.ReceviceMessage += BankFlowPlugin_ReceviceMessage;
                    bankFlowPlugin.AsyncInit<BankFlowInfo, BankFlowInfo>(bankFlowInfo, handle);
                }
                else
                {
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuichuangtishibai", "加载流水窗体失败！")}", MessageBoxButtons.OK);
                    CtrlLoading.NewInstance(this).Hide();
                    LogHelper.WriteLog("流水-反射流水插件失败");
                }
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("jiazailiushuichuangtishibai", "加载流水窗体失败！")}", MessageBoxButtons.OK);
                LogHelper.WriteLog("流水-反射流水插件失败2", ex);
                CtrlLoading.NewInstance(this).Hide();
            }
        }

        private void BankFlowPlugin_ReceviceMessage(BroadcastMsgForPM msg)
        {
            var resultMessageType = msg.Data;
            switch (resultMessageType)
            {
                case "selectFinish"://监听流水插件的确认选择
                    if (msg.ObjectData is BidtFeeBankEntryDailyBill model)
                    {
                        messageInfo = new MessageInfo();
                        BankFlowConfirm flowConfirm = new BankFlowConfirm();
                        flowConfirm.TenderId = Consts.TenderProjectPacks.TenderId;
                        flowConfirm.PackId = _bcdi.PackId;
                        flowConfirm.StageId = _bcdi.StageId;
                        flowConfirm.IsSellByProject = "00";
                        string packDetail = JsonResolveTool.Serialize(flowConfirm) + "]}";
                        bool result = BankFlowController.Instance.RelationBankFlow("", model.Id, model.GoodType, packDetail, ref messageInfo);
                        if (result)
                        {
                            // Told on this row before the reload takes it away (shown after, the box had no row to stand on).
                            CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("guanlianliushuichenggong", "关联流水成功！")}", MessageBoxButtons.OK);
                            // Ends the dialog (under Mono, Hide ends it and leaves the windows it disabled so).
                            pluginForm.DialogResult = DialogResult.OK;
                            RefBondList?.Invoke();
                        }
                        else
                        {
                            CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("guanlianliushuishibai", "关联流水失败！")}" + messageInfo.MessageDesc, MessageBoxButtons.OK);
                        }
                    }
                    break;
            }
        }

        private void lblOnline_Click(object sender, EventArgs e)
        {
            try
            {
                
                if (!FrmMessage.Show($@"{Consts.GetLangHelperInstance().GetValueByKey("shengchengdeshoukuanzhanghaoweiweiyilinshizhanghao", "生成的收款账号为唯一临时账号，仅用于本项目投标保证金缴纳使用，请从贵公司基本账户汇出！")}", $@"{Consts.GetLangHelperInstance().GetValueByKey("tishixinxi", "提示信息")}", FrmMessageType.YesNo).Equals(DialogResult.Yes))
                {
                    return;
                }

                MessageInfo message = new MessageInfo();
                var info = SubmitCertController.Instance.CreateBailFeePayOrder(_bcdi.StageId, _bcdi.Id, "04", ref message);
                if (info != null)
                {
                    if (Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) <= 0)
                    {
                        CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin", "已过缴纳截止时间，无法缴纳保证金！")}{message.MessageDesc}", MessageBoxButtons.OK);
                        return;
                    }
                    this.LoadPayFrmStatus?.Invoke(info.OrderNo, info.WebPayUrl);
                }
                else
                {
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("zhifushibai", "支付失败！")}" + message.MessageDesc, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("zhifushibai", "支付失败！")}" + ex.Message, MessageBoxButtons.OK);
            }
        }

        private void lblDowlaodOper_Click(object sender, EventArgs e)
        {
            try
            {
                if (_bcdi.AttachmentFile == null || string.IsNullOrEmpty(_bcdi.AttachmentFile.DownloadUrl))
                {
                   
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("meiyouhuoqudaopingzhengxiazaidizhi", "没有获取到凭证下载地址！")}", MessageBoxButtons.OK);
                    return;
                }
                if (System.IO.File.Exists(_downloadFilePath))
                {
                    if (System.IO.Path.GetExtension(_downloadFilePath).ToLower() == ".pdf")
                    {
                        FormController.Instance.ControlInvoke(this, () =>
                        {
                            FrmShowPDF frm = new FrmShowPDF(_downloadFilePath);
                            frm.ShowDialog(this.ParentForm);
                        });
                    }
                    else
                    {
                        System.Diagnostics.Process.Start(_downloadFilePath);
                    }
                }
                else
                {
                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(_downloadFilePath)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_downloadFilePath));
                    }

                    string msg = "";
                    if (this._bcdi.PayType.Equals("03"))
                    {
                        msg = Consts.GetLangHelperInstance().GetValueByKey("zhengzaixiazaihuizhi", "正在下载回执...");
                    }
                    else if (this._bcdi.PayType.Equals("04"))
                    {
                        msg = Consts.GetLangHelperInstance().GetValueByKey("zhengzaixiazaipingzheng", "正在下载凭证...");
                    }
                    else
                    {
                        msg = Consts.GetLangHelperInstance().GetValueByKey("zhengzaixiazai", "正在下载...");
                    }
                    CtrlLoading.NewInstance(this).ShowLoading(msg);
                    var downLoader = BidBondController.Instance.GetDownloadFileInf(_bcdi.AttachmentFile.DownloadUrl, _downloadFilePath, Consts.MemberShip.LoginAccount.AccessToken);
                    downLoader.FileTranOver -= BiddingInfoFileTranOver;
                    downLoader.FileTransferException -= BiddingInfoFileTransferException;

                    downLoader.FileTranOver += BiddingInfoFileTranOver;
                    downLoader.FileTransferException += BiddingInfoFileTransferException;

                    downLoader.DownFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金下载凭证——" + ex.Message, ex);
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("xiazaishibai", "下载失败！")}" + ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                CtrlLoading.NewInstance(this.ParentForm).Hide();
            }
        }

        private void BiddingInfoFileTranOver(object sender, String fileFullName, String url, ref Object responseData)
        {
            try
            {
                if (System.IO.Path.GetExtension(fileFullName).ToLower() == ".pdf")
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        FrmShowPDF frm = new FrmShowPDF(fileFullName);
                        frm.ShowDialog(this.ParentForm);
                    });
                }
                else
                {
                    System.Diagnostics.Process.Start(fileFullName);
                }
            }
            catch (Exception ex)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzhengxiazaishibai", "保证金凭证下载失败！")}" + ex.Message, MessageBoxButtons.OK);
                });
                LogHelper.WriteLog("保证金凭证复制到目标目录失败！" + ex.Message, ex);
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    CtrlLoading.NewInstance(this).Hide();
                    RefBondList?.Invoke();
                });
            }
        }

        private void BiddingInfoFileTransferException(object sender, System.Exception exception, ref Boolean abort)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                CtrlLoading.NewInstance(this).Hide();
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzhengxiazaishibai", "保证金凭证下载失败！")}" + exception.Message, MessageBoxButtons.OK);
            });
            abort = true;
        }

        #endregion

        private void lblTransferType_SizeChanged(object sender, EventArgs e)
        {
            pnlTransferType.Width = this.lblTransferType.Width + 6;
        }

        /// <summary>
        /// 申请保函
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblApplyGuaranteeCert_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(_bcdi.Id))
                {
                    FrmMessage.ShowModal($@"{Consts.GetLangHelperInstance().GetValueByKey("PleaseBugBidingFile", "请先购买标书！")}");
                    return;
                }
                else if (Convert.ToDateTime(_bcdi.EndTime).CompareTo(GlobalTimer.GlobalTimer._ServerTime) <= 0)
                {
                    CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("yiguojiaonajiezhishijianwufajiaonabaozhengjin1", "已过缴纳截止时间，无法申请保函！")}", MessageBoxButtons.OK);
                    return;
                }

                if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "01")
                {
                    messageInfo = new MessageInfo();
                    string result = "";
                    string platformAddress = "";
                    if (SubmitCertController.Instance.ApplyLetterGuarantee(Consts.TenderProjectPacks.TenderId, _bcdi.PackId, ref result, ref platformAddress, ref messageInfo))
                    {
                        if (result == "01")
                        {
                            FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("ApplyGuaranteeSucceed", "保函已申请成功！")}");
                            RefBondList?.Invoke();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(platformAddress))
                            {
                                LogHelper.WriteLog("保函申请url为空guaranteePayStatus=" + result + "platformAddress=" + platformAddress);
                               
                                FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请url为空！")}");
                            }
                            else
                            {
                                Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("保函申请失败！" + messageInfo.MessageDesc);
                        
                        FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请失败：")}" + messageInfo.MessageDesc);
                    }
                }
                else if (Consts.Instance.HasShowDifferentProjectLetterGuarantee() == "02")
                {
                    messageInfo = new MessageInfo();
                    string result = "";
                    string platformAddress = "";
                    if (SubmitCertController.Instance.ApplyLetterGuaranteeJC(Consts.TenderProjectPacks.TenderId, _bcdi.PackId, _bcdi.StageId, _bcdi.Id, ref result, ref platformAddress, ref messageInfo))
                    {
                        if (result == "01")
                        {
                            FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("ApplyGuaranteeSucceed", "保函已申请成功！")}");
                            RefBondList?.Invoke();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(platformAddress))
                            {
                                LogHelper.WriteLog("保函申请url为空guaranteePayStatus=" + result + "platformAddress=" + platformAddress);
                                
                                FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请url为空！")}");
                            }
                            else
                            {
                                Process.Start("iexplore.exe", platformAddress + "?token=" + Consts.MemberShip.LoginAccount.AccessToken);
                            }
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("保函申请失败！" + messageInfo.MessageDesc);
                        
                        FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请失败：")}" + messageInfo.MessageDesc);
                    }
                }
                else
                {
                    if (cmsUrl.Items == null || cmsUrl.Items.Count == 0)
                    {
                        var sino = new ToolStripMenuItem();
                        sino.AutoSize = false;
                        sino.Size = new Size(172, 25);
                        sino.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_1", "保函平台甲");
                        sino.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_2", "http://guarantee-a.example/");
                        sino.Click += StripMenuItem_Click;

                        var dlw = new ToolStripMenuItem();
                        dlw.AutoSize = false;
                        dlw.Size = new Size(172, 25);
                        dlw.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_3", "保函平台乙");
                        dlw.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_4", "www.guarantee-b.example");
                        dlw.Click += StripMenuItem_Click;
                        var zb = new ToolStripMenuItem();
                        zb.AutoSize = false;
                        zb.Size = new Size(172, 25);
                        zb.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_5", "保函平台丙");
                        zb.Tag = Consts.GetLangHelperInstance().GetValueByKey("CtrlBidBondItem_lblApplyGuaranteeCert_6", "www.guarantee-c.example");
                        zb.Click += StripMenuItem_Click;
                        cmsUrl.Items.Add(sino);
                        cmsUrl.Items.Add(dlw);
                        cmsUrl.Items.Add(zb);
                    }

                    ContextMenuDecorate.PopContextMenu(sender as Control, cmsUrl);                   
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保函申请发生错误：", ex);
                
                FrmMessage.ShowModal( $@"{Consts.GetLangHelperInstance().GetValueByKey("GuaranteeUrlEmpty", "保函申请发生错误：")}" + ex.Message);
            }
        }

        private void StripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item != null && item.Tag != null)
                {
                    Process.Start(item.Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("wufadakailianjie", "无法打开链接！")}", MessageBoxButtons.OK);

                LogHelper.WriteLog("保证金保函三链接——" + ex.Message, ex);
            }
        }

        private void LblName_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblName.Text);
            CtrlNetWarn.MessageShow(this, $@"{Consts.GetLangHelperInstance().GetValueByKey("fuzhichenggonggantonghao", "复制成功！")}", MessageBoxButtons.OK);
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void InitializeLanguage()
        {
            label8.Text = Consts.GetLangHelperInstance().GetValueByKey("jiaonashengyu","缴纳剩余：");
            lblDowlaodOper.Text = Consts.GetLangHelperInstance().GetValueByKey("xiazaipingzheng","下载凭证");
            lbLookBankFlow.Text = Consts.GetLangHelperInstance().GetValueByKey("chakanhuizhi", "查看回执");
            lblPay.Text = Consts.GetLangHelperInstance().GetValueByKey("zhifu", "支付");
            lblOper.Text = Consts.GetLangHelperInstance().GetValueByKey("shangchuanpingzheng", "上传凭证");
            lblApplyGuaranteeCert.Text = Consts.GetLangHelperInstance().GetValueByKey("dianzibaohan", "电子保函");
        }

        private void lblPrompt_SizeChanged(object sender, EventArgs e)
        {
            panelEx1.Width = this.lblPrompt.Width + 6;
        }

    }
}
