/*
 * Builds and runs the tool's main window. The constructor reads settings from Consts, loads the
 * localized texts and creates the embedded child forms: edit and finish always, the bill form only
 * when HasBill is "true", and the price form only when StageType is "01". It then sets the window
 * title from the tender and pack data, and InitialUI docks each child form into its panel.
 * Clicking any navigation label runs lblEdit_MouseClick, which checks whether the current tab may
 * be left before it swaps the visible panel and the label colours. currentLbl holds the selected
 * label between calls, and mark lets one nested switch to the price tab skip the bill total check.
 */
using WELRITEC.BidFileMaker.Common;
using WELRITEC.FillBidFile.Model;
using SkinForm.BaseClass;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CA.Helper;
using Comm.Library.Zip;
using WELRITEC.ReportByFR;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.Bid.Struct;
using WELRITEC.BillProject.BQZB;
using WELRITEC.BillProject;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using WELRITEC.Bill;
using Aspose.Words.Saving;
using Comm.Library.AsposeHelper;
using Aspose.Words.Layout;
using WELRITEC.BaseLibrary.OfficeHelper;
using Aspose.Words;
using WELRITEC.BillProject.RALVOBEX;
using WELRITEC.CreateQRCode;
using PDF.Helper;
using WELRITEC.Membership;

namespace WELRITEC.BidFileMaker {
    public partial class FrmMain : SkinForm.FormUI.FrmSkin {

        /// <summary>
        /// Stays null unless Consts.HasBill is "true". Its concrete type comes from BillType in
        /// DocProps.xml, and the click handler tests that type with "is" to pick the matching save
        /// and total methods.
        /// </summary>
        private Form frmList=null;
        private FrmEdit frmEdit = null;
        /// <summary>
        /// Created only when StageType is "01". Otherwise it stays null, which the click handler
        /// checks before it reads IsCanLeave.
        /// </summary>
        private FrmPrice frmPrice = null;
        private FrmFinish frmFinish = null;

