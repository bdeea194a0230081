/*
 * Draws a step-by-step progress bar and tracks two numbers: the step the user is on and the
 * furthest step reached so far. Callers move through the steps with NextStep and LastStep. Each of
 * these updates both numbers, repaints through SetControl and raises StepChangedEvent when the
 * current step changed. A configuration flag is checked when the control is built and again on
 * every call. When the flag is false, the bar shows only the first and last steps, and the last
 * step is drawn in the second slot. Load resets the painting to step one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary.View.controls
{
    /// <summary>
    /// 步骤导航控件
    /// </summary>
    public partial class Ctrl_StepControl : UserControl
    {
        private static readonly Color undidBackcolor = Color.FromArgb(0xEE, 0xEE, 0xEE);
        private static readonly Color undidForecolor = Color.FromArgb(57, 44, 42);
        /// <summary>
        /// The unfinished pair paints every step beyond the furthest one reached.
        /// </summary>
        private static readonly Color unFinishedBackcolor = Color.FromArgb(0xFE, 0xE7, 0xE6);
        private static readonly Color unFinishedForecolor = Color.FromArgb(0x30, 0x33, 0x32);
        /// <summary>
        /// The finished pair paints the steps up to the furthest one reached; SetControl mixes both
        /// pairs per step.
        /// </summary>
        private static readonly Color finishedBackcolor = Color.FromArgb(0xE2, 0xF6, 0xDA);
        private static readonly Color finishedForecolor = Color.FromArgb(0x31, 0x95, 0x09);

        /// <summary>
        /// One-based index of the step being shown; only LastStep and NextStep change it, and both
        /// keep it between 1 and 5.
        /// </summary>
        private int currentStep = 1;

        /// <summary>
        /// 当前步骤
        /// </summary>
        public int CurrentStep
        {
            get { return currentStep; }
        }

        /// <summary>
        /// Furthest step reached, which is what SetControl paints from, so going back does not have
        /// to repaint everything as unfinished.
        /// </summary>
        private int alreadySetStep = 1;

        /// <summary>
        /// 当步骤改变时触发
        /// </summary>
        public EventHandler StepChangedEvent;

        #region 结构方法
        /// <summary>
        /// 结构方法
        /// </summary>
        public Ctrl_StepControl()
        {
            InitializeComponent();
            // This grey shade is temporary, because the Load handler calls SetControl, which
            // repaints step one with the finished colours.
            this.lbl_StepOne.BackColor = Color.FromArgb(0xd3,0xd3,0xd3);
            this.lbl_StepOne.ForeColor = Color.Black;
            // With the flag false, steps two to four are hidden and the bar collapses to two
            // visible steps.
            if (!WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFinancetHasSublist())
            {
                this.pcb_Number4.Visible = false;
                this.pcb_Number3.Visible = false;
                this.pcb_Number2.Visible = false;
                this.lbl_StepFour.Visible = false;
                this.lbl_StepThree.Visible = false;
                this.lbl_StepTwo.Visible = false;
                this.pcb_StepTwo.Visible = false;
                this.pcb_StepThree.Visible = false;
                this.pcb_StepFour.Visible = false;

                // Step five's badge, label and bar take step two's left positions, so the end step
                // sits right after step one.
                pcb_Number5.Left = pcb_Number2.Left;
                lbl_StepFive.Left = lbl_StepTwo.Left;
                pcb_StepFive.Left = pcb_StepTwo.Left;
                // The end step swaps to a middle-piece image and a "2" badge so it reads as the
                // second of two steps.
                pcb_StepFive.Image = Properties.Resources.MiddleStepUnfinished;
                pcb_Number5.Image = Properties.Resources._2red;
            }
        }
        #endregion
        #region 函数
        /// <summary>
        /// 上一步
        /// </summary>
        public void LastStep()
        {
            // The old value is kept so the event below fires only on a real change.
            int previousStep = currentStep;
            // The flag is read again on every call rather than cached, so the current setting
            // decides how far a single call moves.
            if (WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFinancetHasSublist())
            {
                if (currentStep > 1) currentStep--;
            }
            else
            {
                // Without sublists there is nothing between the first and last step, so going back
                // from step 5 lands directly on step 1.
                if (currentStep > 1) currentStep =1;
            }
            if (currentStep < 1) return;
            // The furthest step is pulled down to the new current step, so the repaint reflects
            // it. For example, going back from 4 gives currentStep 3, alreadySetStep falls from 4
            // to 3, and case 3 is painted.
            alreadySetStep = alreadySetStep > currentStep ? currentStep : alreadySetStep;
            this.SetControl();
            // Subscribers are called with this control as sender. At step 1 the bar is still
            // repainted, but no event is raised because nothing changed.
            if (currentStep != previousStep && StepChangedEvent != null) StepChangedEvent(this, EventArgs.Empty);
        }
        /// <summary>
        /// 下一步
        /// </summary>
        public void NextStep()
        {
            int previousStep = currentStep;
            if (WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFinancetHasSublist())
            {
                // With sublists, each call advances one step and stops at 5.
                if (currentStep < 5) currentStep++;
            }
            else
            {
                // Without sublists the control goes straight to step 5. From step 1 this sets
                // alreadySetStep to 5, and case 5 then paints the end step finished with its "2"
                // badge.
                currentStep = 5;
            }
            if (currentStep > 5) return;
            // The furthest step only ever grows here, keeping the larger of its old value and the
            // new current step.
            alreadySetStep = alreadySetStep < currentStep ? currentStep : alreadySetStep;
            this.SetControl();
            // The event is raised only when the step actually moved, so calling NextStep at step 5
            // raises nothing.
            if (currentStep != previousStep && StepChangedEvent != null) StepChangedEvent(this, EventArgs.Empty);
        }
        private void JumpToStep(int step)
        {
        }
        /// <summary>
        /// 设置控件状态
        /// </summary>
        private void SetControl()
        {
            // The switch is keyed on the furthest step reached, not the current one. Any value
            // outside 1–5 matches no case and leaves the controls untouched.
            switch (alreadySetStep)
            {
                // Case 1 paints step one finished and every later step unfinished.
                case 1:
                    this.lbl_StepOne.BackColor = finishedBackcolor ;
                    this.lbl_StepOne.ForeColor = finishedForecolor ;
                    this.pcb_StepOne.Image = Properties.Resources.StartStepFinished;
                    this.pcb_Number1.Image = Properties.Resources._1;
                    this.pcb_Number1.BackColor = finishedBackcolor;

                    this.lbl_StepTwo.BackColor =unFinishedBackcolor ;
                    this.lbl_StepTwo.ForeColor =unFinishedForecolor ;
                    this.pcb_StepTwo.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number2.Image = Properties.Resources._2red;
                    this.pcb_Number2.BackColor = unFinishedBackcolor;

                    this.lbl_StepThree.BackColor = unFinishedBackcolor;
                    this.lbl_StepThree.ForeColor = unFinishedForecolor;
                    this.pcb_StepThree.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number3.Image = Properties.Resources._3red;
                    this.pcb_Number3.BackColor = unFinishedBackcolor;

                    this.lbl_StepFour.BackColor =unFinishedBackcolor ;
                    this.lbl_StepFour.ForeColor =unFinishedForecolor ;
                    this.pcb_StepFour.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number4.Image = Properties.Resources._4red;
                    this.pcb_Number4.BackColor = unFinishedBackcolor;
                    // Both branches paint step five unfinished. They differ only in the badge,
                    // which is "5" with sublists and "2" without, matching the layout chosen in
                    // the constructor.
                    if (WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFinancetHasSublist())
                    {
                        this.lbl_StepFive.BackColor = unFinishedBackcolor;
                        this.lbl_StepFive.ForeColor = unFinishedForecolor;
                        this.pcb_StepFive.Image = Properties.Resources.EndStepUnfinished;
                        this.pcb_Number5.Image = Properties.Resources._5red;
                        this.pcb_Number5.BackColor = unFinishedBackcolor;
                    }
                    else
                    {
                        this.lbl_StepFive.BackColor = unFinishedBackcolor;
                        this.lbl_StepFive.ForeColor = unFinishedForecolor;
                        this.pcb_StepFive.Image = Properties.Resources.EndStepUnfinished;
                        this.pcb_Number5.Image = Properties.Resources._2red;
                        this.pcb_Number5.BackColor = unFinishedBackcolor;
                    }
                    break;
                // Case 2 sets all five steps explicitly, so it fully resets whatever an earlier
                // call painted.
                case 2:
                    this.lbl_StepOne.BackColor = finishedBackcolor;
                    this.lbl_StepOne.ForeColor = finishedForecolor;
                    this.pcb_StepOne.Image = Properties.Resources.StartStepFinished;
                    this.pcb_Number1.Image = Properties.Resources._1;
                    this.pcb_Number1.BackColor = finishedBackcolor;

                    this.lbl_StepTwo.BackColor = finishedBackcolor;
                    this.lbl_StepTwo.ForeColor = unFinishedForecolor;
                    this.pcb_StepTwo.Image = Properties.Resources.MiddleStepFinished ;
                    this.pcb_Number2.Image = Properties.Resources._2green;
                    this.pcb_Number2.BackColor = finishedBackcolor;

                    this.lbl_StepThree.BackColor = unFinishedBackcolor;
                    this.lbl_StepThree.ForeColor = unFinishedForecolor;
                    this.pcb_StepThree.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number3.Image = Properties.Resources._3red;
                    this.pcb_Number3.BackColor = unFinishedBackcolor;

                    this.lbl_StepFour.BackColor = unFinishedBackcolor;
                    this.lbl_StepFour.ForeColor = unFinishedForecolor;
                    this.pcb_StepFour.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number4.Image = Properties.Resources._4red;
                    this.pcb_Number4.BackColor = unFinishedBackcolor;

                    this.lbl_StepFive.BackColor = unFinishedBackcolor;
                    this.lbl_StepFive.ForeColor = unFinishedForecolor;
                    this.pcb_StepFive.Image = Properties.Resources.EndStepUnfinished;
                    this.pcb_Number5.Image = Properties.Resources._5red;
                    this.pcb_Number5.BackColor = unFinishedBackcolor;
                    break;
                // Cases 3 and 4 repaint only the steps around the boundary. Any step they do not
                // touch keeps the colours and images from the previous SetControl call.
                case 3:
                    this.lbl_StepTwo.BackColor = finishedBackcolor;
                    this.lbl_StepTwo.ForeColor = finishedForecolor;
                    this.pcb_StepTwo.Image = Properties.Resources.MiddleStepFinished;
                    this.pcb_Number2.Image = Properties.Resources._2green;
                    this.pcb_Number2.BackColor = finishedBackcolor;

                    this.lbl_StepThree.BackColor = finishedBackcolor;
                    this.lbl_StepThree.ForeColor = unFinishedForecolor;
                    this.pcb_StepThree.Image = Properties.Resources.MiddleStepFinished;
                    this.pcb_Number3.Image = Properties.Resources._3green;
                    this.pcb_Number3.BackColor = finishedBackcolor;

                    this.lbl_StepFour.BackColor = unFinishedBackcolor;
                    this.lbl_StepFour.ForeColor = unFinishedForecolor;
                    this.pcb_StepFour.Image = Properties.Resources.MiddleStepUnfinished;
                    this.pcb_Number4.Image = Properties.Resources._4red;
                    this.pcb_Number4.BackColor = unFinishedBackcolor;

                    this.pcb_StepFive.Image = Properties.Resources.EndStepUnfinished;
                    this.pcb_Number5.Image = Properties.Resources._5red;
                    this.pcb_Number5.BackColor = unFinishedBackcolor;
                    break;
                case 4:
                    this.lbl_StepThree.BackColor = finishedBackcolor;
                    this.lbl_StepThree.ForeColor = finishedForecolor;
                    this.pcb_StepThree.Image = Properties.Resources.MiddleStepFinished;
                    this.pcb_Number3.Image = Properties.Resources._3green;
                    this.pcb_Number3.BackColor = finishedBackcolor;

                    this.lbl_StepFour.BackColor = finishedBackcolor;
                    this.lbl_StepFour.ForeColor = finishedForecolor;
                    this.pcb_StepFour.Image = Properties.Resources.MiddleStepFinished;
                    this.pcb_Number4.Image = Properties.Resources._4green;
                    this.pcb_Number4.BackColor = finishedBackcolor;

                    this.lbl_StepFive.BackColor = unFinishedBackcolor;
                    this.lbl_StepFive.ForeColor = unFinishedForecolor;
                    this.pcb_StepFive.Image = Properties.Resources.EndStepUnfinished;
                    this.pcb_Number5.Image = Properties.Resources._5red;
                    this.pcb_Number5.BackColor = unFinishedBackcolor;
                    break;
                // Without sublists only the end step is repainted, with a green "2" badge; the
                // hidden middle steps are left as they were.
                case 5:
                    if (WELRITEC.BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsFinancetHasSublist())
                    {
                        this.lbl_StepFour.BackColor = finishedBackcolor;
                        this.lbl_StepFour.ForeColor = finishedForecolor;
                        this.pcb_StepFour.Image = Properties.Resources.MiddleStepFinished;
                        this.pcb_Number4.Image = Properties.Resources._4green;
                        this.pcb_Number4.BackColor = finishedBackcolor;

                        this.lbl_StepFive.BackColor = finishedBackcolor;
                        this.lbl_StepFive.ForeColor = finishedForecolor;
                        this.pcb_StepFive.Image = Properties.Resources.EndStepFinished;
                        this.pcb_Number5.Image = Properties.Resources._5green;
                        this.pcb_Number5.BackColor = finishedBackcolor;
                    }
                    else
                    {
                        this.lbl_StepFive.BackColor = finishedBackcolor;
                        this.lbl_StepFive.ForeColor = finishedForecolor;
                        this.pcb_StepFive.Image = Properties.Resources.EndStepFinished;
                        this.pcb_Number5.Image = Properties.Resources._2green;
                        this.pcb_Number5.BackColor = finishedBackcolor;
                    }
                    break;
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// load时设置控件状态
        /// </summary>
        private void Ctrl_StepControl_Load(object sender, EventArgs e)
        {
            // Loading always starts the painting from step one. This is regardless of any NextStep
            // calls made before the control was shown, although currentStep itself is left
            // unchanged.
            alreadySetStep = 1;
            this.SetControl();
        }
        /// <summary>
        /// 跳到第一页。
        /// </summary>
        private void JumpToFirstStep(object sender, EventArgs e)
        {
            // The designer wires step one's number badge, label and bar image to this handler, so
            // a click on any of the three arrives here with step 1.
            this.JumpToStep(1);
        }
        /// <summary>
        /// 跳到第二页。
        /// </summary>
        private void JumpToSecondStep(object sender, EventArgs e)
        {
            this.JumpToStep(2);
        }
        /// <summary>
        /// 跳到第三页。
        /// </summary>
        private void JumpToThirdStep(object sender, EventArgs e)
        {
            this.JumpToStep(3);
        }
        /// <summary>
        /// 跳到第四页。
        /// </summary>
        private void JumpToFourthStep(object sender, EventArgs e)
        {
            // Like the other click handlers, this one passes a fixed step number; step four's
            // badge, label and bar image all share it.
            this.JumpToStep(4);
        }
        /// <summary>
        /// 跳到第五页。
        /// </summary>
        private void JumpToFifthStep(object sender, EventArgs e)
        {
            this.JumpToStep(5);
        }
        #endregion
    }
}
