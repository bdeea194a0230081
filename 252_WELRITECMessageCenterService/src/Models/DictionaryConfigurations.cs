/*
 * Holds a mailSourceType and mailType pair as plain strings, with no serialization attributes.
 */
namespace WELRITEC.MessageCenterService.Models
{
    public class DictionaryConfigurations
    {
        public string mailSourceType
        {
            get;
            set;
        }

        public string mailType
        {
            get;
            set;
        }
    }
}
