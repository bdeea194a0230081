/*
 * Edits one Performance record in a borderless dialog, either as a new entry or as a change to an
 * existing one, together with its contract and acceptance attachments and an optional goods list.
 * On Load it builds a FileHelper over the two attachment strips and lays out one input control per
 * configured field. In modify mode it also fills those inputs, the goods grid and the attachment
 * strips from the record passed in. The submit button runs the required-field, attachment, goods
 * and organisation-name checks in that order. It then either saves a new record or replaces the
 * old one in the library XML after a duplicate check, copying attachment files into place, and
 * reports the result through two events and the dialog result.
 */
using FrmMessageType = WELRITEC.BaseLibrary.FrmMessageType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFileModel;
using LinQManage.Models;
using System.Threading;
using System.Runtime.InteropServices;

namespace WELRITEC.BidLibrary.View
{
    public partial class FrmDealPerformance : Form
    {
        #region Windwo重写方法
        /// <summary>
        /// Paired with SendMessage in the title-panel mouse-down handler: releasing the mouse
        /// capture first lets the window manager take over the drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sends a window message synchronously; used here only to send a system move command to
        /// this form's own handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        #region Windo重写消息
        /// <summary>
        /// WM_SYSCOMMAND carries system-menu commands; SC_MOVE plus HTCAPTION gives 0xF012, a move
        /// that behaves like dragging the caption, which this form lacks because its border style
        /// is None.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MOVE = 0xF010;
        private const int HTCAPTION = 0x0002;
        #endregion
        #region Private Field
        /// <summary>
        /// Collapse state of the goods list: true means the grid is hidden and the next labShow
        /// click expands it; false means it is shown and the next click collapses it.
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// Open-file filter passed to the file picker; when it contains '|', SetFileMaxSizeTip
        /// shows only the text after the first '|' as the supported formats.
        /// </summary>
        private string UpLoadFileType = string.Empty;
        /// <summary>
        /// Destination path of the attachment being handled; pictureBoxAdd_Click builds a fresh one
        /// per pick and the Load loop reassigns it for each existing attachment.
        /// </summary>
        private string guidpath = string.Empty;

        /// <summary>
        ///办公系统机构名称
        /// </summary>
        private string OrganizationName=string.Empty;
        /// <summary>
        /// 业绩模型
        /// </summary>
        private PerformanceModelBase iModel;
        /// <summary>
        /// 业绩从属文件夹名称
        /// </summary>
        private string FolderName;

        /// <summary>
        ///业绩图片路径
        /// </summary>
        private string performanceImgPath = string.Empty;

        /// <summary>
        /// 业绩从属的xml路径
        /// </summary>
        private string performanceXmlPath = string.Empty;

        /// <summary>
        /// 窗体控件属性集合
        /// </summary>
        private List<FrmControl> ListFrmControl = null;

        /// <summary>
        /// Rows bound to girdGoodsDetail. Starts empty; in modify mode LoadControl replaces it with
        /// the record's own first details list, so grid edits change that list in place.
        /// </summary>
        List<GoodsDetail> detailList = new List<GoodsDetail>();

        /// <summary>
        /// Fixed by the constructor: true for the four-argument add constructor, false for the
        /// modify one. It decides Id reuse, self-exclusion in the duplicate check, the title prefix
        /// and which save path btnCreate_Click takes.
        /// </summary>
        private readonly bool IsAdd;

        /// <summary>
        /// 当前修改的业绩
        /// </summary>
        private Performance performanceInput;

        /// <summary>
        /// 修改资质的路径
        /// </summary>
        private string bidEditPath;

        /// <summary>
        /// Created in FrmDealPerformance_Load over both attachment strips, so every handler that
        /// touches attachments, including btnCancel_Click, relies on Load having run first. Its
        /// AttachmentFileWithSignlist is what CheckAttachment and GetAttachedInfo read.
        /// </summary>
        FileHelper fileHelper;

        /// <summary>
        /// Read from settings on Load before LoadControl runs, because LoadControl checks it to
        /// decide whether the status combo should drive the acceptance tab.
        /// </summary>
        private bool isShowYanShouAttachment = false;
        //验收附件是否需要验证
        private bool isCheckYanShouAttachment = false;

         #endregion
         #region Event

        /// <summary>
        /// Raised after a save or when the user picks an existing duplicate, with the record, a
        /// flag that is true only after a successful modify, and the image folder in that case (an
        /// empty string otherwise).
        /// </summary>
        public event CommonHelper.ReturnStruct EventReturnPerformance;

        /// <summary>
        /// 标书直接编辑中资质的回调路径
        /// </summary>
        public event CommonHelper.ReturnStructFromBid<Performance> ReturnPerformanceFromBidEvent;

        #endregion

        #region 构造函数

        /// <summary>
        /// Add constructor. Both paths sit under the library save path: with a folder name of P
        /// they end in P\Images and P\P.xml. performanceInput stays null here, so add-mode code
        /// must not read it.
        /// </summary>
        public FrmDealPerformance(string folderName, string upLoadFileType, PerformanceModelBase model, string OrganizationName)
        {
            InitializeComponent();
            this.UpLoadFileType = upLoadFileType;
            this.FolderName = folderName;
            this.iModel = model;
            this.OrganizationName = OrganizationName;

            this.performanceImgPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            this.performanceXmlPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");

            IsAdd = true;
        }

        /// <summary>
        /// Modify constructor. performance must be non-null: Load, LoadControl and ModifyStructInfo
        /// read its fields, Id and attachment list. editPath is the folder existing attachments are
        /// read from; OrganizationName stays empty here, and add mode is the only place it would be
        /// pre-filled.
        /// </summary>
        public FrmDealPerformance(string folderName,string upLoadFileType,PerformanceModelBase model, string editPath,Performance performance)
        {
            InitializeComponent();
            this.UpLoadFileType = upLoadFileType;
            this.FolderName = folderName;
            this.iModel = model;
            this.bidEditPath = editPath;
            this.performanceInput = performance;

            this.performanceImgPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\Images");
            this.performanceXmlPath = Path.Combine(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), FolderName + "\\" + FolderName + ".xml");

            IsAdd = false;
        }

        #endregion

