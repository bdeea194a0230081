/*
 * Wraps an embedded ActiveX document control in a WinForms UserControl that implements IPdf, so
 * callers open, save, close, watermark and seal PDF files through one set of members. Most
 * properties pass straight through to the embedded control and turn its 1/0 integer flags into
 * bools. The sealing methods first check that a document is open, then log in to the control and
 * return false on any nonzero login result. The control's after-action notification refreshes the
 * cached signature count and raises OnAddSignature or OnDelSignature. LoadFile and CloseDoc keep
 * currFileName and _signCount in step with the open document.
 */
using AxHWPOSTILLib;
using PDF.Interface;
using System;
using System.Windows.Forms;


namespace PDF.NorvaNex.BRIDAVAN
{
    public partial class NorvaNexBRIDAVANPdfControl : UserControl, IPdf
    {
        private bool _isInitSuccess = false;
        private string _lastErrorMsg = "";
        /// <summary>
        /// Set by LoadFile only after a successful load and cleared to an empty string by CloseDoc;
        /// SaveAs falls back to it when given no file name.
        /// </summary>
        private string currFileName;
        /// <summary>
        /// A value of -1 means no count is held, as after InitializePdfComponent or CloseDoc.
        /// Otherwise it holds the last SignatureCount result, taken on load and after each add or
        /// delete notification.
        /// </summary>
        private int _signCount;
        private Timer _timerForFireAddSign;
        private Timer _timerForFireDelSign;

        public NorvaNexBRIDAVANPdfControl()
        {
            InitializeComponent();

            _timerForFireAddSign = new System.Windows.Forms.Timer();
            _timerForFireAddSign.Interval = 500;
            _timerForFireAddSign.Tick += new System.EventHandler(_timerForAddSign_Tick);
            _timerForFireDelSign = new System.Windows.Forms.Timer();
            _timerForFireDelSign.Interval = 500;
            _timerForFireDelSign.Tick += new System.EventHandler(_timerForFireDelSign_Tick);

            // 隐藏菜单，去除菜单上的多余项，只留3个：批注、签章和盖章
            axHWPostil1.HideMenuItem(1);
            axHWPostil1.HideMenuItem(2);
            axHWPostil1.HideMenuItem(4);
            axHWPostil1.HideMenuItem(32);
        }

        private void _timerForAddSign_Tick(object sender, EventArgs e)
        {
        }

        private void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
        }

        #region PDF 接口常用函数

        public bool IsInitSuccess
        {
            get
            {
                return _isInitSuccess;
            }
        }

