/*
 * Main window for the view mode of the bid-file tool, normally reached through the single
 * Instance. The constructor builds the designer layout and deletes WELRITEC.BidLibrary.dll from
 * the startup folder if it exists. It also centres the window when its X or Y is 0 and shows the
 * tender and package title. On Load it closes the data-prepare screen, loads the logo files,
 * builds the navigation strip with CreateViewNaviList and selects step 1. Each selected step's
 * editor form is then embedded into panelMain, initialised only the first time, and brought to the
 * front; ShowTitle shortens and positions the two title labels again on every size change.
 */
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.Res;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.FrmMessageBox;
using Application = System.Windows.Forms.Application;


namespace WELRITEC.BidFileMakingTool.View
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public class FrmViewMain : SkinForm.FormUI.FrmSkin
    {
        #region ========菜单（单例）========

        /// <summary>
        /// Lock object used while creating the single instance.
        /// </summary>
        private static readonly Object _obj = new object();

        private static FrmViewMain instance = null;
        /// <summary>
        /// The first read creates the form and registers it as LoadHelper.ParentForm and
        /// BidFileMakerHelper.BidFileMakerMainForm; later reads return the same object.
        /// </summary>
        public static FrmViewMain Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new FrmViewMain();
                        FormBase.Common.LoadHelper.ParentForm = instance;
                        BidFileMakerHelper.BidFileMakerMainForm = instance;
                    }
                }
                return instance;
            }
        }
        #endregion
        #region========Dispose========

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ========窗体设计器生成的代码========

        private System.Windows.Forms.Panel panelTop;
        private Comm.Controls.VCL.PanelEx panelMain;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblPrjAndPackName;
        private System.Windows.Forms.Label labTenderNameAndCode;
        /// <summary>
        /// Step strip; its SelectedIndexChanged handler embeds the chosen step's editor in
        /// panelMain.
        /// </summary>
        private UCNavigation ucNavigation1;

        /// <summary>
        /// The form starts maximized and TopMost; Load clears TopMost again after bringing the form
        /// to the front.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.ucNavigation1 = new UCNavigation();
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblPrjAndPackName = new System.Windows.Forms.Label();
            this.labTenderNameAndCode = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.ucNavigation1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(1, 49);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1263, 53);
            this.panelTop.TabIndex = 0;
            // 
            // ucNavigation1
            // 
            this.ucNavigation1.BackColor = System.Drawing.Color.Transparent;
            this.ucNavigation1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucNavigation1.Location = new System.Drawing.Point(344, 0);
            this.ucNavigation1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ucNavigation1.Name = "ucNavigation1";
            this.ucNavigation1.Size = new System.Drawing.Size(542, 53);
            this.ucNavigation1.StepIndex = -1;
            this.ucNavigation1.TabIndex = 0;
            this.ucNavigation1.SelectedIndexChanged += new UCNavigation.SelectedIndexChangedEvent(this.ucNavigation1_SelectedIndexChanged);
            // 
            // panelMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle1;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 102);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1263, 632);
            this.panelMain.TabIndex = 1;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImage = global::WELRITEC.BidFileMakingTool.Properties.Resources.logo2;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(12, 11);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(32, 32);
            this.pbLogo.TabIndex = 15;
            this.pbLogo.TabStop = false;
            // 
            // lblPrjAndPackName
            // 
            this.lblPrjAndPackName.AutoEllipsis = true;
            this.lblPrjAndPackName.BackColor = System.Drawing.Color.Transparent;
            this.lblPrjAndPackName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPrjAndPackName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjAndPackName.ForeColor = System.Drawing.Color.White;
            this.lblPrjAndPackName.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblPrjAndPackName.Location = new System.Drawing.Point(477, 17);
            this.lblPrjAndPackName.Name = "lblPrjAndPackName";
            this.lblPrjAndPackName.Size = new System.Drawing.Size(500, 18);
            this.lblPrjAndPackName.TabIndex = 14;
            this.lblPrjAndPackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTenderNameAndCode
            // 
            this.labTenderNameAndCode.AutoEllipsis = true;
            this.labTenderNameAndCode.BackColor = System.Drawing.Color.Transparent;
            this.labTenderNameAndCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTenderNameAndCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTenderNameAndCode.ForeColor = System.Drawing.Color.White;
            this.labTenderNameAndCode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labTenderNameAndCode.Location = new System.Drawing.Point(77, 16);
            this.labTenderNameAndCode.Name = "labTenderNameAndCode";
            this.labTenderNameAndCode.Size = new System.Drawing.Size(400, 19);
            this.labTenderNameAndCode.TabIndex = 13;
            this.labTenderNameAndCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmViewMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionHeight = 48;
            this.ClientSize = new System.Drawing.Size(1265, 736);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblPrjAndPackName);
            this.Controls.Add(this.labTenderNameAndCode);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IsOpenEffect = false;
            this.IsShowCaption = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "FrmViewMain";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmViewMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmViewMain_SizeChanged);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region ========Load========


        public FrmViewMain()
        {
            InitializeComponent();
            FormBase.Common.LoadHelper.ParentForm = this;
            try
            {
                string _file = Path.Combine(Application.StartupPath, "WELRITEC.BidLibrary.dll");
                if (File.Exists(_file)) File.Delete(_file);
                // Centres on the primary screen's working area if either coordinate is 0. For
                // example, a form 1265 wide in an area 1920 wide goes to x = (1920-1265)/2 = 327.
                if (this.Location.X == 0 || this.Location.Y == 0)
                    this.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                HidePrepareForm();
            }
            catch (Exception ex)
            {
                // Failures here are only logged, so the form is still constructed.
                Comm.Library.Log.LogHelper.WriteLog("主窗体初始化失败！", ex);
            }
        }

        #region 设置标题名称
        /// <summary>
        /// 显示工程名称【工程编号】
        /// </summary>
        /// <param name="prjcode"></param>
        /// <param name="prjname"></param>
        /// <param name="packcode"></param>
        /// <param name="packname"></param>
        private void ShowTitle(string prjcode, string prjname, string packcode, string packname)
        {
            #region 显示

            // Never works with less than the MinimumSize width. The space available for text is
            // width - 300, and labels start no further left than x 200. Shortening counts in
            // characters: the overflow in pixels divided by the width of one "文" gives how many
            // characters to cut from the middle of a name and replace with "...".
            int width = this.Width < this.MinimumSize.Width ? this.MinimumSize.Width : this.Width;
            String tenderNameAndNo = "[" + prjcode + "]" + prjname;
            Graphics g = this.labTenderNameAndCode.CreateGraphics();
            SizeF onePoint = g.MeasureString("文", this.labTenderNameAndCode.Font);
            SizeF stringSize_3 = g.MeasureString(tenderNameAndNo, labTenderNameAndCode.Font);
            // With IsPack "00" only the tender label is shown, centred over width - 300 and
            // starting at x 200.
            if (Consts.IsPack == "00")
            {
                this.labTenderNameAndCode.Width = width - 300;
                this.labTenderNameAndCode.Left = 200;

                this.lblPrjAndPackName.Visible = false;
                labTenderNameAndCode.TextAlign = ContentAlignment.MiddleCenter;
                // Example: label 965 wide, text 1060 wide, characters 12 pixels wide gives an
                // overflow of 95, and size = round(7.9) = 8, so a 20-character name loses 8
                // characters starting at index 6.
                if (stringSize_3.Width >= (this.labTenderNameAndCode.Width - 10))
                {
                    float w = (stringSize_3.Width - this.labTenderNameAndCode.Width);
                    int size = Convert.ToInt32(w / onePoint.Width);
                    // If the cut would be longer than the name, the full text is kept.
                    if (size > 0 && size <= prjname.Length)
                    {
                        string sss = prjname.Substring((prjname.Length - size) / 2, size);
                        this.labTenderNameAndCode.Text = tenderNameAndNo.Replace(sss, "...");
                    }
                    else
                    {
                        this.labTenderNameAndCode.Text = tenderNameAndNo;
                    }
                }
                else
                {
                    this.labTenderNameAndCode.Text = tenderNameAndNo;
                }
            }
            else
            {
                String packNameAndNo = "[" + packcode + "]" + packname;
                SizeF stringSize_4 = g.MeasureString(packNameAndNo, labTenderNameAndCode.Font);
                // When both texts are too wide together, the package label first gets two thirds
                // of the space with integer division (965/3*2 = 642) and loses size4 + 3
                // characters from the middle of its name. It then shrinks to its trimmed text, and
                // the tender label gets the remaining width and is trimmed the same way.
                if ((stringSize_4.Width + stringSize_3.Width) > (width - 300))
                {
                    this.lblPrjAndPackName.Width = (width - 300) / 3 * 2;
                    float w4 = stringSize_4.Width - this.lblPrjAndPackName.Width;
                    int size4 = Convert.ToInt32(w4 / onePoint.Width);
                    if (size4 > 0)
                    {
                        // Both conditions keep Substring inside the package name; if either fails,
                        // the untrimmed text is kept.
                        if ((packname.Length - size4 - 3) > 0 && (packname.Length - (packname.Length - size4 - 3) / 2 - size4 - 3) > 0)
                        {
                            string sss = packname.Substring((packname.Length - size4 - 3) / 2, size4 + 3);
                            this.lblPrjAndPackName.Text = packNameAndNo.Replace(sss, "...");
                        }
                        else
                        {
                            this.lblPrjAndPackName.Text = packNameAndNo;
                        }
                    }
                    else
                    {
                        this.lblPrjAndPackName.Text = packNameAndNo;
                    }
                    SizeF s4 = g.MeasureString(this.lblPrjAndPackName.Text, this.lblPrjAndPackName.Font);
                    this.lblPrjAndPackName.Width = Convert.ToInt32(s4.Width);

                    this.labTenderNameAndCode.Width = width - 300 - this.lblPrjAndPackName.Width;
                    float w = stringSize_3.Width - this.labTenderNameAndCode.Width;
                    int size = Convert.ToInt32(w / onePoint.Width);
                    if (size > 0)
                    {
                        if ((prjname.Length - size - 3) > 0 && (prjname.Length - (prjname.Length - size - 3) / 2 - size - 3) > 0)
                        {
                            string sss = prjname.Substring((prjname.Length - size - 3) / 2, size + 3);
                            this.labTenderNameAndCode.Text = tenderNameAndNo.Replace(sss, "...");
                            this.labTenderNameAndCode.Text = this.labTenderNameAndCode.Text.Substring(0, this.labTenderNameAndCode.Text.Length);
                        }
                        else
                        {
                            this.labTenderNameAndCode.Text = tenderNameAndNo;
                        }
                    }
                    else
                    {
                        this.labTenderNameAndCode.Text = tenderNameAndNo;
                    }
                }
                else if ((stringSize_4.Width + stringSize_3.Width) < (width - 300))
                {
                    // When both texts fit, each label is sized to its own measured text, and the
                    // package label gets 10 extra pixels.
                    this.labTenderNameAndCode.Text = tenderNameAndNo;
                    this.labTenderNameAndCode.Width = Convert.ToInt32(stringSize_3.Width);
                    this.lblPrjAndPackName.Text = packNameAndNo;
                    this.lblPrjAndPackName.Width = Convert.ToInt32(stringSize_4.Width) + 10;
                }
                // Centres the pair in width - 300 when that puts the tender label right of x 200,
                // for example (965-300-200)/2 = 232. Otherwise, or if the pair plus 21 pixels
                // would pass the form width, both labels start at 200 with the package label
                // directly after.
                if ((width - 300 - this.labTenderNameAndCode.Width - this.lblPrjAndPackName.Width) / 2 > 200)
                {
                    this.labTenderNameAndCode.Location = new System.Drawing.Point((width - 300 - this.labTenderNameAndCode.Width - this.lblPrjAndPackName.Width) / 2, this.labTenderNameAndCode.Location.Y);
                    // The package label sits one pixel higher than the tender label.
                    this.lblPrjAndPackName.Location = new System.Drawing.Point(this.labTenderNameAndCode.Location.X + this.labTenderNameAndCode.Width, this.labTenderNameAndCode.Location.Y - 1);
                    if (this.labTenderNameAndCode.Location.X + this.labTenderNameAndCode.Width + this.lblPrjAndPackName.Width + 21 > width)
                    {
                        this.labTenderNameAndCode.Location = new System.Drawing.Point(200, this.labTenderNameAndCode.Location.Y);
                        this.lblPrjAndPackName.Location = new System.Drawing.Point(200 + this.labTenderNameAndCode.Width, this.labTenderNameAndCode.Location.Y);
                    }
                }
                else
                {
                    this.labTenderNameAndCode.Location = new System.Drawing.Point(200, this.labTenderNameAndCode.Location.Y);
                    this.lblPrjAndPackName.Location = new System.Drawing.Point(200 + this.labTenderNameAndCode.Width, this.labTenderNameAndCode.Location.Y);
                }
            }
            // Releases the Graphics created from the tender label above.
            g.Dispose();
            #endregion
        }
        #endregion
        #endregion

        #region ========加载========

        /// <summary>
        /// Order matters here: CreateViewNaviList may widen the strip, so the strip is centred only
        /// afterwards, and StepIndex = 1 selects step "1" once the buttons exist.
        /// </summary>
        private void FrmViewMain_Load(object sender, EventArgs e)
        {
            FrmDataPrepare.StopShow();
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate()
            {
                base.BringToFront();
            }), false);


            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico")))
                this.Icon = new Icon(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"));
            if (File.Exists(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png")))
                this.pbLogo.BackgroundImage = Image.FromFile(Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png"));
            //初始化步骤按钮
            this.ucNavigation1.CreateViewNaviList();
            this.ucNavigation1.Location = new Point((base.Width - this.ucNavigation1.Width) / 2, this.ucNavigation1.Location.Y);
            this.ucNavigation1.StepIndex = 1;
            // With at most one step button the whole strip is hidden.
            if (!(this.ucNavigation1.Controls.Count > 1))
            {
                this.panelTop.Visible = false;
            }
            // Drops the TopMost set by the designer once the form is in front.
            if (base.TopMost) base.TopMost = false;
        }

        /// <summary>
        /// Only editors that are Forms are shown. The editor form becomes a borderless child that
        /// fills its parent. The first time, it is added to panelMain, then InitData(true) and
        /// InitView(true) run in that order. Every selection ends by making it visible and bringing
        /// it in front of editors shown earlier, which stay in panelMain.
        /// </summary>
        private void ucNavigation1_SelectedIndexChanged(object sender)
        {
            if (sender != null && sender is UCStepButton)
            {
                var selectedButton = sender as UCStepButton;
                if (selectedButton.Editor != null && selectedButton.Editor is Form)
                {
                    Form naviStepFrm = selectedButton.Editor as Form;
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, delegate()
                    {
                        naviStepFrm.TopLevel = false;
                        naviStepFrm.FormBorderStyle = FormBorderStyle.None; //设置窗体为非边框样式
                        naviStepFrm.Dock = DockStyle.Fill;//设置停靠方式为客户区填充
                    }, false);

                    ISetpNaviPluginInterfaceBase navControl = selectedButton.Editor;
                    if (!this.panelMain.Controls.Contains(naviStepFrm))
                    {
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate()
                        {
                            this.panelMain.Controls.Add(naviStepFrm);
                        }), false);
                        // InitData is called directly on the current thread, between the two
                        // ControlInvoke calls.
                        navControl.InitData(true);
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate()
                        {
                            navControl.InitView(true);
                        }), false);
                    }
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate()
                    {
                        naviStepFrm.Visible = true;
                        naviStepFrm.BringToFront();
                    }), false);
                }
            }
        }

        #region 大小
        /// <summary>
        /// 大小改变事件
        /// </summary>
        private void FrmViewMain_SizeChanged(object sender, EventArgs e)
        {
            ///设置工程名称
            ShowTitle(Consts.TenderNo, Consts.TenderName,Consts.PackCode,Consts.PackName);
            // Recentres the strip horizontally after every size change, since its width is fixed
            // by the step layout.
            this.ucNavigation1.Location = new Point((base.Width - this.ucNavigation1.Width) / 2, this.ucNavigation1.Location.Y);
        }
        #endregion
        #endregion

        #region ========窗体事件========
        
        /// <summary>
        /// 显示工程名称
        /// </summary>
        private void HidePrepareForm()
        {
            // Shows the title through ControlInvoke; the constructor calls this.
            BaseCommonHelper.ControlInvoke(this, delegate()
            {
                ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
            }, false);
        }
        #endregion
    }
}
