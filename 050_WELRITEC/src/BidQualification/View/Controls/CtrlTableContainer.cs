/*
 * Shows a finance report as a strip of tabs with one grid per table plus a final attachment tab.
 * Clicking a tab fills a four-column grid with caption/value label pairs, where each value is read
 * from the Finance object by model name; the last tab instead shows the attachment flow panel.
 * selectStepNo remembers the shown tab so that clicking it again does nothing. Load builds the
 * tabs first, and this sets NaviCount, which CreateTable needs to tell the attachment tab apart
 * from the table tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BidLibrary;

namespace WELRITEC.BidQualification.View.Controls
{
    public partial class CtrlTableContainer : UserControl
    {

        /// <summary>
        /// Each entry becomes one tab, and its position gives the tab's 1-based StepNo.
        /// </summary>
        List<Table> tableInfo = new List<Table>();
        public int NaviCount = 0;
        public int CurrentNaviNo = 1;
        int labTableNameX = 26;
        int labTableNameY = 11;
        int labUnderLineX = 16;
        int labUnderLineY = 27;
        int naviY = 6;
        Color defaultForeColor = Color.FromArgb(57, 55, 58);
        Color selectForeColor = Color.FromArgb(16, 81, 194);
        /// <summary>
        /// Placeholder until the constructor or RefreshCtrl supplies real data.
        /// </summary>
        Finance finance = new Finance();

        public CtrlTableContainer()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Stores the given list reference and finance object; nothing is built until Load.
        /// </summary>
        public CtrlTableContainer(List<Table> tables, Finance finance)
            : this()
        {
            tableInfo = tables;
            this.finance = finance;
        }

        /// <summary>
        /// Numbers the tables 1..n and gives the attachment tab n+1, which also becomes NaviCount.
        /// Tabs sit side by side at x = (i-1)*width+8. For example, 3 tables put the attachment tab
        /// at StepNo 4 and x = 3*width+8. Tabs are appended without clearing old ones.
        /// </summary>
        private void CreateNavi()
        {
            int i = 0;
            foreach (var model in tableInfo)
            {
                i++;
                CtrlTableNavi CtrlTableNavi = new CtrlTableNavi(model.TableName, i);
                this.panTableNavi.Controls.Add(CtrlTableNavi);
                CtrlTableNavi.NaviClick += new CtrlTableNavi.DelNaviClick(NaviClick);
                CtrlTableNavi.Location = new Point(((i - 1) * CtrlTableNavi.Width) + 8, naviY);
            }
            i++;
            CtrlTableNavi AttachmentNavi = new CtrlTableNavi("附件", i);
            this.panTableNavi.Controls.Add(AttachmentNavi);
            AttachmentNavi.NaviClick += new CtrlTableNavi.DelNaviClick(NaviClick);
            AttachmentNavi.Location = new Point(((i - 1) * AttachmentNavi.Width) + 8, naviY);
            NaviCount = i;
        }

        /// <summary>
        /// Selects only the tab whose StepNo matches and clears every other one; children that are
        /// not tabs are ignored.
        /// </summary>
        private void SetSelectStatus(int stepNo)
        {
            foreach (object ctrl in panTableNavi.Controls)
            {
                CtrlTableNavi CtrlTableNavi = ctrl as CtrlTableNavi;
                if (CtrlTableNavi != null)
                {
                    if (CtrlTableNavi.StepNo == stepNo)
                        CtrlTableNavi.IsSelect = true;
                    else
                        CtrlTableNavi.IsSelect = false;
                }
            }
        }

        /// <summary>
        /// Starts at 1 to match the tab that Load shows first.
        /// </summary>
        int selectStepNo = 1;
        private void CreateTable(int stepNo)
        {
            // The attachment tab only swaps visibility, so the last built grid stays in
            // tablePanMain.
            if (stepNo == NaviCount)
            {
                //附件
                flpanAttachment.Visible = true;
                tablePanMain.Visible = false;
                selectStepNo = stepNo;
                SetSelectStatus(stepNo);
            }
            else
            {
                flpanAttachment.Visible = false;
                tablePanMain.Visible = true;
                // Disposes old labels from the end backwards, so removing a child does not shift
                // the indices still to be visited.
                for (int k = tablePanMain.Controls.Count - 1; k >= 0; k--)
                    tablePanMain.Controls[k].Dispose();
                tablePanMain.Controls.Clear();
                selectStepNo = stepNo;
                if (stepNo < NaviCount)
                {
                    // stepNo is 1-based, so table k is at index k-1.
                    var table = tableInfo[stepNo - 1];
                    List<Label> listLable = new List<Label>();
                    // The title shows company and year, whichever table is chosen.
                    labTitleName.Text = string.Format("{0}{1}年度财务报告",finance.CompanyName,finance.Annual); 
                    foreach (RelevancyData model in table.RelevancyDataList)
                    {
                        Label lab = new Label();
                        lab.Size = new Size(162, 28);
                        lab.Text = !string.IsNullOrEmpty(model.LabText) ? model.LabText : "";
                        lab.TextAlign = ContentAlignment.MiddleRight;

                        Label labInfo = new Label();
                        labInfo.Size = new Size(162, 28);
                        // A null value is shown as an empty label.
                        var modelValue= OperationData.GetValueByModelName(finance, model.ModelName);
                        labInfo.Text = modelValue != null ? modelValue.ToString() : "";
                        labInfo.TextAlign = ContentAlignment.MiddleLeft;

                        lab.Dock = DockStyle.Fill;
                        labInfo.Dock = DockStyle.Fill;

                        listLable.Add(lab);
                        listLable.Add(labInfo);
                    }

                    //计算总行数
                    int yIndex = 0;
                    // Each grid row holds two caption/value pairs, so rows = ceil(entries/2). For
                    // example, 5 entries give 10 labels and 3 rows.
                    if (table.RelevancyDataList.Count % 2 == 1)
                        yIndex = (table.RelevancyDataList.Count / 2) + 1;
                    else
                        yIndex = (table.RelevancyDataList.Count / 2);

                    // Sets one row more than needed. New row styles are appended on every rebuild.
                    tablePanMain.RowCount = yIndex + 1;
                    tablePanMain.Height = yIndex * 32;
                    for (int i = 0; i < yIndex + 1; i++)
                    {
                        tablePanMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
                        tablePanMain.RowStyles[i].Height = 30F;
                        for (int j = 0; j < 4; j++)
                        {
                            // The return leaves the whole method once the labels run out. With 10
                            // labels this happens at i=2, j=2, where the index 10 exceeds 9.
                            if (4 * i + j > listLable.Count - 1)
                            {
                                return;
                            }
                            else
                            {
                                // Label 4i+j fills row i, column j, so columns 0 and 2 hold
                                // captions and columns 1 and 3 hold values.
                                tablePanMain.Controls.Add(listLable[(4 * i) + j], j, i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 刷新容器数据
        /// </summary>
        /// <param name="finance">财务信息</param>
        public void RefreshCtrl(Finance finance)
        {
            try
            {
                // Setting this to 0 makes NaviClick(1) rebuild the first table even if it is
                // already shown, so the new data appears.
                selectStepNo = 0;
                this.finance = finance;
                SetSelectStatus(1);
                NaviClick(1);
                ResetFinanceScancertilist(this.finance);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("刷新容器异常：", ex);
            }
        }

        /// <summary>
        /// Clicking the current tab is ignored, so the grid is not rebuilt needlessly.
        /// </summary>
        private void NaviClick(int stepNo)
        {
            if (selectStepNo != stepNo)
            {
                SetSelectStatus(stepNo);
                CreateTable(stepNo);
                selectStepNo = stepNo;
            }
        }

        /// <summary>
        /// Replaces every attachment control: old ones are disposed, then one control is added per
        /// scan certificate. FileId is set before Init.
        /// </summary>
        private void ResetFinanceScancertilist(WELRITEC.QualificationModels.StructBaseModel.Finance model)
        {
            for (int k = flpanAttachment.Controls.Count - 1; k >= 0; k--)
                flpanAttachment.Controls[k].Dispose();
            flpanAttachment.Controls.Clear();
            foreach (var attachment in model.ScanCertificateList)
                {
                AttachmentUserControl sentData = new AttachmentUserControl(attachment);
                
                sentData.FileId = attachment.FileId;
                sentData.Init();

                flpanAttachment.Controls.Add(sentData);
                }
        }
        
        #region   窗体事件
        private void CtrlTableContainer_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before CreateTable, because NaviCount is 0 until the tabs exist.
                CreateNavi();
                SetSelectStatus(1);
                CreateTable(1);
                ResetFinanceScancertilist(finance);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载财务报告容器异常：", ex);
            }
        }

        /// <summary>
        /// Draws a light border only around occupied cells. Shifting it up one pixel makes the
        /// borders of adjacent rows overlap instead of doubling.
        /// </summary>
        private void tablePanMain_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            Control ctrl = new Control();
            ctrl = tablePanMain.GetControlFromPosition(e.Column, e.Row);
            if (ctrl != null)
            {
                Graphics g = e.Graphics;
                g.DrawRectangle(Pens.LightGray, e.CellBounds.Location.X, e.CellBounds.Location.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            }
        }

        #endregion
    }
}
