/*
 * Holds a display string and a separate value string as plain get/set properties over private
 * fields, with no checks.
 */
namespace WELRITEC.ShowDoc
{
    class ComboBoxValueClass
    {
        private string _display;
        private string _value;
        public string display
        {
            get { return _display; }
            set { _display = value; }
        }
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

    }
}
