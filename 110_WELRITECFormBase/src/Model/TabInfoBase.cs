/*
 * Abstract base for tab descriptions, where subclasses must supply the tab name.
 */
namespace WELRITEC.FormBase.Model
{
    public abstract class TabInfoBase
    {
        protected TabInfoBase()
        {

        }

        public abstract string TabName { get; set; }
    }
}
