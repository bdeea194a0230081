/*
 * Wraps an ActiveX PDF viewer in an AxHost so the rest of the program can use it through the
 * PDF.Interface.IPdf contract. The constructor builds and docks the viewer. Every document
 * operation that calls into the viewer goes through invokeMethod, which calls a named method on
 * the viewer's underlying COM object by name. Each such wrapper catches exceptions, logs them,
 * stores the message for GetLastErrorMsg and returns a neutral value such as false, 0 or nothing.
 * The viewer's sign and remove events are re-raised as OnAddSignature and OnDelSignature, and
 * currFileName tracks the loaded document between LoadFile and CloseDoc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Reflection;
using Comm.Library.Log;

namespace PDF.QuaveVan
{
    public class QuaveVanPdfControl : UserControl, PDF.Interface.IPdf
    {
        /// <summary>
        /// Path of the loaded document. It is null before any load and "" after CloseDoc, and
        /// CloseDoc treats both as nothing open.
        /// </summary>
        private string currFileName;
        private AxcalnoNor.AxCPdfWnd axCPdfWnd1;
        private bool _isInitSuccess = false;
        /// <summary>
        /// Holds the message of the most recently caught exception. A later successful call does
        /// not clear it, so it may describe an older failure.
        /// </summary>
        private string _lastErrorMsg = "";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both events are re-raised from the viewer's AfterRemove and AfterSign handlers, so the
        /// sender is the viewer rather than this control and the event args are null.
        /// </summary>
        public event ControlEventHandler OnDelSignature;
        public event ControlEventHandler OnAddSignature;

        public QuaveVanPdfControl()
        {
            // This runs first so that this control's font and size are set
            // before the viewer is added.
            InitializeComponent();
            // Reads this type's designer resources, used here only to fetch the viewer's saved
            // OcxState.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuaveVanPdfControl));
            // The ActiveX host is created in code. The BeginInit/EndInit pair around the property
            // setup lets OcxState be applied before the underlying control is created.
            this.axCPdfWnd1 = new AxcalnoNor.AxCPdfWnd();
            ((System.ComponentModel.ISupportInitialize)(this.axCPdfWnd1)).BeginInit();
            this.SuspendLayout();
            this.axCPdfWnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axCPdfWnd1.Enabled = true;
            this.axCPdfWnd1.Location = new System.Drawing.Point(0, 0);
            this.axCPdfWnd1.Name = "axCPdfWnd1";
            // Restores the viewer's persisted ActiveX property state from the resource entry named
            // "axCPdfWnd1.OcxState".
            this.axCPdfWnd1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCPdfWnd1.OcxState")));
            this.axCPdfWnd1.Size = new System.Drawing.Size(917, 576);
            this.axCPdfWnd1.TabIndex = 1;
            // These handlers forward the viewer's sign and remove notifications to this control's
            // public events.
            this.axCPdfWnd1.AfterSign += new System.EventHandler(this.axCPdfWnd1_AfterSign);
            this.axCPdfWnd1.AfterRemove += new System.EventHandler(this.axCPdfWnd1_AfterRemove);
            this.Controls.Add(this.axCPdfWnd1);
            ((System.ComponentModel.ISupportInitialize)(this.axCPdfWnd1)).EndInit();
            // Subscribed once the viewer exists: the handler resizes it.
            this.SizeChanged += new System.EventHandler(this.QuaveVanPdfControl_SizeChanged);
            // ResumeLayout(false) resumes layout without forcing an immediate pass, so Dock.Fill
            // sizes the viewer on the next layout.
            this.ResumeLayout(false);
            // Reached only when nothing above threw, so any constructed instance reports
            // IsInitSuccess as true.
            _isInitSuccess = true;
        }

        #region IPdf接口定义
        public bool AddQiFengSeal()
        {
            return false;
        }

        public bool AddSeal()
        {
            try
            {
                // Calls the viewer's "stamp" method with no arguments. True only means the call
                // returned without an exception, not that a seal was placed.
                invokeMethod("stamp");//盖章       
                return true;
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling stamp method:", e);
                return false;
            }
        }

        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            return false;
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            return false;
        }
        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            return 0;
        }

        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            return 0;
        }

        public bool CloseDoc(int closeType)
        {
            try
            {
                // With no document loaded there is nothing to close, so this succeeds without
                // calling the viewer.
                if(string.IsNullOrEmpty(currFileName))
                {
                    return true;
                }
                invokeMethod("closeFile", new object[] { false });//关闭
                // The name is cleared only after closeFile returns, so PathName still points at
                // the document if closing throws.
                currFileName = "";
                return true;
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling closeFile method:", e);
                return false;
            }
        }

        public String GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }
        public string GetLastSignatureCoordinate()
        {
            return "";
        }
        public bool HasValidKey()
        {
            return true;
        }
        public void InitializePdfComponent()
        {
        }

        public bool IsInitSuccess
        {
            get
            {
                return _isInitSuccess;
            }
        }

        public bool IsOpening
        {
            get
            {
                try
                {
                    // A document counts as open when the viewer reports at least one page. Any
                    // failure, including a non-int result that fails the cast, reads as not open.
                    return (int)invokeMethod("getPageCount") > 0;
                }
                catch (Exception e)
                {
                    _lastErrorMsg = e.Message;
                    LogHelper.WriteLog("Exception calling (IsOpening)getPageCount method:", e);
                    return false;
                }
            }
        }

        public bool LoadFile(string filename)
        {
            try
            {
                
                invokeMethod("load", new object[] { filename });//载入 
                // The name is stored only after load returns, so a failed load keeps the previous
                // PathName.
                currFileName = filename;
                return true;
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling load method:", e);
                return false;
            }
        }
        public String PdfType()
        {
            return "PDF.QuaveVan";
        }
        public bool SaveAs(string filename)
        {
            try
            {
                // Passes the target path to the viewer's save. True means the call did not throw.
                invokeMethod("save", new object[] { filename });//保存
                return true;
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling save method:", e);
                return false;
            }
        }

        public int ShowView
        {
            get; set;
        }

        public int ShowScrollBarButton
        {
            get; set;
        }
        public void SetPreview()
        {
            try
            {
                // Turns off the menus and toolbar buttons for a read-only view. Json.NET
                // serializes the dictionary to a flat JSON object such as
                // {"enableFileMenu":false,...}, which the viewer's setUIProperties receives as a
                // string. Errors are only recorded, since the method returns nothing.
                Dictionary<string, bool> uiProperties = new Dictionary<string, bool>
                {
                    { "enableFileMenu", false },
                    { "enableSealMenu", false },
                    { "enableHelpMenu", false },
                    { "enableToolBarSave", false },
                    { "enableToolBarSaveAs", false },
                    { "enableToolBarPrint", false },
                    { "enableToolBarHandSign", false },
                    { "enableToolBarKeyWord", false },
                    { "enableToolBarMutiSign", false },
                    { "enableToolBarRidingSign", false },
                    { "enableToolBarSign", false },
                    { "enableToolBarVerify", false },
                    { "enableMainPage", false },
                    { "enableLogo", false }
                };
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(uiProperties);
                invokeMethod("setUIProperties", new object[] { jsonString });
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling setUIProperties method:", e);
            }
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
        }

        public void SetSignView()
        {
            try
            {
                // Differs from SetPreview in two ways: enableEditMenu and enableSealMenu are true,
                // so the edit and seal menus stay available, and enableMainPage is not sent at
                // all.
                Dictionary<string, bool> uiProperties = new Dictionary<string, bool>
                {
                    { "enableFileMenu", false },
                    { "enableEditMenu", true },
                    { "enableHelpMenu", false },
                    { "enableToolBarSave", false },
                    { "enableToolBarSaveAs", false },
                    { "enableToolBarPrint", false },
                    { "enableToolBarHandSign", false },
                    { "enableToolBarKeyWord", false },
                    { "enableSealMenu", true },
                    { "enableToolBarSign", false },
                    { "enableToolBarMutiSign", false },
                    { "enableToolBarRidingSign", false },
                    { "enableToolBarVerify", false },
                    { "enableLogo", false }
                };
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(uiProperties);
                invokeMethod("setUIProperties", new object[] { jsonString });
            }
            catch (Exception e)
            {
                _lastErrorMsg = e.Message;
                LogHelper.WriteLog("Exception calling setUIProperties method:", e);
            }
        }

        public bool ShowDefMenu
        {
            get; set;
        }

        public bool ShowToolBar
        {
            get; set;
        }

        public int CurrPage
        {
            get
            {
                try
                {
                    // Returns the viewer's page index as it comes, or 0 on failure.
                    return (int)invokeMethod("getPageIndex");
                }
                catch (Exception e)
                {
                    _lastErrorMsg = e.Message;
                    LogHelper.WriteLog("Exception calling getPageIndex method:", e);
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Passes value unchanged to goToPage. A failed jump is logged and recorded,
                    // but the caller is not told.
                    invokeMethod("goToPage", new object[] { value });
                }
                catch (Exception e)
                {
                    _lastErrorMsg = e.Message;
                    LogHelper.WriteLog("Exception calling goToPage method:", e); 
                }
            }
        }

        public int PageCount
        {
            get
            {
                try
                {
                    // Returns 0 both for an empty document and for a failed call, so this value
                    // alone cannot tell them apart. GetLastErrorMsg may hold the reason.
                    return (int)invokeMethod("getPageCount");
                }
                catch (Exception e)
                {
                    _lastErrorMsg = e.Message;
                    LogHelper.WriteLog("Exception calling getPageCount method:", e);
                    return 0;
                }
            }
        }

        public string PathName
        {
            get
            {
                return currFileName;
            }
        }
        public bool IsHaveSigned
        {
            get
            {
                try
                {
                    // The result must be a boxed bool. Anything else throws InvalidCastException,
                    // which is caught below and gives false.
                    return (bool)invokeMethod("isSigned");
                }
                catch (Exception e)
                {
                    _lastErrorMsg = e.Message;
                    LogHelper.WriteLog("Exception calling isSigned method:", e);
                    return false;
                }
            }
        }

        public int SignatureCount()
        {
            try
            {
                // Failures here are only logged, and _lastErrorMsg keeps whatever it held before.
                return (int)invokeMethod("getSealNumsOfDocument");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("Exception calling getSealNumsOfDocument method:", e);
                return 0;
            }
        }

        public string SignatureItem(int index)
        {
            return "";
        }

        public string SignatureItemSubject(int index)
        {
            return "";
        }

        public UserControl Control
        {
            get
            {
                return this;
            }
        }
        #endregion

        //特殊调用处理示列
        private object invokeMethod(string fnName)
        {
            // A null objParams makes the viewer method run with no arguments.
            return invokeMethod(fnName,null);
        }
        private object invokeMethod(string fnName, object[] objParams)
        {
            //这里假设onctrol的CLSID为80699FE6-C4F4-44EE-BE77-9D4D10D9CB10
            Type tp = Type.GetTypeFromCLSID(new Guid("80699FE6-C4F4-44EE-BE77-9D4D10D9CB10"));
            // Resolves a Type from the fixed CLSID on every call, then invokes fnName by name on
            // the COM object returned by GetOcx(). Exceptions from the lookup or from the invoked
            // method reach the caller, which is why each IPdf wrapper catches Exception.
            return tp.InvokeMember(
                                    fnName,
                                    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod,
                                    null,
                                    this.axCPdfWnd1.GetOcx(),
                                    objParams
                                 );
        }


        private void axCPdfWnd1_AfterRemove(object sender, EventArgs e)
        {
            // Null EventArgs are passed on, so subscribers must not read e.
            if (OnDelSignature != null) OnDelSignature(sender, null);
        }

        private void axCPdfWnd1_AfterSign(object sender, EventArgs e)
        {
            if (OnAddSignature != null) OnAddSignature(sender, null);
        }

        private void QuaveVanPdfControl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the viewer the same size as this control whenever this control is resized.
            axCPdfWnd1.Size = new Size(this.Size.Width,this.Size.Height);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it exists. base.Dispose then disposes the child
            // controls, including the viewer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called first in the constructor. It sets font-based autoscaling with 7x17 base
        /// dimensions and a default size of 843x533, which differs from the viewer's initial
        /// 917x576 until layout or SizeChanged resizes the viewer.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "QuaveVanPdfControl";
            this.Size = new System.Drawing.Size(843, 533);
            this.ResumeLayout(false);
        }
    }
}