        /// <summary>
        ///控件加载
        /// </summary>
        /// <param name="formInfos"></param>
        private void LoadControl(FormInfos formInfos)
        {
            // Layout grid for the generated inputs: two columns, rows 41 px apart (fixedHeight 21
            // plus a 20 px gap), input boxes 200 px wide; i counts only non-label controls.
            int locationX = 110;
            int locationY = 30;
            int fixedSpace = 200;
            int fixedHeight = 21;
            int i = 0;
            // With no configured controls the list is emptied and nothing else happens: no inputs,
            // no resize and no goods rows, even in modify mode.
            if (formInfos == null || formInfos.FrmControllist == null)
            {
                this.ListFrmControl = new List<FrmControl>();
            }
            else
            {
                // Kept so GetPerformanceBaseinfo, IsExist, CheckAttachment and the consistency
                // check can look fields up by model name later.
                this.ListFrmControl = formInfos.FrmControllist;
                try
                {
                    foreach (FrmControl control in formInfos.FrmControllist)
                    {
                        // Label entries produce no control; only the one named labTitle is used,
                        // to set the caption with an add or modify prefix.
                        if (control.ControlType == "Label")
                        {
                            if (control.ControlName == "labTitle")
                            {
                                this.labTitle.Text = (IsAdd?"添加":"修改") + control.LabText;
                                this.labTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                            }
                            continue;
                        }
                        else
                        {
                            // Odd i goes in the right column at x 470, even i in the left at x
                            // 120; both share row i/2. For i = 0..3 the input boxes land at
                            // (120,30), (470,30), (120,71) and (470,71).
                            if (i % 2 == 1)
                            {
                                locationX = 270 + fixedSpace;
                                locationY = 30 + (i) / 2 * (fixedHeight + 20);
                            }
                            else
                            {
                                locationX = 120;
                                locationY = 30 + (i) / 2 * (fixedHeight + 20);
                            }

                            Ctrl_FormInput frminput = new Ctrl_FormInput(control);
                            frminput.InputTextBoxWidth = fixedSpace;
                            // The control is named after the entry, which is the name IsExist
                            // later finds it by with Controls.Find.
                            frminput.Name = control.ControlName;
                            // The status field gets a preselected value when only one status is
                            // configured. When acceptance attachments are shown it also drives the
                            // acceptance tab, and is run once at once with the current text (a
                            // string, not the combo) so the tab matches the initial status.
                            if (control.ModelName == "StatusShow")
                            {
                                //业绩的状态值
                                SetStatusIsEnable(frminput);
                                if (isShowYanShouAttachment)
                                {
                                    frminput.selectedIndexChanged += cmb_SelectedIndexChanged;
                                    cmb_SelectedIndexChanged(frminput.InputInfo,null);
                                }
                            }
                            #region  OperationData
                            // Modify mode fills each input from the same-named property of
                            // performanceInput. A null property value makes ToString throw; the
                            // catch below then logs it and the remaining inputs, the resize and
                            // the goods loading are skipped.
                            if (!IsAdd)
                            {
                                switch (frminput.CtrlInputType)
                                {
                                    // Date and amount inputs share SetTimeValue; combo inputs
                                    // select the matching item; every other input gets the text
                                    // directly.
                                    case CommonHelper.InputType.时间:
                                    case CommonHelper.InputType.金额:
                                        frminput.SetTimeValue(OperationData.GetValue<Performance>(control.ModelName, performanceInput).ToString());
                                        break;
                                    case CommonHelper.InputType.选择:
                                        frminput.SetComboBoxSelectedItem(OperationData.GetValue<Performance>(control.ModelName, performanceInput).ToString());
                                        break;
                                    default:
                                        frminput.InputInfo = OperationData.GetValue<Performance>(control.ModelName, performanceInput).ToString();
                                        break;
                                }
                            }

                            #endregion

                            // The control is added before it is placed; the x offset subtracts the
                            // inner input's own x so that the input boxes, not their labels, line
                            // up on the column position.
                            frminput.ResetControlPosition();
                            pnl_Input.Controls.Add(frminput);
                            frminput.Location = new System.Drawing.Point(locationX - frminput.InputControlLocation.X, locationY);

                            i++;
                        }
                    }
                    // j is the height needed for all rows: 30 plus 41 per row, rounding an odd
                    // count up. Five inputs give 30 + 3 × 41 = 153; against the designed 240 that
                    // makes k = -87.
                    int j = 0;
                    if (i % 2 == 0)
                    {
                        j = 30 + (i) / 2 * (fixedHeight + 20);
                    }
                    else
                    {
                        j = 30 + (i / 2 + 1) * (fixedHeight + 20);
                    }
                    // k is the height change of the input panel; it is applied below to the upload
                    // and goods panels and to the form, so the form shrinks or grows by the same
                    // amount.
                    int k = j - pnl_Input.Height;
                    pnl_Input.Height = j;
                    #region 货物
                    if (!IsAdd)
                    {
                        if (performanceInput.DetailsList != null)
                        {
                            if (performanceInput.DetailsList.Details.Count > 0)
                            {
                                if (performanceInput.DetailsList.Details[0].Detaillist != null)
                                {
                                    // Existing goods rows are renumbered 1, 2, 3 in stored order
                                    // before binding, since SortNo is what the grid shows and what
                                    // picRemove_Click matches on.
                                    int index = 1;
                                    foreach (QualificationModels.StructBaseModel.PerformanceDetail.GoodsDetail goodsDetail in performanceInput.DetailsList.Details[0].Detaillist)
                                    {
                                        goodsDetail.SortNo = index;
                                        index++;
                                    }
                                    detailList = performanceInput.DetailsList.Details[0].Detaillist;
                                }
                            }
                        }
                        // Binds even when the record has no goods, so the grid shows the empty
                        // list.
                        girdGoodsDetail.SetObjects(detailList);
                    }
                    #endregion

                    #region 重排表单位置  
                    // Moves the lower panels and resizes the form by k; with k = -87 all three
                    // move up or shrink by 87 px.
                    pnl_UploadFiles.Location = new System.Drawing.Point(pnl_UploadFiles.Location.X, pnl_UploadFiles.Location.Y + k);
                    pnl_GoodsDetail.Location = new System.Drawing.Point(pnl_GoodsDetail.Location.X, pnl_GoodsDetail.Location.Y + k);
                    this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + k);
                    #endregion  
                    //设置默认焦点(解决控件聚焦无反应问题)
                    this.ActiveControl = pnl_Input;
                }
                catch (Exception ex)
                {
                    // Any failure while building the form is only logged; the dialog still opens
                    // with whatever controls were created.
                    Comm.Library.Log.LogHelper.WriteLog("创建业绩添加窗体异常：" + ex);
                }
            }
        }

        /// <summary>
        /// Shows or hides the acceptance tab from the status text. "进行中" takes the tab out and
        /// makes acceptance attachments optional; any other value puts it back and makes
        /// CheckAttachment require at least one. Called by the combo and once directly from
        /// LoadControl.
        /// </summary>
        private void cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box != null)
            {
                if (box.Text.Equals("进行中"))
                {
                    // Setting Parent to null takes the page out of tabControl1 without disposing
                    // it, so the other branches can attach it again with its controls intact.
                    this.tabAcceptance.Parent = null;
                    isCheckYanShouAttachment = false;
                }
                else
                {
                    this.tabAcceptance.Parent = this.tabControl1;
                    isCheckYanShouAttachment = true;
                }
            }else if (sender.ToString().Equals("进行中"))
            {
                // Reached when called with a string from LoadControl. "进行中" hides the tab; any
                // other text shows it and requires acceptance attachments, as the combo branch does.
                this.tabAcceptance.Parent = null;
                isCheckYanShouAttachment = false;
            }
            else
            {
                this.tabAcceptance.Parent = this.tabControl1;
                isCheckYanShouAttachment = true;
            }
        }
        #region 价格输入判断
        /// <summary>
        /// Key filter for the quantity editor. It accepts digits, backspace and one '.', refuses a
        /// leading '.', refuses a digit after a lone "0" (so "05" cannot be typed but "0.5" can),
        /// and stops a seventh decimal digit when the caret is after the point: "1.12345" gives 7 −
        /// 1 − 1 = 5, so a sixth digit is allowed, while "1.123456" gives 6 and the next digit is
        /// refused.
        /// </summary>
        private void NumberDotTextbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                //除了输入的是数字，退格键（值为(char)8）及小数点以外，其它字符一律不允许接收。
                e.Handled = true;
            }
            else if (e.KeyChar == '.' && ((System.Windows.Forms.TextBox)sender).Text.IndexOf('.') != -1)
            {
                //不允许有2个小数点
                e.Handled = true;
            }
            else if (e.KeyChar == '.' && ((System.Windows.Forms.TextBox)sender).Text == "")
            {

                e.Handled = true;
            }
            else if (e.KeyChar != '.' && e.KeyChar != (char)8 && ((System.Windows.Forms.TextBox)sender).Text == "0")
            {
                e.Handled = true;
            }
            else if (((System.Windows.Forms.TextBox)sender).Text.Length - 1 - (((System.Windows.Forms.TextBox)sender).Text.IndexOf('.')) > 5 && ((System.Windows.Forms.TextBox)sender).Text.IndexOf('.') > -1 && e.KeyChar != (char)8 && ((System.Windows.Forms.TextBox)sender).SelectionStart > ((System.Windows.Forms.TextBox)sender).Text.LastIndexOf('.'))
            {
                //限制小数点后几位
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        #endregion

        /// <summary>
        /// Handler for FileHelper's tips event: shows or hides the waiting panel with the given
        /// text; Refresh repaints it at once rather than at the next paint cycle.
        /// </summary>
        private void SetTipsPanel(bool isShow, string strTips)
        {
            this.lblLoading.Text = strTips;
            this.panelLoading.Visible = isShow;
            this.panelLoading.Refresh();
        }
        private void SetControlNotEdit(int flag)
        {
        }

        /// <summary>
        /// Returns true, after a message and focusing the control, at the first required input left
        /// empty, in pnl_Input order. The type test is exact, so only controls whose runtime type
        /// is Ctrl_FormInput itself are checked.
        /// </summary>
        private bool Isnull()
        {
            foreach (Control control in this.pnl_Input.Controls)
            {
                if (typeof(Ctrl_FormInput).Equals(control.GetType()))
                {
                    Ctrl_FormInput formInput = control as Ctrl_FormInput;
                    if (formInput.IsMustFill == true && string.IsNullOrEmpty(formInput.InputInfo))
                    {
                        System.Windows.Forms.MessageBox.Show(formInput.DescName + "不能为空，请录入后再试", "提示");
                        this.ActiveControl = control;
                        return true;
                    }
                }
            }
            
            return false;
        }

        /// <summary>
        /// 检查货物清单是否存在空行
        /// </summary>
        /// <returns></returns>
        private bool IsEmptyDetail(List<GoodsDetail> detailList)
        {
            // A missing or empty goods list passes; the goods section is optional.
            if (detailList == null || detailList.Count == 0)
            {
                return false;
            }
            // Rows are checked in list order and only the first problem is reported, by its
            // SortNo. A row fresh from picAdd_Click has quantity "0" and fails the last test until
            // edited.
            foreach (GoodsDetail goodsDetail in detailList)
            {
                if (string.IsNullOrEmpty(goodsDetail.GoodsName.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("序号为{0}的货物名称不能为空", goodsDetail.SortNo), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                if (string.IsNullOrEmpty(goodsDetail.GoodsUnit.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("序号为{0}的货物单位不能为空", goodsDetail.SortNo), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                if (string.IsNullOrEmpty(goodsDetail.GoodsQuantity.Trim()))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("序号为{0}的货物数量不能为空", goodsDetail.SortNo), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                // Quantity is parsed with the current culture; text that is not a number throws,
                // and btnCreate_Click shows that exception message instead.
                if (Convert.ToDouble(goodsDetail.GoodsQuantity) <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("序号为{0}的货物数量不能小于或者等于0", goodsDetail.SortNo), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks for a stored record that matches the form on every field marked IsCheckExists and,
        /// on a hit, returns it through model and answers true. With no such fields the inner loop
        /// never runs, so it always answers false.
        /// </summary>
        private bool IsExist(ref Performance model)
        {
            List<FrmControl> controllist = new List<FrmControl>();
            foreach (FrmControl item in ListFrmControl)
            {
                if (item.IsCheckExists)
                {
                    controllist.Add(item);
                }
            }
            //读取xml获取已有业绩
            List<Performance> structlist = OperationData.GetStructListForCheckExist<Performance>(performanceXmlPath, model,"");
            if (structlist != null)
            {
                //删除自身再判断是否重复,如果存在排除自身匹配
                if (!IsAdd)
                {
                    // In modify mode the record being edited is dropped first so it cannot match
                    // itself; Find returns null when it is absent, and removing null leaves the
                    // list unchanged.
                    structlist.Remove(structlist.Find(x => x.Id == performanceInput.Id));
                }
                foreach (Performance struct1 in structlist)
                {
                    //判断章节是否相同
                    if (struct1.ChapterType != null)
                    {
                        if (!struct1.ChapterType.Equals(this.iModel.ChapterType))
                        {
                            continue;
                        }
                    }
                    // num counts matching checked fields for this candidate and is compared after
                    // each field, so the method returns as soon as the last one matches; two
                    // checked fields both equal give num = 2 = Count on the second pass. Values
                    // are compared as exact strings against InputInfo, and each field's control is
                    // expected to exist under its ControlName.
                    int num = 0;
                    foreach (FrmControl item in controllist)
                    {
                        Ctrl_FormInput input = (Ctrl_FormInput)(this.Controls.Find(item.ControlName, true)[0]);
                        if (OperationData.GetValue<Performance>(item.ModelName, struct1).ToString() == input.InputInfo)
                        {
                            num++;
                        }
                        if (num == controllist.Count)
                        {
                            model = struct1;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 校验机构名称一致性
        /// </summary>
        /// <param name="iMode"></param>
        /// <param name="loginOrgName"></param>
        /// <returns></returns>
        private bool CheckFillAndLoginConsistency(IModel iMode, string loginOrgName)
        {
            // Asks before saving when the field flagged for it differs from the logged-in
            // organisation name. Only the first flagged field is used; nothing is checked when
            // none is flagged or the name is empty. The comparison is exact and case-sensitive,
            // and any exception is logged and treated as passing, so it never blocks a save.
            try
            {
                FrmControl controllist = null;
                controllist = iMode.FormInfos.FrmControllist.Find(x => x.IsCheckFillAndLoginConsistency);

                if (controllist != null && !string.IsNullOrEmpty(loginOrgName))
                {
                    string value = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, controllist.ModelName);
                    Comm.Library.Log.LogHelper.WriteLog("开始校验" + controllist.LabText);
                    if (value.Equals(loginOrgName))
                    {
                        Comm.Library.Log.LogHelper.WriteLog("一致");
                        return true;
                    }
                    Comm.Library.Log.LogHelper.WriteLog("不一致");
                    // Yes continues the save; No returns false and btnCreate_Click stops without
                    // saving.
                    if (FrmMessage.Show("您填写的" + controllist.LabText + "与当前登录的机构名称不一致，是否继续？", "提示", FrmMessageType.YesNo) == DialogResult.Yes)
                    {
                        return true;
                    }
                    return false;
                }
                //不校验
                Comm.Library.Log.LogHelper.WriteLog("不校验");
                return true;
            }
            catch (Exception exc)
            {
                Comm.Library.Log.LogHelper.WriteLog("校验资质名称一致性异常：" + exc.Message);
                return true;
            }
        }

        /// <summary>
        /// Builds a new Performance from the current inputs, one property per model name. The Id is
        /// a fresh 32-character hex GUID when adding and the edited record's Id when modifying;
        /// AuditStatus is always "00" and ChapterType comes from the model passed in.
        /// </summary>
        private Performance GetPerformanceBaseinfo()
        {
            Performance model = new Performance();

            model.Id = IsAdd ? Guid.NewGuid().ToString("N") : performanceInput.Id;
            model.Partner = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Partner");
            model.PurchasingUnit = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "PurchasingUnit");
            model.SingningDate = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SingningDate");
            model.EndTime = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "EndTime");
            model.SingningTotal = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SingningTotal");
            model.Purchaser = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Purchaser");
            model.PurchaserPhone = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "PurchaserPhone");
            model.AuditStatus = "00";
            model.ProjectName = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectName");
            model.StatusShow = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "StatusShow");
            model.ParentAccount = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ParentAccount");
            model.InstalledCapacity = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "InstalledCapacity");
            model.ChapterType = this.iModel.ChapterType;

            #region 工程（完整参数）
            model.ProjectName = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectName");
            model.Partner = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Partner");
            model.PurchasingUnit = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "PurchasingUnit");
            model.SingningDate = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SingningDate");
            model.EndTime = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "EndTime");
            model.SingningTotal = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SingningTotal");
            // The contract-status input maps "已完成" to "01" and every other non-empty text to "00";
            // when it is empty, Status is not set here.
            string status = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Status");//合同状态
            if (!string.IsNullOrEmpty(status))
            {
                model.Status = status.Equals("已完成") ? "01" : "00";
            }
            model.Purchaser = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Purchaser");
            model.PurchaserPhone = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "PurchaserPhone");
            model.SupplierName = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SupplierName");
            model.ProjectAddress = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectAddress");
            model.BuyerName = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "BuyerName");
            model.BuyerAddress = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "BuyerAddress");
            model.BuyerPhoneNumber = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "BuyerPhoneNumber");
            model.StartTime = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "StartTime");
            model.WorkUndertaken = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "WorkUndertaken");
            model.ProjectQuantity = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectQuantity");
            model.ProjectManager = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectManager");
            model.TechnicalDirector = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "TechnicalDirector");
            model.ChiefSupervisionEngineer = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ChiefSupervisionEngineer");
            model.CsePhoneNumber = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "CsePhoneNumber");
            model.ProjectDesc = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectDesc");
            model.ProjectRangeAndContent = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectRangeAndContent");
            model.SupplierWorkerCountMax = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SupplierWorkerCountMax");
            model.SupplierWorkerCountAve = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SupplierWorkerCountAve");
            model.ProjectDeviceResult = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectDeviceResult");
            model.BuyerLinkman = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "BuyerLinkman");
            model.IsHavrAccessory = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "IsHavrAccessory");
            model.IsOurCompanyProject = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "IsOurCompanyProject");
            #endregion

            #region 租赁（完整参数）
            model.ServiceScope = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ServiceScope");
            model.DeviceName = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "DeviceName");
            model.DevicetypeSpecification = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "DevicetypeSpecification");
            model.TotalCapacity = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "TotalCapacity");
            model.Number = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Number");
            model.ContractTime = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ContractTime");
            model.CommissioningTime = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "CommissioningTime");
            model.Memo = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "Memo");
            #endregion

            #region 监理（完整参数）
            model.ProjectScale = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectScale");
            model.ProfessionalNumber = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProfessionalNumber");
            model.ProfessionalWorkload = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProfessionalWorkload");
            model.PartnerProfessionalWorkload = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "PartnerProfessionalWorkload");
            model.SupervisionCcontent = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SupervisionCcontent");
            model.SupervisionResult = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "SupervisionResult");
            model.KeyStaffProfessionalAndDuty = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "KeyStaffProfessionalAndDuty");
            #endregion

            #region 设计（完整参数）
            model.ServiceDesc = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ServiceDesc");
            model.ExecutionDate = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ExecutionDate");
            model.ProjectScaleAndType = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ProjectScaleAndType");
            model.DesignStage = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "DesignStage");
            model.DesignRange = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "DesignRange");
            model.CooperationWay = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "CooperationWay");
            #endregion

            #region 天车（完整参数）
            model.ContractExecuteCondition = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "ContractExecuteCondition");
            #endregion

            return model;
        }

        /// <summary>
        /// 获取业绩附件
        /// </summary>
        /// <param name="performance"></param>
        /// <param name="flag">1:临时,2:正式</param>
        /// <returns></returns>
        private Performance GetAttachedInfo(Performance performance,int flag)
        {
            performance.ScanCertificateList = new List<TEQAttachment>();
            performance.DetailsList = new QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetailsList()
            { Details = new List<QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails>() { new QualificationModels.StructBaseModel.PerformanceDetail.PerformanceDetails() { Memo = "货物清单" } } };

            #region 货物明细
            if (detailList.Count > 0 && detailList != null)
            {
                performance.DetailsList.Details[0].Detaillist = detailList;
            }
            #endregion
            // Flag 1 takes every entry of AttachmentFileWithSignlist as it is; this is the list
            // that gets saved.
            if (flag == 1)
            {
                foreach (var TEQAttachment in fileHelper.AttachmentFileWithSignlist)
                {

                    performance.ScanCertificateList.Add(TEQAttachment);
                }
            }
            else
            {
                // Flag 2 takes, for each entry of AttachmentFileWithSignlist, every
                // StructAddImagelist entry with the same FullFileName, so only attachments present
                // in both lists come back, in the form held in StructAddImagelist.
                foreach (var TEQAttachment1 in fileHelper.AttachmentFileWithSignlist)
                {
                    foreach (var TEQAttachment2 in fileHelper.StructAddImagelist)
                    {
                        if (TEQAttachment1.FullFileName == TEQAttachment2.FullFileName)
                        {
                            performance.ScanCertificateList.Add(TEQAttachment2);
                        }
                    }
                }
            }
            return performance;
        }
        /// <summary>
        /// Save path for a new record. A duplicate offers three choices: Yes returns the stored
        /// record, No returns the form data without saving, Cancel leaves the dialog open. Without
        /// a duplicate it copies the picked files and saves.
        /// </summary>
        private void AddStructInfo()
        {
            //新增的业绩附件信息
            Performance struct2 = new Performance();

            //表单信息
            Performance struct1 = GetPerformanceBaseinfo();

            // Only ChapterType is set before the check; IsExist reads the form inputs itself and
            // replaces struct2 with the stored match.
            struct2.ChapterType = struct1.ChapterType;
            //添加
            if (IsExist(ref struct2))
            {
                DialogResult dr = MessageBox.Show("该业绩已存在,是否使用已有？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                if (dr == DialogResult.Yes)
                {
                    if (iModel != null)
                    {
                        // Attachment paths of the reused record are pointed into this folder's
                        // Images directory by full file name.
                        foreach (var TEQAttachment in struct2.ScanCertificateList)
                        {
                            TEQAttachment.DownloadUrl = Path.Combine(this.performanceImgPath, TEQAttachment.FullFileName);
                        }

                        // The dialog closes only when someone listens to EventReturnPerformance.
                        if (EventReturnPerformance != null)
                        {
                            EventReturnPerformance(struct2, false,"");
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                }
                else if (dr == DialogResult.No)
                {
                    // No returns the form data with flag-2 attachments and writes nothing to the
                    // XML.
                    Performance struct3 = GetAttachedInfo(struct1, 2);
                    if (EventReturnPerformance != null)
                    {
                        EventReturnPerformance(struct3, false, "");
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // Each attachment control's picked file is copied to its target path, creating the
                // folder if needed and overwriting an existing file. This happens before the save,
                // so the files stay in place even if the save below fails.
                for (int i = 0; i < this.flowLayoutPanel.Controls.Count; i++)
                {
                    if (this.flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory ctrlFinanceAccessory = this.flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;

                        if (!Directory.GetParent(ctrlFinanceAccessory.guidPath).Exists)
                        {
                            Directory.CreateDirectory(Directory.GetParent(ctrlFinanceAccessory.guidPath).FullName);
                        }
                        File.Copy(ctrlFinanceAccessory.sourcefilepath, ctrlFinanceAccessory.guidPath, true);

                    }
                }

                // Same copy for the acceptance strip; a removed acceptance tab keeps its controls,
                // so they are copied too.
                for (int i = 0; i < this.flpAcceptance.Controls.Count; i++)
                {
                    if (this.flpAcceptance.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory ctrlFinanceAccessory = this.flpAcceptance.Controls[i] as Ctrl_FinanceAccessory;

                        if (!Directory.GetParent(ctrlFinanceAccessory.guidPath).Exists)
                        {
                            Directory.CreateDirectory(Directory.GetParent(ctrlFinanceAccessory.guidPath).FullName);
                        }
                        File.Copy(ctrlFinanceAccessory.sourcefilepath, ctrlFinanceAccessory.guidPath, true);

                    }
                }

                #region 保存数据
                //业绩对应的文件
                Performance performance = GetAttachedInfo(struct1, 1);

                // Saves the flag-1 record into performanceXmlPath; on failure the message is shown
                // and the dialog stays open for another try.
                if (!OperationData.quaDataPerformance.SubmitOrModifyData(this,performance, null, iModel.workPath, out string msg, this.performanceXmlPath))
                {
                    FrmMessage.ShowModal("数据保存失败：" + msg);

                }
                else
                {
                    // struct3 and performance are the same object as struct1, so from here both
                    // carry the flag-2 attachment list, including in the GetTotalStructList call
                    // below.
                    Performance struct3 = GetAttachedInfo(struct1, 2);
                    if (EventReturnPerformance != null)
                    {
                        EventReturnPerformance(struct3, false, "");
                    }
                    if (ReturnPerformanceFromBidEvent != null)
                    {
                        ReturnPerformanceFromBidEvent(OperationData.GetTotalStructList<Performance>(performanceXmlPath, performance));
                    }
                    // Disposeimg runs only after a successful save, just before the dialog closes.
                    fileHelper.Disposeimg();
                    this.DialogResult = DialogResult.OK;
                }
                #endregion
            }
        }

        /// <summary>
        /// Save path for an edited record. A duplicate of another stored record asks whether to use
        /// it; Yes returns it, No leaves the dialog open for more edits. Otherwise it copies new
        /// files, saves, then deletes the attachments the user removed.
        /// </summary>
        private void ModifyStructInfo()
        {
            Performance newPerformance = new Performance();
            newPerformance.ChapterType = iModel.ChapterType;

            if (IsExist(ref newPerformance))
            {
                if (FrmMessage.Show("修改后的数据和已有的数据重复，是否使用已有数据？\r\n否则请重新修改！", FrmMessageType.YesNo) == DialogResult.Yes)
                {
                    if (newPerformance != null)
                    {
                        foreach (var TEQAttachment in newPerformance.ScanCertificateList)
                        {
                            TEQAttachment.DownloadUrl = Path.Combine(this.performanceImgPath, TEQAttachment.FullFileName);
                        }
                        if (EventReturnPerformance != null)
                        {
                            EventReturnPerformance(newPerformance, false,"");
                        }
                        // Unlike the add path, the dialog closes here even when nobody listens to
                        // EventReturnPerformance.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                Performance Performance = GetPerformanceBaseinfo();

                #region 拷贝新增文件、修改原始文件为原来名称以供保存判断

                // lstName collects the target file names of every attachment still shown, new or
                // kept, across both strips.
                List<string> lstName = new List<string>();
                for (int i = 0; i < this.flowLayoutPanel.Controls.Count; i++)//合同附件
                {
                    if (this.flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory ctrlFinanceAccessory = this.flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory;

                        //重新上传文件或源文件被修改，重新拷贝
                        if (!File.Exists(ctrlFinanceAccessory.guidPath)  && ctrlFinanceAccessory.upload.Equals("N"))
                        {
                            if (!Directory.GetParent(ctrlFinanceAccessory.guidPath).Exists)
                            {
                                Directory.CreateDirectory(Directory.GetParent(ctrlFinanceAccessory.guidPath).FullName);
                            }
                            File.Copy(ctrlFinanceAccessory.sourcefilepath, ctrlFinanceAccessory.guidPath, true);
                        }
                        lstName.Add(Path.GetFileName(ctrlFinanceAccessory.guidPath));
                    }
                }

                for (int i = 0; i < this.flpAcceptance.Controls.Count; i++)//验收附件
                {
                    if (this.flpAcceptance.Controls[i] is Ctrl_FinanceAccessory)
                    {
                        Ctrl_FinanceAccessory ctrlFinanceAccessory = this.flpAcceptance.Controls[i] as Ctrl_FinanceAccessory;

                        //重新上传文件或源文件被修改，重新拷贝
                        if (!File.Exists(ctrlFinanceAccessory.guidPath) && ctrlFinanceAccessory.upload.Equals("N"))
                        {
                            if (!Directory.GetParent(ctrlFinanceAccessory.guidPath).Exists)
                            {
                                Directory.CreateDirectory(Directory.GetParent(ctrlFinanceAccessory.guidPath).FullName);
                            }
                            File.Copy(ctrlFinanceAccessory.sourcefilepath, ctrlFinanceAccessory.guidPath, true);
                        }
                        lstName.Add(Path.GetFileName(ctrlFinanceAccessory.guidPath));
                    }
                }

                // Old attachments whose name (FileId, or FullFileName when FileId is empty) is not
                // among the names still shown are queued for deletion at two places: in
                // performanceImgPath, and in the work path's Images folder when performanceImgPath
                // lies under the work path, or its files folder otherwise. Old a and b with only a
                // still shown queues b at both locations.
                List<TEQAttachment> structAttachmentold = performanceInput.ScanCertificateList;
                List<string> lstDelete = new List<string>();
                //需要删除的资料
                foreach (var item in structAttachmentold)
                {
                    string fileName = (string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId);
                    if (!lstName.Contains(fileName))
                    {
                        // File.Delete does not throw when the file is absent. These deletions run
                        // only after the save below succeeds.
                        lstDelete.Add(Path.Combine(performanceImgPath, fileName));

                        string imgFilePath = "";
                        if (performanceImgPath.Contains(iModel.workPath))
                        {
                            imgFilePath = Path.Combine(iModel.workPath, "Images");

                        }
                        else
                        {
                            imgFilePath = Path.Combine(iModel.workPath, "files");
                        }
                        lstDelete.Add(Path.Combine(imgFilePath, fileName));
                    }
                }

                #region 保存数据

                // Unlike the add path, the old record is passed as well so the stored entry is
                // replaced rather than added.
                Performance performance = GetAttachedInfo(Performance, 1);
                if (!OperationData.quaDataPerformance.SubmitOrModifyData(this,performance, performanceInput, iModel.workPath, out string msg, this.performanceXmlPath))
                {
                    FrmMessage.ShowModal("数据保存失败：" + msg);
                }
                else
                {
                    foreach (string delPath in lstDelete)
                    {
                        File.Delete(delPath);
                    }
                    Performance struct3 = GetAttachedInfo(Performance, 2);
                    if (EventReturnPerformance != null)
                    {
                        // The second argument is true here since IsAdd is false, and the image
                        // folder is passed along with the record.
                        EventReturnPerformance(struct3, IsAdd == true ? false : true, performanceImgPath);
                    }

                    if (ReturnPerformanceFromBidEvent != null)
                    {
                        // The bid callback receives the total list built around the old record,
                        // performanceInput.
                        ReturnPerformanceFromBidEvent(OperationData.GetTotalStructList<Performance>(performanceXmlPath, performanceInput));
                    }

                    fileHelper.Disposeimg();
                    this.DialogResult = DialogResult.OK;
                }
                #endregion

                #endregion
            }
        }

        /// <summary>
        /// 设置文件大小提示
        /// </summary>
        private void SetFileMaxSizeTip()
        {
            // Both limits come from settings in megabytes and are only put into the hint text
            // here.
            int imgSize = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
            int docSize = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
            this.labInfo.Text = string.Format(" * 附件不能为空，且上传图片大小不能超过{0}M，上传文档大小不能超过{1}M", imgSize, docSize);
            
            if (!string.IsNullOrEmpty(UpLoadFileType))
            {
                // With a filter such as "Images|*.jpg;*.png" the hint reads " *
                // 支持的格式(*.jpg;*.png)"; without '|' the whole string is shown. The extra label
                // costs 25 px on both the form and the upload panel.
                string[] fileTypeArray = UpLoadFileType.Split('|');
                this.labFormat.Text = UpLoadFileType.Contains('|') ? " * 支持的格式(" + fileTypeArray[1] + ")" : " * " + UpLoadFileType;
                this.labFormat.Visible = true;

                this.Height += 25;
                this.pnl_UploadFiles.Height += 25;
            }
        }

        /// <summary>
        /// 业绩状态
        /// </summary>
        /// <param name="ctrl"></param>
        private void SetStatusIsEnable(Ctrl_FormInput ctrl)
        {
            // Acts only when exactly one status is configured; a null dictionary gives null, which
            // is not 1. The key with underscores removed becomes a temporary Status, and that
            // record's StatusShow is what the combo selects.
            if (this.iModel.PerformanceStatusAndName?.Count == 1 )
            {
                string statuskey = this.iModel.PerformanceStatusAndName.Keys.First<string>().Replace("_", "");

                Performance struct1 = new Performance();
                struct1.Status = statuskey;

                ctrl.SetComBoxAndSelectItem(struct1.StatusShow);
            }
            
        }

        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Lets the user drag the borderless form by its title panel: after the capture is
        /// released, the system move command behaves as if the caption were grabbed.
        /// </summary>
        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        #region 页面加载
        /// <summary>
        /// Order matters here: the acceptance setting must be read before LoadControl, which may
        /// call cmb_SelectedIndexChanged, and LoadControl must fill detailList before the goods
        /// section decides whether to start expanded.
        /// </summary>
        private void FrmDealPerformance_Load(object sender, EventArgs e)
        {
            isShowYanShouAttachment = BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsShowYanShouAttachment();

            // FileHelper receives both strips with their add panels, the folder name and the
            // add/modify flag; its two events are routed back to this form.
            fileHelper = new FileHelper(this.flowLayoutPanel,this.panelPicturebox, FolderName, IsAdd,this.flpAcceptance,this.panAcceptance);
            fileHelper.SetControlNotEditEvent += new FileHelper.SetControlNotEditHandele(SetControlNotEdit);
            fileHelper.setTipsPanelEvent += new FileHelper.setTipsPanelHandler(SetTipsPanel);
            LoadControl(iModel.FormInfos);
            SetFileMaxSizeTip();
            #region 货物及数量
            // The goods section is shown only when the setting allows it and the chapter type is
            // "EQ_Procurement"; otherwise the whole panel is hidden and the form shrinks by its
            // height, 161 px as designed.
            if (!BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsShowGoodsAmount() || !iModel.ChapterType.Equals("EQ_Procurement"))
            {
                this.labShow.Visible = false;
                this.pnl_GoodsDetail.Visible = false;
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - this.pnl_GoodsDetail.Height);
            }
            else
            {
                // With existing rows the list starts expanded; otherwise it starts collapsed, 130
                // px shorter, and isShow is left true so the next click expands it.
                if (detailList != null && detailList.Count > 0)
                {
                    isShow = true;
                }
                if (!isShow)
                {
                    this.pnl_GoodsView.Visible = false;
                    this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 130);
                    this.pnl_GoodsDetail.Height = this.pnl_GoodsDetail.Height - 130;
                    labShow.Image = Properties.Resources.BracketRightThin;
                    isShow = true;
                }
                else
                {
                    this.pnl_GoodsView.Visible = true;
                    labShow.Image = Properties.Resources.ExpandMore_20;
                    isShow = false;
                }
            }
            #endregion

            if (IsAdd)
            {
                // In add mode a single input named txtSupplierName, searched only among
                // pnl_Input's direct children, is pre-filled with the organisation name.
                Control[] control = this.pnl_Input.Controls.Find("txtSupplierName", false);

                if (control!=null && control.Length == 1)
                {
                    (control[0] as Ctrl_FormInput).InputInfo = OrganizationName;//添加业绩时,供应商名称默认办公系统登录的机构名称
                }

            }
            else
            {
                //读取文件列表，包含合同文件和验收附件，根据类型进行分析
                foreach (TEQAttachment attachment in performanceInput.ScanCertificateList)
                {
                    string imagefilepath = string.Empty;
                    guidpath = string.Empty;

                    // A '-' prefix marks files kept in the library by FileId, or by FullFileName
                    // when FileId is empty. They are read from bidEditPath and targeted in
                    // performanceImgPath.
                    if (attachment.DownloadUrl.StartsWith(@"-"))
                    {
                        //以 - 开头为源文件的上传方式
                        string sourceFileName = Path.GetFileNameWithoutExtension(attachment.DownloadUrl);
                        imagefilepath = Path.Combine(bidEditPath, (string.IsNullOrEmpty(attachment.FileId) ? attachment.FullFileName : attachment.FileId));
                        guidpath = Path.Combine(performanceImgPath, (string.IsNullOrEmpty(attachment.FileId) ? attachment.FullFileName : attachment.FileId));
                        fileHelper.AddFileToControl(imagefilepath, guidpath, attachment.FileName, attachment.FileId, attachment.Upload, attachment.AttachmentType);
                    }
                    else
                    {
                        #region 兼容原代码

                        string sourceFileName = Path.GetFileNameWithoutExtension(attachment.DownloadUrl);
                        // Other attachments use DownloadUrl relative to bidEditPath as both source
                        // and target path.
                        imagefilepath = Path.Combine(bidEditPath, attachment.DownloadUrl);
                        guidpath = Path.Combine(bidEditPath, attachment.DownloadUrl);
                        fileHelper.AddFileToControl(imagefilepath, guidpath, attachment.FileName, attachment.FileId, attachment.Upload, attachment.AttachmentType);

                        #endregion
                    }

                    // Each existing attachment goes into StructAddImagelist unchanged and into
                    // AttachmentFileWithSignlist as a copy with the same FullFileName, which is
                    // what lets GetAttachedInfo flag 2 pair them again. The copy's DownloadUrl is
                    // rebuilt as "-", the folder name, \Images\ and the FileId.
                    fileHelper.StructAddImagelist.Add(attachment);

                    TEQAttachment TEQAttachment = new TEQAttachment();
                    TEQAttachment.FileId = attachment.FileId;
                    TEQAttachment.FullFileName = attachment.FullFileName;
                    TEQAttachment.FileName = attachment.FileName;
                    TEQAttachment.FileFxtension = attachment.FileSuffix;
                    TEQAttachment.DownloadUrl = "-" + FolderName + "\\Images\\" + attachment.FileId;
                    TEQAttachment.Upload = attachment.Upload;
                    TEQAttachment.AttachmentType = attachment.AttachmentType;
                    fileHelper.AttachmentFileWithSignlist.Add(TEQAttachment);
                }
            }

            // Without acceptance attachments the tab is removed and type "01" entries are dropped
            // from performanceInput's list. The loop above has already handed them to fileHelper,
            // so this only changes the list ModifyStructInfo later compares against when choosing
            // files to delete.
            if (!isShowYanShouAttachment)
            {
                this.tabAcceptance.Parent = null;
                if (performanceInput?.ScanCertificateList?.Count > 0)
                {
                    //如果资质证书内含验收附件则移除
                    performanceInput.ScanCertificateList.RemoveAll(o => "01".Equals(o.AttachmentType));
                }
            }
            else
            {
                // With acceptance attachments shown, the first tab is retitled so its name sets it
                // apart from the acceptance tab.
                tabContract.Text = "中标通知书或合同附件";
            }
        }
        #endregion


        #region 货物清单明细展开与收缩
        /// <summary>
        /// Toggles the goods grid by a fixed 130 px: isShow true grows form and panel by 130 and
        /// shows the grid, false shrinks them back and hides it; isShow flips each time.
        /// </summary>
        private void labShow_Click(object sender, EventArgs e)
        {
            if (isShow == true)
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + 130);
                this.pnl_GoodsDetail.Height = this.pnl_GoodsDetail.Height + 130;
                labShow.Image = Properties.Resources.ExpandMore_20;
                this.pnl_GoodsView.Visible = true;
                isShow = false;
            }
            else
            {
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 130);
                this.pnl_GoodsDetail.Height = this.pnl_GoodsDetail.Height - 130;
                this.pnl_GoodsView.Visible = false;
                labShow.Image = Properties.Resources.BracketRightThin;
                isShow = true;
            }
        }

        #endregion

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FileInfo fileInfo;
                // The helper returns null or an empty file name when the user cancels; fileInfo
                // describes the picked file.
                OpenFileDialog dlg = BaseHelper.FileOperateHelper.GetOpenFileSelectDialogWithCheck(this, out fileInfo, "导入文件", UpLoadFileType);
                if (dlg == null || string.IsNullOrEmpty(dlg.FileName))
                {
                    return;
                }

                // The work path's Images folder is used when the library image path lies under the
                // work path, its files folder otherwise; either is used only when QuaLocation is
                // "01", else files go to performanceImgPath.
                string direction = "";
                if (performanceImgPath.Contains(iModel.workPath))
                {
                    direction = Path.Combine(iModel.workPath, "Images");

                }
                else
                {
                    direction = Path.Combine(iModel.workPath, "files");
                }
                // The stored name is a new 32-character hex GUID plus the picked extension, so
                // a.pdf is stored as that GUID followed by .pdf and stored names do not clash.
                guidpath = (OperationData.QuaLocation.Equals("01")?direction:performanceImgPath) + "\\" + Guid.NewGuid().ToString("N") + Path.GetExtension(dlg.FileName);
                // A pick whose name without extension equals an existing attachment's FileName
                // without extension is refused, so a.pdf and a.docx count as the same file; the
                // test is case-sensitive.
                if (fileHelper.AttachmentFileWithSignlist.Count > 0)
                {
                    foreach (TEQAttachment signl in fileHelper.AttachmentFileWithSignlist)
                    {
                        if (Path.GetFileNameWithoutExtension(signl.FileName) == Path.GetFileNameWithoutExtension(dlg.FileName))
                        {
                            FrmMessage.ShowModal("该文件已存在");
                            return;
                        }
                    }
                }
                // The size check and copy run on a new thread, so this handler returns before the
                // copy finishes.
                Thread thread = new Thread(() =>
                {
                    fileHelper.CheckAndCopyImageSize(this, fileInfo, guidpath);//检查文件大小，并且拷贝到资质文件夹中
                });
                thread.Start();
            }
            catch (Exception exc)
            {
                FrmMessage.ShowModal(exc.Message);
            }
        }

        /// <summary>
        /// 删行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRemove_Click(object sender, EventArgs e)
        {
            // Needs a selected row. The loop finds the row with the same SortNo, removes the
            // selected object, renumbers the rest from 1 and rebinds; the break is required
            // because the list was changed while being enumerated. With rows 1, 2, 3, removing 2
            // leaves the former 3 numbered 2.
            if (girdGoodsDetail.SelectedItem != null)
            {
                GoodsDetail mode = girdGoodsDetail.SelectedItem.RowObject as GoodsDetail;
                foreach (var detail in detailList)
                {
                    if (detail.SortNo == mode.SortNo)
                    {
                        detailList.Remove(mode);
                        int i = 1;
                        foreach (var goodsDetail in detailList)
                        {
                            goodsDetail.SortNo = i++;
                        }
                        girdGoodsDetail.SetObjects(detailList);
                        break;
                    }
                }

            }
            else
            {
                MessageBox.Show("请选中要删除的行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_Click(object sender, EventArgs e)
        {
            // New rows get the next number, empty name and unit, and quantity "0", which the
            // editor shows as empty and IsEmptyDetail rejects until it is changed.
            detailList.Add(new GoodsDetail { SortNo = detailList.Count + 1, GoodsName = "", GoodsQuantity = "0", GoodsUnit = "" });
            girdGoodsDetail.SetObjects(detailList);
        }

        /// <summary>
        ///生成按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order and stop at the first failure: required inputs,
            // attachments, goods rows, then the organisation-name prompt; only then is the add or
            // modify path taken. Any exception, including file copy errors, is shown as a message
            // and leaves the dialog open.
            try
            {
                //基于表单的基础校验验证必填项
                if (Isnull())
                {
                    return;
                }
                //文件校验
                if (CheckAttachment())
                {
                    return;
                }
                //货物清单校验
                if (IsEmptyDetail(detailList))
                {
                    return;
                }
                if (!CheckFillAndLoginConsistency(iModel, BidLibraryConsts.OrganizationName))
                {
                    return;
                }
                if (IsAdd)
                {
                    AddStructInfo();
                }
                else
                {
                    ModifyStructInfo();
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, "提示");
            }
        }
        /// <summary>
        /// 检查附件必填
        /// </summary>
        /// <returns></returns>
        private bool CheckAttachment()
        {
            // True means invalid. At least one attachment is needed overall and at least one not
            // of type "01"; type "01" counts as an acceptance attachment and everything else as a
            // contract attachment.
            if (fileHelper.AttachmentFileWithSignlist.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show("附件不能为空！", "提示");
                return true;
            }
            // Two contract files and no acceptance file give 2 and 0, which passes unless
            // acceptance attachments are both shown and required by the current status.
            int zhaotouFileCount = 0;
            int yanshouFileCount = 0;
            foreach (var file in fileHelper.AttachmentFileWithSignlist)
            {
                switch (file.AttachmentType)
                {
                    case "01":
                        yanshouFileCount++;
                        break;
                    default:
                        zhaotouFileCount++;
                        break;
                }
            }
            if (zhaotouFileCount == 0)
            {
                System.Windows.Forms.MessageBox.Show("中标通知书或合同附件不能为空！", "提示");
                return true;
            }
            string tmpStatus = OperationData.GetControlValue(ListFrmControl, this.pnl_Input, "StatusShow") ?? "";
            //验收附件必填的情况：显示验收附件，且状态不是进行中
            if (isShowYanShouAttachment && isCheckYanShouAttachment && yanshouFileCount == 0)
            {
                System.Windows.Forms.MessageBox.Show("验收附件不能为空！", "提示");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached from the title bar's close image. Disposeimg is called before the
            // dialog result is set, and setting DialogResult closes a modally shown form.
            fileHelper.Disposeimg();
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Repaints the contract strip on every scroll.
        /// </summary>
        private void flowLayoutPanel_Scroll(object sender, ScrollEventArgs e)
        {
            this.flowLayoutPanel.Refresh();
        }

        private void FlowLayoutPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            this.flowLayoutPanel.Refresh();
        }

        private void flowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 货物清单明细

        /// <summary>
        /// Chooses the editor per column: name and unit get a plain text box, quantity a text box
        /// with the number filter, and any other column such as SortNo is cancelled so it stays
        /// read-only. A parse error also cancels the edit.
        /// </summary>
        private void girdGoodsDetail_CellEditStarting(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            try
            {
                ObjectListViewEx.ObjectListView listView = sender as ObjectListViewEx.ObjectListView;
                object rowObj = e.RowObject;
                if (rowObj != null)
                {
                    GoodsDetail detail = (GoodsDetail)rowObj;
                    if (e.Column.AspectName == "GoodsName" || e.Column.AspectName == "GoodsUnit")
                    {
                        System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
                        // The box is widened to the column width and shifted left by half the
                        // difference: with a 102 px column and a 100 px cell it starts 1 px left
                        // of the cell.
                        textBox.Bounds = new System.Drawing.Rectangle(e.CellBounds.X - (e.Column.Width / 2 - e.CellBounds.Width / 2), e.CellBounds.Y, e.Column.Width, listView.RowHeight);
                        if (e.Value != null)
                        {
                            textBox.Text = e.Value.ToString();
                        }
                        else
                        {
                            textBox.Text = "";
                        }

                        e.Control = textBox;
                    }
                    else if (e.Column.AspectName == "GoodsQuantity")
                    {
                        System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
                        textBox.KeyPress += NumberDotTextbox_KeyPress;
                        textBox.Bounds = new System.Drawing.Rectangle(e.CellBounds.X - (e.Column.Width / 2 - e.CellBounds.Width / 2), e.CellBounds.Y, e.Column.Width, listView.RowHeight);
                        if (e.Value != null)
                        {
                            // A stored quantity of 0 is shown as empty so the user types a fresh
                            // number; starting from "0" the key filter would refuse any further
                            // digit.
                            if (double.Parse(e.Value.ToString()) == 0)
                            {
                                textBox.Text = "";
                            }
                            else
                            {
                                textBox.Text = e.Value.ToString();
                            }

                        }
                        else
                        {
                            textBox.Text = "";
                        }
                        e.Control = textBox;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }

            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Writes the edited text back to the row object. An empty value shows a message and
        /// cancels the edit, leaving the old value; other columns are cancelled. Exceptions are
        /// only shown, not rethrown.
        /// </summary>
        private void girdGoodsDetail_CellEditFinishing(object sender, ObjectListViewEx.CellEditEventArgs e)
        {
            try
            {
                object rowObj = e.RowObject;
                if (rowObj != null)
                {
                    GoodsDetail detail = (GoodsDetail)rowObj;
                    if (e.Column.AspectName == "GoodsName")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            System.Windows.Forms.MessageBox.Show("货物名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            return;
                        }
                        detail.GoodsName = e.NewValue.ToString();
                    }
                    else if (e.Column.AspectName == "GoodsUnit")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            System.Windows.Forms.MessageBox.Show("货物单位不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            return;
                        }
                        detail.GoodsUnit = e.NewValue.ToString();
                    }
                    else if (e.Column.AspectName == "GoodsQuantity")
                    {
                        if (string.IsNullOrEmpty(e.NewValue.ToString()))
                        {
                            System.Windows.Forms.MessageBox.Show("货物数量不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Cancel = true;
                            return;
                        }
                        detail.GoodsQuantity = e.NewValue.ToString();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        /// <summary>
        /// Tells FileHelper the attachment type for the current tab: "01" while the acceptance tab
        /// is selected, an empty string otherwise, matching how CheckAttachment counts them.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab.Name == "tabAcceptance")
            {
                fileHelper.attachmentType = "01";
            }
            else
            {
                fileHelper.attachmentType = "";
            }
        }
    }
}
