/*
 * Wraps an ActiveX PDF seal viewer, docked to fill the control, and implements IPdf mostly by
 * forwarding page, file and signing calls to it. Viewer status codes are treated as success only
 * when 0, and several methods turn that into a bool. The viewer's signed and removed callbacks do
 * not raise OnAddSignature or OnDelSignature directly: each starts a 500 ms WinForms timer, and
 * the tick stops the timer and raises the public event on the UI thread. LoadFile records the path
 * that SaveAs falls back to and CloseDoc clears, and Dispose(bool) in the designer part disposes
 * both timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PDF.Interface;


namespace PDF.BeiJingCA
{
    /// <summary>
    /// PDF常见功能控件.
    /// </summary>
   public partial class BeiJingCAPdfControl : UserControl, IPdf
    {
        #region 私有变量

        /// <summary>
        /// 错误信息
        /// </summary>
        private string _lastErrorMsg  = "";

        /// <summary>
        /// 是否初始化成功.
        /// </summary>
        private bool _isInitSuccess   = false;

        #endregion


        /// <summary>
        /// The order matters: InitializeComponent must create axMINETIAPdfSeal1 before its events
        /// are hooked or its tools set, and both timers must exist before Dispose(bool) can run,
        /// because it disposes them without a null check.
        /// </summary>
        public BeiJingCAPdfControl()
        {
            InitializeComponent();
            this.InitializePdfComponent();

            // A one-shot timer (the tick stops it), so each relayed event is raised about 500 ms
            // after the viewer's callback instead of inside it.
            _timerForFireAddSign = new System.Windows.Forms.Timer();
            _timerForFireAddSign.Interval = 500;
            _timerForFireAddSign.Tick += new EventHandler(this._timerForAddSign_Tick);

            _timerForFireDelSign = new System.Windows.Forms.Timer();
            _timerForFireDelSign.Interval = 500;
            _timerForFireDelSign.Tick += new EventHandler(this._timerForFireDelSign_Tick);

            //委托
            axMINETIAPdfSeal1.PdfSignedEvent += new AxNorvaRix._DBJCAPdfSealEvents_PdfSignedEventEventHandler(axMINETIAPdfSeal1_PdfSignedEvent);


            // A removed seal goes through its own timer, so add and delete notifications never
            // share a pending tick.
            axMINETIAPdfSeal1.PdfRemovedEvent += new AxNorvaRix._DBJCAPdfSealEvents_PdfRemovedEventEventHandler(axMINETIAPdfSeal1_PdfRemovedEvent);

            // Toolbar buttons are addressed by their caption text, and the same mode value 2 is
            // passed for each of the four.
            axMINETIAPdfSeal1.EnableTools("另存", 2);
            axMINETIAPdfSeal1.EnableTools("打开", 2);
            axMINETIAPdfSeal1.EnableTools("保存", 2);
            axMINETIAPdfSeal1.EnableTools("打印", 2);
        }

        /// <summary>
        /// Only starts the timer; the public OnDelSignature is raised later from
        /// _timerForFireDelSign_Tick.
        /// </summary>
        void axMINETIAPdfSeal1_PdfRemovedEvent(object sender, AxNorvaRix._DBJCAPdfSealEvents_PdfRemovedEventEvent e)
        {
            _timerForFireDelSign.Start();
        }

        void axMINETIAPdfSeal1_PdfSignedEvent(object sender, AxNorvaRix._DBJCAPdfSealEvents_PdfSignedEventEvent e)
        {
            _timerForFireAddSign.Start();
        }

        #region 私有事件抽发


        private System.Windows.Forms.Timer _timerForFireAddSign;
        private System.Windows.Forms.Timer _timerForFireDelSign;

        /// <summary>
        /// Stopping first makes each Start produce one tick; the sender passed on is the timer, so
        /// subscribers find this control in ControlEventArgs.Control.
        /// </summary>
        private void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
            _timerForFireDelSign.Stop();
            if (OnDelSignature != null)
            {
                ControlEventArgs ee = new ControlEventArgs(this);
                OnDelSignature(sender,ee);
            }
        }

        /// <summary>
        /// Same relay as the delete tick, for OnAddSignature; with no subscribers the tick just
        /// stops the timer.
        /// </summary>
        private void _timerForAddSign_Tick(object sender, EventArgs e)
        {
            _timerForFireAddSign.Stop();
            if (OnAddSignature != null)
                OnAddSignature(sender, new ControlEventArgs(this));
        }
        #endregion


        /// <summary>
        /// The instance call returns the static identifier, so callers can match a type name with
        /// or without an instance.
        /// </summary>
        public string PdfType()
        {
            return GetPdfType();
        }


        static public string GetPdfType()
        {
            return "PDF.BeiJingCA";
        }


        #region 初始化
        /// <summary>
        /// 初始化PDF.
        /// </summary>
        public void InitializePdfComponent()
        {
            try
            {
                // IsInitSuccess reports this flag; on the catch path _lastErrorMsg keeps the
                // exception message for GetLastErrorMsg.
                _isInitSuccess = true;
            }
            catch (System.Exception ex)
            {
                _isInitSuccess = false;
                _lastErrorMsg  = ex.Message;
            }
        }
        /// <summary>
        /// PDF器件是否初始化成功.
        /// </summary>
        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }
        #endregion

        #region 响应式属性
       
        /// <summary>
        /// Pdf Dock 样式.
        /// </summary>
        public override DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                // The new style is copied to the inner viewer so it and the control stay laid out
                // the same way.
                base.Dock = value;
                axMINETIAPdfSeal1.Dock = value;
            }
        }
        /// <summary>
        /// pdf, control.
        /// </summary>
        public  UserControl Control
        {
            get
            {
                // Returns the control itself, so code holding only the IPdf can add it to a
                // container.
                return this;
            }
        }
        /// <summary>
        /// 页面显示样式.
        /// </summary>
        public int ShowView
        {
            get
            {
                return 0;
            }
            // Any assignment makes the same Pdf_Show_Outline() call, whatever the value, and the
            // getter always reads 0.
            set
            {
                axMINETIAPdfSeal1.Pdf_Show_Outline();
            }
        }
        /// <summary>
        /// 显示滚动条
        /// </summary>
        public int ShowScrollBarButton { get; set; }
        /// <summary>
        /// 是否显示工具栏.
        /// </summary>
        public bool ShowToolBar
        {
            get
            {
                // The getter returns true whatever was last assigned; the setter only chooses
                // between showing and hiding the viewer's toolbar.
                return true;
            }
            set
            {
                if (value)
                {
                    axMINETIAPdfSeal1.Show_ToolBar();
                }
                else
                {
                    axMINETIAPdfSeal1.Hide_ToolBar();
                    
                }
            }
        }
        /// <summary>
        /// 是否显示默认菜单.
        /// </summary>
        public bool ShowDefMenu
        {
            get
            {
                // The getter always reads false and assignments have no effect.
                return false;
            }
            set
            {
            }
        }
        /// <summary>
        /// PDF是否正在显示.
        /// </summary>
        public bool IsOpening
        {
            get
            {
                // A document counts as open when the viewer reports at least one page; with
                // nothing loaded the count is 0 and this is false.
                return (axMINETIAPdfSeal1.Pdf_GetPageCount() > 0);
            }
        }
        /// <summary>
        /// 当前页.
        /// </summary>
        public int CurrPage
        {
            get
            {
                return axMINETIAPdfSeal1.Pdf_GetPageNum();
            }
            set
            {
                // The page number goes to the viewer unchecked, so range handling is the viewer's.
                axMINETIAPdfSeal1.Pdf_PageOn(value);
            }
        }
        /// <summary>
        /// 获取总页数.
        /// </summary>
        public int PageCount
        {
            get
            {
                return (axMINETIAPdfSeal1.Pdf_GetPageCount());

            }
        }
        #endregion

        #region 操作函数
        /// <summary>
        /// Set only by a successful LoadFile, emptied by CloseDoc, and used by SaveAs when it gets
        /// no name; it is null until the first successful load.
        /// </summary>
        private string  currFileName;

        /// <summary>
        /// 加载pdf文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadFile(string filename)
        {
            bool ret;
            try
            {
                // A non-zero status returns false before currFileName is touched, so a failed open
                // keeps the path of the last file that did load.
                int emStatus = axMINETIAPdfSeal1.Pdf_Open_path(filename);
                if (emStatus != 0)
                {
                    return false;
                }
                currFileName = filename;
                ret = true;
            }
            catch (System.Exception ex)
            {
                // Exceptions from the viewer reach the caller instead of becoming false.
                throw ex;
            }
            return ret;
        }
        /// <summary>
        /// 获取文件名称.
        /// </summary>
        public string PathName
        {
            get {
                // Read from the viewer each time, not from currFileName.
                return axMINETIAPdfSeal1.Pdf_GetFilePath();
            }
        }
        /// <summary>
        /// 添加骑缝章
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            // True only when Pdf_Sign returns 0.
            return axMINETIAPdfSeal1.Pdf_Sign() == 0;
        }
        /// <summary>
        /// 添加印章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            bool ret =  axMINETIAPdfSeal1.Pdf_Sign() == 0;
            return ret;
        }
        /// <summary>
        /// 添加印章
        /// </summary>
        /// <param name="picFilePath"></param>
        /// <param name="pwd"></param>
        /// <param name="position">32位整数，32个二进制标记，1为盖印，0为不盖印
        /// 第0位表示整个文档
        /// 从1到31分别表示第1页到第31页
        /// </param>
        /// <returns></returns>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return axMINETIAPdfSeal1.Pdf_Sign() == 0;
        }
        /// <summary>
        /// 北京CA添加印章
        /// </summary>
        /// <param name="sealStartNo">哪个印章开始盖章，从0开始，0 = 默认，1 = 后印章,2 = 第3印章</param>
        /// <param name="pwd">印章控件用户密码,用于打开密码保护的印章文件</param>
        /// <param name="pages">盖章位置，坐标原点在pdf页框的左下角点。x , y表示坐标位置；width，height，图片的缩放大小</param>
        /// <param name="mode">骑缝章的模式 32位整数，32个二进制标记，1为盖印，0为不盖印</param>
        /// <param name="pos">位置是否来自于关键字，1=将根据关键字定位， 0=不定位</param>
        /// <param name="area">X,Y,Width,Height 相对于关键字的矩形位置</param>
        /// <returns>成功返回0,错误返回其他错误代码</returns>
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            // Returns the viewer's raw status code, so callers get the specific error rather than
            // a bool.
            return axMINETIAPdfSeal1.Pdf_Sign();
        }
        /// <summary>
        /// 提供对图片的操作接口。
        /// 在制定印章或坐标盖章时，可以通过这个接口进行image数据操作
        /// </summary>
        /// <param name="startPageNo">开始页码</param>
        /// <param name="endPageNo">结束页码,0=表示到结尾</param>
        /// <param name="index">哪个印章开始盖章，从0开始，0 = 默认，1 = 后印章,2 = 第3印章</param>
        /// <param name="pwd">印章控件用户密码,用于打开密码保护的印章文件</param>
        /// <param name="mode">骑缝章的模式 32位整数，32个二进制标记，1为盖印，0为不盖印 </param>
        /// <param name="pos">位置是否来自于关键字，1=将根据关键字定位， 0=不定位</param>
        /// <param name="area">X,Y,Width,Height 相对于关键字的矩形位置</param>
        /// <returns>成功返回0，错误则返回其他错误代码</returns>
        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return axMINETIAPdfSeal1.Pdf_Sign();
        }
        /// <summary>
        /// PDF另存为
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool SaveAs(string filename)
        {
            // With null or "", the file is saved to the path of the last successful LoadFile;
            // before any load that path is null and is passed through as it is.
            if (string.IsNullOrEmpty(filename))
                filename = currFileName;
            return (axMINETIAPdfSeal1.Pdf_Save_Path(filename) == 0);
        }
        /// <summary>
        /// 关闭Pdf文件，释放相关资源.
        /// </summary>
        /// <param name="closeType">关闭的类型.</param>
        /// <returns>成功:true；失败：false.</returns>
        public bool CloseDoc(int closeType)
        {
            // Clears the remembered path, so a later SaveAs with no name passes "" to the viewer;
            // it returns true for any closeType.
            currFileName = "";
            return true;
        }
        #endregion

        #region 事件

        public event ControlEventHandler    OnAddSignature;

        public event ControlEventHandler    OnDelSignature;

        private void EvtalinPdfControl_SizeChanged(object sender, EventArgs e)
        {
            // Runs on the viewer's own SizeChanged (wired in InitializeComponent): the viewer
            // takes the control's size, then page 0 is reloaded at (0, 0) to fit.
            this.axMINETIAPdfSeal1.Size = this.Size;
            axMINETIAPdfSeal1.Pdf_Reload_page(0, 0);//自适应
        }
        #endregion


        /// <summary>
        /// 文档是否已经包含了数字签名
        /// </summary>
        public bool IsHaveSigned
        {
            get {
                // True as soon as the viewer reports one or more seals; 0 seals gives false.
                return (SignatureCount() > 0);
            }
        }
        /// <summary>
        /// 签章数量.
        /// </summary>
        /// <returns></returns>
        public int SignatureCount()
        {
            // Comes straight from the viewer, so it matches the loaded document at the time of the
            // call.
            return axMINETIAPdfSeal1.Pdf_GetSealCount();
        }
        /// <summary>
        /// 获取签名.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string SignatureItem (int index)
        {
            return "";
        }

        /// <summary>
        /// 获取签名主题
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public  string SignatureItemSubject(int index)
        {
            return "";
        }

        #region 其他功能
        public bool HasValidKey()
        {
            try
            {
                return true;
            }
            catch (System.Exception ex)
            {
                _lastErrorMsg = ex.Message;
                return false;
            }
        }
        public string GetLastErrorMsg()
        {
            // Starts as "" and changes only in the catch blocks of InitializePdfComponent and
            // HasValidKey, so it can hold an older message.
            return _lastErrorMsg;
        }

        #region XM添加
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return true;
        }
        /// <summary>
        /// 获取印章坐标.
        /// </summary>
        public string  GetLastSignatureCoordinate()
        {
            // Returns the same fixed string whether or not anything has been signed.
            return "100*100";
        }
        /// <summary>
        /// 添加印章时是否包含时间戳.
        /// </summary>
        /// <param name="visible"></param>
        public void SetSignatureWithTimeVisible(bool visible)
        {
        }
        #endregion
        #endregion
        #region 并入的系统类方法
        /// <summary>
        /// 用于acom消除引用
        /// </summary>
        public void Dispose()
        {
            // Disposes the viewer and nulls the field, so a second call does nothing; any viewer
            // member used after this throws NullReferenceException.
            if (axMINETIAPdfSeal1 != null)
            {
                axMINETIAPdfSeal1.Dispose();
                axMINETIAPdfSeal1 = null;
            }
        }
        /// <summary>
        /// 普通预览状态下的pdf
        /// </summary>
        public void SetPreview()
        {
            // The setters run in this order, so ShowView = 0 still triggers Pdf_Show_Outline and
            // ShowToolBar = false hides the viewer's toolbar.
            this.ShowScrollBarButton = 1;
            this.ShowView = 0;
            this.ShowDefMenu = false;
            this.ShowToolBar = false;
            // This fills this control with the viewer; the control's own docking is the host's.
            this.Control.Location = new Point { X = 0, Y = 0 };
            axMINETIAPdfSeal1.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// 请使用此方式显示pdf签章
        /// </summary>
        public void SetSignView()
        {
            // Unlike SetPreview, this shows the toolbar and leaves the control's location and the
            // viewer's docking as they are.
            this.ShowToolBar = true;
            this.ShowDefMenu = false;
            this.ShowScrollBarButton = 1;
            this.ShowView = 128;
        }
        #endregion
    }
}
