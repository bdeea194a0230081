/*
 * Sets up the inherited float cell editor with two decimal places and a range just under ±10^15,
 * and exposes its value as a double.
 */
using System.ComponentModel;
using ObjectListViewEx;

namespace WELRITEC.EngineeringBill
{
    [ToolboxItem(false)]
    public class FloatCellEditorEx : FloatCellEditor
    {
        public FloatCellEditorEx()
        {
            DecimalPlaces = 2;
            Minimum = -999999999999999;
            Maximum = 999999999999999;
        }

        /// <summary>
        /// Reads and writes the base editor's Value directly.
        /// </summary>
        public double Value
        {
            get { return base.Value; }
            set { base.Value = value; }
        }
    }
}
