/*
 * A single row in a list of recent working directories: it shows a path in bold, its last-used
 * time underneath, and an optional orange recommendation tag. The host fills WorkPathText,
 * WorkPathUseTime and IsRecommend, then subscribes to SetWorkPathEvent. Clicking the 使用 button
 * passes the displayed path back through that event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.MainV3.Controls
{
    /// <summary>
    /// 最近的工作目录列表样式
    /// </summary>
    public partial class CtrlWorkPath : UserControl
    {
        public CtrlWorkPath()
        {
            InitializeComponent();
        }

        string useTime = "";
        bool isRecommend = false;

        /// <summary>
        /// 路径文本
        /// </summary>
        public string WorkPathText
        {
            get
            {
                return this.txtWorkPath.Text;
            }
            set
            {
                // Null and empty both become an empty label, so the getter never returns null.
                if (string.IsNullOrEmpty(value))
                {
                    this.txtWorkPath.Text = "";
                   
                }
                else
                {
                    // Collapses each doubled backslash to one, so an escaped value such as
                    // D:\\Work is shown and later raised as D:\Work.
                    this.txtWorkPath.Text = value.Replace("\\\\", "\\");
                }
            }
        }

        /// <summary>
        /// 使用时间
        /// </summary>
        public string WorkPathUseTime
        {
            get { return useTime; }
            set
            {
                useTime = value;

                // The label always keeps the fixed prefix; an empty value leaves only 上次使用时间：.
                this.labUseTime.Text = string.Format("上次使用时间：" + useTime);
                
             
            }
        }

        /// <summary>
        /// 是否推荐样式
        /// </summary>
        public bool IsRecommend
        {
            get { return isRecommend; }
            set
            {
                isRecommend = value;
                // True gives a filled blue, borderless button and shows the (推荐使用) tag. False
                // gives a white button with a one-pixel border and clears the tag, so toggling
                // either way restores a consistent look.
                if (isRecommend)
                {
                    btnUse.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);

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
        }

        /// <summary>
        /// 设置目录变动事件
        /// </summary>
        /// <param name="workPath">新的的工作目录</param>
        public delegate void SetWorkPathDelegate(string workPath);

        /// <summary>
        /// 设置目录变动事件
        /// </summary>
        public event SetWorkPathDelegate SetWorkPathEvent;

        /// <summary>
        /// 使用按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUse_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing. Otherwise the handler receives the
            // normalised path from WorkPathText.
            if (SetWorkPathEvent != null)
            {
                this.SetWorkPathEvent(this.WorkPathText);
            }

        }
    }
}
