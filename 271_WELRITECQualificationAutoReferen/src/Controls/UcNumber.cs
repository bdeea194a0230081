/*
 * Edits a year count in nudNumber and writes it into the Condition held in Tag. The condition
 * string given to the constructor picks the wording around the number. btnOk_Click stores the
 * number and its display text, then calls the handler given at construction.
 */
using Comm.Library.XML;
using WELRITEC.QualificationAutoReference.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.QualificationAutoReference.Controls
{
    /// <summary>
    /// 赋值一个数字
    /// </summary>
    public partial class UcNumber : UserControl
    {
        public UcNumber(EventHandler eventHandler, string condition)
        {
            InitializeComponent();
            this.eventHandler = eventHandler;
            Init(condition);
        }

        private EventHandler eventHandler;
        public string start = "";
        public string end = "";
        /// <summary>
        /// "&gt;" and "&lt;" show "年以上" or "年以下" after the number. "Top" shows "近" before it and
        /// narrows the suffix label to fit "年". Any other value behaves like "&gt;".
        /// </summary>
        private void Init(string condition)
        {
            switch(condition)
            {
                case ">":
                    this.labDownOrUp.Text = "年以上";
                    this.labTop.Visible = false;
                    break;
                case "<":
                    this.labDownOrUp.Text = "年以下";
                    this.labTop.Visible = false;
                    break;
                case "Top":
                    this.labDownOrUp.Text = "年";
                    this.labDownOrUp.Size = new Size(17, 25);
                    this.labTop.Visible = true;
                    this.labTop.Text = "近";
                    break;
                default:
                    this.labDownOrUp.Text = "年以上";
                    this.labTop.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// UcModelConfigItem.SetControl also calls this directly to apply a restored value.
        /// Example: with value 3, "Top" gives Value "3" and DisplayText "近3年", and "&gt;" gives
        /// "3年以上". The handler runs even when Tag is null, and then nothing is written.
        /// </summary>
        public void btnOk_Click(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                Condition condition = Tag as Condition;
                condition.Value = (CData)nudNumber.Value.ToString();
                switch ((string)condition.ReferCondition)
                {
                    case ">":
                        condition.DisplayText = $"{condition.Value}{this.labDownOrUp.Text}";
                        break;
                    case "<":
                        condition.DisplayText = $"{condition.Value}{this.labDownOrUp.Text}";
                        break;
                    case "Top":
                        condition.DisplayText = $"{this.labTop.Text}{condition.Value}{this.labDownOrUp.Text}";
                        break;
                    default:
                        condition.DisplayText = $"{condition.Value}";
                        break;
                }
            }
            eventHandler?.Invoke(this, e);
        }
    }
}
