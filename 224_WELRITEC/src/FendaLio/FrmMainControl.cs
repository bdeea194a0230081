/*
 * Declares FrmMainControl, an empty class with only a parameterless constructor.
 */
namespace WELRITEC.FendaLio
{
    public class FrmMainControl
    {
        public FrmMainControl()
        {
        }
    }
}
