/*
 * Lets the user choose how the bid opening price table is laid out: single price, multi-item
 * summary, or master-detail with a device or material sub-choice. The radio handlers keep the
 * choices mutually exclusive, switch which preview panel is visible, and track the choice in
 * priceType and subjectPriceTableType. OnNextEvent reads the radio buttons, writes the result as
 * two-digit codes into the shared BidPriceTableItemInfo, and then raises NextEvent. RefreshData
 * does the reverse, restoring the radios and preview from an existing item.
 */
using System;
using System.Windows.Forms;
using WELRITEC.BidOpeningList.Common;
using WELRITEC.BidPriceLibrary.Enums;
using WELRITEC.BidPriceLibrary.Model;
using Comm.Library;

namespace WELRITEC.BidOpeningList
{
    /// <summary>
    /// 开标一览表选择样式
    /// </summary>
	public partial class FrmOpeningListSelectStyles : Form
    {
        #region 字段属性
        /// <summary>
        /// Supplied by the constructor or by RefreshData. OnNextEvent writes the chosen codes into
        /// this object, so a caller holding the same reference sees the choice.
        /// </summary>
        public BidPriceTableItemInfo _bidPriceTableItemInfo;

        /// <summary>
        /// Raised by OnNextEvent only after the item has been updated.
        /// </summary>
        public event EventHandler NextEvent;
        #endregion

        #region 获得报价样式
        /// <summary>
        /// Starts as SinglePrice, which matches rbSinglePriceSel being selected in the designer.
        /// </summary>
        WELRITEC.BidPriceLibrary.Enums.PriceTableTypeEnum priceType = PriceTableTypeEnum.SinglePrice;
        /// <summary>
        /// Only meaningful for MasterDetail. It starts as device, matching rbDevice's initial
        /// selection.
        /// </summary>
        SubjectPriceTableTypeEnum subjectPriceTableType = SubjectPriceTableTypeEnum.device;


        /// <summary>
        /// The radio handlers compare against this so that re-entering the current style does
        /// nothing.
        /// </summary>
        public PriceTableTypeEnum PriceTableType
        {
            get
            {
                return priceType;
            }
        }
        #endregion

		#region 构造函数与初始化
		public FrmOpeningListSelectStyles(BidPriceTableItemInfo bidPriceTableItemInfo)
		{
			// Must run first, because it creates BtnNext, which the style step recolours.
			InitializeComponent();
            InitializeComponentStyle();
            _bidPriceTableItemInfo = bidPriceTableItemInfo;
        }

        /// <summary>
        /// 初始化组件样式
        /// </summary>
        private void InitializeComponentStyle()
        {
            BtnNext.BackColor = WELRITEC.Res.GlobalColors.NaviActiveBackColor;
        }
        #endregion

		#region 窗体事件

		/// <summary>
		/// When the constant disables the single/multiple choice, this calls the button handler
		/// right away with null arguments, so NextEvent fires before the master-detail visibility
		/// below is applied. OnNextEvent still derives the style from the radio states, not from
		/// the value assigned here.
		/// </summary>
		private void FrmBidOpeningList_Shown(object sender, EventArgs e)
        {
            if (!Consts.IsShowSingleAndMulBidOpening)
            {
                priceType = PriceTableTypeEnum.SinglePrice;
                BtnLogin_Click(null, null);
            }

            #region 是否显示主从报价表
            string masterDetailPriceFlag = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsShowMasterDetailsBidOpening");
            // The comparison is exact and case-sensitive. Null, "True" or any other value hides
            // the master-detail option.
            if (string.Equals(masterDetailPriceFlag,"true"))
            {
                rbMasterDetailPriceSel.Visible = true;
            }
            else
            {
                rbMasterDetailPriceSel.Visible = false;
            }
            #endregion

            pnlMain.Refresh();
        }
        #region 双击显示下一界面

        /// <summary>
        /// Shared by the multi-item panel and its child panels. It changes only priceType and
        /// leaves the radios as they are, so OnNextEvent's radio check can replace this value.
        /// </summary>
        private void pnlMultiple_Click(object sender, EventArgs e)
        {
            pnlMultiple.Refresh();
            pnlSingle.Refresh();
            priceType = PriceTableTypeEnum.MulPriceSum;
        }

        private void pnlSingle_Click(object sender, EventArgs e)
        {
            pnlMultiple.Refresh();
            pnlSingle.Refresh();
            priceType = PriceTableTypeEnum.SinglePrice;
        }
        
