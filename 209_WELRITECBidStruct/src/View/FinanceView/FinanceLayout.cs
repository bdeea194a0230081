/*
 * Fills a FlowLayoutPanel with one FinanceCard per Finance item, optionally removing and disposing
 * the panel's current controls first. The panel is fixed at construction, and each LayoutCard call
 * adds cards in list order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.Bid.Struct.View.FinanceView
{
    public class FinanceLayout
    {
        private List<WELRITEC.QualificationModels.StructBaseModel.Finance> _financeList;
        private FlowLayoutPanel _container;
        public static FinanceCard card ;

        public delegate void upDataDelegate();
        public static upDataDelegate UpStatus;
        public FinanceLayout(FlowLayoutPanel container)
        {
            _container = container;
        }

        public void LayoutCard(List<WELRITEC.QualificationModels.StructBaseModel.Finance> viewList, bool isRefrence, List<WELRITEC.QualificationModels.BidFile.ViewModel.CardControl> cardControlList)
        {
            _financeList = viewList;
            // When isRefrence is false, new cards are appended after any existing ones, so
            // repeated calls stack duplicates.
            if (isRefrence)
            {
                // Children are copied out before Clear so they can be disposed after removal;
                // disposing while enumerating the live collection would alter it mid-loop.
                var oldCards = new List<Control>();
                foreach (Control oldCard in _container.Controls)
                    oldCards.Add(oldCard);
                _container.Controls.Clear();
                foreach (var oldCard in oldCards)
                    oldCard.Dispose();
            }
            FinanceCard finance;
            // An empty viewList leaves the panel unchanged, or empty after a refresh.
            foreach (var viewModel in _financeList)
            {
                finance = new FinanceCard(viewModel, cardControlList);
                finance.init();
                _container.Controls.Add(finance);
            }

        }
    }
}
