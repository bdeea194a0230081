/*
 * A tab that shows a table name, highlights itself with blue text and an underline bar when
 * selected, and reports its step number through NaviClick when the name is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.BidQualification.View.Controls
{
  public partial class CtrlTableNavi : UserControl
  {
    public int StepNo { get { return stepNo; } set { stepNo = value; } }
    public delegate void DelNaviClick(int stepNo);
    public DelNaviClick NaviClick;

    int stepNo = 0;
    bool isSelect = false;
    public bool IsSelect
    {
      get { return isSelect; }
      // Restyles on every assignment, even when the value is unchanged. Until the first
      // assignment, the designer's blue text and visible underline remain, so a new tab looks
      // selected.
      set { isSelect = value; SetSelectStatus(); }
    }

    Color defaultForeColor = Color.FromArgb(57, 55, 58);
    Color selectForeColor = Color.FromArgb(16, 81, 194);

    public CtrlTableNavi()
    {
      InitializeComponent();
    }

    public CtrlTableNavi(string tableName, int stepNo)
      : this()
    {
      labTableName.Text = tableName;
      this.StepNo = stepNo;
    }

    private void SetSelectStatus()
    {
      if (IsSelect)
      {
        labTableName.ForeColor = selectForeColor;
        labUnderLine.Visible = true;
      }
      else
      {
        labTableName.ForeColor = defaultForeColor;
        labUnderLine.Visible = false;
      }

    }

    private void labTableName_Click(object sender, EventArgs e)
    {
      // Does nothing if no handler is assigned to NaviClick.
      NaviClick?.Invoke(StepNo);
    }
  }
}
