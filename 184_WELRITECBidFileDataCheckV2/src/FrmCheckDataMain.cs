/*
 * Shows a fixed-size dialog of check controls that a bid file must pass before the caller goes on.
 * The parameter constructor copies the start-up dictionary into the static Consts fields. The Load
 * handler then runs the service-fee and disk-space checks and builds the list. CreateCheckList
 * finds every IDataCheckItem type in this assembly by reflection and keeps the ones the plugin
 * configuration names. The OK button closes with DialogResult.OK only when every shown control
 * passes IsVerifyPass. Any control can end the dialog early through FormFinishedActionEvent, which
 * leaves its message in FormFinishedAction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BidFileDataCheckV2.Controller;
using WELRITEC.BidFileDataCheckV2.InterfaceBase;
using WELRITEC.BidFileDataCheckV2.Model;
using WELRITEC.FrmMessageBox;
using SkinForm.FormUI;
using WELRITEC.BaseModel;

namespace WELRITEC.BidFileDataCheckV2
{
    public partial class FrmCheckDataMain : FrmSkin
    {
        /// <summary>
        /// Starts as an empty dictionary, so a form built with the parameterless constructor passes
        /// the null check in CreateCheckList and leaves Consts untouched; the other constructor
        /// replaces it with the caller's dictionary.
        /// </summary>
        private Dictionary<string, string> paramDict = new Dictionary<string, string>();
        /// <summary>
        /// Empty unless a check control raised a non-empty message; the caller reads it after the
        /// dialog returns Cancel.
        /// </summary>
        public string FormFinishedAction = string.Empty;
        public FrmCheckDataMain()
        {
            InitializeComponent();
        }

        public FrmCheckDataMain(Dictionary<string, string> param)
            : this()
        {
            this.paramDict = param;
            // Runs before Load, so the Consts values read by FrmMain_Load and by the controls'
            // LoadData are already set.
            AnalysisBidFileDataCheckDic(paramDict);
        }

        /// <summary>
        /// 生成检查列表
        /// </summary>
        public bool CreateCheckList()
        {
            bool isTrue = false;
            if (this.paramDict == null)
            {
                FrmMessage.ShowModal("初始化界面加载检查控件失败!");
                LogHelper.WriteLog("初始化界面加载检查控件失败，启动参数为空!");
                return false;
            }
            try
            {
                // 获取可用的控件集合
                List<IDataCheckItem> iCheckControlList = new List<IDataCheckItem>();
                // Scans only the executing assembly, so check controls must be compiled into this
                // program to be found.
                var data = Assembly.GetExecutingAssembly();
                Type[] types = data.GetTypes();
                foreach (var item in types.Where(it => !it.IsAbstract))
                {
                    // Matches on the interface's simple name rather than type identity, so a
                    // same-named interface from another namespace also qualifies. Each matching
                    // type is created once through its parameterless constructor, and a failure
                    // there is caught below.
                    iCheckControlList.AddRange(item.GetInterfaces()
                        .Where(inter => inter.Name == typeof(IDataCheckItem).Name)
                        .Select(inter => (IDataCheckItem)Activator.CreateInstance(item)));
                }

                if (iCheckControlList.Count <= 0)
                {
                    FrmMessage.ShowModal("初始化界面加载检查控件失败!");
                    LogHelper.WriteLog("获取可用控件的集合失败，iCheckControlList个数小于等于0!");
                    return false;
                }
                //从插件获取检查项
                List<DataCheckItem> dataCheckItems = BidCheckPluginController.GetPluginModels(this.paramDict);
                if (dataCheckItems != null)
                {
                    // Orders the plugin items by SerialNumber, which sets the top-to-bottom order
                    // in flowPanMain and the order in which btnCreate_Click verifies them.
                    dataCheckItems = dataCheckItems.OrderBy(items => items.SerialNumber).ToList();
                    // Counts only the controls actually shown, so their numbers run without gaps.
                    // Example: sorted items 1, 2 and 3 with item 2 invisible get the numbers 1 and
                    // 2.
                    int i = 0;
                    foreach (var checkItem in dataCheckItems)
                    {
                        // Find returns the first instance with that CheckType, and a plugin
                        // CheckType with no matching control is skipped without a message.
                        var item = iCheckControlList.Find(c => c.CheckType == checkItem.CheckType);
                        if (item != null)
                        {
                            item.FormFinishedActionEvent += FormFinishedActionEvent;
                            // A single failed LoadData aborts the whole list, which leaves any
                            // controls already added in place.
                            if (!item.LoadData())
                            {
                                FrmMessage.ShowModal("初始化界面加载检查控件失败!");
                                LogHelper.WriteLog("初始化加载数据失败");
                                return false;
                            }
                            if (item.IsVisible == true)
                            {
                                i++;
                                item.SerialNumber = i;
                                var it = item as Control;
                                it.Dock = DockStyle.Top;
                                // Grows the form by each added control's height on top of the
                                // designer's 89-pixel client height, so the panel fits its
                                // controls without scrolling.
                                this.Height += it.Height;
                                this.flowPanMain.Controls.Add(it);
                            }
                        }
                    }
                }
                else
                {
                    FrmMessage.ShowModal("未获取到插件配置数据!");
                    LogHelper.WriteLog("未获取到插件配置数据!");
                    return false;
                }
                isTrue = true;
            }
            catch (Exception e)
            {

                FrmMessage.ShowModal("初始化界面加载检查控件失败!");
                LogHelper.WriteLog("初始化界面加载检查控件失败：" + e.Message);
                isTrue = false;
            }
            return isTrue;
        }
        /// <summary>
        /// Sets DialogResult to Cancel, which closes the modal dialog. A null or empty message is
        /// ignored.
        /// </summary>
        private void FormFinishedActionEvent(string msg)
        {
            if (!string.IsNullOrEmpty(msg))
            {
                FormFinishedAction = msg;
                DialogResult = DialogResult.Cancel;

            }

        }

        #region 启动参数处理
        /// <summary>
        /// 解析标书检查的参数
        /// </summary>
        /// <param name="dic"></param>
        private void AnalysisBidFileDataCheckDic(Dictionary<string, string> dic)
        {
            // Keys that are absent leave the existing static Consts value unchanged. A null
            // dictionary throws on the first ContainsKey and is only logged by the catch.
            try
            {
                LogHelper.WriteLog("开始解析投标检查的参数");
                if (dic.ContainsKey("EditPath"))
                {
                    Consts.EditPath = dic["EditPath"];
                    LogHelper.WriteLog("EditPath:" + Consts.EditPath);
                }
                if (dic.ContainsKey("BidFileMakeType"))
                {
                    Consts.BidFileMakeType = dic["BidFileMakeType"];
                    LogHelper.WriteLog("BidFileMakeType:" + Consts.BidFileMakeType);
                }
                if (dic.ContainsKey("StageType"))
                {
                    Consts.StageType = dic["StageType"];
                    LogHelper.WriteLog("StageType:" + Consts.StageType);
                }
                if (dic.ContainsKey("PackCode"))
                {
                    Consts.PackCode = dic["PackCode"];
                    LogHelper.WriteLog("PackCode:" + Consts.PackCode);
                }
                if (dic.ContainsKey("PackId"))
                {
                    Consts.PackId = dic["PackId"];
                    LogHelper.WriteLog("PackId:" + Consts.PackId);
                }
                if (dic.ContainsKey("IsPack"))
                {
                    Consts.IsPack = dic["IsPack"];
                    LogHelper.WriteLog("IsPack:" + Consts.IsPack);
                }
                if (dic.ContainsKey("IsNeedBidServiceFee"))
                {
                    // When the text is not a valid boolean, TryParse writes false into the field,
                    // so a bad value disables the flag instead of keeping the old one. The same
                    // holds for every TryParse below.
                    bool.TryParse(dic["IsNeedBidServiceFee"], out Consts.IsNeedBidServiceFee);
                    LogHelper.WriteLog("IsNeedBidServiceFee:" + Consts.IsNeedBidServiceFee.ToString());
                }
                if (dic.ContainsKey("BidServiceFeeStatus"))
                {
                    Consts.BidServiceFeeStatus = dic["BidServiceFeeStatus"];
                    LogHelper.WriteLog("BidServiceFeeStatus:" + Consts.BidServiceFeeStatus);
                }
                if (dic.ContainsKey("IsHavePrice"))
                {
                    bool.TryParse(dic["IsHavePrice"], out Consts.IsHavePrice);
                    LogHelper.WriteLog("IsHavePrice:" + Consts.IsHavePrice.ToString());
                }
                if (dic.ContainsKey("IsHaveBill"))
                {
                    bool.TryParse(dic["IsHaveBill"], out Consts.IsHaveBill);
                    LogHelper.WriteLog("IsHaveBill:" + Consts.IsHaveBill.ToString());
                }
                if (dic.ContainsKey("IsOnlyPrice")) //只有费用标
                {
                    Boolean.TryParse(dic["IsOnlyPrice"], out Consts.IsOnlyPrice);
                    LogHelper.WriteLog("IsOnlyPrice:" + Consts.IsOnlyPrice.ToString());
                }
                if (dic.ContainsKey("IsShowBindEvalfactor"))
                {
                    Boolean.TryParse(dic["IsShowBindEvalfactor"], out Consts.IsShowBindEvalfactor);
                    LogHelper.WriteLog("IsShowBindEvalfactor:" + Consts.IsShowBindEvalfactor.ToString());
                }
                if (dic.ContainsKey("IsIntelligent"))
                {
                    Boolean.TryParse(dic["IsIntelligent"], out Consts.IsIntelligent);
                    LogHelper.WriteLog("IsIntelligent:" + Consts.IsIntelligent.ToString());
                }
                if (dic.ContainsKey("IsHaveScoreFactorsAndNoPreQualification"))
                {
                    Boolean.TryParse(dic["IsHaveScoreFactorsAndNoPreQualification"], out Consts.IsHaveScoreFactorsAndNoPreQualification);
                    LogHelper.WriteLog("不是资审并且有打分指标:" + Consts.IsHaveScoreFactorsAndNoPreQualification.ToString());
                }
                if (dic.ContainsKey("IsIncludeNotPublicBid"))
                {
                    Boolean.TryParse(dic["IsIncludeNotPublicBid"], out Consts.IsIncludeNotPublicBid);
                    LogHelper.WriteLog("IsIncludeNotPublicBid:" + Consts.IsIncludeNotPublicBid.ToString());
                }
                #region 非CA电子签名
                //noCASign
                if (dic.ContainsKey("noCASign"))
                {
                    Boolean.TryParse(dic["noCASign"], out Consts.IsNoCASign);
                    LogHelper.WriteLog("noCASign:" + Consts.IsNoCASign.ToString());
                }
                #endregion  非CA电子签名结束

                #region 费用新老标识
                if (dic.ContainsKey("IsNewSAPPrice"))
                {
                    Boolean.TryParse(dic["IsNewSAPPrice"], out Consts.IsNewSAPPrice);
                    LogHelper.WriteLog("IsNewSAPPrice:" + Consts.IsNewSAPPrice.ToString());
                }

                if (dic.ContainsKey("SAPPriceXmlFileId"))
                {
                    Consts.SAPPriceXmlFileId = dic["SAPPriceXmlFileId"];
                    LogHelper.WriteLog("SAPPriceXmlFileId:" + Consts.SAPPriceXmlFileId);
                }
                #endregion  费用新老标识结束
                if (dic.ContainsKey("collectFileMethod"))
                {
                    string collectFile = dic["collectFileMethod"];
                    // Only the exact text "00" selects DirectCollecting. Any other value,
                    // including an empty one, selects CollectingInMarking.
                    Consts.CollectFileMethod = collectFile == "00" ? CollectFileMethodEnum.DirectCollecting : CollectFileMethodEnum.CollectingInMarking;
                }
                //是否追加发票查验
                if (dic.ContainsKey("IsInvoiceVerification"))
                {
                    Consts.IsInvoiceVerification = dic["IsInvoiceVerification"];
                    LogHelper.WriteLog("IsInvoiceVerification:" + Consts.IsInvoiceVerification);
                }

                if (dic.ContainsKey("IsEvalBidTypeConsistent"))
                {
                    bool.TryParse(dic["IsEvalBidTypeConsistent"], out Consts.IsEvalBidTypeConsistent);
                    LogHelper.WriteLog(string.Format("IsEvalBidTypeConsistent:{0}",Consts.IsEvalBidTypeConsistent));
                }
                LogHelper.WriteLog("解析完成");
            }
            catch (Exception e)
            {

                LogHelper.WriteLog("解析参数失败：" + e.Message);
            }

        }
        #endregion

        #region 按钮事件
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Never goes above 1, because the loop stops at the first control that fails.
            int isError = 0;
            // Checks the controls in the order they were added, so the first failing control in
            // display order is the one that shows its own feedback.
            foreach (var control in flowPanMain.Controls)
            {
                var item = control as IDataCheckItem;
                if (item != null)
                {
                    if (item.IsVerifyPass() == false)
                    {
                        ++isError;
                        break;
                    }
                }
            }
            if (isError > 0)
            {

                // Leaves the dialog open so the user can correct the failing item and press the
                // button again.
                return;
            }
            else
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog and leaves FormFinishedAction unchanged.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// 进入画面
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //中标服务费支付状态校验
            if (!BidCheckController.IsPayBidServiceFee(Consts.IsNeedBidServiceFee, Consts.BidServiceFeeStatus))
            {
                // Setting DialogResult does not stop this handler, so the disk check and the list
                // creation below still run.
                DialogResult = DialogResult.Cancel;
            }

            if (!BidCheckController.CheckHardDiskSpace())
            {
                DialogResult = DialogResult.Cancel;
            }

            // The list has to be built before the size is frozen, because CreateCheckList
            // increases Height.
            if (!CreateCheckList())
            {
                DialogResult = DialogResult.Cancel;
            }

            // 防止意外改变界面大小
            this.MaximumSize = this.Size;
            // Fixing both limits to the current size keeps the user from resizing a form whose
            // height was computed from its controls.
            this.MinimumSize = this.Size;

            // 根据当前屏幕大小，设置窗口位置，使窗口居中
            var x = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            // Recentres after the height change, since the designer's CenterScreen placement used
            // the smaller starting size. Example: with a working area 1920 wide and a form 770
            // wide, x = (1920 - 770) / 2 = 575.
            var y = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            this.Location = new Point(x, y);
        }

    }
}
