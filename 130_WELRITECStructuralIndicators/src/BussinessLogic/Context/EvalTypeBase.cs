/*
 * Abstract base for an evaluation type, the per-platform customisation of the main form.
 * EvalTypeContext calls its steps in order: IntialDefaultComponent, the subclass's
 * InitialCustomComponent (which must set context), InitialListControls, InitialFirmAptitude and
 * InitialScoreMethod, and later InitialEvalMethod. The list step fills the factor-type combo boxes
 * and loads the evaluation-method XML into ds, which subclasses reuse to pick a method class. The
 * method object kept in evalMethodBase then configures the form.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.StructuralIndicators.Model;
using KeyValuePairItem = WELRITEC.TenderStructure.Models.KeyValuePairItem;

namespace WELRITEC.StructuralIndicators.BussinessLogic.Context
{
    public abstract class EvalTypeBase
    {
        /// <summary>
        /// The main form, shared with the method object through EvalMethodBase.Context. It stays
        /// null until InitialCustomComponent assigns it, so the other members here need that call
        /// first.
        /// </summary>
        internal FrmMain context;
        /// <summary>
        /// Evaluation-method rows from XML. RALVOBEXServiceEvalType looks up its first table to pick the
        /// method class.
        /// </summary>
        protected DataSet ds;
        /// <summary>
        /// The active evaluation method; null until InitialEvalMethod or a subclass creates one.
        /// </summary>
        protected EvalMethodBase evalMethodBase;

        public abstract void InitialCustomComponent(FrmMain frm);
        public abstract void AddNewScoreFactor(Factor factorTypeClassName);
        public abstract void InitTreeOperator(Factor factorTypeClassName);
        public abstract void InitFactorContent(Factor factorTypeClassName);

        /// <summary>
        /// 执行默认定制窗体
        /// </summary>
        /// <param name="frm"></param>
        public virtual void IntialDefaultComponent(Form frm) { }
        /// <summary>
        /// 执行列表控件
        /// </summary>
        public virtual void InitialListControls()
        {
            // The master list holds a blank entry with value "00", plus "01" and "02"; each bound
            // combo box gets its own list of Clone results instead of this list.
            var list = new List<KeyValuePairItem>();
            KeyValuePairItem keyValuePair = new KeyValuePairItem
            {
                Key = "",
                Value = "00"
            };
            list.Add(keyValuePair);

            keyValuePair = new KeyValuePairItem
            {
                Key = "商务标",
                Value = "01"
            };
            list.Add(keyValuePair);

            keyValuePair = new KeyValuePairItem
            {
                Key = "技术标",
                Value = "02"
            };
            list.Add(keyValuePair);
            //评审方法，类型的选择
            var list1 = new List<KeyValuePairItem>();
            foreach (var item in list)
            {
                list1.Add((KeyValuePairItem)item.Clone());
            }
            // Separate list instances keep the combo boxes from sharing one BindingContext
            // position, so a selection in one doesn't move the other.
            context._ctrlScoreFactor.cbxScoreFactorType.DataSource = list1;
            // The name is displayed, and the two-digit code becomes SelectedValue.
            context._ctrlScoreFactor.cbxScoreFactorType.DisplayMember = "Key";
            context._ctrlScoreFactor.cbxScoreFactorType.ValueMember = "Value";

            var list2 = new List<KeyValuePairItem>();
            foreach (var item in list)
            {
                list2.Add((KeyValuePairItem)item.Clone());
            }
            var list3 = new List<KeyValuePairItem>();
            foreach (var item in list)
            {
                list3.Add((KeyValuePairItem)item.Clone());
            }

            context._ctrlComplianceFactor.cbxCFactorType.DataSource = list3;
            context._ctrlComplianceFactor.cbxCFactorType.DisplayMember = "Key";
            context._ctrlComplianceFactor.cbxCFactorType.ValueMember = "Value";

            // ds is replaced on every call. If the template file is missing it stays empty with no
            // tables, and cbxEvalMethod is left unbound.
            ds = new DataSet();
            var path = Consts.EvalMethodTemplatePath + "\\EvalMethodType.xml";
            // Prequalification mode reads PreEvalMethodType.xml from the same folder instead.
            if (Consts.IsPrequalification)
            {
                path = Consts.EvalMethodTemplatePath + "\\PreEvalMethodType.xml";
            }
            if (File.Exists(path))
            {
                // ReadXml infers the table layout from the file, and the first table is used as
                // the method list.
                ds.ReadXml(path);
                var listItem = new List<KeyValuePairItem>();
                // Each row needs "name" and "value" columns. RALVOBEXServiceEvalType also reads "para"
                // and "class" from the same rows. With no sort set, the file order is kept.
                foreach (DataRowView item in ds.Tables[0].DefaultView)
                {
                    var keyValue = new KeyValuePairItem
                    {
                        Key = item["name"].ToString(),
                        Value = item["value"].ToString()
                    };
                    listItem.Add(keyValue);
                }
                context.cbxEvalMethod.DataSource = listItem;
                context.cbxEvalMethod.DisplayMember = "Key";
                context.cbxEvalMethod.ValueMember = "Value";
            }
        }

        /// <summary>
        /// 执行默认评审方法
        /// </summary>
        public virtual void InitialEvalMethod()
        {
            // Always creates DefaultMethod. RALVOBEXServiceEvalType overrides this method without
            // calling it and picks the class from ds instead.
            evalMethodBase = new DefaultMethod();
            // Execute stores this type, so the method's Context reaches the same form.
            evalMethodBase.Execute(this);
        }

        /// <summary>
        /// 执行供应商资质
        /// </summary>
        public virtual void InitialFirmAptitude() { }

        /// <summary>
        /// 执行评分标准
        /// </summary>
        public virtual void InitialScoreMethod()
        {
            // Resets the score-way grid to a header only: one row that is also the single fixed
            // row, across three columns.
            context._ctrlScoreFactor.gridScoreWay.RowsCount = 1;
            context._ctrlScoreFactor.gridScoreWay.FixedRows = 1;
            context._ctrlScoreFactor.gridScoreWay.ColumnsCount = 3;

            // All three header cells share this one view and one read-only editor, so a change to
            // either one affects every header.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            cell.Value = "序号";
            SourceGrid.Cells.Views.Cell view = new SourceGrid.Cells.Views.Cell();
            view.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            editor.EnableEdit = false;
            cell.View = view;
            cell.Editor = editor;
            context._ctrlScoreFactor.gridScoreWay[0, 0] = cell;
            // Widths of 41, 493 and 61 pixels give the number, description and score columns, 595
            // in total.
            context._ctrlScoreFactor.gridScoreWay[0, 0].Column.Width = 41;

            cell = new SourceGrid.Cells.Cell();
            cell.Value = "打分说明";
            cell.View = view;
            cell.Editor = editor;
            context._ctrlScoreFactor.gridScoreWay[0, 1] = cell;
            context._ctrlScoreFactor.gridScoreWay[0, 1].Column.Width = 493;

            cell = new SourceGrid.Cells.Cell();
            cell.Value = "得分";
            cell.View = view;
            cell.Editor = editor;
            context._ctrlScoreFactor.gridScoreWay[0, 2] = cell;
            context._ctrlScoreFactor.gridScoreWay[0, 2].Column.Width = 61;

            // With only the header row present, only adding is enabled; update, delete and move
            // start disabled, and subjective scoring is preselected with its panel hidden.
            context._ctrlScoreFactor.lbScoreWayAdd.Enabled = true;
            context._ctrlScoreFactor.lbScoreWayUpdate.Enabled = false;
            context._ctrlScoreFactor.lbScoreWayDelete.Enabled = false;

            context._ctrlScoreFactor.picScoreWayUpdate.Enabled = false;
            context._ctrlScoreFactor.picScoreWayDelete.Enabled = false;
            context._ctrlScoreFactor.rbSubjective.Checked = true;
            context._ctrlScoreFactor.pnlExScoreWay.Visible = false;
            context._ctrlScoreFactor.lbScoreWayUp.Enabled = false;
            context._ctrlScoreFactor.lbScoreWayDown.Enabled = false;
        }
    }
}