        /// <summary>
        /// Docking applies to the UserControl itself and is forwarded to the embedded control.
        /// </summary>
        public override DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                base.Dock = value;
                this.axHWPostil1.Dock = value;
            }
        }

        public UserControl Control
        {
            get
            {
                return this;
            }
        }

        public bool IsOpening
        {
            get
            {
                // IsOpened returns an int, and only 1 counts as open; any other value reads as not
                // opening.
                return this.axHWPostil1.IsOpened() == 1;
            }
        }

        public int ShowView
        {
            get
            {
                return this.axHWPostil1.ShowView;
            }
            set
            {
                this.axHWPostil1.ShowView = value;
            }
        }

        /// <summary>
        /// Plain auto-property that stores a value on this control only and never reaches the
        /// embedded control.
        /// </summary>
        public int ShowScrollBarButton { get; set; }

        public bool ShowToolBar
        {
            get
            {
                // Any value other than 1 reads as false; the setter writes exactly 1 or 0.
                return this.axHWPostil1.ShowToolBar == 1;
            }
            set
            {
                this.axHWPostil1.ShowToolBar = value ? 1 : 0;
            }
        }

        public bool ShowDefMenu
        {
            get
            {
                return this.axHWPostil1.ShowDefMenu == 1;
            }
            set
            {
                this.axHWPostil1.ShowDefMenu = value ? 1 : 0;
            }
        }

        public int CurrPage
        {
            get
            {
                return this.axHWPostil1.CurrPage;
            }
            set
            {
                this.axHWPostil1.CurrPage = value;
            }
        }

        public int PageCount
        {
            get
            {
                return this.axHWPostil1.PageCount;
            }
        }

        public string PathName
        {
            get
            {
                return this.axHWPostil1.PathName;
            }
        }

        public bool IsHaveSigned
        {
            // Asks the control on every read instead of using the cached _signCount, so it
            // reflects the live document.
            get { return this.SignatureCount() != 0; }
        }

        #endregion

        #region 定义事件

        public event ControlEventHandler OnAddSignature;

        public event ControlEventHandler OnDelSignature;

        #endregion

        #region PDF 接口函数

        public bool AddQiFengSeal()
        {
            if (!IsOpening)
                return false;

            // Logs in to the control with fixed arguments. Any nonzero result means failure, and
            // the method returns false without adding a seal.
            int iRet = this.axHWPostil1.Login("", 1, 65535, "", "");
            if (iRet != 0)
            {
                return false;
            }

            int iPageCount = this.axHWPostil1.PageCount;

            string strPages = "";
            // Builds a comma-separated list of pages 1 through PageCount-1 with a trailing comma.
            // For 4 pages this gives "1,2,3,".
            for (int i = 1; i < iPageCount; i++)
            {
                strPages = strPages + i.ToString() + ",";
            }
            // Documents with one page or none get no seal and return false.
            if (iPageCount > 1)
            {
                // Integer division drops the remainder, so 4 pages give 25 and 3 pages give 33.
                int iPercent = 100 / iPageCount;
                // Joins the fixed values with the computed percent and page list; for 4 pages the
                // string is "0,25000,1,3,25,1,2,3,". Only a return of 1 counts as success.
                int num = this.axHWPostil1.AddQifengSeal(0,
                0.ToString()
                + ",25000"
                + ",1"
                + ",3,"
                + iPercent.ToString()
                + "," + strPages, "",
                "AUTO_ADD_SEAL_FROM_PATH");

                if (num != 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public bool AddSeal()
        {
            if (!IsOpening)
                return false;

            int iRet = this.axHWPostil1.Login("", 1, 65535, "", "");
            if (iRet != 0)
            {
                return false;
            }

            //Define startaction to enter display "ADDSEAL_FROM_PATH"
            this.axHWPostil1.CurrAction = 2568;

            // Returns true once the control has entered the seal action, not when a seal is
            // placed. Placement is reported later through NotifyAfterAction with action type 5.
            return true;
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 0;
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            // Text, angle and position come from the arguments, while alpha, mode and text colour
            // are set to fixed values.
            this.axHWPostil1.WaterMarkTextOrPath = text;
            this.axHWPostil1.WaterMarkAngle = rotate;
            this.axHWPostil1.WaterMarkPosX = x;
            this.axHWPostil1.WaterMarkPosY = y;
            this.axHWPostil1.WaterMarkAlpha = (short)1;
            this.axHWPostil1.WaterMarkMode = (short)1;
            this.axHWPostil1.WaterMarkTextColor = 0;
            return true;
        }

        public bool CloseDoc(int closeType)
        {
            // Returns true whatever closeType is, then clears the file name and resets the count
            // to its -1 "no count" state.
            this.axHWPostil1.CloseDoc(closeType);

            this.currFileName = "";
            this._signCount = -1;
            return true;
        }

        public bool HasValidKey()
        {
            int iRet = this.axHWPostil1.Login("", 1, 65535, "", "");
            // Only -200 from Login is treated as no valid key; every other result, including other
            // failures, returns true.
            if (iRet == -200)
            {
                return false;
            }
            else
                return true;
        }

        public void InitializePdfComponent()
        {
            // Does not touch the embedded control; it only marks the control as initialised and
            // clears the cached count.
            _isInitSuccess = true;
            _signCount = -1;
        }

        public bool LoadFile(string filename)
        {
            try
            {
                // Only a return of 1 is success. On failure currFileName and _signCount keep their
                // earlier values.
                if (this.axHWPostil1.LoadFile(filename) != 1)
                {
                    return false;
                }

                currFileName = filename;
                _signCount = this.SignatureCount();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string PdfType()
        {
            return NorvaNexBRIDAVANPdfControl.GetPdfType();

        }

        public static string GetPdfType()
        {
            return "PDF.NorvaNex.BRIDAVAN";
        }

        public bool SaveAs(string filename)
        {
            // A null or empty name saves over the last loaded file; after CloseDoc that name is an
            // empty string.
            if (string.IsNullOrEmpty(filename))
                filename = currFileName;

            // 参数说明：filename为带路径的文件名，strType 为文件类型，只支持 PDF、 DOC、SWF、XLS 和 TIF， iMode 为 0。
            int iRet = this.axHWPostil1.SaveTo(filename, "pdf", 0);

            // A return of 1 means the file was written, so the document is then marked saved
            // through SetSaved.
            if (iRet == 1)
            {
                this.axHWPostil1.SetSaved((short)1);
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SetPreview()
        {
            // SetPreview hides both the menu and the toolbar, while SetSignView below hides the
            // menu but shows the toolbar.
            this.axHWPostil1.ShowDefMenu = 0;
            this.axHWPostil1.ShowToolBar = 0;
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
            this.axHWPostil1.SetValue("PREDEF_TIMEFORMAT", "1537");
            this.axHWPostil1.SetValue("ADD_FORCETYPE_VALUE", "32768");
        }

        public void SetSignView()
        {
            this.axHWPostil1.ShowDefMenu = 0;
            this.axHWPostil1.ShowToolBar = 1;
        }

        public int SignatureCount()
        {
            // Reads the count from the control on every call; LoadFile and the after-action
            // handler store the result in _signCount.
            return this.axHWPostil1.GetNoteNum(251);
        }

        public string SignatureItem(int index)
        {
            return "";
        }

        public string SignatureItemSubject(int index)
        {
            return "";
        }

        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        #endregion

        /// <summary>
        /// Action types other than 5 and 3 are ignored. The sender passed on is the embedded
        /// control, while the event args carry this wrapper.
        /// </summary>
        private void axHWPostil1_NotifyAfterAction(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEvent e)
        {
            // Action type 5 is handled as a seal being added. The count is refreshed before the
            // event is raised.
            if (e.lActionType == 5)
            {
                _signCount = this.SignatureCount();
                if (OnAddSignature != null)
                    OnAddSignature(sender, new ControlEventArgs(this));
            }
            // 删除签章时触发 lActionType = 3
            else if (e.lActionType == 3)
            {
                _signCount = this.SignatureCount();
                if (OnDelSignature != null)
                {
                    ControlEventArgs evArgs = new ControlEventArgs(this);
                    OnDelSignature(sender, evArgs);
                }
            }
        }
    }
}
