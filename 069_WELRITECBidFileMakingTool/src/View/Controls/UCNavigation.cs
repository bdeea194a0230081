/*
 * Builds and runs the step navigation strip of the bid-file tool's main window. CreateNaviList or
 * CreateViewNaviList reads a list of steps from an XML file chosen by Consts flags. It creates one
 * UCStepButton per step, places them in a row 30 pixels apart, and wires their click and
 * state-change events back into this control; CreateNaviList also wires plugin messages. A click
 * passes through StepButton_OnCilck, where SelectedIndexChangedBefore may cancel it; otherwise it
 * raises SelectedIndexChanged and records currentSelectedStep. Plugin messages go either to one
 * named editor or to all other editors, and the Paint handler draws a dashed line behind the
 * buttons from lineStartX and lineWidth, which are set during layout.
 */
using WELRITEC.BidFileBaseData;
using WELRITEC.BidFileMakingTool.Models;
using WELRITEC.BaseHelper;
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.SetpNaviPlugins;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using Comm.Library.Log;
using Comm.Library.AsposeHelper;


namespace WELRITEC.BidFileMakingTool.View.Controls
{
    /// <summary>
    /// 用于隔绝画面闪烁的画板
    /// </summary>
    internal class PanelBuffer : Panel
    {
        /// <summary>
        /// Designer container; it stays null unless InitializeComponent runs, and Dispose skips it
        /// in that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelBuffer():base()
        {
            //设置双缓存的样式
            this.SetStyle(ControlStyles.UserPaint, true);
            // UserPaint together with AllPaintingInWmPaint makes all drawing happen in WM_PAINT
            // without a separate background erase, and DoubleBuffer draws off-screen first;
            // together these avoid flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
    /// <summary>
    /// Step buttons are direct child controls. StepIndex, StepButton_OnChangeState and the plugin
    /// routing all find them by scanning this.Controls, so they must stay direct children.
    /// </summary>
    public class UCNavigation : UserControl
    {
        #region 构造函数
        public UCNavigation()
        {
            InitializeComponent();
        }
        #endregion


        #region 事件
        /// <summary>
        /// Raised with the outgoing button before a switch; returning false cancels the switch. It
        /// is consulted only when a step is already selected.
        /// </summary>
        public event SelectedIndexChangedBeforeEvent SelectedIndexChangedBefore;//选中之前事件
        /// <summary>
        /// Raised with the newly clicked button, before currentSelectedStep is changed to it.
        /// </summary>
        public event SelectedIndexChangedEvent SelectedIndexChanged; //选中之后事件
        #endregion


        #region 页面级全局变量
        /// <summary>
        /// Length in pixels of the dashed line. The Create methods set it and the Paint handler
        /// reads it; it stays 0 until one of them runs.
        /// </summary>
        private int lineWidth = 0;//虚线段长度
        /// <summary>
        /// Left x of the dashed line; it is non-zero only when fewer than four steps are centred.
        /// </summary>
        private int lineStartX = 0;//开始坐标
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 属性
        public int StepIndex
        {
            get { return stepIndex; }
            // Matches buttons by comparing StepNo with the value's decimal text, so 1 matches
            // StepNo "1" but not "01". A value with no matching button, such as the starting -1,
            // clicks nothing but is still stored.
            set
            {
                foreach (Control c in this.Controls)
                {
                    if (c is UCStepButton)
                    {
                        UCStepButton uc = c as UCStepButton;
                        if (uc != null && uc.StepNo == value.ToString())
                        {
                            uc.StepButtonClick(null, null);
                            if (stepIndex == 0 && value != 0)
                            {
                                // Runs only on a move from step 0 to another step; the check reads
                                // stepIndex before it is overwritten below.
                                uc.Editor.InitView(false);
                            }
                        }
                    }
                }
                stepIndex = value;
            }
        }


        /// <summary>
        /// -1 matches no button until a real step is set.
        /// </summary>
        private int stepIndex = -1;


        #endregion


        #region 创建菜单--招标文件制作工具-主窗体导航列表
        
        #region 创建菜单
        /// <summary>
        /// The selected button; only StepButton_OnCilck writes it, after a switch succeeds.
        /// </summary>
        public UCStepButton currentSelectedStep = null; 

        /// <summary>
        /// 创建菜单
        /// </summary>
        public void CreateNaviList()
        {
            // Reset so that a list of four or more steps draws the line from x 0 across the full
            // width.
            this.lineStartX = 0;
            this.lineWidth = this.Width;
            // The relative path is resolved against the assembly's directory. Later checks
            // override earlier ones: the no-CA file wins over the non-public file, which wins over
            // the first if-else chain. A special file is used only if it exists; otherwise the
            // previous choice stands.
            string path = @"Config\MainFormNavi.xml";
            string currentPath = Path.GetDirectoryName(GetType().Assembly.Location);
            if (Consts.IsIntelligentEval)//智慧评标系统
            {
                path = "Config\\IntelligentEvalMainFormNavi.xml";
            }
            else if (Consts.IsNewSAPPrice)
            {
                path = "Config\\MainFormNaviAddSAP.xml";
            }
            else if ((Consts.IsPreQualification || Consts.IsNoHaveScoreFactors) || Consts.IsNoHaveScoreFactorsData)
            {
                var specialPath = Path.Combine("Config", BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSpecialNaviXmlName());
                if (File.Exists(Path.Combine(currentPath, specialPath)))
                {
                    path = specialPath;
                }
            }
            if (Consts.IsIncludeNotPublicBid && Consts.ParamMakeType == "02")//检测非公开至资格预审文件生成
            {
                var specialPath = Path.Combine("Config", BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSpecialNaviXmlName());
                if (File.Exists(Path.Combine(currentPath, specialPath)))
                {
                    path = specialPath;
                }
            }
            if (Consts.IsNoCAAndNoViewEncrypt)//生成非授权文件的浏览器
            {
                var specialPath = Path.Combine("Config", BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetNoCANaviXmlName());
                if (File.Exists(Path.Combine(currentPath, specialPath)))
                {
                    path = specialPath;
                }
            }
            // Reads the list under root element mainNaviList; a null or empty result leaves the
            // control without buttons.
            List<MainNavi> list = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(currentPath, path), "mainNaviList");
            if (list != null && list.Count > 0)
            {
                //排序
                IEnumerable<MainNavi> orderSearch = list.OrderBy(items => items.StepNo);
                // Sorting fixes only the creation order. Each button's position comes from its
                // parsed StepNo below, so StepNo must be an integer counting from 1.
                list = orderSearch.ToList<MainNavi>();
                //创建步骤按钮
                foreach (MainNavi item in list)
                {
                    UCStepButton uc = new UCStepButton(item);
                    uc.OnCilck += new UCStepButton.CilckEvent(StepButton_OnCilck);
                    uc.OnChangeState += new UCStepButton.ChangeStateEvent(StepButton_OnChangeState);

                    uc.pluginSendMessageEvent += StepButton_PluginSendMsg;
                    uc.Init(list);//进行图片初始化
                    // Fewer than four steps are centred in the current width. Example: width 542,
                    // buttons 120 wide, three steps gives a row of 3*120+2*30 = 420, startX =
                    // (542-420)/2 = 61, and step 2 at 61+120+30 = 211.
                    if (list.Count < 4)
                    {
                        int startX = (this.Width - (list.Count * uc.Width + (list.Count - 1) * 30)) / 2;
                        this.lineStartX = startX;
                        this.lineWidth = list.Count * uc.Width + (list.Count - 1) * 30; ;
                        uc.Location = new Point(startX + uc.Width * (int.Parse(item.StepNo) - 1) + (int.Parse(item.StepNo) - 1) * 30, 10);
                    }
                    else
                    {
                        // Four or more steps make the control grow to fit the row exactly, so the
                        // parent must recentre it afterwards, as FrmViewMain_Load does.
                        this.Width = list.Count * uc.Width + (list.Count - 1) * 30;
                        this.lineWidth = this.Width;
                        uc.Location = new Point(uc.Width * (int.Parse(item.StepNo) - 1) + (int.Parse(item.StepNo) - 1) * 30, 10);
                    }
                    this.Controls.Add(uc);
                }
            }
        }

        /// <summary>
        /// 创建菜单
        /// </summary>
        public void CreateViewNaviList()
        {
            // Same layout as CreateNaviList but read from the view XML files. It skips the
            // non-public and no-CA overrides and does not subscribe to plugin messages.
            this.lineStartX = 0;
            this.lineWidth = this.Width;
            string path = @"Config\ViewMainFormNavi.xml";
            string currentPath = Path.GetDirectoryName(GetType().Assembly.Location);
            if (Consts.IsIntelligentEval)//智慧评标系统
            {
                path = "Config\\ViewIntelligentEvalMainFormNavi.xml";
            }
            else if (Consts.IsNewSAPPrice)
            {
                path = "Config\\ViewMainFormNaviAddSAP.xml";
            }
            else if ((Consts.IsPreQualification || Consts.IsNoHaveScoreFactors) || Consts.IsNoHaveScoreFactorsData)
            {
                var specialPath = Path.Combine("Config", BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetSpecialViewNaviXmlName());
                if (File.Exists(Path.Combine(currentPath, specialPath)))
                {
                    path = specialPath;
                }
            }

            List<MainNavi> list = XmlSerializerHelper.DeserializerFromFile<List<MainNavi>>(Path.Combine(currentPath, path), "mainNaviList");
            if (list != null && list.Count > 0)
            {
                //排序
                IEnumerable<MainNavi> orderSearch = list.OrderBy(items => items.StepNo);
                list = orderSearch.ToList<MainNavi>();
                //创建步骤按钮
                foreach (MainNavi item in list)
                {
                    UCStepButton uc = new UCStepButton(item);
                    uc.OnCilck += new UCStepButton.CilckEvent(StepButton_OnCilck);
                    uc.OnChangeState += new UCStepButton.ChangeStateEvent(StepButton_OnChangeState);
                    uc.Init(list);//进行图片初始化
                    
                    if (list.Count < 4)
                    {
                        int startX = (this.Width - (list.Count * uc.Width + (list.Count - 1) * 30)) / 2;
                        this.lineStartX = startX;
                        this.lineWidth = list.Count * uc.Width + (list.Count - 1) * 30; ;
                        uc.Location = new Point(startX + uc.Width * (int.Parse(item.StepNo) - 1) + (int.Parse(item.StepNo) - 1) * 30, 10);
                    }
                    else
                    {
                        this.Width = list.Count * uc.Width + (list.Count - 1) * 30;
                        this.lineWidth = this.Width;
                        uc.Location = new Point(uc.Width * (int.Parse(item.StepNo) - 1) + (int.Parse(item.StepNo) - 1) * 30, 10);
                    }
                    this.Controls.Add(uc);
                }
            }
        }
        #endregion

        #region 成员事件

        #region 插件消息传递
        /// <summary>
        /// When AccepterName is set, the message goes to the first button whose editor's PluginName
        /// matches, and routing stops there. When AccepterName is empty, every button except the
        /// sender's editor receives it. Any exception is logged and shown in a modal box instead of
        /// being rethrown.
        /// </summary>
        private void StepButton_PluginSendMsg(StepNaviBroadMsg stepNaviBroadMsg)
        {
            try
            {
                foreach (Control c in this.Controls)
                {
                    UCStepButton uc = c as UCStepButton;
                    if (uc != null)
                    {
                        if (!string.IsNullOrEmpty(stepNaviBroadMsg.AccepterName))//消息不为空表示是查看消息接受者
                        {
                            if (uc.Editor.PluginName != stepNaviBroadMsg.AccepterName)
                            {
                                continue;
                            }
                            else
                            {
                                PluginMsgDeal(uc, stepNaviBroadMsg);
                                return;
                            }
                        }
                        else
                        {
                            if (uc.Editor.PluginName != stepNaviBroadMsg.SenderName)
                            {
                                PluginMsgDeal(uc, stepNaviBroadMsg);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string message = string.Format("导航栏切换异常：{0}", ex);
                LogHelper.WriteLog(message);
                FrmMessage.ShowModal(message);
            }
            
        }

        private void PluginMsgDeal(UCStepButton button, StepNaviBroadMsg receiveMsg)
        {
            // SetCurPlugIn selects only the button whose StepNo equals Data. SearchData is ignored
            // here, and actions with no case are forwarded to the editor. Editor calls use ?. so a
            // button without an editor is skipped.
            switch (receiveMsg.Action)
            {
                case StepOperationType.SetCurPlugIn:
                    if (button.StepNo.Equals(receiveMsg.Data))
                    {
                        button.StepButtonClick(null, null);
                    }
                    break;
                case StepOperationType.ClosePdf:
                    button.Editor?.ClosePdfDoc();
                    break;
                case StepOperationType.SearchData:
                    break;
                case StepOperationType.Restfactor:
                    button.Editor?.RestFactor();
                    break;
                default:
                    button.Editor?.ReceiveMessageEvent(receiveMsg);
                    break;
            }
            
        }

        #endregion

        #region 改变状态
        /// <summary>
        /// 改变状态
        /// </summary>
        /// <param name="stepNo"></param>
        private void StepButton_OnChangeState(string stepNo)
        {
            // Marks every button with the given StepNo as selected and all others as unselected.
            foreach (Control c in this.Controls)
            {
                if (c is UCStepButton)
                {
                    UCStepButton uc = c as UCStepButton;
                    if (uc != null && uc.StepNo == stepNo)
                    {
                        uc.SetSelectedState();
                    }
                    else
                    {
                        uc.SetUnSelectedState();
                    }
                }
            }
        }
        #endregion

        #region 单击
        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="sender"></param>
        private bool StepButton_OnCilck(object sender)
        {
            // Clicking nothing, or the current step, does nothing and returns false. If a step is
            // already selected and SelectedIndexChangedBefore has a handler, that handler sees the
            // outgoing button and can cancel; in every other case the switch proceeds. On success
            // SelectedIndexChanged fires first and currentSelectedStep is updated afterwards, so
            // handlers still find the old button in that field.
            if (sender == null || (sender != null && currentSelectedStep!=null && sender == currentSelectedStep))
            {
                return false;
            }
            if (SelectedIndexChangedBefore != null)
            {
                if (currentSelectedStep != null)
                {
                    if (SelectedIndexChangedBefore(currentSelectedStep))
                    {
                        if (SelectedIndexChanged != null)
                        {
                            SelectedIndexChanged(sender);
                        }
                        // The cast requires sender to be a UCStepButton and throws otherwise.
                        currentSelectedStep = (UCStepButton)sender;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(sender);
                    }
                    currentSelectedStep = (UCStepButton)sender;
                }
            }
            else
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(sender);
                }
                currentSelectedStep = (UCStepButton)sender;
            }
            return true;
        }
        #endregion

        #region 加载后事件
        /// <summary>
        /// Draws a light gray 3-on, 3-off dashed line at half height, with x running from
        /// lineStartX to lineStartX + lineWidth.
        /// </summary>
        private void UCNavigation_Paint(object sender, PaintEventArgs e)
        {
            //设置虚线样式   
            using (Pen p = new Pen(Color.LightGray, 1f))
            {
                // Dash and gap lengths are multiples of the pen width, so this 1-pixel pen draws 3
                // pixels and skips 3.
                p.DashStyle = DashStyle.Custom;
                p.DashPattern = new float[] { 3, 3 };
                //坐标位置 
                using (Graphics g = this.CreateGraphics())
                {
                    g.DrawLine(p, lineStartX, this.Height / 2, lineStartX + lineWidth, this.Height / 2);
                }
            }
        }
        #endregion

        #region ========Dispose========
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCNavigation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "UCNavigation";
            this.Size = new System.Drawing.Size(542, 53);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCNavigation_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        #region ========委托========

        /// <summary>
        /// Returns whether the switch away from currentButton may go ahead.
        /// </summary>
        public delegate bool SelectedIndexChangedBeforeEvent(object currentButton);
        public delegate void SelectedIndexChangedEvent(object sender);
        #endregion
        #endregion 
        #endregion
    }
}
