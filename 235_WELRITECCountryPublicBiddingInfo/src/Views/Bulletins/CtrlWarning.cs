/*
 * Shows one titled table for a single bidding section, either the ranked candidates or the winning
 * bids, and flags any price of 100000 or more with a warning icon, a tooltip and red text. Each
 * constructor hides the other list view, wires the icon and tooltip getters, binds its list and
 * records the mode in _candidateOrResult. When the control loads, that mode picks which list view
 * gets header styling, red price text and a height sized to its rows. Constructing the control
 * must come before Load, since Load relies on the bound items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.Res;
using WELRITEC.BaseLibrary.OfficeHelper;
namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class CtrlWarning : UserControl
    {
        /// <summary>
        /// Set only by the constructors; it lets the Load handler work on whichever list view is
        /// visible.
        /// </summary>
        private CandidateOrResut _candidateOrResult;
        public CtrlWarning(string title, List<CountryWinCandidateInfo> candidateList)
        {
            InitializeComponent();
            olvResult.Visible = false;
            // Sorts the caller's list in place, ascending by order taken as integers: orders 3 and
            // 1 give 3 - 1 = 2, so order 1 comes first.
            candidateList.Sort((s, a) => { return Convert.ToInt32(s.WinCandidateOrder) - Convert.ToInt32(a.WinCandidateOrder); });
            lblTitle.Text = title;
            // Index 0 is the only image in imageListSmall. Returning null leaves the cell without
            // an icon. For example, "120000" gets the icon and "99999.5" does not.
            olvWarning.ImageGetter += (rowObject) =>
            {
                if (rowObject != null && rowObject is CountryWinCandidateInfo)
                {
                    string bidPrice = (rowObject as CountryWinCandidateInfo).BidPrice;
                    if (!string.IsNullOrEmpty(bidPrice)&& Convert.ToDecimal(bidPrice.Trim()) >= 100000)
                    {
                        return 0;
                    }
                }
                return null;
            };
            // Only the warning column and the price column get a tooltip, and only for rows that
            // pass the same 100000 test as the icon.
            olvCandidate.CellToolTipGetter += delegate(OLVColumn column, object modelObject)
            {
                if (column != null && (column.Name == "olvWarning" || column.Name == "olvBidPriceWidthUnit"))
                {
                    if (modelObject is CountryWinCandidateInfo)
                    {
                        CountryWinCandidateInfo candidateInfo = modelObject as CountryWinCandidateInfo;
                        bool isLargeMoney = !string.IsNullOrEmpty(candidateInfo.BidPrice)&&Convert.ToDecimal(candidateInfo.BidPrice.Trim()) >= 100000;
                        if (isLargeMoney)
                        {
                            return "请确认报价金额";
                        }
                    }
                }
                return null;
            };
            // The tooltip getter matches columns by Name, and the designer sets no column names,
            // so these two lines are what let the tooltip match.
            olvWarning.Name = "olvWarning";
            olvBidPriceWidthUnit.Name = "olvBidPriceWidthUnit";
            olvCandidate.SetObjects(candidateList);
            olvCandidate.Dock = DockStyle.Top;
            _candidateOrResult = CandidateOrResut.Candidate;
        }

        /// <summary>
        /// Builds the winning-bid view. Unlike the candidate list, winList is not sorted, so rows
        /// keep the caller's order.
        /// </summary>
        public CtrlWarning(string title, List<CountryWinBidInfo> winList)
        {
            InitializeComponent();
            olvCandidate.Visible = false;
            lblTitle.Text = title;
            olvWarningResult.ImageGetter += (rowObject) =>
            {
                if (rowObject != null && rowObject is CountryWinBidInfo)
                {
                    string bidPrice = (rowObject as CountryWinBidInfo).WinPrice;
                    if (!string.IsNullOrEmpty(bidPrice) && Convert.ToDecimal(bidPrice.Trim()) >= 100000)
                    {
                        return 0;
                    }
                }
                return null;
            };
            // Same rule as the candidate tooltip, applied to WinPrice and to the result columns.
            olvResult.CellToolTipGetter += delegate(OLVColumn column, object modelObject)
            {
                if (column != null && (column.Name == "olvWarningResult" || column.Name == "olvWinPriceWidthUintResult"))
                {
                    if (modelObject is CountryWinBidInfo)
                    {
                        CountryWinBidInfo bidInfo = modelObject as CountryWinBidInfo;
                        bool isLargeMoney = !string.IsNullOrEmpty(bidInfo.WinPrice) && Convert.ToDecimal(bidInfo.WinPrice.Trim()) >= 100000;
                        if (isLargeMoney)
                        {
                            return "请确认中标价格";
                        }
                    }
                }
                return null;
            };
            olvWarningResult.Name = "olvWarningResult";
            olvWinPriceWidthUintResult.Name = "olvWinPriceWidthUintResult";
            // The row number is the row's 1-based position in winList, found by reference
            // equality. The third object gives FindIndex 2, so it shows 3. Each row costs a linear
            // search.
            olvRowNum.AspectGetter = delegate(object rowObject)
            {
                return winList.FindIndex(s => s == rowObject) + 1;
            };
            olvResult.SetObjects(winList);
            olvResult.Dock = DockStyle.Top;
            _candidateOrResult = CandidateOrResut.Result;
        }

        /// <summary>
        /// Applies the header colours, then adds a 1-pixel light-grey frame to every header of the
        /// visible list and turns qualifying price cells red.
        /// </summary>
        private void InitUI(CandidateOrResut candidateOrResult)
        {
            headerFormatStyle.SetBackColor(Color.FromArgb(237, 246, 253));
            headerFormatStyle.SetForeColor(Color.FromArgb(51, 51, 51));
            if (candidateOrResult == CandidateOrResut.Candidate)
            {
                //设置全部候选情况的表格样式
                foreach (OLVColumn item in olvCandidate.Columns)
                {
                    item.HeaderFormatStyle = headerFormatStyle;
                    // Sets the frame width and colour on the header state style each time the
                    // header is drawn.
                    item.HeaderDrawing += delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                    {
                        stateStyle.FrameWidth = 1;
                        stateStyle.FrameColor = Color.FromArgb(227, 227, 227);
                        return true;
                    };
                }

                // Goes through every row but acts only on the price column's index. It reads the
                // text as displayed, not the raw price.
                for (int i = 0; i < olvCandidate.Items.Count; i++)
                {
                    for (int j = 0; j < olvCandidate.Columns.Count; j++)
                    {
                        if (j == olvBidPriceWidthUnit.Index)
                        {
                            string text = olvCandidate.GetSubItem(i, j).Text;
                            // Drops the last four characters of the displayed text before parsing,
                            // so the formatted price must end in a four-character unit. For
                            // example, "150000" followed by four unit characters parses as 150000
                            // and turns red.
                            if (!string.IsNullOrEmpty(text) && Convert.ToDecimal(text.Trim().Substring(0, text.Trim().Length - 4)) >= 100000)
                            {
                                olvCandidate.GetSubItem(i, j).ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
            if (candidateOrResult == CandidateOrResut.Result)
            {
                foreach (OLVColumn item in olvResult.Columns)
                {
                    item.HeaderFormatStyle = headerFormatStyle;
                    item.HeaderDrawing += delegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
                    {
                        stateStyle.FrameWidth = 1;
                        stateStyle.FrameColor = Color.FromArgb(227, 227, 227);
                        return true;
                    };
                }
                for (int i = 0; i < olvResult.Items.Count; i++)
                {
                    for (int j = 0; j < olvResult.Columns.Count; j++)
                    {
                        if (j == olvWinPriceWidthUintResult.Index)
                        {
                            string text = olvResult.GetSubItem(i, j).Text;
                            // Same trimming and threshold as the candidate table, applied to the
                            // winning-price column.
                            if (!string.IsNullOrEmpty(text) && Convert.ToDecimal(text.Trim().Substring(0, text.Trim().Length - 4)) >= 100000)
                            {
                                olvResult.GetSubItem(i, j).ForeColor = Color.Red;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs after the constructor has bound the data, so the items to colour and count exist by
        /// now.
        /// </summary>
        private void CtrlWarning_Load(object sender, EventArgs e)
        {
            InitUI(_candidateOrResult);
            ResizeHeight(_candidateOrResult);
        }
        /// <summary>
        /// Height = header + RowHeight × (rows + 2) + (rows − 1), where the last term allows one
        /// pixel per grid line. With 3 rows: 39 + 36 × 5 + 2 = 221. With no rows: 39 + 72 − 1 =
        /// 110.
        /// </summary>
        private void ResizeHeight(CandidateOrResut candidateOrResut)
        {
            ObjectListView olvControl = new ObjectListView();
            if (candidateOrResut == CandidateOrResut.Candidate)
            {
                olvControl = olvCandidate;
            }
            if (candidateOrResut == CandidateOrResut.Result)
            {
                olvControl = olvResult;
            }
            int headHeight = olvControl.HeaderMaximumHeight;
            int bodyHeight = olvControl.RowHeight * (olvControl.Items.Count + 2);
            int gridLineHeight = olvControl.Items.Count - 1;
            // The list views are docked to the top inside the auto-sized pnlContent, so setting
            // this height is what sizes the panel and the control.
            olvControl.Height = headHeight + bodyHeight + gridLineHeight;
        }

        private void pnlContent_Paint(object sender, PaintEventArgs e)
        {

        }

        private void olvCandidate_CellOver(object sender, CellOverEventArgs e)
        {
        }
    }
}
