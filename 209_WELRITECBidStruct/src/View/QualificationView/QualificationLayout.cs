using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructBaseModel;

namespace WELRITEC.Bid.Struct.View.QualificationView
{
    /// <summary>
    /// Lays the qualification cards of one list into a form's card panel: the general list, or one
    /// type's (each type's card deletes from its own list and file).
    /// </summary>
    public class QualificationLayout
    {
        private FlowLayoutPanel _container;
        /// <summary>
        /// The highlighted card (a general or type card), and the highlighted KJYF_SJ card.
        /// </summary>
        public static QualificationCard card;
        public static QualificationCard2 KJYFcard_SJ;

        public QualificationLayout(FlowLayoutPanel container)
        {
            _container = container;
        }

        /// <summary>
        /// Shows one card per record in list order; isRefrence first clears the panel, else the cards are added
        /// after those already shown.
        /// </summary>
        private void Layout<T>(List<Qualification> viewList, bool isRefrence, Func<Qualification, T> create, Action<T> init) where T : Control
        {
            if (isRefrence)
            {
                for (int i = _container.Controls.Count - 1; i >= 0; i--)
                    _container.Controls[i].Dispose();
                _container.Controls.Clear();
            }
            if (viewList == null)
                return;
            foreach (Qualification qualification in viewList)
            {
                T view = create(qualification);
                init(view);
                _container.Controls.Add(view);
            }
        }

        public void LayoutQualificationCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QualificationCard(q), c => c.init());
        }

        public void LayoutZXDJCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaZXDJCard(q), c => c.init());
        }

        public void LayoutSCXKCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaSCXKCard(q), c => c.init());
        }

        public void LayoutCPRZCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaCPRZCard(q), c => c.init());
        }

        public void LayoutHBTXCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaHBTXCard(q), c => c.init());
        }

        public void LayoutXJSCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaXJSCard(q), c => c.init());
        }

        public void LayoutZYJKCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaZYJKCard(q), c => c.init());
        }

        public void LayoutZLJXCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaZLJXCard(q), c => c.init());
        }

        public void LayoutZLJXCard_SJ(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaZLJXCard_SJ(q), c => c.init());
        }

        public void LayoutKJYFCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaKJYFCard(q), c => c.init());
        }

        public void LayoutKJYFCardSJ(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QualificationCard2(q), c => c.LoadData());
        }

        public void LayoutHYPMCard(List<Qualification> viewList, bool isRefrence)
        {
            Layout(viewList, isRefrence, q => new QuaHYPMCard(q), c => c.init());
        }
    }
}
