/*
 * Holds one district record as plain settable properties: a name, an id, a parent id, a level text
 * and whether the district is a leaf.
 */
namespace WELRITEC.Membership
{
    public class DistrictInfo
    {
        public string Name
        {
            get;
            set;
        }
        public string PId
        {
            get;
            set;
        }
        public string Id
        {
            get;
            set;
        }
        public string Level
        {
            get;
            set;
        }
        /// <summary>
        /// 是否末级（205 的报名地区文件 is_leaf）
        /// </summary>
        public bool isLeaf { get; set; }
    }
}