        /// <summary>
        /// A Default priceType stops everything: nothing is written and no event is raised.
        /// Otherwise the radio states win, checked in the order single, multi, master-detail. If
        /// none is selected, both fields keep their previous values.
        /// </summary>
        public void OnNextEvent(object sender, EventArgs e)
        {
            if (priceType == PriceTableTypeEnum.Default)
            {
                return;
            }
            else
            {
                #region 单项报价表

                // If several radios were selected at once, the first match in this order decides.
                if (rbSinglePriceSel.IsSelected)
                {
                    priceType = PriceTableTypeEnum.SinglePrice;
                    subjectPriceTableType = SubjectPriceTableTypeEnum.defaultType;
                }
                #endregion
                #region 分项汇总表
                else if (rbMulPriceSumSel.IsSelected)
                {
                    priceType = PriceTableTypeEnum.MulPriceSum;
                    subjectPriceTableType = SubjectPriceTableTypeEnum.defaultType;
                }
                #endregion
                #region 主从报价表
                else if (rbMasterDetailPriceSel.IsSelected)
                {
                    priceType = PriceTableTypeEnum.MasterDetail;
                    #region 设备报价表
                    if (rbDevice.IsSelected)
                    {
                        subjectPriceTableType = SubjectPriceTableTypeEnum.device;
                    }
                    #endregion
                    #region 材料报价表
                    else
                    {
                        subjectPriceTableType = SubjectPriceTableTypeEnum.Material;
                    }
                    #endregion
                }
                #endregion

                // Written as zero-padded two-digit numbers, so an enum value of 3 becomes "03".
                // RefreshData parses these back with Enum.Parse, which accepts numeric strings.
                _bidPriceTableItemInfo.PriceTableType = ((int)priceType).ToString("00");
                _bidPriceTableItemInfo.SubjectPriceTableType = ((int)subjectPriceTableType).ToString("00");
                if (NextEvent != null)
                {
                    NextEvent(sender, e);
                }

            }
        }
        
        private void BtnLogin_Click(object sender, EventArgs e)
        {
            OnNextEvent(sender, e);
        }

        private void pnlMulPrice_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // OnNextEvent writes PriceTableType again from the radio states unless priceType is
            // Default.
            _bidPriceTableItemInfo.PriceTableType = ((int)PriceTableTypeEnum.MulPriceSum).ToString("00");
            pnlMultiple_Click(sender, e);
            OnNextEvent(sender, e);
        }

