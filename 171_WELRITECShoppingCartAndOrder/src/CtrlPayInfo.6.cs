using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.ShoppingCartAndOrder.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;
using Comm.Library.JsonHelper;
using WELRITEC.JsonHelper;
using WELRITEC.FormBase.Utility;
using WELRITEC.FormBase.Controls;
using System.IO;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.FormBase.UserModules;
using Aspose.Words;
using WELRITEC.FormBase.ViewLoad;
using WELRITEC.FormBase.FormCommon;
using WELRITEC.ShoppingCarAndOrderService.Param;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.AttachmentModels.Constants;
using WELRITEC.AttachmentModels.Models;
using WELRITEC.AttachmentModels.Util;
using WELRITEC.InvoiceService.Handler;
using WELRITEC.InvoiceService.Form;
using WELRITEC.InvoiceService.Model;
using WELRITEC.CommonService;
using WELRITEC.CommonService.Services;
using WELRITEC.BaseModel.Model;
using WELRITEC.ShoppingCarAndOrderService.Param.Order;
using WELRITEC.ShoppingCartAndOrder.Views;
using System.Drawing;
using System.Linq;
using WELRITEC.ShoppingCartAndOrder.Controls;
using Comm.Library.Log;
using WELRITEC.Membership;
using Comm.Library.CommonFunction;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class CtrlPayInfo : UserControl
    {
        /// <summary>
        /// Fills the payment-method area from the server list. It returns true when a method is set
        /// up and false when none can be offered. On some failures it also closes the host form.
        /// </summary>
        private bool InitializePayModeUI(List<PayModeInfo> payModeInfoList)
        {
            try
            {
                              
                // Clears the previous tips and method tiles on the UI thread first, so a repeated
                // call never stacks tiles from an earlier list.
                FormController.Instance.ControlInvoke(this, () =>
                {
                    lblpaymodeTip.Visible = false;
                    lblpaymodeTip.Text = "";
                    flpShowPayMode.Controls.Clear();
                    lblTip.Visible = false;
                });
                // The list counts as empty when no entry carries a PayMode and none has PayType
                // "02". In that case the host form is closed and nothing else is built.
                if (payModeInfoList == null|| payModeInfoList.Count==0||(payModeInfoList.Find(x=>!string.IsNullOrEmpty(x.PayMode))==null&& payModeInfoList.Find(x => x.PayType == "02") == null))
                {
                    lblTip.Visible = true;
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("weihuoqudaozhifufangshi", "未获取到支付方式！"));
                    Parent?.FindForm()?.Close();
                    return false;
                }
                // Starts from a blank method. A branch that finds nothing to select leaves it
                // blank rather than holding the previous choice.
                _currentPayMode = new PayModeInfo();
                // The setting is compared case-insensitively with "false". Any other value,
                // including an empty one, shows the online panel.
                if (Consts.Instance.GetAppSettingsIsShowOnlinePayment().ToLower() == "false")
                {
                    pnlMain2.Visible = false;
                }
                else
                {
                    pnlMain2.Visible = true;
                }
                panel12.Visible = true;

                // PayType "02" is tested before "01" and "06". A list that mixes types always
                // takes this offline branch.
                if (payModeInfoList.Find(x => x.PayType == "02") != null)
                {
                    lblpaymodeTip.Visible = false;
                    lblpaymodeTip.Text = "";
                    foreach (PayModeInfo payMode in payModeInfoList)
                    {
                        // Only the first entry with PayMode "06" is taken, and it hides both
                        // online panels. With no such entry, _currentPayMode stays blank and the
                        // panels keep the visibility set above.
                        if (!string.IsNullOrEmpty(payMode.PayMode) && payMode.PayMode == "06")
                        {
                            pnlMain2.Visible = false;
                            panel12.Visible = false;
                            _currentPayMode = payMode;
                            break;
                        }
                    }
                    SetReplysStyle();
                    return true;
                }
                else if (payModeInfoList.Find(x => x.PayType == "01") != null)
                {
                    // Online payment shows a method only when its PayMode is listed in the local
                    // XML. A server method absent from the file gets no tile.
                    lblpaymodeTip.Visible = true;
                    lblpaymodeTip.Text = Consts.GetLangHelperInstance().GetValueByKey("yqzlTip");
                    var hasData = false;
                    //线上支付
                    SetOnLineStyle();
                    //加载支付方式XML配置(当支付方式没配置XML的时候将不显示支付方式)
                    var xmlFile = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Template\ShoppingCart\paymentType.xml");
                    if (File.Exists(xmlFile))
                    {
                        // Reads the file's "pamentTypeNaviList" element as a list of picture
                        // entries. Each entry can carry a NaviList of sub-entries.
                        var paymentInfoList = XmlSerializerHelper.DeserializerFromFile<List<PayModeNavi>>(xmlFile, "pamentTypeNaviList");
                        if (paymentInfoList?.Count > 0)
                        {
                            //加载支付方式
                            var listPayPanel = new List<Panel>();

                            // Outer loop over server entries, inner loop over XML entries. They
                            // are joined on PayMode.
                            for (var j = 0; j < payModeInfoList.Count; j++)
                            {
                                foreach (var paymentInfo in paymentInfoList)
                                {
                                    if (payModeInfoList[j].PayMode == paymentInfo.PayMode)
                                    {
                                        if (paymentInfo.NaviList?.Count > 0)
                                        {
                                            // One tile per sub-entry. The panel Tag carries the
                                            // server PayConfigId and the picture Tag carries the
                                            // sub-entry for pi_Click.
                                            for (int i = 0; i < paymentInfo.NaviList.Count; i++)
                                            {
                                                Panel panelEx = new Panel();
                                                panelEx.BorderStyle = BorderStyle.None;
                                                panelEx.AutoSize = true;
                                                PictureBox p = new PictureBox();
                                                p.SizeMode = PictureBoxSizeMode.AutoSize;
                                                p.Name = paymentInfo.NaviList[i].PluginName;
                                                p.Image = paymentInfo.NaviList[i].UnSelcteFuctionImage;
                                                p.Tag = paymentInfo.NaviList[i];
                                                panelEx.Name = paymentInfo.NaviList[i].PluginName;
                                                panelEx.Tag = payModeInfoList[j].PayConfigId;
                                                // A sub-entry whose PayWay matches the server PayWay
                                                // is always added, even if a tile with that name
                                                // exists. Other sub-entries are added only when no
                                                // tile of the same name is present yet.
                                                if (paymentInfo.NaviList[i].PayWay == payModeInfoList[j].PayWay)
                                                {
                                                    panelEx.Controls.Add(p);
                                                    listPayPanel.Add(panelEx);
                                                    p.Click += pi_Click;
                                                    p.Visible = true;
                                                }
                                                else
                                                {
                                                    if (listPayPanel.Find(x => x.Name == panelEx.Name) == null)
                                                    {
                                                        panelEx.Controls.Add(p);
                                                        listPayPanel.Add(panelEx);
                                                        p.Click += pi_Click;
                                                        p.Visible = true;
                                                    }
                                                }                                    
                                            }

                                        }
                                        else
                                        {
                                            // With no sub-entries the XML entry itself becomes the
                                            // single tile. It is added only if no tile with that
                                            // PluginName exists.
                                            Panel panelEx = new Panel();
                                            panelEx.BorderStyle = BorderStyle.None;
                                            panelEx.AutoSize = true;
                                            panelEx.Name = paymentInfo.PluginName;
                                            PictureBox p = new PictureBox();
                                            p.SizeMode = PictureBoxSizeMode.AutoSize;
                                            p.Image = paymentInfo.UnSelcteFuctionImage;
                                            p.Tag = paymentInfo;
                                            p.Name= paymentInfo.PluginName;
                                            panelEx.Tag = payModeInfoList[j].PayConfigId;
                                            panelEx.Controls.Add(p);
                                            if (listPayPanel.Find(x=>x.Name== panelEx.Name)==null)
                                            {
                                                listPayPanel.Add(panelEx);
                                                p.Click += pi_Click;
                                                p.Visible = true;
                                            }
                                            
                                        }
                                    }
                                }

                                // This check runs after each server entry, using the tiles
                                // gathered so far. When it finds none, it shows the message and
                                // closes the form.
                                if (listPayPanel.Count > 0)
                                {
                                    hasData = true;
                                    flpShowPayMode.Controls.AddRange(listPayPanel.ToArray());
                                    flpShowPayMode.VerticalScroll.Maximum = 0;
                                    flpShowPayMode.AutoScrollPosition= new Point(this.flplBottomAttachmentList.HorizontalScroll.Maximum, this.flplBottomAttachmentList.VerticalScroll.Maximum);
                                }
                                else
                                {
                                    FrmMessageBox.FrmMessage.ShowModal("支付方式未配置，请重新安装管家后重试！");
                                    LogHelper.WriteLog("订单中心——配置支付方式图片xml中未匹配此支付方式！");
                                    Parent?.FindForm()?.Close();
                                }
                            }
                            // Preselects the first tile. Its picture switches to the selected
                            // image, and _currentPayMode takes PayMode and PayWay from the
                            // picture's Tag and PayConfigId from the panel's Tag.
                            if (listPayPanel.Count > 0)
                            {
                                hasData = true;
                                ((PictureBox)(listPayPanel[0].Controls[0])).Image = (((PayModeNavi)listPayPanel[0].Controls[0].Tag)).SelecteFuctionImage;
                                _currentPayMode.PayMode = (((PayModeNavi)listPayPanel[0].Controls[0].Tag)).PayMode;
                                _currentPayMode.PayWay = (((PayModeNavi)listPayPanel[0].Controls[0].Tag)).PayWay;
                                _currentPayMode.PayConfigId = ((Panel)listPayPanel[0]).Tag.ToString();
                                return true;
                            }
                            else
                            {
                                // Shows the message and closes the form when no tile came from any
                                // server entry. The method still returns true below.
                                FrmMessageBox.FrmMessage.ShowModal("支付方式未配置，请重新安装管家后重试！");
                                LogHelper.WriteLog("订单中心——配置支付方式图片xml中未匹配此支付方式！");
                                Parent?.FindForm()?.Close();
                            }
                            return true;
                        }
                        // An XML file that yields no entries also returns true, with
                        // _currentPayMode left blank.
                        return true;
                    }
                    else
                    {
                        // A missing XML file returns false without closing the form, unlike the
                        // empty-list case.
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("zhifufangshiweipeizhiqingchongxinanzhuangtoubiaoguanjiahouchongshi", "支付方式未配置，请重新安装管家后重试！"));
                        LogHelper.WriteLog("订单中心——没有配置支付方式图片xml！");
                        return false;
                    }
                }
                else if (payModeInfoList.Find(x => x.PayType == "06") != null)
                {
                    //资金池支付
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        lblTip.Visible = true;
                        // Centres the label vertically in panelPayMode, 20 pixels from the left.
                        // For example, with a height of 60 and a label of 20 the top is 20.
                        lblTip.Location = new Point(20, (panelPayMode.Height - lblTip.Height) / 2);
                        lblTip.Text = Consts.GetLangHelperInstance().GetValueByKey("zijinchizhifu", "资金池支付");
                        // Moves lblTip into the flow panel. Because a control has a single parent,
                        // it leaves its previous container.
                        flpShowPayMode.Controls.Add(lblTip);
                    });
                    return true;
                }
                else
                {
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("weihuoqudaozhifufangshi", "未获取到支付方式！"));
                    LogHelper.WriteLog("订单中心——未获取到支付方式！");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown with its message appended and makes the method return
                // false.
                FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("weihuoqudaozhifufangshi", "未获取到支付方式！") + ex.Message);
                LogHelper.WriteLog("获取支付方式失败！", ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the order form before payment. It stops at the first failing rule, usually
        /// focusing the offending field. hasCheckData is set only when every rule passes.
        /// </summary>
        private bool JugeData()
        {
            // The contact and invoice checks run only when IsCheckTakerMustFillIn returns false.
            // The remittance, enterprise, agreement and invoice-record checks below always run.
            if (!Consts.Instance.IsCheckTakerMustFillIn())
            {
                
                if (string.IsNullOrEmpty(tbxlink.Text.Trim()))
                {
                    // When isContinuePay is set, the message tells the user to cancel the order in
                    // the order centre instead of just filling the field.
                    if (isContinuePay)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxirenbunengweikongqingdaodingdanzhongxin", "联系人不能为空，请到订单中心取消此订单后再进行支付"));

                    }
                    else
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxirenbunengweikong", "联系人不能为空"));
                    }
                    tbxlink.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(tbxTel.Text.Trim()))
                {
                    if (isContinuePay)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxidianhuabunengweikongqingdaodingdanzhongxin", "联系电话不能为空，请到订单中心取消此订单后再进行支付"));

                    }
                    else
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxidianhuabunengweikong", "联系电话不能为空"));
                    }
                    tbxTel.Focus();
                    return false;
                }
                // PayMode "10" accepts only a number passing the PhoneNumber rule. Every other
                // method, including a null current method, accepts TelAndPhoneNumber.
                if (_currentPayMode != null && _currentPayMode.PayMode == "10")
                {
                    if (!RegexUtility.RgxPhoneNumber.PhoneNumber(tbxTel.Text.Trim()))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid2"));
                        tbxTel.Focus();
                        return false;
                    }
                }
                else
                {
                    if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(tbxTel.Text.Trim()))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid"));
                        tbxTel.Focus();
                        return false;
                    }
                }
                // Two separate invoice forms exist. Without free switching the tbx fields and
                // ctrlProvincesCities1 are checked; with it, the ZT fields and
                // ctrlProvincesCities2.
                if (!Consts.Instance.IsFreeSwitchInvoiceType())
                {
                    //发票邮箱必填
                    if (!Consts.Instance.NewInvoiceInfo())
                    {
                        // A bid-document invoice type of "00" skips all invoice receiver checks in
                        // this branch.
                        if (Consts.Instance.LoadBidDocumentInvoiceType() != "00")
                        {
                            if (!Consts.Instance.NeedNotInvoiceManager())
                            {
                                // An empty mailbox and a badly formed one give different messages.
                                // Only non-empty text reaches the format rule.
                                if (string.IsNullOrEmpty(tbxMail.Text.Trim()))
                                {
                                    if (isContinuePay)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxiangbunengweikongqingdaodingdanzhongxin", "邮箱不能为空，请到订单中心取消此订单后再进行支付"));
                                    }
                                    else
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxiangbunengweikong", "邮箱不能为空！"));
                                    }
                                    tbxMail.Focus();
                                    return false;
                                }
                                else
                                {
                                    if (!RegexUtility.RgxEmail.IsMatchEmail(tbxMail.Text.Trim()))
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxianggeshibuzhengque", "邮箱格式不正确"));
                                        tbxMail.Focus();
                                        return false;
                                    }
                                }
                                if (string.IsNullOrEmpty(tbxContent.Text.Trim()))
                                {
                                    if (isContinuePay)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxidianhuabunengweikongqingdaodingdanzhongxin", "联系人不能为空，请到订单中心取消此订单后再进行支付"));
                                    }
                                    else
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxirenbunengweikong", "联系人不能为空"));
                                    }
                                    tbxContent.Focus();
                                    return false;
                                }

                                // The receiver phone is mandatory. Empty text and a failed format
                                // give the same FrmPayInfo_PhoneValid1 message.
                                if (!string.IsNullOrEmpty(tbxPhone.Text))
                                {
                                    if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(tbxPhone.Text.Trim()))
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid1"));
                                        tbxPhone.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid1"));
                                    tbxPhone.Focus();
                                    return false;
                                }
                                // The radio buttons carry no default that passes this rule. One of
                                // the two invoice kinds must be picked.
                                if (!rbPP.Checked && !rbZP.Checked)
                                {
                                    var ss = Consts.GetLangHelperInstance().GetValueByKey("fapiaoleixingweikongqingdaodingdanzhongxin", "发票类型为空");
                                    if (isContinuePay)
                                    {
                                        ss += Consts.GetLangHelperInstance().GetValueByKey("jixujizhitishi", "，请到订单中心取消此订单后再进行支付！");
                                    }
                                    FrmMessageBox.FrmMessage.ShowModal(ss);
                                    return false;
                                }
                                if (!Consts.Instance.IsYCZJ())
                                {
                                    // When both settings are "01" the mailing address is not
                                    // checked. Otherwise the address control's own check decides.
                                    if (Consts.Instance.NeedNotMailingDetailedAddress() == "01" && Consts.Instance.GetIsMailingAddressMustFillIn() == "01")
                                    {
                                        //按锁按钮之后按照，邮寄地址就不要再校验了
                                    }
                                    else
                                    {
                                        if (!ctrlProvincesCities1.CheckData())
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With NewInvoiceInfo on, only the invoice kind is required here. Mailbox,
                        // receiver and address are not checked.
                        if (!rbPP.Checked && !rbZP.Checked)
                        {
                            if (isContinuePay)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fapiaoleixingweikongqingdaodingdanzhongxin", "发票类型为空，请到订单中心取消此订单后再进行支付"));
                                return false;
                            }
                            FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzefapiaoleixing", "请选择发票类型"));
                            return false;
                        }
                    }
                }
                else
                {
                    if (!Consts.Instance.NewInvoiceInfo())
                    {
                        if (Consts.Instance.LoadBidDocumentInvoiceType() != "00")
                        {
                            if (!Consts.Instance.NeedNotInvoiceManager())
                            {
                                if (string.IsNullOrEmpty(txtMailZT.Text.Trim()))
                                {
                                    if (isContinuePay)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxiangbunengweikongqingdaodingdanzhongxin", "邮箱不能为空，请到订单中心取消此订单后再进行支付"));
                                    }
                                    else
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxiangbunengweikong", "邮箱不能为空！"));
                                    }
                                    txtMailZT.Focus();
                                    return false;
                                }
                                else
                                {
                                    if (!RegexUtility.RgxEmail.IsMatchEmail(txtMailZT.Text.Trim()))
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("youxianggeshibuzhengque", "邮箱格式不正确"));
                                        txtMailZT.Focus();
                                        return false;
                                    }
                                }
                                if (string.IsNullOrEmpty(txtContactZT.Text.Trim()))
                                {
                                    if (isContinuePay)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxidianhuabunengweikongqingdaodingdanzhongxin", "联系电话不能为空，请到订单中心取消此订单后再进行支付"));
                                    }
                                    else
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("lianxirenbunengweikong", "联系人不能为空"));
                                    }
                                    txtContactZT.Focus();
                                    return false;
                                }

                                if (!string.IsNullOrEmpty(txtPhoneZT.Text))
                                {
                                    if (!RegexUtility.RgxPhoneNumber.TelAndPhoneNumber(txtPhoneZT.Text.Trim()))
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid1"));
                                        txtPhoneZT.Focus();
                                        return false;
                                    }
                                }
                                else
                                {
                                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("FrmPayInfo_PhoneValid1", "收票人联系电话不能为空!"));
                                    txtPhoneZT.Focus();
                                    return false;
                                }

                                if (!rbPuPiaoZT.Checked && !rbZhuanPiaoZT.Checked)
                                {
                                    var ss = Consts.GetLangHelperInstance().GetValueByKey("fapiaoleixingweikongqingdaodingdanzhongxin", "发票类型为空");
                                    if (isContinuePay)
                                    {
                                        ss += Consts.GetLangHelperInstance().GetValueByKey("jixujizhitishi", "，请到订单中心取消此订单后再进行支付！");
                                    }
                                    FrmMessageBox.FrmMessage.ShowModal(ss);
                                    return false;
                                }
                                // With "01", the chosen invoice title must equal the logged-in
                                // organisation name exactly. With no invoice chosen, the title is
                                // null, which fails unless the name is also null.
                                if (Consts.Instance.IsNeedVerifyInvoiceHeaderFuction() == "01")
                                {
                                    if (this._invoice?.InvoiceTitle != Membership.Membership.GetIMemberShip().LoginAccount.OrganizationName)
                                    {
                                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fapiaotaitouyugongyingshangmingchengbuyizhi", "发票抬头与供应商名称不一致请重新选择发票！"));
                                        return false;
                                    }
                                }
                                if (Consts.Instance.NeedNotMailingDetailedAddress() == "01" && Consts.Instance.GetIsMailingAddressMustFillIn() == "01")
                                {
                                    //按锁按钮之后按照，邮寄地址就不要再校验了
                                }
                                else
                                {
                                    if (!ctrlProvincesCities2.CheckData())
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This new-invoice path tests rbPP and rbZP, not the ZT radio buttons.
                        if (!rbPP.Checked && !rbZP.Checked)
                        {
                            if (isContinuePay)
                            {
                                FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("fapiaoleixingweikongqingdaodingdanzhongxin", "发票类型为空，请到订单中心取消此订单后再进行支付"));
                                return false;
                            }
                            FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzefapiaoleixing", "请选择发票类型"));
                            return false;
                        }
                    }
                }
                
            }
            // pMode "02" adds the remittance and voucher rules.
            if (pMode == "02")
            {
                // Remittance unit, account, bank, date and amount are checked in that order, only
                // when HasVoucherInfo is "01".
                if (Consts.Instance.HasVoucherInfo() == "01")
                {
                    if (string.IsNullOrEmpty(tbxRemittanceUnit.Text.Trim()))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceUnitNull", "汇款单位不能为空"));
                        tbxRemittanceUnit.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(tbxRemittanceAccount.Text.Trim()))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceAccountNull", "汇款账号不能为空"));
                        tbxRemittanceAccount.Focus();
                        return false;
                    }
                    if (string.IsNullOrEmpty(tbxRemittanceUnitBank.Text.Trim()))
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceUnitBankNull", "汇款单位开户行不能为空"));
                        tbxRemittanceUnitBank.Focus();
                        return false;
                    }

                    // A DateTime's string is never empty, so in practice only the picker's MinDate
                    // counts as no date chosen.
                    if (string.IsNullOrEmpty(dtpRemittanceDate.Value.ToString())|| dtpRemittanceDate.Value== dtpRemittanceDate.MinDate)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dtpRemittanceDateNull", "请选择汇款时间"));
                        dtpRemittanceDate.Focus();
                        return false;
                    }
                    // Only an amount of exactly zero is rejected here.
                    if (string.IsNullOrEmpty(CtrlamountRemittanceAmount.MoneyXx.ToString())|| CtrlamountRemittanceAmount.MoneyXx==0)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("tbxRemittanceAmountNull", "汇款金额不能为零"));
                        CtrlamountRemittanceAmount.Focus();
                        return false;
                    }

                    // With "01", at least one intended bid section must be chosen, held in
                    // pkChoseListStr.
                    if (Consts.Instance.GetIsHasSelectIntendedBidSection() == "01")
                    {
                        if (string.IsNullOrEmpty(this.pkChoseListStr))
                        {
                            FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeyixiangbiaoduan", "请选择意向标段"));
                            return false;
                        }
                    }
                }

                // Cash payment "06" needs no voucher. A null current method also skips these
                // rules.
                if (_currentPayMode != null && _currentPayMode.PayMode != PayModeConstant.cashPayment06)
                {
                    // Fewer than two controls in the attachment list counts as no voucher
                    // uploaded.
                    if (flplBottomAttachmentList.Controls.Count < 2)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("UpLoadVoucher", "请上传凭证"));
                        lblAdd.Focus();
                        return false;
                    }
                    if (Consts.Instance.IsNeedApplyInvoiceInfoFuction() == "01")
                    {
                        if (!GetIsHasMustUploadFile())
                        {
                            // Answering Yes builds the invoice application from the template. The
                            // address must be complete first, because strAddress is read from
                            // ctrlProvincesCities2 before generation. Answering No fails the
                            // check.
                            if (DialogResult.Yes == CtrlNetWarn.MessageShow(this,
                                Consts.GetLangHelperInstance().GetValueByKey("jiancedaohaiweishangchuanfapiaoshenqingdan", "检测到还未上传发票申请单是否上传？！") + Environment.NewLine,
                                MessageBoxButtons.YesNo))
                            {
                                if (!this.ctrlProvincesCities2.CheckData())
                                {
                                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingjiangyoujidizhibuchongwanzheng", "请将邮寄地址和详细地址补充完整"));
                                    return false;
                                }
                                strAddress = ctrlProvincesCities2.GetAddressValue();
                                if (!this.GenerateInvoiceApplicationBasedOnTemplate())
                                {
                                    lblAdd.Focus();
                                    return false;
                                }
                            }
                            else
                            {
                                lblAdd.Focus();
                                return false;
                            }
                        }
                    }
                    if (Consts.Instance.IsNeedPayTimeInfoFuction() == "01")
                    {
                        // As with the remittance date, a DateTime's string is never empty, so this
                        // rule does not fail on the picker value.
                        if (string.IsNullOrEmpty(dtpPayTime.Value.ToString()))
                        {
                            FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("dtpPayTimeNull", "请选择支付时间"));
                            dtpPayTime.Focus();
                            return false;
                        }
                    }
                }
            }
            if (Consts.Instance.GetMustPrivateEnterprise())
            {
                // Goods type "00" requires the private-enterprise question to be answered when the
                // setting demands it.
                if (_goodsType == "00")
                {
                    if (!rbIsPrivate.Checked && !rbIsNotPrivate.Checked)
                    {
                        if (isContinuePay)
                        {
                            FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("minyingqiyeweixuanzeqingdaodingdanzhongxin", "民营企业未选择，请到订单中心取消此订单后再进行支付"));
                            return false;
                        }
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeshifouminyingqiye", "请选择是否民营企业"));
                        return false;
                    }
                }
            }

            // Goods type "01" cannot be paid until the sales agreement is accepted and signed,
            // which canPayorder records.
            if (_goodsType == "01")
            {
                if (Consts.Instance.HasSaleAgreement())
                {
                    if (!canPayorder)
                    {
                        FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxiantongyibingqianzhangchanpinjifuwuxiaoshouxieyi", "请先同意并签章《产品及服务销售协议》"));
                        return false;
                    }
                }
            }
            // Unless invoice management is switched off, a chosen invoice with both an id and a
            // type is required. This applies even when the contact checks above were skipped.
            if (!Consts.Instance.NeedNotInvoiceManager())
            {
                if (_invoice == null || string.IsNullOrEmpty(_invoice.InvoiceId) || string.IsNullOrEmpty(_invoice.InvoiceType))
                {
                    FrmMessageBox.FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("qingxuanzeyouxiaodefapiaoxinxi", "请选择有效的发票信息"));
                    return false;
                }
            }

            // Set only after every rule has passed. A failed run leaves it unchanged.
            hasCheckData = true;
            return true;
        }

        #region 充值
        /// <summary>
        /// Shows the top-up view over this control for the given amount.
        /// </summary>
        private void GotoCharging(decimal amount)
        {
            // Hooks the view up only when it is not yet a child. The -=/+= pairs keep a handler
            // from being attached twice, and ChargingClicked is attached once per hook-up because
            // it sits inside this guard.
            if (!this.Controls.Contains(ctrlTopUp))
            {
                ctrlTopUp.Dock = DockStyle.Fill;
                ctrlTopUp.Parent = this;
                ctrlTopUp.ChargingFinished -= Instance_ChargingFinished;
                ctrlTopUp.ChargingFinished += Instance_ChargingFinished;
                ctrlTopUp.ChargingDisabled -= Instance_ChargingDisabled;
                ctrlTopUp.ChargingDisabled += Instance_ChargingDisabled;
                ctrlTopUp.ChargingClicked += CtrlTopUp_ChargingClicked;
            }
            // Re-initialised on every call, so the view always uses the current method and the
            // latest amount.
            ctrlTopUp.Init(_currentPayMode, Convert.ToDecimal(amount));
            ctrlTopUp.Visible = true;
            // The view is docked to fill, so it must be brought to the front to cover the other
            // panels.
            ctrlTopUp.BringToFront();
        }
        #endregion
    }
}
