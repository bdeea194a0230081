/*
 * Wraps an ActiveX PDF signing viewer in a Windows Forms user control and exposes it through the
 * IPdf members: opening, paging, saving and closing files, placing seals and watermarks, and
 * reading back signature data. The constructor builds the inner control, and then
 * InitializePdfComponent must run to apply the license text and subscribe to the component's sign
 * and delete events. Those events are forwarded to OnAddSignature and OnDelSignature subscribers.
 * Seal positions travel as "x*y" strings, the same form GetLastSignatureCoordinate returns.
 * Several members catch failures and return false, 1 or an empty string instead, and some of them
 * keep the message for GetLastErrorMsg.
 */
using PDF.Interface;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Xml;

namespace PDF.GalriVo
{
    public class GalriVoPDFControl : UserControl, IPdf
    {
        /// <summary>
        /// The hosted ActiveX component that does the actual viewing and signing; nearly every
        /// member below delegates to it.
        /// </summary>
        private AxXSPDFComSDKEpLib.AxActiveX xsPDFax;
        private System.ComponentModel.IContainer components = null;

        public GalriVoPDFControl()
        {
            InitializeComponent();
        }
        public string PdfType()
        {
            return GalriVoPDFControl.GetPdfType();
        }

        public static string GetPdfType()
        {
            return "PDF.GalriVo";
        }

