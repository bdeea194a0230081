/*
 * A single row that shows one work path, when it was last used and an optional "recommended" tag.
 * Clicking its Use button raises SetWorkPathEvent with the displayed path, so the host form
 * decides what happens next.
 */
using System;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using SwitchWorkingPath.Common;

namespace SwitchWorkingPath.Controls
{
    /// <summary>
    /// 工作空间控件
    /// </summary>
    public partial class CtrlWorkPath : UserControl
    {
        /// <summary>
        /// Subscribers receive the label's current text, after the backslash cleanup done by
        /// WorkPathText.
        /// </summary>
        public delegate void SetWorkPathDelegate(string workPath);
        public event SetWorkPathDelegate SetWorkPathEvent;
        public CtrlWorkPath()
        {
            InitializeComponent();
            
        }
        public string WorkPathText
        {
            get { return txtWorkPath.Text; }
            set 
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Collapses each pair of backslashes into one, so D:\\Work becomes D:\Work. A
                    // null or empty value gives "".
                    txtWorkPath.Text = value.Replace("\\\\", "\\");
                }
                else
                {
                    txtWorkPath.Text = "";
                }
                

            }
        }
        /// <summary>
        /// Raw text kept for the getter; the label shows it with a prefix.
        /// </summary>
        string useTime = "";
        public string WorkPathUseTime
        {
            get { return useTime; }
            set 
            {
                useTime = value;
                // The label gets the fixed Chinese prefix followed by the time text unchanged; no
                // date parsing happens here.
                labUseTime.Text = string.Format("上次使用时间：" + useTime); 
            }
        }
        bool isRecommend = false;
        public bool IsRecommend
        {
            set 
            {
                isRecommend = value;
                // Recommended rows get a filled dark-blue button with white text, no border and an
                // orange "(推荐使用)" tag. Other rows get a white bordered button and an empty tag.
                if (isRecommend)
                {
                    btnUse.BackColor = Color.FromArgb(18, 67, 133);
                    btnUse.ForeColor = Color.White;
                    btnUse.FlatAppearance.BorderSize = 0;
                    labtj.Text = "(推荐使用)";
                }
                else
                {
                    btnUse.BackColor = Color.White;
                    btnUse.ForeColor = Color.FromArgb(51, 51, 51);
                    btnUse.FlatAppearance.BorderSize = 1;
                    labtj.Text = "";
                }
            }
            get
            {
                return isRecommend;
            }
        }
        private void btnUse_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (SetWorkPathEvent!=null)
            {
                SetWorkPathEvent(WorkPathText);
            }
        }
    }
}
