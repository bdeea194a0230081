/*
 * Hosts one borderless embedded form at a time in panelMain, switching between a list view and a
 * price-editing form. The constructor keeps the tender and stage identifiers and copies the user's
 * credentials into the static Consts. Load shows the list, the list's EventEditPrice swaps in the
 * edit form for the chosen item, and the edit form's event swaps back to a new list. Forms taken
 * out of the panel are kept and disposed only when this form is disposed.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseModel.User;
using WELRITEC.SecondBidPrice.Common;
using WELRITEC.SecondBidPriceService;
using WELRITEC.SecondBidPriceService.Model;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.SecondBidPrice.View
{
    public partial class FrmMain : Form
    {


        /// <summary>
        /// These five values are passed unchanged to every FrmListView created here, so each
        /// returned list uses the same tender, package and stage.
        /// </summary>
        string TenderNoNumber = "";
        string TenderNo = "";
        string PackCode = "";
        string StageType = "";
        string StageId = "";
        public FrmMain(UserInfo userInfo,string tenderNoNumber, string tenderNo, string packCode, string stageType, string stageId)
        {
            InitializeComponent();
            TenderNoNumber = tenderNoNumber;
            TenderNo = tenderNo;
            PackCode = packCode;
            StageType = stageType;
            StageId = stageId;

            // Consts is static shared state, filled here before Load creates any embedded form.
            Consts.UserInfo = userInfo;
            Consts.UserName = userInfo.UserName;
            Consts.Password = userInfo.LoginAccountPassword;
            Consts.AccessToken = userInfo.AccessToken;
            // Forms still in the panel are disposed as child controls; this handler covers only
            // those already removed.
            this.Disposed += (s, e) => removedForms.ForEach(c => c.Dispose());
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            panelMain.Controls.Clear();
            FrmListView frmViewMain = new FrmListView(TenderNoNumber, TenderNo, PackCode, StageType, StageId);
            frmViewMain.EventEditPrice += new FrmListView.EditPriceEvent(frmList_EventEditPrice);
            // A Form must be non-top-level before it can be added to a control collection, or
            // WinForms throws.
            frmViewMain.TopLevel = false;//设置被嵌入的窗体为非顶级窗口
            frmViewMain.Dock = DockStyle.Fill;
            frmViewMain.FormBorderStyle = FormBorderStyle.None;//设置窗体为非边框样式
            panelMain.Controls.Add(frmViewMain);//嵌入窗体
            frmViewMain.Show();//显示窗体
        }

        private void frmList_EventEditPrice(SecondBidPriceItem secondBidPriceItem)
        {
            ClearPanelMain();
            FrmSecondBidPrice frmViewMain = new FrmSecondBidPrice(secondBidPriceItem);
            frmViewMain.EventEditPrice += new FrmSecondBidPrice.BackUpEvent(frmEdit_EventEditPrice);
            frmViewMain.TopLevel = false;//设置被嵌入的窗体为非顶级窗口
            frmViewMain.Dock = DockStyle.Fill;
            frmViewMain.FormBorderStyle = FormBorderStyle.None;//设置窗体为非边框样式
            panelMain.Controls.Add(frmViewMain);//嵌入窗体
            frmViewMain.Show();//显示窗体
        }

        /// <summary>
        /// Embedded forms taken out of the panel. They may still be signing or uploading, so they
        /// are disposed together with this form.
        /// </summary>
        private readonly List<Control> removedForms = new List<Control>();

        private void ClearPanelMain()
        {
            // Controls.Clear removes without disposing, so each removed form is recorded first.
            foreach (Control c in panelMain.Controls)
                removedForms.Add(c);
            panelMain.Controls.Clear();
        }

        /// <summary>
        /// Builds a new list instance rather than reusing the earlier one, which ClearPanelMain
        /// already moved to removedForms.
        /// </summary>
        private void frmEdit_EventEditPrice()
        {
            ClearPanelMain();
            FrmListView frmViewMain = new FrmListView(TenderNoNumber, TenderNo, PackCode, StageType, StageId);
            frmViewMain.EventEditPrice += new FrmListView.EditPriceEvent(frmList_EventEditPrice);
            frmViewMain.TopLevel = false;//设置被嵌入的窗体为非顶级窗口
            frmViewMain.Dock = DockStyle.Fill;
            frmViewMain.FormBorderStyle = FormBorderStyle.None;//设置窗体为非边框样式
            panelMain.Controls.Add(frmViewMain);//嵌入窗体
            frmViewMain.Show();//显示窗体
        }
    }

}
