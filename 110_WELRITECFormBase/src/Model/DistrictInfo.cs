/*
 * Plain data holder with a string name, id, parent id and level.
 */
namespace WELRITEC.FormBase.Model
{
    public class DistrictInfo
    {
        public string Name { get; set; }
        public string PId { get; set; }
        public string Id { get; set; }
        public string Level { get; set; }
       
    }

}
