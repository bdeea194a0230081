/*
 * Shows a borderless dialog that lists the supplied banks as CtrlBankInfo tiles, lets the user
 * pick one and an account type, and hands the choice to subscribers of DeleBankInfoEvent. On Load,
 * InitializeUI fills the flow panel with one tile per bank. Each tile's select event runs
 * ctrlBankInfo_deleSelectEvent, which stores the matching bank in _bankinfo and shows its image.
 * The confirm button copies _accountType and _cardType onto that bank, raises the event and
 * closes. Dragging the title label moves the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.BidPayService.Model;
using WELRITEC.Pay.Controls;
using WELRITEC.Pay.Common;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.Pay
{
    public partial class FrmAddBank : Form
    {
        #region
        private UserInfo _userInfo;
        /// <summary>
        /// Stays null until a tile raises its select event, and the confirm button will not close
        /// the dialog while it is null.
        /// </summary>
        private BankInfo _bankinfo;
        private List<BankInfo> _BankInfoList;
        
        #endregion
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Used together in lblTitle_MouseDown, where SC_MOVE + HTCAPTION asks Windows to start
        /// moving the window as if its caption bar were dragged, since the form has no border.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        public delegate void deleBankInfo(BankInfo bankInfo);

        public event deleBankInfo DeleBankInfoEvent;

        private FrmPayDocControl _frmMainControl = null;

        private string defaultSeachWord = "请输入银行名称";
        /// <summary>
        /// Starts as "12" to match the enterprise radio button, which the designer checks. The
        /// radio handlers overwrite it with "12" or "11".
        /// </summary>
        string _accountType = "12";
        string _cardType = "01";
        public FrmAddBank(UserInfo userInfo, List<BankInfo> bankInfoList)
        {
            InitializeComponent();
            _userInfo = userInfo;
            _BankInfoList = bankInfoList;
        }
      

        /// <summary>
        /// The dialog stays open with the prompt both when no bank was picked and when no one
        /// subscribes to the event.
        /// </summary>
        private void SelectBank_Click(object sender, EventArgs e)
        {      
            if (_bankinfo != null && DeleBankInfoEvent!=null)
            {
                _bankinfo.AccountType = _accountType;
                _bankinfo.CardType = _cardType;
                DeleBankInfoEvent(_bankinfo);
            }
            else
            {
                FrmMessage.ShowModal("请选择要支付的银行！");
                return;

            }
            Close();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // The label's mouse capture is released first so the system move loop receives the
            // mouse.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void FrmPact_Paint(object sender, PaintEventArgs e)
        {
            // Location is in screen coordinates, so on this borderless form the conversion gives
            // the client origin. Subtracting 1 from width and height keeps the right and bottom
            // edges inside panel1.
            Point p = this.PointToClient(this.Location);
            Rectangle rect = new Rectangle(p.X, p.Y, this.panel1.Width - 1, this.panel1.Height - 1);
            e.Graphics.DrawRectangle(Pens.Gray, rect);
        }

        private void InitializeUI()
        {
            if (_BankInfoList != null && _BankInfoList.Count > 0)
            {
                // The list is rebuilt only once a window handle exists. Load meets this condition.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.flowLPBankList.Controls.Clear();   
                        foreach (BankInfo bankInfo in _BankInfoList)
                        {                          
                            // Resource names are "_" plus the bank code, so code "X" looks up
                            // "_X". A missing name yields a null image.
                            Image bankImage = (Image)Properties.Resources.ResourceManager.GetObject("_" + bankInfo.BankCode);
                            CtrlBankInfo ctrlBankInfo = new CtrlBankInfo(bankInfo, bankImage);
                            ctrlBankInfo.deleSelectEvent += new CtrlBankInfo.deleSelect(ctrlBankInfo_deleSelectEvent);
                            flowLPBankList.Controls.Add(ctrlBankInfo);
                            
                        }
                    }));
                }

            }
        }

        private void ctrlBankInfo_deleSelectEvent(BankInfo bankInfo, bool isSelect)
        {
            // Every child is cast to CtrlBankInfo, which holds because InitializeUI adds only
            // tiles. Tiles with other codes are repainted light blue.
            foreach (CtrlBankInfo ctrlBankInfo in flowLPBankList.Controls)
            {
                if (ctrlBankInfo._bankCode != bankInfo.BankCode)
                {
                    ctrlBankInfo.BackColor = Color.FromArgb(220, 234, 255);
                }
                else
                {
                    picBank.Image = ctrlBankInfo._img;
                    _bankinfo = bankInfo;     
                }
            }
        }

        private void FrmAddBank_Load(object sender, EventArgs e)
        {
            InitializeUI();
            // The lookup key is given together with the current designer text.
            this.SelectBank.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmAddBank_SelectBank", this.SelectBank.Text);
            this.lblTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmAddBank_lblTitle", this.lblTitle.Text);
            
        }

        /// <summary>
        /// Switching back to enterprise also hides the card type panel, which the designer starts
        /// hidden.
        /// </summary>
        private void RBEnterpriseAccount_CheckedChanged(object sender, EventArgs e)
        {
            _accountType = "12";
            panCardType.Visible = false;
        }

        private void RBIndividualAccount_CheckedChanged(object sender, EventArgs e)
        {
            _accountType = "11";
        }

        private void RBDebitCard_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void RBDaiCard_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