        private void pnlSingle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            _bidPriceTableItemInfo.PriceTableType = ((int)PriceTableTypeEnum.SinglePrice).ToString("00");
            pnlSingle_Click(sender, e);
            OnNextEvent(sender, e);
        }

        private void pnlMulItemsPrice_Click(object sender, EventArgs e)
        {
            _bidPriceTableItemInfo.PriceTableType = ((int)PriceTableTypeEnum.MasterDetail).ToString("00");
            // pnlSingle_Click sets SinglePrice, so the next line must follow it to leave
            // MasterDetail in place.
            pnlSingle_Click(sender, e);
            priceType = PriceTableTypeEnum.MasterDetail;
            OnNextEvent(sender, e);
        }
        #endregion
        #endregion

        #region 选择报价样式
        /// <summary>
        /// Shows only the single preview and clears the other two top-level radios by hand to keep
        /// exactly one selected.
        /// </summary>
        private void rbSinglePriceSel_defineEenterHandler(object sender, EventArgs e)
        {
            if (PriceTableType != PriceTableTypeEnum.SinglePrice)
            {
                rbSinglePriceSel.IsSelected = true;
                pnlMasterDetailPirce.Visible = false;
                pnlSingle.Visible = true;
                pnlMultiple.Visible = false;
                rbMasterDetailPriceSel.IsSelected = false;
                rbMulPriceSumSel.IsSelected = false;
                priceType = PriceTableTypeEnum.SinglePrice;
            }
        }

        private void rbMulPriceSumSel_defineEenterHandler(object sender, EventArgs e)
        {
            if (PriceTableType != PriceTableTypeEnum.MulPriceSum)
            {
                rbMulPriceSumSel.IsSelected = true;
                pnlMasterDetailPirce.Visible = false;
                pnlSingle.Visible = false;
                pnlMultiple.Visible = true;
                rbMasterDetailPriceSel.IsSelected = false;
                rbSinglePriceSel.IsSelected = false;
                priceType = PriceTableTypeEnum.MulPriceSum;
            }
        }

        /// <summary>
        /// Resets the sub-choice radios to device. The subjectPriceTableType field is left
        /// unchanged, but OnNextEvent recomputes it from rbDevice anyway.
        /// </summary>
        private void rbMasterDetailPriceSel_defineEenterHandler(object sender, EventArgs e)
        {
            if (PriceTableType != PriceTableTypeEnum.MasterDetail)
            {
                rbMasterDetailPriceSel.IsSelected = true;
                pnlMasterDetailPirce.Visible = true;
                pnlSingle.Visible = false;
                pnlMultiple.Visible = false;
                rbSinglePriceSel.IsSelected = false;
                rbMulPriceSumSel.IsSelected = false;
                rbDevice.IsSelected = true;
                rbMaterial.IsSelected = false;
                priceType = PriceTableTypeEnum.MasterDetail;
            }
        }

        /// <summary>
        /// Keeps the device/material pair exclusive and records the sub-type.
        /// </summary>
        private void rbDevice_defineEenterHandler(object sender, EventArgs e)
        {
            rbDevice.IsSelected = true;
            rbMaterial.IsSelected = false;
            subjectPriceTableType = SubjectPriceTableTypeEnum.device;
        }

        private void rbMaterial_defineEenterHandler(object sender, EventArgs e)
        {
            try
            {
                rbDevice.IsSelected = false;
                rbMaterial.IsSelected = true;
                subjectPriceTableType = SubjectPriceTableTypeEnum.Material;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                return;
            }
        }
        #endregion



        /// <summary>
        /// Restores the selection from an existing item. A null PriceTableType falls back to
        /// SinglePrice. Enum.Parse accepts names or numeric strings such as "02", but it throws
        /// ArgumentException on an empty or unknown string, and only COMException is caught here.
        /// Previews are switched with BringToFront rather than Visible.
        /// </summary>
        internal void RefreshData(BidPriceTableItemInfo bidPriceTableItemInfo)
        {
            try
            {
                _bidPriceTableItemInfo = bidPriceTableItemInfo;
                if (_bidPriceTableItemInfo.PriceTableType == null)
                {
                    priceType = PriceTableTypeEnum.SinglePrice;
                }
                else
                {
                    priceType = (PriceTableTypeEnum)Enum.Parse(typeof(PriceTableTypeEnum), _bidPriceTableItemInfo.PriceTableType);
                }
                if (priceType == PriceTableTypeEnum.MasterDetail)
                {
                    rbMasterDetailPriceSel.IsSelected = true;
                    rbSinglePriceSel.IsSelected = false;
                    rbMulPriceSumSel.IsSelected = false;
                    pnlMasterDetailPirce.BringToFront();
                    // This local shadows the field, so only the radios are updated here. A null or
                    // empty stored sub-type means device.
                    SubjectPriceTableTypeEnum subjectPriceTableType = SubjectPriceTableTypeEnum.device;
                    if (!string.IsNullOrEmpty(_bidPriceTableItemInfo.SubjectPriceTableType))
                    {
                        subjectPriceTableType = (SubjectPriceTableTypeEnum)Enum.Parse(typeof(SubjectPriceTableTypeEnum), _bidPriceTableItemInfo.SubjectPriceTableType);
                    }   
                    if (subjectPriceTableType == SubjectPriceTableTypeEnum.Material)
                    {
                        rbDevice.IsSelected = false;
                        rbMaterial.IsSelected = true;
                    }
                    else
                    {
                        rbDevice.IsSelected = true;
                        rbMaterial.IsSelected = false;
                    }
                }
                else if (priceType == PriceTableTypeEnum.SinglePrice)
                {
                    rbSinglePriceSel.IsSelected = true;
                    rbMasterDetailPriceSel.IsSelected = false;
                    rbMulPriceSumSel.IsSelected = false;
                    pnlSingle.BringToFront();
                }
                else if (priceType == PriceTableTypeEnum.MulPriceSum)
                {
                    rbMulPriceSumSel.IsSelected = true;
                    rbMasterDetailPriceSel.IsSelected = false;
                    rbSinglePriceSel.IsSelected = false;
                    pnlMultiple.BringToFront();
                }
                else
                {
                    // Covers Default and any other parsed value: the single preview is shown and
                    // the radios are left untouched.
                    pnlSingle.BringToFront();
                }
            }
            catch(System.Runtime.InteropServices.COMException ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }
    }
}
