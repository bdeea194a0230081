/*
 * Draws a six-row by seven-column month calendar and marks each day that has tender openings,
 * using the count returned for the selected year and month. The constructor fills the year and
 * month drop-downs. Load and every year, month or return-to-today action then call
 * InitializeCurrentMonthDetail, which blanks all 42 day cells, fetches the month's openings and
 * lays the days out Monday-first. Day cells are looked up by field name through reflection, so the
 * "ctrlDay_row_column" naming of the designer fields is a hard contract. A size change spreads the
 * available height across the six row panels.
 */
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ZBGJMain.Model;
using DropdownItem = WELRITEC.ProjectManage.Model.DropdownItem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.ZBGJMain.Controls
{
    public partial class CtrlCalendar : UserControl
    {
        public CtrlCalendar()
        {
            InitializeComponent();
            // Runs before Load so that both combo boxes already have a selected value when
            // InitializeCurrentMonthDetail first reads them.
            InitializeYearDisplay();
        }

        /// <summary>
        /// The full twelve-month list, keyed "01" to "12". InitializeMonthDisplay filters a copy of
        /// it, so this list itself stays complete.
        /// </summary>
        private List<DropdownItem> _monthList = new List<DropdownItem>();

        private void CtrlCalendar_Load(object sender, EventArgs e)
        {
            InitializeCurrentMonthDetail();
        }

        private void InitializeCurrentMonthDetail()
        {
            try
            {
                int tmpDay = 0;
                // Every cell is blanked first, so days and counts from the previously shown month
                // never linger.
                InitializeCtrlCalendar();
                string year = cmbYear.SelectedValue.ToString();
                // If no month is selected, the month falls back to "1".
                string month = cmbMonth.SelectedValue != null ? cmbMonth.SelectedValue.ToString() : "1";
                string date = string.Format("{0}-{1}", year, month);
                // Produces a request key such as "2025-03", because the month keys are
                // zero-padded.
                var openingList = GetOpeningList(date);
                //当月第一天
                DateTime tmp;
                string today = string.Format("{0}-{1}-01", year, month);
                DateTime.TryParse(today, out tmp);
                // DayOfWeek gives Sunday as 0. The next step remaps it to 7 so that Monday is
                // column 1 and Sunday is column 7, matching the header labels.
                int firstWeekday = (int)tmp.DayOfWeek;

                //星期日记为7
                firstWeekday = (firstWeekday == 0 ? 7 : firstWeekday);
                //当月总天数
                int totalDaysInThisMonth = DateTime.DaysInMonth(Convert.ToInt32(year), Convert.ToInt32(month));

                //第一周的天数
                int xweeks = 8 - (firstWeekday);

                //本月开标信息
                GetCertainMonthOpeningListVo tmpVo = new GetCertainMonthOpeningListVo();
                lblTip.Visible = false;

                //如果查看的是本月，且有开标日期 = 当天，显示 ‘今日有标’ 提示
                if (Convert.ToInt32(year) == DateTime.Now.Year && Convert.ToInt32(month) == DateTime.Now.Month)
                {
                    // The reminder label is shown only while the current year and month are on
                    // screen, and only if some opening falls on today's day number.
                    tmpVo = openingList.FirstOrDefault(x => x.Day == DateTime.Now.Day);
                    lblTip.Visible = (tmpVo != null);
                }

                int idx = 1;
                //这是第一行中开始显示 天数的下标
                for (int i = xweeks - 1; i >= 0; i--)
                {
                    // The first row fills its last xweeks cells. For a month starting on
                    // Wednesday, firstWeekday is 3 and xweeks is 5, so i runs from 4 down to 0 and
                    // days 1 to 5 land in columns 3 to 7.
                    CtrlDay ctrl = CreateControl(string.Format("ctrlDay_1_{0}", (7 - i)));
                    ctrl._Day = idx.ToString();
                    tmpVo = openingList.FirstOrDefault(x => x.Day == idx);
                    if (tmpVo != null)
                    {
                        ctrl._Number = "开标" + tmpVo.OpeningTenderNumber;
                    }

                    idx++;
                    ctrl._IsDisplayDay = true;
                    ctrl._IsDisplayNumber = true;
                }

                // Continuing that example with a 31-day month: 26 days remain, which gives 3 full
                // rows (days 6 to 26) and a remainder of 5 (days 27 to 31).
                int resTotalDaysInThisMonth = totalDaysInThisMonth - xweeks;//本月天数 - 第一周天数
                int resMod = resTotalDaysInThisMonth / 7;//整除
                int resRemainder = resTotalDaysInThisMonth % 7;//整除后剩余天数
                // resMod is always 3 or 4, because the remaining days range from 21 (28 - 7) to 30
                // (31 - 1). Row 5 or row 6 is shown only when the last partial week needs it.
                if (resMod == 3)
                {
                    pnlDayContainer_5.Visible = (resRemainder != 0);
                    pnlDayContainer_6.Visible = false;
                }
                if (resMod == 4)
                {
                    pnlDayContainer_5.Visible = true;
                    pnlDayContainer_6.Visible = (resRemainder != 0);
                }

                for (int resI = 2; resI < resMod + 2; resI++)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        // For row 2, column 1 with xweeks = 5, tmpDay is 5 + 0 + 1 = 6.
                        tmpDay = xweeks + (resI - 2) * 7 + j;
                        CtrlDay ctrl = CreateControl(string.Format("ctrlDay_{0}_{1}", resI, j));
                        ctrl._Day = tmpDay.ToString();
                        tmpVo = openingList.FirstOrDefault(x => x.Day == tmpDay);
                        if (tmpVo != null)
                        {
                            ctrl._Number = "开标" + tmpVo.OpeningTenderNumber;
                        }
                        ctrl._IsDisplayDay = true;
                        ctrl._IsDisplayNumber = true;
                    }
                }
                if (resRemainder > 0)
                {
                    for (int ii = 1; ii <= resRemainder; ii++)
                    {
                        tmpDay = xweeks + (resMod) * 7 + ii;

                        // The leftover days start again at column 1 of the row after the last full
                        // row.
                        CtrlDay ctrl = CreateControl(string.Format("ctrlDay_{0}_{1}", resMod + 2, ii));

                        ctrl._Day = tmpDay.ToString();
                        tmpVo = openingList.FirstOrDefault(x => x.Day == tmpDay);
                        if (tmpVo != null)
                        {
                            ctrl._Number = "开标" + tmpVo.OpeningTenderNumber;
                        }
                        ctrl._IsDisplayDay = true;
                        ctrl._IsDisplayNumber = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown; cells not yet filled keep their blank
                // state.
                LogHelper.WriteLog("加载日历控件异常，", ex);
            }
        }

        /// <summary>
        /// Finds a private instance field by name, ignoring case. The name must match a designer
        /// field, and the result is null if that field is not a CtrlDay.
        /// </summary>
        private CtrlDay CreateControl(string name)
        {
            var obj = GetType().GetField(name,
               System.Reflection.BindingFlags.NonPublic |
               System.Reflection.BindingFlags.Instance |
               System.Reflection.BindingFlags.IgnoreCase).GetValue(this);

            return obj as CtrlDay;
        }

        /// <summary>
        /// 重置为空
        /// </summary>
        private void InitializeCtrlCalendar()
        {
            try
            {
                // Resets all 6 x 7 cells. _Day is left unchanged, but it is hidden because display
                // is switched off.
                for (int i = 1; i <= 6; i++)
                {
                    for (int j = 1; j <= 7; j++)
                    {
                        CtrlDay ctrl = CreateControl(string.Format("ctrlDay_{0}_{1}", i, j));

                        ctrl._IsDisplayDay = false;
                        ctrl._IsDisplayNumber = false;
                        ctrl._Number = string.Empty;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 获取开标信息列表
        /// </summary>
        /// <param name="currentDate"></param>
        /// <returns></returns>
        private List<GetCertainMonthOpeningListVo> GetOpeningList(string currentDate)
        {
            string msg = string.Empty;
            // The message returned through msg is not used here; only the list is returned.
            List<GetCertainMonthOpeningListVo> openingList = MainFrmControl.Manager.GetCertainMonthOpeningList(currentDate, ref msg);

            return openingList;
        }

        private void InitializeYearDisplay()
        {
            int currYear = DateTime.Now.Year;

            List<DropdownItem> yearList = new List<DropdownItem>();
            yearList.Add(new DropdownItem(currYear.ToString(), currYear.ToString() + "年"));
            yearList.Add(new DropdownItem((currYear + 1).ToString(), (currYear + 1).ToString() + "年"));
            // Only the current year and the next year can be chosen.
            cmbYear.DataSource = yearList;
            cmbYear.DisplayMember = "value";
            cmbYear.ValueMember = "key";

            _monthList.Add(new DropdownItem("01", "1月"));
            _monthList.Add(new DropdownItem("02", "2月"));
            _monthList.Add(new DropdownItem("03", "3月"));
            _monthList.Add(new DropdownItem("04", "4月"));
            _monthList.Add(new DropdownItem("05", "5月"));
            _monthList.Add(new DropdownItem("06", "6月"));
            _monthList.Add(new DropdownItem("07", "7月"));
            _monthList.Add(new DropdownItem("08", "8月"));
            _monthList.Add(new DropdownItem("09", "9月"));
            _monthList.Add(new DropdownItem("10", "10月"));
            _monthList.Add(new DropdownItem("11", "11月"));
            _monthList.Add(new DropdownItem("12", "12月"));

            InitializeMonthDisplay();
        }

        private void InitializeMonthDisplay()
        {
            // This reads cmbYear.SelectedValue, so the year DataSource must be bound before this
            // method runs.
            int selectedYear = Convert.ToInt32(cmbYear.SelectedValue.ToString());//选中年
            int currMonth = Convert.ToInt32(DateTime.Now.Month);//当前月
            int currYear = DateTime.Now.Year;//当前年
            List<DropdownItem> monthList = _monthList;
            // For the current year, months before the current one are left out. For the next year,
            // all twelve are offered.
            if (selectedYear == currYear)
            {
                //显示当前月
                cmbMonth.Text = DateTime.Now.Month + "月";
                //限制下拉选择范围内只显示当前月和大于当前月的月份
                monthList = _monthList.FindAll(x => Convert.ToInt32(x.Key) >= currMonth).ToList();
            }

            cmbMonth.DataSource = monthList;
            cmbMonth.DisplayMember = "value";
            cmbMonth.ValueMember = "key";
        }

        /// <summary>
        /// Yields the row panels top to bottom; the resize handler uses them.
        /// </summary>
        private IEnumerable<PanelEx> GetContainers()
        {
            yield return pnlDayContainer_1;
            yield return pnlDayContainer_2;
            yield return pnlDayContainer_3;
            yield return pnlDayContainer_4;
            yield return pnlDayContainer_5;
            yield return pnlDayContainer_6;
        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnReturn.Focus();
            //重新加载日历数据
            InitializeCurrentMonthDetail();
        }

        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The month list is rebuilt before the reload, so the month that gets read is valid
            // for the newly chosen year.
            btnReturn.Focus();
            //重设月份下拉列表范围
            InitializeMonthDisplay();
            //重新加载日历数据
            InitializeCurrentMonthDetail();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            int currYear = DateTime.Now.Year, currMonth = DateTime.Now.Month;
            // Selects items by their display text. This must match the "年" and "月" strings built
            // in InitializeYearDisplay, for example "3月" with no leading zero.
            cmbYear.Text = currYear.ToString() + "年";
            cmbMonth.Text = currMonth.ToString() + "月";
            //重新加载日历数据
            InitializeCurrentMonthDetail();
        }

        //重置日历控件的所有Day控件的高度。根据总高度重新分配，最高55px
        private void CtrlCalendar_SizeChanged(object sender, EventArgs e)
        {
            // With the designer sizes, (322 - 32) / 6 gives 48 by integer division. Any value
            // above 55 is capped at 55.
            var height = (this.pnlCalendar.Height - this.pnlCalendarHeader.Height) / 6;
            height = height > 55 ? 55 : height;

            foreach (var ctrl in GetContainers())
            {
                ctrl.Height = height;
            }
        }
    }
}
