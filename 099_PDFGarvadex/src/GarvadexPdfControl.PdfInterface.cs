/*
 * Wraps a hosted AxHWPostil ActiveX control in a UserControl that implements the IPdf interface,
 * forwarding most properties and calls straight to that control and turning its integer flags and
 * return codes into bools. LoadFile records the opened path in currFileName, SaveAs falls back to
 * that path when given no target, and CloseDoc clears it, so these three share state and their
 * call order matters. The control's NotifyAfterAction event is translated into OnAddSignature and
 * OnDelSignature so callers can react to signatures being added or removed. Resizing this control
 * resizes the hosted one to match.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxHWPOSTILLib;
using PDF.Interface;

namespace PDF.Garvadex
{
    public partial class GarvadexPdfControl : UserControl,PDF.Interface.IPdf
    {
        /// <summary>
        /// Set only by a successful LoadFile and cleared by a successful CloseDoc; SaveAs uses it
        /// both as the default target and to detect an overwrite of the open file.
        /// </summary>
        private string currFileName;//当前打开文件
        private System.ComponentModel.ComponentResourceManager resources;
        
        /// <summary>
        /// InitializeComponent creates the hosted control and wires its NotifyAfterAction event and
        /// this control's SizeChanged handler, so both are live once construction finishes.
        /// </summary>
        public GarvadexPdfControl()
        {
            InitializeComponent();            
        }

        #region Components

        bool _isInitSuccess=false;
        string _lastErrorMsg = "";
        #endregion

        #region IPDF start
        public string PdfType()
        {
            return GetPdfType();
        }

        /// <summary>
        /// Static so the type string can be read without creating a control; PdfType returns the
        /// same value.
        /// </summary>
        public static string GetPdfType()
        {
            return "PDF.Garvadex";
        }

        void _axHWPostil_SizeChanged(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// Action type 5 raises OnAddSignature and 4 raises OnDelSignature, and any other type is
        /// ignored. The hosted control is passed as sender and the event argument is always null,
        /// so handlers must not read it.
        /// </summary>
        void _axHWPostil_NotifyAfterAction(object sender, _DHWPostilEvents_NotifyAfterActionEvent e)
        {
            if (e.lActionType == 5)
            {
                if (OnAddSignature != null) OnAddSignature(sender, null);
            }
            if (e.lActionType == 4)
            {
                if (OnDelSignature != null) OnDelSignature(sender, null);
            }
        }
        
        
        /// <summary>
        /// 是否初始化成功
        /// </summary>
        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }

        /// <summary>
        /// Hides UserControl.Dock: reading or setting it acts on the hosted control's docking, not
        /// on this UserControl's.
        /// </summary>
        public DockStyle Dock { 
            get{return _axHWPostil.Dock;}
            set{_axHWPostil.Dock=value;}
        }
        public UserControl Control
        {
            get { return this; }
        }


        /// <summary>
        /// 隐藏配置项
        /// </summary>
        public int ShowView
        {
            get { return this._axHWPostil.ShowView; }
            set { this._axHWPostil.ShowView = value; }
        }

        /// <summary>
        /// 滚动条按钮
        /// </summary>
        public int ShowScrollBarButton
        {
            get { return this._axHWPostil.ShowScrollBarButton; }
            set { this._axHWPostil.ShowScrollBarButton = value; }
        }


        /// <summary>
        /// 是否隐现工具栏
        /// </summary>
        public bool ShowToolBar
        {
            // The control reports and takes this flag as an int, so any nonzero value reads as
            // true and writes map to 1 or 0.
            get { return (this._axHWPostil.ShowToolBar != 0); }
            set { this._axHWPostil.ShowToolBar = (value ? 1 : 0); }
        }

        /// <summary>
        /// 是否隐现菜单
        /// </summary>
        public bool ShowDefMenu
        {
            get { return (this._axHWPostil.ShowDefMenu != 0); }
            set { this._axHWPostil.ShowDefMenu = (value?1:0); }
        }


        /// <summary>
        /// 是否正在打开文件
        /// </summary>
        public bool IsOpening
        {
            // True only when the control returns exactly 1.
            get { return this._axHWPostil.IsOpening() == 1; }
        }

        /// <summary>
        /// 当前显示页
        /// </summary>
        public int CurrPage
        {
            get { return this._axHWPostil.CurrPage; }
            set { this._axHWPostil.CurrPage = value; }
        }

        /// <summary>
        /// 当前打开的文档页数
        /// </summary>
        public int PageCount
        {
            get { return this._axHWPostil.PageCount; }
        }


        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool LoadFile(string filename)
        {
            // A zero return or any exception yields false and leaves currFileName unchanged, so a
            // failed load keeps the previously recorded path.
            try
            {
                int ret = this._axHWPostil.LoadFile(filename);
                if (ret == 0) return false;

                currFileName = filename;
                return true;
            }catch{
                return false;
            }
        }


        /// <summary>
        /// 获取当前文档名字
        /// </summary>
        public string PathName
        {
            get { return this._axHWPostil.PathName; }
        }


        /// <summary>
        /// 添加骑缝章
        /// </summary>
        /// <returns></returns>
        public bool AddQiFengSeal()
        {
            // Needs an open document; the login must return 0 to continue, while AddQifengSeal
            // must return 1 to count as success.
            if (this._axHWPostil.IsOpened() != 0)
            {
                int ret = this._axHWPostil.Login("HWSEALDEMO**", 4, 65535, "DEMO", "");

                if (ret != 0) return false;


                int lPageCount = this._axHWPostil.PageCount;//取文档页数
                string PageNum = "";

                // Builds a comma-terminated list of pages 1 through PageCount - 1; with 4 pages
                // this gives "1,2,3,".
                for (int i = 1; i < lPageCount; i++)
                {
                    PageNum += (i) + ",";
                }

                // A one-page document returns false without placing any seal.
                if (lPageCount > 1)
                {
                    // Integer division, so with 3 pages the width is 33 and with 4 it is 25; this
                    // value and the page list are appended into the option string.
                    int lWidth = 100 / lPageCount;
                    
                    int ret2 = this._axHWPostil.AddQifengSeal(0, "0,25000,1,3," + lWidth + "," + PageNum + "", "", "AUTO_ADD_SEAL_FROM_PATH");

                    if (ret2 != 1)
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
            else return false;
        }


        /// <summary>
        /// 添加单页印章
        /// </summary>
        /// <returns></returns>
        public bool AddSeal()
        {
            // Returns true as soon as the login succeeds and CurrAction is set, so true only means
            // the control was switched into that action, not that a seal was placed.
            if (this._axHWPostil.IsOpened() != 0)
            {

                int ret = this._axHWPostil.Login("", 1, 65535, "", "");

                if (ret != 0) return false;

                this._axHWPostil.CurrAction = 2568;
                return true;
            }
            return false;


        }

        /// <summary>
        /// 签名被添加事件
        /// <remarks>新增与数据库关联</remarks>
        /// </summary>
        public event ControlEventHandler OnAddSignature;



        /// <summary>
        /// 签名被删除事件
        /// <remarks>删除与数据库关联</remarks>
        /// </summary>
        public event ControlEventHandler OnDelSignature;

        /// <summary>
        /// 保存到指定的文件（另存为）
        /// </summary>
        /// <param name="filename">目的文件名，如果为空表示覆盖当前文件</param>
        /// <returns>成功返回true，被拒密或者没修改过，则返回false</returns>
        public bool SaveAs(string filename)
        {
            // An empty or null target falls back to the file recorded by LoadFile; after CloseDoc
            // that is an empty string.
            if (String.IsNullOrEmpty(filename)) filename = currFileName;

            // Saving over the current file is skipped with false when the control reports the
            // document as already saved, so an unmodified document is not rewritten.
            if (filename == currFileName && _axHWPostil.IsSaved()!=0)
            {
                return false;
            }
            
            // A zero return from SaveTo means failure; the format argument is always "pdf".
            if (_axHWPostil.SaveTo(filename, "pdf", 0) == 0) return false;
            _axHWPostil.IsSaved();
            return true;            
       }
        /// <summary>
        /// 关闭文件
        /// </summary>
        /// <param name="closeType"></param>
        /// <returns></returns>
       public bool CloseDoc(int closeType)
       {
           // Only a nonzero result from the control clears currFileName, so a refused close keeps
           // the path for later SaveAs calls.
           if (_axHWPostil.CloseDoc(closeType) == 0)
               return false;
           else
           {
               currFileName = "";
               return true;
           }
       }

        /// <summary>
        /// 是否已经被签名
        /// </summary>
        public bool IsHaveSigned
        {
            // True whenever GetNoteNum(251) is nonzero; SignatureCount returns the same count
            // directly.
            get { return _axHWPostil.GetNoteNum(251)!=0; }
        }

        public int SignatureCount()
        {
            return this._axHWPostil.GetNoteNum(251);
        }
        public string SignatureItem(int index)
        {
            return "";
        }
        public string SignatureItemSubject(int index)
        {
            return "";
        }
        /// <summary>
        /// 获取最后一条什么信息
        /// </summary>
        /// <returns></returns>
        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }
        /// <summary>
        /// 添加水印
        /// </summary>
        /// <param name="text"></param>
        /// <param name="nstrok"></param>
        /// <param name="fontSize"></param>
        /// <param name="rotate"></param>
        /// <param name="back"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return true;
        }
        #endregion IPDF end

        #region IDisposable Members

        /// <summary>
        /// Disposes the hosted control and nulls the field so a second call skips it, then disposes
        /// the UserControl itself.
        /// </summary>
        public void Dispose()
        {
            if (_axHWPostil != null)
            {
                _axHWPostil.Dispose();
                _axHWPostil = null;
            }
            base.Dispose();
        }

        #endregion

        #region other

        /// <summary>
        /// 设计器设定的size有时候不准，使用这个重新设定一次
        /// </summary>
        private void ResetSize()
        {
            // Pins the hosted control to the origin and gives it this control's full size, so it
            // covers the whole UserControl.
            this._axHWPostil.Location = new Point(0, 0);
            this._axHWPostil.Size = this.Size;
        }

        /// <summary>
        /// Wired to SizeChanged in InitializeComponent, so every resize of this control resizes the
        /// hosted one too.
        /// </summary>
        private void GarvadexPdfControl_SizeChanged(object sender, EventArgs e)
        {
            ResetSize();
        }


        #endregion
    }

   
}
