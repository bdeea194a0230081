/*
 * Wraps an ActiveX PDF reader as a WinForms UserControl that implements IPdf, and most members
 * forward directly to the reader. When the reader reports that a seal was added or deleted, a 500
 * ms timer is started; its Tick refreshes the cached signature count and then raises
 * OnAddSignature or OnDelSignature with this control in the event arguments. LoadFile records the
 * open path that SaveAs and PathName rely on, and CloseDoc clears that path and the count again.
 */
using System;
using System.Windows.Forms;
using PDF.Interface;

namespace PDF.SZCA
{
    public partial class SZCAPdfControl : UserControl, IPdf
    {
        #region 成员
        /// <summary>
        /// Each timer works as a one-shot delay: its Tick handler stops it first, so one reader
        /// event produces one outgoing event.
        /// </summary>
        private Timer _timerForFireAddSign;
        private Timer _timerForFireDelSign;
        public event ControlEventHandler OnAddSignature = null;
        public event ControlEventHandler OnDelSignature = null;
        /// <summary>
        /// Set only by a successful LoadFile and reset to an empty string by CloseDoc; SaveAs uses
        /// it as the default target and as the comparison for whether a save is needed.
        /// </summary>
        private string _currFileName = null;
        private bool _isInitSuccess = false;
        /// <summary>
        /// -1 means no count has been read yet (after initialization or close); otherwise it caches
        /// the reader's last GetSealCount result.
        /// </summary>
        private int _signCount = 0;
        private string _lastErrorMsg = null;
        /// <summary>
        /// Only stored and returned here; nothing passes this value to the reader.
        /// </summary>
        private int _showScrollBarButton = 0;
        #endregion

        /// <summary>
        /// The designer code creates the reader and wires its AfterSign and AfterDeleteSeal events;
        /// the timers are built afterwards so the handlers below have them to start.
        /// </summary>
        public SZCAPdfControl()
        {
            InitializeComponent();
            _timerForFireAddSign = new Timer();
            _timerForFireAddSign.Interval = 500;
            _timerForFireAddSign.Tick += new EventHandler(_timerForAddSign_Tick);
            _timerForFireDelSign = new Timer();
            _timerForFireDelSign.Interval = 500;
            _timerForFireDelSign.Tick += new EventHandler(_timerForFireDelSign_Tick);
        }
        /// <summary>
        /// Subscribers receive the timer as sender, so the control must be read from
        /// ControlEventArgs; the count is refreshed before firing so handlers see the post-delete
        /// total.
        /// </summary>
        private void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
            _timerForFireDelSign.Stop();
            _signCount = SignatureCount();
            if (OnDelSignature != null)
            {
                ControlEventArgs ce = new ControlEventArgs(this);
                OnDelSignature(sender, ce);
            }
        }
        /// <summary>
        /// Same pattern as the delete tick: stop, re-read the seal count, then notify with this
        /// control wrapped in ControlEventArgs.
        /// </summary>
        private void _timerForAddSign_Tick(object sender, EventArgs e)
        {
            _timerForFireAddSign.Stop();
            _signCount = SignatureCount();
            if (OnAddSignature != null)
                OnAddSignature(sender, new ControlEventArgs(this));
        }
        #region IPdf 成员
        public string PdfType()
        {
            return GetPdfType();
        }
        public static string GetPdfType()
        {
            return "PDF.SZCA";
        }
        public void InitializePdfComponent()
        {
            try
            {
                // Marks the count as unknown until a document is loaded and SignatureCount is
                // queried.
                _signCount = -1;
                _isInitSuccess = true;
            }
            catch (Exception err)
            {
                _isInitSuccess = false;
                _lastErrorMsg = err.Message;
            }
        }
        /// <summary>
        /// 控件是否初始化成功
        /// </summary>
        public bool IsInitSuccess { get { return _isInitSuccess; } }