        public static string GetCALibPath()
        {
            string path = Application.StartupPath;
            // Takes the first occurrence of "utils", and only when it is past position 0, so a
            // start-up path beginning with it is left whole.
            int index = path.IndexOf("utils");
            if (index > 0)
            {
                path = path.Substring(0, index);
            }

            if (!path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CA") && !path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar).EndsWith("CALibs"))
            {
                return Path.Combine(path, "CA\\");
            }

            return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        private bool _isInitSuccess = false;
        public void InitializePdfComponent()
        {
            try
            {
                string lisencePath = Path.Combine(GetCALibPath(), "galriVoPdfControl.license");
                // Falls back to this built-in text when no license file sits in the library
                // folder.
                string lisence = "YOUR_LICENSE_KEY";
                if (File.Exists(lisencePath))
                {
                    using (StreamReader srFile = new StreamReader(lisencePath, Encoding.UTF8))
                    {
                        lisence = srFile.ReadToEnd();
                    }
                }
                // The license is applied before any event wiring, so a failure here leaves both
                // events unsubscribed and the flag false.
                xsPDFax.FX_SignPDF_AddAboutLicense(lisence);

                _isInitSuccess = true;

                // Removing before adding keeps each handler subscribed once even if this method is
                // called more than once.
                this.xsPDFax.AfterSignPDF -= new System.EventHandler(this.xsPDFax_AfterSignPDF);
                this.xsPDFax.AfterDelSignature -= new System.EventHandler(this.xsPDFax_AfterDelSignature);
                xsPDFax.AfterSignPDF += new System.EventHandler(this.xsPDFax_AfterSignPDF);
                xsPDFax.AfterDelSignature += new System.EventHandler(this.xsPDFax_AfterDelSignature);
            }
            catch (Exception e)
            {
                // Also reached if the event wiring throws after the flag was set true, so the flag
                // never reports success for a half-done setup.
                _isInitSuccess = false;
                _lastErrorMsg = e.Message;
            }
        }

        /// <summary>
        /// Backing delegates for the public events, whose custom add and remove accessors write
        /// here; they only fire once InitializePdfComponent has hooked the component's events.
        /// </summary>
        private ControlEventHandler OnAddSignatureEventHandler;
        private ControlEventHandler OnDelSignatureEventHandler;

        private void xsPDFax_AfterDelSignature(object sender, EventArgs e)
        {
            if (OnDelSignatureEventHandler != null)
                OnDelSignatureEventHandler(this, new ControlEventArgs(this));
        }

        private void xsPDFax_AfterSignPDF(object sender, EventArgs e)
        {
            // Like OnDelSignature, this event passes this control as sender and in the event args.
            if (OnAddSignatureEventHandler != null)
                OnAddSignatureEventHandler(this, new ControlEventArgs(this));


        }
        public bool IsInitSuccess
        {
            get { return _isInitSuccess; }
        }
        private string _currFileName = null;

        //
        // 摘要:
        //     获取或设置 System.Windows.Forms.Control 停靠到其父容器的边缘以及停靠时如何调整大小。
        //
        // 返回结果:
        //     System.Windows.Forms.DockStyle 值之一。默认值为 System.Windows.Forms.DockStyle.None。System.Windows.Forms.DockStyle
        //     为下列值之一： /// Value- Description /// /// /// System.Windows.Forms.DockStyle.None
        //     - /// System.Windows.Forms.Control 的调整大小与重新定位不会随父级改变而随之改变。 /// /// /// /// System.Windows.Forms.DockStyle.Bottom
        //     - /// System.Windows.Forms.Control 停靠在其父容器的底部，并且之后调整宽度以填满容器客户端区域的底部。
        //     /// /// /// /// System.Windows.Forms.DockStyle.Fill - /// /// System.Windows.Forms.Control
        //     停靠在其父容器的所有边缘。 /// /// /// /// System.Windows.Forms.DockStyle.Left - /// /// System.Windows.Forms.Control
        //     停靠在其父容器的左边缘，并且只调整高度以适应该容器。 /// /// /// /// System.Windows.Forms.DockStyle.Right
        //     - /// System.Windows.Forms.Control 停靠在其父容器的右边缘，并且之后调整高度以填满容器客户端区域的右侧。 ///
        //     /// /// /// System.Windows.Forms.DockStyle.Top - /// System.Windows.Forms.Control
        //     停靠在其父容器的顶部，并且之后调整宽度以填满容器客户端区域的上部。
        //
        // 异常:
        //   System.ComponentModel.InvalidEnumArgumentException:
        //     指定的值不是 System.Windows.Forms.DockStyle 中的值。
        public override DockStyle Dock
        {
            // Docking applies to the UserControl itself, and the inner ActiveX control stays
            // filled inside it.
            get
            {
                return base.Dock;
            }

            set
            {
                base.Dock = value;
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
                // An open document is inferred from a non-empty current file path; null or empty
                // means nothing is loaded.
                return !string.IsNullOrEmpty(this.xsPDFax.GetCurrentFilePath());
            }
        }
        public int ShowView
        {
            get
            {
                // Always reports 0; the setter below only acts on 1 and makes no call for any
                // other value.
                return 0;
            }

            set
            {
                //ShowView
                // 0：  默认（显示工具栏、目录、书签等）
                // 1：  只显示书签
                if (value == 1)
                    this.xsPDFax.ShowBookmark(true);
                return;
            }
        }
        public int ShowScrollBarButton
        {
            get
            {
                // Getter is a constant and the setter makes no call, so this setting has no effect
                // on the component.
                return 0;
            }

            set
            {
                //ShowScrollBarButton
                // 0：  显示滚动条按钮及功能（默认）
                // 1：  不显示
                return;
            }
        }

        /// <summary>
        /// Caches the last value set, because the getter does not query the component; it starts
        /// false regardless of the component's own initial toolbar state. If the component call
        /// throws, the cache is not updated.
        /// </summary>
        private bool _showToolBar = false;
        public bool ShowToolBar
        {
            get
            {
                return _showToolBar;
            }

            set
            {
                this.xsPDFax.ShowToolBar(value);
                _showToolBar = value;
                return;
            }
        }

        public bool ShowDefMenu
        {
            get
            {
                // Constant getter and a setter that makes no call, so the default menu is never
                // changed here.
                return false;
            }

            set
            {
                //ShowDefMenu
                // false：  不显示缺省菜单
                // true：  显示
                return;
            }
        }
        public int CurrPage
        {
            get
            {
                // Returns one less than the component's page number, so a reported 1 reads as 0.
                return this.xsPDFax.GetCurPageNo() - 1;
            }
            set
            {
                this.xsPDFax.GoToPage(value);
                return;
            }
        }
        public int PageCount
        {
            get
            {
                return this.xsPDFax.PageCount;
            }
        }
        public bool LoadFile(string filename)
        {
            // Opens with an empty second argument and returns the component's success flag.
            return this.xsPDFax.OpenFile(filename, "");
        }
        public string PathName
        {
            get
            {
                return this.xsPDFax.GetCurrentFilePath();
            }
        }
        public bool AddQiFengSeal()
        {
            return this.xsPDFax.XSShowSealDlg() == 0;
        }
        public bool AddSeal()
        {
            return this.xsPDFax.XSShowSealDlg() == 0;
        }
        public bool AddSeal(string picFilePath, string pwd, string position)
        {
            string picFileName = Path.GetFileName(picFilePath);
            // Only the file name part is passed as the seal's display name, e.g. "C:\seals\a.png"
            // gives "a.png".
            return this.xsPDFax.SetShowSealDlgParamEx(picFilePath, picFileName, 1, 0, 0, "") == 0;
        }

        public int AddSeal(int sealStartNo, string pwd, string pages, int mode, string pos, string area)
        {
            try
            {
                // pos must be "x*y" with dot decimals, e.g. "120.5*300" gives left 120.5 and top
                // 300 in any locale thanks to the invariant culture. A null pos, a missing '*' or
                // an unparsable number throws and falls through to return 1.
                string[] position = pos.Split('*');
                float left = float.Parse(position[0], CultureInfo.InvariantCulture);
                float top = float.Parse(position[1], CultureInfo.InvariantCulture);
                // Result code is 0 for success and 1 otherwise.
                return this.xsPDFax.AddSignatureFromNormalTypeEx(0, left, top, 0, pwd) ? 0 : 1;
            }
            catch
            {
            }

            return 1;
        }
        public int AddSeal(int startPageNo, int endPageNo, int index, string pwd, int mode, string pos, string area)
        {
            try
            {
                string[] p = pos.Split('*');

                float left = float.Parse(p[0], CultureInfo.InvariantCulture);
                float top = float.Parse(p[1], CultureInfo.InvariantCulture);

                // Same "x*y" parsing as the overload above, but the seal is placed across the
                // given page range from a file.
                var retSt = this.xsPDFax.AddSignatureFromFile(startPageNo, endPageNo, left, top, 1, pwd);
                return retSt ? 0 : 1;
            }
            catch
            {
            }

            return 1;
        }
        public bool SaveAs(string filename)
        {
            try
            {
                this.xsPDFax.SaveAs(filename);
                return true;
            }
            catch (Exception exp)
            {
                // Keeps the message for GetLastErrorMsg and reports failure instead of throwing.
                _lastErrorMsg = exp.Message;
            }

            return false;
        }
        public bool CloseDoc(int closeType)
        {
            // Returns true whatever closeType is; an exception from CloseFile is not caught here.
            this.xsPDFax.CloseFile();
            return true;
        }
        public bool IsHaveSigned
        {
            get
            {
                // Asks the component for the count each time rather than caching it.
                return this.xsPDFax.Ep_GetSignatureCount() > 0;
            }
        }
        public int SignatureCount()
        {
            return this.xsPDFax.Ep_GetSignatureCount();
        }
        public string SignatureItem(int index)
        {
            return this.xsPDFax.GetSignatureInfo(index);
        }
        public bool HasValidKey()
        {
            try
            {
                // Component errors while checking the key are recorded and read as no key.
                return this.xsPDFax.USBKeyReady();
            }
            catch (Exception exp)
            {
                _lastErrorMsg = exp.Message;
            }
            return false;
        }

        /// <summary>
        /// Holds the message from the most recent caught failure; successful calls do not reset it.
        /// </summary>
        private string _lastErrorMsg = "";
        public string GetLastErrorMsg()
        {
            return _lastErrorMsg;
        }

        public string GetLastSignatureCoordinate()
        {
            try
            {
                string sealInfo = xsPDFax.XS_API_GetSealInfo(2001);
                // The component returns Base64 text that decodes to UTF-8 XML.
                byte[] byteRetStr = Convert.FromBase64String(sealInfo);

                string retStr = Encoding.UTF8.GetString(byteRetStr);

                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(retStr);

                // Takes the first xpos and ypos elements anywhere in the document; a missing one
                // yields null and the exception sends control to the empty-string return.
                XmlNode xNode = xDoc.SelectSingleNode("//xpos");
                string xpos = xNode.InnerText;


                xNode = xDoc.SelectSingleNode("//ypos");
                string ypos = xNode.InnerText;

                // Same "x*y" form the AddSeal overloads parse, so the value can be passed back to
                // them.
                return xpos + "*" + ypos;
            }
            catch
            {
            }

            return "";
        }

        public event ControlEventHandler OnAddSignature
        {
            add
            {
                OnAddSignatureEventHandler += value;
            }

            remove
            {
                OnAddSignatureEventHandler -= value;
            }
        }

        public bool AddWaterMark(string text, int nstrok, int fontSize, int rotate, bool back, int x, int y)
        {
            // Converts a percentage to a fraction, e.g. 50 becomes 0.5f.
            float     strok = nstrok / 100.0f;

            // Pages are numbered from 1 and cast to short, and each page gets the watermark once.
            // A negative x or y means no chosen position (the callers pass -1), and 200 is used.
            for (int i = 1; i <= PageCount; i++)
            {
                // PageCount is read again on every pass, and rotate is cast to short.
                xsPDFax.XSAddWaterMark3((short)i, text, x < 0 ? 200 : x, y < 0 ? 200 : y, strok, 1, (short)rotate);
            }
          
            return true;
        }

        public void SetSignatureWithTimeVisible(bool visible)
        {
            // 第一个参数：true - 显示坐标, false - 不显示坐标
            // 第二个参数：true - 显示时间；false - 不显示时间
            // 第三个参数：true - 显示证书持有者(签章人);
            // 第四个参数：true - 显示颁发者；
            // 第五个参数：true -
            // 显示证书有效期，false - 不显示； 
            // 第六个参数：true - 显示证书链编号；
            // 第七个参数：true - 显示错误信息，false – 不显示。  
            xsPDFax.InitSignatureParameter(false, visible, false, false, false, false, false);
            return;
        }
        /// <summary>
        /// 设置为预览模式
        /// </summary>
        public void SetPreview()
        {
            // Goes through the property rather than the component, so the cached toolbar state
            // stays in step.
            this.ShowToolBar = false;
        }

        /// <summary>
        /// 设置为签章模式
        /// </summary>
        public void SetSignView()
        {
            this.ShowToolBar = true;
        }

        public string SignatureItemSubject(int index)
        {
            // Returns an empty string for any index.
            return "";
        }

        public event ControlEventHandler OnDelSignature
        {
            add
            {
                OnDelSignatureEventHandler += value;
            }

            remove
            {
                OnDelSignatureEventHandler -= value;
            }
        }
        private void GalriVoPDFControl_SizeChanged(object sender, EventArgs e)
        {
           // Keeps the hosted component the same size as this control whenever this control is
           // resized.
           xsPDFax.Size = this.Size;
        }

        /// <summary>
        /// Declared new, so it runs only when called through a GalriVoPDFControl reference; calls
        /// through Control or IDisposable reach the base Dispose instead. The null check makes a
        /// second call do nothing.
        /// </summary>
        public new void Dispose()
        {
            if (xsPDFax!= null)
            {
                this.xsPDFax.Dispose();
                xsPDFax = null;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalriVoPDFControl));
            this.xsPDFax = new AxXSPDFComSDKEpLib.AxActiveX();
            ((System.ComponentModel.ISupportInitialize)(this.xsPDFax)).BeginInit();
            this.SuspendLayout();
            // 
            // xsPDFax
            // 
            this.xsPDFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xsPDFax.Enabled = true;
            this.xsPDFax.Location = new System.Drawing.Point(0, 0);
            this.xsPDFax.Name = "xsPDFax";
            this.xsPDFax.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("xsPDFax.OcxState")));
            this.xsPDFax.Size = new System.Drawing.Size(708, 383);
            this.xsPDFax.TabIndex = 0;
            // 
            // GalriVoPDFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xsPDFax);
            this.Name = "GalriVoPDFControl";
            this.Size = new System.Drawing.Size(708, 383);
            this.SizeChanged += new System.EventHandler(this.GalriVoPDFControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.xsPDFax)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
