/*
 * Edits a list of grade rules tied to one factor chosen from the price factors, and keeps the
 * result in the public fields. The constructor parses the rule list from JSON text, builds the
 * four list columns, binds the list to the list view and shows the current factor's details. Add
 * and Modify fill the edit overlay and set `isModify`; Save copies the inputs into
 * `_currFixedRule`, appends it only when it is new, and rebinds the view. Closing the form
 * serializes the list back into `_fixedFactorList`.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using Newtonsoft.Json;
using ObjectListViewEx;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using Control = System.Windows.Forms.Control;

namespace WELRITEC.StructuralIndicators
{
    public partial class FrmFixedFile : SkinForm.FormUI.FrmSkin
    {
        private List<Factor> _priceFactors;
        public string _fixedFactorId ;
        public string _fixedFactorCode;
        /// <summary>
        /// JSON text of the rule list: it is parsed once in the constructor and rewritten only in
        /// FormClosing, so it holds the edited rules only after the form has closed.
        /// </summary>
        public string _fixedFactorList ;
        /// <summary>
        /// Backing list for the list view; after every change SetObjects is called on it again, and
        /// the Order column reads positions from it.
        /// </summary>
        private List<FixedRule> _fixedRuleList;
        /// <summary>
        /// Rule under edit or deletion; Save writes into it, so when modifying, the change lands on
        /// the object already in the list.
        /// </summary>
        private FixedRule _currFixedRule;

        public FrmFixedFile(string title, List<Factor> priceFactors, string fixedFactorId,
            string fixedFactorCode, string fixedFactorList)
        {
            InitializeComponent();

            _priceFactors = priceFactors;
            _fixedFactorId = fixedFactorId;
            _fixedFactorCode = fixedFactorCode;
            _fixedFactorList = fixedFactorList;

            //设置按钮颜色
            lblAdd.ForeColor = Colors.SKIN_BG;
            lblModify.ForeColor = Colors.SKIN_BG;
            lblDelete.ForeColor = Colors.SKIN_BG;

            // A null or empty string gives an empty list, and JSON that parses to null is replaced
            // by an empty list through `??`.
            if (!string.IsNullOrEmpty(fixedFactorList))
            {
                try
                {
                    _fixedRuleList = JsonConvert.DeserializeObject<List<FixedRule>>(fixedFactorList) ?? new List<FixedRule>();
                }
                catch (Exception ex)
                {
                    // On a parse error the form still opens, with an empty list, after showing and
                    // logging the message.
                    _fixedRuleList = new List<FixedRule>();
                    FrmMessage.Show("定档规则反序列化失败："+ex.Message);
                    LogHelper.WriteLog("定档规则反序列化失败：",ex);
                }
            }
            else
            {
                _fixedRuleList = new List<FixedRule>();
            }
            
            // Kept in a variable so its AspectGetter can be set after the list is bound.
            OLVColumn olvSort=null;
            olvEvaluationPointList.Columns.Add(olvSort =
                    FrmMainControl.FrmMainControlManager().SetOlvColumn("序号", "Order", false, 50,
                        HorizontalAlignment.Center, headerFormatStyle, 12));
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("等级名称","Name",
                true, 50, HorizontalAlignment.Center, headerFormatStyle,12));
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("等级得分范围", "DJScore", true, 50,
                HorizontalAlignment.Center, headerFormatStyle,12));
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("定档得分范围", "DDScore", true, 50,
                HorizontalAlignment.Center, headerFormatStyle,12));

                

            olvEvaluationPointList.SetObjects(_fixedRuleList);
            // The sequence number comes from the item's position, not a stored field: the rule at
            // index 2 shows 3. If the item is missing, IndexOf gives -1 and the cell shows 0; it
            // also shows 0 when Objects is not a List<FixedRule>.
            olvSort.AspectGetter = new AspectGetterDelegate((x) =>
            {
                var currentItems = olvEvaluationPointList.Objects as List<FixedRule>;
                if (currentItems != null)
                {
                    return currentItems.IndexOf(x as FixedRule) + 1;
                }
                return 0;
            });
            // If there is no id, or the id is not found, SetContent is not called and the box
            // keeps its designer placeholder text.
            if (!string.IsNullOrEmpty(fixedFactorId))
            {
                var foctor = FrmMainControl.FrmMainControlManager().GetFoctorById(priceFactors, fixedFactorId);
                if (foctor != null)
                {
                    SetContent(foctor);
                }
            }
           
            Text = title;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            FrmSelectFactor frm=new FrmSelectFactor(_priceFactors,_fixedFactorId);
            // On OK, the id, the code and the content box are all replaced; on any other result
            // nothing changes.
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                _fixedFactorId = frm.SelectedFactor.Id;
                _fixedFactorCode = frm.SelectedFactor.Code;
                SetContent(frm.SelectedFactor);
            }
        }

        private void SetContent(Factor factor )
        {
            // Cleared first, so a null factor leaves the box empty rather than showing stale text.
            rtxtContent.Text = "";
            if (factor== null)
                return;
            // For example, MinScore 0 and MaxScore 10 give "[0-10分]".
            var score = "[" + factor.MinScore + "-" + factor.MaxScore + "分]";
           
            AppendTextColorful(rtxtContent, "分值范围：", Color.Blue, false);
            AppendTextColorful(rtxtContent, score, Color.FromArgb(77, 163, 68), false);
            AppendTextColorful(rtxtContent, "    评审指标：", Color.Blue, false);
            AppendTextColorful(rtxtContent, factor.NameWithScore, Color.FromArgb(20, 20, 20), true);

            if (!string.IsNullOrEmpty(factor.Memo))
            {
                AppendTextColorful(rtxtContent, "评审说明：", Color.Blue, false);
                AppendTextColorful(rtxtContent, factor.Memo, Color.FromArgb(100, 100, 100), false);
            }
        }

        public void AppendTextColorful(RichTextBox rtBox, string text, Color color, bool addNewLine)
        {
            if (addNewLine)
            {
                text += Environment.NewLine;
            }

            // Putting the caret at the end with zero length makes SelectionColor apply to the text
            // appended next.
            rtBox.SelectionStart = rtBox.TextLength;
            rtBox.SelectionLength = 0;

            rtBox.SelectionColor = color;

            rtBox.AppendText(text);

            // Restores the default colour so text added later does not inherit this colour.
            rtBox.SelectionColor = rtBox.ForeColor;
        }

        /// <summary>
        /// Hover handler shared by the add, modify and delete labels; it casts the sender to Label.
        /// </summary>
        private void label4_MouseEnter(object sender, EventArgs e)
        {
            var label = sender as Label;
            label.ForeColor = Color.FromArgb(55, 152, 215);
            
        }

        private void label4_MouseLeave(object sender, EventArgs e)
        {
            var label = sender as Label;
            label.ForeColor = Colors.SKIN_BG;
        }

        private void lblAdd_Click(object sender, EventArgs e)
        {
            // Clearing the flag makes Save create a new FixedRule instead of overwriting
            // `_currFixedRule`.
            isModify = false;
            if (_fixedRuleList == null || _fixedRuleList.Count == 0)
            {
                // Only the first level gets an editable grade maximum, starting at "0".
                txtDJMax.Text = "0";
                txtDJMax.ReadOnly = false;
                panelEx12.BackColor = Color.White;
            }
            else
            {
               
                // Once rules exist, a new level's grade maximum is copied from the last rule's
                // ItemMinScore and locked, so only the first level gets a freely typed maximum.
                txtDJMax.Text = _fixedRuleList[_fixedRuleList.Count - 1].ItemMinScore;
                txtDJMax.ReadOnly = true;
                panelEx12.BackColor = SystemColors.Control;
            }
           

            txtName.Text = "";
            txtDJMin.Text = "0";
            txtDDMax.Text = "0";
            txtDDMin.Text = "0";
            // Index 0 is the strict symbol and index 1 the inclusive one; the grade upper bound is
            // forced to inclusive and locked.
            cmbDJ1.SelectedIndex = 0;
            cmbDJ2.SelectedIndex =1;
            cmbDJ2.Enabled = false;
            cmbDD1.SelectedIndex = 1;
            cmbDD2.SelectedIndex = 1;
            ShowModify();
        }

        private void btnClose_Click(object sender, EventArgs e)   
        {
            pnlModify.Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isModify)
            {
                _currFixedRule = new FixedRule();
            }
            
            // The text box values are stored as typed strings; nothing here converts or
            // range-checks them.
            _currFixedRule.Name = txtName.Text;
            _currFixedRule.ItemMaxScore =txtDJMax.Text;
            _currFixedRule.ItemMinScore = txtDJMin.Text;
            _currFixedRule.FactorMaxScore = txtDDMax.Text;
            _currFixedRule.FactorMinScore = txtDDMin.Text;
            // Each Include flag is true exactly when its combo shows the inclusive symbol at index
            // 1.
            _currFixedRule.IncludeFactorMaxScore = cmbDD2.SelectedIndex == 1;
            _currFixedRule.IncludeFactorMinScore = cmbDD1.SelectedIndex== 1;
            _currFixedRule.IncludeMax = cmbDJ2.SelectedIndex == 1;
            _currFixedRule.IncludeMin = cmbDJ1.SelectedIndex == 1;
            
            pnlModify.Visible = false;
            // A modified rule is already in the list, so only a new rule is appended.
            if (!isModify)
            {
                _fixedRuleList.Add(_currFixedRule);
            }
            
            // Rebinding refreshes the rows and the index-based Order column.
            olvEvaluationPointList.SetObjects(_fixedRuleList);
        }

        /// <summary>
        /// Set by the Add and Modify handlers and read by Save to choose between creating and
        /// overwriting.
        /// </summary>
        private bool isModify = false;
        private void lblModify_Click(object sender, EventArgs e)
        {
            isModify = true;
            _currFixedRule = olvEvaluationPointList.SelectedObject as FixedRule;
            if (_currFixedRule == null)
            {
                FrmMessage.Show("请选择要修改的数据");
                return;
            }
            txtName.Text = _currFixedRule.Name;
            txtDJMax.Text = _currFixedRule.ItemMaxScore;
            txtDJMin.Text = _currFixedRule.ItemMinScore;
            txtDDMax.Text = _currFixedRule.FactorMaxScore;
            txtDDMin.Text = _currFixedRule.FactorMinScore;
            cmbDD2.SelectedIndex = _currFixedRule.IncludeFactorMaxScore ? 1 : 0;
            cmbDD1.SelectedIndex = _currFixedRule.IncludeFactorMinScore ? 1:0;
            cmbDJ2.SelectedIndex = _currFixedRule.IncludeMax ? 1:0;
            cmbDJ1.SelectedIndex = _currFixedRule.IncludeMin ? 1:0;

            // With more than one rule the grade maximum is locked, even when editing the first
            // rule. With a single rule it stays editable.
            if (_fixedRuleList.Count > 1)
            {
                txtDJMax.ReadOnly = true;
                panelEx12.BackColor = SystemColors.Control;
            }
            else
            {
                txtDJMax.ReadOnly = false;
                panelEx12.BackColor = Color.White;
            }
            cmbDJ2.Enabled = false;
            ShowModify();
          
        }

        private void FrmFixedFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, however the form is closed, so the public field always ends up
            // with the current list.
            _fixedFactorList = JsonConvert.SerializeObject(_fixedRuleList);
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            _currFixedRule = olvEvaluationPointList.SelectedObject as FixedRule;
            if (_currFixedRule == null)
            {
                FrmMessage.Show("请选择要删除的数据");
                return;
            }
            // Removed by reference; later rules move up, and their Order numbers drop by one on
            // the rebind.
            _fixedRuleList.Remove(_currFixedRule);
            olvEvaluationPointList.SetObjects(_fixedRuleList);
        }
        private void ShowModify()
        {
            //大小位置全都和父窗口一致，可以拖拽大小就会有在跟随变化了
            pnlModify.Size = pnlMain.Size;
            // Anchoring on all four sides lets the overlay resize with pnlMain, because it starts
            // at the same size and origin.
            pnlModify.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            pnlModify.Location = new Point(0, 0);
            //因为是覆盖一层，所以必须这个才行
            pnlModify.BringToFront();
            //显示出来才行
            pnlModify.Visible = true;
        }
    }
}