        /// <summary>
        /// The constructor loads the price table index through this field, and FormClosing saves
        /// the bid file through it.
        /// </summary>
        private FrmMainControl frmBidMakerContol = new FrmMainControl();
        private FrmMainControl frmBidMakerControl=new FrmMainControl();
        /// <summary>
        /// True by default. It is set to false just before the handler calls itself to open the
        /// price tab after a bill total change. In that nested call currentLbl is still
        /// lblListFile, so the false flag stops the bill check from running again. Any call that
        /// gets past the bill block resets it to true.
        /// </summary>
        private bool mark = true;
        /// <summary>
        /// The label of the tab now shown. It stays null until InitialUI sets it to lblEdit. The
        /// hover handlers compare it by reference and the click handler compares it by Name.
        /// </summary>
        private System.Windows.Forms.Label currentLbl = null;
        /// <summary>
        /// The order matters. InitUIText runs before FrmEdit is built and before InitialUI copies
        /// lblEdit.Text into frmEdit.TitleName, so the localized label text and Consts.BTName are
        /// in place first.
        /// </summary>
        public FrmMain() {
            try {
                InitializeComponent();

                //项目编号和包件编号
                LogHelper.WriteLog(" 初始化项目编号和包件编号  ——   完成");

                //初始化报价报表
                frmBidMakerContol.InitializePriceInfo(WELRITEC.BidFileMaker.Common.Consts.BidEditPath + "\\BidPriceTableIndex.xml");
                LogHelper.WriteLog(" 初始化报价报表  ——   完成");

                //先初始化多语言界面
                InitUIText();
                //初始化编辑界面
                frmEdit = new FrmEdit();
                LogHelper.WriteLog(" 初始化FrmEdit  ——   完成");

                //初始化完成界面
                frmFinish = new FrmFinish();
                LogHelper.WriteLog(" 初始化FrmFinish  ——   完成");

                // A plain string comparison, so only the exact lower-case "true" enables the bill
                // tab. InitialUI tests the same condition again before it touches frmList.
                if (WELRITEC.BidFileMaker.Common.Consts.HasBill == "true")
                {
                    #region 获取清单类型

                    string path = System.IO.Path.Combine(WELRITEC.BidFileMaker.Common.Consts.BidEditPath, "DocProps.xml");
                    DocProps docps = XmlSerializerHelper.DeserializerFromFile<DocProps>(path);

                    // BillType codes "01" to "04" select the four specialised list forms, and any
                    // other value falls back to FrmList. Codes "02", "03" and "04" also need their
                    // Init call right after construction; "01" has none.
                    if (docps.BillType.Equals("01"))
                    {
                        //初始化清单界面
                        frmList = new FrmListBridato();
                    }
                    else if (docps.BillType.Equals("02"))
                    {
                        //初始化清单界面
                        frmList = new FrmListRALVOBEX();
                        ((FrmListRALVOBEX)frmList).InitBillRALVOBEX();  //记录清单类型
                    }
                    else if (docps.BillType.Equals("03"))
                    {
                        //初始化清单界面
                        frmList = new FrmListYT();
                        ((FrmListYT)frmList).InitBillYT();
                    }
                    else if (docps.BillType.Equals("04"))
                    {
                        //初始化清单界面
                        frmList = new FrmListBQZB();
                        ((FrmListBQZB)frmList).InitBillBQZB();  //记录清单类型
                    }
                    else
                    {
                        frmList = new FrmList();
                    }
                    #endregion
                }

                // Stage "01" gets the price form and a title chosen by TenderMethord. Any other
                // stage hides the price label and the panel8 separator, moves lblFinish to x=207
                // and uses the prequalification title and icon.
                if (WELRITEC.BidFileMaker.Common.Consts.StageType == "01")
                {
                    //初始化报价界面
                    frmPrice = new FrmPrice();

                    string title = "";
                    // TenderMethord "02", "03" and "04" each select their own title key, and null
                    // or any other value uses FrmMain_Title04. Each lookup falls back to the
                    // Chinese text given as its second argument.
                    if (!string.IsNullOrEmpty(WELRITEC.BidFileMaker.Common.Consts.TenderMethord) && WELRITEC.BidFileMaker.Common.Consts.TenderMethord == "02")
                    {
                        //标题:谈判文件制作工具
                        title = WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Title01", "谈判文件制作工具");
                    }
                    else if (!string.IsNullOrEmpty(WELRITEC.BidFileMaker.Common.Consts.TenderMethord) && WELRITEC.BidFileMaker.Common.Consts.TenderMethord == "03")
                    {
                        //标题:询价文件制作工具
                        title = WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Title02", "询价文件制作工具");
                    }
                    else if (!string.IsNullOrEmpty(WELRITEC.BidFileMaker.Common.Consts.TenderMethord) && WELRITEC.BidFileMaker.Common.Consts.TenderMethord == "04")
                    {
                        //标题:单一来源文件制作工具
                        title = WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Title03", "单一来源文件制作工具");
                    }
                    else
                    {
                        //标题:投标文件制作工具
                        title = WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Title04", "投标文件制作工具");
                    }

                    this.Text = title;
                    this.Icon = WELRITEC.BidFileMaker.Properties.Resources.eba_tbwjzz;

                    LogHelper.WriteLog(" 初始化FrmPrice  ——   完成");
                }

                else
                {
                    lblPrice.Visible = false;
                    panel8.Visible = false;
                    lblFinish.Location = new Point(207, 0);
                    //标题:资审文件制作工具
                    this.Text = WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_Title05", "资审文件制作工具");
                    this.Icon = WELRITEC.BidFileMaker.Properties.Resources.PrequalificationMaker;
                }

                string str = WELRITEC.BidFileMaker.Common.Consts.TenderName;

                // Tender names longer than 15 characters are cut to the first 10 characters, then
                // "...", then the last 2, which makes 15 in all. For example, a 20-character name
                // keeps characters 1–10 and 19–20. A name of exactly 15 characters is kept whole,
                // and the tooltip always holds the full name. A null TenderName throws here and
                // goes to the catch.
                if (str.Length > 15)
                {
                    string headNub = str.Substring(0, 10);
                    string tailNub = str.Substring(str.Length - 2, 2);
                    str = headNub + "..." + tailNub;
                }

                // The title becomes "<title> - [TenderNo]<short name>". When PackCode is not
                // empty, " - [PackCode]PackName" is appended, and the tooltip is replaced by a
                // version that includes the pack.
                this.Text = this.Text + " - [" + WELRITEC.BidFileMaker.Common.Consts.TenderNo + "]" + str;
                toolTipTenderName.SetToolTip(this, "[" + 
                     WELRITEC.BidFileMaker.Common.Consts.TenderNo + "]" + WELRITEC.BidFileMaker.Common.Consts.TenderName);

                if (!string.IsNullOrEmpty(WELRITEC.BidFileMaker.Common.Consts.PackCode))
                {
                    this.Text = this.Text + " - [" + WELRITEC.BidFileMaker.Common.Consts.PackCode + "]" + WELRITEC.BidFileMaker.Common.Consts.PackName;
                    toolTipTenderName.SetToolTip(this, "[" + WELRITEC.BidFileMaker.Common.Consts.TenderNo + "]" + WELRITEC.BidFileMaker.Common.Consts.TenderName + "-[" +
                       WELRITEC.BidFileMaker.Common.Consts.PackCode + "]" + WELRITEC.BidFileMaker.Common.Consts.PackName);
                }

                TextBox parent = new TextBox();
                LogHelper.WriteLog(" 初始化InitialUI  ——   开始");
                // Runs last because it docks every child form created above, and it expects
                // frmList and frmPrice to exist whenever their conditions hold.
                this.InitialUI();
            } catch(Exception ex) {
                LogHelper.WriteLog("启动失败:", ex);
                this.Close();
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// 初始化前端UI界面
        /// </summary>
        private void InitialUI() {
            // TopLevel must be false before Parent is set, because WinForms refuses to add a
            // top-level form as a child control. Each child form is made borderless and fills its
            // panel.
            try {
                frmEdit.TopLevel = false;
                frmEdit.Parent = panelEdit;
                frmEdit.Dock = System.Windows.Forms.DockStyle.Fill;
                frmEdit.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmEdit.Visible = true;
                frmEdit.TitleName = lblEdit.Text;
                panelEdit.Controls.Add(frmEdit);

                // Same HasBill test as in the constructor, so frmList is not null here.
                if (WELRITEC.BidFileMaker.Common.Consts.HasBill == "true")
                {
                    frmList.TopLevel = false;
                    frmList.Parent = panelList;
                    frmList.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmList.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frmList.Visible = true;
                    panelList.Controls.Add(frmList);
                }

                if (WELRITEC.BidFileMaker.Common.Consts.StageType == "01")
                {
                    frmPrice.TopLevel = false;
                    frmPrice.Parent = panelPrice;
                    frmPrice.Dock = System.Windows.Forms.DockStyle.Fill;
                    frmPrice.FormBorderStyle = FormBorderStyle.None;
                    frmPrice.Visible = true;
                    panelPrice.Controls.Add(frmPrice);

                    // The price form opens its bid table file only once it has been docked.
                    frmPrice.OpenBidTabelFile();
                }

                frmFinish.TopLevel = false;
                frmFinish.Parent = panelFinish;
                frmFinish.Dock = System.Windows.Forms.DockStyle.Fill;
                frmFinish.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                frmFinish.Visible = true;
                panelFinish.Controls.Add(frmFinish);

                // Matches the designer, which already gives lblEdit the selected look of white
                // background, black text and blue icon, so the edit tab starts as the current one.
                currentLbl = lblEdit;

                panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
                panelEdit.Visible = true;

                // When there is no bill, the bill label and its separator panel6 are hidden so the
                // strip shows no gap.
                if (WELRITEC.BidFileMaker.Common.Consts.HasBill == "true")
                {
                    panel6.Visible = true;
                    lblListFile.Visible = true;
                }
                else
                {
                    panel6.Visible = false;
                    lblListFile.Visible = false;
                }
            } catch (Exception ex) {
                LogHelper.WriteLog("初始化UI异常", ex);
            }
        }

        /// <summary>
        /// 初始化UI文本信息
        /// </summary>
        private void InitUIText() {

            //投标文件
            string Key = string.Format("{0}_{1}", lblEdit.Name, WELRITEC.BidFileMaker.Common.Consts.StageType);

            // The more specific key is tried first. For example, StageType "01" and TenderMethord
            // "02" try "lblEdit_01_02" and then fall back to "lblEdit_01".
            string ZXKey = string.Format("{0}_{1}_{2}", lblEdit.Name, WELRITEC.BidFileMaker.Common.Consts.StageType, WELRITEC.BidFileMaker.Common.Consts.TenderMethord);

            string keyResult = "";
            if (!LangRes.Instance().GetKeyRes(ZXKey, out keyResult))
                LangRes.Instance().GetKeyRes(Key, out keyResult);

            // If neither lookup gives text, the designer text and padding stay as they are.
            if (!string.IsNullOrEmpty(keyResult))
            {
                lblEdit.Text = keyResult;
                WELRITEC.BidFileMaker.Common.Consts.BTName = keyResult;
                // Centres the icon and text together inside the fixed label width. The text is
                // measured, the icon width plus 2 is added, and the space left over is split
                // equally into left and right padding. For example, a label 205 wide with 64 for
                // the text and a 24-pixel icon gives a width of 90 and padding of 57 on each side.
                // If the content is wider than the label, the padding is clamped to 0.
                Graphics g = lblEdit.CreateGraphics();
                int fontWidth = (int)g.MeasureString(keyResult, lblEdit.Font).Width;
                g.Dispose();
                int iconWidth = lblEdit.Image.Width;
                // padding
                int width = fontWidth + iconWidth + 2;
                // padding
                int paddingX = (lblEdit.Width - width) / 2;
                if (paddingX < 0) paddingX = 0;
                lblEdit.Padding = new Padding(paddingX, 0, paddingX, 0);
            }

            //报价
            string priceKeyResult = "";
            // The price label looks up its text using its own control name as the key.
            LangRes.Instance().GetKeyRes(lblPrice.Name, out priceKeyResult);
            if (!string.IsNullOrEmpty(priceKeyResult))
            {
                lblPrice.Text = priceKeyResult;
            }

            WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetControls("FrmMain_panel2", panel2);
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e) {
            // Saves in order: the control's bid file, then the edit document, which is then
            // closed, and then the temp path is cleared. Price data is saved only when the price
            // tab is current. After that a close message is sent to welritec_xmgl. An exception is
            // only logged, and e.Cancel is never set, so the window still closes.
            try {
                frmBidMakerContol.SaveBidFile();
                frmEdit.SaveBidFileAndDoc();
                frmEdit.CloseDoc();
                frmEdit.ClearTempPath();
                if (currentLbl.Name == "lblPrice") {
                    frmPrice.SaveData();
                }
                string MessageName = "TBWJZZ_CLOSE";
                string To = "welritec_xmgl";
                string From = "项目管理";
                string type = "sendmessage";
                WELRITEC.BaseLibrary.Application.SendMessage(To, MessageName, From, type);
            }catch(Exception ex) {
                LogHelper.WriteLog("异常",ex);
            }
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Closes the splash screen first, so the optional notice dialog is not covered by it.
            FrmSplash.StopShow();

            string show = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsShowBidFilesMakeNotice();
            // The notice is shown modally only when the setting reads "true", in any letter case.
            if (show.ToLower() == "true")
            {
                FrmBidFilesMakeNotice frm = new FrmBidFilesMakeNotice();
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Every guard below can return early, which leaves the current tab and the labels
        /// unchanged. Only when all guards pass does the handler restore the old label, show the
        /// target panel and make the clicked label current. A click on the current label does
        /// nothing.
        /// </summary>
        private void lblEdit_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            System.Windows.Forms.Label lbl = sender as Label;
            if (lbl == currentLbl) {
                return;
            }

            // Leaving the edit tab runs three checks: pending enterprise qualification changes,
            // unsaved or unfinished fill data, and binding evaluation tips.
            if (currentLbl.Name == "lblEdit") {
                #region 自定义二开指标中企业资质控件UI切换，企业资质获取须从企业资质库获取选择（功能点）
                // When the selected chapter is an enterprise qualification chapter with changes,
                // that sub-form switches to its composite UI and the tab switch stops.
                if (frmEdit.currentBidIndexItem != null && !string.IsNullOrEmpty(frmEdit.currentBidIndexItem.ChapterType) && frmEdit.currentBidIndexItem.ChapterType == "EnterpriseQualification")
                {
                    if (frmEdit._frmEnterpriseQualification != null && frmEdit._frmEnterpriseQualification.IsChange())
                    {
                        frmEdit.isSwitchComposite = true;
                        frmEdit._frmEnterpriseQualification.SwitchToCompositeUI();
                        return;
                    }
                }
                #endregion

                #region 判断项目是否有改动
                // These checks run only when an index item is selected and a data item file path
                // is set. If the fill form has changes, answering Yes saves them and stays on the
                // edit tab, while No lets the switch go on.
                if (frmEdit.currentBidIndexItem != null && !string.IsNullOrEmpty(WELRITEC.BidFileMaker.Common.Consts.BidFileDataItemFilePath))
                {
                    //提示
                    string titlehint = "提示";
                    WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_hint", ref titlehint);
                    if (frmEdit.frmfill != null && frmEdit.frmfill.IsChangeData())
                    {
                        //您填写的内容有新的改动，是否要保存？
                        string message = "您填写的内容有新的改动，是否要保存？";

                        WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_isSave", ref message);
                        if (FrmMessage.Show(message, titlehint, FrmMessageType.YesNo) == DialogResult.Yes)
                        {
                            frmEdit.frmfill.SaveData();
                            return;
                        }
                    }
                    else
                    {
                        string doc = "";
                        // When there are no unsaved changes, the saved item list is read back from
                        // the file. The first item that was never edited stops the switch with its
                        // name. Items that are edited but incomplete are collected: for example,
                        // incomplete B and C give "B； C； ".
                        List<BidFileDataItem> items = XmlSerializerHelper.DeserializerFromFile<List<BidFileDataItem>>(Consts.BidFileDataItemFilePath, "ListBidFileDataItem");
                        foreach (BidFileDataItem item in items)
                        {
                            if (!item.IsEdited)
                            {
                                //{0}的内容没有填写，请认真填写并保存！
                                string notFilled = "{0}的内容没有填写，请认真填写并保存！";
                                WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_notFilled", ref notFilled);
                                FrmMessage.ShowModal(string.Format(notFilled, item.DocName));
                                return;
                            }
                            //补全内容

                            if (!item.IsComplete)
                            {
                                doc += item.DocName + "； ";
                            }
                        }
                        if (doc.Length > 0)
                        {
                            //{0}内容没有填写完整，是否要填写。
                            string isWrite = "{0}内容没有填写完整，是否要填写。";
                            WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_isWrite", ref isWrite);
                            // Answering Yes keeps the user on the edit tab to finish the listed
                            // items, while No goes on with the switch.
                            if (FrmMessage.Show(string.Format(isWrite, doc), titlehint, FrmMessageType.YesNo) == DialogResult.Yes)
                            {
                                return;
                            }
                        }
                    }
                }
                #endregion

                #region 鉴定项目为最低评标价中引入的的指标信息是否填写完整
                // For binding evaluation, any non-empty tip text from the edit form blocks leaving
                // the tab.
                if (Consts.IsBindingEvaluation)
                {
                    string bTips = frmEdit.GetBandFactorTips();
                    if (!string.IsNullOrEmpty(bTips))
                    {
                        FrmMessage.ShowModal(bTips);
                        return;
                    }
                }

                #endregion
            }

            //报价已修改，请先确认报价！
            string priceModified = "报价已修改，请先确认报价！";
            WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_pleaseConfirmTheQuotation", ref priceModified);
            // Leaving the bill tab saves the bill, and if creation is not finished the switch
            // stops. The bill total string is then compared with the value stored in Consts. If
            // they differ, the new total is stored, the handler calls itself to open the price
            // tab, DoEvents lets that switch paint, and the price form takes the new total. Then
            // it returns, so the user lands on the price tab instead of the clicked one.
            if (currentLbl.Name == "lblListFile" && mark)
            {
                if (frmList is FrmListBridato)
                {
                    FrmListBridato frmlist = frmList as FrmListBridato;
                    frmlist.SaveData();

                    if (!frmlist.IsCreateFinish)
                        return;
                    string totalPrice = frmlist.GetTotalPrice();
                    // This is a string comparison, so "100.00" against "100" counts as a change.
                    // The message is skipped when the user was going to the price tab anyway.
                    if (totalPrice != WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromBridatoBill)
                    {
                        if (lbl.Name != "lblPrice")
                        {
                            FrmMessage.Show(priceModified);
                        }
                        WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromBridatoBill = totalPrice;
                        mark = false;
                        lblEdit_MouseClick(lblPrice, null);
                        System.Windows.Forms.Application.DoEvents();
                        frmPrice.ModifyTotalPrice();
                        return;
                    }
                }
                else if (frmList is FrmListRALVOBEX)
                {
                    FrmListRALVOBEX frmlist = frmList as FrmListRALVOBEX;
                    frmlist.SaveData();

                    if (!frmlist.IsCreateFinish)
                        return;
                    string totalPrice = frmlist.GetTotalPriceFromRALVOBEXBill();
                    if (totalPrice != WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromRALVOBEXBill)
                    {
                        if (lbl.Name != "lblPrice")
                        {
                            FrmMessage.Show(priceModified);
                        }
                        WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromRALVOBEXBill = totalPrice;
                        mark = false;
                        lblEdit_MouseClick(lblPrice, null);
                        System.Windows.Forms.Application.DoEvents();
                        frmPrice.ModifyTotalPriceRALVOBEX();
                        return;
                    }
                }
                else if (frmList is FrmListYT)
                {
                    FrmListYT frmlist = frmList as FrmListYT;
                    frmlist.SaveData();

                    if (!frmlist.IsCreateFinish)
                        return;
                    string totalPrice = frmlist.GetTotalPriceFromYTBill();
                    if (totalPrice != WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromYTBill)
                    {
                        if (lbl.Name != "lblPrice")
                        {
                            FrmMessage.Show(priceModified);
                        }
                        WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromYTBill = totalPrice;
                        mark = false;
                        lblEdit_MouseClick(lblPrice, null);
                        System.Windows.Forms.Application.DoEvents();
                        frmPrice.ModifyTotalPriceYT();
                        return;
                    }
                }
                else if (frmList is FrmListBQZB)
                {
                    FrmListBQZB frmlist = frmList as FrmListBQZB;
                    frmlist.SaveData();

                    if (!frmlist.IsCreateFinish)
                        return;
                    string totalPrice = frmlist.GetTotalPriceFromBQZBBill();
                    if (totalPrice != WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromBQZBBill)
                    {
                        if (lbl.Name != "lblPrice")
                        {
                            FrmMessage.Show(priceModified);
                        }
                        WELRITEC.BidFileMaker.Common.Consts.TotalPriceFromBQZBBill = totalPrice;
                        mark = false;
                        lblEdit_MouseClick(lblPrice, null);
                        System.Windows.Forms.Application.DoEvents();
                        frmPrice.ModifyTotalPriceBQZB();
                        return;
                    }
                }
            }

            mark = true;

            // Leaving the price tab requires its data to save, and a false result blocks the
            // switch.
            if (currentLbl.Name == "lblPrice") {
                if (!frmPrice.SaveData())
                    return;

            }

            // frmPrice is null outside stage "01", so this check is skipped there.
            if (currentLbl.Name == "lblFinish" || currentLbl.Name == "lblEdit")
            {
                if (frmPrice != null && !frmPrice.IsCanLeave)
                {
                    return;
                }
            }

            // The finish form can block leaving the price or edit tab through IsCanLeave.
            if (currentLbl.Name == "lblPrice" || currentLbl.Name == "lblEdit")
            {
                if (!frmFinish.IsCanLeave)
                    return;
            }

                // Both the edit and bill tabs get the price check and RefreshDataNext here, and
                // each gets its own white image. This means the lblListFile branch below is never
                // reached.
                if (currentLbl.Name == "lblEdit" || currentLbl.Name == "lblListFile")
                {
                    // In stage "01", going to the finish tab with no price table info or with
                    // table type "01" needs either an existing price PDF or price data written in
                    // the edit form. Otherwise the user gets a message and is sent to the price
                    // tab.
                    if (Consts.StageType == "01")
                    {
                        if (lbl.Name == "lblFinish")
                        {
                            if (Consts.BidPriceTableItemInfo == null || Consts.BidPriceTableItemInfo.PriceTableType == "01")//合成清单
                            {
                                if (!frmPrice.JugePricePdfFileIsExist() && !frmEdit.IsWritePrice())
                                {
                                    string pleaseCompletePricing = "请先进入报价页面，完善报价！";
                                    WELRITEC.BidFileMaker.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_perfectPrice", ref pleaseCompletePricing);
                                    FrmMessage.Show(pleaseCompletePricing);
                                    lblEdit_MouseClick(lblPrice, null);
                                    return;
                                }
                            }


                        }
                    }

                    // Runs for the edit and bill tabs after all the checks have passed, just
                    // before the old label is restored.
                    frmEdit.RefreshDataNext();

                    currentLbl.Image = currentLbl.Name == "lblListFile" ? WELRITEC.BidFileMaker.Properties.Resources.billWhite : WELRITEC.BidFileMaker.Properties.Resources.editWhite;
                } else if (currentLbl.Name == "lblListFile") {
                    currentLbl.Image = WELRITEC.BidFileMaker.Properties.Resources.billWhite;
                } else if (currentLbl.Name == "lblPrice") {
                    currentLbl.Image = WELRITEC.BidFileMaker.Properties.Resources.priceWhite;
                } else if (currentLbl.Name == "lblFinish") {
                    // Leaving the finish tab saves its document before the label is reset.
                    frmFinish.SaveDoc();
                    currentLbl.Image = WELRITEC.BidFileMaker.Properties.Resources.finishWhite;
                }

                // The old label goes back to the unselected look, white text on a transparent
                // background.
                currentLbl.BackColor = Color.Transparent;
                currentLbl.ForeColor = Color.White;

                // Only the target panel is shown and set to fill, and the other three are hidden.
                // Showing the edit tab refreshes the edit data, and showing the finish tab
                // refreshes the finish data.
                if (lbl.Name == "lblEdit") {
                    panelEdit.Dock = DockStyle.Fill;
                    panelEdit.Visible = true;
                    lbl.Image = WELRITEC.BidFileMaker.Properties.Resources.editBlue;
                    panelFinish.Visible = false;
                    panelPrice.Visible = false;
                    panelList.Visible = false;
                    frmEdit.RefreshData();

                } else if (lbl.Name == "lblListFile") {
                    panelList.Dock = DockStyle.Fill;
                    lbl.Image = WELRITEC.BidFileMaker.Properties.Resources.billBlue;
                    panelPrice.Visible = false;
                    panelEdit.Visible = false;
                    panelFinish.Visible = false;
                    panelList.Visible = true;
                } else if (lbl.Name == "lblPrice") {
                    panelPrice.Dock = DockStyle.Fill;
                    lbl.Image = WELRITEC.BidFileMaker.Properties.Resources.priceBlue;
                    panelPrice.Visible = true;
                    panelEdit.Visible = false;
                    panelFinish.Visible = false;
                    panelList.Visible = false;
                } else if (lbl.Name == "lblFinish") {
                    panelFinish.Dock = DockStyle.Fill;
                    panelFinish.Visible = true;
                    lbl.Image = WELRITEC.BidFileMaker.Properties.Resources.finishBlue;
                    panelEdit.Visible = false;
                    panelPrice.Visible = false;
                    panelList.Visible = false;

                    LogHelper.WriteLog("RefreshData");
                    frmFinish.RefreshData();
                }

                // The new label takes the selected look and becomes currentLbl, so the hover
                // handlers leave it alone from now on.
                lbl.BackColor = Color.White;
                lbl.ForeColor = Color.Black;
                currentLbl = lbl;
            }

        /// <summary>
        /// The designer wires this handler to all four navigation labels.
        /// </summary>
        private void lblEdit_MouseEnter(object sender, EventArgs e) {
            Label lbl = sender as Label;
            if (lbl != currentLbl) {
                // Only the label's BackColor is set to the hover colour; mouse leave restores it.
                lbl.BackColor = GlobalColors.NaviActiveBackColor;
            }
        }

        /// <summary>
        /// Leaving a label that is not current clears the hover colour. The current label keeps its
        /// white background.
        /// </summary>
        private void lblEdit_MouseLeave(object sender, EventArgs e) {
            Label lbl = sender as Label;
            if (lbl != currentLbl)
                lbl.BackColor = Color.Transparent;
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// The designer sets TopMost so the window first opens above other windows. Turning it off
        /// once the window is shown stops it from staying above everything afterwards.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            this.TopMost = false;
        }
    }
}