        /// <summary>
        /// 获取 确定控件停靠到父级容器位置
        /// </summary>
        public override DockStyle Dock { get { return base.Dock; } set { base.Dock = value; axSZPdfReader1.Dock = value; } }
        /// <summary>
        /// 获取 以UserControl的形式返回控件
        /// </summary>
        public UserControl Control { get { return this; } }
        /// <summary>
        /// 获取 pdf是否已经成功打开
        /// </summary>
        public bool IsOpening { get { return this.axSZPdfReader1.GetPageCount() > 0; } }
        /// <summary>
        /// 获取或设置 预览控件的工具条，缩略图，目录树界面
        /// </summary>
        public int ShowView
        {
            // Only the bookmark pane is mapped: any set value other than 1 hides it, so setting 2
            // reads back as 0.
            get { return axSZPdfReader1.ShowBookMark ? 1 : 0; }
            set { axSZPdfReader1.ShowBookMark = (1 == value); }
        }
        /// <summary>
        /// 获取或设置 预览控件显示现状的标志   0- 文件,目录/缩略图和超链接/缩略图 1- 文件,目录/缩略图 2- 目录/缩略图和超链接/缩略图 3- 目录/缩略图
        /// </summary>
        public int ShowScrollBarButton { get { return _showScrollBarButton; } set { _showScrollBarButton = value; } }
        /// <summary>
        /// 获取或设置 是否显示操作工具条
        /// </summary>
        public bool ShowToolBar { get { return this.axSZPdfReader1.ShowToolBar; } set { this.axSZPdfReader1.ShowToolBar = value; } }
        /// <summary>
        /// 获取或设置 是否显示自带菜单
        /// </summary>
        public bool ShowDefMenu { get { return true; } set { } }
        /// <summary>
        /// 获取或设置 文档的当前页码(索引值从1开始)
        /// </summary>
        public int CurrPage
        {
            // Page numbers are 1-based on both get and set; the setter passes zeros for GoToPage's
            // other two arguments.
            get { return this.axSZPdfReader1.GetCurPageNo(); }
            set { this.axSZPdfReader1.GoToPage(value, 0, 0); }
        }
        /// <summary>
        /// 获取 文档的总页数
        /// </summary>
        public int PageCount { get { return this.axSZPdfReader1.GetPageCount(); } }
        /// <summary>
        /// 打开文档
        /// </summary>
        /// <param name="filename">文件全路径</param>
        /// <returns>成功返回TRUE 否则返回FALSE</returns>
        public bool LoadFile(string filename)
        {
            // The reader reports success with 0; on any other code the previous path and count are
            // left unchanged.
            if (axSZPdfReader1.LoadFile(filename) == 0)
            {
                this._currFileName = filename;
                this._signCount = this.SignatureCount();
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取 当前打开的文件
        /// </summary>
        public string PathName { get { return this._currFileName; } }
        /// <summary>
        /// IPdf 添加骑缝章
        /// </summary>
        /// <returns>成功返回true 否则返回false</returns>
        public bool AddQiFengSeal()
        {
            // 添加骑缝章
            axSZPdfReader1.TriggerSign(3);
            // Returns true regardless of whether a seal is actually placed; completion is reported
            // later through AfterSign and OnAddSignature.
            return true;
        }
        /// <summary>
        /// 添加印章
        /// </summary>
        /// <returns>成功返回true 否则返回false</returns>
        public bool AddSeal()
        {
            // Like AddQiFengSeal but with mode 2; the result is likewise signalled later through
            // the AfterSign event.
            axSZPdfReader1.TriggerSign(2);
            return true;
        }
        /// <summary>
        /// IPdf 添加印章(单页加盖)
        /// </summary>
        /// <param name="picFilePath">图片路径</param>
        /// <param name="pwd">印章口令</param>
        /// <param name="position">坐标和大小(*,*,*,*)</param>
        /// <returns>成功返回true 否则返回false</returns>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            throw new Exception("未实现该接口");
        }
        /// <summary>
        /// IPdf 添加印章(多页加盖)
        /// </summary>
        /// <returns>成功返回>0，不成功则返回-1</returns>
        public int AddSeal(int sealStartNo
            , string pwd
            , string pages
            , int mode
            , string pos
            , string area)
        {
            throw new Exception("未实现该接口");
        }

        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            throw new Exception("未实现该接口");
        }
        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="filename">可以为null 如果为NULL则保存当前文件</param>
        /// <returns>成功返回true 否则返回false</returns>
        public bool SaveAs(string filename)
        {
            // A null or empty name means save over the current file. Example: with "a.pdf" open
            // and unmodified, SaveAs(null) returns false and writes nothing; SaveAs("b.pdf")
            // writes and returns true, but the current path stays "a.pdf".
            if (string.IsNullOrEmpty(filename))
                filename = _currFileName;
            // 如果新文件的文件名与当前文件名不相同 或 文件已被修改过
            if (filename != _currFileName || axSZPdfReader1.IsFileModified())
            {
                axSZPdfReader1.SaveFile(filename);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 关闭文档
        /// </summary>
        public bool CloseDoc(int closeType)
        {
            // closeType is not used; the path becomes an empty string rather than null, so
            // PathName returns "" after closing.
            this.axSZPdfReader1.UnloadFile();
            _currFileName = "";
            _signCount = -1;
            return true;
        }
        /// <summary>
        /// 是否有数字签名
        /// </summary>
        public bool IsHaveSigned { get { return this.SignatureCount() > 0; } }
        /// <summary>
        /// 数字签名个数
        /// </summary>
        /// <returns>返回签名的个数</returns>
        public int SignatureCount()
        {
            // Every call queries the reader and overwrites the cache, so IsHaveSigned and the
            // timer ticks also refresh _signCount.
            _signCount = this.axSZPdfReader1.GetSealCount();
            return _signCount;
        }
        public string SignatureItem(int index)
        {
            return "";
        }
        /// <summary>
        /// 印章的颁发者
        /// </summary>
        /// <returns>返回空字符串</returns>
        public string SignatureItemSubject(int index)
        {
            try
            {
            }
            catch
            {
            }
            return "";
        }
        /// <summary>
        /// 验证当前用户是否合法
        /// </summary>
        /// <returns>成功返回true 否则返回false</returns>
        public bool HasValidKey()
        {
            return true;
        }
        /// <summary>
        /// 当发生错误的时候返回错误原因
        /// </summary>
        /// <returns>错误原因</returns>
        public string GetLastErrorMsg()
        {
            // Set only by the catch in InitializePdfComponent; null until then.
            return _lastErrorMsg;
        }

        /// <summary>
        /// 事件盖章
        /// </summary>
        private void axSZCAPdfSignCtrl1_OnDoSealSuccess(object sender, EventArgs e)
        {
            // Starts the same delayed add-notification path as axSZPdfReader1_AfterSign.
            _timerForFireAddSign.Start();
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return true;
        }

        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        /// <summary>
        /// 设置为预览模式
        /// </summary>
        public void SetPreview()
        {
            // Preview and sign modes differ only in toolbar visibility.
            this.ShowToolBar = false;
        }

        /// <summary>
        /// 设置为签章模式
        /// </summary>
        public void SetSignView()
        {
            this.ShowToolBar = true;
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
        }

        #endregion

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Timers are stopped and disposed before the reader so that no pending Tick calls
            // GetSealCount on a disposed reader; nulling the field makes a second call skip this
            // block.
            if (axSZPdfReader1 != null)
            {
                _timerForFireAddSign.Stop();
                _timerForFireDelSign.Stop();
                _timerForFireAddSign.Dispose();
                _timerForFireDelSign.Dispose();
                axSZPdfReader1.Dispose();
                axSZPdfReader1 = null;
            }
        }
        #region 回调事件
        /// <summary>
        /// 添加操作完成触发
        /// </summary>
        private void axSZPdfReader1_AfterSign(object sender, AxSZPdfReaderLib._DSZPdfReaderEvents_AfterSignEvent e)
        {
            // The 500 ms delay means OnAddSignature fires after the reader's event handler has
            // returned, with the seal count re-read at that point.
            this._timerForFireAddSign.Start();
        }

        /// <summary>
        /// 删除操作完成后触发
        /// </summary>
        private void axSZPdfReader1_AfterDeleteSeal(object sender, AxSZPdfReaderLib._DSZPdfReaderEvents_AfterDeleteSealEvent e)
        {
            // Deferred like the add path so subscribers get the count after the deletion, read
            // when the timer ticks.
            _timerForFireDelSign.Start();
        }
        #endregion
    }
}
