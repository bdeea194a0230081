/*
 * Wraps an embedded PDF ActiveX viewer (axSPApplication1) in a WinForms user control that
 * implements PDF.Interface.IPdf. The constructor builds the viewer, keeps its iWebPDFFun interface
 * in m_iWebPDFFun and sets up tools and command bars. Nearly every member then forwards to that
 * interface. Native add and delete signature events each start a 500 ms timer; each tick stops its
 * timer, refreshes the cached count _signCount and raises the control's own OnAddSignature or
 * OnDelSignature. _signCount is -1 while no document is loaded, as set by InitializePdfComponent
 * and CloseDoc, and is refreshed by LoadFile, SignatureCount and the timer ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using iWebPDFAddinLib;


namespace PDF.Evtalin
{
    /// <summary>
    /// PDF控件.
    /// 对应iStylePDF版本的.
    /// </summary>
    public partial class EvtalinPdfControl : UserControl, PDF.Interface.IPdf
    {
        /// <summary>
        /// Path passed to the last successful LoadFile, reset to "" by CloseDoc; SaveAs uses it
        /// when no file name is given and to decide whether a save targets the open document.
        /// </summary>
        private string currFileName;
        /// <summary>
        /// Cached signature count; -1 means no signature data because no document is loaded,
        /// otherwise the value last read from the viewer.
        /// </summary>
        private int _signCount;
        /// <summary>
        /// Two timers delay OnAddSignature and OnDelSignature by 500 ms after the viewer's native
        /// event, so handlers run outside the ActiveX callback; several native events arriving
        /// before a tick lead to a single raised event.
        /// </summary>
        private System.Windows.Forms.Timer _timerForFireAddSign;
        private System.Windows.Forms.Timer _timerForFireDelSign;

        /// <summary>
        /// Function interface of the embedded viewer; all document, page, signature and watermark
        /// operations go through it.
        /// </summary>
        private IiWebPDFFun m_iWebPDFFun;

        public EvtalinPdfControl()
        {
            // Must run first: axSPApplication1 is created here, and the next line reads its
            // iWebPDFFun property.
            InitializeComponent();
            this.m_iWebPDFFun = (IiWebPDFFun)axSPApplication1.iWebPDFFun;

            this._timerForFireAddSign = new System.Windows.Forms.Timer();
            this._timerForFireAddSign.Interval = 500;//0.5秒
            this._timerForFireAddSign.Tick += new EventHandler(_timerForAddSign_Tick);

            this._timerForFireDelSign = new System.Windows.Forms.Timer();
            this._timerForFireDelSign.Interval = 500;
            this._timerForFireDelSign.Tick += new EventHandler(_timerForFireDelSign_Tick);

            this.m_iWebPDFFun.EnableTools("打开文档", 2);
            this.m_iWebPDFFun.EnableTools("关闭文档", 2);

            // HideMenuBarByName assigns its second argument as the bar's visibility, so these
            // calls make the main menu bar and the Comments and Annots bars invisible at startup.
            this.HideMenuBarByName("MenuBar", false);
            this.HideMenuBarByName("Comments", false);
            this.HideMenuBarByName("Annots", false);

            this.m_iWebPDFFun.EnableTools("OFD签章;OFD批量验证;OFD骑缝章", 2);

            this.m_iWebPDFFun.StartPageVisible = false;

            this.axSPApplication1.Options.TabBarVisible = false;//不显示*.pdf的窗口
        }

        void _timerForFireDelSign_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per Start call.
            this._timerForFireDelSign.Stop();

            this._signCount = m_iWebPDFFun.SignatureCount();
            if (OnDelSignature != null)
            {
                // The timer is passed as sender; the event arguments carry this control.
                ControlEventArgs args = new ControlEventArgs(this);
                OnDelSignature(sender, args);
            }
        }

        void _timerForAddSign_Tick(object sender, EventArgs e)
        {
            this._timerForFireAddSign.Stop();
            // The count is refreshed before handlers run, so a handler calling SignatureCount sees
            // the count after the change.
            this._signCount = m_iWebPDFFun.SignatureCount();
            if (OnAddSignature != null) OnAddSignature(sender, new ControlEventArgs(this));//执行此事件.
        }

        #region IPdf 成员

        public string PdfType()
        {
            return EvtalinPdfControl.GetPdfType();
        }

        /// <summary>
        /// Static so callers can read the type identifier without creating a control; PdfType
        /// returns the same string.
        /// </summary>
        public static string GetPdfType()
        {
            return "PDF.FenlaNia";
        }

        public void InitializePdfComponent()
        {
            try
            {
                this._signCount = -1;   //没有签章数据.
                this._isInitSuccess = true;
            }
            catch (Exception oerr)
            {
                this._isInitSuccess = false;
                this._lastErrorMsg = oerr.Message;
            }
        }

        private bool _isInitSuccess = false;
        public bool IsInitSuccess { get { return _isInitSuccess; } }

        /// <summary>
        /// Docking applies to this control; the embedded viewer stays docked to fill it.
        /// </summary>
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }
        public UserControl Control { get { return this; } }

        /// <summary>
        /// 文档是否已打开
        /// </summary>
        public bool IsOpening { get { return m_iWebPDFFun.PageCount > 0; } }

	    /// <summary>
	    /// Maps the viewer's side panel flag to an int: false gives 0, true gives 1.
	    /// </summary>
	    public int ShowView
	    {
		    get 
		    {
			    if (m_iWebPDFFun.ShowSides == false)
                    return 0;
                else
                    return 1;
		    }
		    set
		    {
			    // Only 0 hides the side panel; any other value shows it, so setting 2 and reading
			    // back gives 1.
			    if(value == 0)
                    m_iWebPDFFun.ShowSides = false;
                else    // 1 - 2
                    m_iWebPDFFun.ShowSides = true;
		    }
	    }
        private int viewMode;
        public int ShowScrollBarButton
        {
            get
            {
                return viewMode;
            }
            set
            {
                viewMode = value;
            }
        }
        public bool ShowToolBar
        {
            get { return m_iWebPDFFun.ShowTools; }
            set { m_iWebPDFFun.ShowTools = value; }
        }
        public bool ShowDefMenu
        {
            get { return m_iWebPDFFun.ShowMenus; }
            set { m_iWebPDFFun.ShowMenus = value; }
        }

        /// <summary>
        /// 当前页.
        /// </summary>
        public int CurrPage
        {
            get { return this.m_iWebPDFFun.CurPage; }
            set { this.m_iWebPDFFun.CurPage = value; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return this.m_iWebPDFFun.PageCount; }
        }

        /// <summary>
        /// 加载文件. 可以是PDF或者是ST格式.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadFile(string filename)
        {
            try
            {
                // A return of 0 from WebOpenLocalFile means the open failed; currFileName and
                // _signCount then keep their previous values.
                if (m_iWebPDFFun.WebOpenLocalFile(filename) == 0)
                    return false;
                this.currFileName = filename;

                this._signCount = m_iWebPDFFun.SignatureCount();//加载PDF文档的时候，将签章个数初始化.
                return true;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 返回文档的路径和文件名
        /// </summary>
        public string PathName
        {
            get
            {
                return this.m_iWebPDFFun.WebGetFilePath();
            }
        }

        /// <summary>
        /// 骑缝章.
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            return this.AddSeal();
        }

        /// <summary>
        /// 普通印章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            // Needs an open document (isOpen non-zero); the signing dialog result is success only
            // when non-zero. AddQiFengSeal also ends here.
            if (m_iWebPDFFun.isOpen != 0)
            {
                if (m_iWebPDFFun.ShowSignDlg(1) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据*.pic文件.
        /// </summary>
        /// <param name="picFilePath"></param>
        /// <param name="pwd"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            // Here a return of 0 from FastSignatureByImage counts as success, the opposite
            // convention of ShowSignDlg above.
            return this.m_iWebPDFFun.FastSignatureByImage(picFilePath, pwd, true) == 0;
        }
        /// <summary>
        /// 骑缝章
        /// </summary>
        /// <param name="sealStartNo"></param>
        /// <param name="pwd"></param>
        /// <param name="pages"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return m_iWebPDFFun.CreateSignaturePages(sealStartNo, pwd, pages, mode, pos, area);

        }

        /// <summary>
        /// 增加序列号印章
        /// </summary>
        /// <param name="startPageNo"></param>
        /// <param name="endPageNo"></param>
        /// <param name="index"></param>
        /// <param name="pwd"></param>
        /// <param name="mode"></param>
        /// <param name="pos"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        public int AddSeal(int startPageNo,int endPageNo,int index,string pwd,int mode,string pos,string area)
        {
            return this.m_iWebPDFFun.SeriesSignature(startPageNo,endPageNo,index,pwd,mode,pos,area);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="filename">如果filename是空或NULL，则保存到原来打开的文档上.</param>
        /// <returns></returns>
        public bool SaveAs(string filename)
        {
            // Example: after LoadFile("a.pdf") with no edits, SaveAs(null) resolves to "a.pdf",
            // finds DocumentModified == 0 and returns false without writing; SaveAs("b.pdf")
            // always issues a save and returns true.
            if (String.IsNullOrEmpty(filename)) filename = this.currFileName;
            if(filename == this.currFileName && m_iWebPDFFun.DocumentModified==0)
                return false;
            this.m_iWebPDFFun.WebSaveLocalFile(filename);//保存
            return true;
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        /// <param name="closeType">0：只关闭文档，不提示是否保存文档，一般是在保存后</param>
        /// <returns></returns>
        public bool CloseDoc(int closeType)
        {
            // When WebClose returns 0 the method returns false and leaves currFileName and
            // _signCount unchanged.
            if (this.m_iWebPDFFun.WebClose() == 0)//关闭文档
                return false;

            this.currFileName = "";//清空
            this._signCount = -1;   //将签章个数初始化.
            return true;
        }

        public bool IsHaveSigned
        {
            get
            {
                // Queries the viewer each time rather than the cached _signCount, so it is current
                // even before a timer tick.
                return this.m_iWebPDFFun.SignatureCount() != 0;
            }
        }

        /// <summary>
        /// 返回文档中的签章个数，不包括作废的
        /// </summary>
        /// <returns></returns>
        public int SignatureCount()
        {
            // Result is always the live count from the viewer; the cache is only overwritten when
            // it differs, for example -1 after CloseDoc becomes 0 or more on the next call.
            if(this._signCount != this.m_iWebPDFFun.SignatureCount())
                this._signCount = this.m_iWebPDFFun.SignatureCount();//返回文档中的签章个数，不包括作废的
            return this._signCount;
        }

        public string SignatureItem(int index)
        {
            return this.m_iWebPDFFun.SignatureItem(index);
        }

        /// <summary>
        /// 获取文档第index个签章的签章人.
        /// 如果获取失败(加密后签章?)，则返回空字符串.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string SignatureItemSubject(int index)
        {
            try
            {
                string xml = this.m_iWebPDFFun.SignatureItem(index);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                // Takes the first Subject element at any depth; a missing element makes node null,
                // and that exception, like malformed XML, ends in the catch and returns "".
                XmlNode node = doc.SelectSingleNode("//Subject");
                return node.InnerText;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 是否有验证通过的证书.
        /// </summary>
        /// <returns></returns>
        public bool HasValidKey()
        {
            try
            {
                // A key count above zero counts as having a valid key; exceptions from the viewer
                // are kept in _lastErrorMsg for GetLastErrorMsg and give false.
                int count = this.m_iWebPDFFun.GetKeyCount();
                return count > 0;
            }
            catch(Exception err)
            {
                this._lastErrorMsg = err.Message;
                return false;
            }
        }

        /// <summary>
        /// 添加签章.
        /// </summary>
        public event ControlEventHandler OnAddSignature;

        /// <summary>
        /// 删除签章.
        /// </summary>
        public event ControlEventHandler OnDelSignature;

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            // The watermark covers every page, from page 1 through the current PageCount.
            return this.m_iWebPDFFun.WateMark(1, this.m_iWebPDFFun.PageCount, text, nstrok, fontSize, rotate, back, x, y);
        }


        /// <summary>
        /// 获取最近一次的错误信息
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            return this._lastErrorMsg;
        }

        /// <summary>
        /// 是否显示时间. true为显示. false为隐藏.
        /// </summary>
        /// <param name="visible"></param>
        public void SetSignatureWithTimeVisible(bool visible)
        {
            // Showing the time sets five date parameters; hiding it sets only DateCheck, so the
            // other date parameters keep whatever values were set last.
            if (visible)
            {
                m_iWebPDFFun.SetSignatureParam("DateCheck", "TRUE", "");// 同时签名签时间

                m_iWebPDFFun.SetSignatureParam("DateFontSize", "0", "");// 默认与文字同大小

                m_iWebPDFFun.SetSignatureParam("DateAlign", "1", "");// 默认文字右上角，文字右边

                m_iWebPDFFun.SetSignatureParam("DataFmt", "4", "");

                m_iWebPDFFun.SetSignatureParam("DateFontColor", "255", "");
            }
            else
            {
                m_iWebPDFFun.SetSignatureParam("DateCheck", "FLASE", "");// 只签名不签时间
            }
        }

        /// <summary>
        /// 获取最近签章的坐标. 返回LLx,LLy,URx,URY空格分割.
        /// </summary>
        /// <returns></returns>
        public string GetLastSignatureCoordinate()
        {
            return "";
        }

        /// <summary>
        /// 设置为预览模式
        /// </summary>
        public void SetPreview()
        {
            // Preview hides the menu bar, DigitalSignature, Comments and Annots bars and makes the
            // viewing bars below visible.
            HideMenuBarByName("MenuBar", false);
            HideMenuBarByName("DigitalSignature", false);
            HideMenuBarByName("Comments", false);
            HideMenuBarByName("Annots", false);

            HideMenuBarByName("Rotate", true);
            HideMenuBarByName("Zoom", true);
            HideMenuBarByName("Standard", true);
            HideMenuBarByName("ViewContextMenu", true);
            HideMenuBarByName("Find", true);

            HideMenuBarByName("File", true);

            this.m_iWebPDFFun.SetSignatureParam("MenuDeleteSign", "FALSE", "");//不允许用户删除签章
        }

        /// <summary>
        /// 设置为签章结果查看模式(前一版本paper.libPdfView)
        /// </summary>
        public void SetSignView()
        {
            // Unlike SetPreview this makes the DigitalSignature bar visible and leaves MenuBar,
            // Comments and Annots as they were; the viewing bars are shown the same way.
            HideMenuBarByName("DigitalSignature", true);//工具栏
            
            HideMenuBarByName("Rotate", true);
            HideMenuBarByName("Zoom", true);
            HideMenuBarByName("Standard", true);
            HideMenuBarByName("ViewContextMenu", true);
            HideMenuBarByName("Find", true);

            HideMenuBarByName("File", true);

            this.m_iWebPDFFun.SetSignatureParam("MenuDeleteSign", "TRUE", "");//允许用户删除签章
        }
        #endregion

        private void evtalinPdfControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the viewer's size equal to this control's size whenever the control is
            // resized, together with its Fill docking.
            this.axSPApplication1.Size = this.Size;
        }

        private void axSPApplication1_OnAddSignature(object sender, AxiStylePDF._ISPApplicationEvents_OnAddSignatureEvent e)
        {
            // Only starts the timer; the public OnAddSignature event is raised from
            // _timerForAddSign_Tick once it fires.
            _timerForFireAddSign.Start();
        }

        private void axSPApplication1_OnDelSignature(object sender, AxiStylePDF._ISPApplicationEvents_OnDelSignatureEvent e)
        {
            // Only starts the timer; the public OnDelSignature event is raised from
            // _timerForFireDelSign_Tick once it fires.
            this._timerForFireDelSign.Start();
        }

        /// <summary>
        /// 最近一次错误信息
        /// </summary>
        private string _lastErrorMsg = "";

        private void HideMenuBarByName(string name, bool val)
        {
            // Walks every command bar and sets Visible to val on each whose Name matches exactly
            // (case-sensitive); all duplicates are changed, and an unknown name changes nothing.
            int count = this.axSPApplication1.CommandBars.Count;
            for (int i = 0; i < count; i++)
            {
                // Writes every command bar name to the console on each call, whether or not it
                // matches.
                System.Console.WriteLine(this.axSPApplication1.CommandBars[i].Name);
                if (name == this.axSPApplication1.CommandBars[i].Name)
                {
                    this.axSPApplication1.CommandBars[i].Visible = val;
                }
            }
        }

	}
}
