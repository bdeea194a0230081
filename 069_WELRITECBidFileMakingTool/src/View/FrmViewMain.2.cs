/*
 * Hosts the tool's main window as a lazily created single instance that shows the current
 * navigation step's form inside its central panel. The Instance getter builds the form and
 * registers it with two shared helpers. The constructor and the SizeChanged handler both call
 * ShowTitle, which fits the project and package captions into the header and shortens names with
 * "..." when the measured text is too wide. On Load the icons and navigation bar are set up. Each
 * SelectedIndexChanged from the navigation control turns the chosen step's Editor form into a
 * borderless child and initialises it the first time it is added to the main panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BidFileMakingTool.View.Controls;
using WELRITEC.BidFileBaseData;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;

namespace WELRITEC.BidFileMakingTool.View
{
    /// <summary>
    /// 文件制作工具主窗体
    /// </summary>
    public class FrmViewMain : SkinForm.FormUI.FrmSkin
    {
        private System.Windows.Forms.Panel panelTop;
        /// <summary>
        /// Lock object used by Instance while it creates the single form.
        /// </summary>
        private static readonly object _obj = new object();
        private Comm.Controls.VCL.PanelEx panelMain;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblPrjAndPackName;
        private System.Windows.Forms.Label labTenderNameAndCode;
        private UCNavigation ucNavigation1;
        /// <summary>
        /// Form returned by Instance; it stays null until Instance is first read.
        /// </summary>
        private static FrmViewMain instance = null;

        public static FrmViewMain Instance
        {
            get
            { 
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Besides building the form, the new instance is published to
                        // LoadHelper.ParentForm and BidFileMakerHelper.BidFileMakerMainForm; the
                        // step handler below invokes through BidFileMakerMainForm.
                        instance = new FrmViewMain();
                        //给表单内部帮助类赋值
                        WELRITEC.FormBase.Common.LoadHelper.ParentForm = instance;
                        WELRITEC.BaseHelper.BidFileMakerHelper.BidFileMakerMainForm = instance;
                    }
                }
                return instance; 
            }
        }
        
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmViewMain()
        {
            InitializeComponent();
            //给表单内部帮助类赋值
            WELRITEC.FormBase.Common.LoadHelper.ParentForm = this;
            // Everything after InitializeComponent runs inside try, so a failure here is only
            // logged and the constructor still returns.
            try
            {
                //打开主窗体时删除启动目录下的GXT.BidLibrary.dll文件
                string appBaseDir = System.Windows.Forms.Application.StartupPath;
                // Removes WELRITEC.BidLibrary.dll from the startup directory, if present, each
                // time the main window is built.
                string sysDllPath = System.IO.Path.Combine(appBaseDir, "WELRITEC.BidLibrary.dll");
                if (System.IO.File.Exists(sysDllPath))
                    System.IO.File.Delete(sysDllPath);
                // InitializeComponent sets Location to (0,0), so this normally centres the window
                // in the primary working area; e.g. a 1920-wide area and a 1265-wide form give X =
                // (1920-1265)/2 = 327.
                if ((this.Location.X == 0) || (this.Location.Y == 0))
                    this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                // Fills the header captions once at construction through ShowTitle.
                HidePrepareForm();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("主窗体初始化失败！", ex);
            }
        }

        /// <summary>
        /// 填充头部项目和包件的名称和编码，超出宽度的部分用“...”代替
        /// </summary>
        private void ShowTitle(string prjcode, string prjname, string packcode, string packname)
        {
            //如果当前控件宽度小于最小控件宽度，则当前控件宽度等于最小控件宽度
            int width = this.Width < this.MinimumSize.Width ? this.MinimumSize.Width : this.Width;
            //声明项目合并后的字符串[PrjCode]PrjName
            string labelTextNew = "[" + prjcode + "]" + prjname;
            
            //获取项目标签对应的graphics
            System.Drawing.Graphics g = labTenderNameAndCode.CreateGraphics();
            //计算一个汉字所占的宽度
            SizeF sizeChinese = g.MeasureString("文", labTenderNameAndCode.Font);
            //计算项目文字应有的宽度
            SizeF sizeLabelText = g.MeasureString(labelTextNew, labTenderNameAndCode.Font);
            //无包件时，项目名称标签变宽，包件标签隐藏
            if (Consts.IsPack == "00")
            {
                //由于没有包件，项目名称标签扩大至头部区域的整个宽度
                labTenderNameAndCode.Width = width - 300;
                // The available width is width - 300, with the label starting at x=200; a
                // 1265-wide form leaves 965 px.
                labTenderNameAndCode.Left = 200;
                //包件名称对应的label设置为不可见
                lblPrjAndPackName.Visible = false;
                labTenderNameAndCode.TextAlign = ContentAlignment.MiddleCenter;
                //判断项目文字宽度是否大于项目名称标签的宽度
                if (sizeLabelText.Width >= labTenderNameAndCode.Width - 10)
                {
                    //获取项目文字比标签多出来的宽度
                    float residueWidth = sizeLabelText.Width - labTenderNameAndCode.Width;
                    //计算多出来的宽度相当于几个字
                    int copyWordNum = System.Convert.ToInt32(residueWidth / sizeChinese.Width);    
                    // Text within 10 px of the label width also enters this branch, but a zero or
                    // negative count keeps the full text. Example: text 1100 px, label 965, one
                    // character 12 px: 135/12 = 11.25 rounds to 11, so 11 characters of a
                    // 30-character name, starting at index (30-11)/2 = 9, become "...".
                    if (copyWordNum > 0 && copyWordNum <= prjname.Length)
                    {
                        //截取项目名称中间多出来的部分
                        string residue = prjname.Substring((prjname.Length - copyWordNum) / 2, copyWordNum);
                        labTenderNameAndCode.Text = labelTextNew.Replace(residue, "...");
                    }
                    else
                    {
                        labTenderNameAndCode.Text = labelTextNew;
                    }
                }
                else//如果小于，直接赋值
                {
                    labTenderNameAndCode.Text = labelTextNew;
                }
            }
            else//有包件
            {
                //包件对应的合并后显示内容
                string labelTextNew2 = "[" + packcode + "]" + packname;
                //获取包件文字所需要的宽度
                SizeF sizePackInfo = g.MeasureString(labelTextNew2, labTenderNameAndCode.Font);
                //若包件和项目文字总宽度大于可用宽度
                if (sizePackInfo.Width + sizeLabelText.Width > width - 300)
                {
                    //包件标签宽度限定为可用宽度的2/3
                    lblPrjAndPackName.Width = (width - 300) / 3 * 2;
                    //包件文字宽度减去限定的标签宽度，得到要截取的宽度
                    float residueWidth2 = sizePackInfo.Width - lblPrjAndPackName.Width;
                    //计算要截取的宽度相当于几个字
                    int copyWordNum2 = System.Convert.ToInt32(residueWidth2 / sizeChinese.Width);
                    //截取的字数和位置都在包件名称范围内时才截取
                    if (copyWordNum2 > 0 && packname.Length - copyWordNum2 - 3 > 0 && packname.Length - (packname.Length - copyWordNum2 - 3) / 2 - copyWordNum2 - 3 > 0)
                    {
                        // The package label was first capped at two thirds of the available width,
                        // e.g. 965/3*2 = 642 with integer division. The cut is three characters
                        // longer than the overflow and centred in packname: with length 40 and an
                        // overflow of 5 characters it takes 8 characters from index (40-5-3)/2 =
                        // 16. The condition above keeps the start index non-negative and the end
                        // inside the name.
                        string residue = packname.Substring((packname.Length - copyWordNum2 - 3) / 2, copyWordNum2 + 3);
                        lblPrjAndPackName.Text = labelTextNew2.Replace(residue, "...");
                    }
                    else
                    {
                        lblPrjAndPackName.Text = labelTextNew2;
                    }
                    //获取实际显示出来的包件文字的size
                    SizeF sizePackInfo2 = g.MeasureString(lblPrjAndPackName.Text, lblPrjAndPackName.Font);
                    //再次更改包件标签的宽度为其实际显示出来的文字宽度
                    lblPrjAndPackName.Width = System.Convert.ToInt32(sizePackInfo2.Width);
                    //将可用宽度和包件标签宽度之差赋给项目名称标签
                    labTenderNameAndCode.Width = width - 300 - lblPrjAndPackName.Width;
                    //项目文字宽度减去项目名称标签宽度
                    float residueWidth1 = sizeLabelText.Width - labTenderNameAndCode.Width;
                    //同理，计算项目名称要截取的字数
                    int copyWordNum1 = System.Convert.ToInt32(residueWidth1 / sizeChinese.Width);
                    //同包件标签一样，截取超出的部分
                    if (copyWordNum1 > 0 && prjname.Length - copyWordNum1 - 3 > 0 && prjname.Length - (prjname.Length - copyWordNum1 - 3) / 2 - copyWordNum1 - 3 > 0)
                    {
                        // After the package label is shrunk to its measured text, the project
                        // label gets the remaining available width, and the project name is
                        // shortened by the same centred cut of three extra characters.
                        string residue = prjname.Substring((prjname.Length - copyWordNum1 - 3) / 2, copyWordNum1 + 3);
                        labTenderNameAndCode.Text = labelTextNew.Replace(residue, "...");
                        labTenderNameAndCode.Text = labTenderNameAndCode.Text.Substring(0, labTenderNameAndCode.Text.Length);
                    }
                    else
                    {
                        labTenderNameAndCode.Text = labelTextNew;
                    }
                }
                else if (sizePackInfo.Width + sizeLabelText.Width < width - 300)//当包件标签和项目标签总和小于头部宽度减去300
                {
                    // Both texts fit, so each label is sized to its measured text, and the package
                    // label gets 10 px of padding.
                    labTenderNameAndCode.Text = labelTextNew;
                    labTenderNameAndCode.Width = System.Convert.ToInt32(sizeLabelText.Width);
                    lblPrjAndPackName.Text = labelTextNew2;
                    //包件无需截取，直接显示，修改宽度
                    lblPrjAndPackName.Width = System.Convert.ToInt32(sizePackInfo.Width) + 10;
                }
                // The pair is centred inside the available width when the resulting left margin
                // exceeds 200 px; otherwise both labels start at x=200. E.g. width 1265 and labels
                // of 300 and 200: (965-500)/2 = 232, so the project label starts at 232 and the
                // package label follows it.
                if ((width - 300 - labTenderNameAndCode.Width - lblPrjAndPackName.Width) / 2 > 200)
                {
                  labTenderNameAndCode.Location = new Point((width - 300 - labTenderNameAndCode.Width - lblPrjAndPackName.Width)/2, labTenderNameAndCode.Location.Y);
                  // The package label sits 1 px higher than the project label and directly to its
                  // right.
                  lblPrjAndPackName.Location = new Point(labTenderNameAndCode.Location.X + labTenderNameAndCode.Width, labTenderNameAndCode.Location.Y - 1);

                  // If the pair plus a 21 px margin would run past the form's width, the labels
                  // fall back to the fixed start at x=200.
                  if (labTenderNameAndCode.Location.X + labTenderNameAndCode.Width + lblPrjAndPackName.Width + 21 > width)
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
            // Releases the Graphics from CreateGraphics once all measuring is done.
            g.Dispose();
        }

        /// <summary>
        /// 窗体加载
        /// 设置图标、Logo，创建导航并调整其位置
        /// </summary>
        private void FrmViewMain_Load(object sender, EventArgs e)
        {
            //停止显示等待窗体
            FrmDataPrepare.StopShow();
            #region 界面固定的一些图片和图标赋值

            //主窗体置前
            BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, this.BringToFront);
            //icon图标并赋值
            if (System.IO.File.Exists(System.IO.Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico")))
            {
                // The icon and logo from the images folder replace the defaults only when the
                // files exist; otherwise the logo keeps the embedded resource set in
                // InitializeComponent.
                this.Icon = new Icon(System.IO.Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.ico"));
            }
            //工具栏的图标并赋值
            if (System.IO.File.Exists(System.IO.Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png")))
            {
                pbLogo.BackgroundImage = Image.FromFile(System.IO.Path.Combine(ApplicationConsts.GetApplicationImagesPath(), "logo2.png"));
            }
            #endregion
            //创建导航
            ucNavigation1.CreateViewNaviList();
            //更改导航的位置
            ucNavigation1.Location = new Point((this.Width - ucNavigation1.Width) / 2, ucNavigation1.Location.Y);
            // Selects the first step after the list is built; InitializeComponent leaves StepIndex
            // at -1.
            ucNavigation1.StepIndex = 1;
            //导航的控件个数不大于1时，隐藏导航栏
            if (!(ucNavigation1.Controls.Count > 1))
            {
                // With one or no navigation control there is nothing to choose between, so the
                // whole top bar is hidden and the fill-docked panelMain takes its space.
                panelTop.Visible = false;
            }
            if (this.TopMost)
            {
                // InitializeComponent sets TopMost to true so the window opens in front; clearing
                // it here stops the window from staying above other windows afterwards.
                this.TopMost = false;
            }
        }

        /// <summary>
        /// 导航改变事件处理
        /// </summary>
        private void ucNavigation1_SelectedIndexChanged(object sender)
        { 
            // Only a UCStepButton whose Editor is a Form is handled; any other sender is ignored.
            if (sender == null) return;
            if (sender is UCStepButton)
            {
                UCStepButton stepBtn = sender as UCStepButton;
                if ((stepBtn.Editor != null) && (stepBtn.Editor is Form))
                {
                    Form naviStepFrm = stepBtn.Editor as Form;
                    #region 设置步骤窗体的嵌入样式
                    // Adding a top-level form to a control's Controls throws, so the step form is
                    // made a non-top-level, borderless child that fills panelMain.
                    BaseModel.BidFile.BaseCommonHelper.ControlInvoke(BaseHelper.BidFileMakerHelper.BidFileMakerMainForm, () =>
                    {
                        naviStepFrm.TopLevel = false;
                        naviStepFrm.FormBorderStyle = FormBorderStyle.None;
                        naviStepFrm.Dock = DockStyle.Fill;
                    });
                    #endregion

                    // The same Editor object is both the embedded form and the step plugin that
                    // loads its data.
                    ISetpNaviPluginInterfaceBase navControl = stepBtn.Editor;
                    //窗体不存在，将加载窗体加入到容器中，并且加载数据，初始化数据
                    if (!panelMain.Controls.Contains(naviStepFrm))
                    {
                        // Presence in panelMain marks a step as loaded. The first visit adds the
                        // form and calls InitData(true), then InitView(true). Later visits skip
                        // both and keep the form's existing state.
                        BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, () => panelMain.Controls.Add(naviStepFrm));
                        navControl.InitData(true);
                        BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, () => navControl.InitView(true));
                    }
                    // Every visit shows the step form and raises it above the other step forms
                    // already in panelMain.
                    BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, () =>
                        {
                            naviStepFrm.Visible = true;
                            naviStepFrm.BringToFront();
                        });
                }
            }

        }

        /// <summary>
        /// Recomputes the header captions for the new width and re-centres the navigation bar
        /// horizontally.
        /// </summary>
        private void FrmViewMain_SizeChanged(object sender, EventArgs e)
        {
            ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName);
            //根据窗体改变获取导航位置
            ucNavigation1.Location = new Point((this.Width - ucNavigation1.Width) / 2, ucNavigation1.Location.Y);
        }

        /// <summary>
        /// Runs ShowTitle through BaseCommonHelper.ControlInvoke with the current tender and
        /// package values from Consts.
        /// </summary>
        private void HidePrepareForm()
        {
            BaseModel.BidFile.BaseCommonHelper.ControlInvoke(this, () => { ShowTitle(Consts.TenderNo, Consts.TenderName, Consts.PackCode, Consts.PackName); });
        }

        /// <summary>
        /// Builds the header labels, the logo and the two docked panels, and wires the navigation,
        /// Load and SizeChanged handlers. Because panelTop is added last, it is docked first along
        /// the top, and panelMain fills the area below it.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.ucNavigation1 = new WELRITEC.BidFileMakingTool.View.Controls.UCNavigation();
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
            this.ucNavigation1.SelectedIndexChanged += new WELRITEC.BidFileMakingTool.View.Controls.UCNavigation.SelectedIndexChangedEvent(this.ucNavigation1_SelectedIndexChanged);
            // 
            // panelMain
            // 
            borderRenderStyle.LineWidth = 1F;
            this.panelMain.BorderRenderStyle = borderRenderStyle;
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
    }
}
